/*
 * Lists, adds and deletes the server's code rules of one kind and dimension in a grid; the kind is
 * "hot" unless a subclass sets it. ShowDialog stores the dimension, starts LoadList and opens the
 * form modally. Saving and deleting both go through Post, which on a Success reply clears the
 * inputs and calls LoadList again so the grid matches the server's list. When kind is not "hot",
 * no amount is checked and Enter in the code box saves at once.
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
    public partial class frmHot : Form
    {
        /// <summary>The rule the dialog edits; frmBlock edits "block".</summary>
        protected string kind = "hot";
        private int myDimension = 0;
        private int myType = 0;

        public frmHot()
        {
            InitializeComponent();
        }

        /// <summary>The hot numbers of the dimension; type 1 is for customer.</summary>
        public DialogResult ShowDialog(int dimension, int type)
        {
            myDimension = dimension;
            myType = type;
            // Dimensions up to 2 show 2D and any higher one shows 3D, so dimension 3 gives
            // this.Text + " : 3D".
            lblTitle.Text = this.Text + " : " + (dimension <= 2 ? "2D" : "3D");
            // Not awaited: LoadList runs to its first await and returns, so the modal dialog opens
            // and the grid fills on the UI thread once the reply arrives.
            var c = LoadList();
            return this.ShowDialog();
        }

        private void frmHot_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
        }

        private async Task LoadList()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    kind = kind,
                    dimension = myDimension,
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "admin/getCodeRuleListForAn", data);
                string result = await response.Content.ReadAsStringAsync();
                // The reply must be a JSON array of objects with code and amount; a body that is
                // not an array throws before the grid is cleared, so earlier rows stay and the
                // catch shows the message.
                JArray jarr = JArray.Parse(result);
                dgvHot.Rows.Clear();
                foreach (JObject root in jarr)
                {
                    // Cells are the code, the amount as a number and the text "Delete";
                    // double.Parse uses the current culture, so an amount it can't read stops the
                    // loop with the rows added so far.
                    dgvHot.Rows.Add(root["code"].ToString(), double.Parse(root["amount"].ToString()), "Delete");
                }
                lblCount.Text = "Count : " + jarr.Count;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Posts the code to the save or delete call, then lists the codes again.</summary>
        private async Task Post(string path, string code, double amount)
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    kind = kind,
                    dimension = myDimension,
                    code = code,
                    amount = amount,
                    user = User.UserName,
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + path, data);
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                // A reply other than Success leaves the inputs and grid as they are; a reply
                // without Result throws and the catch shows it.
                if (ret["Result"].ToString() == "Success")
                {
                    Sounds.PlayCorrect();
                    txtCode.Text = "";
                    txtAmount.Text = "";
                    txtCode.Focus();
                    await LoadList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>A code is the dimension's number: two digits for 2D, three for 3D.</summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            double amount = 0;
            // A code passes only if General.IsNumeric accepts it and it has 2 characters for
            // dimensions up to 2 or 3 otherwise, so "07" passes for dimension 2 but fails for 3;
            // only the hot kind also needs a parsable amount, and other kinds post amount 0.
            if (!General.IsNumeric(code) || code.Length != (myDimension <= 2 ? 2 : 3) ||
                (kind == "hot" && !double.TryParse(txtAmount.Text, out amount)))
            {
                Sounds.PlayIncorrect();
                txtCode.SelectAll();
                txtCode.Focus();
                return;
            }
            // Not awaited; the handler returns while Post finishes on the UI thread.
            var c = Post("admin/saveCodeRuleForAn", code, amount);
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (kind == "hot")
                {
                    txtAmount.Focus();
                }
                else
                {
                    cmdSave_Click(null, null);
                }
                // Marks Enter as handled so its key press does not reach the text box.
                e.SuppressKeyPress = true;
            }
        }

        private void txtAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdSave_Click(null, null);
                e.SuppressKeyPress = true;
            }
        }

        private void dgvHot_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have row index -1, and only the action column deletes.
            if (e.RowIndex < 0 || e.ColumnIndex != dgvHot.Columns["colAction"].Index) { return; }
            if (MessageBox.Show("ဖျက်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var c = Post("admin/deleteCodeRuleForAn", dgvHot.Rows[e.RowIndex].Cells["colCode"].Value.ToString(), 0);
            }
        }

        private void dgvHot_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            // Copies the row into the inputs so it can be edited and saved again through
            // cmdSave_Click.
            txtCode.Text = dgvHot.Rows[e.RowIndex].Cells["colCode"].Value.ToString();
            txtAmount.Text = dgvHot.Rows[e.RowIndex].Cells["colAmount"].Value.ToString();
            txtAmount.Focus();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
