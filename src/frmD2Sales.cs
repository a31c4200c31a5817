/*
 * Runs the admin 2D sales form. InitForm sets the title, limit and colours, clears the entry area
 * and starts GetInitFormData. That method fetches the period, fills the admin grids, shows or
 * hides the entry tab and binds the agent combos. Entry goes agent, then code, then price, and
 * each Return moves focus on. A price save posts one line under the slip's RefNo, redraws the slip
 * and reloads the admin lists. Ending a slip may print it through a local report and readies a new
 * slip for the same agent.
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
    /// <summary>
    /// 2D sales for Admin and Owner: entry on behalf of the agent picked in "Select Agent", the
    /// sales list of the period, and the admin ledger, hot, over and hit lists.
    /// </summary>
    public partial class frmD2Sales : Form
    {
        /// <summary>
        /// Kept so label3_Click can refresh a ledger window that is already open instead of opening
        /// another.
        /// </summary>
        private frm2DLedgerNew frm2dldgernew;
        private frm2DLedger frm2dledger;

        public int dimension = 1; //1 2D 2 2DB
        /// <summary>
        /// A 1-based index into InitForm's title and limit tables; GetInitFormData replaces it with
        /// the server's value.
        /// </summary>
        public int PeriodType = 0;
        /// <summary>
        /// Sent with the init request and reset to 0 on a period switch.
        /// </summary>
        public int NewChannel = 0;

        private int period = 0;
        /// <summary>
        /// Period kind from the server: "c" or "a" is accepted, and any other value closes the
        /// form.
        /// </summary>
        private string periodtype = "";
        private int PeriodStatus = 0;
        private DateTime PeriodStartTime;
        private DateTime PeriodAdminEndTime;
        /// <summary>
        /// Empty until the first save of a slip returns one; later saves send it back, and
        /// ClearForNewSave empties it again.
        /// </summary>
        private string RefNo = "";
        /// <summary>
        /// True while SaveIt runs, so Return in the price box can't start a second save.
        /// </summary>
        private bool flagsave = false;
        /// <summary>
        /// InitForm and GetInitFormData raise it, and only the end of GetInitFormData lowers it.
        /// Meanwhile both combo handlers do nothing.
        /// </summary>
        private bool IsLoading = false;
        private Customer customer = new Customer();
        /// <summary>
        /// Agent rows (unkid, Tuserunkid, unit, phoneno, username) read by both combo handlers and
        /// passed to the edit dialog.
        /// </summary>
        private JArray UserListData = new JArray();
        /// <summary>
        /// The slip lines last returned by the server; each redraw replaces it and a new slip
        /// resets it.
        /// </summary>
        private JArray PrintData = new JArray();

        public frmD2Sales()
        {
            InitializeComponent();
        }

        private void frmD2Sales_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            General.SetLogoPic(picLogo);
            InitForm();
        }

        /// <summary>
        /// Title and limit of the channel: dimension 1 has the types 1 to 8 (11 to 18), dimension
        /// 2 the types 1 and 2 (21, 22). PeriodType 1 colours the form MistyRose, any other Plum.
        /// </summary>
        private void InitForm()
        {
            IsLoading = true;
            string[] titles = dimension == 1
                ? new[] { Globals.PeriodType11Desc, Globals.PeriodType12Desc, Globals.PeriodType13Desc, Globals.PeriodType14Desc, Globals.PeriodType15Desc, Globals.PeriodType16Desc, Globals.PeriodType17Desc, Globals.PeriodType18Desc }
                : new[] { Globals.PeriodType21Desc, Globals.PeriodType22Desc };
            double[] limits = dimension == 1
                ? new[] { Globals.D2ALIMIT, Globals.D2ABLIMIT, Globals.D211LIMIT, Globals.D212LIMIT, Globals.D213LIMIT, Globals.D214LIMIT, Globals.D215LIMIT, Globals.D216LIMIT }
                : new[] { Globals.D2BLIMIT, Globals.D2BBLIMIT };
            // Clamped index: PeriodType 0 or below uses the first entry, and a value above the
            // count uses the last. The initial PeriodType 0 therefore shows the first title and
            // limit.
            int i = Math.Max(1, Math.Min(PeriodType, titles.Length)) - 1;
            lblTitle.Text = titles[i];
            this.Text = titles[i];
            txtLimit.Text = limits[i].ToString("#,##0");
            lblTotalPercent.Text = "";
            lblPercent.Text = "";

            // Only PeriodType 1 gets MistyRose. The switch button takes the opposite colour and
            // names the other of the first two types.
            panel23.BackColor = PeriodType == 1 ? Color.MistyRose : Color.Plum;
            panel7.BackColor = panel23.BackColor;
            cmdChangePeriod.BackColor = PeriodType == 1 ? Color.Plum : Color.MistyRose;
            cmdChangePeriod.Text = (PeriodType == 1 ? titles[1] : titles[0]) + " သို့ဝင်ရန်";
            // The switch is offered only for types up to 2, matching the 1/2 toggle in
            // cmdChangePeriod_Click.
            cmdChangePeriod.Visible = PeriodType <= 2;

            ClearForNewSave();
            dgvLst.Rows.Clear();
            // Not awaited. GetInitFormData reports its own errors and lowers IsLoading when it
            // finishes.
            Task task = GetInitFormData();
        }

        /// <summary>
        /// The period of the channel and its lists, then the agents. Entry stays open from the
        /// start time to the admin end time while the period is current ("c") and not closed; a
        /// past period ("a") is shown without entry; with no period the form closes.
        /// </summary>
        private async Task GetInitFormData()
        {
            try
            {
                IsLoading = true;
                Cursor.Current = Cursors.WaitCursor;
                // The request uses PeriodType as it is now. The reply's periodtype then replaces
                // it, but the title and colours set by InitForm stay.
                JObject jdata = JObject.Parse(await General.PostForList("d2/getInitFormDataForAdmin", new
                {
                    dimension = this.dimension,
                    newchannel = this.NewChannel,
                    periodtype = this.PeriodType
                }));
                if (jdata.Count > 0)
                {
                    JObject PeriodData = JObject.Parse(jdata["PeriodData"].ToString());
                    periodtype = PeriodData["ptype"].ToString();
                    // Any kind but "c" or "a" closes the form, and this return skips the IsLoading
                    // and cursor resets at the end.
                    if (periodtype != "c" && periodtype != "a")
                    {
                        Close();
                        return;
                    }
                    period = int.Parse(PeriodData["period"].ToString());
                    PeriodType = int.Parse(PeriodData["periodtype"].ToString());
                    PeriodStartTime = DateTime.Parse(PeriodData["PeriodStartTime"].ToString());
                    PeriodAdminEndTime = DateTime.Parse(PeriodData["PeriodAdminEndTime"].ToString());
                    PeriodStatus = int.Parse(PeriodData["PeriodStatus"].ToString());
                    // The limit is written before LoadLedgerListGrid, which divides by the value
                    // in txtLimit. Unlike LoadAdminLists, this path does not write the over and
                    // hot totals.
                    txtLimit.Text = double.Parse(jdata["Limit"].ToString()).ToString("#,##0");
                    LoadLedgerListGrid(JArray.Parse(jdata["LedgerData"].ToString()));
                    frmD2SalesCover.FillCodeGrid(dgvOver, JArray.Parse(jdata["OverData"].ToString()));
                    frmD2SalesCover.FillCodeGrid(dgvHot, JArray.Parse(jdata["HotData"].ToString()));

                    DateTime CurTime = DateTime.Now;
                    // Entry is open only for a current period with status 0, from start to admin
                    // end time inclusive. The tab goes back at index 0 and is selected only if it
                    // was missing, so a refresh doesn't pull the user off another tab.
                    if (periodtype == "c" && CurTime >= PeriodStartTime && CurTime <= PeriodAdminEndTime && PeriodStatus == 0)
                    {
                        if (!tabControl1.TabPages.Contains(tabEntry))
                        {
                            tabControl1.TabPages.Insert(0, tabEntry);
                            tabControl1.SelectTab(tabEntry);
                        }
                    }
                    else
                    {
                        tabControl1.TabPages.Remove(tabEntry);
                    }
                    // Agents are awaited while IsLoading is still true, so binding the combos runs
                    // no selection logic. The hit list is not awaited.
                    await LoadComboCustomerForAdmin();
                    Task hit = LoadHitList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Reached both after success and after a caught error, so loading ends and the cursor
            // is restored either way.
            IsLoading = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Agents for entry ("Select Agent" first) and for the list ("All Agent" first).
        /// </summary>
        private async Task LoadComboCustomerForAdmin()
        {
            // A non-success HTTP status throws from EnsureSuccessStatusCode and, like any failure
            // here, is caught by GetInitFormData.
            var response = await Globals.httpClient.GetAsync(Globals.BaseURL + "admin/getAdminComboCustomer");
            response.EnsureSuccessStatusCode();
            JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
            // Only a Success result rebinds; otherwise the earlier agent data and combos stay.
            if (ret["Result"].ToString() == "Success")
            {
                UserListData = JArray.Parse(ret["UserListData"].ToString());
                cboCustomer.DataSource = JsonConvert.DeserializeObject<List<ComboUser>>(ret["Entry"].ToString());
                cboCustomer.ValueMember = "unkid";
                cboCustomer.DisplayMember = "username";
                cboLstCustomer.DataSource = JsonConvert.DeserializeObject<List<ComboUser>>(ret["List"].ToString());
                cboLstCustomer.ValueMember = "unkid";
                cboLstCustomer.DisplayMember = "username";
            }
        }

        /// <summary>
        /// Code and price get placeholder text and stay disabled until an agent is picked. Emptying
        /// RefNo makes the next save open a new slip.
        /// </summary>
        private void ClearForNewSave()
        {
            lblUserUnit.Text = "";
            txtCode.Text = "Code";
            txtCode.Enabled = false;
            txtPrice.Enabled = false;
            txtPrice.Text = "Price";
            RefNo = "";
            PrintData = new JArray();
            dgvCurrent.Rows.Clear();
            txtCurrentTotal.Text = "0";
            cboCustomer.Focus();
        }

        private void cboCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoading || cboCustomer.SelectedValue == null)
                return;
            ClearForNewSave();
            int id = int.Parse(cboCustomer.SelectedValue.ToString());
            // An id with no row in UserListData leaves code entry disabled, as the clear above
            // left it.
            JObject row = UserListData.Children<JObject>().FirstOrDefault(u => int.Parse(u["unkid"].ToString()) == id);
            if (row != null)
            {
                // Fills the shared customer that SaveIt and PrepareForPrint read.
                customer.Unkid = id;
                customer.AgentUnkid = int.Parse(row["Tuserunkid"].ToString());
                customer.CustomerUnit = int.Parse(row["unit"].ToString());
                customer.PhoneNo = row["phoneno"].ToString();
                lblUserUnit.Text = "Unit:" + customer.CustomerUnit.ToString();
                txtCode.Enabled = true;
                txtCode.Text = "";
                txtCode.Focus();
            }
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Price opens only after a nonempty code.
            if (e.KeyCode == Keys.Return && txtCode.Text.Length > 0)
            {
                txtPrice.Enabled = true;
                txtPrice.Text = "";
                txtPrice.Focus();
            }
        }

        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Saves only when no save is pending. A non-numeric price plays the error sound and
            // stays in the box.
            if (e.KeyCode == Keys.Return && !flagsave)
            {
                if (General.IsNumeric(txtPrice.Text))
                {
                    Task save = SaveIt();
                }
                else
                {
                    Sounds.PlayIncorrect();
                }
            }
        }

        /// <summary>
        /// Saves one line for the picked agent. The slip (data), its RefNo and the period flags come
        /// back for every Result; OverLimit and FBlock are refused with a message.
        /// </summary>
        private async Task SaveIt()
        {
            try
            {
                flagsave = true;
                // One line per post: TransType is 13 for dimension 1 and 23 otherwise, sent with
                // the agent's unit and the global unit and MBA.
                JObject ret = JObject.Parse(await General.PostForList("d2/SaveForAn", new
                {
                    unkid = 0,
                    Userunkid = customer.Unkid,
                    agent = customer.AgentUnkid,
                    refno = RefNo,
                    period = period,
                    dimension = dimension,
                    PeriodType = PeriodType,
                    operation = "Add",
                    unit = customer.CustomerUnit,
                    forceunit = Globals.UNIT,
                    forceMBA = Globals.MBA,
                    xwho = User.UserName,
                    remark = "",
                    xterminal = Environment.MachineName.ToString(),
                    xsource = new Guid().ToString(),
                    TransType = dimension == 1 ? 13 : 23,
                    forceTrans = 1,
                    code = txtCode.Text,
                    price = txtPrice.Text
                }));
                JObject pdata = JObject.Parse(ret["PeriodData"].ToString());
                LoadCurrentListGrid(JArray.Parse(ret["data"].ToString()));
                // RefNo is taken only from the first reply of a slip; later saves send it back, so
                // their lines join the same slip.
                if (RefNo == "")
                {
                    RefNo = ret["RefNo"].ToString();
                }
                string result = ret["Result"].ToString();
                if (result == "Success")
                {
                    Sounds.PlaySave();
                }
                else if (result == "OverLimit")
                {
                    MessageBox.Show("Can't Save!Over Limit!", "Message");
                    Sounds.PlayOver();
                }
                else if (result == "FBlock")
                {
                    MessageBox.Show(@"ထိပ်ပိတ်ဂဏန်းဖြစ်၍ မရတော့ပါ!", "Message");
                    Sounds.PlayOver();
                }
                else
                {
                    Sounds.PlayIncorrect();
                }
                // If any of the three period flags is "1", the entry tab is removed after the
                // message. The boxes are still reset and the lists reloaded.
                if (pdata["PeriodStatus"].ToString() == "1" || pdata["PeriodSuspend"].ToString() == "1" || pdata["PeriodIsOver"].ToString() == "1")
                {
                    MessageBox.Show("လုပ်ငန်းပိတ်သိမ်းပြီးဖြစ်ပါသဖြင့် ထိုး၍မရနိုင်တော့ပါ။ ကျေးဇူးတင်ပါသည်။", "အကြောင်းကြားစာ");
                    tabControl1.TabPages.Remove(tabEntry);
                }
                // Price is disabled and code cleared for the next line, with the agent unchanged.
                txtPrice.Text = "";
                txtPrice.Enabled = false;
                txtCode.Text = "";
                txtCode.Focus();
                Task lists = LoadAdminLists();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Outside the try, so a failed save still releases the flag.
            flagsave = false;
        }

        private void LoadCurrentListGrid(JArray data)
        {
            PrintData = data;
            dgvCurrent.Rows.Clear();
            double total = 0;
            foreach (JObject row in data)
            {
                // The row number is the count before the add, so rows number from 1. Commission
                // and factor go in as raw tokens.
                int r = dgvCurrent.Rows.Add(dgvCurrent.Rows.Count + 1, row["code"].ToString(), D2Utility.GetDesc(row["code"].ToString()),
                    double.Parse(row["price"].ToString()), double.Parse(row["amount"].ToString()), row["commission"], row["factor"], "X");
                // The line's unkid is kept in Tag for the delete handler.
                dgvCurrent.Rows[r].Tag = row["unkid"].ToString();
                total += double.Parse(row["amount"].ToString());
            }
            txtCurrentTotal.Text = total.ToString("#,##0");
        }

        /// <summary>"X" deletes that saved line of the current slip.</summary>
        private async void dgvCurrent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the action column of a real row delete a line.
            if (e.RowIndex < 0 || e.ColumnIndex != colCurrentAction.Index)
                return;
            try
            {
                JObject ret = JObject.Parse(await General.PostForList("d2/deleteForAn", new
                {
                    unkid = int.Parse(dgvCurrent.Rows[e.RowIndex].Tag.ToString()),
                    dimension = dimension,
                    userunkid = User.Userunkid,
                    period = period,
                    refno = RefNo
                }));
                // On Success the reply holds the slip as it stands after the delete, and it
                // replaces the grid; on any other result the grid stays unchanged.
                if (ret["Result"].ToString() == "Success")
                {
                    Sounds.PlayDelete();
                    LoadCurrentListGrid(JArray.Parse(ret["data"].ToString()));
                    Task lists = LoadAdminLists();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Ends the slip: prints it when "Print" is ticked and starts a new one.</summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // An empty slip does nothing. RefNo and the agent name are passed before
            // ClearForNewSave empties RefNo, so the print keeps the old slip number. The print
            // task is not awaited.
            if (dgvCurrent.Rows.Count > 0)
            {
                if (chkPrintVoucher.Checked)
                {
                    Task print = PrepareForPrint(RefNo, cboCustomer.Text);
                }
                ClearForNewSave();
                // Re-running the agent handler with null arguments re-enables code entry for the
                // same agent, since ClearForNewSave disabled it.
                cboCustomer_SelectedIndexChanged(null, null);
            }
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            button3_Click(null, null);
        }

        private void frmD2Sales_KeyDown(object sender, KeyEventArgs e)
        {
            // F9 ends the slip only while the code box is empty, so a code being typed isn't
            // overwritten by the reset.
            if (e.KeyCode == Keys.F9 && txtCode.Text.Length == 0)
            {
                button3_Click(null, null);
            }
        }

        private async Task PrepareForPrint(string refno, string cusname)
        {
            try
            {
                ParameterPrintData parameter = new ParameterPrintData();
                parameter.period = period;
                parameter.userunkid = customer.Unkid;
                parameter.refno = refno;
                // The lines to print are fetched by period, agent and slip number.
                JArray data = JArray.Parse(await General.PostForList("/d2/getDataForPrintForAn", parameter));
                LocalReport rpt = new LocalReport();
                // Only the 2.2 paper size uses r001; every other size prints r002 at width 3.5.
                double PageWidth = PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inch ? 2.2 : 3.5;
                rpt.ReportPath = PageWidth == 2.2 ? "r001.rdlc" : "r002.rdlc";
                rpt.SetParameters(new ReportParameter[] {
                    new ReportParameter("logo", "A"),
                    new ReportParameter("salestype", lblTitle.Text),
                    new ReportParameter("voucherno", refno),
                    new ReportParameter("transdate", DateTime.Now.ToString()),
                    new ReportParameter("customer", cusname),
                    new ReportParameter("pcname", Environment.MachineName.ToString()),
                    new ReportParameter("username", User.UserName),
                    new ReportParameter("Header", PrinterSetting.SlipHeader.Trim()),
                    new ReportParameter("Footer", PrinterSetting.SlipFooter.Trim()) });
                jalbeRix.Dataset.dsReport.SalesDetailsDataTable dtb = new jalbeRix.Dataset.dsReport.SalesDetailsDataTable();
                foreach (JObject info in data)
                {
                    dtb.Rows.Add(D2Utility.GetDesc(info["code"].ToString()), double.Parse(info["price"].ToString()), double.Parse(info["amount"].ToString()));
                }
                // Height is 2 + 3.5 plus 0.25 per line, so 8 lines give 2 + 2 + 3.5 = 7.5.
                double PageHeight = 2 + 0.25 * dtb.Rows.Count + 3.5;
                // The size is stored in PrinterUtility as well as passed to PrintReport.
                PrinterUtility.MyPageHeight = PageHeight;
                PrinterUtility.MyPageWidth = PageWidth;
                rpt.DataSources.Add(new ReportDataSource("SalesDetails", dtb));
                PrinterUtility.PrintReport(rpt, PageWidth, PageHeight);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
