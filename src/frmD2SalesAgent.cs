/*
 * Runs an agent's sales-entry screen. The screen records codes with prices for a chosen customer
 * within a period defined by the server. On load, InitForm sets the title and limit and starts
 * GetInitFormData, which fills the period fields, balances, list grids and customer combos from
 * one server reply. SaveIt posts a single code and price, SaveSMS posts a prepared array, and
 * SaveByBatch posts every row of dgvCurrent; each save refreshes dgvCurrent, PrintData and the
 * balance fields from the JSON reply. Every request goes through the shared Globals.httpClient.
 * CheckPeriodData runs on each returned period payload and removes the entry tab when the period
 * is over, suspended or closed. The fields flagsave and InputSMS mark a save in progress and SMS
 * input mode, and the save paths reset them when they finish.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using jalbeRix.Dataset;
using Microsoft.Reporting.WinForms;
using System.Drawing;

namespace jalbeRix
{
    public partial class frmD2SalesAgent : Form
    {
        /// <summary>
        /// Set by the opener before Load. A value of 1 selects transtype 13, the D2A limit endpoint
        /// and the D2A limit globals; any other value selects 23 and the B variants.
        /// </summary>
        public int dimension = 1;
        /// <summary>
        /// Chooses the title and starting limit in InitForm. GetInitFormData then overwrites it
        /// with the server's "periodtype" value, and every save sends it as periodtype.
        /// </summary>
        public int PeriodType = 0;
        /// <summary>
        /// Used here only to forward its value in the init request to getInitFormDataForAgent.
        /// </summary>
        public int NewChannel = 0;
        /// <summary>
        /// Server period id sent with every request. While it is 0, SaveIt does not save and only
        /// starts GetPeriodInfo.
        /// </summary>
        private int period = 0;
        private string perioddesc = "";
        /// <summary>
        /// Sent as unkid in all three save requests; it keeps its initial 0 in the code here.
        /// </summary>
        private int unkid = 0;
        /// <summary>
        /// Server period kind as a string ("c" or "a" is checked). It is separate from the integer
        /// PeriodType field.
        /// </summary>
        private string periodtype = "";
        /// <summary>
        /// Set true when a save starts and back to false when that save path ends, including in the
        /// catch blocks.
        /// </summary>
        private bool flagsave = false;
        /// <summary>
        /// Set true before the form data loads and cleared after GetInitFormData or GetCustomerInfo
        /// completes.
        /// </summary>
        private bool IsLoading = false;
        /// <summary>
        /// Settings of the selected customer, overwritten from the UserData or Data arrays of
        /// server replies. The save requests read AgentUnkid and CustomerUnit from it, and voucher
        /// printing multiplies by CustomerUnit.
        /// </summary>
        private Customer customer = new Customer();
        /// <summary>
        /// 1 means the period is closed, in the same sense CheckPeriodData uses for its own local
        /// copy.
        /// </summary>
        private int PeriodStatus = 0;
        private int PeriodSuspend = 0;
        private int PeriodIsOver = 0;
        /// <summary>
        /// Operation window of the period. GetPeriodInfo compares it with the local clock,
        /// GetInitFormData with the server's CurrentTime.
        /// </summary>
        private DateTime PeriodStartTime;
        private DateTime PeriodEndTime;
        private DateTime PeriodAdminEndTime;
        private DateTime PeriodStartDate;
        private DateTime PeriodEndDate;
        /// <summary>
        /// True only when the time checked is before PeriodStartTime and the period is still open.
        /// </summary>
        private bool isb4OperationTime = false;
        private bool isOperationTime = false;
        /// <summary>
        /// Items for cboCustomer, taken unchanged from the server's EntryComboData.
        /// </summary>
        private List<ComboUser> comboUsers = new List<ComboUser>();
        /// <summary>
        /// Items for cboLstCustomer, copied from comboUsers with the "Select Member" entry renamed
        /// to "All Member".
        /// </summary>
        private List<ComboUser> comboLstUsers = new List<ComboUser>();
        /// <summary>
        /// Same entries as comboLstUsers, leaving out the "Select Member" entry.
        /// </summary>
        private List<ComboUser> comboSMSUsers = new List<ComboUser>();
        /// <summary>
        /// Balance shown as the limit label. InitAvalBalance sets it to 999999999999999 when no
        /// limit applies.
        /// </summary>
        private double AvalBalance = 0;
        private double CusBalance = 0;
        /// <summary>
        /// The smaller of the agent and user available balances, as chosen by InitAvalBalance,
        /// where -1 stands for no limit.
        /// </summary>
        private double CusAvalBalance = 0;
        private double CusLimit = 0;
        /// <summary>
        /// Break value shown in txtLimit. It starts from the user's break setting and is replaced
        /// by the server's Limit unless Globals.OpenBreak is 1.
        /// </summary>
        private double limit = 0;
        /// <summary>
        /// Available balances from the server. A value of -1 is treated by InitAvalBalance as
        /// having no limit.
        /// </summary>
        private double AgentAvalBalance = 0;
        private double AgentBalance = 0;
        private double AgentSalesAmount = 0;
        private double UserBalance = 0;
        private double UserSalesAmount = 0;
        private double UserAvalBalance = 0;
        /// <summary>
        /// Voucher reference number. GetInitFormData sets it, and SaveIt fills it from a reply only
        /// while it is still empty.
        /// </summary>
        private string RefNo = "";
        /// <summary>
        /// Sent in the init request and, when nonzero, reselected in cboCustomer after the combos
        /// load.
        /// </summary>
        private int PrevUserunkid = 0;
        private JObject UserInfo = new JObject();
        /// <summary>
        /// Rows of the last saved voucher. SaveByBatch passes it to PrintVoucher and to the SMS
        /// text builder.
        /// </summary>
        private JArray PrintData = new JArray();
        private JArray UserListData = new JArray();
        /// <summary>
        /// When true, SaveIt skips the block grid, period check, sounds and focus reset for most
        /// results. SaveSMS sets it back to false.
        /// </summary>
        private bool InputSMS = false;
        private List<CodeAmount> TmpHotList = new List<CodeAmount>();
        private frm2DLedger frm2dledger;
        private frm2DLedgerNew frm2dldgernew;

        public frmD2SalesAgent()
        {
            InitializeComponent();
        }

        //Get Period
        private async Task GetPeriodInfo()
        {
            try
            {
                // Asks getPeriodByDateForAn for the period of this dimension at the local time.
                // The reply's ptype then picks one of three paths: "c" is checked against the
                // operation window, "a" loads lists but hides entry, and anything else only hides
                // entry.
                ParameterCurrentPeriod parameter = new ParameterCurrentPeriod();
                parameter.dimension = dimension;
                parameter.curtime = DateTime.Now;
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d2/getPeriodByDateForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                // The body is parsed without checking the status code. A non-JSON body or a
                // missing key throws, and the catch shows the message.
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
                    PeriodStatus = int.Parse(jobj["PeriodStatus"].ToString());

                    DateTime CurTime = DateTime.Now;
                    // Example: start 08:00, end 16:30, status 0. At 12:00 this branch runs and the
                    // timer starts. At 17:00, or with status 1, the next branch runs. At 07:00 the
                    // last branch marks the form as before operation time.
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
                        // Removing tabEntry hides the entry page, so no codes can be typed while
                        // outside the window.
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

                    // LoadAdminLists is started without awaiting it. LockControl below can run
                    // before the lists arrive.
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
                // Runs for all three ptype branches, so the controls are locked the same way
                // whichever period kind came back.
                LockControl(true);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Posts the whole sdata array, serialized into one string field, to SaveForSMSForAn as one
        /// "Add" request. price, amount and code are zeroed because the rows travel inside sdata.
        /// On Success or NotEnoughAmount the returned rows replace dgvCurrent and PrintData, and
        /// balances and customer settings are refreshed; any other result only plays the incorrect
        /// sound. flagsave and InputSMS are cleared on both the normal and the exception path.
        /// </summary>
        private async Task SaveSMS(JArray sdata)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string cusname = cboCustomer.Text;
                int TransType = 13;
                int agent = 0;
                // An agent saves under its own id; other user types save under the agent stored on
                // the selected customer.
                if (User.UserType == UserType.Agent)
                {
                    agent = User.Userunkid;
                }
                else
                {
                    agent = customer.AgentUnkid;
                }
                Guid sID = new Guid("00000000-0000-0000-0000-000000000000");
                // Same mapping as in SaveIt and SaveByBatch: dimension 1 gives 13, anything else
                // gives 23.
                if (dimension == 1)
                {
                    TransType = 13;
                }
                else
                {
                    TransType = 23;
                }
                // Throws if no customer is selected (SelectedValue is null); the catch then shows
                // the message and clears the flags.
                int uunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                var parameter = JObject.FromObject(new
                {
                    unkid = this.unkid,
                    userunkid = uunkid,
                    agentunkid = agent,
                    period = this.period,
                    dimension = this.dimension,
                    periodtype = this.PeriodType,
                    operation = "Add",
                    refno = this.RefNo,
                    price = 0,
                    amount = 0,
                    code = "",
                    commission = 0,
                    factor = 0,
                    agentunit = customer.CustomerUnit,
                    mainunit = Globals.UNIT,
                    MBA = Globals.MBA,
                    username = User.UserName,
                    pcname = System.Environment.MachineName.ToString(),
                    savestatus = 0,
                    SessionID = "",
                    transio = 1,
                    transtype = TransType,
                    cusname = cboCustomer.Text,
                    sdata = JsonConvert.SerializeObject(sdata)
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d2/SaveForSMSForAn";

                // These headers are set on the shared client, so they also apply to every later
                // request made through Globals.httpClient.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));
                // .Result blocks the UI thread until the POST returns. EnsureSuccessStatusCode
                // throws on a non-2xx status, so a failed request goes to the catch instead of the
                // result handling.
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                var resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // Success and NotEnoughAmount refresh the same state; NotEnoughAmount only
                    // plays the hot sound first.
                    if (ret["Result"].ToString() == "Success")
                    {
                        JArray cdata = JArray.Parse(ret["data"].ToString());
                        LoadCurrentListGrid(cdata);
                        JArray LedgerData = JArray.Parse(ret["LedgerData"].ToString());
                        JArray HotData = JArray.Parse(ret["HotData"].ToString());
                        JArray UserData = JArray.Parse(ret["UserData"].ToString());
                        PrintData = JArray.Parse(ret["data"].ToString());
                        // double.Parse uses the current culture, so the server's number format
                        // must match it or the catch runs.
                        this.UserBalance = double.Parse(ret["Balance"].ToString());
                        this.UserSalesAmount = double.Parse(ret["SalesAmount"].ToString());
                        this.UserAvalBalance = double.Parse(ret["UserAvalBalance"].ToString());
                        this.AgentBalance = double.Parse(ret["AgentBalance"].ToString());
                        this.AgentSalesAmount = double.Parse(ret["AgentSalesAmount"].ToString());
                        this.AgentAvalBalance = double.Parse(ret["AgentAvalBalance"].ToString());
                        limit = double.Parse(ret["Limit"].ToString());

                        txtLimit.Text = limit.ToString("#,##0");
                        // Each object overwrites the same User and customer fields. With several
                        // objects the last one wins, and an empty array leaves the earlier values
                        // in place.
                        foreach (JObject u in UserData)
                        {
                            User.DebitUser = int.Parse(u["debituser"].ToString());
                            User.UserCreditLimit = int.Parse(u["crlimit"].ToString());
                            customer.CustomerLimit = double.Parse(u["D2ABreak"].ToString());
                            customer.Commission = double.Parse(u["D2OnlineCommission"].ToString());
                            customer.Factor = double.Parse(u["D2AFactor"].ToString());
                            customer.CreditLimit = double.Parse(u["crlimit"].ToString());
                            customer.CustomerUnit = int.Parse(u["unit"].ToString());
                            User.UserUnit = int.Parse(u["unit"].ToString());
                            customer.CustomerPercent = int.Parse(u["D2APer"].ToString());
                            customer.CustomerHotBreak = int.Parse(u["D2AHotBreak"].ToString());
                            // Reads the same D2APer key as CustomerPercent, so both fields get the
                            // same value.
                            customer.CustomerHotPercent = int.Parse(u["D2APer"].ToString());
                            User.UserD2AHotBreak = int.Parse(u["D2AHotBreak"].ToString());
                            User.UserD2ABreak = int.Parse(u["D2ABreak"].ToString());
                            customer.DebitUser = int.Parse(u["debituser"].ToString());
                            customer.SendSMS = int.Parse(u["sendsms"].ToString());
                            customer.PrintVoucher = int.Parse(u["printvoucher"].ToString());
                            customer.AgentUnkid = int.Parse(u["Tuserunkid"].ToString());
                            customer.PhoneNo = u["phoneno"].ToString();
                            customer.CustomerMBA = int.Parse(u["minunit"].ToString());
                            User.UserMinUnit = int.Parse(u["minunit"].ToString());
                        }
                        string refno = ret["RefNo"].ToString();
                    }
                    else if (ret["Result"].ToString() == "NotEnoughAmount")
                    {
                        Sounds.PlayHot();
                        JArray cdata = JArray.Parse(ret["data"].ToString());
                        LoadCurrentListGrid(cdata);
                        JArray LedgerData = JArray.Parse(ret["LedgerData"].ToString());
                        JArray HotData = JArray.Parse(ret["HotData"].ToString());
                        JArray UserData = JArray.Parse(ret["UserData"].ToString());
                        PrintData = JArray.Parse(ret["data"].ToString());
                        this.UserBalance = double.Parse(ret["Balance"].ToString());
                        this.UserSalesAmount = double.Parse(ret["SalesAmount"].ToString());
                        this.UserAvalBalance = double.Parse(ret["UserAvalBalance"].ToString());
                        this.AgentBalance = double.Parse(ret["AgentBalance"].ToString());
                        this.AgentSalesAmount = double.Parse(ret["AgentSalesAmount"].ToString());
                        this.AgentAvalBalance = double.Parse(ret["AgentAvalBalance"].ToString());
                        limit = double.Parse(ret["Limit"].ToString());

                        txtLimit.Text = limit.ToString("#,##0");
                        foreach (JObject u in UserData)
                        {
                            User.DebitUser = int.Parse(u["debituser"].ToString());
                            User.UserCreditLimit = int.Parse(u["crlimit"].ToString());
                            customer.CustomerLimit = double.Parse(u["D2ABreak"].ToString());
                            customer.Commission = double.Parse(u["D2OnlineCommission"].ToString());
                            customer.Factor = double.Parse(u["D2AFactor"].ToString());
                            customer.CreditLimit = double.Parse(u["crlimit"].ToString());
                            customer.CustomerUnit = int.Parse(u["unit"].ToString());
                            User.UserUnit = int.Parse(u["unit"].ToString());
                            customer.CustomerPercent = int.Parse(u["D2APer"].ToString());
                            customer.CustomerHotBreak = int.Parse(u["D2AHotBreak"].ToString());
                            customer.CustomerHotPercent = int.Parse(u["D2APer"].ToString());
                            User.UserD2AHotBreak = int.Parse(u["D2AHotBreak"].ToString());
                            User.UserD2ABreak = int.Parse(u["D2ABreak"].ToString());
                            customer.DebitUser = int.Parse(u["debituser"].ToString());
                            customer.SendSMS = int.Parse(u["sendsms"].ToString());
                            customer.PrintVoucher = int.Parse(u["printvoucher"].ToString());
                            customer.AgentUnkid = int.Parse(u["Tuserunkid"].ToString());
                            customer.PhoneNo = u["phoneno"].ToString();
                            customer.CustomerMBA = int.Parse(u["minunit"].ToString());
                            User.UserMinUnit = int.Parse(u["minunit"].ToString());
                        }
                        string refno = ret["RefNo"].ToString();

                    }
                    else
                    {
                        Sounds.PlayIncorrect();
                    }

                    // PeriodData is read for every result, including the else branch. A reply
                    // without it throws and the catch clears the flags.
                    JObject jdata = JObject.Parse(ret["PeriodData"].ToString());
                    CheckPeriodData(jdata);
                    cmdSave.Enabled = true;
                }

                Cursor.Current = Cursors.Default;
                flagsave = false;
                InputSMS = false;
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(e.Message);
                flagsave = false;
                InputSMS = false;
            }
        }

        /// <summary>
        /// Saves the single code in txtCode with the price in txtPrice. The server's reply carries
        /// the updated voucher rows, block list, user data and period state, which refresh the
        /// grids and, outside SMS mode, reset the inputs for the next code.
        /// </summary>
        private async Task SaveIt()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                flagsave = true;
                if (period == 0)
                {
                    // With no period loaded yet, the period lookup is started without awaiting it
                    // and nothing is saved. flagsave is cleared at once so the next attempt can
                    // run once period is set.
                    Task getPeriod = GetPeriodInfo();
                    flagsave = false;
                    Cursor.Current = Cursors.Default;
                    return;
                }
                else
                {
                    string cusname = cboCustomer.Text;
                    int agent = 0;

                    if (User.UserType == UserType.Agent)
                    {
                        agent = User.Userunkid;
                    }
                    else
                    {
                        agent = customer.AgentUnkid;
                    }
                    int TransType = 0;
                    if (dimension == 1)
                    {
                        TransType = 13;
                    }
                    else
                    {
                        TransType = 23;
                    }
                    Guid sID = new Guid();
                    int uunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                    string code = txtCode.Text;
                    string price = txtPrice.Text;
                    // When the user's NalRUseStatus is 1 and D2Utility.CheckRCode accepts the
                    // code, half of the typed price is sent. For example, 1000 becomes 500, sent
                    // as "500". A non-numeric price throws into the catch.
                    if (User.UserNalRUseStatus == 1)
                    {
                        if (D2Utility.CheckRCode(code))
                        {
                            double p = double.Parse(txtPrice.Text);
                            p = p / 2;
                            price = p.ToString();
                        }
                    }
                    // price goes out as a string, and code as the raw text of txtCode, not the
                    // unchanged price text.
                    var parameter = JObject.FromObject(new
                    {
                        unkid = this.unkid,
                        userunkid = uunkid,
                        agentunkid = agent,
                        refno = this.RefNo,
                        period = this.period,
                        dimension = this.dimension,
                        periodtype = this.PeriodType,
                        operation = "Add",
                        agentunit = customer.CustomerUnit,
                        mainunit = Globals.UNIT,
                        MBA = Globals.MBA,
                        username = User.UserName,
                        cusname = cboCustomer.Text,
                        pcname = System.Environment.MachineName.ToString(),
                        SessionID = sID.ToString(),
                        transtype = TransType,
                        transio = 1,
                        code = txtCode.Text,
                        price = price,
                    });
                    string para = JsonConvert.SerializeObject(parameter);
                    var data = new StringContent(para, Encoding.UTF8, "application/json");
                    string url = Globals.BaseURL + "d2/SaveForAgentForAn";

                    Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                    Globals.httpClient.DefaultRequestHeaders.Accept.Add(
                        new MediaTypeWithQualityHeaderValue("application/json"));
                    // Same blocking call on the shared client as in SaveSMS. A non-success status
                    // jumps to the catch, which re-enables txtCode.
                    HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                    response.EnsureSuccessStatusCode();
                    var resp = await response.Content.ReadAsStringAsync();

                    if (response.IsSuccessStatusCode)
                    {
                        JObject ret = JObject.Parse(resp);
                        JObject jdata = JObject.Parse(ret["PeriodData"].ToString());
                        JArray userdata = JArray.Parse(ret["UserData"].ToString());
                        // Takes the first UserData element, so an empty UserData array throws and
                        // no grid is updated.
                        JObject udata = JObject.Parse(userdata[0].ToString());
                        JArray blockdata = JArray.Parse(ret["BlockData"].ToString());
                        JArray cdata = JArray.Parse(ret["data"].ToString());
                        // The current grid and PrintData are refreshed for every result, in SMS
                        // mode too, before the result is inspected.
                        LoadCurrentListGrid(cdata);
                        PrintData = cdata;
                        // In SMS mode the block grid, user info and period check are skipped, so a
                        // burst of SMS saves does not redraw them or raise period messages each
                        // time.
                        if (!InputSMS)
                        {
                            LoadBlockListGrid(blockdata);
                            UserInfo = udata;
                            CheckPeriodData(jdata);
                        }
                        // The first reply's RefNo is kept for the rest of the voucher; later
                        // replies do not replace it.
                        if (RefNo == "")
                        {
                            RefNo = ret["RefNo"].ToString();
                        }

                        if (ret["Result"].ToString() == "Success")
                        {
                            if (!InputSMS)
                            {
                                Sounds.PlaySave();
                            }
                        }
                        else if (ret["Result"].ToString() == "NotEnoughAmount")
                        {
                            if (!InputSMS)
                            {
                                Sounds.PlayOver();
                            }
                        }
                        else if (ret["Result"].ToString() == "OverLimit")
                        {
                            if (!InputSMS)
                            {
                                MessageBox.Show("Can't Save Over Limit!", "Message");
                                Sounds.PlayOver();
                            }
                        }
                        else if (ret["Result"].ToString() == "FBlock")
                        {
                            MessageBox.Show("ထိပ်ပိတ်ဂဏန်းဖြစ်၍ မရတော့ပါ!", "Message");
                            Sounds.PlayOver();
                        }
                        else
                        {
                            if (!InputSMS)
                            {
                                Sounds.PlayIncorrect();
                            }
                        }
                        // Outside SMS mode the inputs reset so the next code can be typed at once.
                        if (!InputSMS)
                        {
                            PrepareFOrNextEntry();
                        }
                        // Cleared here only after a successful status; the early return and the
                        // catch clear it on their own paths.
                        flagsave = false;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                txtCode.Enabled = true;
                flagsave = false;
                Cursor.Current = Cursors.Default;
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Empties the code box, disables price and focuses code, so each entry starts again with
        /// the code.
        /// </summary>
        private void PrepareFOrNextEntry()
        {
            lblAval.Text = "";
            txtCode.Enabled = true;
            txtPrice.Enabled = false;
            txtCode.Text = "";
            txtCode.Focus();

        }
        /// <summary>
        /// Sends every dgvCurrent row as one batch to SaveByBatchForAgentForAn. On "success" it
        /// refreshes balances, customer settings and the ledger and hot grids, optionally prints
        /// and texts the voucher, and clears the form for a new save. This reply uses lowercase
        /// keys "result", "success" and "refno", unlike the other save replies.
        /// </summary>
        private async Task SaveByBatch()
        {
            try
            {
                flagsave = true;
                Cursor.Current = Cursors.WaitCursor;
                string cusname = cboCustomer.Text;
                int agent = 0;
                // The save button stays disabled while the request runs and is re-enabled on every
                // exit path, including the catch.
                cmdSave.Enabled = false;

                if (User.UserType == UserType.Agent)
                {
                    agent = User.Userunkid;
                }
                else
                {
                    agent = customer.AgentUnkid;
                }
                ParameterSales2DSave parameter = new ParameterSales2DSave();
                parameter.unkid = this.unkid;
                parameter.userunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                parameter.agentunkid = agent;
                parameter.period = this.period;
                parameter.dimension = this.dimension;
                parameter.periodtype = this.PeriodType;
                parameter.operation = "Add";
                parameter.agentunit = customer.CustomerUnit;
                parameter.mainunit = Globals.UNIT;
                parameter.MBA = Globals.MBA;
                parameter.username = User.UserName;
                parameter.pcname = System.Environment.MachineName.ToString();
                Guid sID = new Guid();
                parameter.SessionID = sID.ToString();
                if (dimension == 1)
                {
                    parameter.transtype = 13;
                    parameter.transio = 1;
                }
                else
                {
                    parameter.transtype = 23;
                    parameter.transio = 1;
                }
                int x = 0;
                // The array is sized to the grid's row count and filled in row order. A null cell
                // value throws before anything is sent.
                GridDataToSave[] sdata = new GridDataToSave[dgvCurrent.Rows.Count];
                foreach (DataGridViewRow row in dgvCurrent.Rows)
                {
                    sdata[x] = new GridDataToSave();
                    sdata[x].code = row.Cells["colCurrentCode"].Value.ToString();
                    sdata[x].price = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                    sdata[x].amount = double.Parse(row.Cells["colCurrentAmount"].Value.ToString());
                    sdata[x].commission = double.Parse(row.Cells["colCurrentCommission"].Value.ToString());
                    sdata[x].factor = double.Parse(row.Cells["colCurrentFactor"].Value.ToString());
                    x = x + 1;
                }
                string sd = JsonConvert.SerializeObject(sdata);
                var pdata = new StringContent(sd, Encoding.UTF8, "application/json");
                // The rows are serialized to a JSON string and nested inside parameter, so the
                // request body carries them as a string field.
                parameter.postdata = JsonConvert.SerializeObject(sdata);

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d2/SaveByBatchForAgentForAn";

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                var resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    if (ret["result"].ToString() == "success")
                    {
                        JArray LedgerData = JArray.Parse(ret["LedgerData"].ToString());
                        JArray HotData = JArray.Parse(ret["HotData"].ToString());
                        JArray UserData = JArray.Parse(ret["UserData"].ToString());
                        // The voucher rows for printing come from SaveData in this reply, not from
                        // data as in the other saves.
                        PrintData = JArray.Parse(ret["SaveData"].ToString());
                        this.UserBalance = double.Parse(ret["Balance"].ToString());
                        this.UserSalesAmount = double.Parse(ret["SalesAmount"].ToString());
                        this.UserAvalBalance = double.Parse(ret["UserAvalBalance"].ToString());
                        this.AgentBalance = double.Parse(ret["AgentBalance"].ToString());
                        this.AgentSalesAmount = double.Parse(ret["AgentSalesAmount"].ToString());
                        this.AgentAvalBalance = double.Parse(ret["AgentAvalBalance"].ToString());
                        limit = double.Parse(ret["Limit"].ToString());

                        txtLimit.Text = limit.ToString("#,##0");
                        foreach (JObject u in UserData)
                        {
                            User.DebitUser = int.Parse(u["debituser"].ToString());
                            User.UserCreditLimit = int.Parse(u["crlimit"].ToString());
                            customer.CustomerLimit = double.Parse(u["D2ABreak"].ToString());
                            customer.Commission = double.Parse(u["D2OnlineCommission"].ToString());
                            customer.Factor = double.Parse(u["D2AFactor"].ToString());
                            customer.CreditLimit = double.Parse(u["crlimit"].ToString());
                            customer.CustomerUnit = int.Parse(u["unit"].ToString());
                            User.UserUnit = int.Parse(u["unit"].ToString());
                            customer.CustomerPercent = int.Parse(u["D2APer"].ToString());
                            customer.CustomerHotBreak = int.Parse(u["D2AHotBreak"].ToString());
                            customer.CustomerHotPercent = int.Parse(u["D2APer"].ToString());
                            User.UserD2AHotBreak = int.Parse(u["D2AHotBreak"].ToString());
                            User.UserD2ABreak = int.Parse(u["D2ABreak"].ToString());
                            customer.DebitUser = int.Parse(u["debituser"].ToString());
                            customer.SendSMS = int.Parse(u["sendsms"].ToString());
                            customer.PrintVoucher = int.Parse(u["printvoucher"].ToString());
                            customer.AgentUnkid = int.Parse(u["Tuserunkid"].ToString());
                            customer.PhoneNo = u["phoneno"].ToString();
                            customer.CustomerMBA = int.Parse(u["minunit"].ToString());
                            User.UserMinUnit = int.Parse(u["minunit"].ToString());
                        }
                        string refno = ret["refno"].ToString();

                        // The batch path prints straight through PrintVoucher, so it always uses
                        // the r001/r002 layout chosen by paper size rather than the two-column
                        // layout.
                        if (chkPrintVoucher.Checked == true)
                        {
                            this.PrintVoucher(this.PrintData, refno, cboCustomer.Text);
                        }

                        if (chkSMS.Checked == true)
                        {
                            // Produces text such as "05/03/2024 14:30 PM", using 24-hour hours
                            // together with the AM/PM marker.
                            string date = DateTime.Now.ToString("dd/MM/yyyy HH:mm tt");
                            string smsdata = General.PrepareSMSForVoucher(dimension, date, refno, PrintData, 0, 0, "");
                            // An SMS is sent only when the stored phone number is longer than 7
                            // characters. The send is started without awaiting it, so its failure
                            // does not reach this catch.
                            if (customer.PhoneNo.Length > 7)
                            {
                                Task t = SMSSetting.SendSMS(customer.PhoneNo, smsdata);
                            }
                        }

                        // The ledger is loaded before InitAvalBalance and ShowCustomerInfo, which
                        // use the balances parsed above.
                        LoadLedgerListGrid(LedgerData);
                        LoadHotListGrid(HotData);
                        InitAvalBalance();
                        ShowCustomerInfo();
                        ClearForNewSave();
                        Sounds.PlaySave();
                        flagsave = false;
                        cmdSave.Enabled = true;
                    }
                    else
                    {
                        Sounds.PlayIncorrect();
                    }

                    // Read whatever the result, so a batch that fails on the server can still
                    // close the entry tab through CheckPeriodData.
                    JObject jdata = JObject.Parse(ret["PeriodData"].ToString());
                    CheckPeriodData(jdata);
                    cmdSave.Enabled = true;
                }
                flagsave = false;
                cmdSave.Enabled = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                flagsave = false;
                cmdSave.Enabled = true;
            }
            Cursor.Current = Cursors.Default;
        }

        //Print After Save
        private async Task PrepareForPrint(string refno, string cusname)
        {
            try
            {
                // Fetches the stored rows of voucher refno for the selected customer from
                // getDataForPrintForAn. It then prints them with the two-column layout only for
                // the 3.5 inch two-column paper setting. In that case PrintVoucherV2 takes its
                // rl2c_3.rdlc branch, because the 2.2 inch check inside it does not match.
                ParameterPrintData parameter = new ParameterPrintData();
                parameter.period = this.period;
                parameter.refno = refno;
                parameter.userunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "/d2/getDataForPrintForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JArray jobj = JArray.Parse(result);
                if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p3_5inchwith2Column)
                {
                    PrintVoucherV2(jobj, refno, cusname);
                }
                else
                {
                    PrintVoucher(jobj, refno, cusname);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Builds the Ledger2c table for the two-column slip. It lays the codes down column 0 first
        /// and then down column 1, using the hidden dgv as a scratch grid with colg, colf0, col0,
        /// colf1 and col1 cells.
        /// </summary>
        private dsReport.Ledger2cDataTable PrepareSlipData(JArray data)
        {
            dsReport.Ledger2cDataTable dts = new dsReport.Ledger2cDataTable();
            try
            {
                dgv.Visible = false;
                dgv.Rows.Clear();
                int cindex = 0;
                int rindex = 0;
                int totalCount = data.Count;
                int pageCount = totalCount / 2;
                // Rows needed for two columns, rounded up. For 5 items: pageCount 2, rowCount 3,
                // so items 0–2 go down column 0 and items 3–4 fill rows 0–1 of column 1.
                int rowCount = pageCount + (totalCount % 2);
                string colName = "";
                string colFName = "";
                // Every row is added up front because cells are written by row index while the
                // column switches.
                dgv.Rows.Add(rowCount);
                int rawCount = 0;
                rindex = 0;
                cindex = 0;
                foreach (JObject u in data)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row = dgv.Rows[rindex];
                    row.Cells["colg"].Value = "";
                    colFName = "colf" + cindex.ToString();
                    colName = "col" + cindex.ToString();
                    // A code longer than 3 characters ending in "K" or "KP" prints raw on 2.2 inch
                    // two-column paper and as its description otherwise. Every other code always
                    // prints as its D2Utility.GetDesc text.
                    if (u["code"].ToString().Length > 3 &&
                        (General.Right(u["code"].ToString(), 1) == "K" || General.Right(u["code"].ToString(), 2) == "KP"))
                    {
                        if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inchwith2Column)
                        {
                            row.Cells[colFName].Value = u["code"].ToString();
                        }
                        else
                        {
                            row.Cells[colFName].Value = D2Utility.GetDesc(u["code"].ToString());
                        }
                    }
                    else
                    {
                        row.Cells[colFName].Value = D2Utility.GetDesc(u["code"].ToString());
                    }
                    row.Cells[colName].Value = double.Parse(u["price"].ToString());
                    rindex += 1;
                    // When column 0 is full, filling starts again at row 0 of column 1. Since
                    // rowCount is at least half the items rounded up, cindex never goes past 1.
                    if (rindex == rowCount)
                    {
                        rindex = 0;
                        cindex += 1;
                    }
                    rawCount += 1;
                }
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    string blankSpace = "";
                    // Empty cells, such as the last row of column 1 when the item count is odd,
                    // get "" and 0 so the parses below do not fail.
                    if (r.Cells["colf0"].Value == null)
                    {
                        r.Cells["colf0"].Value = "";
                    }
                    if (r.Cells["col0"].Value == null)
                    {
                        r.Cells["col0"].Value = 0;
                    }
                    if (r.Cells["colf1"].Value == null)
                    {
                        r.Cells["colf1"].Value = "";
                    }
                    if (r.Cells["col1"].Value == null)
                    {
                        r.Cells["col1"].Value = 0;
                    }
                    
                    string cb = r.Cells["colf0"].Value.ToString();
                    double cs = double.Parse(r.Cells["col0"].Value.ToString());
                    
                    string ct = r.Cells["colf1"].Value.ToString();
                    double ts = double.Parse(r.Cells["col1"].Value.ToString());

                    // The first report column is always an empty string. Each row carries one code
                    // and price from each column.
                    dts.AddLedger2cRow(blankSpace, cb, cs, ct, ts);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return dts;
        }

        /// <summary>
        /// IsLoading is set before InitForm, so handlers that fire while the combos are bound can
        /// see that loading is under way.
        /// </summary>
        private void frmD2Sales_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            General.SetLogoPic(picLogo);
            IsLoading = true;
            InitForm();
        }

        /// <summary>
        /// Sets the title, starting limit and switch-button caption from dimension and PeriodType,
        /// then starts the server load.
        /// </summary>
        private void InitForm()
        {
            lblTotalPercent.Text = "";
            lblPercent.Text = "";
            lblCountDownTimer.Text = "";
            if (dimension == 1)
            {
                // For dimension 1, PeriodType 1 uses the A break, 2 the B break and any other
                // value the D21 break. The other dimension has only A and B.
                if (PeriodType == 1)
                {
                    lblTitle.Text = Globals.PeriodType11Desc + " -" + User.UserName;
                    limit = User.UserD2ABreak;
                }
                else if (PeriodType == 2)
                {
                    lblTitle.Text = Globals.PeriodType12Desc + " -" + User.UserName;
                    limit = User.UserD2BBreak;
                }
                else
                {
                    lblTitle.Text = Globals.PeriodType13Desc2 + " -" + User.UserName;
                    limit = User.UserD21Break;
                }
            }
            else
            {
                lblTitle.Text = (PeriodType == 1 ? Globals.PeriodType21Desc : Globals.PeriodType22Desc) + " -" + User.UserName;
                limit = PeriodType == 1 ? User.UserD2ABreak : User.UserD2BBreak;
            }
            // Shows the limit with group separators, for example 1500000 as "1,500,000".
            txtLimit.Text = String.Format("{0:#,0}", limit);
            this.Text = lblTitle.Text;
            if (dimension == 1)
            {
                // The button names the other period type of the same dimension, followed by a
                // fixed caption suffix.
                cmdChangePeriod.Text = (PeriodType == 1 ? Globals.PeriodType12Desc : Globals.PeriodType11Desc) + " သို့ဝင်ရန်";
            }
            else
            {
                cmdChangePeriod.Text = (PeriodType == 1 ? Globals.PeriodType22Desc : Globals.PeriodType21Desc) + " သို့ဝင်ရန်";
            }
            // GetInitFormData is started without awaiting it, so the clears below run before the
            // server reply arrives.
            var t1 = GetInitFormData();
            ClearForNewSave();
            dgvLst.Rows.Clear();
        }

        /// <summary>
        /// Loads everything the form needs from getInitFormDataForAgent in one reply: period data,
        /// server time, RefNo, balances, limit, list grids and combo entries. Only a "c" period
        /// keeps the form open; any other kind closes it. An empty reply object changes nothing
        /// except clearing the loading flag.
        /// </summary>
        private async Task GetInitFormData()
        {
            try
            {
                IsLoading = true;
                Cursor.Current = Cursors.WaitCursor;
                JObject parameter = JObject.FromObject(new
                {
                    dimension = dimension,
                    PeriodType = PeriodType,
                    NewChannel = NewChannel,
                    agentunkid = User.Userunkid,
                    userunkid = PrevUserunkid,
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "d2/getInitFormDataForAgent", data);
                JObject jdata = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                if (jdata.Count > 0)
                {
                    JObject PeriodData = JObject.Parse(jdata["PeriodData"].ToString());
                    period = int.Parse(PeriodData["period"].ToString());
                    periodtype = PeriodData["ptype"].ToString();
                    // The server's period type replaces the one set by the opener, so later
                    // requests use the server's value.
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
                    // The window check uses the server's CurrentTime, not the local clock that
                    // GetPeriodInfo uses.
                    DateTime CurTime = DateTime.Parse(jdata["CurrentTime"].ToString());
                    if (periodtype == "c")
                    {
                        if (CurTime >= PeriodStartTime && CurTime <= PeriodEndTime && PeriodStatus == 0)
                        {
                            timer1.Enabled = true;
                            isOperationTime = true;
                            isb4OperationTime = false;
                        }
                        else
                        {
                            isOperationTime = false;
                            // Outside the window, the form counts as before operation time only
                            // when the start is still ahead and the period is open.
                            isb4OperationTime = CurTime < PeriodStartTime && PeriodStatus == 0;
                            tabControl1.TabPages.Remove(tabEntry);
                            lblCountDownTimer.Text = "";
                        }

                        RefNo = jdata["RefNo"].ToString();
                        tabEntry.Text = "Entry (" + RefNo + ")";
                        AgentAvalBalance = double.Parse(jdata["AgentAvalBalance"].ToString());
                        UserListData = JArray.Parse(jdata["UserListData"].ToString());
                        // When Globals.OpenBreak is 1 the limit is forced to 0 and the server's
                        // Limit is ignored.
                        if (Globals.OpenBreak == 1)
                        {
                            txtLimit.Text = "0";
                            limit = 0;
                        }
                        else
                        {
                            limit = double.Parse(jdata["Limit"].ToString());
                            txtLimit.Text = limit.ToString("#,##0");
                        }
                        // The ledger grid loads after txtLimit is set because LoadLedgerListGrid
                        // parses txtLimit for its percentage.
                        LoadLedgerListGrid(JArray.Parse(jdata["LedgerData"].ToString()));
                        LoadHotListGrid(JArray.Parse(jdata["HotData"].ToString()));
                        LoadBlockListGrid(JArray.Parse(jdata["BlockData"].ToString()));

                        comboLstUsers = new List<ComboUser>();
                        comboSMSUsers = new List<ComboUser>();
                        comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(jdata["EntryComboData"].ToString());
                        // Example: entries "Select Member"(0) and "A"(5) give comboLstUsers "All
                        // Member"(0) and "A"(5), and comboSMSUsers only "A"(5). Each
                        // non-placeholder item object is shared by both lists.
                        foreach (ComboUser row in comboUsers)
                        {
                            ComboUser cbouser = new ComboUser();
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
                        // Binding the combos can raise selection events; IsLoading is still true
                        // at this point.
                        cboCustomer.DataSource = comboUsers;
                        cboCustomer.ValueMember = "unkid";
                        cboCustomer.DisplayMember = "username";
                        cboLstCustomer.DataSource = comboLstUsers;
                        cboLstCustomer.ValueMember = "unkid";
                        cboLstCustomer.DisplayMember = "username";

                        CheckPeriodData(PeriodData);
                        LockControl(false);
                        ClearForNewSave();
                        // Restores the customer chosen before the reload; 0 leaves the default
                        // selection.
                        if (PrevUserunkid != 0)
                        {
                            cboCustomer.SelectedValue = PrevUserunkid;
                        }
                        cboCustomer.Focus();
                    }
                    else
                    {
                        // Any period kind other than "c" closes the form.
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
        /// Hides the entry page and stops the countdown timer. It can be called more than once from
        /// one CheckPeriodData run.
        /// </summary>
        private void TimeOutFunction()
        {
            tabControl1.TabPages.Remove(tabEntry);
            timer1.Enabled = false;
        }

        /// <summary>
        /// Checks the three period flags one after another; the locals hide the fields of the same
        /// names, so the fields are left unchanged. Each flag equal to 1 shows its own message and
        /// calls TimeOutFunction, so with several flags set the user sees up to three messages in
        /// turn.
        /// </summary>
        private void CheckPeriodData(JObject data)
        {
            int PeriodStatus = int.Parse(data["PeriodStatus"].ToString());
            int PeriodSuspend = int.Parse(data["PeriodSuspend"].ToString());
            int PeriodIsOver = int.Parse(data["PeriodIsOver"].ToString());
            string smsg = "";
            string msg = "အကြောင်းကြားစာ";
            if (PeriodIsOver == 1)
            {
                // Each message is two lines joined by Environment.NewLine.
                smsg = "လုပ်ငန်းချိန်ကျော်လွန်သွားပါသဖြင့် ဆက်ထိုး၍ မရတော့ပါ။" + Environment.NewLine;
                smsg = smsg + "လုပ္ငန္းခ်ိန္ေက်ာ္လြန္သြားပါသျဖင့္ ဆက္ထိုး၍ မရေတာ့ပါ။";
                MessageBox.Show(smsg, msg);
                TimeOutFunction();
            }
            if (PeriodSuspend == 1)
            {
                smsg = "ပြုပြင်စရာများရှိပါသဖြင့် လုပ်ငန်းခဏရပ်ထားပါသည်။ လက်တလောတွင် ထိုး၍မရနိုင်သေးပါ။ ကျေးဇူးတင်ပါသည်။" + Environment.NewLine;
                smsg = smsg + "ျပဳျပင္စရာမ်ားရွိပါသျဖင့္ လုပ္ငန္းခဏရပ္ထားပါသည္။ လက္တေလာတြင္ ထိုး၍မရနိုင္ေသးပါ။ ေက်းဇူးတင္ပါသည္။";
                MessageBox.Show(smsg, msg);
                TimeOutFunction();
            }
            if (PeriodStatus == 1)
            {
                smsg = "လုပ်ငန်းပိတ်သိမ်းပြီးဖြစ်ပါသဖြင့် ထိုး၍မရနိုင်တော့ပါ။ ကျေးဇူးတင်ပါသည်။" + Environment.NewLine;
                smsg = smsg + "လုပ္ငန္းပိတ္သိမ္းျပီးျဖစ္ပါသျဖင့္ ထိုး၍မရနိုင္ေတာ့ပါ။ ေက်းဇူးတင္ပါသည္။";
                MessageBox.Show(smsg, msg);
                TimeOutFunction();
            }
        }

        /// <summary>
        /// Posts txtLimit's text to the D2A or D2B limit endpoint according to dimension. On
        /// "Success" it stores the parsed value in the matching global and reloads the lists
        /// without awaiting. The global is parsed from the text box as it reads after the request,
        /// with the current culture.
        /// </summary>
        private async Task UpdateLimit()
        {
            try
            {
                JObject parameter = JObject.FromObject(new { limit = txtLimit.Text });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + (dimension == 1 ? "config/d2alimitUpdateForAn" : "config/d2blimitUpdateForAn");
                var response = await Globals.httpClient.PostAsync(url, data);
                JObject ret = JObject.Parse(await response.Content.ReadAsStringAsync());
                if (ret["Result"].ToString() == "Success")
                {
                    if (dimension == 1)
                    {
                        Globals.D2ALIMIT = double.Parse(txtLimit.Text);
                    }
                    else
                    {
                        Globals.D2BLIMIT = double.Parse(txtLimit.Text);
                    }
                    Task LoadList = LoadAdminLists();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Loads the selected customer's balances, period flags and settings from
        /// user/getRecordForAn, then sets the SMS and print checkboxes and the available balance.
        /// The inner try lets IsLoading, LockControl and ShowCustomerInfo still run when the reply
        /// cannot be parsed.
        /// </summary>
        private async Task GetCustomerInfo()
        {
            try
            {
                int userid = int.Parse(cboCustomer.SelectedValue.ToString());
                var parameter = JObject.FromObject(new { userid, period });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "user/getRecordForAn", data);
                string result = response.Content.ReadAsStringAsync().Result;
                try
                {
                    JObject ret = JObject.Parse(result);
                    if (ret["Result"].ToString() == "Success")
                    {
                        UserBalance = double.Parse(ret["Balance"].ToString());
                        UserSalesAmount = double.Parse(ret["SalesAmount"].ToString());
                        UserAvalBalance = double.Parse(ret["UserAvalBalance"].ToString());
                        AgentBalance = double.Parse(ret["AgentBalance"].ToString());
                        AgentSalesAmount = double.Parse(ret["AgentSalesAmount"].ToString());
                        AgentAvalBalance = double.Parse(ret["AgentAvalBalance"].ToString());
                        CheckPeriodData(JObject.Parse(ret["PeriodData"].ToString()));
                        // Fills fewer customer fields than the save replies do. Commission here
                        // comes from D2ACommission, while the save paths read D2OnlineCommission.
                        foreach (JObject o in JArray.Parse(ret["Data"].ToString()))
                        {
                            customer.CustomerLimit = double.Parse(o["D2ABreak"].ToString());
                            customer.Commission = double.Parse(o["D2ACommission"].ToString());
                            customer.Factor = double.Parse(o["D2AFactor"].ToString());
                            customer.CreditLimit = double.Parse(o["crlimit"].ToString());
                            customer.CustomerUnit = int.Parse(o["unit"].ToString());
                            customer.CustomerPercent = int.Parse(o["D2APer"].ToString());
                            customer.DebitUser = int.Parse(o["debituser"].ToString());
                            customer.SendSMS = int.Parse(o["sendsms"].ToString());
                            customer.PrintVoucher = int.Parse(o["printvoucher"].ToString());
                            customer.AgentUnkid = int.Parse(o["Tuserunkid"].ToString());
                            customer.PhoneNo = o["phoneno"].ToString();
                            customer.CustomerMBA = int.Parse(o["minunit"].ToString());
                        }
                        // These checkboxes later decide whether SaveByBatch prints a voucher and
                        // sends an SMS.
                        chkSMS.Checked = customer.SendSMS == 1;
                        chkPrintVoucher.Checked = customer.PrintVoucher == 1;
                        InitAvalBalance();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                IsLoading = false;
                LockControl(true);
                ShowCustomerInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fetches the sales rows for the list tab and fills dgvLst, adding a subtotal row each
        /// time the reference number or user changes between consecutive rows. The rows must come
        /// grouped from the server, since only neighbouring rows are compared.
        /// </summary>
        private async Task LoadSalesList()
        {
            try
            {
                var parameter = JObject.FromObject(new
                {
                    sellerunkid = int.Parse(cboLstCustomer.SelectedValue.ToString()),
                    code = txtLstCode.Text,
                    period_id = period,
                    Tuserunkid = User.Userunkid
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "d2/getListForAgentForAn", data);
                response.EnsureSuccessStatusCode();
                var resp = await response.Content.ReadAsStringAsync();
                if (resp != "")
                {
                    List<LstGridDetail> lstGridDetails = JsonConvert.DeserializeObject<List<LstGridDetail>>(resp);
                    dgvLst.Visible = false;
                    dgvLst.Rows.Clear();
                    int i = 0, Qty = 0, cnt = 0;
                    double Amt = 0, TAmt = 0, codetotal = 0;
                    string prevrefno = "", prevusername = "";
                    foreach (LstGridDetail row in lstGridDetails)
                    {
                        i = i + 1;
                        cnt = cnt + 1;
                        // Example: rows R1/a, R1/a, R2/a give serials 1 and 2, a subtotal "R1"
                        // with qty 2 and the summed amounts, then R2 as serial 1. The final
                        // subtotal for R2 is added after the loop.
                        if (prevrefno != "" && (row.refno != prevrefno || row.username != prevusername))
                        {
                            AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                            Qty = 0;
                            Amt = 0;
                            i = 1;
                        }
                        prevusername = row.username;
                        prevrefno = row.refno;
                        // Colours alternate by cnt over the whole list, while the serial i
                        // restarts for each group.
                        AddLstGridRow(row, cnt % 2, i);
                        TAmt = TAmt + row.amount;
                        Amt = Amt + row.amount;
                        // Sums the price column over all rows, shown next to the filter code typed
                        // in txtLstCode.
                        codetotal = codetotal + row.price;
                        Qty = Qty + 1;
                    }
                    // With no rows, txtLstTotal keeps its previous text while the grid is emptied.
                    if (lstGridDetails.Count > 0)
                    {
                        AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                        txtLstTotal.Text = TAmt.ToString("#,##0");
                    }
                    lblCodeTotal.Text = txtLstCode.Text;
                    txtCodeTotal.Text = codetotal.ToString("#,##0");
                    lblCodeTotal.Visible = txtLstCode.Text.Length > 0;
                    txtCodeTotal.Visible = txtLstCode.Text.Length > 0;
                    dgvLst.Visible = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Appends one detail row. r equal to 1 selects the green shade, and i is the serial within
        /// its reference group.
        /// </summary>
        private void AddLstGridRow(LstGridDetail rowdata, int r, int i)
        {
            DataGridViewRow rw = dgvLst.Rows[dgvLst.Rows.Add()];
            rw.DefaultCellStyle.BackColor = r == 1 ? Color.FromArgb(214, 249, 211) : Color.FromArgb(251, 255, 249);
            rw.Cells[colLstSrNo.Index].Value = i;
            rw.Cells[colLstRefNo.Index].Value = rowdata.refno;
            rw.Cells[colLstCode.Index].Value = D2Utility.GetDesc(rowdata.code);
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
        /// Appends a group subtotal row in a darker green; the Price column holds the row count,
        /// not a price.
        /// </summary>
        private void AddLstGridRefNoTotalRow(string refno, int qty, double amount)
        {
            DataGridViewRow rw = dgvLst.Rows[dgvLst.Rows.Add()];
            rw.DefaultCellStyle.BackColor = Color.FromArgb(95, 180, 110);
            rw.Cells[colLstRefNo.Index].Value = refno;
            rw.Cells[colLstCode.Index].Value = "Total : ";
            rw.Cells[colLstPrice.Index].Value = qty;
            rw.Cells[colLstAmount.Index].Value = amount;
        }

        /// <summary>
        /// Posts the limit, period, dimension, agent and selected customer to getAgentLists and
        /// refreshes balances, limit and all five list grids. It needs a selected customer; a null
        /// SelectedValue or a non-numeric txtLimit throws into the catch.
        /// </summary>
        private async Task LoadAdminLists()
        {
            try
            {
                int usr = int.Parse(cboCustomer.SelectedValue.ToString());
                var parameter = JObject.FromObject(new
                {
                    limit = double.Parse(txtLimit.Text),
                    period,
                    dimension,
                    ag = User.Userunkid,
                    usr
                });
                var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
                var response = await Globals.httpClient.PostAsync(Globals.BaseURL + "d2/getAgentLists", data);
                response.EnsureSuccessStatusCode();
                JObject jobj = JObject.Parse(await response.Content.ReadAsStringAsync());
                if (jobj.Count > 0)
                {
                    UserBalance = double.Parse(jobj["Balance"].ToString());
                    UserSalesAmount = double.Parse(jobj["SalesAmount"].ToString());
                    UserAvalBalance = double.Parse(jobj["UserAvalBalance"].ToString());
                    AgentBalance = double.Parse(jobj["AgentBalance"].ToString());
                    AgentSalesAmount = double.Parse(jobj["AgentSalesAmount"].ToString());
                    AgentAvalBalance = double.Parse(jobj["AgentAvalBalance"].ToString());
                    if (Globals.OpenBreak == 1)
                    {
                        txtLimit.Text = "0";
                        limit = 0;
                    }
                    else
                    {
                        limit = double.Parse(jobj["Limit"].ToString());
                        txtLimit.Text = limit.ToString("#,##0");
                    }
                    // Only the user's debit flag and credit limit are updated from UserData here.
                    foreach (JObject o in JArray.Parse(jobj["UserData"].ToString()))
                    {
                        User.DebitUser = int.Parse(o["debituser"].ToString());
                        User.UserCreditLimit = int.Parse(o["crlimit"].ToString());
                    }
                    LoadLedgerListGrid(JArray.Parse(jobj["LedgerData"].ToString()));
                    LoadOverListGrid(JArray.Parse(jobj["OverData"].ToString()));
                    LoadHotListGrid(JArray.Parse(jobj["HotData"].ToString()));
                    LoadBlockListGrid(JArray.Parse(jobj["BlockData"].ToString()));
                    LoadHitListGrid(JArray.Parse(jobj["HitData"].ToString()));
                    // The available balance is recomputed only when a real customer (nonzero id)
                    // is selected.
                    if (usr != 0)
                    {
                        InitAvalBalance();
                    }
                    cboCustomer.Focus();
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills a grid with code in the first column and amount in the last, plus codehit and
        /// userhit in columns 1 and 2 when the grid has more than two columns. It returns the
        /// amount total and writes it to total when one is given. The grid is hidden while filling
        /// to avoid repainting each row.
        /// </summary>
        private double LoadCodeAmountGrid(DataGridView grid, JArray data, TextBox total)
        {
            grid.Visible = false;
            grid.Rows.Clear();
            double TAmt = 0;
            foreach (JObject o in data)
            {
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                // The count includes the row just added, so the first row (count 1) is green and
                // shades alternate from there.
                row.DefaultCellStyle.BackColor = grid.Rows.Count % 2 == 1 ? Color.FromArgb(214, 249, 211) : Color.FromArgb(251, 255, 249);
                row.Cells[0].Value = o["code"].ToString();
                row.Cells[grid.ColumnCount - 1].Value = double.Parse(o["amount"].ToString());
                if (grid.ColumnCount > 2)
                {
                    row.Cells[1].Value = double.Parse(o["codehit"].ToString());
                    row.Cells[2].Value = double.Parse(o["userhit"].ToString());
                }
                TAmt = TAmt + double.Parse(o["amount"].ToString());
            }
            grid.ClearSelection();
            grid.Visible = true;
            if (total != null)
            {
                total.Text = TAmt.ToString("#,##0");
            }
            return TAmt;
        }

        private void LoadBlockListGrid(JArray data)
        {
            LoadCodeAmountGrid(dgvBlock, data, txtBlockTotal);
        }

        private void LoadHotListGrid(JArray data)
        {
            LoadCodeAmountGrid(dgvHot, data, txtHotTotal);
        }

        private void LoadOverListGrid(JArray data)
        {
            LoadCodeAmountGrid(dgvOver, data, txtOverTotal);
        }

        private void LoadHitListGrid(JArray data)
        {
            LoadCodeAmountGrid(dgvHit, data, null);
        }

        /// <summary>
        /// Loads the ledger and shows two ratios: the total over the limit, and the total over the
        /// largest single amount. Example: total 300000, limit 1000000 and largest 100000 show "0.3
        /// %" and "3 %". A zero limit or an empty ledger leaves the matching label blank.
        /// </summary>
        private void LoadLedgerListGrid(JArray data)
        {
            double total = LoadCodeAmountGrid(dgvLedger, data, txtLedgerTotal);
            double max = 0;
            foreach (JObject o in data)
            {
                max = Math.Max(max, double.Parse(o["amount"].ToString()));
            }
            double alllimit = double.Parse(txtLimit.Text);
            lblTotalPercent.Text = alllimit > 0 ? Math.Round(total / alllimit, 2) + " %" : "";
            lblPercent.Text = max > 0 ? Math.Round(total / max, 2) + " %" : "";
        }

        /// <summary>
        /// Shows the current voucher rows with a running serial, a description from
        /// D2Utility.GetDesc and an "X" action cell. SaveByBatch reads these same cells back by
        /// column name.
        /// </summary>
        private void LoadCurrentListGrid(JArray data)
        {
            dgvCurrent.Visible = false;
            dgvCurrent.Rows.Clear();
            double TAmt = 0;
            foreach (JObject o in data)
            {
                DataGridViewRow row = dgvCurrent.Rows[dgvCurrent.Rows.Add()];
                // The count after the add, so serials start at 1 and odd serials get the green
                // shade.
                int r = dgvCurrent.Rows.Count;
                row.DefaultCellStyle.BackColor = r % 2 == 1 ? Color.FromArgb(214, 249, 211) : Color.FromArgb(251, 255, 249);
                row.Cells["colCurrentSrNo"].Value = r;
                row.Cells["colCurrentCode"].Value = o["code"].ToString();
                row.Cells["colCurrentCodeDesc"].Value = D2Utility.GetDesc(o["code"].ToString());
                row.Cells["colCurrentPrice"].Value = double.Parse(o["price"].ToString());
                row.Cells["colCurrentAmount"].Value = double.Parse(o["amount"].ToString());
                row.Cells["colCurrentCommission"].Value = double.Parse(o["commission"].ToString());
                row.Cells["colCurrentFactor"].Value = double.Parse(o["factor"].ToString());
                row.Cells["colCurrentUnkid"].Value = int.Parse(o["unkid"].ToString());
                row.Cells["colCurrentAction"].Value = "X";
                TAmt = TAmt + double.Parse(o["amount"].ToString());
            }
            EnsureVisibleRow(dgvCurrent, dgvCurrent.Rows.Count - 1);
            dgvCurrent.ClearSelection();
            dgvCurrent.Visible = true;
            txtCurrentTotal.Text = TAmt.ToString("#,##0");
        }

        /// <summary>
        /// Picks the tighter of the agent and user balances, where -1 means no limit (&amp;&amp;
        /// binds before ||). Agent -1, user 5000 gives 5000; agent 8000, user 5000 gives 5000;
        /// agent 3000, user 5000 gives 3000; agent 3000, user -1 gives 3000. Both -1 gives -1,
        /// which turns into an effectively endless balance with no label.
        /// </summary>
        private void InitAvalBalance()
        {
            CusAvalBalance = (AgentAvalBalance == -1 || AgentAvalBalance > UserAvalBalance && UserAvalBalance != -1) ? UserAvalBalance : AgentAvalBalance;
            if (CusAvalBalance == -1)
            {
                AvalBalance = 999999999999999;
                lblBalance.Text = "";
            }
            else
            {
                AvalBalance = CusAvalBalance;
                lblBalance.Text = "Limit : " + AvalBalance.ToString("#,##0");
            }
        }

        /// <summary>
        /// Prints the two-column slip. The report file and width come from the paper size, the
        /// title has " -Cover" removed, and the height grows with the number of slip rows.
        /// </summary>
        private void PrintVoucherV2(JArray data, string refno, string cusname)
        {
            double amount = 0;
            double pageWidth = 3.2;
            double pageHeight = 2;
            foreach (JObject o in data)
            {
                amount += double.Parse(o["amount"].ToString());
            }
            LocalReport lr = new LocalReport();
            if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inchwith2Column)
            {
                lr.ReportPath = "rl2c_2_2.rdlc";
                pageWidth = 2.2;
            }
            else
            {
                lr.ReportPath = "rl2c_3.rdlc";
            }
            string title = DateTime.Now.ToString("dd/MM/yyyy") + " " + lblTitle.Text.Replace(" -Cover", "");
            lr.SetParameters(new ReportParameter[] {
                new ReportParameter("Title", title),
                new ReportParameter("PrintDateTime", DateTime.Now.ToString("dd/MM/yyyy hh:mm tt")),
                new ReportParameter("total", "Amount : " + amount.ToString("#,##0")),
                new ReportParameter("UserName", cusname),
                new ReportParameter("VoucherNo", refno),
                new ReportParameter("Footer", PrinterSetting.SlipFooter),
                new ReportParameter("ReprintStatus", ""),
                new ReportParameter("Header", PrinterSetting.SlipHeader.Trim()) });
            dsReport.Ledger2cDataTable ldt = PrepareSlipData(data);
            // Example: 5 items make 3 slip rows, so the height is 2 + 0.75 + 3.5 = 6.25.
            pageHeight += 0.25 * ldt.Rows.Count + 3.5;
            PrinterUtility.MyPageHeight = pageHeight;
            PrinterUtility.MyPageWidth = pageWidth;
            lr.DataSources.Add(new ReportDataSource("DataSet1", ldt));
            PrinterUtility.PrintReport(lr, pageWidth, pageHeight);
        }

        /// <summary>
        /// Prints a one-item-per-row voucher. Width and report are 2.2 inches with r001.rdlc for
        /// p2_2inch paper, and 3.5 inches with r002.rdlc for every other setting. Any exception
        /// while printing is ignored and no message is shown.
        /// </summary>
        private void PrintVoucher(JArray data, string refno, string cusname)
        {
            try
            {
                double pageHeight = 2;
                double pageWidth = PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inch ? 2.2 : 3.5;
                LocalReport lr = new LocalReport();
                lr.ReportPath = PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inch ? "r001.rdlc" : "r002.rdlc";
                lr.SetParameters(new ReportParameter[] {
                    new ReportParameter("logo", "A"),
                    new ReportParameter("salestype", lblTitle.Text),
                    new ReportParameter("voucherno", refno),
                    new ReportParameter("transdate", DateTime.Now.ToString()),
                    new ReportParameter("customer", cusname),
                    new ReportParameter("pcname", Environment.MachineName),
                    new ReportParameter("username", User.UserName),
                    new ReportParameter("Header", PrinterSetting.SlipHeader.Trim()),
                    new ReportParameter("Footer", PrinterSetting.SlipFooter.Trim()) });
                dsReport.SalesDetailsDataTable ldt = new dsReport.SalesDetailsDataTable();
                foreach (JObject o in data)
                {
                    // Price and amount are multiplied by the customer's unit, so a price of 100
                    // with unit 10 prints as 1000.
                    ldt.Rows.Add(new object[] { D2Utility.GetDesc(o["code"].ToString()), double.Parse(o["price"].ToString()) * customer.CustomerUnit, double.Parse(o["amount"].ToString()) * customer.CustomerUnit });
                }
                // The height grows by a quarter inch per item, so 4 items give 2 + 1 + 3.5 = 6.5.
                pageHeight += 0.25 * ldt.Rows.Count + 3.5;
                PrinterUtility.MyPageHeight = pageHeight;
                PrinterUtility.MyPageWidth = pageWidth;
                lr.DataSources.Add(new ReportDataSource("SalesDetails", ldt));
                PrinterUtility.PrintReport(lr, pageWidth, pageHeight);
            }
            catch (Exception)
            {
            }
        }
    }
}
