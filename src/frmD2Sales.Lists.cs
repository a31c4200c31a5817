/*
 * Fills the admin lists of the 2D sales form and handles the events of the list tab.
 * LoadAdminLists posts the dimension, period type, period and the limit in txtLimit. It writes
 * back the limit the server returns, fills the ledger, over and hot grids with their totals, then
 * awaits LoadHitList for the hit grid. Saving a limit, closing the hot dialog and editing a sale
 * all end by re-running these loaders, mostly without awaiting them, so the handler returns at
 * once. The sales list reads its agent and member from two linked combos, and one button builds a
 * ten-by-ten code ledger report for today.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    public partial class frmD2Sales : Form
    {
        /// <summary>
        /// Errors from the post, the parsing or the awaited hit list all end in one message box, so
        /// callers can start this without awaiting it. double.Parse in its default style accepts
        /// the group separators that the #,##0 format writes in the current culture, so a box
        /// showing 100,000 reads back as 100000.
        /// </summary>
        private async Task LoadAdminLists()
        {
            try
            {
                ParameterAdminList parameter = new ParameterAdminList();
                parameter.dimension = dimension;
                parameter.periodtype = PeriodType;
                parameter.period = period;
                parameter.limit = double.Parse(txtLimit.Text);
                JObject jobj = JObject.Parse(await General.PostForList("d2/getAdminListsForAn", parameter));
                // An empty reply object leaves the ledger, over and hot grids as they were, but
                // the hit list is still reloaded below.
                if (jobj.Count > 0)
                {
                    // The returned limit goes into txtLimit before the ledger grid is filled,
                    // because LoadLedgerListGrid takes its percentage base from that box.
                    txtLimit.Text = double.Parse(jobj["Limit"].ToString()).ToString("#,##0");
                    LoadLedgerListGrid(JArray.Parse(jobj["LedgerData"].ToString()));
                    // FillCodeGrid returns the amounts it put into the grid, and their sum becomes
                    // the shown total.
                    txtOverTotal.Text = frmD2SalesCover.FillCodeGrid(dgvOver, JArray.Parse(jobj["OverData"].ToString())).Sum().ToString("#,##0");
                    txtHotTotal.Text = frmD2SalesCover.FillCodeGrid(dgvHot, JArray.Parse(jobj["HotData"].ToString())).Sum().ToString("#,##0");
                }
                await LoadHitList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Has no try block of its own, so an exception from the post or a parse goes to the
        /// caller; LoadAdminLists awaits it inside its catch.
        /// </summary>
        private async Task LoadHitList()
        {
            ParameterHotList parameter = new ParameterHotList();
            parameter.dimension = dimension;
            parameter.period = period;
            JArray data = JArray.Parse(await General.PostForList("d2/getHitListForAdminForAn", parameter));
            // The grid is cleared first, then each row adds code, code hits, user hits and amount
            // in that column order.
            dgvHit.Rows.Clear();
            foreach (JObject row in data)
            {
                dgvHit.Rows.Add(row["code"].ToString(), double.Parse(row["codehit"].ToString()), double.Parse(row["userhit"].ToString()), double.Parse(row["amount"].ToString()));
            }
        }

        /// <summary>Ledger total, total/limit and total/largest amount.</summary>
        private void LoadLedgerListGrid(JArray data)
        {
            List<double> amounts = frmD2SalesCover.FillCodeGrid(dgvLedger, data);
            double TAmt = amounts.Sum();
            // Max is taken only when there are amounts, since Max throws on an empty list; an
            // empty ledger gives 0 and a blank label.
            double MaxAmt = amounts.Count > 0 ? amounts.Max() : 0;
            txtLedgerTotal.Text = TAmt.ToString("#,##0");
            double limit = double.Parse(txtLimit.Text);
            // Both ratios are plain quotients rounded to two places with " %" appended; a total of
            // 50,000 on a limit of 100,000 shows 0.5 %, and a limit of 0 leaves the label blank.
            lblTotalPercent.Text = limit > 0 ? Math.Round((TAmt / limit), 2).ToString() + " %" : "";
            // Amounts 20,000 and 30,000 give a total of 50,000 over a largest amount of 30,000,
            // shown as 1.67 %.
            lblPercent.Text = MaxAmt > 0 ? Math.Round((TAmt / MaxAmt), 2).ToString() + " %" : "";
        }

        private void cmdRefreshAll_Click(object sender, EventArgs e)
        {
            // Not awaited; LoadAdminLists shows its own errors.
            Task lists = LoadAdminLists();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            frmHot frm = new frmHot();
            // Once the hot dialog call returns, the lists are reloaded so changes made there show
            // here.
            frm.ShowDialog(dimension, 1);
            Task lists = LoadAdminLists();
        }

        /// <summary>
        /// Saves the limit of the channel: d2a/d2ab/d211…d216 for dimension 1 by PeriodType,
        /// d2b/d2bb for dimension 2.
        /// </summary>
        private async Task UpdateLimit()
        {
            try
            {
                // The endpoint name is picked by position, with the same clamping InitForm uses
                // for its titles and limits.
                string[] names = dimension == 1
                    ? new[] { "d2a", "d2ab", "d211", "d212", "d213", "d214", "d215", "d216" }
                    : new[] { "d2b", "d2bb" };
                // Dimension 2 with PeriodType 5 gives Min(5, 2) = 2, which is index 1, so the post
                // goes to config/d2bblimitUpdateForAn. PeriodType 0 is raised to 1 and takes the
                // first name.
                string name = names[Math.Max(1, Math.Min(PeriodType, names.Length)) - 1];
                JObject ret = JObject.Parse(await General.PostForList("config/" + name + "limitUpdateForAn", new
                {
                    limit01 = double.Parse(txtLimit.Text)
                }));
                // Only a Success result confirms and reloads; any other result returns silently
                // and leaves the typed limit in the box.
                if (ret["Result"].ToString() == "Success")
                {
                    MessageBox.Show("Updated Successfully!");
                    Task task = LoadAdminLists();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Task task = UpdateLimit();
        }

        private void txtLimit_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the limit box saves the limit, the same as button1.
            if (e.KeyCode == Keys.Return)
            {
                Task task = UpdateLimit();
            }
        }

        private void cmdChangePeriod_Click(object sender, EventArgs e)
        {
            // Switches between period types 1 and 2 when the user has access to the target type or
            // is Owner; any type other than 1 goes to 1. Without access nothing happens. Otherwise
            // NewChannel is reset and InitForm reloads the form for the new type.
            if (PeriodType == 1)
            {
                if (User.UserD2BAccess == 1 || User.UserType == UserType.Owner)
                {
                    PeriodType = 2;
                    NewChannel = 0;
                    InitForm();
                }
            }
            else
            {
                if (User.UserD2AAccess == 1 || User.UserType == UserType.Owner)
                {
                    PeriodType = 1;
                    NewChannel = 0;
                    InitForm();
                }
            }
        }

        /// <summary>Opens the 00-99 ledger of the period, or refreshes the one already open.</summary>
        private void label3_Click(object sender, EventArgs e)
        {
            // LGFormat 0 uses the older ledger form and any other value the newer one. Each branch
            // refreshes the instance kept in its field when a form of that type is open, or else
            // creates, places and shows a new one.
            if (Globals.LGFormat == 0)
            {
                if (Application.OpenForms.OfType<frm2DLedger>().Any())
                {
                    frm2dledger.Dimension = dimension;
                    frm2dledger.Period = period;
                    frm2dledger.PeriodType = PeriodType;
                    frm2dledger.SarLedgerOnly = 0;
                    frm2dledger.RefreshList();
                }
                else
                {
                    frm2dledger = new frm2DLedger();
                    // Placed at the top of the screen, 1220 pixels left of the right edge of the
                    // primary screen's working area.
                    frm2dledger.DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - 1220, 0);
                    frm2dledger.Dimension = dimension;
                    frm2dledger.Period = period;
                    frm2dledger.PeriodType = PeriodType;
                    frm2dledger.SarLedgerOnly = 0;
                    frm2dledger.Show();
                }
            }
            else
            {
                if (Application.OpenForms.OfType<frm2DLedgerNew>().Any())
                {
                    frm2dldgernew.Dimension = dimension;
                    frm2dldgernew.Period = period;
                    frm2dldgernew.PeriodType = PeriodType;
                    frm2dldgernew.SarLedgerOnly = 0;
                    frm2dldgernew.RefreshList();
                }
                else
                {
                    frm2dldgernew = new frm2DLedgerNew();
                    frm2dldgernew.DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - 566, 0);
                    frm2dldgernew.Dimension = dimension;
                    frm2dldgernew.Period = period;
                    frm2dldgernew.PeriodType = PeriodType;
                    frm2dldgernew.SarLedgerOnly = 0;
                    frm2dldgernew.Show();
                }
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sales list loads only when tabPage2 becomes the selected tab, not on every tab
            // change.
            if (tabControl1.SelectedTab == tabPage2)
            {
                Task lstload = LoadSalesList();
            }
        }

        private void cmdLstRefresh_Click(object sender, EventArgs e)
        {
            Task lstload = LoadSalesList();
        }

        private void txtLstCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return in the code filter reruns the refresh with null arguments, which the
                // click handler never reads.
                cmdLstRefresh_Click(null, null);
            }
        }

        /// <summary>
        /// Sales of the period for the listed agent (0 = all) and, for an agent, the member picked
        /// in cboAgentCustomer (0 = all members).
        /// </summary>
        private async Task LoadSalesList()
        {
            try
            {
                // SelectedValue is read through ToString, so a combo with no selection ends in the
                // catch below.
                int usr = int.Parse(cboLstCustomer.SelectedValue.ToString());
                // The member combo counts only while it is visible, and
                // cboLstCustomer_SelectedIndexChanged shows it only for an agent with members;
                // otherwise 0 is sent.
                int ausr = cboAgentCustomer.Visible ? int.Parse(cboAgentCustomer.SelectedValue.ToString()) : 0;
                string resp = await General.PostForList("d2/getListForAdminForAn", new
                {
                    userunkid = usr,
                    agentunkid = ausr,
                    period = period,
                    dimension = dimension,
                    code = txtLstCode.Text
                });
                double TPrice;
                // A null deserialization result becomes an empty list, so FillSalesListGrid always
                // gets a list. Its return value fills txtLstTotal and its out value fills
                // txtSalesTotal.
                txtLstTotal.Text = frmD2SalesCover.FillSalesListGrid(dgvLst, JsonConvert.DeserializeObject<List<LstGridDetail>>(resp) ?? new List<LstGridDetail>(), out TPrice).ToString("#,##0");
                txtSalesTotal.Text = TPrice.ToString("#,##0");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>An agent in the list combo brings up its members ("ALL Member" first).</summary>
        private void cboLstCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // IsLoading keeps this quiet while the combos are bound during loading, and a null
            // SelectedValue is skipped.
            if (IsLoading || cboLstCustomer.SelectedValue == null)
                return;
            int agentunkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
            // Members are the rows of UserListData whose Tuserunkid equals the agent id. The
            // agentunkid > 0 test makes the all-agents entry (0) match nobody.
            List<ComboUser> members = UserListData.Children<JObject>()
                .Where(u => int.Parse(u["Tuserunkid"].ToString()) == agentunkid && agentunkid > 0)
                .Select(u => new ComboUser { unkid = int.Parse(u["unkid"].ToString()), username = u["username"].ToString() }).ToList();
            // Visibility is decided before "ALL Member" is inserted, so the combo shows only for
            // an agent with at least one real member.
            cboAgentCustomer.Visible = members.Count > 0;
            members.Insert(0, new ComboUser { unkid = 0, username = "ALL Member" });
            cboAgentCustomer.DataSource = members;
            cboAgentCustomer.ValueMember = "unkid";
            cboAgentCustomer.DisplayMember = "username";
        }

        private void dgvLst_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Editing needs CanEditTransaction to be 1. Header clicks (RowIndex -1) and rows
            // without a row id are ignored.
            if (Globals.CanEditTransaction == 1)
            {
                if (e.RowIndex < 0 || dgvLst.Rows[e.RowIndex].Cells["colLstRowid"].Value == null)
                    return;
                DataGridViewCellCollection cells = dgvLst.Rows[e.RowIndex].Cells;
                frmEdit fedit = new frmEdit();
                fedit.ShowDialog(cells["colLstRefNo"].Value.ToString(), period, dimension, int.Parse(cells["colLstUserUnkid"].Value.ToString()),
                    cells["colLstAgent"].Value.ToString(), cells["colLstDate"].Value.ToString(), cells["colLstRowid"].Value.ToString(), UserListData, 0, 0);
                // Once the edit dialog call returns, the list is reloaded without awaiting it.
                var lstload = LoadSalesList();
            }
        }

        /// <summary>
        /// Today's ledger of the listed agent (0 = everybody) in the 10-column report r007.
        /// </summary>
        private async void button9_Click(object sender, EventArgs e)
        {
            try
            {
                int userid = int.Parse(cboLstCustomer.SelectedValue.ToString());
                DateTime CurDate = DateTime.Now;
                JObject ret = JObject.Parse(await General.PostForList("admin/getLedgerNumberViewListByCustomer", new
                {
                    dimension = dimension,
                    periodtype = PeriodType,
                    TransDate = CurDate.ToString("yyyy-MM-dd"),
                    userid = userid
                }));
                // Any result other than Success ends with no report and no message.
                if (ret["Result"].ToString() != "Success")
                    return;
                JArray data = JArray.Parse(ret["Data"].ToString());
                double GrantTotal = 0, MaxAmt = 0;
                int Codes = 0;
                jalbeRix.Dataset.dsReport.LedgerDataTable dSet = new jalbeRix.Dataset.dsReport.LedgerDataTable();
                // Ten rows of 21 cells. Cell 0 stays blank, and for tens digit j the pair 1 + 2j
                // and 2 + 2j holds a code and its amount. Each pair starts as an empty code and 0.
                object[][] rows = Enumerable.Range(0, 10).Select(i => new object[21]).ToArray();
                foreach (object[] r in rows)
                {
                    r[0] = "";
                    for (int j = 0; j < 10; j++) { r[1 + 2 * j] = ""; r[2 + 2 * j] = 0d; }
                }
                foreach (JObject ent in data)
                {
                    string code = ent["code"].ToString();
                    double amt = double.Parse(ent["adminamount"].ToString());
                    GrantTotal += amt;
                    MaxAmt = Math.Max(MaxAmt, amt);
                    // Codes counts only nonzero amounts, but a zero-amount code still fills its
                    // cells.
                    if (amt != 0) Codes++;
                    // The tens digit picks the column pair and the units digit the row.
                    rows[code[1] - '0'][1 + 2 * (code[0] - '0')] = code;
                    rows[code[1] - '0'][2 + 2 * (code[0] - '0')] = amt;
                }
                foreach (object[] r in rows) dSet.Rows.Add(r);
                // Break is GrantTotal over MaxAmt, rounded to a whole number: 90,000 over a
                // largest amount of 30,000 gives "3 %". With no positive amount it is left blank.
                // The agent's name is added only when a single agent is listed.
                string Title = (dimension == 1 ? "2DAM - " : "2DPM- ") + CurDate.ToString("dd/MM/yyyy") + " " + (userid > 0 ? cboLstCustomer.Text : "")
                    + "-" + MaxAmt.ToString("#,##0") + " Break(" + (MaxAmt > 0 ? Math.Round(GrantTotal / MaxAmt).ToString("#,##0") + " %" : "") + ")/"
                    + Codes.ToString() + " Codes-GT:" + GrantTotal.ToString("#,##0");
                frmReportViewer rptvcs = new frmReportViewer();
                rptvcs.reportViewer1.LocalReport.ReportPath = "r007.rdlc";
                rptvcs.reportViewer1.LocalReport.SetParameters(new ReportParameter[] {
                    new ReportParameter("Title", Title),
                    new ReportParameter("PrintDateTime", DateTime.Now.ToString("dd/MM/yyyy hh:mm tt")) });
                // The table is bound under the name DataSet1 before RefreshReport renders r007.
                rptvcs.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DataSet1", dSet));
                rptvcs.reportViewer1.RefreshReport();
                rptvcs.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
