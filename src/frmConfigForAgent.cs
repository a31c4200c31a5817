/*
 * Loads and saves the signed-in user's slip-printing and SMS-gateway settings for this machine
 * through JSON POST calls to the server. On load, the form posts the user id and machine name and
 * fills its controls from the SlipData and SMSData arrays in the reply. The two save buttons call
 * SaveSlip and SaveSMS, which both send their values through Post. Only after a "Success" reply
 * are the values copied into PrinterSetting and SMSSetting.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    /// <summary>The signed-in user's own slip and SMS settings on this machine.</summary>
    public partial class frmConfigForAgent : Form
    {
        public frmConfigForAgent()
        {
            InitializeComponent();
        }

        private async void frmConfigForAgent_Load(object sender, EventArgs e)
        {
            try
            {
                var parameter = JObject.FromObject(new
                {
                    userid = User.Userunkid,
                    devicename = System.Environment.MachineName.ToString()
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "config/getPrinterAndSMSSettingForAn", data);
                var result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                // Any other Result leaves the controls as designed, and no message is shown.
                if (ret["Result"].ToString() == "Success")
                {
                    // Every record is applied in turn, so with several records the last one wins;
                    // an empty array changes nothing.
                    foreach (JObject slip in JArray.Parse(ret["SlipData"].ToString()))
                    {
                        // The index is the paper size's enum value minus one. This is the reverse
                        // of the SelectedIndex + 1 that the slip save button sends.
                        cboSlipPaperSize.SelectedIndex = (int)General.GetPaperSize(int.Parse(slip["slippapersize"].ToString())) - 1;
                        txtSlipHeader.Text = slip["slipheader"].ToString();
                        txtSlipFooter.Text = slip["slipfooter"].ToString();
                    }
                    foreach (JObject sms in JArray.Parse(ret["SMSData"].ToString()))
                    {
                        txtSMSIPAddress.Text = sms["smsipaddress"].ToString();
                        txtSMSPort.Text = sms["smsport"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // A network, parse or missing-key error shows its message and leaves any fields
                // not yet filled unchanged.
                MessageBox.Show(ex.Message);
            }
        }

        private void cmdSlipSave_Click(object sender, EventArgs e)
        {
            // The task is not awaited, so the click returns at once; Post reports the outcome
            // itself by message box.
            var t = SaveSlip(cboSlipPaperSize.SelectedIndex + 1, txtSlipHeader.Text, txtSlipFooter.Text);
        }

        private void cmdSMSSave_Click(object sender, EventArgs e)
        {
            var t = SaveSMS(txtSMSIPAddress.Text, txtSMSPort.Text);
        }

        /// <summary>Posts a settings change of the user on this machine; true on a "Success" reply.</summary>
        private static async Task<bool> Post(string path, object values)
        {
            try
            {
                JObject parameter = JObject.FromObject(values);
                // These keys are set after copying the caller's values, so they override any
                // same-named values passed in.
                parameter["userunkid"] = User.Userunkid;
                parameter["machinename"] = System.Environment.MachineName.ToString();
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + path, data);
                var result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    MessageBox.Show("Updated Successfully!");
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Reached on a non-"Success" reply or after an error message, so callers skip updating
            // their local settings.
            return false;
        }

        /// <summary>The slip paper size (1 to 4, as SlipPrinterPaperSize), header and footer; kept in PrinterSetting once saved.</summary>
        internal static async Task SaveSlip(int paperSize, string header, string footer)
        {
            if (await Post("config/updateSlipSettingForAn", new { slippapersize = paperSize, slipheader = header, slipfooter = footer }))
            {
                // Stored as the paper-size value from GetPaperSize, not as the raw number that was
                // sent.
                PrinterSetting.SlipPaperSize = General.GetPaperSize(paperSize);
                PrinterSetting.SlipHeader = header;
                PrinterSetting.SlipFooter = footer;
            }
        }

        /// <summary>The SMS gateway's address and port; kept in SMSSetting once saved.</summary>
        internal static async Task SaveSMS(string ipAddress, string port)
        {
            if (await Post("config/updateSMSSettingForAn", new { smsipaddress = ipAddress, smsport = port }))
            {
                SMSSetting.IPAddress = ipAddress;
                SMSSetting.Port = port;
            }
        }
    }
}
