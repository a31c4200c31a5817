/*
 * Shows a statement for a date as one row per period and user, and below it the slips behind a
 * chosen row. Loading posts the picker's date and the current user to the server, and fills the
 * upper grid. Double-clicking a row stores its period, dimension, period type and status in
 * fields. Depending on the cell clicked, it either opens the D or Tut entries or loads that row's
 * slips. Double-clicking a slip reads those stored fields to open the edit form, and a result of 1
 * reloads the statement. ViewType controls which buttons show and whether slips can be edited.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmStatement : Form
    {
        /// <summary>0 Owner/Admin, 1 Agent (sees his customers' D/Tut rates), 2 Customer (his own rows only).</summary>
        protected int ViewType = 0;
        /// <summary>
        /// These four fields are set only by a double-click on the statement grid and read by the
        /// slip double-click, so they always describe the row whose slips are listed.
        /// </summary>
        private int SelPeriod = 0;
        private int SelDimension = 0;
        private int SelPeriodType = 0;
        private int SelStatus = 0;

        public frmStatement()
        {
            InitializeComponent();
        }

        private void frmStatement_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            // ViewType 2 hides the credit button, and only ViewType 0 sees the SMS button.
            cmdCredit.Visible = ViewType != 2;
            cmdSMS.Visible = ViewType == 0;
            // The task is discarded; LoadList catches and shows its own errors.
            _ = LoadList();
        }

        /// <summary>
        /// Serializes the parameter to JSON and posts it to the base URL plus the path, then parses
        /// the body whatever the HTTP status. A body that is not JSON throws, and the callers catch
        /// and show the error.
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
                // The date is sent as yyyy-MM-dd, for example "2024-03-05", whatever the picker's
                // display format.
                JObject ret = await Post("usercredit/getStatementForAn", new { transdate = dtpDate.Value.ToString("yyyy-MM-dd"), userunkid = User.Userunkid });
                if (ret["Result"].ToString() == "Success")
                {
                    // Both grids are cleared only on success, so a failed reply keeps the old
                    // rows. The slip grid is emptied because its slips belong to a row that is no
                    // longer listed.
                    dgvList.Rows.Clear();
                    dgvSlip.Rows.Clear();
                    foreach (JObject r in JArray.Parse(ret["Data"].ToString()))
                    {
                        // The values must be in the designer's column order: five hidden key
                        // columns first, then the visible ones. Amounts are parsed as doubles and
                        // grouped, so 1234567.8 shows as "1,234,568".
                        dgvList.Rows.Add(r["period"].ToString(), r["dimension"].ToString(), r["periodtype"].ToString(), r["status"].ToString(), r["userunkid"].ToString(),
                            r["perioddesc"].ToString(), r["username"].ToString(), double.Parse(r["salesamount"].ToString()).ToString("#,##0"),
                            double.Parse(r["commission"].ToString()).ToString("#,##0"), double.Parse(r["hitamount"].ToString()).ToString("#,##0"),
                            double.Parse(r["tutamount"].ToString()).ToString("#,##0"), double.Parse(r["netamount"].ToString()).ToString("#,##0"),
                            double.Parse(r["balance"].ToString()).ToString("#,##0"));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async Task LoadSlipList(int period, int userunkid)
        {
            try
            {
                JObject ret = await Post("usercredit/getStatementSlipListForAn", new { period, userunkid });
                if (ret["Result"].ToString() == "Success")
                {
                    dgvSlip.Rows.Clear();
                    foreach (JObject r in JArray.Parse(ret["Data"].ToString()))
                    {
                        // This follows the slip grid's column order, with the row id, user and
                        // agent columns hidden.
                        dgvSlip.Rows.Add(r["refno"].ToString(), r["rowid"].ToString(), r["userunkid"].ToString(), r["agentunkid"].ToString(),
                            r["username"].ToString(), r["transdate"].ToString(), double.Parse(r["amount"].ToString()).ToString("#,##0"));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cmdSearch_Click(object sender, EventArgs e)
        {
            _ = LoadList();
        }

        private void cmdCredit_Click(object sender, EventArgs e)
        {
            frmCreditMenu frm = new frmCreditMenu();
            frm.client = Globals.httpClient;
            frm.Show();
        }

        /// <summary>The slips of an agent (the selected row's user) to send again by SMS.</summary>
        private async void cmdSMS_Click(object sender, EventArgs e)
        {
            try
            {
                // EnsureSuccessStatusCode turns a non-2xx reply into an exception, which the catch
                // below shows.
                var response = await Globals.httpClient.GetAsync(Globals.BaseURL + "admin/getAdminComboCustomerListWithAll");
                response.EnsureSuccessStatusCode();
                JArray agents = JArray.Parse(await response.Content.ReadAsStringAsync());
                // With no row selected, 0 is passed as the agent.
                int agent = dgvList.CurrentRow == null ? 0 : int.Parse(dgvList.CurrentRow.Cells[colUserUnkid.Index].Value.ToString());
                frmSMSSendAll frm = new frmSMSSendAll();
                frm.ShowDialog(agents, agent);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>The D or Tut cell opens that period's winning / tut entries of the user; any other cell lists his slips.</summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataGridViewRow row = dgvList.Rows[e.RowIndex];
            SelPeriod = int.Parse(row.Cells["colPeriod"].Value.ToString());
            SelDimension = int.Parse(row.Cells["colDimension"].Value.ToString());
            SelPeriodType = int.Parse(row.Cells["colPeriodType"].Value.ToString());
            SelStatus = int.Parse(row.Cells["colStatus"].Value.ToString());
            int userunkid = int.Parse(row.Cells["colUserUnkid"].Value.ToString());
            // The D cell opens the form with "D" and 1, and the Tut cell with "T" and 2.
            // IsCustomer is set only for ViewType 1.
            if (e.ColumnIndex == colHit.Index || e.ColumnIndex == colTut.Index)
            {
                frmShowDTList frm = new frmShowDTList();
                frm.IsCustomer = ViewType == 1;
                frm.ShowDialog(SelPeriod, userunkid, e.ColumnIndex == colHit.Index ? "D" : "T", e.ColumnIndex == colHit.Index ? 1 : 2, "");
            }
            else
            {
                // The Sel fields set above stay with this listing, so a later slip double-click
                // edits within this period.
                _ = LoadSlipList(SelPeriod, userunkid);
            }
        }

        /// <summary>Owner and Admin mend a slip of a closed period.</summary>
        private void dgvSlip_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Editing is allowed only for ViewType 0, and only when the selected statement row had
            // status 1.
            if (e.RowIndex < 0 || ViewType != 0 || SelStatus != 1) return;
            DataGridViewRow row = dgvSlip.Rows[e.RowIndex];
            frmEditAfterProcess frm = new frmEditAfterProcess();
            int agentunkid = int.Parse(row.Cells["colSAgentUnkid"].Value.ToString());
            if (frm.ShowDialog(row.Cells["colSRefNo"].Value.ToString(), SelPeriod, SelDimension, int.Parse(row.Cells["colSUserUnkid"].Value.ToString()),
                row.Cells["colSUserName"].Value.ToString(), row.Cells["colSDate"].Value.ToString(), row.Cells["colSRowID"].Value.ToString(), agentunkid, SelPeriodType) == 1)
            {
                // A result of 1 reloads the statement. On success this also clears the slip grid,
                // so the slips must be opened again.
                _ = LoadList();
            }
        }
    }
}
