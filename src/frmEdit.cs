using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    /// <summary>
    /// Edits or deletes the lines of one slip of an open period. frmEditAfterProcess is the same
    /// job for a closed period.
    /// </summary>
    public partial class frmEdit : Form
    {
        private int myUnkid = 0;
        private String myRowid = "";
        private int myDimension = 0;
        private int myPeriod = 0;
        private int myPeriodType = 0;
        private int myUserunkid = 0;
        private int myAgentUnkid = 0;
        private String myb4Code = "";
        private String myb4price = "";
        private String myTransDate = "";
        private String myRefNo = "";
        JArray UserListData = new JArray();
        private bool changed = false;
        /// <summary>The caption before the user's name; frmEditNew shows a member.</summary>
        protected string userCaption = "Agent : ";

        public frmEdit()
        {
            InitializeComponent();
        }

        /// <summary>Returns 1 when a line was changed or deleted, else 0.</summary>
        public int ShowDialog(String refno, int period, int dimension, int userunkid, string username, string transdate, String trowid, JArray users, int agentunkid = 0, int periodtype = 0)
        {
            myUserunkid = userunkid;
            myPeriod = period;
            myDimension = dimension;
            myPeriodType = periodtype;
            myRowid = trowid;
            myRefNo = refno;
            myTransDate = transdate;
            myAgentUnkid = agentunkid;
            UserListData = users;
            lblRefNo.Text = "Slip # : " + refno;
            lblUserName.Text = userCaption + username;
            var c = LoadList();
            this.ShowDialog();
            return changed ? 1 : 0;
        }

        private void frmEdit_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
        }

        private async Task LoadList()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    userunkid = myUserunkid,
                    agentunkid = myAgentUnkid,
                    refno = myRefNo,
                    period = myPeriod,
                    dimension = myDimension,
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "admin/getEditListForAn", data);
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                if (ret["Result"].ToString() == "Success")
                {
                    LoadListGrid(JArray.Parse(ret["data"].ToString()));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Fills the grid; the row of the line that was double-clicked on the sales screen is loaded for editing.</summary>
        private void LoadListGrid(JArray data)
        {
            dgvLst.Rows.Clear();
            double totalamt = 0;
            int ms = -1;
            foreach (JObject root in data)
            {
                string code = root["code"].ToString();
                int n = dgvLst.Rows.Add(dgvLst.Rows.Count + 1, code,
                    myDimension < 3 ? D2Utility.GetDesc(code) : myDimension != 5 ? D3Utility.GetDesc(code) : code,
                    root["price"].ToString(), root["amount"].ToString(), "Delete", root["rowid"].ToString(), root["unkid"].ToString());
                dgvLst.Rows[n].DefaultCellStyle.BackColor = n % 2 == 0 ? System.Drawing.Color.FromArgb(255, 253, 231) : System.Drawing.Color.FromArgb(239, 237, 215);
                if (myRowid == root["rowid"].ToString())
                {
                    ms = n;
                }
                totalamt += double.Parse(root["amount"].ToString());
            }
            if (ms != -1)
            {
                SetRowData(ms);
            }
            else
            {
                ClearScreen();
            }
            txtCurrentTotal.Text = totalamt.ToString("#,##0");
        }

        private void SetRowData(int RowIndex)
        {
            myUnkid = int.Parse(dgvLst.Rows[RowIndex].Cells["colUnkid"].Value.ToString());
            myRowid = dgvLst.Rows[RowIndex].Cells["colRowid"].Value.ToString();
            myb4Code = dgvLst.Rows[RowIndex].Cells["colCode"].Value.ToString();
            myb4price = dgvLst.Rows[RowIndex].Cells["colPrice"].Value.ToString();
            txtCode.Text = myb4Code;
            txtPrice.Text = myb4price;
        }

        private void ClearScreen()
        {
            myUnkid = 0;
            myRowid = "";
            myb4Code = "";
            myb4price = "";
            txtCode.Text = "";
            txtPrice.Text = "";
        }

        private void dgvLst_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            SetRowData(e.RowIndex);
            txtCode.SelectAll();
            txtCode.Focus();
        }

        private void dgvLst_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != dgvLst.Columns["colAction"].Index) { return; }
            SetRowData(e.RowIndex);
            cmdDelete_Click(null, null);
        }

        /// <summary>The code as the sales screens take it: shortcuts replaced, then checked for the dimension.</summary>
        private bool CheckCode()
        {
            if (myDimension == 5)
            {
                return D3Utility.CheckValidCode33(txtCode.Text);
            }
            if (myDimension <= 2)
            {
                txtCode.Text = D2Utility.GetReplaceCode(txtCode.Text);
                return D2Utility.CheckValidCode(txtCode.Text);
            }
            txtCode.Text = D3Utility.GetReplaceCode(txtCode.Text);
            return D3Utility.CheckValidCode(txtCode.Text);
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (CheckCode())
                {
                    Sounds.PlayCorrect();
                    txtPrice.SelectAll();
                    txtPrice.Focus();
                }
                else
                {
                    Sounds.PlayIncorrect();
                    txtCode.SelectAll();
                    txtCode.Focus();
                }
                e.SuppressKeyPress = true;
            }
        }

        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdSave_Click(null, null);
                e.SuppressKeyPress = true;
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            double price;
            if (myUnkid == 0 || !CheckCode() || !double.TryParse(txtPrice.Text, out price))
            {
                Sounds.PlayIncorrect();
                return;
            }
            if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var c = Save(price);
            }
        }

        /// <summary>Changes the code and price of the chosen line; the server answers with the slip's lines.</summary>
        private async Task Save(double price)
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    unkid = myUnkid,
                    userunkid = myUserunkid,
                    agentunkid = myAgentUnkid,
                    dimension = myDimension,
                    period = myPeriod,
                    periodtype = myPeriodType,
                    refno = myRefNo,
                    xDate = myTransDate,
                    code = txtCode.Text,
                    price = price,
                    rowid = myRowid,
                    b4code = myb4Code,
                    b4price = myb4price,
                    user = User.UserName,
                    mode = "Update"
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "admin/EditTransactionForAn", data);
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                if (ret["Result"].ToString() == "Success")
                {
                    changed = true;
                    LoadListGrid(JArray.Parse(ret["Data"].ToString()));
                    MessageBox.Show("Updated Successfully!");
                }
                else
                {
                    Sounds.PlayIncorrect();
                    MessageBox.Show(ret["Result"].ToString(), "Message");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            if (myUnkid == 0) { return; }
            if (MessageBox.Show("ဖျက်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var c = Delete();
            }
        }

        /// <summary>Deletes the chosen line as the sales screens delete a line of their current slip.</summary>
        private async Task Delete()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    unkid = myUnkid,
                    dimension = myDimension,
                    userunkid = User.Userunkid,
                    period = myPeriod,
                    refno = myRefNo
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "d2/deleteForAn", data);
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                if (ret["Result"].ToString() == "Success")
                {
                    changed = true;
                    Sounds.PlayDelete();
                    await LoadList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
