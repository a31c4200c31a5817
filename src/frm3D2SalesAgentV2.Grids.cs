/*
 * Fetches the agent's period and sales data from the server and loads it into the form's grids,
 * labels and customer combos. GetInitFormData posts the dimension and user ids, copies the period
 * fields into form fields, and uses the server's current time to decide whether entry is open,
 * before entry or over. It then fills the ledger, hot, block and active-user grids and the
 * customer lists, and resets the entry inputs. The grid loaders share one pattern: clear and hide
 * the grid, append rows with alternating colours, add up the amounts, then show the grid.
 * LoadLedgerListGrid reads txtLimit, so the limit must be written before the ledger is loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    public partial class frm3D2SalesAgentV2 : Form
    {
        /// <summary>
        /// Any exception is caught and shown as a message box, and the cursor and IsLoading are
        /// reset. This includes a failed request, bad JSON, or a missing key that makes a Parse
        /// call or an indexer throw.
        /// </summary>
        private async Task GetInitFormData()
        {
            try
            {
                // IsLoading stays true for the whole load and is reset on both the success path
                // and the error path.
                IsLoading = true;
                Cursor.Current = Cursors.WaitCursor;
                string url = Globals.BaseURL + "d3/getInitFormDataForAgent";
                // The request body holds the dimension, the logged-in user's id as the agent, and
                // PrevUserunkid.
                JObject parameter = JObject.FromObject(new
                {
                    dimension = dimension,
                    agentunkid = User.Userunkid,
                    userunkid = PrevUserunkid,
                });

                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject jdata = JObject.Parse(result);
                // An empty JSON object skips all loading and only resets the cursor and the flag.
                if (jdata.Count > 0)
                {
                    // Every period key must be present and parseable, or the whole load stops in
                    // the catch block.
                    JObject PeriodData = JObject.Parse(jdata["PeriodData"].ToString());
                    period = int.Parse(PeriodData["period"].ToString());
                    periodtype = PeriodData["ptype"].ToString();
                    perioddesc = PeriodData["perioddesc"].ToString();
                    PeriodStartDate = DateTime.Parse(PeriodData["PeriodStartDate"].ToString());
                    PeriodEndDate = DateTime.Parse(PeriodData["PeriodEndDate"].ToString());
                    PeriodStartTime = DateTime.Parse(PeriodData["PeriodStartTime"].ToString());
                    PeriodEndTime = DateTime.Parse(PeriodData["PeriodEndTime"].ToString());
                    PeriodAdminEndTime = DateTime.Parse(PeriodData["PeriodAdminEndTime"].ToString());
                    PeriodStatus = int.Parse(PeriodData["PeriodStatus"].ToString());
                    PeriodSuspend = int.Parse(PeriodData["PeriodSuspend"].ToString());
                    PeriodIsOver = int.Parse(PeriodData["PeriodIsOver"].ToString());

                    lblTitle.Text = Globals.Dimension4Desc + " (" + perioddesc + ") ကြိမ် - " + User.UserName;
                    this.Text= Globals.Dimension4Desc + " (" + perioddesc + ") ကြိမ် - " + User.UserName; 
                    // The window checks below use the CurrentTime sent by the server, not the
                    // local clock.
                    DateTime CurTime = DateTime.Parse(jdata["CurrentTime"].ToString());
                    // Only periodtype "c" fills the form; any other value closes it.
                    if (periodtype == "c")
                    {
                        // Example with start 09:00 and end 12:00: at 10:00 with status 0 entry is
                        // open and the timer starts. At 13:00, or with status 1, the period is
                        // over. At 08:00 with status 0, or 10:00 with status 2, it is before
                        // operation.
                        if (CurTime >= PeriodStartTime && CurTime <= PeriodEndTime && (PeriodStatus == 0))
                        {
                            timer1.Enabled = true;
                            isOperationTime = true;
                            isb4OperationTime = false;
                        }
                        else if (CurTime > PeriodEndTime || PeriodStatus == 1)
                        {
                            isOperationTime = false;
                            isb4OperationTime = false;
                            // Removing tabEntry leaves only the other tabs. timer1 is not enabled
                            // in this branch or the next.
                            tabControl1.TabPages.Remove(tabEntry);
                            lblCountDownTimer.Text = "";
                        }
                        else
                        {
                            isOperationTime = false;
                            isb4OperationTime = true;
                            tabControl1.TabPages.Remove(tabEntry);
                            lblCountDownTimer.Text = "";
                        }

                        RefNo = jdata["RefNo"].ToString();
                        tabEntry.Text = "Entry" + " (" + RefNo + ")"; 
                        AgentAvalBalance = double.Parse(jdata["AgentAvalBalance"].ToString());
                        JArray LedgerData = JArray.Parse(jdata["LedgerData"].ToString());
                        JArray HotData = JArray.Parse(jdata["HotData"].ToString());
                        JArray BlockData = JArray.Parse(jdata["BlockData"].ToString());
                        UserListData = JArray.Parse(jdata["UserListData"].ToString());
                        JArray ActiveUserData = JArray.Parse(jdata["ActiveUser"].ToString());
                        // With OpenBreak 1 the limit is 0, so LoadLedgerListGrid leaves
                        // lblTotalPercent empty.
                        if (Globals.OpenBreak == 1)
                        {
                            txtLimit.Text = "0";
                            limit = 0;
                        }
                        else
                        {
                            txtLimit.Text = double.Parse(jdata["Limit"].ToString()).ToString("#,##0");
                            limit = double.Parse(jdata["Limit"].ToString());
                        }
                        // This must follow the txtLimit assignment, because the ledger loader
                        // parses txtLimit.Text.
                        LoadLedgerListGrid(LedgerData);
                        LoadHotListGrid(HotData);
                        LoadBlockListGrid(BlockData);
                        LoadActiveUserListGrid(ActiveUserData);

                        // The listing combo copies every entry but shows "Select Member" as "All
                        // Member". The SMS list takes every entry except that one and shares the
                        // same ComboUser instances as the listing list.
                        comboLstUsers = new List<ComboUser>();
                        comboSMSUsers = new List<ComboUser>();
                        ComboUser cbouser = new ComboUser();

                        comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(jdata["EntryComboData"].ToString());
                        foreach (ComboUser row in comboUsers)
                        {
                            cbouser = new ComboUser();
                            cbouser.unkid = row.unkid;
                            if (row.username == "Select Member")
                            {
                                cbouser.username = "All Member";
                                comboLstUsers.Add(cbouser);
                            }
                            else
                            {
                                cbouser.username = row.username;
                                comboLstUsers.Add(cbouser);
                                comboSMSUsers.Add(cbouser);
                            }
                        }
                        cboCustomer.DataSource = comboUsers;
                        cboCustomer.ValueMember = "unkid";
                        cboCustomer.DisplayMember = "username";

                        cboLstCustomer.DataSource = comboLstUsers;
                        cboLstCustomer.ValueMember = "unkid";
                        cboLstCustomer.DisplayMember = "username";

                        // LockControl(false) disables txtCode, but ClearForNewSave right after it
                        // enables the field again, so txtCode ends up enabled.
                        CheckPeriodData(PeriodData);
                        LockControl(false);
                        ClearForNewSave();

                        // A PrevUserunkid of 0 leaves the combo's default selection; any other id
                        // selects that user by value.
                        if (PrevUserunkid != 0)
                        {
                            cboCustomer.SelectedValue = PrevUserunkid;
                        }
                        cboCustomer.Focus();
                    }
                    else
                    {
                        Close();
                    }
                }
                Cursor.Current = Cursors.Default;
                IsLoading = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                IsLoading = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Each element must be a JObject with "code" and "amount", and amount is parsed with
        /// double.Parse in the current culture. The new row is taken as the last row after
        /// Rows.Add. Odd rows (1st, 3rd, …) are light green and even rows near-white. The grid
        /// stays hidden while filling. Example: amounts 1200 and 2300.4 give a total shown as
        /// "3,500".
        /// </summary>
        private void LoadOverListGrid(JArray data)
        {
            dgvOver.Rows.Clear();
            dgvOver.Visible = false;
            int i = 0;
            double total = 0;
            int r = 0;
            int rr = 0;
            foreach (JObject rd in data)
            {
                i++;
                r += 1;
                rr = r % 2;
                DataGridViewRow dr = new DataGridViewRow();
                dgvOver.Rows.Add();
                int idx = 0;
                idx = dgvOver.Rows.Count;
                dr = dgvOver.Rows[idx - 1];
                if (rr == 1)
                {
                    dr.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    dr.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }
                dr.Cells[colOverCode.Index].Value = rd["code"].ToString();
                dr.Cells[colOverAmount.Index].Value = double.Parse(rd["amount"].ToString());
                total += double.Parse(rd["amount"].ToString());
            }
            dgvOver.ClearSelection();
            dgvOver.Refresh();
            dgvOver.Visible = true;
            txtOverTotal.Text = total.ToString("#,##0");
        }

        /// <summary>
        /// Same fill pattern as the over grid, writing to dgvHot and txtHotTotal.
        /// </summary>
        private void LoadHotListGrid(JArray data)
        {
            dgvHot.Rows.Clear();
            dgvHot.Visible = false;
            int i = 0;
            double total = 0;
            int r = 0;
            int rr = 0;
            foreach (JObject rd in data)
            {
                i++;
                r += 1;
                rr = r % 2;
                DataGridViewRow dr = new DataGridViewRow();
                dgvHot.Rows.Add();
                int idx = 0;
                idx = dgvHot.Rows.Count;
                dr = dgvHot.Rows[idx - 1];
                if (rr == 1)
                {
                    dr.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    dr.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }
                dr.Cells[colHotCode.Index].Value = rd["code"].ToString();
                dr.Cells[colHotAmount.Index].Value = double.Parse(rd["amount"].ToString());
                total += double.Parse(rd["amount"].ToString());
            }
            dgvHot.ClearSelection();
            dgvHot.Refresh();
            dgvHot.Visible = true;
            txtHotTotal.Text = total.ToString("#,##0");
        }

        /// <summary>
        /// Also tracks the largest amount, for the two percent labels. Example: amounts 300, 500
        /// and 200 give total 1000 and max 500. With a limit of 4000, lblTotalPercent shows "0.25
        /// %" and lblPercent shows "2 %".
        /// </summary>
        private void LoadLedgerListGrid(JArray data)
        {
            dgvLedger.Rows.Clear();
            dgvLedger.Visible = false;
            int i = 0;
            double total = 0;
            double max = 0;
            int r = 0;
            int rr = 0;
            foreach (JObject rd in data)
            {
                i++;
                r += 1;
                rr = r % 2;
                DataGridViewRow dr = new DataGridViewRow();
                dgvLedger.Rows.Add();
                int idx = 0;
                idx = dgvLedger.Rows.Count;
                dr = dgvLedger.Rows[idx - 1];
                if (rr == 1)
                {
                    dr.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    dr.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }
                dr.Cells[colLedgerCode.Index].Value = rd["code"].ToString();
                dr.Cells[colLedgerAmount.Index].Value = double.Parse(rd["amount"].ToString());
                total += double.Parse(rd["amount"].ToString());
                if (max < double.Parse(rd["amount"].ToString()))
                {
                    max = double.Parse(rd["amount"].ToString());
                }
            }
            dgvLedger.ClearSelection();
            dgvLedger.Refresh();
            dgvLedger.Visible = true;
            txtLedgerTotal.Text = total.ToString("#,##0");
            // txtLimit holds text formatted with "#,##0"; double.Parse's default style accepts
            // group separators, so "4,000" reads back as 4000.
            double alllimit = double.Parse(txtLimit.Text);
            if (alllimit > 0)
            {
                lblTotalPercent.Text = Math.Round((total / alllimit), 2) + " %";
            }
            else
            {
                lblTotalPercent.Text = "";
            }
            // max stays 0 for an empty list or all non-positive amounts, which leaves the label
            // blank instead of dividing by zero.
            if (max > 0)
            {
                lblPercent.Text = Math.Round((total / max), 2) + " %";
            }
            else
            {
                lblPercent.Text = "";
            }
        }

        /// <summary>
        /// Reads the unit from the customer field, then clears and focuses the code box ready for
        /// entry.
        /// </summary>
        private void ShowCustomerInfo()
        {
            lblUserUnit.Text = "Unit:" + customer.CustomerUnit.ToString();
            txtCode.Enabled = true;
            txtCode.Text = "";
            txtCode.Focus();
        }

        /// <summary>
        /// Only txtCode is toggled; the price box is handled by ClearForNewSave.
        /// </summary>
        private void LockControl(bool flag)
        {
            txtCode.Enabled = flag;
        }

        /// <summary>
        /// Both branches clear the code, total and unkid, and reset the price box to its disabled
        /// "Price" placeholder, which matches its Tag. Non-customer users also have the unit and
        /// balance labels cleared. The save and SMS flags and the current-entry grid are then reset
        /// for every user.
        /// </summary>
        private void ClearForNewSave()
        {
            if (User.UserType == UserType.Customer)
            {
                txtCode.Text = "";
                txtCode.Enabled = true;
                txtPrice.Enabled = false;
                txtPrice.Text = "Price";
                txtCurrentTotal.Text = "";
                unkid = 0;
                txtCode.Focus();
            }
            else
            {
                lblUserUnit.Text = "";
                lblBalance.Text = "";
                txtCurrentTotal.Text = "";
                txtCode.Text = "";
                txtCode.Enabled = true;
                txtPrice.Enabled = false;
                txtPrice.Text = "Price";
                unkid = 0;
                txtCode.Focus();
            }
            flagsave = false;
            InputSMS = false;
            dgvCurrent.Rows.Clear();
            dgvCurrent.Cursor = Cursors.Default;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// r is the alternation flag chosen by the caller (1 gives green), and i is the serial
        /// number shown. The code cell shows D3Utility.GetDesc of the raw code, not the code
        /// itself.
        /// </summary>
        private void AddLstGridRow(LstGridDetail rowdata, int r, int i)
        {
            DataGridViewRow rw = new DataGridViewRow();
            dgvLst.Rows.Add();
            int idx = 0;
            idx = dgvLst.Rows.Count;
            rw = dgvLst.Rows[idx - 1];
            if (r == 1)
            {
                rw.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
            }
            else
            {
                rw.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
            }
            rw.Cells[colLstSrNo.Index].Value = i;
            rw.Cells[colLstRefNo.Index].Value = rowdata.refno;
            rw.Cells[colLstCode.Index].Value = D3Utility.GetDesc(rowdata.code);
            rw.Cells[colLstPrice.Index].Value = rowdata.price;
            rw.Cells[colLstAmount.Index].Value = rowdata.amount;
            rw.Cells[colLstAgent.Index].Value = rowdata.username;
            rw.Cells[colLstDate.Index].Value = rowdata.transdate;
            rw.Cells[collstCommission.Index].Value = rowdata.commission;
            rw.Cells[colLstFactor.Index].Value = rowdata.factor;
            rw.Cells[colLstUnkid.Index].Value = rowdata.unkid;
            rw.Cells[colLstUserUnkid.Index].Value = rowdata.userunkid;
            rw.Cells[colLstAgentUnkid.Index].Value = rowdata.agentunkid;
            rw.Cells[colLstRowid.Index].Value = rowdata.rowid;
        }

        /// <summary>
        /// Subtotal row in darker green with no serial number; the quantity goes into the price
        /// column under a "Total : " label.
        /// </summary>
        private void AddLstGridRefNoTotalRow(string refno, int qty, double amount)
        {
            DataGridViewRow rw = new DataGridViewRow();
            dgvLst.Rows.Add();
            int idx = 0;
            idx = dgvLst.Rows.Count;
            rw = dgvLst.Rows[idx - 1];
            rw.DefaultCellStyle.BackColor = Color.FromArgb(95, 180, 110);
            rw.Cells[colLstRefNo.Index].Value = refno;
            rw.Cells[colLstCode.Index].Value = "Total : ";
            rw.Cells[colLstPrice.Index].Value = qty;
            rw.Cells[colLstAmount.Index].Value = amount;
        }

        /// <summary>
        /// Scrolls only when the row is outside the fully displayed range; out-of-range indexes are
        /// ignored. Example: first visible row 10 with 8 rows visible. Row 20 sets the first row to
        /// 20 - 8 + 1 = 13, showing rows 13 to 20. Row 5 makes 5 the first row.
        /// </summary>
        private static void EnsureVisibleRow(DataGridView view, int rowToShow)
        {
            if (rowToShow >= 0 && rowToShow < view.RowCount)
            {
                int countVisible = view.DisplayedRowCount(false);
                int firstVisible = view.FirstDisplayedScrollingRowIndex;
                if (rowToShow < firstVisible)
                {
                    view.FirstDisplayedScrollingRowIndex = rowToShow;
                }
                else if (rowToShow >= firstVisible + countVisible)
                {
                    view.FirstDisplayedScrollingRowIndex = rowToShow - countVisible + 1;
                }
            }
        }
    }
}
