/*
 * Shows each user's credit limit and balance in a grid, with a total below, as returned for the
 * logged-in user by the server's balance list. Load and Refresh both start LoadList without
 * awaiting it, and the request goes through the public client field, which the opener must set
 * before the form loads.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmUserBalanceList : Form
    {
        /// <summary>
        /// Must be assigned before Load. If it is null, PostAsync throws, the catch shows the
        /// message, and the grid stays empty.
        /// </summary>
        public HttpClient client;

        public frmUserBalanceList()
        {
            InitializeComponent();
        }

        private void frmUserBalanceList_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            // The task is discarded so that Load returns at once, and LoadList reports its own
            // errors in a message box.
            _ = LoadList();
        }

        private async Task LoadList()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    userunkid = User.Userunkid
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(Globals.BaseURL + "usercredit/getUserBalanceListForAn", data);
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                // Any other result leaves the previous rows and total on screen as they were.
                if (ret["Result"].ToString() == "Success")
                {
                    dgvList.Rows.Clear();
                    double tot = 0;
                    foreach (JObject row in JArray.Parse(ret["Data"].ToString()))
                    {
                        double bal = double.Parse(row["Balance"].ToString());
                        // The total adds the unrounded balances, so it can differ from the sum of
                        // the shown figures: balances 0.4 and 0.4 each show as 0, but their total
                        // of 0.8 shows as 1.
                        tot += bal;
                        int i = dgvList.Rows.Add(row["unkid"].ToString(), row["username"].ToString(), row["usertype"].ToString(),
                            double.Parse(row["crlimit"].ToString()).ToString("#,##0"), bal.ToString("#,##0"));
                        // Negative balances are red, and zero and positive ones are blue.
                        dgvList.Rows[i].Cells["colBalance"].Style.ForeColor = bal < 0 ? Color.Red : Color.Blue;
                    }
                    txtTotal.Text = tot.ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            _ = LoadList();
        }
    }
}
