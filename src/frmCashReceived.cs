/*
 * Modal dialog that records one cash movement for a user on the server. The caller must open it
 * through the public ShowDialog overload, which stores the record id, user id, type and HttpClient
 * in fields and fills the labels. cmdSave_Click reads those fields to build the request. The
 * overload returns 1 only when a Success reply makes the save handler set the dialog result to OK;
 * Cancel or closing the window gives 0.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmCashReceived : Form
    {
        /// <summary>
        /// These four fields are filled only by the ShowDialog overload and read by cmdSave_Click;
        /// if the form is shown another way they stay 0 and client stays null.
        /// </summary>
        private int Unkid = 0;
        private int Userunkid = 0;
        private int TransType = 0;
        private HttpClient client;

        public frmCashReceived()
        {
            InitializeComponent();
        }

        private void frmCashReceived_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
        }

        /// <summary>type 1 paid to the user, 2 received from him, 3 deposited by him. Returns 1 when saved.</summary>
        public int ShowDialog(int unkid, int userunkid, string username, double balance, int type, HttpClient httpClient)
        {
            Unkid = unkid;
            Userunkid = userunkid;
            TransType = type;
            client = httpClient;
            lblUserName.Text = username;
            // "#,##0" groups thousands and drops the fraction, so 1234567.6 shows as 1,234,568.
            lblBalance.Text = balance.ToString("#,##0");
            // Any type other than 1 or 2 gets the third title.
            Text = type == 1 ? "ငွေပေး" : type == 2 ? "ငွေယူ" : "ငွေကြိုပေး";
            // Calls the parameterless Form.ShowDialog, which blocks until the form closes.
            if (this.ShowDialog() == DialogResult.OK)
                return 1;
            return 0;
        }

        private async void cmdSave_Click(object sender, EventArgs e)
        {
            // The || short-circuits, so double.Parse only runs on text that passed IsNumeric; zero
            // and negative amounts are refused.
            if (!General.IsNumeric(txtAmount.Text) || double.Parse(txtAmount.Text) <= 0)
            {
                MessageBox.Show("Invalid Amount!");
                txtAmount.Focus();
                return;
            }
            try
            {
                // transio is 2 for type 1 and 1 for types 2 and 3. transdate comes from the picker
                // but transtime from the clock, so the two can fall on different days.
                ParameterUserReceivedSave parameter = new ParameterUserReceivedSave
                {
                    unkid = Unkid,
                    userunkid = Userunkid,
                    refno = txtRefNo.Text,
                    slipno = "",
                    transdate = dtpDate.Value.ToString("yyyy-MM-dd"),
                    transtime = DateTime.Now.ToString("HH:mm:ss"),
                    transtype = TransType,
                    transio = TransType == 1 ? 2 : 1,
                    amount = double.Parse(txtAmount.Text),
                    remark = txtRemark.Text,
                    operation = "Add",
                    username = User.UserName,
                    pcname = Environment.MachineName
                };
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                // Uses the caller's HttpClient, not Globals.httpClient.
                var response = await client.PostAsync(Globals.BaseURL + "usercredit/SaveForAn", data);
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                // Any other Result leaves the dialog open with no message, so the user can retry.
                if (ret["Result"].ToString() == "Success")
                {
                    MessageBox.Show("Saved Successfully!");
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Network errors, a non-JSON body or a reply without Result end here, and the
                // dialog stays open.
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
