/*
 * Runs a three-digit sales entry screen over HTTP JSON calls made through the shared
 * Globals.httpClient. It has three parts: an Entry tab that builds a batch of codes, a Listing tab
 * of saved sales, and a per-code ledger grid with ratio labels. On load, LoadComboCustomerForAdmin
 * fills the customer combos and the user list, while GetPeriodInfo reads the current period,
 * decides whether the Entry tab stays and the countdown runs, and fills the ledger through
 * LoadAdminLists. Picking a customer copies that customer's rates from UserListData into the
 * shared customer object and unlocks code entry. Code and price pass several checks before a row
 * joins dgvCurrent, and SAVE or F9 posts all rows in one batch. The fields period, customer,
 * AvalBalance and IsLoading are shared by these handlers, so each must be set before the methods
 * that read it run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
    public partial class frm3D3Sales : Form
    {
        /// <summary>
        /// Sent as the dimension value in period, save and availability requests, and passed to the
        /// ledger, SMS, reprint, edit and cover dialogs.
        /// </summary>
        public const int dimension = 5;
        /// <summary>
        /// Filled only by GetPeriodInfo. PeriodAdminEndTime drives both the Entry tab decision and
        /// the countdown shown by CoundDownTimer.
        /// </summary>
        private System.DateTime PeriodStartTime, PeriodEndTime, PeriodAdminEndTime,PeriodStartDate, PeriodEndDate;
        /// <summary>
        /// Full user rows from getAdminComboCustomer. checkIsAgent, GetCustomerData and both agent
        /// combo builders search these rows by unkid or Tuserunkid. The array stays empty until
        /// that call succeeds, so those searches find nothing before then.
        /// </summary>
        private JArray UserListData = new JArray();
        /// <summary>
        /// comboUsers is bound to cboCustomer and comboLstUsers to cboLstCustomer. comboSMSUsers
        /// holds the same ids without the "All Agent" entry and is handed to the SMS and reprint
        /// dialogs.
        /// </summary>
        private List<ComboUser> comboUsers;
        private List<ComboUser> comboLstUsers;
        private List<ComboUser> comboSMSUsers;
        /// <summary>
        /// Stays 0 until GetPeriodInfo parses the server's period; every list, save and print
        /// request sends this value.
        /// </summary>
        private int period = 0;
        private string perioddesc = "";
        /// <summary>
        /// Reset to 0 by ClearForNewSave and sent as parameter.unkid by SaveByBatch.
        /// </summary>
        private int unkid = 0;
        private string periodtype= "";
        /// <summary>
        /// Ticks every 1000 ms, as set in InitializeComponent, and is enabled only while the
        /// current time falls inside the operation window.
        /// </summary>
        private Timer timer1;
        private int flagsave = 0;
        /// <summary>
        /// While true, the customer and list combo handlers ignore SelectedIndexChanged. This keeps
        /// data binding during load from starting customer lookups. The load handler sets it, and
        /// the combo loaders clear it.
        /// </summary>
        bool IsLoading = false;
        /// <summary>
        /// Holds the selected customer's unit, rates and limits. Selection handlers replace it with
        /// a new Customer, and GetCustomerData or GetCustomerInfo then fill it.
        /// </summary>
        private Customer customer = new Customer();
        private int TransType = 0;
        private int TransIO = 0;
        /// <summary>
        /// AvalBalance is the ceiling that CheckAvalAmount compares against. CusAvalBalance is the
        /// starting value from which GetSumAmountCurrentList recomputes AvalBalance for debit
        /// users.
        /// </summary>
        private double AvalBalance=0, CusBalance = 0, CusAvalBalance = 0;
        /// <summary>
        /// Parsed from the period response; a value of 1 closes entry even when the clock is inside
        /// the window.
        /// </summary>
        private int PeriodStatus = 0;
        private bool isb4OperationTime = false;
        private bool isOperationTime = false;
        public frm3D3Sales()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the form, then starts the two loading calls without awaiting them, so their
        /// continuations run later on the UI thread in whatever order the responses arrive.
        /// </summary>
        private void frmD2Sales_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);

            lblTotalPercent.Text = "";
            lblPercent.Text = "";
            lblCountDownTimer.Text = "";

            General.SetLogoPic(picLogo);
            // Raised before the combos are bound, so the bind-time SelectedIndexChanged events do
            // nothing.
            IsLoading = true;
            lblTitle.Text = "သုံးလုံး အထိုင်၊ အပါ၊ အတွဲ";
            this.Text = "သုံးလုံး အထိုင်၊ အပါ၊ အတွဲ";
            // Formats the limit with thousands separators. The ledger methods later read it back
            // with double.Parse, which accepts group separators, so "100,000" gives 100000.
            txtLimit.Text = string.Format("{0:#,0}", Globals.D32LIMIT);
            // Admin and Owner users do not see the commission and factor columns; every other user
            // type does.
            if (User.UserType == UserType.Admin || User.UserType == UserType.Owner)
            {
                dgvCurrent.Columns["colCurrentCommission"].Visible = false;
                dgvCurrent.Columns["colCurrentFactor"].Visible = false;
            }
            else
            {
                dgvCurrent.Columns["colCurrentCommission"].Visible = true;
                dgvCurrent.Columns["colCurrentFactor"].Visible = true;
            }
            
            // Locks the code and price boxes and shows their placeholder text until a customer is
            // chosen.
            ClearForNewSave();
            cboAgentCustomer.Visible = false;
            cboAgentMember.Visible = false;
            // Both tasks run at once. GetPeriodInfo may finish before the combos are bound, which
            // is harmless because it reads no combo value.
            Task task = LoadComboCustomerForAdmin();
            Task gpi = GetPeriodInfo();

        }
        private void LoadList()
        {
           
            // Started and not awaited; errors surface only through the message box inside
            // LoadLedgerNumberList.
            Task LoadLedger = LoadLedgerNumberList();
        }
        /// <summary>
        /// Issues one GET whose JSON carries Result, UserListData, Entry and List. Entry binds to
        /// cboCustomer and List binds to cboLstCustomer. The SMS list is List with the "All Agent"
        /// entry dropped. IsLoading is cleared only on Success, so after a failure the combo
        /// handlers stay inert.
        /// </summary>
        private async Task LoadComboCustomerForAdmin()
        {
            try
            {
                string url = Globals.BaseURL + "admin/getAdminComboCustomer";
                // Adds an Accept header to the shared client's default headers, which every later
                // request on that client also carries.
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = await Globals.httpClient.GetAsync(url);
                // Reads the body before EnsureSuccessStatusCode runs; a non-success status still
                // throws there and is shown by the catch below.
                string result = response.Content.ReadAsStringAsync().Result;

                response.EnsureSuccessStatusCode();
                response.Headers.Clear();
                JObject ret = JObject.Parse(result);

                if (ret["Result"].ToString() == "Success")
                {
                    JObject jdata = Newtonsoft.Json.Linq.JObject.Parse(result);
                    UserListData = Newtonsoft.Json.Linq.JArray.Parse(jdata["UserListData"].ToString());
                    
                    comboLstUsers = new List<ComboUser>();
                    comboSMSUsers = new List<ComboUser>();
                    
                    comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(ret["Entry"].ToString());
                    comboLstUsers = JsonConvert.DeserializeObject<List<ComboUser>>((ret["List"].ToString()));
                    // Copies each list entry into a new ComboUser. Only entries whose name is not
                    // "All Agent" get a name and join comboSMSUsers. For example, [{0,"All
                    // Agent"},{7,"A"}] gives an SMS list of just {7,"A"}.
                    foreach (var row in comboLstUsers)
                    {
                        ComboUser cbouser = new ComboUser();
                        cbouser.unkid = row.unkid;

                        if (row.username != "All Agent")
                        {
                            cbouser.username = row.username;
                            comboSMSUsers.Add(cbouser);
                        }
                    }
                    
                    
                    // DataSource is assigned before ValueMember and DisplayMember. The
                    // SelectedIndexChanged events this raises are ignored because IsLoading is
                    // still true.
                    cboCustomer.DataSource = comboUsers;
                    cboCustomer.ValueMember = "unkid";
                    cboCustomer.DisplayMember = "username";

                    cboLstCustomer.DataSource = comboLstUsers;
                    cboLstCustomer.ValueMember = "unkid";
                    cboLstCustomer.DisplayMember = "username";

                    // Reached only on a Success result, which leaves the combo handlers live from
                    // here on.
                    IsLoading = false;
                    
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Builds all three lists from one flat array. The "Select Agent" placeholder is renamed
        /// "All Agent" for the listing combo and left out of the SMS list. For example, [{0,"Select
        /// Agent"},{7,"A"}] gives a listing combo of {0,"All Agent"},{7,"A"} and an SMS list of
        /// {7,"A"}. In the else branch, the same ComboUser object is added to both lists.
        /// </summary>
        private async Task LoadComboCustomer()
        {
            try
            {
                string url = Globals.BaseURL + "admin/getAdminComboCustomerListWithSelect";
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = await Globals.httpClient.GetAsync(url);
                string result = response.Content.ReadAsStringAsync().Result;

                response.EnsureSuccessStatusCode();
                response.Headers.Clear();

                comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(result);
                comboLstUsers = new List<ComboUser>();
                comboSMSUsers = new List<ComboUser>();

                foreach (var row in comboUsers)
                {
                    ComboUser cbouser = new ComboUser();
                    cbouser.unkid = row.unkid;

                    if (row.username == "Select Agent")
                    {
                        cbouser.username = "All Agent";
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

                IsLoading = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Rebinds only cboLstCustomer. The local comboUsers shadows the field of the same name, so
        /// cboCustomer's list is not touched.
        /// </summary>
        private async Task LoadComboLstCustomer()
        {
            try
            {
                string url = Globals.BaseURL + "/admin/getAdminComboCustomerListWithAll";
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = await Globals.httpClient.GetAsync(url);
                string result = response.Content.ReadAsStringAsync().Result;

                response.EnsureSuccessStatusCode();
                response.Headers.Clear();

                List<ComboUser> comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(result);

                cboLstCustomer.DataSource = comboUsers;
                cboLstCustomer.ValueMember = "unkid";
                cboLstCustomer.DisplayMember = "username";
                IsLoading = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Posts the text of txtLimit as d32limit. On a Success result it reloads the ledger, so
        /// lblTotalPercent is recomputed against the new limit. It runs when Enter is pressed in
        /// txtLimit.
        /// </summary>
        private async Task UpdateLimit()
        {
            try
            {
                
                JObject parameter = JObject.FromObject(new
                {
                    d32limit = txtLimit.Text
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = "";


                url = Globals.BaseURL + "config/d32limitUpdateForAn";

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Blocks on the post through .Result, then awaits only the body read.
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    if (ret["Result"].ToString() == "Success")
                    {
                        Task li = LoadAdminLists();
                    }
                    else
                    {
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sends dimension and the local clock, then branches on ptype. For "c" the time window and
        /// PeriodStatus decide whether entry stays open. For "a" entry is always closed. Any other
        /// ptype also closes entry and skips the ledger load. Every branch except the catch ends
        /// with txtCode locked.
        /// </summary>
        private async Task GetPeriodInfo()
        {
            try
            {

                ParameterCurrentPeriod parameter = new ParameterCurrentPeriod();
                parameter.dimension = dimension;
                parameter.curtime = DateTime.Now;
                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/getCurrentPeriodForAn";
                
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                
                // Int32.Parse and DateTime.Parse throw if the response lacks a key or holds an
                // unparsable value; the catch reports it and leaves period at its old value.
                JObject jobj = JObject.Parse(result);
                if (jobj["ptype"].ToString() == "c")
                {
                    period = Int32.Parse(jobj["period"].ToString());
                    periodtype = jobj["ptype"].ToString();
                    perioddesc = jobj["perioddesc"].ToString();
                    PeriodStartDate = DateTime.Parse(jobj["PeriodStartDate"].ToString());
                    PeriodEndDate = DateTime.Parse(jobj["PeriodEndDate"].ToString());
                    PeriodStartTime = DateTime.Parse(jobj["PeriodStartTime"].ToString());
                    PeriodEndTime = DateTime.Parse(jobj["PeriodEndTime"].ToString());
                    PeriodAdminEndTime = DateTime.Parse(jobj["PeriodAdminEndTime"].ToString());
                    // Converts the local clock to the "Myanmar Standard Time" zone before
                    // comparing it with the period times. FindSystemTimeZoneById throws if that
                    // zone id is not present on the machine.
                    DateTime CurTime = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time"));
                    lblTitle.Text = "သုံးလုံး အထိုင်၊ အပါ၊ အတွဲ (" + perioddesc + ") ကြိမ်";
                    this.Text = "သုံးလုံး အထိုင်၊ အပါ၊ အတွဲ (" + perioddesc + ") ကြိမ်";
                    PeriodStatus = Int32.Parse(jobj["PeriodStatus"].ToString());
                    //admin can access in AdminEndTime
                    if (CurTime >= PeriodStartTime && CurTime <= PeriodAdminEndTime && PeriodStatus == 0)
                    {
                        // Inside the window from PeriodStartTime to PeriodAdminEndTime inclusive
                        // with status 0, the Entry tab stays and the countdown starts. For
                        // example, a start of 12:00, an admin end of 16:30 and a current time of
                        // 14:00 take this branch.
                        timer1.Enabled = true;
                        isOperationTime = true;
                        isb4OperationTime = false;
                    }
                    else if(CurTime > PeriodAdminEndTime || PeriodStatus == 1)
                    {
                        // Past the admin end time, or with status 1, the Entry tab is removed. For
                        // example, the same window at 16:31 lands here.
                        isOperationTime = false;
                        isb4OperationTime = false;
                        tabControl1.TabPages.Remove(tabEntry);
                        lblCountDownTimer.Text = "";
                      
                    }
                    else
                    {
                        // The remaining case is a time before PeriodStartTime with status 0; entry
                        // is still closed, but the isb4OperationTime flag is set.
                        isOperationTime = false;
                        isb4OperationTime = true;
                        
                        tabControl1.TabPages.Remove(tabEntry);
                        lblCountDownTimer.Text = "";
                    }
                    
                    // Loads the ledger once the period is known, because LoadAdminLists sends the
                    // period field.
                    Task _1 = LoadAdminLists();
                }
                else if (jobj["ptype"].ToString() == "a")
                {
                    period = Int32.Parse(jobj["period"].ToString());
                    periodtype = jobj["ptype"].ToString();
                    perioddesc = jobj["perioddesc"].ToString();
                    PeriodStartDate = DateTime.Parse(jobj["PeriodStartDate"].ToString());
                    PeriodEndDate = DateTime.Parse(jobj["PeriodEndDate"].ToString());
                    PeriodStartTime = DateTime.Parse(jobj["PeriodStartTime"].ToString());
                    PeriodEndTime = DateTime.Parse(jobj["PeriodEndTime"].ToString());
                    PeriodAdminEndTime = DateTime.Parse(jobj["PeriodAdminEndTime"].ToString());
                    // Unlike the "c" branch, this branch uses the local clock without zone
                    // conversion.
                    DateTime CurTime = DateTime.Now;
                    lblTitle.Text = "သုံးလုံး (" + perioddesc + ") ကြိမ်";
                    this.Text = "သုံးလုံး (" + perioddesc + ") ကြိမ်";
                    tabControl1.TabPages.Remove(tabEntry);
                    lblCountDownTimer.Text = "";
                    timer1.Enabled = false;
                    Task _1 = LoadAdminLists();
                }
                else
                {
                    tabControl1.TabPages.Remove(tabEntry);
                    lblCountDownTimer.Text = "";
                    timer1.Enabled = false;
                }

                // Keeps the code box locked until a customer is selected; GetCustomerData unlocks
                // it.
                LockControl(false);
                Cursor.Current = Cursors.Default;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }
        /// <summary>
        /// Sends every row of dgvCurrent to the server in one request. Both a "success" reply and
        /// any other parsed reply print if the box is checked, clear the entry list and reload the
        /// ledger. Only the non-success path also shows the per-row data array in
        /// frmSaveResultDialog.
        /// </summary>
        private async Task SaveByBatch()
        {
            try
            {
                // Captured before the request so the voucher shows the customer that was selected
                // when saving started.
                string cusname = cboCustomer.Text;

                // Disabled so a second click cannot start a parallel save while the post is
                // pending. The early return, the success path and the catch all re-enable it.
                cmdSave.Enabled = false;
                ParameterSales2DSave parameter = new ParameterSales2DSave();
                int user = int.Parse(cboCustomer.SelectedValue.ToString());
                int ausr = 0;
                // An agent customer must have a member list. A selected member id of 0 falls back
                // to the agent's own id; for example, agent 12 with member 0 selected sends
                // agentunkid 12. If the list is empty, the save stops here. For a non-agent
                // customer, agentunkid stays 0.
                if (checkIsAgent(user))
                {
                    if (cboAgentMember.Items.Count > 0)
                    {
                        ausr = int.Parse(cboAgentMember.SelectedValue.ToString());
                        if (ausr == 0)
                        {
                            ausr = user;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Choose Agent's  Customer!");
                        this.ActiveControl = cboAgentMember;
                        cmdSave.Enabled = true;
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                parameter.unkid = unkid;
                parameter.userunkid = user;
                parameter.period = period;
                parameter.dimension = dimension;
                parameter.operation = "Add";
                // Sends both the customer's unit and the main unit so the server sees the same
                // values that AddCurrentList used to scale prices.
                parameter.agentunit = customer.CustomerUnit;
                parameter.agentunkid = ausr;
                parameter.mainunit = Globals.UNIT;
                parameter.MBA = Globals.MBA;
                parameter.username = User.UserName;
                parameter.pcname = System.Environment.MachineName.ToString();
                Guid sID = new Guid();
                parameter.SessionID = sID.ToString();
                parameter.transtype = (int)TransactionType.NEW_3DSALES;
                parameter.transio = (int)TransactionIO.INWARD;

                // Sizes the array to the row count and rebuilds each entry from the cell values.
                // Price and amount were stored as "#,##0" text, and double.Parse accepts the group
                // separator, so "1,000" becomes 1000.
                int x = 0;
                var sdata = new GridDataToSaveD33[dgvCurrent.Rows.Count];
                foreach (DataGridViewRow row in dgvCurrent.Rows)
                {

                    sdata[x] = new GridDataToSaveD33();
                    sdata[x].code = row.Cells["colCurrentCode"].Value.ToString();
                    sdata[x].price = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                    sdata[x].amount = double.Parse(row.Cells["colCurrentAmount"].Value.ToString());
                    sdata[x].commission = double.Parse(row.Cells["colCurrentCommission"].Value.ToString());
                    sdata[x].factor = double.Parse(row.Cells["colCurrentFactor"].Value.ToString());
                    sdata[x].type = row.Cells["colCurrentType"].Value.ToString();
                    
                    
                    x++;
                }

                // The rows are serialized into a string here, and that string is then embedded in
                // the parameter object that is serialized again, so postdata travels as JSON text
                // inside JSON.
                parameter.postdata = JsonConvert.SerializeObject(sdata);

                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/SaveByBatchForAnD33";
                           
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();                

                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));               
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // On this reply the lower-case keys "result", "refno" and "data" are read.
                    if (ret["result"].ToString() == "success")
                    {
                        if (chkPrintVoucher.Checked)
                        {
                            string refno = ret["refno"].ToString();
                            // Started without awaiting; printing runs after ClearForNewSave below,
                            // using the refno and customer name passed in.
                            Task pp = PrepareForPrint(refno, cusname);
                        }

                        ClearForNewSave();
                    }
                    else
                    {
                            if (chkPrintVoucher.Checked)
                            {
                                string refno = ret["refno"].ToString();
                                Task pp = PrepareForPrint(refno, cusname);
                            }
                                
                            ClearForNewSave();

                        // Shows the server's per-row outcome array in a modal dialog after the
                        // entry list has already been cleared.
                        JArray jarr = JArray.Parse(ret["data"].ToString());
                        frmSaveResultDialog diag = new frmSaveResultDialog();
                        diag.myArray = jarr;
                        diag.ShowDialog();
                    }
                    // Reloads the ledger after either outcome so the grid reflects the batch just
                    // posted.
                    Task loadadminLists = LoadAdminLists();
                    cmdSave.Enabled = true;

                    Sounds.PlaySave();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

                cmdSave.Enabled = true;
            }
        }
        
        /// <summary>
        /// Fetches the saved rows for one voucher and passes them to PrintVoucher. The user id is
        /// read from cboCustomer when this call runs, so it relies on the selection not having
        /// changed since the save.
        /// </summary>
        private async Task PrepareForPrint(string refno,string cusname)
        {
            try
            {
                ParameterPrintData parameter = new ParameterPrintData();
                parameter.period = period;
                parameter.refno = refno;
                parameter.userunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "/d32/getDataForPrintForAn";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;

                JArray jobj = JArray.Parse(result);
                PrintVoucher(jobj, refno, cusname);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds a LocalReport with header parameters and the sold rows. It picks the report file
        /// and paper width from PrinterSetting.SlipPaperSize, sizes the page height to the row
        /// count, and hands the report to PrinterUtility.
        /// </summary>
        private void PrintVoucher(JArray data, string refno,string cusname)
        {
            
            Microsoft.Reporting.WinForms.ReportParameter LogoParameter = new Microsoft.Reporting.WinForms.ReportParameter("logo", "A");
            Microsoft.Reporting.WinForms.ReportParameter SalesTypeParameter = new Microsoft.Reporting.WinForms.ReportParameter("salestype", lblTitle.Text);
            Microsoft.Reporting.WinForms.ReportParameter VoucherNoParameter = new Microsoft.Reporting.WinForms.ReportParameter("voucherno", refno);
            Microsoft.Reporting.WinForms.ReportParameter UserParameter = new Microsoft.Reporting.WinForms.ReportParameter("username", User.UserName);
            Microsoft.Reporting.WinForms.ReportParameter TransDateParameter = new Microsoft.Reporting.WinForms.ReportParameter("transdate", string.Format(DateTime.Now.ToString(), "dd/MM/yyyy HH:MM t"));
            Microsoft.Reporting.WinForms.ReportParameter PCNameParameter = new Microsoft.Reporting.WinForms.ReportParameter("pcname", System.Environment.MachineName.ToString());
            Microsoft.Reporting.WinForms.ReportParameter CusNameParameter = new Microsoft.Reporting.WinForms.ReportParameter("customer", cusname);

            // The page height is a base of 2.0, plus 0.25 per row, plus 3.5. For example, 4 rows
            // give 2.0 + 1.0 + 3.5 = 6.5. The width is 2.2 for the narrow paper setting and 3.5
            // otherwise.
            double _headerh = 2.0;
            double _paperw = 2.2;
            LocalReport rpt = new LocalReport();
            if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inch)
            {
                _paperw = 2.2;
                rpt.ReportPath = "r001.rdlc";

            }
            else
            {
                _paperw = 3.5;
                rpt.ReportPath = "r002.rdlc";
            }
            Microsoft.Reporting.WinForms.ReportParameter[] _params = new Microsoft.Reporting.WinForms.ReportParameter[] { LogoParameter,SalesTypeParameter, VoucherNoParameter, TransDateParameter, CusNameParameter, PCNameParameter, UserParameter };
            rpt.SetParameters(_params); //Add reoport parameters.
            dsReport.SalesDetailsDataTable dtb = new dsReport.SalesDetailsDataTable();

            // Each JSON row must carry code, agentprice and agentamount; these three values become
            // one row of the report table.
            foreach (JObject row in data)
            {
                string number = row["code"].ToString();
                double price = Double.Parse(row["agentprice"].ToString());
                double amt = Double.Parse(row["agentamount"].ToString());
               
                dtb.Rows.Add(number, price, amt);
            }

            if (dtb.Rows.Count > 0)
            {
                _headerh= _headerh + (0.25 * dtb.Rows.Count);
            }
            

            _headerh = _headerh + 3.5;

            PrinterUtility.MyPageHeight = _headerh;
            PrinterUtility.MyPageWidth = _paperw;
            // The data source name must match the dataset name inside the report file, or the
            // report finds no rows.
            ReportDataSource er = new ReportDataSource("SalesDetails", dtb);
            rpt.DataSources.Add(er);
            PrinterUtility.PrintReport(rpt, _paperw,_headerh);

        }
        /// <summary>
        /// Posts the selected customer id and reads Balance, SalesAmount and a Data array. The loop
        /// overwrites the customer fields on each row, so the last row's values win. An agent row
        /// also builds and shows the member combo. It then recomputes the spendable balance and
        /// unlocks entry even when the inner parse failed.
        /// </summary>
        private async Task GetCustomerInfo()
        {
            try
            {
                ParameterUnkid parameter = new ParameterUnkid();
                parameter.unkid = int.Parse(cboCustomer.SelectedValue.ToString());
                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "user/getRecordForAn";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;

                try
                {
                    JObject ret = JObject.Parse(result);

                    if (ret["Result"].ToString() == "Success")
                    {
                        JArray jret = JArray.Parse(ret["Data"].ToString());

                        customer.CustomerBalance = double.Parse(ret["Balance"].ToString());
                        customer.CustomerSalesAmount = double.Parse(ret["SalesAmount"].ToString());


                        foreach (JObject jobj in jret)
                        {

                            customer.Commission = double.Parse(jobj["D3Commission"].ToString());
                            customer.Factor = double.Parse(jobj["D3Factor"].ToString());
                            customer.CustomerLimit = double.Parse(jobj["D3Break"].ToString());
                            customer.CustomerUnit = int.Parse(jobj["unit"].ToString());
                            customer.CustomerPercent = int.Parse(jobj["D3Per"].ToString());
                            customer.DebitUser = int.Parse(jobj["debituser"].ToString());
                            customer.SendSMS = int.Parse(jobj["sendsms"].ToString());
                            customer.PrintVoucher = int.Parse(jobj["printvoucher"].ToString());
                            int curtype = int.Parse(jobj["usertypeunkid"].ToString());
                            if (curtype == (int)UserType.Agent)
                            {
                                customer.AgentUnkid = int.Parse(jobj["unkid"].ToString());
                                LoadAgentMemberCombo(int.Parse(jobj["unkid"].ToString()));
                                cboAgentMember.Visible = true;
                            }
                            else
                            {
                                cboAgentMember.Visible = false ;
                                customer.AgentUnkid = int.Parse(jobj["Tuserunkid"].ToString());
                            }
                            customer.Apar = int.Parse(jobj["apar"].ToString());
                            customer.Atwal = int.Parse(jobj["atwal"].ToString());
                            customer.Atai = int.Parse(jobj["atai"].ToString());
                            customer.D3NewCommission = int.Parse(jobj["d3newcommission"].ToString());
                        }


                        if (customer.SendSMS == 1)
                        {
                            chkSMS.Checked = true;
                        }
                        else
                        {
                            chkSMS.Checked = false;
                        }

                        if (customer.PrintVoucher == 1)
                        {
                            chkPrintVoucher.Checked = true;
                        }
                        else
                        {
                            chkPrintVoucher.Checked = false;
                        }

                        // For a debit user the balance is -Balance - SalesAmount, scaled by UNIT /
                        // CustomerUnit when positive. For example, Balance -50000 and SalesAmount
                        // 20000 give 30000; with UNIT 100 and unit 50 the multiplier is 2, so
                        // AvalBalance becomes 60000. A result of 0 or less leaves AvalBalance at
                        // 0, so every entry fails CheckAvalAmount.
                        AvalBalance = 0;
                        CusAvalBalance = 0;
                        if (customer.DebitUser == 1)
                        {
                            CusBalance = (customer.CustomerBalance * -1) - customer.CustomerSalesAmount;

                            if (CusBalance <= 0)
                            {
                                AvalBalance = 0;
                            }
                            else
                            {
                                double mainunit = Globals.UNIT;
                                double agentunit = customer.CustomerUnit;
                                double mul = mainunit / agentunit;
                                AvalBalance = CusBalance * mul;
                                CusAvalBalance = AvalBalance;
                            }
                        }
                        else
                        {
                            // Non-debit users get a very large ceiling, so CheckAvalAmount passes
                            // for any realistic amount.
                            AvalBalance = 999999999999999;
                            CusAvalBalance = AvalBalance;
                            lblBalance.Text = "";
                        }
                    }
                }
                catch (Exception ex)
                {
                    var error = ex;
                    MessageBox.Show(error.Message);
                }
                // Runs after the inner try whether or not parsing succeeded, so entry is unlocked
                // with whatever customer values were set.
                IsLoading = false;
                LockControl(true);
                ShowCustomerInfo();
            }
            catch (Exception ex)
            {
                var error = ex;
                MessageBox.Show(error.Message);
            }
        }
        /// <summary>
        /// Posts the listing filters and redraws dgvLst. It assumes the rows arrive grouped by
        /// refno and username. A subtotal row follows each group, serial numbers restart per group,
        /// and txtLstTotal gets the grand total of adminamount.
        /// </summary>
        private async Task LoadSalesList()
        {
            try
            {
                int usr = int.Parse(cboLstCustomer.SelectedValue.ToString());
                int ausr = 0;
                // For an agent, the member combo's value is sent as agentunkid. Its "ALL Member"
                // entry carries id 0.
                if (checkIsAgent(usr))
                {
                    ausr =int.Parse( cboAgentCustomer.SelectedValue.ToString());
                }
                JObject parameter = JObject.FromObject(new
                {
                    userunkid = usr,
                    agentunkid = ausr,
                    period = period,
                    code = txtLstCode.Text
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/getListForAdminForAn";
                
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    #region get list
                    // An empty body leaves the grid as it was.
                    if (resp.ToString() != "")
                    {
                        List<LstGridDetail> lstGridDetails = JsonConvert.DeserializeObject<List<LstGridDetail>>(resp);
                        if (lstGridDetails.Count > 0)
                        {
                            // Hiding the grid while rows are added avoids a repaint for each row.
                            dgvLst.Visible = false;
                            dgvLst.Rows.Clear();
                            int i = 0;
                            double Amt = 0;
                            int Qty = 0;
                            double TAmt = 0;
                            int TQty = 0;

                            int cnt = 0;
                            int r = 0;
                            string refno = "";
                            string prevrefno = "";
                            string username = "";
                            string prevusername = "";
                            foreach (LstGridDetail row in lstGridDetails)
                            {
                                i = i + 1;
                                cnt = cnt + 1;
                                r = (cnt % 2);
                                refno = row.refno;
                                username = row.username;
                                // A new refno, or the same refno under a different username,
                                // closes the previous group. For example, rows A, A, B give A/1,
                                // A/2, "Total" for A with count 2, B/1, then "Total" for B. The
                                // prevrefno check skips a subtotal before the first row.
                                if (refno != prevrefno && prevrefno !="")
                                {
                                    AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                                    Qty = 0;
                                    Amt = 0;
                                    i = 1;
                                }
                                else if (refno == prevrefno&& username != prevusername)
                                {
                                    AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                                    Qty = 0;
                                    Amt = 0;
                                    i = 1;
                                }
                                prevusername = row.username;
                                prevrefno = row.refno;
                                AddLstGridRow(row, r, i);
                                // The grand total adds only data rows, so subtotal rows are not
                                // counted twice.
                                TAmt = TAmt + row.adminamount;
                                TQty = TQty + 1;

                                Amt = Amt + row.adminamount;
                                Qty = Qty + 1;

                            }
                            // Closes the last group, which the loop never reaches a boundary for.
                            AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                            txtLstTotal.Text = TAmt.ToString("#,##0");

                            dgvLst.Visible = true;
                        }
                        else
                        {
                            dgvLst.Visible = false;
                            dgvLst.Rows.Clear();
                            dgvLst.Visible = true;
                        }
                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// An empty list clears the grid. This variant sets no total or ratios.
        /// </summary>
        private async Task LoadLedgerList()
        {
            try
            {


                ParameterLedgerList parameter = new ParameterLedgerList();
                parameter.period = period;

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/getLedgerListByAdminForAn";
                
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    #region get list
                    // The rows are cleared before the count check, so an empty reply leaves the
                    // ledger grid empty.
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    dgvLedger.Rows.Clear();
                    if (GridDetails.Count > 0)
                    {
                        dgvLedger.Visible = false;
                        int i = 0;
                        double TAmt = 0;
                        int cnt = 0;
                        int r = 0;
                        foreach (LedgerGridDetail rowdata in GridDetails)
                        {
                            i = i + 1;
                            cnt = cnt + 1;
                            // Row colours alternate by odd and even position in the list.
                            r = (cnt % 2);

                            DataGridViewRow row = new DataGridViewRow();
                            dgvLedger.Rows.Add();
                            int rno = 0;
                            rno = dgvLedger.Rows.Count;
                            row = dgvLedger.Rows[rno - 1];
                            if (r == 1)
                            {
                                row.DefaultCellStyle.BackColor = Color.FromArgb(255, 243, 236);
                            }
                            else
                            {
                                row.DefaultCellStyle.BackColor = Color.FromArgb(244, 232, 225);
                            }

                            row.Cells["colLedgerCode"].Value = rowdata.code;
                            row.Cells["colLedgerAmount"].Value = rowdata.amount;
                            TAmt = TAmt + rowdata.amount;
                        }


                        dgvLedger.Refresh();
                        dgvLedger.Visible = true;

                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Computes the same ratios as LoadLedgerListGrid, but from
        /// getLedgerNumberViewByAdminForAn. An empty list clears the grid, the total and the labels.
        /// </summary>
        private async Task LoadLedgerNumberList()
        {
            try
            {


                ParameterLedgerList parameter = new ParameterLedgerList();
                parameter.period = period;

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/getLedgerNumberViewByAdminForAn";
                
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    #region get list
                    List<LedgerGridDetail> GridDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // An empty result clears the previous rows, the total and both percent labels.
                    dgvLedger.Rows.Clear();
                    txtLedgerTotal.Text = "0";
                    lblTotalPercent.Text = "";
                    lblPercent.Text = "";
                    if (GridDetails.Count > 0)
                    {
                        dgvLedger.Visible = false;
                        int i = 0;
                        double TAmt = 0;
                        double MaxAmt = 0;
                        int cnt = 0;
                        int r = 0;
                        foreach (LedgerGridDetail rowdata in GridDetails)
                        {
                            i = i + 1;
                            cnt = cnt + 1;
                            r = (cnt % 2);

                            DataGridViewRow row = new DataGridViewRow();
                            dgvLedger.Rows.Add();
                            int rno = 0;
                            rno = dgvLedger.Rows.Count;
                            row = dgvLedger.Rows[rno - 1];
                            if (r == 1)
                            {
                                row.DefaultCellStyle.BackColor = Color.FromArgb(255, 243, 236);
                            }
                            else
                            {
                                row.DefaultCellStyle.BackColor = Color.FromArgb(244, 232, 225);
                            }

                            row.Cells["colLedgerCode"].Value = rowdata.code;
                            row.Cells["colLedgerAmount"].Value = rowdata.amount;
                            TAmt = TAmt + rowdata.amount;
                            // Tracks the largest single code amount, which becomes the divisor for
                            // lblPercent.
                            if (MaxAmt < rowdata.amount)
                            {
                                MaxAmt = rowdata.amount;
                            }
                        }


                        dgvLedger.Refresh();
                        dgvLedger.Visible = true;
                        txtLedgerTotal.Text = TAmt.ToString("#,##0");
                        // txtLimit holds "#,0" text, which double.Parse reads back with its
                        // separators. A non-numeric value throws and is reported by the catch
                        // after the grid is already filled.
                        double limit = double.Parse(txtLimit.Text);
                        if (limit > 0)
                        {
                            // Divides the total by the limit without multiplying by 100 before
                            // appending " %". For example, a total of 150000 with a limit of
                            // 100000 shows "1.5 %".
                            lblTotalPercent.Text = Math.Round((TAmt / limit), 2).ToString() + " %";
                        }
                        else
                        {
                            lblTotalPercent.Text = "";
                        }







                        if (MaxAmt > 0)
                        {
                            // Total over largest amount. For example, three codes at 50000 each
                            // give 150000 / 50000 = "3 %"; any non-empty list with a positive
                            // amount gives at least 1.
                            lblPercent.Text = Math.Round((TAmt / MaxAmt), 2).ToString() + " %";
                        }
                        else
                        {
                            lblPercent.Text = "";
                        }
                    }
                    else
                    {

                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Posts the period and, on a Success result, hands the Data array to LoadLedgerListGrid.
        /// This is the ledger refresh used after the period load, a save, a limit change and the
        /// refresh button.
        /// </summary>
        private async Task LoadAdminLists()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    period = period
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/getLedgerListForAdmin";

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    if (ret["Result"].ToString() == "Success")
                    {
                        #region get list
                        JArray LedgerData = JArray.Parse(ret["Data"].ToString());
                        

                        LoadLedgerListGrid(LedgerData);
                        #endregion

                    }
                    else
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Asks the server for a new reference number for the selected entry customer and shows the
        /// raw response text in a message box.
        /// </summary>
        private async Task RefreshRenNo()
        {
            try
            {
                ParameterSalesList parameter = new ParameterSalesList();
                parameter.userunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                parameter.period = period;
                parameter.code = "";

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/getNewRefNoForAn";
                
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                MessageBox.Show(resp.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Posts an availability query for the typed code. The user id comes from cboLstCustomer
        /// while the unit comes from the current customer, with D2ABreak fixed at 0, and the raw
        /// response is shown in a message box.
        /// </summary>
        private async Task getCodeAvalAmounts()
        {
            try
            {
                ParametergetCodeAvalAmount parameter = new ParametergetCodeAvalAmount();
                parameter.dimension = dimension;
                parameter.period = period;
                parameter.MBA = Globals.MBA;
                parameter.D2ABreak = 0;
                parameter.userunkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
                parameter.agentunit = customer.CustomerUnit;
                parameter.mainunit = Globals.UNIT;
                parameter.code = txtCode.Text;

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/getCodeAvalAmountForAn";                

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                MessageBox.Show(resp.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Fills the ledger grid from a JArray and sets the total and both ratio labels, the same
        /// way LoadLedgerNumberList does but with a different row palette. Each element needs code
        /// and amount. An empty array leaves the total at "0", lblPercent empty, and
        /// lblTotalPercent at "0 %" when the limit is positive.
        /// </summary>
        private void LoadLedgerListGrid(JArray data)
        {


            dgvLedger.Rows.Clear();
            dgvLedger.Visible = false;
            int i = 0;
            double TAmt = 0;
            double MaxAmt = 0;

            int cnt = 0;
            int r = 0;
            foreach (JObject row in data)
            {
                i = i + 1;
                cnt = cnt + 1;
                r = (cnt % 2);

                DataGridViewRow drow = new DataGridViewRow();
                dgvLedger.Rows.Add();
                int rno = 0;
                rno = dgvLedger.Rows.Count;
                drow = dgvLedger.Rows[rno - 1];
                if (r == 1)
                {
                    drow.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    drow.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }

                drow.Cells["colLedgerCode"].Value = row["code"].ToString();
                // Parses the amount again for the cell, the total and the maximum; an unparsable
                // amount throws out to the caller's catch.
                drow.Cells["colLedgerAmount"].Value = double.Parse( row["amount"].ToString());
                TAmt = TAmt + double.Parse(row["amount"].ToString());
                if (MaxAmt < double.Parse(row["amount"].ToString()))
                {
                    MaxAmt = double.Parse(row["amount"].ToString());
                }
            }
            dgvLedger.Refresh();
            dgvLedger.Visible = true;
            txtLedgerTotal.Text = TAmt.ToString("#,##0");

            // Throws on non-numeric limit text. In LoadAdminLists, that exception reaches its
            // catch after the grid and total are already set.
            double limit = double.Parse(txtLimit.Text);
            if (limit > 0)
            {
                lblTotalPercent.Text = Math.Round((TAmt / limit), 2).ToString() + " %";
            }
            else
            {
                lblTotalPercent.Text = "";
            }


            if (MaxAmt > 0)
            {
                lblPercent.Text = Math.Round((TAmt / MaxAmt), 2).ToString() + " %";
            }
            else
            {
                lblPercent.Text = "";
            }
        }
        /// <summary>
        /// Shows the customer's unit, then clears and focuses the code box so typing starts on a
        /// new code.
        /// </summary>
        private void ShowCustomerInfo()
        {
            lblUserUnit.Text = "Unit:" + customer.CustomerUnit.ToString();

            txtCode.Enabled = true;
            txtCode.Text = "";
            txtCode.Focus();
        }

        /// <summary>
        /// Clears the "Price" placeholder but keeps any earlier price, so the last price can be
        /// reused for the next code.
        /// </summary>
        private void txtPriceFocus()
        {
            if(txtPrice.Text == "Price")
            {
                txtPrice.Text = "";
            }
            txtPrice.Enabled = true;
            txtPrice.Focus();
        }

        /// <summary>
        /// Zeroes the listed fields before GetCustomerData fills them. Fields not listed, such as
        /// CreditLimit, PhoneNo, CustomerMBA and AgentUnkid, keep their values.
        /// </summary>
        private void InitCustomer()
        {
            customer.Unkid = 0;
            customer.Commission = 0;
            customer.Factor = 0;
            customer.CustomerUnit = 0;
            customer.CustomerLimit = 0;
            customer.CustomerPercent = 0;
            customer.PrintVoucher = 0;
            customer.SendSMS = 0;
            customer.CustomerSalesAmount = 0;
            customer.CustomerBalance = 0;
            customer.DebitUser = 0;
            customer.Atai = 0;
            customer.Atwal = 0;
            customer.Apar = 0;
            customer.D3NewCommission = 0;
        }

        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Toggles only the code box; the price box follows it through txtPrice_Enter and is
        /// enabled by txtPriceFocus.
        /// </summary>
        private void LockControl(bool flag)
        {
            txtCode.Enabled = flag;         
        }

        /// <summary>
        /// Searches UserListData linearly. It returns true only when the row with this unkid has
        /// the Agent user type. An empty list, a missing id or a malformed row all give false,
        /// because the exception is swallowed before Isagent is set.
        /// </summary>
        private bool checkIsAgent(int unkid)
        {
            bool Isagent = false;
            try
            {
                int cunkid = 0;
                int curtype = 0;
                foreach (JObject row in UserListData)
                {
                    cunkid = int.Parse(row["unkid"].ToString());
                    if (cunkid == unkid)
                    {
                        curtype = int.Parse(row["usertypeunkid"].ToString());
                        if (curtype == (int)UserType.Agent)
                        {
                            Isagent = true;
                            break;
                        }
                    }                  
                }

            }
            catch (Exception)
            {

                
            }
            return Isagent;
        }
        /// <summary>
        /// Lists the users whose Tuserunkid equals the agent's id. There is no "all" entry, so an
        /// agent without members gives an empty combo, which makes SaveByBatch stop and ask for a
        /// member.
        /// </summary>
        private void LoadAgentMemberCombo(int agentunkid)
        {
            int tunkid = 0;
            List<ComboUser> comboUsers = new List<ComboUser>();
            ComboUser cbouser = new ComboUser();
            
            foreach (JObject row in UserListData)
            {
                tunkid = int.Parse(row["Tuserunkid"].ToString());
                if (tunkid == agentunkid)
                {
                    cbouser = new ComboUser();
                    cbouser.unkid = int.Parse(row["unkid"].ToString());
                    cbouser.username = row["username"].ToString();
                    comboUsers.Add(cbouser);
                }
                
            }

            cboAgentMember.DataSource = comboUsers;
            cboAgentMember.ValueMember = "unkid";
            cboAgentMember.DisplayMember = "username";
        }
        /// <summary>
        /// Same filter as LoadAgentMemberCombo, but the list starts with "ALL Member" at id 0,
        /// which LoadSalesList sends as agentunkid 0.
        /// </summary>
        private void LoadAgentCustomerCombo(int agentunkid)
        {
            int tunkid = 0;
            List<ComboUser> comboUsers = new List<ComboUser>();
            ComboUser cbouser = new ComboUser();

            cbouser.unkid = 0;
            cbouser.username = "ALL Member";

            (comboUsers).Add(cbouser);

            foreach (JObject row in UserListData)
            {
                tunkid = int.Parse(row["Tuserunkid"].ToString());
                if (tunkid == agentunkid)
                {
                    cbouser = new ComboUser();
                    cbouser.unkid = int.Parse(row["unkid"].ToString());
                    cbouser.username = row["username"].ToString();
                    comboUsers.Add(cbouser);
                }

            }

            cboAgentCustomer.DataSource = comboUsers;
            cboAgentCustomer.ValueMember = "unkid";
            cboAgentCustomer.DisplayMember = "username";
        }
        /// <summary>
        /// Fills the shared customer from the UserListData row with this id, then unlocks entry.
        /// This path always uses the unlimited balance, unlike GetCustomerInfo. If no row matches,
        /// the customer keeps the zeroed values from InitCustomer.
        /// </summary>
        private void GetCustomerData(int unkid)
        {
           
            int cunkid = 0;
            InitCustomer();
            foreach (JObject row in UserListData)
            {
                cunkid =int.Parse( row["unkid"].ToString());
                if (cunkid == unkid)
                {
                    customer.Commission = double.Parse(row["D3Commission"].ToString());
                    customer.Factor = double.Parse(row["D3Factor"].ToString());
                    // With Globals.OpenBreak equal to 1, the customer's break limit is forced to 0
                    // instead of being read from D3Break.
                    if(Globals.OpenBreak == 1)
                    {
                        customer.CustomerLimit = 0;
                    }
                    else
                    {
                        customer.CustomerLimit = double.Parse(row["D3Break"].ToString());
                    }
                    
                    customer.CustomerUnit = int.Parse(row["unit"].ToString());
                    customer.CustomerPercent = int.Parse(row["D3Per"].ToString());
                    customer.CreditLimit = double.Parse(row["crlimit"].ToString());
                    customer.DebitUser = int.Parse(row["debituser"].ToString());
                    customer.SendSMS = int.Parse(row["sendsms"].ToString());
                    customer.PrintVoucher = int.Parse(row["printvoucher"].ToString());
                    customer.PhoneNo = row["phoneno"].ToString();
                    customer.CustomerMBA = int.Parse(row["minunit"].ToString());
                    customer.Apar = int.Parse(row["apar"].ToString());
                    customer.Atwal = int.Parse(row["atwal"].ToString());
                    customer.Atai = int.Parse(row["atai"].ToString());
                    customer.D3NewCommission = int.Parse(row["d3newcommission"].ToString());
                  
                    
                    int curtype = int.Parse(row["usertypeunkid"].ToString());
                    if (curtype == (int)UserType.Agent)
                    {
                        // An agent is its own AgentUnkid; any other user takes the id in its
                        // Tuserunkid field.
                        customer.AgentUnkid = int.Parse(row["unkid"].ToString());
                    }
                    else
                    {
                        customer.AgentUnkid = int.Parse(row["Tuserunkid"].ToString());
                    }
                    // Rewrites every existing row with the new customer's Commission and Factor.
                    // Rows added by AddCurrentList carry D3NewCommission and a type factor until
                    // this overwrites them.
                    UpdateCommissionInCurrentList();

                }
            }
            if (customer.SendSMS == 1)
            {
                chkSMS.Checked = true;
            }
            else
            {
                chkSMS.Checked = false;
            }

            AvalBalance = 999999999999999;
            CusAvalBalance = AvalBalance;
            lblBalance.Text = "";

            IsLoading = false;
            LockControl(true);
            
            ShowCustomerInfo();
            Sounds.PlayCorrect();
        }

        /// <summary>
        /// Applies the current customer's Commission and Factor to every row already in dgvCurrent.
        /// </summary>
        private void UpdateCommissionInCurrentList()
        {
            foreach (DataGridViewRow row2 in dgvCurrent.Rows)
            {
                row2.Cells["colCurrentCommission"].Value = customer.Commission;
                row2.Cells["colCurrentFactor"].Value = customer.Factor;
            }
        }
        /// <summary>
        /// Ignored while loading or for id 0. For an agent it builds and shows the member combo. It
        /// replaces and locks the customer, and setting cboLstCustomer's value fires that combo's
        /// handler so the listing follows. GetCustomerData then fills the customer and unlocks
        /// entry. Every exception is swallowed.
        /// </summary>
        private void cboCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!IsLoading)
                {
                    if (cboCustomer.Items.Count > 0)
                    {
                        int id = int.Parse(cboCustomer.SelectedValue.ToString());
                        if (id != 0)
                        {
                            if (checkIsAgent(id))
                            {
                                LoadAgentMemberCombo(id);
                                cboAgentMember.Visible = true;
                            }
                            else
                            {
                                cboAgentMember.Visible = false;
                            }
                            
                            customer = new Customer();
                            LockControl(false);
                            cboLstCustomer.SelectedValue = id;
                            GetCustomerData(id);
                        }
                    }
                }
            }
            catch (Exception)
            {

                
            }
            

        }
      
        
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// On Enter or Tab, the code is upper-cased and spaces are removed, so "1 2*" becomes
        /// "12*". It is then checked with D3Utility.CheckValidCode33. A valid code moves focus to
        /// the price box; an invalid one is selected for retyping.
        /// </summary>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                txtCode.Text = txtCode.Text.ToUpper().Replace(" ", "");
                string code = txtCode.Text;
                if (D3Utility.CheckValidCode33(code))
                {
                    Sounds.PlayCorrect();
                    txtPriceFocus();
                }
                else
                {
                    Sounds.PlayIncorrect();
                    txtCode.SelectAll();
                    txtCode.Focus();
                }
                // Suppressing the key keeps Enter or Tab from being processed as input by the text
                // box.
                e.SuppressKeyPress = true;
            }
        }

        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Enter runs the checks in order: a non-empty price, then CheckPriceValidCode for slash
        /// prices, then CheckAvalAmount against the balance. SaveToCurrentList then applies the
        /// minimum-amount check before adding the row.
        /// </summary>
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txtPrice.Text != "")
                {
                    if(CheckPriceValidCode())
                    {
                        
                        if (CheckAvalAmount())
                        {
                            SaveToCurrentList();
                        }
                        else
                        {
                            Sounds.PlayOver();
                            MessageBox.Show("Amount is over limit!");
                        }
                    }
                    else
                    {
                        txtPrice.Focus();
                        txtPrice.SelectAll();
                    }
                }
                else
                {
                    txtPrice.Focus();
                    txtPrice.SelectAll();
                }
                e.SuppressKeyPress = true;
            }

        }
        /// <summary>
        /// Returns the entry area to its empty state: placeholders restored, both boxes locked, the
        /// batch grid emptied, unkid reset, and focus on the customer combo.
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
        /// <summary>
        /// The type a code belongs to, chosen by GetType from the number and positions of '*'
        /// characters; none means a plain code.
        /// </summary>
        private enum D3Type
        {
            none = 0,
            Atai=1,
            Apar=2,
            Atwal=3,
        }
        /// <summary>
        /// Appends one row for the current code and price. The price is scaled by UNIT /
        /// CustomerUnit with the quantity fixed at 1, so the amount equals the scaled price. For
        /// example, UNIT 100, unit 50 and price 300 give 600 in both cells, stored as "#,##0" text.
        /// Factor and type are filled only when GetType finds a '*' type.
        /// </summary>
        private void AddCurrentList()
        {
            DataGridViewRow row = new DataGridViewRow();
            dgvCurrent.Rows.Add();
            int rowincrement = 0;
            D3Type _type = D3Type.none;
            _type = GetType(txtCode.Text);
            rowincrement = dgvCurrent.Rows.Count;
            row = dgvCurrent.Rows[rowincrement - 1];

            double mainunit = Globals.UNIT;
            double agentunit = (double)customer.CustomerUnit;

            double mul = (mainunit / agentunit);
            // Row colour alternates by the new row count; row 1 gets the first colour.
            int r = (rowincrement % 2);
            if (r == 1)
            {
                row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
            }
            else
            {
                row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
            }



            int qty = 1;


            double cusprice = double.Parse(txtPrice.Text) * mul;
            double amt = qty * cusprice;


            row.Cells["colCurrentSrNo"].Value = rowincrement;
            row.Cells["colCurrentCode"].Value = txtCode.Text;
            row.Cells["colCurrentPrice"].Value = cusprice.ToString("#,##0");
            row.Cells["colCurrentAmount"].Value = amt.ToString("#,##0");
            row.Cells["colCurrentCommission"].Value = customer.D3NewCommission;
            if(_type == D3Type.Apar)
            {
                row.Cells["colCurrentFactor"].Value = customer.Apar;
                row.Cells["colCurrentType"].Value = "apar";
            }
            else if(_type == D3Type.Atai)
            {
                row.Cells["colCurrentFactor"].Value = customer.Atai;
                row.Cells["colCurrentType"].Value = "atai";
            }
            else if (_type == D3Type.Atwal)
            {
                row.Cells["colCurrentFactor"].Value = customer.Atwal;
                row.Cells["colCurrentType"].Value = "atwal";
            }
            
            row.Cells["colCurrentAction"].Value = "X";
            
            // Scrolls only if the new last row is outside the visible window.
            EnsureVisibleRow(dgvCurrent, dgvCurrent.Rows.Count - 1);
            dgvCurrent.Refresh();
        }
        /// <summary>
        /// Writes one listing row. i is the serial number within its group, and r picks the
        /// alternating colour.
        /// </summary>
        private void AddLstGridRow(LstGridDetail rowdata, int r, int i)
        {
            DataGridViewRow row = new DataGridViewRow();
            dgvLst.Rows.Add();
            int rno = 0;
            rno = dgvLst.Rows.Count;
            row = dgvLst.Rows[rno - 1];
            if (r == 1)
            {
                row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
            }
            else
            {
                row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
            }
            row.Cells["colLstSrNo"].Value = i;
            row.Cells["colLstRefNo"].Value = rowdata.refno;
            row.Cells["colLstCode"].Value = rowdata.code;
            row.Cells["colLstPrice"].Value = rowdata.adminprice;
            row.Cells["colLstAmount"].Value = rowdata.adminamount;
            row.Cells["colLstAgent"].Value = rowdata.username;
            row.Cells["colLstDate"].Value = rowdata.transdate;
            row.Cells["colLstCommission"].Value = rowdata.commission;
            row.Cells["colLstFactor"].Value = rowdata.factor;
            row.Cells["colLstUnkid"].Value = rowdata.unkid;
            row.Cells["colLstUserUnkid"].Value = rowdata.userunkid;
            row.Cells["colLstRowid"].Value = rowdata.rowid;
            row.Cells["colLstCreatedBy"].Value = rowdata.createdby;
        }       
        /// <summary>
        /// Adds a subtotal row in a darker colour. The Code cell shows "Total : ", the Price cell
        /// carries the row count and the Amount cell the group sum; for example, 3 rows of 100 give
        /// 3 and 300.
        /// </summary>
        private void AddLstGridRefNoTotalRow(string refno,int qty,double amount)
        {

            DataGridViewRow row = new DataGridViewRow();
            dgvLst.Rows.Add();
            int rno = 0;
            rno = dgvLst.Rows.Count;
            row = dgvLst.Rows[rno - 1];
            row.DefaultCellStyle.BackColor = Color.FromArgb(95, 180, 110);

            row.Cells["colLstRefNo"].Value = refno;
            row.Cells["colLstCode"].Value = "Total : ";
            row.Cells["colLstPrice"].Value = qty;
            row.Cells["colLstAmount"].Value = amount;

        }

        private void button1_Click(object sender, EventArgs e)
        {
            frmShortcut s = new frmShortcut();
            s.Show();
        }

        private void cmdLstRefresh_Click(object sender, EventArgs e)
        {
            Task TaskLoadSalesList = LoadSalesList();
        }

        private void frmD2Sales_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Clears the placeholder and copies txtCode's enabled state, so the price box cannot be
        /// used while code entry is locked.
        /// </summary>
        private void txtPrice_Enter(object sender, EventArgs e)
        {
            if (txtPrice.Text == "Price")
            {
                txtPrice.Text = "";
            }
            txtPrice.Enabled = txtCode.Enabled;
            txtPrice.SelectAll();
        }

        /// <summary>
        /// After the minimum-amount check passes, it adds the row. It then recomputes the total,
        /// which also recomputes AvalBalance for debit users, and returns focus to an empty code
        /// box. The price text is kept.
        /// </summary>
        private void SaveToCurrentList()
        {
            if (CheckPrice())
            {
                AddCurrentList();
                
                txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,##0");

                txtCode.Text = "";
                txtCode.Focus();
            }
            else
            {
                MessageBox.Show("your amount is less then min amount!");
                txtPrice.SelectAll();
                txtPrice.Focus();
            }

        }

        /// <summary>
        /// Applies only when the price contains '/' after its first character. A 2-character code
        /// passes only when its two characters differ and both are digits. A 3-character code
        /// always fails. Any other code length passes. For example, "12" with "100/50" passes,
        /// while "11" or "123" fail. A price without a slash, or with a slash at index 0, passes.
        /// </summary>
        private bool CheckPriceValidCode()
        {
            string code = txtCode.Text;
            string amt = txtPrice.Text;
            bool ret = true;
            int spos = amt.IndexOf('/');
            if (spos > 0)
            {
                if(code.Length == 2)
                {
                    string fn = code.Substring(0, 1);
                    string sn = code.Substring(1, 1);

                    if (fn == sn)
                    {
                        ret = false;
                    }
                    else if (General.IsNumeric(code.Substring(0, 2)))
                    {
                        ret = true;
                    } 
                    else
                    {
                        ret = false;
                    }
                }
                else if(code.Length == 3)
                {
                    ret = false;
                }
                 
            }
            else
            {
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Sets a minimum and a step. When the customer's unit is at most the main unit, the
        /// minimum is MBA and the step is 1, so any whole amount at or above MBA passes. Otherwise
        /// the step is CustomerUnit / UNIT and the minimum equals that step. For example, UNIT 100
        /// and unit 500 give a step of 5: 12 fails because 12 % 5 = 2, and 15 passes.
        /// </summary>
        private bool CheckMinAmount()
        {
            
            double MBA = Globals.MBA;
            string Price = txtPrice.Text;
            double mainunit = Globals.UNIT;
            double agentunit = (double)customer.CustomerUnit;
            
            double pmul = 1;
            double minunit = ((double)MBA) * pmul;
            if (agentunit <= mainunit)
            {
                minunit = MBA * pmul;
            }
            else
            {
                pmul = agentunit / mainunit;
                minunit = pmul;
            }
            
            int spos = 0;
            spos = Price.IndexOf('/');
            
            if (spos < 0)
            {
                double prc = double.Parse(txtPrice.Text);
                // A negative price returns true without the minimum or step checks.
                if (prc < 0)
                {
                    return true;
                }
                else
                {
                    if (prc >= minunit)
                    {
                        double mod = prc % pmul;
                        if (mod == 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                //First Number Check
                double prc1 = double.Parse(Price.Substring(0, spos));
                // With a slash, both halves must meet the minimum and be whole multiples of the
                // step.
                double prc2 = double.Parse(Price.Substring(spos + 1));
                if (prc1 >= minunit && prc2 >= minunit)
                {
                    double mod1 = prc1 % pmul;
                    double mod2 = prc2 % pmul;
                    if (mod1 == 0 && mod2 == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            
        }
        /// <summary>
        /// Compares the entered price times the code's quantity with AvalBalance and passes only
        /// when the product is strictly below it. A quantity of 0 counts as 1. With a slash, the
        /// quantity comes from the code with "R" appended, and the sum is the first price plus (qty
        /// - 1) times the second. For example, qty 6 and "100/50" give 100 + 5 × 50 = 350.
        /// </summary>
        private bool CheckAvalAmount()
        {
            string pri = txtPrice.Text;
            int spos = 0;
            spos = pri.IndexOf('/');

            if(spos < 0)
            {
                int qty = D3Utility.GetQty(txtCode.Text);
                if(qty == 0)
                {
                    qty = 1;
                }
                double sumamt = double.Parse(txtPrice.Text) * qty;

                if (sumamt >= AvalBalance)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                double pri1 = double.Parse(pri.Substring(0, spos));
                double pri2 = double.Parse(pri.Substring(spos + 1));

                int qty = D3Utility.GetQty(txtCode.Text +"R");
                double sumamt = pri1 + ((qty-1) * pri2);
                if (sumamt >= AvalBalance)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// Wraps CheckMinAmount and plays the matching sound.
        /// </summary>
        private bool CheckPrice()
        {

            
            if (!CheckMinAmount())
            {
                Sounds.PlayIncorrect();
                return false;
            }
            else
            {
                Sounds.PlayCorrect();
                return true;
            }
            
        }

        /// <summary>
        /// Returns the ledger amount of the first row whose code matches, or 0 when none does.
        /// Every ledger row must have both cells set, or the parse throws.
        /// </summary>
        private double GetSalesAmount(string code)
        {
            double Amt = 0;
            foreach (DataGridViewRow row in dgvLedger.Rows)
            {
                string dcode = row.Cells["colLedgerCode"].Value.ToString();
                double damt = double.Parse(row.Cells["colLedgerAmount"].Value.ToString());
               
                if (dcode == code)
                {
                    Amt = damt;
                    break;
                }
            }
            return Amt;
        }

        
        
        /// <summary>
        /// Sums the amount cells, whose "#,##0" text parses back with separators. For debit users
        /// it also sets AvalBalance to CusAvalBalance minus this total, so adding or removing rows
        /// recomputes the balance from its starting value. For example, 60000 minus rows of 600 and
        /// 900 leaves 58500.
        /// </summary>
        private double GetSumAmountCurrentList()
        {
            double TAmt = 0;
            foreach (DataGridViewRow row in dgvCurrent.Rows)
            {
                double Amt = double.Parse(row.Cells["colCurrentAmount"].Value.ToString());
                
                TAmt = TAmt + Amt;
            }

            if (customer.DebitUser == 1)
            {
                AvalBalance = CusAvalBalance - TAmt;
            }
            else
            {
                lblBalance.Text = "";
            }
            
            return TAmt;
        }

        /// <summary>
        /// Scrolls only when the row lies outside the displayed range. For example, with rows 10 to
        /// 24 shown (first 10, count 15), row 30 makes 16 the first displayed row so that row 30 is
        /// the last one shown.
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

        /// <summary>
        /// Saves only when the batch has rows; F9 also reaches this handler through
        /// frm3D3Sales_KeyDown.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (dgvCurrent.Rows.Count > 0)
            {
                Task save = SaveByBatch();
            }
        }

        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        private void cmdPrintVoucher_Click(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
           
            lblCountDownTimer.Text = CoundDownTimer();
            
        }

        /// <summary>
        /// Formats the time left until PeriodAdminEndTime, measured in the same zone as
        /// GetPeriodInfo. A part that is zero or negative shows as "00", and the day prefix appears
        /// only for positive days. For example, 1 day 2 h 3 min 4 s gives "01 Days :02 : 03 : 04".
        /// Once every part is zero or less, it removes the Entry tab, stops the timer and returns
        /// an empty string.
        /// </summary>
        private string CoundDownTimer()
        {
            DateTime CurTime = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time"));

            TimeSpan difference = PeriodAdminEndTime.Subtract(CurTime);

            int days = difference.Days;
            int hours = difference.Hours;
            int minutes = difference.Minutes;
            int seconds = difference.Seconds;

            string x = "";
            string h = "00", m = "00", s ="00";

            if (days > 0)
            {
                x = days.ToString("00") + " Days :";
            }
            if (hours > 0)
            {
                h = hours.ToString("00");
            }
            if (minutes > 0)
            {
                m = minutes.ToString("00");
            }
            if (seconds > 0)
            {
                s = seconds.ToString("00");
            }

            string timerstr = "";
            timerstr = x + h + " : " + m + " : " + s;
            if(days <= 0 && hours <= 0 && minutes <=0 && seconds <= 0)
            {
                tabControl1.TabPages.Remove(tabEntry);
                timer1.Enabled = false;
                timerstr = "";
            }
            
            return timerstr;
        }

        /// <summary>
        /// Opens the separate ledger view with this form's dimension and period.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            frm3DLedger.ShowBeside(dimension, period);
        }

        /// <summary>
        /// Wired to cmdRefreshAll in InitializeComponent; reloads the ledger grid from the server.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Task list = LoadAdminLists();
        }

        /// <summary>
        /// A click in the "X" link column removes that row, renumbers the rest and recomputes the
        /// total and balance. The "#,###" format shows 0 as an empty string, so the box is blank
        /// after the last row is removed.
        /// </summary>
        private void dgvCurrent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dgvCurrent.Columns["colCurrentAction"].Index)
            {
                if (dgvCurrent.Rows[e.RowIndex].Cells["colCurrentCode"].Value.ToString() != "")
                {
                    dgvCurrent.Rows.RemoveAt(e.RowIndex);
                    AddSrNoInCurrentList();
                    dgvCurrent.Refresh();
                    txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,###");
                }
            }
        }
        /// <summary>
        /// Renumbers serials from 1 in grid order after a removal.
        /// </summary>
        private void AddSrNoInCurrentList()
        {
            int i = 0;
            foreach (DataGridViewRow row in dgvCurrent.Rows)
            {
                i = i + 1;
                row.Cells["colCurrentSrNo"].Value = i;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            frmHot shot = new frmHot();
            shot.ShowDialog(5, 1);
        }

        /// <summary>
        /// Skipped while the customer combo shows the "Select Agent" placeholder. A non-empty reply
        /// from the SMS input dialog is parsed into batch rows.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if(cboCustomer.Text != "Select Agent")
            {
                frmSMSInput diag = new frmSMSInput();
                string smsdata = diag.ShowDialog(cboCustomer.Text,dimension);
                if (smsdata != "")
                {
                    PrepareSMS(smsdata);
                }
            }
        }
        /// <summary>
        /// Uses the text between the first and second '#', splits it by newline, and reads each
        /// line as code-amount. For example, "x#123-100\n45*-200#" gives lines "123-100" and
        /// "45*-200". Valid codes are added with amount = GetQty(code) × amt, without unit scaling,
        /// using Commission and Factor and leaving the type cell empty.
        /// </summary>
        private void PrepareSMS(string smsdata)
        {
            string restdata = smsdata;
            string lastdata = restdata.Substring(restdata.IndexOf('#') + 1);
            string data = lastdata.Substring(0, lastdata.IndexOf('#'));
            string[] rows = data.Split('\n');
            string number = "";
            int amt = 0;
            foreach(string row in rows)
            {
                string[] fields = row.Split('-');
                number = fields[0];
                amt = int.Parse(fields[1]);
                // This path validates with D3Utility.CheckValidCode, while typed entry uses
                // CheckValidCode33.
                if(D3Utility.CheckValidCode(number))
                {
                    DataGridViewRow drow = new DataGridViewRow();
                    dgvCurrent.Rows.Add();
                    int rowno = 0;
                    rowno = dgvCurrent.Rows.Count;
                    drow = dgvCurrent.Rows[rowno - 1];
                    int q = D3Utility.GetQty(number);
                    drow.Cells["colCurrentSrNo"].Value = rowno;
                    drow.Cells["colCurrentCode"].Value = number;
                    drow.Cells["colCurrentPrice"].Value = amt;
                    drow.Cells["colCurrentAmount"].Value = (q * amt);
                    drow.Cells["colCurrentCommission"].Value = customer.Commission;
                    drow.Cells["colCurrentFactor"].Value = customer.Factor;
                    drow.Cells["colCurrentAction"].Value = "X";

                }
                
            }
            
            dgvCurrent.Refresh();
            txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,###");
            dgvCurrent.Visible = true;
        }

        /// <summary>
        /// Opens the SMS send dialog only when the listing combo holds a real user id above 0; the
        /// SMS user list is passed as a JArray copy.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            int user = int.Parse(cboLstCustomer.SelectedValue.ToString());
            if (user > 0)
            {

                JArray UserData = JArray.Parse(JsonConvert.SerializeObject(comboSMSUsers));
                frmSMSSend sms = new frmSMSSend();
                sms.ShowDialog(UserData,period, dimension, 0, user, Globals.httpClient);

            }
        }

        /// <summary>
        /// Opens the reprint dialog for the listing customer, passing the SMS user list, the period
        /// and the current title.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            JArray UserData = JArray.Parse(JsonConvert.SerializeObject(comboSMSUsers));
            frmReprintVoucher sms = new frmReprintVoucher();
            int lstuser = int.Parse(cboLstCustomer.SelectedValue.ToString());
            sms.ShowDialog(UserData, period, dimension, lstuser, lblTitle.Text, 0, Globals.httpClient);
        }

        /// <summary>
        /// Opens the cover form modeless and hands it this form's dimension.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            frmD2SalesCover frm = new frmD2SalesCover();
            frm.dimension = dimension;
            frm.Show();
        }

        private void txtLimit_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Enter in the limit box saves the new limit and, on success, reloads the ledger and its
        /// ratios.
        /// </summary>
        private void txtLimit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Task ul = UpdateLimit();
            }
        }

        private void dgvHot_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }


        /// <summary>
        /// For a 2-character code, any '*' makes it Apar. For a 3-character code, a first '*'
        /// followed by another '*' makes it Atai, and a single '*' makes it Atwal. For example,
        /// "1*3" is Atwal, while "1**" and "*2*" are Atai. When there is no '*', Substring(0)
        /// returns the whole code and the result stays none.
        /// </summary>
        private D3Type GetType(string code)
        {
            D3Type _type = D3Type.none;

            int len = code.Length;

            if (len == 2)
            {
                int pos = 0;

                pos = code.IndexOf("*");
                if(pos >= 0)
                {
                    _type = D3Type.Apar;
                }
            }
            else if (len == 3)
            {
                int pos = 0;

                pos = code.IndexOf("*");
                
                string rest = code.Substring(pos + 1);

                int pos2 = rest.IndexOf("*");

                if (pos >= 0)
                {
                    if (pos2 >= 0)
                    {
                        _type = D3Type.Atai;
                    }
                    else
                    {
                        _type = D3Type.Atwal;
                    }
                }
            }
            return _type;
        }

        /// <summary>
        /// Opens the edit dialog for a listing row when Globals.CanEditTransaction is 1, reading
        /// its hidden user, row id, slip, date and agent cells. The listing is reloaded after the
        /// call returns.
        /// </summary>
        private void dgvLst_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (Globals.CanEditTransaction == 1)
            {
                if (e.RowIndex >= 0)
                {
                    int UserUnkid = int.Parse(dgvLst.Rows[e.RowIndex].Cells["colLstUserUnkid"].Value.ToString());
                    string rowid = dgvLst.Rows[e.RowIndex].Cells["colLstRowid"].Value.ToString();
                    string refno = dgvLst.Rows[e.RowIndex].Cells["colLstRefNo"].Value.ToString();
                    string transdate = dgvLst.Rows[e.RowIndex].Cells["colLstDate"].Value.ToString();
                    string username = dgvLst.Rows[e.RowIndex].Cells["colLstAgent"].Value.ToString();
                    frmEdit diag = new frmEdit();
                    diag.ShowDialog(refno, period, dimension, UserUnkid, username, transdate, rowid, UserListData, 0, 0);
                    Task list = LoadSalesList();
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so F9 reaches this handler from any focused control and starts a save.
        /// </summary>
        private void frm3D3Sales_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
            {
                button3_Click(null, null);
            }
        }

        private void dgvLst_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Reloads the listing when any tab after the first is selected. After the Entry tab is
        /// removed, Listing sits at index 0, so selecting it no longer starts this reload.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex > 0)
            {
                Task TaskLoadSalesList = LoadSalesList();
                
            }
            else
            {
                cboCustomer.Focus();
            }
        }

        /// <summary>
        /// Enter in the customer combo re-enables and focuses the code box for the customer already
        /// loaded.
        /// </summary>
        private void cboCustomer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ShowCustomerInfo();
            }
        }

        /// <summary>
        /// Reloads rates for cboCustomer's id, not the member's id, so the agent's own row supplies
        /// them. Binding a new member list also fires this handler once IsLoading is false.
        /// </summary>
        private void cboAgentMember_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!IsLoading)
                {
                    if (cboCustomer.Items.Count > 0)
                    {
                        int id = int.Parse(cboCustomer.SelectedValue.ToString());
                        if (id != 0)
                        {
                            customer = new Customer();
                            LockControl(false);
                            GetCustomerData(id);
                        }
                    }
                }
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// For an agent, builds and shows the member filter with its "ALL Member" entry; for anyone
        /// else the filter is hidden, and LoadSalesList then sends agentunkid 0.
        /// </summary>
        private void cboLstCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsLoading)
            {
                int id = int.Parse(cboLstCustomer.SelectedValue.ToString());
                if (checkIsAgent(id))
                {
                    LoadAgentCustomerCombo(id);
                    cboAgentCustomer.Visible = true;
                }
                else
                {
                    cboAgentCustomer.Visible = false;
                }
            }
        }
    }
}
