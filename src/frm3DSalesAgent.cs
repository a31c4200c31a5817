/*
 * Runs a Windows Forms screen for entering and listing 3D sales, with a panel that sets the limit.
 * The class fields hold the period, balance and combo-list state that the handlers share. The Load
 * handler starts the initial data fetch without awaiting it, then sets the title, the limit box
 * and which buttons and columns are visible from the logged-in user's access. Each server call
 * posts JSON through the shared Globals.httpClient, waits for the response, and binds the result
 * to combos or grids on the UI thread. The customer combos must be loaded first: that step clears
 * IsLoading and decides whether txtCode is enabled.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frm3DSalesAgent : Form
    {
        /// <summary>
        /// Selects both the limit endpoint and the Globals limit field that UpdateLimit writes: 1,
        /// 2 or 3. Any other value leaves the URL empty. It is public, so a caller can change it
        /// before the form is used.
        /// </summary>
        public int dimension = 3;
        /// <summary>
        /// Sent as the Period parameter when the sales list is fetched. It stays 0 unless code
        /// elsewhere changes it.
        /// </summary>
        int period = 0;
        string perioddesc = "";
        int unkid = 0;
        
        Customer customer = new Customer();
        /// <summary>
        /// Bound to cboCustomer when the user is not a Customer: the server list with the current
        /// user added at the end.
        /// </summary>
        List<ComboUser> comboUsers = new List<ComboUser>();

        DateTime PeriodStartTime;
        DateTime PeriodEndTime;
        DateTime PeriodAdminEndTime;
        DateTime PeriodStartDate;
        DateTime PeriodEndDate;
        string periodtype = "";

        bool flagsave = false;
        /// <summary>
        /// Set to true in the Load handler and back to false only after a customer combo list has
        /// been bound successfully. A failed load leaves it true.
        /// </summary>
        bool IsLoading = false;

        double AvalBalance = 0;
        double CusBalance = 0;
        double CusAvalBalance = 0;
        double CodeSalesAmount = 0;
        double PrevBalance = 0;
        double CusLimit = 0;
        double CurSalesAmt = 0;
        double limit = 0;

        bool IsAgentEntry = false;
        double AgentAvalBalance = 0;
        double AgentBalance = 0;
        double AgentSalesAmount = 0;

        double UserBalance = 0;
        double UserSalesAmount = 0;
        double UserAvalBalance = 0;

        bool isb4OperationTime = false;
        bool isOperationTime = false;

        /// <summary>
        /// CheckPeriodData declares locals with these same three names, so it reads the flags
        /// without writing these fields.
        /// </summary>
        int PeriodStatus = 0;
        int PeriodSuspend = 0;
        int PeriodIsOver = 0;

        /// <summary>
        /// comboLstUsers feeds cboLstCustomer and includes the renamed "All Member" entry.
        /// comboSMSUsers gets the same users but leaves that entry out.
        /// </summary>
        List<ComboUser> comboLstUsers = new List<ComboUser>();
        List<ComboUser> comboSMSUsers = new List<ComboUser>();

        /// <summary>
        /// InputSMS, RefNo and PrevUserunkid are not read or written in the methods shown here;
        /// they only start at false, an empty string and 0.
        /// </summary>
        bool InputSMS = false;
        string RefNo = "";
        int PrevUserunkid = 0;

        /// <summary>
        /// Holders for JSON user, list, hot, ledger and print data, and a list of code amounts.
        /// Each starts empty rather than null, so it can be enumerated before any load.
        /// </summary>
        JObject UserInfo = new JObject();
        JArray UserListData = new JArray();
        JArray UserHotData = new JArray();
        JArray UserLedgerData = new JArray();
        JArray PrintData = new JArray();
        List<CodeAmountForSMS> TmpHotList = new List<CodeAmountForSMS>();

        private System.ComponentModel.IContainer components = null;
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
        private Label label10;
        private TextBox txtLedgerTotal;
        private Label label11;
        private TextBox txtOverTotal;
        private ImageList imageList2;
        private Button button2;
        private Label lblBalance;
        private Button button6;
        private Button button7;
        private Button cmdD33;
        private Button cmdD32;
        private Button cmdSMSLedger;
        private Label lblCodeTotal;
        private TextBox txtCodeTotal;
        private Panel panel27;
        private TabControl tabControl3;
        private TabPage tabPage1;
        private TableLayoutPanel tableLayoutPanel6;
        private Panel panel13;
        private DataGridView dgvHot;
        private DataGridViewTextBoxColumn colHotCode;
        private DataGridViewTextBoxColumn colHotAmount;
        private Panel panel28;
        private Label label6;
        private TextBox txtHotTotal;
        private TabPage tabPage3;
        private TableLayoutPanel tableLayoutPanel10;
        private Panel panel15;
        private DataGridView dgvBlock;
        private DataGridViewTextBoxColumn colBlockCode;
        private DataGridViewTextBoxColumn colBlockAmount;
        private Panel panel30;
        private Label label7;
        private TextBox txtBlockTotal;
        private DataGridView dgvActiveUsers;
        private DataGridViewTextBoxColumn colAUSrNo;
        private DataGridViewTextBoxColumn colAUUserName;
        private DataGridViewTextBoxColumn colAUQty;
        private DataGridViewTextBoxColumn colAUAmount;
        private DataGridViewTextBoxColumn colAUUserUnkid;
        private Button cmdNew;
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
        private DataGridViewTextBoxColumn colLstAgentUnkid;
        private DataGridViewTextBoxColumn colLstRowid;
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

        public frm3DSalesAgent()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The returned task is stored but not awaited, so every line below runs while
        /// GetInitFormData may still be in flight. Anything it sets can overwrite these values
        /// later.
        /// </summary>
        private void frmD2Sales_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            Task InitFormData = GetInitFormData();
            lblTotalPercent.Text = "";
            lblPercent.Text = "";
            lblCountDownTimer.Text = "";
            General.SetLogoPic(picLogo);
            IsLoading = true;
            lblTitle.Text = "3D " + User.UserName;
            this.Text = "3D " + User.UserName;
            // Shows the user's 3D limit with thousands separators and no decimals; 150000 becomes
            // "150,000". The same value is kept in limit.
            txtLimit.Text = String.Format("{0:#,0}", User.UserD3Break);
            limit = User.UserD3Break;

            cmdD32.Text = Globals.Dimension4Desc;
            // A zero access flag hides the matching dimension button. Any non-zero value shows it.
            // cmdD33 follows the same rule below.
            if (User.UserD32Access == 0)
            {
                cmdD32.Visible = false;
            }
            else
            {
                cmdD32.Visible = true;
            }

            if (User.UserD33Access == 0)
            {
                cmdD33.Visible = false;
            }
            else
            {
                cmdD33.Visible = true;
            }
            // Admin and Owner users do not see the commission and factor columns of the
            // current-entry grid. Every other user type sees them.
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

            // Code entry starts disabled. LoadComboCustomer enables it only for Customer users,
            // whose customer is fixed.
            txtCode.Enabled = false;
        }

        /// <summary>
        /// Ends entry for the session by removing the entry tab and stopping the countdown timer.
        /// The other tabs stay usable.
        /// </summary>
        private void TimeOutFunction()
        {
            tabControl1.TabPages.Remove(tabEntry);
            timer1.Enabled = false;
        }
        
        /// <summary>
        /// Reads three integer flags from the period JSON. If a key is missing or its value is not
        /// an integer, int.Parse or ToString throws, and nothing here catches it. Each flag is
        /// tested on its own and only the value 1 acts. If several flags are 1, several notices
        /// appear in order (over time, suspended, closed) and TimeOutFunction runs once for each.
        /// </summary>
        private void CheckPeriodData(JObject data)
        {
            int PeriodStatus = 0;
            int PeriodSuspend = 0;
            int PeriodIsOver = 0;

            PeriodStatus = int.Parse(data["PeriodStatus"].ToString());
            PeriodSuspend = int.Parse(data["PeriodSuspend"].ToString());
            PeriodIsOver = int.Parse(data["PeriodIsOver"].ToString());
            string smsg = "";

            string msg = "";

            // Caption shared by all three message boxes. smsg holds the two-line body for
            // whichever flag fired.
            msg = "အကြောင်းကြားစာ";

            if (PeriodIsOver == 1)
            {
                smsg = "လုပ်ငန်းချိန်ကျော်လွန်သွားပါသဖြင့် ဆက်ထိုး၍ မရတော့ပါ။" + Environment.NewLine;
                smsg = smsg + "လုပ္ငန္းခ်ိန္ေက်ာ္လြန္သြားပါသျဖင့္ ဆက္ထိုး၍ မရေတာ့ပါ။";

                System.Windows.Forms.MessageBox.Show(smsg, msg);
                TimeOutFunction();
            }
            if (PeriodSuspend == 1)
            {
                smsg = "ပြုပြင်စရာများရှိပါသဖြင့် လုပ်ငန်းခဏရပ်ထားပါသည်။ လက်တလောတွင် ထိုး၍မရနိုင်သေးပါ။ ကျေးဇူးတင်ပါသည်။" + Environment.NewLine;
                smsg = smsg + "ျပဳျပင္စရာမ်ားရွိပါသျဖင့္ လုပ္ငန္းခဏရပ္ထားပါသည္။ လက္တေလာတြင္ ထိုး၍မရနိုင္ေသးပါ။ ေက်းဇူးတင္ပါသည္။";
                System.Windows.Forms.MessageBox.Show(smsg, msg);
                TimeOutFunction();
            }
            if (PeriodStatus == 1)
            {
                smsg = "လုပ်ငန်းပိတ်သိမ်းပြီးဖြစ်ပါသဖြင့် ထိုး၍မရနိုင်တော့ပါ။ ကျေးဇူးတင်ပါသည်။" + Environment.NewLine;
                smsg = smsg + "လုပ္ငန္းပိတ္သိမ္းျပီးျဖစ္ပါသျဖင့္ ထိုး၍မရနိုင္ေတာ့ပါ။ ေက်းဇူးတင္ပါသည္။";
                System.Windows.Forms.MessageBox.Show(smsg, msg);
                TimeOutFunction();
            }
        }

        /// <summary>
        /// Starts the hot, ledger and over list loads together and returns at once without awaiting
        /// them. Their order of completion is not fixed, and an exception inside one is not seen
        /// here.
        /// </summary>
        private void LoadList()
        {
            Task LoadHot = LoadHotList();
            Task LoadLedger = LoadLedgerNumberList();
            Task LoadOver = LoadOverList();
        }

        /// <summary>
        /// Posts the current user's unkid to fetch the agent's customer list, then fills both
        /// customer combos. The branch depends on the user type, not on the response.
        /// </summary>
        private async Task LoadComboCustomer()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    UserUnkid = User.Userunkid
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");
                string url = "";

                url = Globals.BaseURL + "admin/getAgentComboCustomerListWithSelect";

                // The Accept header is cleared and set again on the shared client, so it applies
                // to every later request made through Globals.httpClient.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // Blocks on the POST through .Result. EnsureSuccessStatusCode throws on a non-2xx
                // status, the catch shows the message, and IsLoading stays true.
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();

                string result = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // A Customer user ignores the server's list: both combos get one entry for the
                    // user, are preselected and locked, and code entry is enabled. GetCustomerInfo
                    // is then started without being awaited.
                    if (User.UserType == UserType.Customer)
                    {
                        comboLstUsers = new List<ComboUser>();
                        comboSMSUsers = new List<ComboUser>();
                        var cbouser = new ComboUser();
                        cbouser.unkid = User.Userunkid;
                        cbouser.username = User.UserName;
                        comboLstUsers.Add(cbouser);
                        comboSMSUsers.Add(cbouser);
                        // Both combos are bound to the same list object. Under the form's
                        // BindingContext they share one CurrencyManager, so changing the selection
                        // in one moves the other.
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
                        Task CusInfo = GetCustomerInfo();
                    }
                    else
                    {
                        comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(result);

                        comboLstUsers = new List<ComboUser>();
                        comboSMSUsers = new List<ComboUser>();
                        var cbouser = new ComboUser();

                        cbouser = new ComboUser();
                        cbouser.unkid = User.Userunkid;
                        cbouser.username = User.UserName;
                        // Adds the logged-in user to the end of the server list, so an agent can
                        // also enter sales under their own name.
                        comboUsers.Add(cbouser);

                        foreach (ComboUser row in comboUsers)
                        {
                            cbouser = new ComboUser();
                            cbouser.unkid = row.unkid;
                            // Renames the placeholder entry for the list filter and keeps it out
                            // of the SMS list. For example, server rows [Select Member, A] plus
                            // self B give comboLstUsers [All Member, A, B] and comboSMSUsers [A,
                            // B].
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

                        // cboCustomer keeps the original names, including "Select Member", while
                        // cboLstCustomer uses the separate renamed copy.
                        cboCustomer.DataSource = comboUsers;
                        cboCustomer.ValueMember = "unkid";
                        cboCustomer.DisplayMember = "username";

                        cboLstCustomer.DataSource = comboLstUsers;
                        cboLstCustomer.ValueMember = "unkid";
                        cboLstCustomer.DisplayMember = "username";
                        // For agents, code entry stays disabled and focus goes to the customer
                        // combo, so a customer is chosen first.
                        txtCode.Enabled = false;
                        cboCustomer.Focus();

                    }
                    IsLoading = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Fetches the sales list for the logged-in agent and period, optionally filtered by code,
        /// and rebuilds dgvLst. A rows subtotal is added after each group, and the grand and code
        /// totals are filled in.
        /// </summary>
        private async Task LoadSalesListForCustomer()
        {
            try
            {
                // Throws when cboLstCustomer has no selection, because SelectedValue is then null.
                // The catch below shows the message.
                int user = int.Parse(cboLstCustomer.SelectedValue.ToString());
                JObject parameter = JObject.FromObject(new
                {
                    AgentUnkid = User.Userunkid,
                    LstCode = txtLstCode.Text,
                    Period = period,
                    AgentNoDeleteforUser = User.UserTUserunkid
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "d2/getListForCustomerForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();

                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // An empty response body leaves the grid and totals exactly as they were.
                    if (resp.ToString() != "")
                    {
                        List<LstGridDetail> lstGridDetails = JsonConvert.DeserializeObject<List<LstGridDetail>>(resp);
                        if (lstGridDetails.Count > 0)
                        {
                            // The grid is hidden while rows are cleared and added, then shown
                            // again once the rebuild is finished.
                            dgvLst.Visible = false;
                            dgvLst.Rows.Clear();

                            int i = 0;
                            double codetotal = 0;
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

                            // Expects rows to arrive grouped by refno and then by username. A
                            // subtotal row is written when the refno changes, or when the refno
                            // stays the same but the username changes. i is the serial number
                            // within a group and resets to 1 at each break. r alternates 1, 0, 1…
                            // over all rows and never resets. For example,
                            // (R1,a,100),(R1,a,200),(R2,a,50) gives the subtotal R1 with 2 rows
                            // and 300 when the third row arrives, then R2 with 1 row and 50 after
                            // the loop, and a grand total of 350.
                            foreach (LstGridDetail row in lstGridDetails)
                            {
                                i = i + 1;
                                cnt = cnt + 1;
                                r = cnt % 2;

                                refno = row.refno;
                                username = row.username;
                                // The prevrefno != "" check stops the first row from closing an
                                // empty group before any row has been added.
                                if (refno != prevrefno && prevrefno != "")
                                {
                                    AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);

                                    Qty = 0;
                                    Amt = 0;
                                    i = 1;
                                }
                                else if (refno == prevrefno & username != prevusername)
                                {
                                    AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);

                                    Qty = 0;
                                    Amt = 0;
                                    i = 1;
                                }
                                prevusername = row.username;
                                prevrefno = row.refno;
                                AddLstGridRow(row, r, i);
                                TAmt = TAmt + row.amount;
                                TQty = TQty + 1;

                                Amt = Amt + row.amount;
                                // The code total adds each row's price, not its amount, so it can
                                // differ from the grand total shown in txtLstTotal.
                                codetotal = codetotal + row.price;
                                Qty = Qty + 1;
                            }


                            // Closes the last group, because the loop writes a subtotal only when
                            // a following row changes the key.
                            AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);

                            txtLstTotal.Text = TAmt.ToString("#,##0");

                            // The code total and its label appear only while a filter code is
                            // typed. The label then shows the code itself.
                            if (txtLstCode.Text.Length > 0)
                            {
                                lblCodeTotal.Text = txtLstCode.Text;
                                txtCodeTotal.Text = codetotal.ToString("#,##0");
                                lblCodeTotal.Visible = true;
                                txtCodeTotal.Visible = true;
                            }
                            else
                            {
                                lblCodeTotal.Visible = false;
                                txtCodeTotal.Visible = false;
                            }

                            dgvLst.Visible = true;
                        }
                        else
                        {
                            // A successful empty list clears the grid so that rows from an earlier
                            // filter do not stay on screen.
                            dgvLst.Visible = false;
                            dgvLst.Rows.Clear();
                            dgvLst.Visible = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Binds cboLstCustomer to the server's "with all" customer list fetched by GET. The local
        /// comboUsers hides the field of the same name, so the field is left as it was.
        /// </summary>
        private async Task LoadComboLstCustomer()
        {
            try
            {
                string url = Globals.BaseURL + "admin/getAgentComboCustomerListWithAll";
                // The Accept header is added here without clearing it first, unlike in the POST
                // methods.
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = await Globals.httpClient.GetAsync(url);
                // The body is read before the status check, so a failing status throws only after
                // the content has been read. Clearing response.Headers affects only this response,
                // not the shared client.
                string result = response.Content.ReadAsStringAsync().Result;
                response.EnsureSuccessStatusCode();
                response.Headers.Clear();

                List<ComboUser> comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(result); ;

                cboLstCustomer.DataSource = comboUsers;
                cboLstCustomer.ValueMember = "unkid";
                cboLstCustomer.DisplayMember = "username";

                IsLoading = false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Posts the limit box's raw text to the endpoint for the current dimension. On a "Success"
        /// reply, it stores the parsed value in the matching Globals limit and reloads the admin
        /// lists.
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
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");
                string url = "";
                // 1 maps to the d2a endpoint, 2 to d2b and 3 to d3. The same mapping chooses the
                // Globals field written after success.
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
                    url = Globals.BaseURL + "config/d3limitUpdateForAn";
                }
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();

                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // If the reply has no Result key, the ToString call throws and the catch shows
                    // the message. Any other Result text leaves Globals unchanged without a
                    // message.
                    if (ret["Result"].ToString() == "Success")
                    {
                        if (dimension == 1)
                        {
                            // double.Parse runs only after the server has accepted the text. If it
                            // cannot read the text, it throws here, so the server is updated but
                            // Globals is not.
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
                        // Reloads the admin lists without awaiting, so the method returns before
                        // they finish.
                        Task LoadList = LoadAdminLists();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
