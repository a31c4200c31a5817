/*
 * Runs an admin cover-entry window. On load it sets its title, limit text and colours from the
 * dimension and PeriodType fields, then posts one request to the server for the current period,
 * the ledger, over and hot lists, the user list and both customer combo lists, and fills the form
 * from the reply. The period times, PeriodStatus and the current time in the Myanmar Standard Time
 * zone together decide whether the entry tab is shown and the countdown timer runs. GetPeriodInfo
 * and LoadComboCustomer each redo part of that load on their own, and UpdateLimit posts a new
 * limit and reloads the admin lists after a "Success" reply. IsLoading is raised while a load runs
 * and lowered when the reply has been applied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    public partial class frmD2SalesCover : Form
    {
        private frm2DLedgerNew frm2dldgernew;
        private frm2DLedger frm2dledger;

        /// <summary>
        /// Server period id, taken from the "period" value of the reply in GetInitFormData or
        /// GetPeriodInfo; stays 0 until a reply has been applied.
        /// </summary>
        private int period = 0;
        private string perioddesc = "";
        private int unkid = 0;

        /// <summary>
        /// InitForm treats every value other than 1 as the second kind, so 3 gets the B titles and
        /// limits there, while UpdateLimit has its own branch for 3.
        /// </summary>
        public int dimension = 1; //1 2D 2 2DB, 3 3D
        /// <summary>
        /// Chooses the title, limit, colours and limit-update URL. It is read before load and then
        /// overwritten by the server's period type, so later calls such as UpdateLimit use the
        /// server's value, not the caller's.
        /// </summary>
        public int PeriodType = 0;
        /// <summary>
        /// Sent as "newchannel" in the GetInitFormData request body and not read anywhere else
        /// here.
        /// </summary>
        public int NewChannel = 0;
        private string periodtypeDesc = "";
        /// <summary>
        /// The server's "ptype" code, a string kept apart from the integer PeriodType.
        /// GetInitFormData fills the form only when it is "c" and closes the form otherwise;
        /// GetPeriodInfo handles "c", "a" and any other value differently.
        /// </summary>
        private string periodtype = "";
        /// <summary>
        /// PeriodStartTime and PeriodAdminEndTime bound the window that is tested against the
        /// zone-converted current time; inside it, with PeriodStatus 0, the entry tab is shown.
        /// </summary>
        private DateTime PeriodStartTime;
        private DateTime PeriodEndTime;
        private DateTime PeriodAdminEndTime;
        private DateTime PeriodStartDate;
        private DateTime PeriodEndDate;


        private bool flagsave = false;
        /// <summary>
        /// Set true by the Load handler, InitForm and GetInitFormData before server calls, and set
        /// false once a reply has been applied or GetInitFormData has caught an error.
        /// </summary>
        private bool IsLoading = false;
        private Customer customer = new Customer();
        /// <summary>
        /// List-combo source. LoadComboCustomer builds it from comboUsers, and GetInitFormData
        /// takes it straight from the reply.
        /// </summary>
        private List<ComboUser> comboLstUsers;
        /// <summary>
        /// Same entries as the list combo minus its catch-all entry ("All Cover" or "All Agent",
        /// depending on which method filled it).
        /// </summary>
        private List<ComboUser> comboSMSUsers;
        /// <summary>
        /// Holds the raw UserListData array from the last GetInitFormData reply; starts empty.
        /// </summary>
        private JArray UserListData = new JArray();

        /// <summary>
        /// PeriodSuspend and PeriodIsOver are parsed from the GetInitFormData reply and stay 0
        /// until then.
        /// </summary>
        private int PeriodSuspend = 0;
        private int PeriodIsOver = 0;

        private bool IsPrepareForSMS = false;
        private bool IsPrepareForOverSMS = false;

        private int TransType = 0;
        private int TransIO = 0;
        private double AvalBalance = 0d;
        private double CusBalance = 0d;
        private double CusAvalBalance = 0d;
        /// <summary>
        /// 0 allows entry inside the time window, and 1 closes entry at once. Any other value is
        /// sent to the before-start branch by the window test and then has its entry tab removed in
        /// GetInitFormData's final check.
        /// </summary>
        private int PeriodStatus = 0;
        /// <summary>
        /// Set by the window test: isOperationTime means inside the window with status 0, and
        /// isb4OperationTime means neither inside nor closed.
        /// </summary>
        private bool isb4OperationTime = false;
        private bool isOperationTime = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox txtLimit;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.ComboBox cboCustomer;
        private System.Windows.Forms.DataGridView dgvCurrent;
        private System.Windows.Forms.Label lblUserUnit;
        private System.Windows.Forms.TextBox txtLstCode;
        private System.Windows.Forms.ComboBox cboLstCustomer;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.DataGridView dgvLst;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button cmdLstRefresh;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.DataGridView dgvHot;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.DataGridView dgvLedger;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.DataGridView dgvOver;
        private System.Windows.Forms.CheckBox chkPrintVoucher;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabEntry;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.CheckBox chkSMS;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblCountDownTimer;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLstTotal;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Button cmdRefreshAll;
        private System.Windows.Forms.Label lblTotalPercent;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLedgerCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLedgerAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHotCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHotAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOverCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOverAmount;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCurrentTotal;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtLedgerTotal;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtOverTotal;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstSrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstRefNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstAgent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn collstCommission;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstFactor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstUserUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstUnkid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstRowid;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHotTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentSrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentCodeDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentCommission;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentFactor;
        private System.Windows.Forms.DataGridViewLinkColumn colCurrentAction;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBuyTotal;
        private System.Windows.Forms.Label lblCodeTotal;
        private System.Windows.Forms.TextBox txtSalesTotal;
        private System.Windows.Forms.Button cmdLedgerSMS;
        private System.Windows.Forms.Button cmdChangePeriod;
        private System.Windows.Forms.ComboBox cboAgentCustomer;
        private System.Windows.Forms.CheckBox chkSarList;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtCreatedBy;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn colg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf0;
        private System.Windows.Forms.DataGridViewTextBoxColumn col0;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf3;
        private System.Windows.Forms.DataGridViewTextBoxColumn col3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf4;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf5;
        private System.Windows.Forms.DataGridViewTextBoxColumn col5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf6;
        private System.Windows.Forms.DataGridViewTextBoxColumn col6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf7;
        private System.Windows.Forms.DataGridViewTextBoxColumn col7;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf8;
        private System.Windows.Forms.DataGridViewTextBoxColumn col8;
        private System.Windows.Forms.DataGridViewTextBoxColumn colf9;
        private System.Windows.Forms.DataGridViewTextBoxColumn col9;
        private System.Windows.Forms.Button cmdNew;

        /// <summary>
        /// Builds the designer controls only; data loading waits for the Load event.
        /// </summary>
        public frmD2SalesCover()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the icon and logo, raises IsLoading and hands off to InitForm, which starts the
        /// server load without waiting for it.
        /// </summary>
        private void frmD2Sales_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            General.SetLogoPic(picLogo);
            this.IsLoading = true;
            InitForm();
        }

        /// <summary>
        /// Entry-combo source, replaced by LoadComboCustomer's download or by CoverEntryComboData
        /// in GetInitFormData.
        /// </summary>
        List<ComboUser> comboUsers = new List<ComboUser>();

        /// <summary>
        /// Gives the form a title, limit and colours from the caller's dimension and PeriodType
        /// before any server data arrives, clears old entries, then starts GetInitFormData. The
        /// reply can change the title and limit again, so what is set here is only shown until it
        /// arrives.
        /// </summary>
        private void InitForm()
        {
            IsLoading = true;
            lblTotalPercent.Text = "";
            lblPercent.Text = "";
            lblCountDownTimer.Text = "";
            // For dimension 1, PeriodType 1 and 2 have their own title and limit, and every other
            // type falls back to the PeriodType13Desc2 title with D211LIMIT. Every other dimension
            // uses the B limits, with type 1 apart from the rest.
            if (dimension == 1)
            {
                if (PeriodType == 1)
                {
                    lblTitle.Text = Globals.PeriodType11Desc + " -Cover";
                    this.Text = Globals.PeriodType11Desc + " -Cover";
                    // "{0:#,0}" groups thousands without decimals, so 150000 shows as 150,000.
                    // UpdateLimit reads this text back with double.Parse, whose default number
                    // style accepts the group separator of the current culture.
                    txtLimit.Text = String.Format("{0:#,0}", Globals.D2ALIMIT);
                }

                else if (PeriodType == 2)
                {
                    lblTitle.Text = Globals.PeriodType12Desc + " -Cover";
                    this.Text = Globals.PeriodType12Desc + " -Cover";
                    txtLimit.Text = String.Format("{0:#,0}", Globals.D2ABLIMIT);
                }
                else
                {
                    lblTitle.Text = Globals.PeriodType13Desc2 + " -Cover";
                    this.Text = Globals.PeriodType13Desc2 + " -Cover";
                    txtLimit.Text = String.Format("{0:#,0}", Globals.D211LIMIT);
                }
            }
            else
            {
                if (PeriodType == 1)
                {
                    lblTitle.Text = Globals.PeriodType21Desc + " -Cover";
                    this.Text = Globals.PeriodType21Desc + " -Cover";
                    txtLimit.Text = String.Format("{0:#,0}", Globals.D2BLIMIT);
                }

                else
                {
                    lblTitle.Text = Globals.PeriodType22Desc + " -Cover";
                    this.Text = Globals.PeriodType22Desc + " -Cover";
                    txtLimit.Text = String.Format("{0:#,0}", Globals.D2BBLIMIT);
                }
            }

            // Commission and factor columns are hidden for admin and owner users and shown for
            // every other user type.
            if (User.UserType == UserType.Admin || User.UserType == UserType.Owner)
            {
                this.dgvCurrent.Columns["colCurrentCommission"].Visible = false;
                this.dgvCurrent.Columns["colCurrentFactor"].Visible = false;
            }
            else
            {
                this.dgvCurrent.Columns["colCurrentCommission"].Visible = true;
                this.dgvCurrent.Columns["colCurrentFactor"].Visible = true;
            }


            // PeriodType 1 gets MistyRose panels and a Plum switch button, and every other type
            // gets the reverse. The button label names the other period type of the same dimension
            // followed by a fixed suffix, e.g. type 1 in dimension 1 shows the PeriodType12Desc
            // name.
            if (PeriodType == 1)
            {
                panel14.BackColor = Color.MistyRose;
                panel23.BackColor = Color.MistyRose;
                panel7.BackColor = Color.MistyRose;
                cmdChangePeriod.BackColor = Color.Plum;
                if (dimension == 1)
                {
                    cmdChangePeriod.Text = Globals.PeriodType12Desc + " သို့ဝင်ရန်";
                }
                else
                {
                    cmdChangePeriod.Text = Globals.PeriodType22Desc + " သို့ဝင်ရန်";
                }
            }
            else
            {
                panel14.BackColor = Color.Plum;
                panel23.BackColor = Color.Plum;
                panel7.BackColor = Color.Plum;
                cmdChangePeriod.BackColor = Color.MistyRose;
                if (dimension == 1)
                {
                    cmdChangePeriod.Text = Globals.PeriodType11Desc + " သို့ဝင်ရန်";
                }
                else
                {
                    cmdChangePeriod.Text = Globals.PeriodType21Desc + " သို့ဝင်ရန်";
                }
            }


            ClearForNewSave();
            // The list grid is emptied here, before the request starts, so rows from an earlier
            // load are gone even if the request fails.
            dgvLst.Rows.Clear();
            // Not awaited: InitForm and the Load handler return while the request is still
            // running, and IsLoading stays true until GetInitFormData applies the reply or catches
            // an error.
            Task task = GetInitFormData();
        }

        /// <summary>
        /// Starts the hot, ledger-number and over list loads one after another without awaiting any
        /// of them, so the method returns at once and the three may finish in any order.
        /// </summary>
        private void LoadList()
        {
            Task hotlist = LoadHotList();
            Task numberlist = LoadLedgerNumberList();
            Task overlist = LoadOverList();
        }

        /// <summary>
        /// Downloads the cover customer list and derives two more lists from it. The list-combo
        /// copy renames the "Select Cover" placeholder to "All Cover", and the SMS list leaves it
        /// out, e.g. [Select Cover, A, B] gives [All Cover, A, B] and [A, B]. Errors are shown in a
        /// message box and leave IsLoading unchanged.
        /// </summary>
        private async Task LoadComboCustomer()
        {
            try
            {
                string url = Globals.BaseURL + "user/getCoverCustomerListWithSelect";
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = await Globals.httpClient.GetAsync(url);
                string result = response.Content.ReadAsStringAsync().Result;
                response.EnsureSuccessStatusCode();
                response.Headers.Clear();
                comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(result);

                comboLstUsers = new List<ComboUser>();
                comboSMSUsers = new List<ComboUser>();
                foreach (ComboUser row in comboUsers)
                {
                    // New objects are made instead of reusing each row, so renaming the
                    // placeholder does not touch the entry in comboUsers that the entry combo
                    // still shows as "Select Cover".
                    ComboUser cbouser = new ComboUser();
                    cbouser.unkid = row.unkid;
                    // The match is exact and case-sensitive; any other spelling is treated as a
                    // normal customer and goes into both derived lists.
                    if (row.username == "Select Cover")
                    {
                        cbouser.username = "All Cover";
                        comboLstUsers.Add(cbouser);
                    }
                    else
                    {
                        cbouser.username = row.username;
                        comboLstUsers.Add(cbouser);
                        comboSMSUsers.Add(cbouser);
                    }
                }

                this.cboCustomer.DataSource = (List<ComboUser>)comboUsers;
                this.cboCustomer.ValueMember = "unkid";
                this.cboCustomer.DisplayMember = "username";

                this.cboLstCustomer.DataSource = (List<ComboUser>)comboLstUsers;
                this.cboLstCustomer.ValueMember = "unkid";
                this.cboLstCustomer.DisplayMember = "username";
                // Reached only when every step above succeeds; an exception skips it.
                IsLoading = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Posts the limit text to the config endpoint chosen by dimension and PeriodType and
        /// reloads the admin lists when the reply's Result is "Success". For example, dimension 1
        /// with PeriodType 4 posts to d212limitUpdateForAn, dimension 2 with any type other than 1
        /// posts to d2bblimitUpdateForAn, and dimension 3 ignores PeriodType.
        /// </summary>
        private async Task UpdateLimit()
        {
            try
            {
                // double.Parse throws on text that is not a number, such as an empty box, so the
                // catch shows the message and nothing is posted.
                JObject parameter = JObject.FromObject(new
                {
                    limit01 = double.Parse(txtLimit.Text)
                });

                string para = Newtonsoft.Json.JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");

                // For a dimension outside 1 to 3, or dimension 1 with a PeriodType outside 1 to 8,
                // no branch matches and url stays empty.
                string url = "";
                if (dimension == 1)
                {
                    if (PeriodType == 1)
                    {
                        url = Globals.BaseURL + "config/d2alimitUpdateForAn";
                    }
                    else if (PeriodType == 2)
                    {
                        url = Globals.BaseURL + "config/d2ablimitUpdateForAn";
                    }
                    else if (PeriodType == 3)
                    {
                        url = Globals.BaseURL + "config/d211limitUpdateForAn";
                    }
                    else if (PeriodType == 4)
                    {
                        url = Globals.BaseURL + "config/d212limitUpdateForAn";
                    }
                    else if (PeriodType == 5)
                    {
                        url = Globals.BaseURL + "config/d213limitUpdateForAn";
                    }
                    else if (PeriodType == 6)
                    {
                        url = Globals.BaseURL + "config/d214limitUpdateForAn";
                    }
                    else if (PeriodType == 7)
                    {
                        url = Globals.BaseURL + "config/d215limitUpdateForAn";
                    }
                    else if (PeriodType == 8)
                    {
                        url = Globals.BaseURL + "config/d216limitUpdateForAn";
                    }
                }
                else if (dimension == 2)
                {
                    if (PeriodType == 1)
                    {
                        url = Globals.BaseURL + "config/d2blimitUpdateForAn";
                    }
                    else
                    {
                        url = Globals.BaseURL + "config/d2bblimitUpdateForAn";
                    }
                }
                else if (dimension == 3)
                {
                    url = Globals.BaseURL + "config/d3limitUpdateForAn";
                }
                // Accept is cleared before the add so that repeated calls on the shared client do
                // not stack the same header.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // Throws on any non-success status, so the catch reports it and the
                // IsSuccessStatusCode test below is reached only for successful replies.
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // Lists reload only on exactly "Success"; any other Result is dropped with no
                    // message.
                    if (ret["Result"].ToString() == "Success")
                    {
                        Task task = LoadAdminLists();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Asks the server which period covers the local clock for this dimension and type, then
        /// applies the answer. A "c" reply sets every period field, the title and limit, the tab
        /// and timer state, and reloads the lists. An "a" reply sets the dates but always hides
        /// entry and stops the timer before reloading. Any other reply only hides entry.
        /// LockControl(false) and clearing IsLoading run for all three, but not after an error.
        /// </summary>
        private async Task GetPeriodInfo()
        {
            try
            {
                ParameterCurrentPeriod parameter = new ParameterCurrentPeriod();
                parameter.dimension = this.dimension;
                parameter.periodtype = this.PeriodType;
                // curtime is the machine's local clock, while the window test below uses the time
                // converted to the named zone.
                parameter.curtime = DateTime.Now;

                string para = Newtonsoft.Json.JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "d2/getPeriodByDateForAn";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject jobj = JObject.Parse(result);

                // A reply without "ptype" makes the indexer return null, and ToString then throws
                // into the catch before any field changes.
                if (jobj["ptype"].ToString() == "c")
                {
                    period = int.Parse(jobj["period"].ToString());
                    periodtype = jobj["ptype"].ToString();
                    perioddesc = jobj["perioddesc"].ToString();
                    // This method reads the type from "periodtypetype" and replaces the value that
                    // chose the request, so a later call asks for the server's type.
                    PeriodType = int.Parse(jobj["periodtypetype"].ToString());
                    PeriodStartDate = DateTime.Parse(jobj["PeriodStartDate"].ToString());
                    PeriodEndDate = DateTime.Parse(jobj["PeriodEndDate"].ToString());
                    PeriodStartTime = DateTime.Parse(jobj["PeriodStartTime"].ToString());
                    PeriodEndTime = DateTime.Parse(jobj["PeriodEndTime"].ToString());
                    PeriodAdminEndTime = DateTime.Parse(jobj["PeriodAdminEndTime"].ToString());
                    PeriodStatus = int.Parse(jobj["PeriodStatus"].ToString());
                    // Types 13 to 18 each get their own title and limit; every other type uses the
                    // PeriodType13Desc2 title with D211LIMIT, e.g. type 1 shows that fallback.
                    if (PeriodType == (int)PeriodTypeValue.PeriodType13)
                    {
                        lblTitle.Text = Globals.PeriodType13Desc;
                        txtLimit.Text = Globals.D211LIMIT.ToString("#,##0");
                    }
                    else if (PeriodType == (int)PeriodTypeValue.PeriodType14)
                    {
                        lblTitle.Text = Globals.PeriodType14Desc;
                        txtLimit.Text = Globals.D212LIMIT.ToString("#,##0");
                    }
                    else if (PeriodType == (int)PeriodTypeValue.PeriodType15)
                    {
                        lblTitle.Text = Globals.PeriodType15Desc;
                        txtLimit.Text = Globals.D213LIMIT.ToString("#,##0");
                    }
                    else if (PeriodType == (int)PeriodTypeValue.PeriodType16)
                    {
                        lblTitle.Text = Globals.PeriodType16Desc;
                        txtLimit.Text = Globals.D214LIMIT.ToString("#,##0");
                    }
                    else if (PeriodType == (int)PeriodTypeValue.PeriodType17)
                    {
                        lblTitle.Text = Globals.PeriodType17Desc;
                        txtLimit.Text = Globals.D215LIMIT.ToString("#,##0");
                    }
                    else if (PeriodType == (int)PeriodTypeValue.PeriodType18)
                    {
                        lblTitle.Text = Globals.PeriodType18Desc;
                        txtLimit.Text = Globals.D216LIMIT.ToString("#,##0");
                    }
                    else
                    {
                        lblTitle.Text = Globals.PeriodType13Desc2;
                        txtLimit.Text = Globals.D211LIMIT.ToString("#,##0");
                    }

                    // FindSystemTimeZoneById throws if the zone id is not installed; that lands in
                    // the catch after the period fields are set but before the tab and timer
                    // change.
                    DateTime CurTime = TimeZoneInfo.ConvertTime(DateTime.Now,
                        TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time"));

                    // Three outcomes. Inside [PeriodStartTime, PeriodAdminEndTime] with status 0,
                    // the tab is shown and the timer runs. Past the admin end or with status 1,
                    // both are switched off. Otherwise (before the start, or a status such as 2)
                    // the tab is hidden but the timer is left as it was. With start 12:00, admin
                    // end 12:05, now 11:50 and status 0, the third case applies.
                    if (CurTime >= PeriodStartTime && CurTime <= PeriodAdminEndTime && PeriodStatus == 0)
                    {
                        timer1.Enabled = true;
                        isOperationTime = true;
                        isb4OperationTime = false;
                        // Two pages means the entry tab is present, so a count below 2 means it
                        // was removed earlier; it is put back at the front and selected.
                        if (tabControl1.TabPages.Count < 2)
                        {
                            tabControl1.TabPages.Insert(0, tabEntry);
                            tabControl1.SelectTab(tabEntry);
                        }
                    }

                    else if (CurTime > PeriodAdminEndTime || PeriodStatus == 1)
                    {
                        timer1.Enabled = false;
                        isOperationTime = false;
                        isb4OperationTime = false;
                        if (tabControl1.TabPages.Count == 2)
                        {
                            tabControl1.TabPages.Remove(tabEntry);
                        }
                        lblCountDownTimer.Text = "";
                    }
                    else
                    {
                        isOperationTime = false;
                        isb4OperationTime = true;
                        if (tabControl1.TabPages.Count == 2)
                        {
                            tabControl1.TabPages.Remove(tabEntry);
                        }
                        lblCountDownTimer.Text = "";
                    }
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

                    DateTime CurTime = DateTime.Now;

                    // Unlike the "c" branch, the tab is removed without checking the page count,
                    // and the timer stops whatever the time.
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
                // Runs after any of the three reply kinds, but an exception above skips it along
                // with clearing IsLoading.
                LockControl(false);
                IsLoading = false;
                Cursor.Current = Cursors.Default;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Makes one request that returns the period, three list arrays, the user list, the limit
        /// and both combo lists, and applies them in order: period fields, title and limit by type,
        /// tab and timer state, grids, combos, then the status check. A "c" period fills the form,
        /// and any other ptype closes it. An empty reply object changes only the cursor and
        /// IsLoading.
        /// </summary>
        private async Task GetInitFormData()
        {
            try
            {
                IsLoading = true;
                Cursor.Current = Cursors.WaitCursor;

                // Sends the public dimension, NewChannel and PeriodType as they stood when
                // InitForm ran.
                JObject parameter = JObject.FromObject(new
                {
                    dimension = this.dimension,
                    newchannel = this.NewChannel,
                    periodtype = this.PeriodType
                });

                string para = Newtonsoft.Json.JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");


                string url = Globals.BaseURL + "d2/getInitFormDataForAdmin";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject jdata = JObject.Parse(result);

                if (jdata.Count > 0)
                {
                    // PeriodData is parsed again from its text. A missing key makes the indexer
                    // return null and ToString throw, which reaches the catch with the fields set
                    // so far kept.
                    JObject PeriodData = JObject.Parse(jdata["PeriodData"].ToString());
                    period = int.Parse(PeriodData["period"].ToString());
                    periodtype = PeriodData["ptype"].ToString();
                    // This method reads the type from "periodtype", while GetPeriodInfo reads
                    // "periodtypetype". It replaces the value InitForm used for the title and
                    // colours, but the colours are not recomputed.
                    PeriodType = int.Parse(PeriodData["periodtype"].ToString());
                    perioddesc = PeriodData["perioddesc"].ToString();
                    PeriodStartDate = DateTime.Parse(PeriodData["PeriodStartDate"].ToString());
                    PeriodEndDate = DateTime.Parse(PeriodData["PeriodEndDate"].ToString());
                    PeriodStartTime = DateTime.Parse(PeriodData["PeriodStartTime"].ToString());
                    PeriodEndTime = DateTime.Parse(PeriodData["PeriodEndTime"].ToString());
                    PeriodAdminEndTime = DateTime.Parse(PeriodData["PeriodAdminEndTime"].ToString());
                    PeriodStatus = int.Parse(PeriodData["PeriodStatus"].ToString());
                    PeriodSuspend = int.Parse(PeriodData["PeriodSuspend"].ToString());
                    PeriodIsOver = int.Parse(PeriodData["PeriodIsOver"].ToString());
                    // Types 13 to 18 reset the title and limit, and other types keep what InitForm
                    // set. In a "c" reply the limit is overwritten again from the reply's Limit
                    // further down.
                    if (PeriodType == (int)PeriodTypeValue.PeriodType13)
                    {
                        lblTitle.Text = Globals.PeriodType13Desc;
                        txtLimit.Text = Globals.D211LIMIT.ToString("#,##0");
                    }
                    else if (PeriodType == (int)PeriodTypeValue.PeriodType14)
                    {
                        lblTitle.Text = Globals.PeriodType14Desc;
                        txtLimit.Text = Globals.D212LIMIT.ToString("#,##0");
                    }
                    else if (PeriodType == (int)PeriodTypeValue.PeriodType15)
                    {
                        lblTitle.Text = Globals.PeriodType15Desc;
                        txtLimit.Text = Globals.D213LIMIT.ToString("#,##0");
                    }
                    else if (PeriodType == (int)PeriodTypeValue.PeriodType16)
                    {
                        lblTitle.Text = Globals.PeriodType16Desc;
                        txtLimit.Text = Globals.D214LIMIT.ToString("#,##0");
                    }
                    else if (PeriodType == (int)PeriodTypeValue.PeriodType17)
                    {
                        lblTitle.Text = Globals.PeriodType17Desc;
                        txtLimit.Text = Globals.D215LIMIT.ToString("#,##0");
                    }
                    else if (PeriodType == (int)PeriodTypeValue.PeriodType18)
                    {
                        lblTitle.Text = Globals.PeriodType18Desc;
                        txtLimit.Text = Globals.D216LIMIT.ToString("#,##0");
                    }

                    // The same zone conversion as in GetPeriodInfo; a missing zone id throws here,
                    // before any tab change.
                    DateTime CurTime = TimeZoneInfo.ConvertTime(DateTime.Now,
                        TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time"));

                    // Only a "c" period loads grids and combos; the else branch closes the form.
                    if (periodtype == "c")
                    {
                        if (CurTime >= PeriodStartTime && CurTime <= PeriodAdminEndTime && PeriodStatus == 0)
                        {
                            timer1.Enabled = true;
                            isOperationTime = true;
                            isb4OperationTime = false;
                            if (tabControl1.TabPages.Count < 2)
                            {
                                tabControl1.TabPages.Insert(0, tabEntry);
                                tabControl1.SelectTab(tabEntry);
                            }
                        }

                        else if (CurTime > PeriodAdminEndTime || PeriodStatus == 1)
                        {
                            timer1.Enabled = false;
                            isOperationTime = false;
                            isb4OperationTime = false;
                            if (tabControl1.TabPages.Count == 2)
                            {
                                tabControl1.TabPages.Remove(tabEntry);
                            }
                            lblCountDownTimer.Text = "";
                        }
                        else
                        {
                            isOperationTime = false;
                            isb4OperationTime = true;
                            if (tabControl1.TabPages.Count == 2)
                            {
                                tabControl1.TabPages.Remove(tabEntry);
                            }
                            lblCountDownTimer.Text = "";
                        }

                        // Each list is parsed again from its token text before being passed to its
                        // grid loader.
                        JArray LedgerData = JArray.Parse(jdata["LedgerData"].ToString());
                        JArray OverData = JArray.Parse(jdata["OverData"].ToString());
                        JArray HotData = JArray.Parse(jdata["HotData"].ToString());
                        UserListData = JArray.Parse(jdata["UserListData"].ToString());

                        // The server's Limit replaces the limit chosen by type, e.g. 250000 shows
                        // as 250,000.
                        txtLimit.Text = double.Parse(jdata["Limit"].ToString()).ToString("#,##0");
                        LoadLedgerListGrid(LedgerData);
                        LoadOverListGrid(OverData);
                        LoadHotListGrid(HotData);
                        comboLstUsers = new List<ComboUser>();
                        comboSMSUsers = new List<ComboUser>();


                        // Unlike LoadComboCustomer, the list combo uses ListComboData exactly as
                        // sent, and the loop only builds the SMS list, leaving out the entry named
                        // "All Agent".
                        comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(jdata["CoverEntryComboData"].ToString());
                        comboLstUsers = JsonConvert.DeserializeObject<List<ComboUser>>(jdata["ListComboData"].ToString());

                        foreach (ComboUser row in comboLstUsers)
                        {
                            ComboUser cbouser = new ComboUser();
                            cbouser.unkid = row.unkid;
                            if (row.username != "All Agent")
                            {

                                cbouser.username = row.username;
                                comboSMSUsers.Add(cbouser);
                            }
                        }



                        // Binding happens while IsLoading is still true, since it is cleared only
                        // after this branch.
                        this.cboCustomer.DataSource = comboUsers;
                        this.cboCustomer.ValueMember = "unkid";
                        this.cboCustomer.DisplayMember = "username";

                        this.cboLstCustomer.DataSource = comboLstUsers;
                        this.cboLstCustomer.ValueMember = "unkid";
                        this.cboLstCustomer.DisplayMember = "username";

                        // This runs after the time-window checks above. Inside the window the
                        // timer and isOperationTime stay on; outside it their flags stand.
                        // Any status other than 0 removes the entry tab whatever the clock says.
                        if (isOperationTime)
                        {
                            timer1.Enabled = true;
                            isOperationTime = true;
                            isb4OperationTime = false;

                        }
                        else if (PeriodStatus != 0)
                        {


                            // Covers a status such as 2 inside the window: the window test sent it
                            // to the before-start branch, and here the flags are cleared and the
                            // entry tab is removed without changing the timer.
                            isOperationTime = false;
                            isb4OperationTime = false;
                            tabControl1.TabPages.Remove(tabEntry);
                            lblCountDownTimer.Text = "";
                        }
                        cboCustomer.Focus();
                    }
                    else
                    {
                        // Close does not end this method, so the lines below still reset the
                        // cursor and IsLoading.
                        Close();
                    }
                }

                Cursor.Current = Cursors.Default;
                IsLoading = false;


            }
            catch (Exception ex)
            {
                // Errors show their message and clear IsLoading, and the tab and timer keep
                // whatever state they had before the failure.
                MessageBox.Show(ex.Message);
                IsLoading = false;
                Cursor.Current = Cursors.Default;
            }
            // Runs after both the normal path and the catch, so the cursor is reset either way.
            Cursor.Current = Cursors.Default;
        }
    }
}
