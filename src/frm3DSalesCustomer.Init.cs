/*
 * Builds the customer-facing 3D sales entry form: it holds the open period's times and status, the
 * customer's limits and settings, and the balances used while entering sales. Loading the form
 * starts GetInitFormData without awaiting it. That call posts the dimension and user id to the
 * server, reads the period, decides whether entry is open, before its time or closed, copies the
 * user's settings into `customer` and `User`, and fills the ledger, hot and block grids and the
 * list-customer combo. The combo loaders and UpdateLimit follow the same pattern: post JSON on the
 * shared `Globals.httpClient`, then bind or store what comes back. IsLoading is raised while these
 * requests run and lowered when they finish.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    public partial class frm3DSalesCustomer : Form
    {
        /// <summary>
        /// Sent as `dimension` to the init endpoint, and chooses which limit endpoint and which
        /// Globals limit UpdateLimit uses (values 1, 2 and 3 have branches there).
        /// </summary>
        public int dimension = 4;
        /// <summary>
        /// Period fields below are filled by GetInitFormData from the server's PeriodData object.
        /// </summary>
        private int period = 0;
        private string perioddesc = "";
        private int unkid = 0;
        private string periodtype = "";
        private bool flagsave = false;
        /// <summary>
        /// Raised at the start of a load and lowered when GetInitFormData ends, on success or in
        /// its catch. The combo loaders lower it only when their request succeeds.
        /// </summary>
        private bool IsLoading = false;
        /// <summary>
        /// Filled from the UserData rows in GetInitFormData. When there are several rows the last
        /// one wins, and when there are none the defaults stay.
        /// </summary>
        private Customer customer = new Customer();
        private int PeriodStatus = 0;
        private int PeriodSuspend = 0;
        private int PeriodIsOver = 0;
        private DateTime PeriodStartTime, PeriodEndTime, PeriodAdminEndTime;
        private DateTime PeriodStartDate, PeriodEndDate;
        private string RefNo = "";

        /// <summary>
        /// Together with isOperationTime this gives three states from GetInitFormData: entry open
        /// (false/true), before the operation window (true/false), or over (false/false).
        /// </summary>
        private bool isb4OperationTime = false;
        private bool isOperationTime = false;

        /// <summary>
        /// Combo lists: comboUsers feeds cboCustomer, comboLstUsers feeds cboLstCustomer, and
        /// comboSMSUsers leaves out the "Select Member" placeholder.
        /// </summary>
        private List<ComboUser> comboLstUsers;
        private List<ComboUser> comboSMSUsers;
        private List<ComboUser> comboUsers = new List<ComboUser>();
        /// <summary>
        /// AgentAvalBalance and UserAvalBalance are read from the init response. AgentLimit and
        /// limit come from it too, but are zeroed when Globals.OpenBreak is 1.
        /// </summary>
        private double AvalBalance = 0;
        private double CusBalance = 0;
        private double CusAvalBalance = 0;
        private double CodeSalesAmount = 0;
        private double PrevBalance = 0;
        private double CusLimit = 0;
        private double CurSalesAmt = 0;
        private double limit = 0;
        /// <summary>
        /// Set by the ShowDialog(bool) overload before the dialog opens, so it is already in place
        /// when Load runs.
        /// </summary>
        private bool IsAgentEntry = false;
        private double AgentLimit = 0;
        private double AgentAvalBalance = 0;
        private double AgentBalance = 0;
        private double AgentSalesAmount = 0;
        private double UserBalance = 0;
        private double UserSalesAmount = 0;
        private double UserAvalBalance = 0;

        private bool InputSMS = false;

        private JObject UserInfo = new JObject();
        private JArray PrintData = new JArray();
        private JArray UserListData = new JArray();

        private List<CodeAmount> CurrentHotList = new List<CodeAmount>();
        private List<CodePriceAmount> CurrentSalesList = new List<CodePriceAmount>();
        private List<CodeAmountForSMS> TmpHotList = new List<CodeAmountForSMS>();

        private int TransType = 0;

        /// <summary>
        /// The controls below are created and wired by InitializeComponent, which the constructor
        /// calls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TextBox txtLimit;
        private Button button1;
        private Label lblLimit;
        private Label lblTitle;
        private Panel panel2;
        private Panel panel9;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel3;
        private Panel panel4;
        private TableLayoutPanel tableLayoutPanel5;
        private Button cmdSave;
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
        private Button cmdLedgerSMS;
        private Label lblCodeTotal;
        private TextBox txtCodeTotal;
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
        private DataGridViewTextBoxColumn colLstRowid;
        private DataGridViewTextBoxColumn colLstUnkid;
        private Label lblAval;
        private TextBox txtRemark;
        private Button cmdD33;
        private Button cmdD32;
        private Panel panel27;
        private TabControl tabControl3;
        private TabPage tabPage1;
        private TableLayoutPanel tableLayoutPanel6;
        private Panel panel13;
        private DataGridView dgvHot;
        private DataGridViewTextBoxColumn colHotCode;
        private DataGridViewTextBoxColumn colHotAmount;
        private Panel panel28;
        private Label label2;
        private TextBox txtHotTotal;
        private TabPage tabPage3;
        private TableLayoutPanel tableLayoutPanel10;
        private Panel panel15;
        private DataGridView dgvBlock;
        private DataGridViewTextBoxColumn colBlockCode;
        private DataGridViewTextBoxColumn colBlockAmount;
        private Panel panel30;
        private Label label6;
        private TextBox txtBlockTotal;
        private DataGridViewTextBoxColumn colCurrentSrNo;
        private DataGridViewTextBoxColumn colCurrentCode;
        private DataGridViewTextBoxColumn colCurrentCodeDesc;
        private DataGridViewTextBoxColumn colCurrentPrice;
        private DataGridViewTextBoxColumn colCurrentAmount;
        private DataGridViewTextBoxColumn colCurrentCommission;
        private DataGridViewTextBoxColumn colCurrentFactor;
        private DataGridViewLinkColumn colCurrentAction;
        private DataGridViewTextBoxColumn colCurrentRowid;
        private DataGridViewTextBoxColumn colCurrentUnkid;
        private TextBox txtSMS;
        private Button cmdNew;
        private Button btnBook;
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
        /// Runs the form modally after recording whether this is an agent entry. It maps
        /// DialogResult.OK to 1 and any other result (Cancel, closing with the window button) to 0.
        /// </summary>
        public int ShowDialog(bool agententry)
        {
            IsAgentEntry = agententry;
            if (ShowDialog() == DialogResult.OK)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        public frm3DSalesCustomer()
        {
            InitializeComponent();
        }
        #region Load Data
        /// <summary>
        /// The Book button shows only for ledger customers. For Admin and Owner the commission and
        /// factor columns of the current grid are hidden.
        /// </summary>
        private void frmD2Sales_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            if (User.UserType == UserType.LedgerCustomer)
            {
                btnBook.Visible = true;
            }
            else
            {
                btnBook.Visible = false;
            }
            lblTitle.Text = Globals.Dimension4Desc + " \\ " + User.UserName;
            this.Text = Globals.Dimension4Desc + " \\ " + User.UserName;
            lblTotalPercent.Text = "";
            lblPercent.Text = "";
            lblCountDownTimer.Text = "";
            // Not awaited. GetInitFormData runs synchronously up to its first await (the POST), so
            // Load goes on and clears the form before server data arrives. GetInitFormData later
            // clears again and sets the title with the period.
            var task = GetInitFormData();
            General.SetLogoPic(picLogo);
            cmdD32.Text = Globals.Dimension4Desc;
            // Raised here as well, so handlers that check IsLoading stay quiet until
            // GetInitFormData lowers it.
            IsLoading = true;
            txtLimit.Enabled = false;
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
            txtRemark.Text = User.UserName;
            flagsave = false;
        }
        /// <summary>
        /// Starts four list loads without awaiting them. They interleave on the UI thread and each
        /// finishes on its own, in no set order.
        /// </summary>
        private void LoadList()
        {
            var task0 = LoadHotList();
            var task1 = LoadLedgerNumberList();
            var task2 = LoadOverList();
            var task3 = LoadHitList();
        }
        /// <summary>
        /// Fetches the agent's customer list. A Customer user is bound to a single fixed entry for
        /// themself and the response is ignored. Other users get the server list plus their own
        /// entry.
        /// </summary>
        private async Task LoadComboCustomer()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    UserUnkid = User.Userunkid,
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new System.Net.Http.StringContent(para, Encoding.UTF8, "application/json");
                string url = "";

                url = Globals.BaseURL + "admin/getAgentComboCustomerListWithSelect";

                // The Accept header is reset on the shared client, so the change holds for every
                // later request made with Globals.httpClient.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // A non-success status throws here and lands in the catch, which shows the
                // message. The IsSuccessStatusCode check below is therefore reached only on
                // success.
                response.EnsureSuccessStatusCode();
                string result = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // Both combos share one list holding one ComboUser, so selection and enabling
                    // are locked to the current user. GetCustomerInfo is then started without
                    // awaiting.
                    if (User.UserType == UserType.Customer)
                    {
                        comboLstUsers = new List<ComboUser>();
                        comboSMSUsers = new List<ComboUser>();
                        ComboUser cbouser = new ComboUser();
                        cbouser.unkid = User.Userunkid;
                        cbouser.username = User.UserName;
                        comboLstUsers.Add(cbouser);
                        comboSMSUsers.Add(cbouser);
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
                        var task0 = GetCustomerInfo();
						
                    }
                    else
                    {
                        comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(result);
                        comboLstUsers = new List<ComboUser>();
                        comboSMSUsers = new List<ComboUser>();
                        ComboUser cbouser = new ComboUser();
                        cbouser = new ComboUser();
                        cbouser.unkid = User.Userunkid;
                        cbouser.username = User.UserName;
                        // The current user is appended after the server rows, so they appear last
                        // in cboCustomer.
                        comboUsers.Add(cbouser);
                        foreach (ComboUser row in comboUsers)
                        {
                            cbouser = new ComboUser();
                            cbouser.unkid = row.unkid;
                            // The server placeholder "Select Member" is kept in the list combo
                            // relabelled "All Member" (same unkid) and left out of the SMS list.
                            // For example, rows [Select Member, A] give list combo [All Member, A,
                            // self] and SMS list [A, self].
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
                        // cboCustomer binds comboUsers as returned, so the placeholder keeps its
                        // original "Select Member" text there.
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
        /// Rebinds only the list-customer combo, straight from the server rows. There is no "All
        /// Member" relabelling and the current user is not added. The local comboUsers hides the
        /// field of the same name, so the field is left untouched.
        /// </summary>
        private async Task LoadComboLstCustomer()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    UserUnkid = User.Userunkid,
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new System.Net.Http.StringContent(para, Encoding.UTF8, "application/json");
                string url = "";

                url = Globals.BaseURL + "admin/getAgentComboCustomerListWithSelect";

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string result = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    List<ComboUser> comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(result);
                    cboLstCustomer.DataSource = comboUsers;
                    cboLstCustomer.ValueMember = "unkid";
                    cboLstCustomer.DisplayMember = "username";
                    IsLoading = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Posts the limit text as typed. On a "Success" result it stores the parsed value in the
        /// Globals limit for the current dimension and starts LoadAdminLists without awaiting.
        /// </summary>
        private async Task UpdateLimit()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    limit = txtLimit.Text
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new System.Net.Http.StringContent(para, Encoding.UTF8, "application/json");
                string url = "";

                if (dimension == 1)
                {
                    url = Globals.BaseURL + "config/d2alimitUpdateForAn";
                }
                else if (dimension == 2)
                {
                    url = Globals.BaseURL + "config/d2blimitUpdateForAn";
                }
                else if (dimension == 3)
                {
                    url = Globals.BaseURL + "config/d2limitUpdateForAn";
                }

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // A response without a "Result" key throws here and is reported by the catch.
                    if (ret["Result"].ToString() == "Success")
                    {
                        if (dimension == 1)
                        {
                            // double.Parse with default styles accepts group separators, so a box
                            // showing "150,000" (as GetInitFormData formats it in a culture using
                            // comma grouping) parses to 150000.
                            Globals.D2ALIMIT = double.Parse(txtLimit.Text);
                        }
                        else if (dimension == 2)
                        {
                            Globals.D2BLIMIT = double.Parse(txtLimit.Text);
                        }
                        else if (dimension == 3)
                        {
                            Globals.D3LIMIT = double.Parse(txtLimit.Text);
                        }
                        var task3 = LoadAdminLists();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Main load path, sending the dimension and user id. Any missing key or bad number in the
        /// response throws and goes to the catch, which resets the form and shows the message.
        /// </summary>
        private async Task GetInitFormData()
        {
            try
            {
                IsLoading = true;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                JObject parameter = JObject.FromObject(new
                {
                    dimension = dimension,
                    Userunkid = User.Userunkid,
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new System.Net.Http.StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/getInitFormDataForCustomer";

                var response = await Globals.httpClient.PostAsync(url, data);
                // The body is read even for an error status. A non-JSON body then fails in
                // JObject.Parse and ends in the catch.
                var result = response.Content.ReadAsStringAsync().Result;
                JObject jdata = JObject.Parse(result);
                // An empty object skips all period handling but still falls through to the form
                // reset below.
                if (jdata.Count > 0)
                {
                    // PeriodData is turned back into a string and re-parsed so its fields can be
                    // read as their own JObject.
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

                    // Only period type "c" is handled. Any other type closes the form, and the
                    // reset after this block still runs.
                    if (periodtype == "c")
                    {
                        DateTime CurTime = DateTime.Parse(jdata["CurrentTime"].ToString());
                        // Example with start 10:00, end 16:00 and status 0: at 12:00 entry opens
                        // and the timer starts, at 17:00 the entry tab is removed, and at 09:00 it
                        // counts as before-operation. In the window with a status other than 0 or
                        // 1, the last branch (before-operation) is taken as well.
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

                        // With OpenBreak set to 1 the limits are shown and held as zero. Otherwise
                        // the limit box is formatted with grouping, e.g. 150000 becomes "150,000".
                        if (Globals.OpenBreak == 1)
                        {
                            txtLimit.Text = "0";
                            limit = 0;
                            AgentLimit = 0;
                        }
                        else
                        {
                            txtLimit.Text = double.Parse(jdata["Limit"].ToString()).ToString("#,##0");
                            limit = double.Parse(jdata["Limit"].ToString());
                            AgentLimit = double.Parse(jdata["AgentLimit"].ToString());
                        }
                        JArray UserData = JArray.Parse(jdata["UserData"].ToString());
                        UserAvalBalance = double.Parse(jdata["UserAvalBalance"].ToString());
                        AgentAvalBalance = double.Parse(jdata["AgentAvalBalance"].ToString());
                        // HotPer sets User.UserD3Per first, and any UserData row then overwrites
                        // it with that row's D3Per.
                        User.UserD3Per = double.Parse(jdata["HotPer"].ToString());

                        // Each row overwrites the same customer and User fields, so only the last
                        // row's values remain. crlimit is read as an int for User and as a double
                        // for customer.
                        foreach (JObject udata in UserData)
                        {
                            User.DebitUser = int.Parse(udata["debituser"].ToString());
                            User.UserCreditLimit = int.Parse(udata["crlimit"].ToString());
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
                        // A value of exactly 1 turns the option on, and any other value turns it
                        // off. The same holds for printing the voucher.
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
                        LoadHotListGrid(HotData);
                        LoadBlockListGrid(BlockData);
                        // The list combo is bound to a single entry for the current user, so
                        // listings here are limited to that user. cboCustomer is not bound in this
                        // method.
                        comboLstUsers = new List<ComboUser>();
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

                        // Called after the period, limits, balances and customer fields above are
                        // assigned, so these calls see this response's values.
                        CheckPeriodData(PeriodData);
                        InitAvalBalance();
                        ShowCustomerInfo();
                        cboCustomer.Focus();
                    }
                    else
                    {
                        Close();
                    }
                }
                // Runs for both non-empty and empty responses, and puts the remark box back to the
                // user name for the next entry.
                ClearForNewSave();
                txtRemark.Text = User.UserName;
                flagsave = false;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                dgvCurrent.Cursor = Cursors.Default;
                IsLoading = false;
            }
            catch (Exception ex)
            {
                // Error path: it repeats the reset and restores the cursor so the form stays
                // usable, but it does not reset the grid's cursor.
                MessageBox.Show(ex.Message);
                ClearForNewSave();
                txtRemark.Text = User.UserName;
                flagsave = false;
                IsLoading = false;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
    }
}
