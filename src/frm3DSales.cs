/*
 * Staff enter three-digit sale lines, or dimension 6 lines, for a chosen agent, save them to the
 * server as one batch, and view the period's ledger and slip listing. On load the agent combos and
 * the current period are fetched side by side. The period call sets period, perioddesc and
 * PeriodAdminEndTime, then either starts the countdown or removes the entry tab, and loads the
 * ledger. Choosing an agent fills the shared customer object, whose rates are copied into each
 * grid line. Saving reads the lines back from the grid, posts them, can print the slip, and
 * refreshes the ledger. Each server task is started without being awaited and shows its errors in
 * a message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using jalbeRix.Dataset;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    /// <summary>
    /// 3D sales of an Admin or Owner for the agents: dimension 3, or 6 for the new channel.
    /// </summary>
    public partial class frm3DSales : Form
    {
        /// <summary>
        /// Set by the caller before the form loads. 3 is the default; 6 switches the title to the
        /// new-channel text. It is sent with every request and also builds transtype in
        /// SaveByBatch.
        /// </summary>
        public int dimension = 3;
        /// <summary>
        /// Stays 0 until GetPeriodInfo finds a "c" or "a" period. After that it goes into every
        /// save, print and list request.
        /// </summary>
        private int period = 0;
        private string perioddesc = "";
        /// <summary>
        /// Parsed from the server as given and compared against the local clock converted to
        /// Myanmar Standard Time, both in GetPeriodInfo and on each timer tick.
        /// </summary>
        private DateTime PeriodAdminEndTime;
        /// <summary>
        /// Raw per-agent rows keyed by "unkid". They are read for the agent's rates and passed
        /// whole to frmEdit.
        /// </summary>
        private JArray UserListData = new JArray();
        private List<ComboUser> comboUsers;
        private List<ComboUser> comboLstUsers;
        /// <summary>
        /// The listing agents without the "All Agent" entry. They are handed to the SMS and reprint
        /// dialogs.
        /// </summary>
        private List<ComboUser> comboSMSUsers;
        /// <summary>
        /// Replaced on every agent change. Unkid stays 0 until an agent with a user row is chosen,
        /// and ClearForNewSave uses that to keep code entry disabled.
        /// </summary>
        private Customer customer = new Customer();
        /// <summary>
        /// True while the combos are being bound, because setting DataSource fires
        /// SelectedIndexChanged before ValueMember is set. It also blocks listing refreshes.
        /// </summary>
        private bool IsLoading = false;

        public frm3DSales()
        {
            InitializeComponent();
        }

        private string Title()
        {
            return dimension == 6 ? Globals.D3NewChannelDesc : "သုံးလုံး";
        }

        private void frm3DSales_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            lblTitle.Text = Title();
            this.Text = Title();
            lblCountDownTimer.Text = "";
            txtLimit.Text = string.Format("{0:#,0}", Globals.D3LIMIT);
            cmdD32.Text = Globals.Dimension4Desc;
            // The shortcut button appears when the user has the access flag set to 1 or is an
            // Owner. The same rule applies to cmdD33.
            cmdD32.Visible = User.UserD32Access == 1 || User.UserType == UserType.Owner;
            cmdD33.Text = "သုံးလုံး အထိုင်၊ အပါ၊ အတွဲ";
            cmdD33.Visible = User.UserD33Access == 1 || User.UserType == UserType.Owner;
            // At load customer.Unkid is 0, so this leaves code entry disabled until an agent is
            // picked.
            ClearForNewSave();
            // Neither task is awaited, so Load returns at once and both run interleaved on the UI
            // thread.
            Task combo = LoadComboCustomer();
            Task gpi = GetPeriodInfo();
        }

        /// <summary>
        /// The agents to sell for (Entry, "Select Agent" first), the listing filter (List) and
        /// their user rows, which give each agent's 3D rates.
        /// </summary>
        private async Task LoadComboCustomer()
        {
            try
            {
                // Set before any binding so the combo change handler ignores the events raised
                // while DataSource is being assigned.
                IsLoading = true;
                var response = await Globals.httpClient.GetAsync(Globals.BaseURL + "admin/getAdminComboCustomer");
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                // On any other Result the combos stay unbound and the lists stay null.
                if (ret["Result"].ToString() == "Success")
                {
                    UserListData = JArray.Parse(ret["UserListData"].ToString());
                    comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(ret["Entry"].ToString());
                    comboLstUsers = JsonConvert.DeserializeObject<List<ComboUser>>(ret["List"].ToString());
                    comboSMSUsers = comboLstUsers.Where(u => u.username != "All Agent").ToList();
                    cboCustomer.DataSource = comboUsers;
                    cboCustomer.ValueMember = "unkid";
                    cboCustomer.DisplayMember = "username";
                    cboLstCustomer.DataSource = comboLstUsers;
                    cboLstCustomer.ValueMember = "unkid";
                    cboLstCustomer.DisplayMember = "username";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Reset outside the try so a failed request does not leave the handlers blocked.
            IsLoading = false;
        }

        /// <summary>
        /// Staff may sell until the admin end time of an open period; otherwise the entry tab goes.
        /// </summary>
        private async Task GetPeriodInfo()
        {
            try
            {
                // curtime is the machine's local time, not the Myanmar-converted time used for the
                // end-time checks.
                ParameterCurrentPeriod parameter = new ParameterCurrentPeriod { dimension = dimension, curtime = DateTime.Now };
                JObject jobj = JObject.Parse(await General.PostForList("d3/getCurrentPeriodForAn", parameter));
                // Only "c" and "a" period types load period data; any other type just removes the
                // entry tab.
                if (jobj["ptype"].ToString() == "c" || jobj["ptype"].ToString() == "a")
                {
                    period = int.Parse(jobj["period"].ToString());
                    perioddesc = jobj["perioddesc"].ToString();
                    PeriodAdminEndTime = DateTime.Parse(jobj["PeriodAdminEndTime"].ToString());
                    lblTitle.Text = Title() + " (" + perioddesc + ") ကြိမ်";
                    this.Text = lblTitle.Text;
                    DateTime CurTime = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time"));
                    // Entry stays open only for a "c" period whose PeriodStatus is 0 and whose
                    // admin end time has not passed. An "a" period can be listed but never
                    // entered.
                    if (jobj["ptype"].ToString() == "c" && CurTime <= PeriodAdminEndTime && int.Parse(jobj["PeriodStatus"].ToString()) == 0)
                        timer1.Enabled = true;
                    else
                        tabControl1.TabPages.Remove(tabEntry);
                    // The ledger is loaded in both branches above, so it appears even when entry
                    // is closed.
                    Task lists = LoadAdminLists();
                }
                else
                {
                    tabControl1.TabPages.Remove(tabEntry);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // For example, an end time of 15:30:00 and a current time of 15:27:45 leave 00:02:15,
            // which is shown as 00:02:15.
            TimeSpan left = PeriodAdminEndTime - TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time"));
            if (left.TotalSeconds <= 0)
            {
                tabControl1.TabPages.Remove(tabEntry);
                // The timer is stopped as soon as the tab is removed, so the removal happens only
                // once.
                timer1.Enabled = false;
                lblCountDownTimer.Text = "";
            }
            else
                lblCountDownTimer.Text = left.ToString(@"hh\:mm\:ss");
        }

        /// <summary>The agent's 3D rates from his user row; code entry opens once one is chosen.</summary>
        private void cboCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips events raised during binding and when nothing is selected.
            if (IsLoading || cboCustomer.SelectedValue == null)
                return;
            int user = int.Parse(cboCustomer.SelectedValue.ToString());
            // The selected id is matched against each row's "unkid". If no row matches, customer
            // stays a blank object with Unkid 0.
            JObject row = UserListData.OfType<JObject>().FirstOrDefault(u => (int)u["unkid"] == user);
            customer = new Customer();
            if (row != null)
            {
                customer.Unkid = user;
                customer.Commission = double.Parse(row["D3Commission"].ToString());
                customer.Factor = double.Parse(row["D3Factor"].ToString());
                customer.CustomerLimit = double.Parse(row["D3Break"].ToString());
                customer.CustomerUnit = int.Parse(row["unit"].ToString());
                customer.PrintVoucher = int.Parse(row["printvoucher"].ToString());
                lblBalance.Text = "Unit:" + customer.CustomerUnit;
                chkPrintVoucher.Checked = customer.PrintVoucher == 1;
            }
            // Code entry is enabled only when a user row was found. "Select Agent" is meant to
            // have none.
            txtCode.Enabled = row != null;
            // Lines already entered carry the previous agent's commission and factor, so they are
            // dropped.
            dgvCurrent.Rows.Clear();
            txtCurrentTotal.Text = "";
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            // The code is upper-cased, spaces are removed, and it is passed through
            // GetReplaceCode. The result is written back, so the grid stores this replaced form.
            txtCode.Text = D3Utility.GetReplaceCode(txtCode.Text.ToUpper().Replace(" ", ""));
            if (D3Utility.CheckValidCode(txtCode.Text))
            {
                txtPrice.Enabled = true;
                txtPrice.Text = "";
                txtPrice.Focus();
            }
            else
            {
                Sounds.PlayIncorrect();
                txtCode.SelectAll();
            }
        }

        /// <summary>
        /// A price of at least Globals.MBA adds the line; the amount is the price times the number
        /// of codes the entry stands for.
        /// </summary>
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            double price;
            // Text that does not parse, or a price below Globals.MBA, is rejected and the price
            // box stays open.
            if (!double.TryParse(txtPrice.Text, out price) || price < Globals.MBA)
            {
                Sounds.PlayIncorrect();
                MessageBox.Show("your amount is less then min amount!");
                txtPrice.SelectAll();
                return;
            }
            // The quantity is at least 1. For example, a code that GetQty counts as 6 with price
            // 100 gives amount 600; a count of 0 gives amount 100.
            int qty = Math.Max(1, D3Utility.GetQty(txtCode.Text));
            // The cells are serial, code, price, amount, commission, factor and the "X" remove
            // button. The rates are copied from customer at entry time.
            dgvCurrent.Rows.Add(dgvCurrent.Rows.Count + 1, txtCode.Text.ToUpper(), price, price * qty, customer.Commission, customer.Factor, "X");
            dgvCurrent.FirstDisplayedScrollingRowIndex = dgvCurrent.Rows.Count - 1;
            txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,##0");
            Sounds.PlayCorrect();
            txtPrice.Enabled = false;
            txtCode.Text = "";
            txtCode.Focus();
        }

        private double GetSumAmountCurrentList()
        {
            // Sums the amount cell of every row, so an empty grid gives 0.
            return dgvCurrent.Rows.Cast<DataGridViewRow>().Sum(r => double.Parse(r.Cells["colCurrentAmount"].Value.ToString()));
        }

        private void dgvCurrent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores the header row (index -1) and clicks outside the remove column.
            if (e.RowIndex < 0 || e.ColumnIndex != colCurrentAction.Index)
                return;
            dgvCurrent.Rows.RemoveAt(e.RowIndex);
            // Renumbers after the removal. Removing row 2 of 4 makes the old rows 3 and 4 become 2
            // and 3.
            foreach (DataGridViewRow row in dgvCurrent.Rows)
                row.Cells["colCurrentSrNo"].Value = row.Index + 1;
            txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,##0");
        }

        private void ClearForNewSave()
        {
            dgvCurrent.Rows.Clear();
            txtCurrentTotal.Text = "";
            txtCode.Text = "";
            // Keeps code entry open for the agent still selected after a save.
            txtCode.Enabled = customer.Unkid > 0;
            txtPrice.Text = "";
            txtPrice.Enabled = false;
            // Re-enables saving, which SaveByBatch turns off while its request runs.
            cmdSave.Enabled = true;
        }

        private void frm3DSales_KeyDown(object sender, KeyEventArgs e)
        {
            // F9 runs the same path as the save button, which ignores its arguments.
            if (e.KeyCode == Keys.F9)
                cmdSave_Click(null, null);
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // An empty grid sends nothing.
            if (dgvCurrent.Rows.Count > 0)
            {
                Task save = SaveByBatch();
            }
        }

        /// <summary>
        /// Saves the current lines as one slip of the chosen agent. Lines the server refuses (over
        /// the break, blocked, closed period…) come back in "data" and are shown in
        /// frmSaveResultDialog; the saved ones are printed when Print is ticked.
        /// </summary>
        private async Task SaveByBatch()
        {
            try
            {
                // Stays off during the request. ClearForNewSave turns it back on after a save, and
                // the catch turns it on after a failure.
                cmdSave.Enabled = false;
                // The agent and its name are captured before the await, so they belong to the slip
                // even if the combo changes meanwhile.
                int user = customer.Unkid;
                string cusname = cboCustomer.Text;
                // Each line is rebuilt from the grid cells, including the rates copied when the
                // line was entered.
                var rows = dgvCurrent.Rows.Cast<DataGridViewRow>().Select(r => new GridDataToSave
                {
                    code = r.Cells["colCurrentCode"].Value.ToString(),
                    price = double.Parse(r.Cells["colCurrentPrice"].Value.ToString()),
                    amount = double.Parse(r.Cells["colCurrentAmount"].Value.ToString()),
                    commission = double.Parse(r.Cells["colCurrentCommission"].Value.ToString()),
                    factor = double.Parse(r.Cells["colCurrentFactor"].Value.ToString()),
                }).ToArray();
                // The agent is sent as both userunkid and agentunkid, and each save gets a fresh
                // SessionID.
                ParameterSales2DSave parameter = new ParameterSales2DSave
                {
                    period = period,
                    userunkid = user,
                    agentunkid = user,
                    dimension = dimension,
                    operation = "Add",
                    agentunit = customer.CustomerUnit,
                    mainunit = Globals.UNIT,
                    MBA = Globals.MBA,
                    SessionID = Guid.NewGuid().ToString(),
                    pcname = Environment.MachineName,
                    transtype = dimension * 10 + 3,
                    transio = (int)TransactionIO.INWARD,
                    username = User.UserName,
                    postdata = JsonConvert.SerializeObject(rows),
                    printstatus = chkPrintVoucher.Checked ? 1 : 0,
                    smsstatus = chkSMS.Checked ? 1 : 0,
                };
                JObject ret = JObject.Parse(await General.PostForList("d3/SaveByBatchForAgentForAn", parameter));
                string refno = ret["refno"].ToString();
                // Printing runs even when some lines were refused, because the print data is
                // fetched by refno from the server.
                if (chkPrintVoucher.Checked)
                {
                    Task pp = PrepareForPrint(refno, user, cusname);
                }
                // The grid is cleared whatever the result. Refused lines are then seen only in the
                // dialog below.
                ClearForNewSave();
                Sounds.PlaySave();
                if (ret["result"].ToString() != "success")
                {
                    frmSaveResultDialog diag = new frmSaveResultDialog();
                    diag.myArray = JArray.Parse(ret["data"].ToString());
                    diag.ShowDialog();
                }
                // The ledger is refreshed after every save that got a response.
                Task lists = LoadAdminLists();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                cmdSave.Enabled = true;
            }
        }

        private async Task PrepareForPrint(string refno, int user, string cusname)
        {
            try
            {
                ParameterPrintData parameter = new ParameterPrintData { period = period, refno = refno, userunkid = user };
                // The server rows for the slip go straight to PrintVoucher together with the refno
                // and agent name captured at save time.
                PrintVoucher(JArray.Parse(await General.PostForList("d3/getDataForPrintForAn", parameter)), refno, cusname);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PrintVoucher(JArray data, string refno, string cusname)
        {
            LocalReport rpt = new LocalReport();
            // The 2.2-inch paper setting uses r001.rdlc; every other setting uses 3.5 and
            // r002.rdlc.
            double paperw = PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inch ? 2.2 : 3.5;
            rpt.ReportPath = paperw == 2.2 ? "r001.rdlc" : "r002.rdlc";
            rpt.SetParameters(new ReportParameter[] {
                new ReportParameter("logo", "A"), new ReportParameter("salestype", lblTitle.Text), new ReportParameter("voucherno", refno),
                new ReportParameter("transdate", DateTime.Now.ToString("dd/MM/yyyy hh:mm tt")), new ReportParameter("customer", cusname),
                new ReportParameter("pcname", Environment.MachineName), new ReportParameter("username", User.UserName) });
            dsReport.SalesDetailsDataTable dtb = new dsReport.SalesDetailsDataTable();
            foreach (JObject row in data)
                dtb.Rows.Add(D3Utility.GetDesc(row["code"].ToString()), double.Parse(row["agentprice"].ToString()), double.Parse(row["agentamount"].ToString()));
            // The height is 2.0 plus 0.25 per line plus 3.5, in the same unit as the width. For
            // example, 4 lines give 6.5.
            double height = 2.0 + 0.25 * dtb.Rows.Count + 3.5;
            // These shared values are set before PrintReport is called.
            PrinterUtility.MyPageHeight = height;
            PrinterUtility.MyPageWidth = paperw;
            rpt.DataSources.Add(new ReportDataSource("SalesDetails", dtb));
            PrinterUtility.PrintReport(rpt, paperw, height);
        }

        private async Task LoadAdminLists()
        {
            try
            {
                // The limit comes from the text box, not from Globals.D3LIMIT. Text that does not
                // parse goes to the catch.
                ParameterAdminList parameter = new ParameterAdminList { dimension = dimension, period = period, limit = double.Parse(txtLimit.Text) };
                List<LedgerGridDetail> ledger = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(await General.PostForList("d3/getLedgerListByAdminForAn", parameter));
                // The form may have closed while the request ran, so its grid is no longer
                // touched.
                if (IsDisposed)
                    return;
                dgvLedger.Rows.Clear();
                double total = 0, max = 0;
                foreach (LedgerGridDetail row in ledger)
                {
                    int i = dgvLedger.Rows.Add(row.code, row.amount.ToString("#,##0"));
                    // Codes above the limit are highlighted, but only when the limit is positive.
                    if (row.amount > parameter.limit && parameter.limit > 0)
                        dgvLedger.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(255, 200, 200);
                    total += row.amount;
                    max = Math.Max(max, row.amount);
                }
                txtLedgerTotal.Text = total.ToString("#,##0");
                // Shows the total divided by the largest code amount. For example, a total of 5000
                // with a largest amount of 1000 shows "5 %". An empty ledger shows nothing.
                lblPercent.Text = max > 0 ? Math.Round(total / max, 2) + " %" : "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>The slips of the agent chosen in the listing combo, each followed by its total.</summary>
        private async Task LoadSalesList()
        {
            try
            {
                // With nothing selected, agent id 0 is sent.
                int agent = cboLstCustomer.SelectedValue == null ? 0 : int.Parse(cboLstCustomer.SelectedValue.ToString());
                JObject parameter = JObject.FromObject(new { period, code = txtLstCode.Text, aguserunkid = agent, loginuserunkid = 0 });
                // A null reply becomes an empty list, so the grid is simply cleared.
                List<LstGridDetail> rows = JsonConvert.DeserializeObject<List<LstGridDetail>>(await General.PostForList("d3/getListForAgentForAn", parameter)) ?? new List<LstGridDetail>();
                if (IsDisposed)
                    return;
                dgvLst.Rows.Clear();
                double total = 0;
                int i = 0;
                // A slip is keyed by refno and userunkid together, so equal refnos of different
                // users stay separate. Groups keep the order in which they first appear.
                foreach (var slip in rows.GroupBy(r => r.refno + "/" + r.userunkid))
                {
                    foreach (LstGridDetail r in slip)
                        dgvLst.Rows.Add(++i, r.refno, D3Utility.GetDesc(r.code), r.price, r.amount, r.username, r.transdate, r.userunkid, r.rowid);
                    // Each total row puts the slip's line count in the price column and its amount
                    // sum in the amount column. It has no rowid, which keeps it out of editing.
                    int t = dgvLst.Rows.Add("", slip.First().refno, "Total : ", slip.Count(), slip.Sum(r => r.amount));
                    dgvLst.Rows[t].DefaultCellStyle.BackColor = Color.FromArgb(95, 180, 110);
                    total += slip.Sum(r => r.amount);
                }
                txtLstTotal.Text = total.ToString("#,##0");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The listing loads each time the second tab is selected.
            if (tabControl1.SelectedTab == tabPage2)
            {
                Task list = LoadSalesList();
            }
        }

        private void cmdLstRefresh_Click(object sender, EventArgs e)
        {
            // Refreshing is ignored while the combos are still loading.
            if (!IsLoading)
            {
                Task list = LoadSalesList();
            }
        }

        private void txtLstCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cmdLstRefresh_Click(null, null);
        }

        private void cmdRefreshAll_Click(object sender, EventArgs e)
        {
            Task lists = LoadAdminLists();
        }

        private void label3_Click(object sender, EventArgs e)
        {
            frm3DLedger.ShowBeside(dimension, period);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            frmHot frm = new frmHot();
            frm.ShowDialog(dimension, 1);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Only a positive agent id opens the SMS dialog.
            int user = int.Parse(cboLstCustomer.SelectedValue.ToString());
            if (user > 0)
            {
                frmSMSSend sms = new frmSMSSend();
                sms.ShowDialog(JArray.Parse(JsonConvert.SerializeObject(comboSMSUsers)), period, dimension, 0, user, Globals.httpClient);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            frmReprintVoucher frm = new frmReprintVoucher();
            // The selected listing agent's id is passed as the agent to reprint for.
            frm.ShowDialog(JArray.Parse(JsonConvert.SerializeObject(comboSMSUsers)), period, dimension, int.Parse(cboLstCustomer.SelectedValue.ToString()), lblTitle.Text, 0, Globals.httpClient);
        }

        private void dgvLst_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only item rows have a rowid, so total rows never open the editor, and editing also
            // needs CanEditTransaction to be 1.
            if (Globals.CanEditTransaction == 1 && e.RowIndex >= 0 && dgvLst.Rows[e.RowIndex].Cells["colLstRowid"].Value != null)
            {
                DataGridViewRow row = dgvLst.Rows[e.RowIndex];
                frmEdit frm = new frmEdit();
                frm.ShowDialog(row.Cells["colLstRefNo"].Value.ToString(), period, dimension, int.Parse(row.Cells["colLstUserUnkid"].Value.ToString()),
                    row.Cells["colLstAgent"].Value.ToString(), row.Cells["colLstDate"].Value.ToString(), row.Cells["colLstRowid"].Value.ToString(), UserListData, 0, 0);
                // The listing reloads after the modal editor closes, to show any change.
                Task list = LoadSalesList();
            }
        }

        private void cmdD32_Click(object sender, EventArgs e)
        {
            frm3D2Sales frm = new frm3D2Sales();
            // Opened without blocking, while the dimension-33 form below opens as a modal dialog.
            frm.Show();
        }

        private void cmdD33_Click(object sender, EventArgs e)
        {
            frm3D3Sales frm = new frm3D3Sales();
            frm.ShowDialog();
        }

        private void txtLimit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Task ul = UpdateLimit();
            }
        }

        private async Task UpdateLimit()
        {
            try
            {
                // Nothing is sent unless the user confirms.
                if (MessageBox.Show("ပြင်ရန်သေချာပါသလား", "", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                ParameterUpdateLimit parameter = new ParameterUpdateLimit { dimension = dimension, limit = double.Parse(txtLimit.Text) };
                JObject ret = JObject.Parse(await General.PostForList("config/d3limitUpdateForAn", parameter));
                if (ret["Result"].ToString() == "Success")
                {
                    // The global limit changes only when the server reports Success. The ledger is
                    // then reloaded so the highlighting follows the new limit.
                    Globals.D3LIMIT = parameter.limit;
                    MessageBox.Show("Updated Successfully!");
                    Task lists = LoadAdminLists();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
