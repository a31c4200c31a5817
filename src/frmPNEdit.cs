/*
 * Shows and saves the winning number of a dimension and period type. ShowDialog(d, pt) stores both
 * values before the form opens, so frmPNEdit_Load posts them to fetch the period text and number.
 * cmdSave_Click posts the edited number with the user and machine name after a confirmation.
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
    /// <summary>The winning number of the last period of a dimension and period type.</summary>
    public partial class frmPNEdit : Form
    {
        /// <summary>
        /// Defaults used when the plain ShowDialog() is called.
        /// </summary>
        int dimension = 1;
        int periodType = 1;

        public frmPNEdit()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(int d, int pt)
        {
            dimension = d;
            periodType = pt;
            return ShowDialog();
        }

        private async void frmPNEdit_Load(object sender, EventArgs e)
        {
            try
            {
                var parameter = JObject.FromObject(new { dimension = dimension, periodtype = periodType });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "config/getWinNumberForAn", data);
                // .Result waits for the body on the UI thread instead of awaiting it.
                var result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                // On any other result the label and box keep their designer values.
                if (ret["Result"].ToString() == "Success")
                {
                    lblPeriod.Text = ret["PeriodDesc"].ToString();
                    txtNumber.Text = ret["Number"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async void cmdSave_Click(object sender, EventArgs e)
        {
            // Saving needs a Yes answer; No sends nothing.
            if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                var parameter = JObject.FromObject(new
                {
                    dimension = dimension,
                    periodtype = periodType,
                    number = txtNumber.Text.Trim(),
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "config/saveWinNumberForAn", data);
                var result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                // Only Success counts as saved; any other Result shows the invalid-value message.
                if (ret["Result"].ToString() == "Success")
                {
                    MessageBox.Show("Updated Successfully!");
                }
                else
                {
                    MessageBox.Show("Invlid Value");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
