/*
 * Edits one pay-type record (pay type, account name, account number and active flag) picked by an
 * id the caller passes in. ShowDialog(int) stores the id, starts ReadInfo to fetch the record and
 * shows the form modally. cmdSave_Click posts the edited fields back and closes with OK on
 * success. Both requests send JSON through the shared Globals.httpClient and check the reply's
 * Result field.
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
    public partial class frmPayType : Form
    {
        /// <summary>
        /// Record id sent in both requests; it stays 0 until ShowDialog(int) sets it.
        /// </summary>
        private int Accunkid = 0;

        public frmPayType()
        {
            InitializeComponent();
        }

        private void frmPayType_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
        }

        public int ShowDialog(int accunkid)
        {
            // Set before ReadInfo starts, because ReadInfo reads it when building its request.
            Accunkid = accunkid;
            // Not awaited, so the dialog opens at once and the fields fill in when the reply
            // arrives; ReadInfo reports its own errors.
            Task task = ReadInfo();
            // Gives 1 only after a successful save sets OK; Cancel or closing the window gives 0.
            if (this.ShowDialog() == DialogResult.OK)
                return 1;
            return 0;
        }

        private async Task ReadInfo()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    unkid = Accunkid
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "usercredit/getPayTypeForAn", data);
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                if (ret["Result"].ToString() == "Success")
                {
                    // With several rows in Data, the last row's values stay in the fields; with
                    // none, the fields keep their design-time values.
                    foreach (JObject r in JArray.Parse(ret["Data"].ToString()))
                    {
                        txtPayType.Text = r["paytype"].ToString();
                        txtAccName.Text = r["accname"].ToString();
                        txtAccNo.Text = r["accno"].ToString();
                        // Only the status string "1" checks the box.
                        chkActive.Checked = r["status"].ToString() == "1";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async void cmdSave_Click(object sender, EventArgs e)
        {
            // An empty account number is refused before any request is sent.
            if (txtAccNo.Text.Length == 0)
            {
                MessageBox.Show("Invalid Account No!");
                txtAccNo.Focus();
                return;
            }
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    unkid = Accunkid,
                    paytype = txtPayType.Text,
                    accname = txtAccName.Text,
                    accno = txtAccNo.Text,
                    status = chkActive.Checked ? 1 : 0,
                    user = User.UserName
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "usercredit/savePayTypeForAn", data);
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                // Any other Result shows nothing and leaves the dialog open.
                if (ret["Result"].ToString() == "Success")
                {
                    MessageBox.Show("Updated Successfully!");
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
