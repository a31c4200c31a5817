/*
 * Posts the typed title and message, along with the current user name and machine name, to the
 * server's notice endpoint and reports the outcome in a message box. A Success result clears both
 * boxes, and any other Result value is shown as it is.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    /// <summary>Sends a notice to every user.</summary>
    public partial class frmSendNoti : Form
    {
        public frmSendNoti()
        {
            InitializeComponent();
        }

        private async void cmdSend_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabling the button while the request is pending stops a second click from
                // posting the same notice again.
                cmdSend.Enabled = false;
                var parameter = JObject.FromObject(new
                {
                    title = txtTitle.Text,
                    message = txtMessage.Text,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "config/sendNotiForAn", data);
                var result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                // A reply without a Result field throws here and is reported through the catch
                // block.
                if (ret["Result"].ToString() == "Success")
                {
                    MessageBox.Show("Sent Successfully!");
                    txtTitle.Text = "";
                    txtMessage.Text = "";
                }
                else
                {
                    MessageBox.Show(ret["Result"].ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // This sits outside the try/catch block, so the button is enabled again after success,
            // after a refused result and after an exception.
            cmdSend.Enabled = true;
        }
    }
}
