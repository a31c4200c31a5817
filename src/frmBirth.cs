/*
 * Links customers to agents on a server and lists the current links, sending every request as a
 * JSON POST through Post. Loading the form fetches customers, agents and existing rows in one
 * call. Saving or deleting posts one record and, on a "Success" result, reloads the whole list so
 * the combos and grid match the server again. Each handler shows any exception's message in a
 * message box.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmBirth : Form
    {
        public frmBirth()
        {
            InitializeComponent();
        }

        private void frmBirth_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            // The load handler does not wait for LoadList, which catches its own exceptions, so a
            // failure still shows as a message box.
            _ = LoadList();
        }

        /// <summary>
        /// Serializes the parameter to a UTF-8 JSON body, posts it to Globals.BaseURL plus path,
        /// and parses the reply as a JSON object whatever the HTTP status.
        /// </summary>
        private async Task<JObject> Post(string path, object parameter)
        {
            var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
            var response = await Globals.httpClient.PostAsync(Globals.BaseURL + path, data);
            return JObject.Parse(await response.Content.ReadAsStringAsync());
        }

        private async Task LoadList()
        {
            try
            {
                // The reply must carry Result, Customers, Agents and Data; any other Result leaves
                // the controls unchanged and shows no message.
                JObject ret = await Post("user/getBirthCustomerListForAn", new { userunkid = User.Userunkid });
                if (ret["Result"].ToString() == "Success")
                {
                    cboCustomer.DataSource = JsonConvert.DeserializeObject<List<ComboUser>>(ret["Customers"].ToString());
                    cboCustomer.ValueMember = "unkid";
                    cboCustomer.DisplayMember = "username";
                    cboAgent.DataSource = JsonConvert.DeserializeObject<List<ComboUser>>(ret["Agents"].ToString());
                    cboAgent.ValueMember = "unkid";
                    cboAgent.DisplayMember = "username";
                    // Clearing first stops a reload after a save or delete from duplicating rows.
                    dgvList.Rows.Clear();
                    foreach (JObject row in JArray.Parse(ret["Data"].ToString()))
                    {
                        // The value order follows the designer's columns: hidden id, customer,
                        // agent.
                        dgvList.Rows.Add(row["userunkid"].ToString(), row["username"].ToString(), row["agentname"].ToString());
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
            if (cboCustomer.SelectedValue == null)
            {
                MessageBox.Show("Select Customer!");
                return;
            }
            try
            {
                BirthCustomerDataToSave parameter = new BirthCustomerDataToSave
                {
                    userunkid = int.Parse(cboCustomer.SelectedValue.ToString()),
                    agentunkid = cboAgent.SelectedValue == null ? 0 : int.Parse(cboAgent.SelectedValue.ToString())
                };
                JObject ret = await Post("user/saveBirthCustomerForAn", parameter);
                if (ret["Result"].ToString() == "Success")
                {
                    await LoadList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async void cmdDelete_Click(object sender, EventArgs e)
        {
            if (dgvList.CurrentRow == null) return;
            if (MessageBox.Show("ဖျက်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                // The id comes from the hidden colUserUnkid cell of the current row.
                JObject ret = await Post("user/deleteBirthCustomerForAn", new { userunkid = int.Parse(dgvList.CurrentRow.Cells["colUserUnkid"].Value.ToString()) });
                if (ret["Result"].ToString() == "Success")
                {
                    await LoadList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
