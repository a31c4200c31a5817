/*
 * After a Yes confirmation, posts the selected dimension, the picked date, the current user id and
 * the machine name as JSON to the processReRunForAn endpoint, then shows a success message or the
 * server's Result text.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    /// <summary>Runs the result process again for the periods of a dimension on a date (Owner only).</summary>
    public partial class frmProcessReRun : Form
    {
        public frmProcessReRun()
        {
            InitializeComponent();
            // Item 0 is preselected, and the request sends SelectedIndex + 1, so it goes out as
            // dimension 1.
            cboDimension.SelectedIndex = 0;
        }

        private async void cmdRun_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Process Re-Run ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Disabled while the request is in flight so a second click cannot start another
                // re-run.
                cmdRun.Enabled = false;
                var parameter = JObject.FromObject(new
                {
                    dimension = cboDimension.SelectedIndex + 1,
                    date = dtpDate.Value.ToString("yyyy-MM-dd"),
                    userunkid = User.Userunkid,
                    host = System.Environment.MachineName.ToString()
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "config/processReRunForAn", data);
                var result = response.Content.ReadAsStringAsync().Result;
                // A non-JSON body, or one with no Result key, throws and is reported by the catch.
                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    MessageBox.Show("Process Re-Run Successfully!");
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
            // Reached on both success and failure because the catch handles every Exception.
            this.Cursor = Cursors.Default;
            cmdRun.Enabled = true;
        }
    }
}
