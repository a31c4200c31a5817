using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    /// <summary>Shows and saves one text that the server keeps for the users, named by textType.</summary>
    public partial class frmTextEdit : Form
    {
        protected string textType;

        public frmTextEdit()
        {
            InitializeComponent();
        }

        private void frmTextEdit_Load(object sender, EventArgs e)
        {
            var t = LoadText();
        }

        private async Task LoadText()
        {
            try
            {
                var parameter = JObject.FromObject(new { type = textType });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "config/getTextForAn", data);
                var result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    txtText.Text = ret["Text"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async void cmdSave_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                var parameter = JObject.FromObject(new
                {
                    type = textType,
                    text = txtText.Text,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "config/saveTextForAn", data);
                var result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                if (ret["Result"].ToString() == "Success")
                {
                    MessageBox.Show("Updated Successfully!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
