/*
 * Loads the admin lists and the sales list shown on frmD2SalesCover and resets the entry controls.
 * LoadAdminLists gets the ledger, over and hot data in one post and passes each array to its
 * Load*Grid method. Each of those fills a grid through FillCodeGrid and writes a total. The
 * single-list loaders do the same for one list. LoadSalesList posts the list filters and passes
 * the typed rows to FillSalesListGrid, which groups rows into slips. Every loader catches its own
 * exceptions and shows the message, so the click handlers start them without awaiting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    public partial class frmD2SalesCover : Form
    {
        /// <summary>
        /// Puts the entry area back to its placeholder state: code and price are disabled, unkid is
        /// zeroed and dgvCurrent is emptied. Focus moves to the customer combo so the next entry
        /// starts with choosing a customer.
        /// </summary>
        private void ClearForNewSave()
        {
            lblUserUnit.Text = "";
            lblBalance.Text = "";
            txtCode.Text = "Code";
            txtCode.Enabled = false;
            txtPrice.Enabled = false;
            txtPrice.Text = "Price";
            unkid = 0;
            dgvCurrent.Rows.Clear();
            cboCustomer.Focus();
            cboCustomer.SelectAll();
        }

        private async Task LoadAdminLists()
        {
            try
            {
                ParameterAdminList parameter = new ParameterAdminList();
                parameter.dimension = dimension;
                parameter.periodtype = PeriodType;
                parameter.period = period;
                // A limit that is not a number throws FormatException here, and the catch below
                // shows it before any request is sent.
                parameter.limit = double.Parse(txtLimit.Text);
                JObject jobj = JObject.Parse(await General.PostForList("d2/getAdminListsForAn", parameter));
                // An empty JSON object skips every update, so all three grids keep their earlier
                // contents.
                if (jobj.Count > 0)
                {
                    // The server's Limit replaces the typed value in grouped form, e.g. 50000
                    // becomes "50,000". The default double.Parse style allows thousands
                    // separators, so later parses read it back as 50000.
                    txtLimit.Text = double.Parse(jobj["Limit"].ToString()).ToString("#,##0");
                    // The ledger must be filled before the SMS step below, because ShowLedgerSMS
                    // reads dgvLedger.
                    LoadLedgerListGrid(JArray.Parse(jobj["LedgerData"].ToString()));
                    LoadOverListGrid(JArray.Parse(jobj["OverData"].ToString()));
                    LoadHotListGrid(JArray.Parse(jobj["HotData"].ToString()));
                    if (IsPrepareForSMS || IsPrepareForOverSMS)
                    {
                        double over = IsPrepareForOverSMS ? double.Parse(txtLimit.Text) : 0;
                        IsPrepareForSMS = IsPrepareForOverSMS = false;
                        General.ShowLedgerSMS(dgvLedger, over);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async Task LoadHotList()
        {
            try
            {
                ParameterHotList parameter = new ParameterHotList();
                parameter.dimension = dimension;
                parameter.period = period;
                LoadHotListGrid(JArray.Parse(await General.PostForList("d2/getHotListForAdminForAn", parameter)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async Task LoadLedgerNumberList()
        {
            try
            {
                ParameterLedgerList parameter = new ParameterLedgerList();
                parameter.period = period;
                LoadLedgerListGrid(JArray.Parse(await General.PostForList("d2/getLedgerNumberViewByAdminForAn", parameter)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async Task LoadOverList()
        {
            try
            {
                ParameterOverList parameter = new ParameterOverList();
                parameter.period = period;
                parameter.limit = double.Parse(txtLimit.Text);
                LoadOverListGrid(JArray.Parse(await General.PostForList("d2/getOverListForAdminForAn", parameter)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists the sales of the period for the list combo's user (0 = all), and for an agent the
        /// member picked in cboAgentCustomer (0 = all members), grouped by slip.
        /// </summary>
        private async Task LoadSalesList()
        {
            try
            {
                // A combo with no selected value throws here, and the error goes to the message
                // box.
                int usr = int.Parse(cboLstCustomer.SelectedValue.ToString());
                int ausr = 0;
                // The member filter is read only when the chosen user is an agent; otherwise ausr
                // stays 0 for all members.
                if (checkIsAgent(usr))
                {
                    ausr = int.Parse(cboAgentCustomer.SelectedValue.ToString());
                }
                string resp = await General.PostForList("d2/getListForAdminForAn", new
                {
                    userunkid = usr,
                    agentunkid = ausr,
                    period = period,
                    dimension = dimension,
                    code = txtLstCode.Text
                });
                // A "null" response deserializes to null, so an empty list is used instead; the
                // grid is then cleared and both totals show 0.
                List<LstGridDetail> rows = JsonConvert.DeserializeObject<List<LstGridDetail>>(resp) ?? new List<LstGridDetail>();
                double TPrice;
                txtLstTotal.Text = FillSalesListGrid(dgvLst, rows, out TPrice, dimension).ToString("#,##0");
                txtSalesTotal.Text = TPrice.ToString("#,##0");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the sales list grouped by slip, a total row after each slip, and returns the total
        /// adminamount (the adminprice total in TPrice). Codes of a 3D dimension get D3Utility's texts.
        /// </summary>
        internal static double FillSalesListGrid(DataGridView dgvLst, List<LstGridDetail> rows, out double TPrice, int dimension = 1)
        {
            // The grid is hidden while rows are added and shown again at the end.
            dgvLst.Visible = false;
            dgvLst.Rows.Clear();
            int i = 0;
            double TAmt = 0, Amt = 0;
            TPrice = 0;
            // An empty prevrefno means no slip has been seen yet. Only consecutive rows with the
            // same refno form one slip, so refnos A, A, B give rows A1, A2, an "A 2 Qty" total
            // row, then B1 and a "B 1 Qty" total row.
            string prevrefno = "";
            foreach (LstGridDetail row in rows)
            {
                if (row.refno != prevrefno && prevrefno != "")
                {
                    AddLstGridRefNoTotalRow(dgvLst, prevrefno, i, Amt);
                    i = 0;
                    Amt = 0;
                }
                // i numbers the rows within the current slip and restarts at 1 after each total
                // row.
                i = i + 1;
                prevrefno = row.refno;
                int r = dgvLst.Rows.Add(i, row.refno, dimension > 2 ? D3Utility.GetDesc(row.code) : D2Utility.GetDesc(row.code), row.adminprice, row.adminamount, row.username,
                    row.transdate, row.commission, row.factor, row.userunkid, row.unkid, row.rowid);
                // The stripe colour follows the grid row index, and that index counts total rows
                // as well.
                dgvLst.Rows[r].DefaultCellStyle.BackColor = (r % 2 == 0) ? Color.FromArgb(214, 249, 211) : Color.FromArgb(251, 255, 249);
                Amt = Amt + row.adminamount;
                TAmt = TAmt + row.adminamount;
                TPrice = TPrice + row.adminprice;
            }
            // With no rows, no total row is added and the method returns 0 with TPrice 0.
            if (prevrefno != "")
            {
                AddLstGridRefNoTotalRow(dgvLst, prevrefno, i, Amt);
            }
            dgvLst.Visible = true;
            // TAmt sums adminamount over all data rows; the amounts in the total rows are not
            // added again.
            return TAmt;
        }

        /// <summary>
        /// Only the refno, code and amount cells of the total row are set; the code cell holds the
        /// slip's row count, e.g. "3 Qty".
        /// </summary>
        private static void AddLstGridRefNoTotalRow(DataGridView dgvLst, string refno, int qty, double amount)
        {
            DataGridViewRow row = dgvLst.Rows[dgvLst.Rows.Add()];
            row.Cells["colLstRefNo"].Value = refno;
            row.Cells["colLstCode"].Value = qty.ToString() + " Qty";
            row.Cells["colLstAmount"].Value = amount;
            row.DefaultCellStyle.BackColor = Color.FromArgb(255, 224, 192);
        }

        /// <summary>
        /// Fills the ledger with the total, total/limit and total/largest-amount figures.
        /// </summary>
        private void LoadLedgerListGrid(JArray data)
        {
            double TAmt = 0;
            double MaxAmt = 0;
            foreach (double amt in FillCodeGrid(dgvLedger, data))
            {
                TAmt = TAmt + amt;
                if (MaxAmt < amt)
                {
                    MaxAmt = amt;
                }
            }
            txtLedgerTotal.Text = TAmt.ToString("#,##0");
            double limit = double.Parse(txtLimit.Text);
            // The ratios are rounded to two decimals. For amounts 1,000 and 3,000 with a limit of
            // 8,000: TAmt is 4,000, so this shows "0.5 %" and lblPercent shows 4000/3000 = "1.33
            // %". A zero limit or zero largest amount leaves its label blank.
            lblTotalPercent.Text = limit > 0 ? Math.Round((TAmt / limit), 2).ToString() + " %" : "";
            lblPercent.Text = MaxAmt > 0 ? Math.Round((TAmt / MaxAmt), 2).ToString() + " %" : "";
        }

        private void LoadOverListGrid(JArray data)
        {
            double total = 0;
            foreach (double amt in FillCodeGrid(dgvOver, data))
                total += amt;
            txtOverTotal.Text = total.ToString("#,##0");
        }

        private void LoadHotListGrid(JArray data)
        {
            double total = 0;
            foreach (double amt in FillCodeGrid(dgvHot, data))
                total += amt;
            txtHotTotal.Text = total.ToString("#,##0");
        }

        /// <summary>Fills a two-column code/amount grid and returns the amounts.</summary>
        internal static List<double> FillCodeGrid(DataGridView grid, JArray data)
        {
            // Each element must be a JSON object with "code" and "amount" properties; otherwise
            // this throws and the caller's catch shows the error. Amounts are returned in grid
            // order.
            List<double> amounts = new List<double>();
            grid.Rows.Clear();
            grid.Visible = false;
            foreach (JObject rd in data)
            {
                double amt = double.Parse(rd["amount"].ToString());
                int r = grid.Rows.Add(rd["code"].ToString(), amt);
                grid.Rows[r].DefaultCellStyle.BackColor = (r % 2 == 0) ? Color.FromArgb(214, 249, 211) : Color.FromArgb(251, 255, 249);
                amounts.Add(amt);
            }
            // No row is left selected after the fill.
            grid.ClearSelection();
            grid.Visible = true;
            return amounts;
        }

        private void LockControl(bool flag)
        {
            txtCode.Enabled = flag;
        }

        /// <summary>
        /// Reads the customer field, which must already be set; the unit is shown and code entry is
        /// enabled with the placeholder text cleared.
        /// </summary>
        private void ShowCustomerInfo()
        {
            lblUserUnit.Text = "Unit:" + customer.CustomerUnit.ToString();
            txtCode.Enabled = true;
            txtCode.Text = "";
            txtCode.Focus();
        }

        /// <summary>
        /// True only when UserListData has a row with this unkid and usertypeunkid 2.
        /// </summary>
        private bool checkIsAgent(int unkid)
        {
            // The first row with a matching unkid decides the result; a unkid not in the list
            // gives false.
            foreach (JObject row in UserListData)
            {
                if (int.Parse(row["unkid"].ToString()) == unkid)
                {
                    return int.Parse(row["usertypeunkid"].ToString()) == (int)UserType.Agent;
                }
            }
            return false;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Nothing happens when dgvCurrent is empty. The returned task is not awaited, and
            // LoadAdminLists handles its own errors.
            if (dgvCurrent.Rows.Count > 0)
            {
                ClearForNewSave();
                Task task = LoadAdminLists();
            }
        }

        private void cmdLstRefresh_Click(object sender, EventArgs e)
        {
            // The task is started without being awaited; LoadSalesList shows its own errors in a
            // message box.
            Task TaskLoadSalesList = LoadSalesList();
        }
    }
}
