/*
 * Runs a Windows Forms sales screen for dimension 4. It asks a JSON web API for the current period
 * and uses the period's time window and status to decide whether the entry tab stays. It also
 * fills the customer combo boxes according to the signed-in user's type. The Load handler starts
 * GetPeriodInfo and LoadComboCustomer without awaiting them, so their continuations run later on
 * the UI thread, in whatever order their responses arrive. GetInitFormData is a fuller loader that
 * fills the customer object, the ledger grid, the limit and the check boxes from one response. All
 * requests share Globals.httpClient, and most of them clear and reset its Accept header before
 * sending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    public partial class frm3D2SalesAgent : Form
    {
        /// <summary>
        /// Dimension number of this form. The request bodies below pass the literal 4 instead of
        /// reading this constant, so a change here does not reach them.
        /// </summary>
        public const int dimension = 4;
        /// <summary>
        /// Period boundaries parsed from server strings. The open/closed decision compares the
        /// clock only against PeriodStartTime and PeriodEndTime; the dates and PeriodAdminEndTime
        /// are only stored by this code.
        /// </summary>
        private DateTime PeriodStartTime;
        private DateTime PeriodEndTime;
        private DateTime PeriodAdminEndTime;
        private DateTime PeriodStartDate;
        private DateTime PeriodEndDate;
        /// <summary>
        /// comboUsers backs cboCustomer and keeps any "Select Member" entry from the server.
        /// comboLstUsers backs cboLstCustomer, with that entry renamed "All Member". comboSMSUsers
        /// holds the same user objects without that entry.
        /// </summary>
        private List<ComboUser> comboUsers;
        private List<ComboUser> comboLstUsers;
        private List<ComboUser> comboSMSUsers;
        /// <summary>
        /// Controls of the form. The code below reads or writes, among others, cboCustomer,
        /// cboLstCustomer, txtCode, txtLimit, lblTitle, lblTotalPercent, lblPercent,
        /// lblCountDownTimer, tabControl1 with tabEntry, timer1, chkSMS, chkPrintVoucher, btnBook,
        /// picLogo and dgvCurrent.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TextBox txtLimit;
        private Button button1;
        private Label label2;
        private Label lblTitle;
        private Panel panel2;
        private Panel panel9;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel3;
        private Panel panel4;
        private TableLayoutPanel tableLayoutPanel5;
        private Button button3;
        private TextBox txtPrice;
        private TextBox txtCode;
        private ComboBox cboCustomer;
        private DataGridView dgvCurrent;
        private Label lblUserUnit;
        private TextBox txtLstCode;
        private ComboBox cboLstCustomer;
        private Panel panel11;
        private DataGridView dgvLst;
        private Panel panel12;
        private Button cmdLstRefresh;
        private Panel panel14;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panel19;
        private DataGridView dgvLedger;
        private Panel panel20;
        private Panel panel16;
        private DataGridView dgvOver;
        private Panel panel17;
        private CheckBox chkPrintVoucher;
        private TableLayoutPanel tableLayoutPanel7;
        private Panel panel22;
        private TabControl tabControl1;
        private TabPage tabEntry;
        private TableLayoutPanel tableLayoutPanel8;
        private Panel panel23;
        private CheckBox chkSMS;
        private TabPage tabPage2;
        private TableLayoutPanel tableLayoutPanel9;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private Label lblCountDownTimer;
        private Timer timer1;
        private Label label1;
        private TextBox txtLstTotal;
        private ImageList imageList1;
        private PictureBox picLogo;
        private Label label3;
        private Panel panel10;
        private Panel panel18;
        private Panel panel21;
        private Button cmdRefreshAll;
        private Label lblTotalPercent;
        private Label lblPercent;
        private Label label4;
        private DataGridView dgvHit;
        private Label label5;
        private Button button5;
        private DataGridViewTextBoxColumn colLedgerCode;
        private DataGridViewTextBoxColumn colLedgerAmount;
        private DataGridViewTextBoxColumn colOverCode;
        private DataGridViewTextBoxColumn colOverAmount;
        private Panel panel24;
        private Label label8;
        private TextBox txtCurrentTotal;
        private Label label9;
        private Panel panel25;
        private Panel panel26;
        private DataGridViewTextBoxColumn colHitCode;
        private DataGridViewTextBoxColumn colHitCodeHit;
        private DataGridViewTextBoxColumn colHitUserHit;
        private DataGridViewTextBoxColumn colHitAmount;
        private Label label10;
        private TextBox txtLedgerTotal;
        private Label label11;
        private TextBox txtOverTotal;
        private ImageList imageList2;
        private Button button2;
        private Label lblBalance;
        private Button button6;
        private Button button7;
        private DataGridViewTextBoxColumn colLstSrNo;
        private DataGridViewTextBoxColumn colLstRefNo;
        private DataGridViewTextBoxColumn colLstCode;
        private DataGridViewTextBoxColumn colLstPrice;
        private DataGridViewTextBoxColumn colLstAmount;
        private DataGridViewTextBoxColumn colLstAgent;
        private DataGridViewTextBoxColumn colLstDate;
        private DataGridViewTextBoxColumn collstCommission;
        private DataGridViewTextBoxColumn colLstFactor;
        private DataGridViewTextBoxColumn colLstUserUnkid;
        private DataGridViewTextBoxColumn colLstUnkid;
        private DataGridViewTextBoxColumn colLstRowid;
        private Button button4;
        private Button btnBook;
        private DataGridViewTextBoxColumn colCurrentSrNo;
        private DataGridViewTextBoxColumn colCurrentCode;
        private DataGridViewTextBoxColumn colCurrentCodeDesc;
        private DataGridViewTextBoxColumn colCurrentPrice;
        private DataGridViewTextBoxColumn colCurrentAmount;
        private DataGridViewTextBoxColumn colCurrentCommission;
        private DataGridViewTextBoxColumn colCurrentFactor;
        private DataGridViewLinkColumn colCurrentAction;
        private DataGridView dgv;
        private DataGridViewTextBoxColumn colg;
        private DataGridViewTextBoxColumn colf0;
        private DataGridViewTextBoxColumn col0;
        private DataGridViewTextBoxColumn colf1;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn colf2;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn colf3;
        private DataGridViewTextBoxColumn col3;
        private DataGridViewTextBoxColumn colf4;
        private DataGridViewTextBoxColumn col4;
        private DataGridViewTextBoxColumn colf5;
        private DataGridViewTextBoxColumn col5;
        private DataGridViewTextBoxColumn colf6;
        private DataGridViewTextBoxColumn col6;
        private DataGridViewTextBoxColumn colf7;
        private DataGridViewTextBoxColumn col7;
        private DataGridViewTextBoxColumn colf8;
        private DataGridViewTextBoxColumn col8;
        private DataGridViewTextBoxColumn colf9;
        private DataGridViewTextBoxColumn col9;
        /// <summary>
        /// Current period number, description and type code as sent by the server. Type "c" is the
        /// case whose time window is evaluated, "a" only loads lists, and any other type removes
        /// the entry tab.
        /// </summary>
        private int period = 0;
        private string perioddesc = "";
        private int unkid = 0;
        private string periodtype = "";
        private bool flagsave = false;
        /// <summary>
        /// True while the form loads or rebinds its combos. LoadComboCustomer clears it only after
        /// a successful request, so an exception there leaves it true; GetInitFormData clears it on
        /// both its normal and exception paths.
        /// </summary>
        private bool IsLoading = false;
        /// <summary>
        /// Per-customer settings filled from the UserData rows in GetInitFormData. Every row
        /// overwrites the same properties, so with several rows the last one's values remain.
        /// </summary>
        private Customer customer = new Customer();
        private int PeriodSuspend = 0;
        private int PeriodIsOver = 0;
        private int TransType = 0;
        private int TransIO = 0;
        /// <summary>
        /// Balance and sales figures. Of these, this code assigns only AgentAvalBalance,
        /// UserAvalBalance and limit, all of them in GetInitFormData; the others keep 0 here.
        /// </summary>
        private double AvalBalance = 0;
        private double CusBalance = 0;
        private double CusAvalBalance = 0;
        private double CodeSalesAmount = 0;
        private double PrevBalance = 0;
        private double CusLimit = 0;
       
        private double CurSalesAmt = 0;
        private double limit = 0;
        private bool IsAgentEntry = false;
        private double AgentAvalBalance = 0;
        private double AgentBalance = 0;
        private double AgentSalesAmount = 0;
        private double UserBalance = 0;
        private double UserSalesAmount = 0;
        private double UserAvalBalance = 0;
        /// <summary>
        /// Reference number from GetInitFormData, shown in the entry tab caption; for example,
        /// "R12" makes the caption "Entry (R12)".
        /// </summary>
        private string RefNo = "";
        private JArray PrintData = new JArray();
        private JObject UserInfo = new JObject();
        /// <summary>
        /// Period status from the server. The window counts as open only with status 0, and status
        /// 1 closes it whatever the clock says.
        /// </summary>
        private int PeriodStatus = 0;
        /// <summary>
        /// Set as a pair by the period checks. Both false means closed or not yet evaluated, and
        /// isOperationTime alone means open. isb4OperationTime alone covers every other case,
        /// including a current time earlier than PeriodStartTime.
        /// </summary>
        private bool isb4OperationTime = false;
        private bool isOperationTime = false;
        private IContainer components = null;
        public frm3D2SalesAgent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load handler. It starts the period lookup and the customer combo load, sets the
        /// role-dependent visibility, and resets the entry fields, leaving IsLoading true until the
        /// combos are bound.
        /// </summary>
        private void frmD2Sales_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            // Not awaited. Its continuation runs on the UI thread after this handler returns, so
            // it replaces the generic title set below with one that includes the period
            // description.
            Task task = GetPeriodInfo();
            lblTotalPercent.Text = "";
            lblPercent.Text = "";
            lblCountDownTimer.Text = "";
            General.SetLogoPic(picLogo);
            // The booking button is visible only to ledger customers.
            if(User.UserType== UserType.LedgerCustomer)
            {
                btnBook.Visible = true;
            }
            else
            {
                btnBook.Visible = false;
            }
            IsLoading = true;
            lblTitle.Text = Globals.Dimension4Desc;
            this.Text = Globals.Dimension4Desc;
            // Thousands-grouped text, for example 15000 shows as "15,000". GetInitFormData may
            // later replace it with the server limit or with 0.
            txtLimit.Text = String.Format("{0:#,0}", Globals.D32LIMIT);
            // Admins and owners don't see commission and factor. The columns are found by Name
            // string, so these strings must match the columns' Name properties, or the indexer
            // returns null and the assignment throws.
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
            ClearForNewSave();
            // Not awaited, so its request runs alongside GetPeriodInfo's, and either may finish
            // first.
            Task task2 =  LoadComboCustomer();
        }

        /// <summary>
        /// Starts the ledger, over and hit list loads together and returns before any of them
        /// completes. Nothing here waits for them or orders them.
        /// </summary>
        void LoadList()
        {
            Task lednum = LoadLedgerNumberList();
            Task over = LoadOverList();
            Task hit = LoadHitList();
        }
        /// <summary>
        /// Posts the current user id and binds both customer combos. Customers and ledger customers
        /// get only themselves; every other role gets the server's list.
        /// </summary>
        private async Task LoadComboCustomer()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    Userunkid = User.Userunkid
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = "";
                url = Globals.BaseURL + "admin/getAgentComboCustomerListWithSelect";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Result waits for PostAsync synchronously, so the UI thread blocks until the
                // response arrives; only the body read is awaited.
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // Throws for a non-2xx status, so a failure goes to the catch's message box and
                // leaves IsLoading true.
                response.EnsureSuccessStatusCode();
                string result = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // For these roles the response body is not used; the only entry is the
                    // signed-in user.
                    if (User.UserType == UserType.Customer || User.UserType == UserType.LedgerCustomer)
                    {
                        comboLstUsers = new List<ComboUser>();
                        ComboUser cbouser = new ComboUser();
                        cbouser.unkid = User.Userunkid;
                        cbouser.username = User.UserName;
                        comboLstUsers.Add(cbouser);

                        // Both combos are bound to the same list instance, so within the form's
                        // BindingContext they share one position: a selection in one moves the
                        // other.
                        cboCustomer.DataSource = comboLstUsers;
                        cboCustomer.ValueMember = "unkid";
                        cboCustomer.DisplayMember = "username";

                        cboLstCustomer.DataSource = comboLstUsers;
                        cboLstCustomer.ValueMember = "unkid";
                        cboLstCustomer.DisplayMember = "username";
                        cboCustomer.SelectedValue = User.Userunkid;
                        cboCustomer.Enabled = false;
                        cboLstCustomer.SelectedValue = User.Userunkid;
                        cboLstCustomer.Enabled = false;
                        txtCode.Enabled = true;
                        txtCode.Text = "";
                        txtCode.Focus();
                        // Not awaited; it loads the customer's details once the user's own id is
                        // selected.
                        Task task = GetCustomerInfo();
                    }
                    else
                    {
                        // Example: server entries [0 "Select Member", 7 "A", 9 "B"] give
                        // comboLstUsers [0 "All Member", 7 "A", 9 "B"] and comboSMSUsers [7 "A", 9
                        // "B"]. The match is an exact string comparison, and the same ComboUser
                        // object goes into both lists.
                        comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(result);
                        comboLstUsers = new List<ComboUser>();
                        comboSMSUsers = new List<ComboUser>();
                        ComboUser cbouser = new ComboUser();
                        foreach (var row in comboUsers)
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

                        // cboCustomer gets the server list unchanged, prompt entry included.
                        cboCustomer.DataSource = comboUsers;
                        cboCustomer.ValueMember = "unkid";
                        cboCustomer.DisplayMember = "username";

                        cboLstCustomer.DataSource = comboLstUsers;
                        cboLstCustomer.ValueMember = "unkid";
                        cboLstCustomer.DisplayMember = "username";
                    }
                    IsLoading = false;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// GETs the full customer list and binds only cboLstCustomer. The local comboUsers hides
        /// the field of the same name, so the field is left unchanged. It adds an Accept value
        /// without clearing the header first.
        /// </summary>
        private async Task LoadComboLstCustomer()
        {
            try
            {
                string url = Globals.BaseURL + "/admin/getAdminComboCustomerListWithAll";
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response =  await Globals.httpClient.GetAsync(url);
                // The body is read before EnsureSuccessStatusCode, so a non-success status still
                // throws, after the read.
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
        /// Sends txtLimit.Text as it stands, so a formatted "15,000" goes out as that string. The
        /// admin lists reload only when the server answers Result "Success"; any other answer is
        /// dropped silently.
        /// </summary>
        private async Task UpdateLimit()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    limit = txtLimit.Text,
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = "";
                url = Globals.BaseURL + "config/d32limitUpdateForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // A missing "Result" key makes the indexer return null, and ToString then
                    // throws into the catch below.
                    if (ret["Result"].ToString() == "Success")
                    {
                        Task load = LoadAdminLists();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Full initialisation for dimension 4 and the current agent from one server response. It
        /// sets the period fields, the entry state, the limit, the balances, the customer settings,
        /// the check boxes and the ledger grid. It closes the form when the period isn't of type
        /// "c".
        /// </summary>
        private async Task GetInitFormData()
        {
            try
            {
                IsLoading = true;
                Cursor.Current = Cursors.WaitCursor;
                JObject parameter = JObject.FromObject(new
                {
                    dimension = 4,
                    agentuserunkid = User.Userunkid
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d3/getInitFormDataForCustomer";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject jdata = JObject.Parse(result);
                // Count is the number of top-level properties, so an empty object skips all
                // loading, yet the reset below still runs.
                if (jdata.Count > 0)
                {
                    // PeriodData arrives nested; it is turned back into text and reparsed as its
                    // own object.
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
                    lblTitle.Text = "3D (" + perioddesc + ") ကြိမ် - " + User.UserName;
                    this.Text = "3D (" + perioddesc + ") ကြိမ် - " + User.UserName;
                    if (periodtype == "c")
                    {
                        // Uses the server's CurrentTime, whereas GetPeriodInfo uses the local
                        // clock converted to Myanmar Standard Time.
                        DateTime CurTime = DateTime.Parse(jdata["CurrentTime"].ToString());
                        // Example with start 12:00 and end 16:30. At 13:00 with status 0 the
                        // period is open and the countdown timer starts. At 17:00 with any status,
                        // or with status 1 at any time, it is closed and the entry tab goes. At
                        // 11:00 with status 0 it falls to the last branch.
                        if (CurTime >= PeriodStartTime && CurTime <= PeriodEndTime && PeriodStatus == 0)
                        {
                            timer1.Enabled = true;
                            isOperationTime = true;
                            isb4OperationTime = false;
                        }
                       
                        else if (CurTime > PeriodEndTime || PeriodStatus == 1)
                        {
                            isOperationTime = false;
                            isb4OperationTime = false;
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
                        tabEntry.Text = "Entry (" + RefNo + ")";
                        AgentAvalBalance = double.Parse(jdata["AgentAvalBalance"].ToString());
                        JArray LedgerData = JArray.Parse(jdata["LedgerData"].ToString());
                        JArray HotData = JArray.Parse(jdata["HotData"].ToString());
                        JArray BlockData = JArray.Parse(jdata["BlockData"].ToString());
                        // OpenBreak 1 forces a zero limit. Otherwise the server's Limit is used,
                        // for example "25000", shown as "25,000".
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
                        JArray UserData = JArray.Parse(jdata["UserData"].ToString());
                        UserAvalBalance = double.Parse(jdata["UserAvalBalance"].ToString());
                        AgentAvalBalance = double.Parse(jdata["AgentAvalBalance"].ToString());
                        // HotPer only stands until the loop below runs, since each UserData row
                        // overwrites UserD3Per with D3Per.
                        User.UserD3Per= double.Parse(jdata["HotPer"].ToString());
                        // Fields read with int.Parse throw on text such as "2.5", which ends in
                        // the catch with the form reset.
                        foreach (JObject udata in UserData)
                        {
                           
                            User.DebitUser = int.Parse(udata["debituser"].ToString());
                            User.UserCreditLimit = int.Parse(udata["crlimit"].ToString());

                            // CustomerLimit is read from the D2ABreak key, and both
                            // CustomerPercent and CustomerHotPercent are read from D3Per.
                            customer.CustomerLimit = double.Parse(udata["D2ABreak"].ToString());
                            customer.Commission = double.Parse(udata["D3OnlineCommission"].ToString());
                            customer.Factor = double.Parse(udata["D3Factor"].ToString());
                            customer.CreditLimit = double.Parse(udata["crlimit"].ToString());
                            customer.CustomerUnit = int.Parse(udata["unit"].ToString());
                            User.UserUnit = int.Parse(udata["unit"].ToString());
                            customer.CustomerPercent = int.Parse(udata["D3Per"].ToString());

                            customer.CustomerHotBreak = int.Parse(udata["D3HotBreak"].ToString());
                            customer.CustomerHotPercent = int.Parse(udata["D3Per"].ToString());
                            User.UserD3Per = int.Parse(udata["D3Per"].ToString());
                            User.UserD3HotBreak = int.Parse(udata["D3HotBreak"].ToString());
                            User.UserD3Break = int.Parse(udata["D3Break"].ToString());
                            customer.CustomerD2SalesLimit = double.Parse(udata["D2SalesLimit"].ToString());
                            customer.CustomerD3SalesLimit = double.Parse(udata["D3SalesLimit"].ToString());
                            customer.DebitUser = int.Parse(udata["debituser"].ToString());
                            customer.SendSMS = int.Parse(udata["sendsms"].ToString());
                            customer.PrintVoucher = int.Parse(udata["printvoucher"].ToString());
                            customer.AgentUnkid = int.Parse(udata["Tuserunkid"].ToString());
                            customer.PhoneNo = udata["phoneno"].ToString();
                            customer.CustomerMBA = int.Parse(udata["minunit"].ToString());
                            User.UserMinUnit = int.Parse(udata["minunit"].ToString());
                        }
                        // A value of 1 checks the box; any other value unchecks it.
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
                        LoadLedgerListGrid(LedgerData);

                        //Load User ComboBox
                        comboLstUsers = new List<ComboUser>();
                        // Only the signed-in user is offered, and one ComboUser instance goes into
                        // all three lists. Only cboLstCustomer is rebound here; cboCustomer keeps
                        // the source it had before.
                        comboSMSUsers = new List<ComboUser>();
                        ComboUser cbouser = new ComboUser();
                        comboUsers = new List<ComboUser>();
                        cbouser = new ComboUser();
                        cbouser.unkid = User.Userunkid;
                        cbouser.username = User.UserName;
                        comboUsers.Add(cbouser);
                        comboLstUsers.Add(cbouser);
                        comboSMSUsers.Add(cbouser);

                        cboLstCustomer.DataSource = comboLstUsers;
                        cboLstCustomer.ValueMember = "unkid";
                        cboLstCustomer.DisplayMember = "username";

                        // These run after the customer settings, flags, ledger grid and combos are
                        // filled, so they work with the new values.
                        CheckPeriodData(PeriodData);
                        InitAvalBalance();
                        ShowCustomerInfo();
                        cboCustomer.Focus();
                    }
                    else
                    {
                        // Non-"c" periods close the form, yet the reset statements after this
                        // block still run.
                        this.Close();
                    }                 
                }
                // Runs whether or not the response had any content.
                ClearForNewSave();
                flagsave = false;
                Cursor.Current = Cursors.Default;
                dgvCurrent.Cursor= Cursors.Default;
                IsLoading = false;
            }
            catch (Exception ex)
            {
                // The exception path resets the same flags and cursor, but not dgvCurrent's
                // cursor.
                MessageBox.Show(ex.Message);
                ClearForNewSave();
                flagsave = false;
                IsLoading = false;
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Period lookup used at load. It sends dimension 4 with the local time, sets the period
        /// fields and the entry state, starts the admin list load for types "c" and "a", and then
        /// locks the controls.
        /// </summary>
        private async Task GetPeriodInfo()
        {
            try
            {

                ParameterCurrentPeriod parameter = new ParameterCurrentPeriod();
                parameter.dimension = 4;
                parameter.curtime = DateTime.Now;

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/getCurrentPeriodForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject jobj = JObject.Parse(result);

                if (jobj["ptype"].ToString() == "c")
                {
                    period = int.Parse(jobj["period"].ToString());
                    periodtype = jobj["ptype"].ToString();
                    perioddesc = jobj["perioddesc"].ToString();
                    PeriodStartDate = DateTime.Parse(jobj["PeriodStartDate"].ToString());
                    PeriodEndDate = DateTime.Parse(jobj["PeriodEndDate"].ToString());
                    PeriodStartTime = DateTime.Parse(jobj["PeriodStartTime"].ToString());
                    PeriodEndTime = DateTime.Parse(jobj["PeriodEndTime"].ToString());
                    PeriodAdminEndTime = DateTime.Parse(jobj["PeriodAdminEndTime"].ToString());
                    // ConvertTime treats DateTime.Now as local time and shifts it to Myanmar
                    // Standard Time (UTC+6:30); for example, 13:00 on a UTC+7 machine becomes
                    // 12:30. The period times are parsed unshifted, so the comparison below is
                    // between wall-clock values.
                    DateTime CurTime = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time"));

                    lblTitle.Text = Globals.Dimension4Desc + " (" + perioddesc + ") ကြိမ်";
                    this.Text = Globals.Dimension4Desc + " (" + perioddesc + ") ကြိမ်";
                    // Read before the comparison, because status 0 or 1 picks the branch.
                    PeriodStatus = int.Parse(jobj["PeriodStatus"].ToString());
                    if (CurTime >= PeriodStartTime && CurTime <= PeriodEndTime && PeriodStatus == 0)
                    {
                        timer1.Enabled = true;
                        isOperationTime = true;
                        isb4OperationTime = false;
                    }
             
                    else if (CurTime > PeriodEndTime || PeriodStatus == 1)
                    {
                        isOperationTime = false;
                        isb4OperationTime = false;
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
                    // Started after the flags are set and not awaited.
                    Task list = LoadAdminLists();
                }                
                else if (jobj["ptype"].ToString() == "a")
                {
                    period = int.Parse(jobj["period"].ToString());
                    periodtype = jobj["ptype"].ToString();
                    perioddesc = jobj["perioddesc"].ToString();
                    PeriodStartDate = DateTime.Parse(jobj["PeriodStartDate"].ToString());
                    PeriodEndDate = DateTime.Parse(jobj["PeriodEndDate"].ToString());
                    PeriodStartTime = DateTime.Parse(jobj["PeriodStartTime"].ToString());
                    PeriodEndTime = DateTime.Parse(jobj["PeriodEndTime"].ToString());
                    PeriodAdminEndTime = DateTime.Parse(jobj["PeriodAdminEndTime"].ToString());

                    lblTitle.Text = "သုံးလုံး (" + perioddesc + ") ကြိမ်";
                    this.Text = "သုံးလုံး (" + perioddesc + ") ကြိမ်";
                    tabControl1.TabPages.Remove(tabEntry);
                    lblCountDownTimer.Text = "";
                    timer1.Enabled = false;
                    Task list = LoadAdminLists();
                }               
                else
                {
                    tabControl1.TabPages.Remove(tabEntry);
                    lblCountDownTimer.Text = "";
                    timer1.Enabled = false;
                }
                // Reached from all three branches, but not after an exception.
                LockControl(true);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
