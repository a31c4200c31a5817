/*
 * Shows and maintains the F-block list of one dimension. ShowDialog stores the dimension before
 * the form opens, so the request started in the Load handler uses it. The Add and Delete buttons
 * both post a code through PostCode, which refills the list only when the server answers Success.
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
    /// <summary>The F-block numbers of a dimension: codes whose sales the saves refuse.</summary>
    public partial class frmFBlock : Form
    {
        /// <summary>
        /// Every request sends this value. It stays 1 if the form is shown without the two-argument
        /// ShowDialog.
        /// </summary>
        int dimension = 1;

        public frmFBlock()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(int d, int mode)
        {
            dimension = d;
            return ShowDialog();
        }

        private void frmFBlock_Load(object sender, EventArgs e)
        {
            var t = LoadList();
        }

        private async Task LoadList()
        {
            try
            {
                var parameter = JObject.FromObject(new { dimension = dimension });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "config/getFBlockListForAn", data);
                var result = response.Content.ReadAsStringAsync().Result;
                // The body is read before the status check. A failing status throws, the catch
                // shows the message, and the grid keeps its old rows.
                response.EnsureSuccessStatusCode();
                dgvFBlock.Rows.Clear();
                // The answer is a bare array of objects with code and amount fields; an amount of
                // 150000 shows as "150,000".
                foreach (JObject row in JArray.Parse(result))
                {
                    dgvFBlock.Rows.Add(row["code"].ToString(), double.Parse(row["amount"].ToString()).ToString("#,##0"));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async Task PostCode(string path, string code, double amount)
        {
            try
            {
                // The request carries the user name and the machine name along with the code and
                // amount.
                var parameter = JObject.FromObject(new
                {
                    dimension = dimension,
                    code = code,
                    amount = amount,
                    user = User.UserName,
                    host = System.Environment.MachineName.ToString()
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + path, data);
                var result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);
                // Any other result shows a message and leaves the list unreloaded.
                if (ret["Result"].ToString() == "Success")
                {
                    await LoadList();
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

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            // Only the amount is checked here; the code is trimmed and limited to 3 characters by
            // the text box.
            if (!General.IsNumeric(txtAmount.Text))
            {
                MessageBox.Show("Invlid Value");
                return;
            }
            // PostCode is not awaited, so the code box is cleared and refocused before the server
            // answers, while the amount is kept.
            var t = PostCode("config/saveFBlockForAn", txtCode.Text.Trim(), double.Parse(txtAmount.Text));
            txtCode.Text = "";
            txtCode.Focus();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty.
            if (dgvFBlock.CurrentRow == null)
                return;
            if (MessageBox.Show("ဖျက်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A delete sends the selected row's code with an amount of 0.
                var t = PostCode("config/deleteFBlockForAn", dgvFBlock.CurrentRow.Cells[colCode.Index].Value.ToString(), 0);
            }
        }
    }
}
