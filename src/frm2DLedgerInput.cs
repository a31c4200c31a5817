/*
 * Lets an operator type amounts into a 10×10 grid of two-digit codes for one chosen customer and
 * send them as a single batch sale. The custom ShowDialog stores the customer list, the Customer
 * whose MBA, unit, commission and factor apply, the period, the dimension and the title, and then
 * opens the form. Load then builds the grid. Each edit is checked against the MBA and an optional
 * break, the total is refreshed after each edit, and Save posts every positive amount before
 * closing with OK.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frm2DLedgerInput : Form
    {
        List<ComboUser> comboSMSUsers;
        Customer customer = new Customer();
        /// <summary>
        /// True while the grid is being filled, so the cell handlers skip their editing and checks
        /// during setup.
        /// </summary>
        bool isLoading = false;
        int period = 0;
        int dimension = 0;
        string Title = "";
        /// <summary>
        /// Set while a save is in flight so that another click on Save does not start a second
        /// post.
        /// </summary>
        bool flagsave = false;

        public frm2DLedgerInput()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(JArray AgentArr, int p, int d, int agent, string printtitle, Customer cus)
        {
            isLoading = true;
            comboSMSUsers = JsonConvert.DeserializeObject<List<ComboUser>>(AgentArr.ToString());
            cboCustomer.DataSource = comboSMSUsers;
            cboCustomer.ValueMember = "unkid";
            cboCustomer.DisplayMember = "username";
            customer = cus;
            period = p;
            dimension = d;
            Title = printtitle;
            if (agent != 0)
            {
                cboCustomer.SelectedValue = agent;
            }
            return base.ShowDialog();
        }

        private void frm2DLedgerInput_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            isLoading = true;
            this.Text = Title;
            dgv0.Rows.Clear();
            // Ten rows are added. Row x under colf{y} shows y then x, so row 3 under colf7 reads
            // "73", and each code column holds the codes that start with one digit.
            dgv0.Rows.Add(10);
            for (int x = 0; x < 10; x++)
            {
                for (int y = 0; y < 10; y++)
                {
                    DataGridViewCell f = dgv0.Rows[x].Cells["colf" + y];
                    f.Value = y.ToString() + x.ToString();
                    f.ReadOnly = true;
                    f.Style.BackColor = Color.FromArgb(214, 249, 211);
                    dgv0.Rows[x].Cells["col" + y].Style.BackColor = Color.FromArgb(251, 255, 249);
                }
            }
            dgv0.ClearSelection();
            isLoading = false;
            txtBreak.Focus();
        }

        private void getTotalAmount()
        {
            double total = 0;
            foreach (DataGridViewRow row in dgv0.Rows)
            {
                for (int y = 0; y < 10; y++)
                {
                    object v = row.Cells["col" + y].Value;
                    if (v != null && General.IsNumeric(v.ToString()))
                    {
                        total += double.Parse(v.ToString());
                    }
                }
            }
            txtAmount.Text = total.ToString("#,##0");
        }

        private void dgv0_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (!isLoading)
            {
                // Opens the editor with its text selected as soon as a cell is entered, so typing
                // replaces the amount at once.
                dgv0.BeginEdit(true);
            }
        }

        private void dgv0_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (!isLoading)
            {
                getTotalAmount();
            }
        }

        private void dgv0_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Cells at even column indexes are let through unchecked, as is any non-numeric text;
            // only numbers in odd columns are tested.
            if (isLoading || e.ColumnIndex % 2 == 0 || e.FormattedValue == null || !General.IsNumeric(e.FormattedValue.ToString()))
            {
                return;
            }
            double dValue = double.Parse(e.FormattedValue.ToString());
            // An empty or non-numeric break counts as 0, which sets no upper limit.
            double dBreakValue = General.IsNumeric(txtBreak.Text) ? double.Parse(txtBreak.Text) : 0;
            // A non-zero amount must be a whole multiple of the customer's MBA and, when a break
            // is set, must not exceed it. With MBA 100 and break 5000, 250 and 5100 are refused
            // while 300 passes; 0 always passes.
            if (dValue != 0 && (dValue % customer.CustomerMBA != 0 || (dBreakValue != 0 && dValue > dBreakValue)))
            {
                Sounds.PlayOver();
                dgv0.EditingControl.BackColor = Color.Yellow;
                e.Cancel = true;
            }
            else
            {
                Sounds.PlayCorrect();
            }
        }

        private void txtBreak_Enter(object sender, EventArgs e)
        {
            txtBreak.SelectAll();
        }

        private void txtBreak_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dgv0.CurrentCell = dgv0.Rows[0].Cells["col0"];
                dgv0.Focus();
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (!flagsave)
            {
                // The task is not awaited, so the click returns at once, and flagsave plus the
                // disabled button keep out repeated clicks until it ends.
                Task saveTask = SaveByBatch();
            }
        }

        private async Task SaveByBatch()
        {
            try
            {
                flagsave = true;
                cmdSave.Enabled = false;
                List<GridDataToSave> sdata = new List<GridDataToSave>();
                foreach (DataGridViewRow row in dgv0.Rows)
                {
                    for (int y = 0; y < 10; y++)
                    {
                        object v = row.Cells["col" + y].Value;
                        // Only cells holding a number above 0 are sent. Each becomes a line whose
                        // price and amount are both the entered value, with the customer's
                        // commission and factor.
                        if (v != null && General.IsNumeric(v.ToString()) && double.Parse(v.ToString()) > 0)
                        {
                            double amt = double.Parse(v.ToString());
                            sdata.Add(new GridDataToSave { code = row.Cells["colf" + y].Value.ToString(), price = amt, amount = amt, commission = customer.Commission, factor = customer.Factor });
                        }
                    }
                }
                // userunkid comes from the selected customer, and an empty selection throws here
                // into the catch below. transtype is 13 for dimension 1 and 23 otherwise, and data
                // carries the lines as a JSON string inside the JSON body.
                JObject parameter = JObject.FromObject(new
                {
                    unkid = 0,
                    userunkid = int.Parse(cboCustomer.SelectedValue.ToString()),
                    tuserunkid = customer.AgentUnkid,
                    period = period,
                    dimension = dimension,
                    operation = "Add",
                    unit = customer.CustomerUnit,
                    refunit = Globals.UNIT,
                    refmba = Globals.MBA,
                    entryuser = User.UserName,
                    computername = Environment.MachineName,
                    billrefno = "",
                    mapuserunkid = 1,
                    transtype = dimension == 1 ? 13 : 23,
                    remark = Title,
                    data = JsonConvert.SerializeObject(sdata)
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "d2/SaveByBatchForCusomterForAn", data);
                // The HTTP status is not checked, so the reply must be JSON with a result field.
                // Any result other than "success" is shown to the operator and the form stays
                // open.
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                if (ret["result"].ToString() == "success")
                {
                    Sounds.PlaySave();
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    Sounds.PlayOver();
                    MessageBox.Show(ret["result"].ToString(), "Message");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            flagsave = false;
            cmdSave.Enabled = true;
        }
    }
}
