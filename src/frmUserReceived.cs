/*
 * Lists the transactions returned for the logged-in user between two picked dates, colors each
 * amount by its sign and shows a total below. LoadList posts the user id and the date range to the
 * endpoint in ListURL through the client field, which the opener must set, and then refills the
 * grid. It runs on Load and on Search. frmUserDeposit reuses the whole form and changes only
 * ListURL and the title in its constructor.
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
    public partial class frmUserReceived : Form
    {
        public HttpClient client;
        /// <summary>
        /// The initializer and any subclass constructor, such as frmUserDeposit's, both run before
        /// Load, so even the first request already goes to the subclass's endpoint.
        /// </summary>
        protected string ListURL = "usercredit/getUserReceivedListForAn";

        public frmUserReceived()
        {
            InitializeComponent();
        }

        private void frmUserReceived_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            _ = LoadList();
        }

        private async Task LoadList()
        {
            try
            {
                // Dates are sent as yyyy-MM-dd text, taken from the pickers as they stand; on the
                // first load, that is whatever value the pickers started with.
                ParameterUserReceivedSearchList parameter = new ParameterUserReceivedSearchList
                {
                    userunkid = User.Userunkid,
                    fromdate = dtpFromDate.Value.ToString("yyyy-MM-dd"),
                    todate = dtpToDate.Value.ToString("yyyy-MM-dd")
                };
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(Globals.BaseURL + ListURL, data);
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                if (ret["Result"].ToString() == "Success")
                {
                    dgvList.Rows.Clear();
                    double tot = 0;
                    foreach (JObject row in JArray.Parse(ret["Data"].ToString()))
                    {
                        double amt = double.Parse(row["amount"].ToString());
                        int type = int.Parse(row["transtype"].ToString());
                        // The total is the signed sum of the unrounded amounts, so amounts of 100
                        // and -40.6 give 59.4, which shows as 59.
                        tot += amt;
                        // Transtype 1 and 2 each get their own label, and every other value falls
                        // through to the third label.
                        int i = dgvList.Rows.Add(row["transdate"].ToString(), row["username"].ToString(), type == 1 ? "ငွေပေး" : type == 2 ? "ငွေယူ" : "ငွေကြိုပေး",
                            row["refno"].ToString(), amt.ToString("#,##0"), row["remark"].ToString(), row["createdby"].ToString());
                        // Negative amounts are red, and zero and positive ones are blue.
                        dgvList.Rows[i].Cells["colAmount"].Style.ForeColor = amt < 0 ? Color.Red : Color.Blue;
                    }
                    txtTotal.Text = tot.ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Search reloads using the dates currently in the pickers.
        /// </summary>
        private void cmdSearch_Click(object sender, EventArgs e)
        {
            _ = LoadList();
        }
    }
}
