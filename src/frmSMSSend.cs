/*
 * Reuses the inherited reprint form's slip list, but turns the chosen slip into SMS text instead
 * of printing it, then hands that text to an SMS app picker. The ClearSlip and ShowSlip overrides
 * keep txtSMS in step with the slip that the base form clears or shows. The send button looks up
 * the selected customer's phone number on the server through the inherited client.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using jalbeRix.View;

namespace jalbeRix
{
    /// <summary>The reprint dialog's slip list, with the chosen slip as SMS text instead of a print.</summary>
    public partial class frmSMSSend : frmReprintVoucher
    {
        public frmSMSSend()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(JArray users, int period, int dimension, int periodType, int userunkid, HttpClient client)
        {
            // All arguments go straight to the inherited Open, and its dialog result is returned.
            return Open(users, period, dimension, periodType, userunkid, client);
        }

        protected override void ClearSlip()
        {
            base.ClearSlip();
            txtSMS.Text = "";
        }

        protected override void ShowSlip()
        {
            base.ShowSlip();
            // Builds the text from the slip fields that base.ShowSlip has just loaded, so it has
            // to run after that call.
            txtSMS.Text = General.PrepareSMSForVoucher(dimension, slipDate, slipRefNo, slipData, 0, PeriodType);
        }

        /// <summary>Sends the text to the chosen user's phone number (user/getRecordForAn).</summary>
        private async void cmdSend_Click(object sender, EventArgs e)
        {
            try
            {
                string msg = txtSMS.Text;
                // Empty text ends the handler before any clipboard write or server request.
                if (string.IsNullOrEmpty(msg)) { return; }
                // The message reaches the clipboard before the lookup, so it stays usable even if
                // the request fails.
                Clipboard.SetText(msg);
                ParameterUnkid parameter = new ParameterUnkid();
                // A missing selection or a non-numeric value throws here and ends up in the catch
                // block below.
                parameter.unkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(Globals.BaseURL + "user/getRecordForAn", data);
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                string phoneno = "";
                if (ret["Result"].ToString() == "Success")
                {
                    // If Data holds several records, the last phone number wins. With no records,
                    // or with a Result other than Success, phoneno stays empty and the picker
                    // still opens.
                    foreach (JObject jdata in JArray.Parse(ret["Data"].ToString()))
                    {
                        phoneno = jdata["phoneno"].ToString();
                    }
                }
                frmSelectSMSApps fss = new frmSelectSMSApps();
                fss.MyPhoneNumber = phoneno;
                fss.MyMessage = msg;
                fss.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
