/*
 * Lists the users returned for the logged-in user and opens a user editor for a new user or an
 * existing one. LoadList posts the user id through the shared Globals.httpClient and refills the
 * grid. It runs on Load, on Refresh, and after the editor closes with OK. The hidden colUnkid
 * column carries each row's id back to OpenUser on a double-click.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmUserList : Form
    {
        public frmUserList()
        {
            InitializeComponent();
        }

        private void frmUserList_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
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
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "user/getUserListForAn", data);
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                // On any other result the grid keeps its previous rows.
                if (ret["Result"].ToString() == "Success")
                {
                    dgvList.Rows.Clear();
                    foreach (JObject row in JArray.Parse(ret["Data"].ToString()))
                    {
                        // Values go in the grid's column order, colUnkid through colBalance, seven
                        // in all. The balance is rounded to a whole number with group separators,
                        // so 1234.6 shows as 1,235.
                        dgvList.Rows.Add(row["unkid"].ToString(), row["username"].ToString(), row["loginid"].ToString(), row["usertype"].ToString(),
                            row["agentname"].ToString(), row["phoneno"].ToString(), double.Parse(row["Balance"].ToString()).ToString("#,##0"));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Unkid 0 opens the editor for a new user, and any other value is the id of the row to
        /// edit. The list is reloaded only when the editor returns OK, so a cancelled dialog sends
        /// no request.
        /// </summary>
        private void OpenUser(int unkid)
        {
            frmUser frm = new frmUser();
            frm.Unkid = unkid;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                _ = LoadList();
            }
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            OpenUser(0);
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the column header, where there is no row to
            // open.
            if (e.RowIndex < 0) return;
            // The id is parsed back from the hidden column's text, which LoadList filled from the
            // server's unkid.
            OpenUser(int.Parse(dgvList.Rows[e.RowIndex].Cells["colUnkid"].Value.ToString()));
        }

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            _ = LoadList();
        }
    }
}
