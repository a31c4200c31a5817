/*
 * Agent sales-entry form that loads the agent's customers, the sales list and period state from a
 * web API over the shared Globals.httpClient, and can update a sales limit. Loading starts tasks
 * that are not awaited, so later UI steps may run before the data arrives. IsLoading is set while
 * the form opens and cleared once a customer combo has been bound. The customer combos, the list
 * grid and the limit update all read the period and user state held in the fields below. Each
 * request sends JSON, throws on a non-success status and reports any exception in a message box.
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
namespace jalbeRix
{
    public partial class frm3D2SalesAgentV2 : Form
    {
        /// <summary>
        /// UpdateLimit branches on this value to pick the limit endpoint and the Globals limit it
        /// overwrites.
        /// </summary>
        public int dimension = 4;
        int period = 0;
        string perioddesc = "";
        int unkid = 0;
        string periodtype = "";
        bool flagsave = false;
        /// <summary>
        /// Set to true in the Load handler and back to false once LoadComboCustomer or
        /// LoadComboLstCustomer has bound its combo box.
        /// </summary>
        bool IsLoading = false;
        Customer customer = new Customer();
        List<ComboUser> comboUsers = new List<ComboUser>();
        DateTime PeriodStartTime;
        DateTime PeriodEndTime;
        DateTime PeriodAdminEndTime;
        double AvalBalance = 0;
        DateTime PeriodStartDate;
        DateTime PeriodEndDate;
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
        int PeriodStatus = 0;
        int PeriodSuspend = 0;
        int PeriodIsOver = 0;
        bool InputSMS = false;
        string RefNo = "";
        int PrevUserunkid = 0;
        JObject UserInfo = new JObject();
        JArray UserListData = new JArray();
        JArray UserHotData = new JArray();
        JArray UserLedgerData = new JArray();
        /// <summary>
        /// Built by LoadComboCustomer and bound to cboLstCustomer; the combo's SelectedValue is
        /// later parsed as the user id for the sales list.
        /// </summary>
        List<ComboUser> comboLstUsers;
        List<ComboUser> comboSMSUsers;
        JArray PrintData = new JArray();
        List<CodeAmountForSMS> TmpHotList = new List<CodeAmountForSMS>();
        public frm3D2SalesAgentV2()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets up the form when it opens: starts the initial data fetch, clears the status labels,
        /// sets titles from the dimension description and user name, and shows the commission and
        /// factor columns only to non-admin, non-owner users.
        /// </summary>
        private void frmD2Sales_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            // GetInitFormData is not awaited, so the rest of this handler runs without waiting for
            // it to complete.
            var task1 = GetInitFormData();

            lblTotalPercent.Text = "";
            lblPercent.Text = "";
            lblCountDownTimer.Text = "";
            General.SetLogoPic(picLogo);

            IsLoading = true;
            lblTitle.Text = Globals.Dimension4Desc + " \\ " + User.UserName;
            this.Text = Globals.Dimension4Desc + " \\ " + User.UserName;

            lblTotalPercent.Text = "";
            lblPercent.Text = "";
            lblCountDownTimer.Text = "";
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
            // The code box stays disabled until a customer is chosen; LoadComboCustomer enables it
            // at once for customer users.
            ClearForNewSave();
            txtCode.Enabled = false;
        }
        /// <summary>
        /// Removing the entry tab takes away sales entry for the rest of the form's life, and
        /// stopping timer1 ends its ticks.
        /// </summary>
        private void TimeOutFunction()
        {
            tabControl1.TabPages.Remove(tabEntry);
            timer1.Enabled = false;
        }
        /// <summary>
        /// Reads three integer flags from the period data and, for each flag equal to 1, shows a
        /// two-line Myanmar notice and closes the entry tab. Each key must be present and hold an
        /// integer, or int.Parse throws.
        /// </summary>
        private void CheckPeriodData(JObject data)
        {
            // These locals hide the fields of the same names, so the fields are not updated here.
            int PeriodStatus = 0;
            int PeriodSuspend = 0;
            int PeriodIsOver = 0;
            PeriodStatus = int.Parse(data["PeriodStatus"].ToString());
            PeriodSuspend = int.Parse(data["PeriodSuspend"].ToString());
            PeriodIsOver = int.Parse(data["PeriodIsOver"].ToString());
            string msg = "";
            string title = "";
            title = "အကြောင်းကြားစာ";
            // The three checks are separate ifs, not else-ifs, so more than one notice can appear
            // and TimeOutFunction can be called more than once.
            if (PeriodIsOver == 1)
            {
                msg = "လုပ်ငန်းချိန်ကျော်လွန်သွားပါသဖြင့် ဆက်ထိုး၍ မရတော့ပါ။" + Environment.NewLine;
                msg += "လုပ္ငန္းခ်ိန္ေက်ာ္လြန္သြားပါသျဖင့္ ဆက္ထိုး၍ မရေတာ့ပါ။";
                MessageBox.Show(msg, title);
                TimeOutFunction();
            }
            if (PeriodSuspend == 1)
            {
                msg = "ပြုပြင်စရာများရှိပါသဖြင့် လုပ်ငန်းခဏရပ်ထားပါသည်။ လက်တလောတွင် ထိုး၍မရနိုင်သေးပါ။ ကျေးဇူးတင်ပါသည်။" + Environment.NewLine;
                msg += "ျပဳျပင္စရာမ်ားရွိပါသျဖင့္ လုပ္ငန္းခဏရပ္ထားပါသည္။ လက္တေလာတြင္ ထိုး၍မရနိုင္ေသးပါ။ ေက်းဇူးတင္ပါသည္။";
                MessageBox.Show(msg, title);
                TimeOutFunction();

            }
            if (PeriodStatus == 1)
            {
                msg = "လုပ်ငန်းပိတ်သိမ်းပြီးဖြစ်ပါသဖြင့် ထိုး၍မရနိုင်တော့ပါ။ ကျေးဇူးတင်ပါသည်။" + Environment.NewLine;
                msg += "လုပ္ငန္းပိတ္သိမ္းျပီးျဖစ္ပါသျဖင့္ ထိုး၍မရနိုင္ေတာ့ပါ။ ေက်းဇူးတင္ပါသည္။";
                MessageBox.Show(msg, title);
                TimeOutFunction();
            }
        }
        /// <summary>
        /// Starts the hot, ledger-number and over lists together without awaiting them, so they can
        /// finish in any order.
        /// </summary>
        private void LoadList()
        {
            var task4 = LoadHotList();
            var task1 = LoadLedgerNumberList();
            var task2 = LoadOverList();
        }
        /// <summary>
        /// Fills the customer combos. A customer user gets a one-entry list holding only
        /// themselves; other users get the server's list plus themselves, split into an entry list,
        /// a list view with an "All Member" entry and an SMS list.
        /// </summary>
        private async Task LoadComboCustomer()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    userunkid = User.Userunkid
                });
                string para = JsonConvert.SerializeObject(parameter);
                StringContent data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = "";
                url = Globals.BaseURL + "admin/getAgentComboCustomerListWithSelect";
                // DefaultRequestHeaders belongs to the shared client and lasts across requests, so
                // the Accept header is cleared before JSON is set again.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // PostAsync is waited on with .Result, so this blocks until the response arrives;
                // only reading the body is awaited.
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // A non-success status throws here and goes to the catch, so the
                // IsSuccessStatusCode branch below only ever runs for successful responses.
                response.EnsureSuccessStatusCode();
                var result = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // In this branch the server result is not used: both combos are bound to the
                    // same single-entry list and locked, and the code box is enabled for entry
                    // right away.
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
                        var task1 = GetCustomerInfo();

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
                        // The current user is added at the end of the server list. For example,
                        // [Select Member, A, B] gives an entry combo of [Select Member, A, B,
                        // self], a list combo of [All Member, A, B, self] and an SMS list of [A,
                        // B, self].
                        comboUsers.Add(cbouser);
                        foreach (ComboUser row in comboUsers)
                        {
                            cbouser = new ComboUser();
                            cbouser.unkid = row.unkid;
                            // Only the exact text "Select Member" is renamed and kept out of the
                            // SMS list; every other entry goes into both lists.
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
                        cboCustomer.DataSource = comboUsers;
                        cboCustomer.ValueMember = "unkid";
                        cboCustomer.DisplayMember = "username";
                        cboLstCustomer.DataSource = comboLstUsers;
                        cboLstCustomer.ValueMember = "unkid";
                        cboLstCustomer.DisplayMember = "username";
                        txtCode.Enabled = false;
                        cboCustomer.Focus();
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
        /// Gets the sales list for the customer chosen in cboLstCustomer and the current period,
        /// filtered by the code text box. It fills dgvLst with rows grouped by reference number and
        /// user, adding a subtotal row after each group, then shows the grand total and, when a
        /// code is given, a code total.
        /// </summary>
        private async Task LoadSalesListForCustomer()
        {
            try
            {
                // Throws if no customer is selected, since SelectedValue would be null; the catch
                // reports it.
                int user = int.Parse(cboLstCustomer.SelectedValue.ToString());
                JObject parameter = JObject.FromObject(new
                {
                    userunkid = user,
                    lstcode = txtLstCode.Text,
                    periodunkid = period,
                    usertype = User.UserTUserunkid
                });
                string para = JsonConvert.SerializeObject(parameter);
                StringContent data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "d2/getListForCustomerForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty body leaves the grid as it was. An empty list clears the grid
                    // instead.
                    if (resp.ToString() != "")
                    {
                        var objects = JsonConvert.DeserializeObject<List<LstGridDetail>>(resp);

                        if (objects.Count > 0)
                        {
                            // The grid is hidden while rows are cleared and added, and shown again
                            // afterward.
                            dgvLst.Visible = false;
                            dgvLst.Rows.Clear();
                            int i = 0;
                            double codetotal = 0;
                            double Amt = 0;
                            int Qty = 0;
                            double TAmt = 0;
                            int TQty = 0;
                            int cnt = 0;
                            // r takes the values 1, 0, 1, ... over all rows and is not reset at
                            // group breaks. i is the row number inside the current group.
                            int r = 0;
                            string refno = "";
                            string prevrefno = "";
                            string username = "";
                            string prevusername = "";

                            foreach (LstGridDetail row in objects)
                            {
                                i = i + 1;
                                cnt = cnt + 1;
                                r = cnt % 2;
                                refno = row.refno;
                                username = row.username;

                                // A group ends when the reference number changes, or when it stays
                                // the same but the user changes. The first row never closes a
                                // group because prevrefno starts empty. Trace for
                                // (R1,u1),(R1,u1),(R1,u2),(R2,u2): rows 1 and 2 are numbered 1 and
                                // 2; row 3 first adds an R1 subtotal of Qty 2, then becomes row 1;
                                // row 4 adds an R1 subtotal of Qty 1, then becomes row 1; the loop
                                // end adds an R2 subtotal of Qty 1.
                                if (refno != prevrefno)
                                {
                                    if (prevrefno != "")
                                    {
                                        // The subtotal row is labelled only with the reference
                                        // number, not the user, so a reference split across users
                                        // gets more than one subtotal with the same label.
                                        AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                                        Qty = 0;
                                        Amt = 0;
                                        i = 1;
                                    }
                                }
                                else if (refno == prevrefno && username != prevusername)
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
                                // The code total adds row.price, while the group and grand totals
                                // add row.amount.
                                codetotal = codetotal + row.price;
                                Qty = Qty + 1;
                            }
                            // Closes the last group, which no later row can close.
                            AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                            txtLstTotal.Text = TAmt.ToString("#,##0");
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
                            dgvLst.Visible = false;
                            dgvLst.Rows.Clear();
                            dgvLst.Visible = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Binds cboLstCustomer to the full customer list from a GET request and clears IsLoading.
        /// </summary>
        private async Task LoadComboLstCustomer()
        {
            try
            {
                string url = Globals.BaseURL + "admin/getAgentComboCustomerListWithAll";
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = await Globals.httpClient.GetAsync(url);
                // The body is read before the status is checked, and the status check then throws
                // for a non-success response.
                var result = response.Content.ReadAsStringAsync().Result;
                response.EnsureSuccessStatusCode();
                response.Headers.Clear();

                // This local hides the comboUsers field, so the field keeps its earlier list.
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
        /// Posts the limit text to the endpoint for dimension 1, 2 or 3. If the JSON reply has
        /// Result equal to "Success", it stores the same text, parsed as a double, in the matching
        /// Globals limit and starts a reload of the admin lists.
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
                StringContent data = new StringContent(para, Encoding.UTF8, "application/json");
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
                    // A reply without a Result key makes this throw, and the catch reports it.
                    if (ret["Result"].ToString() == "Success")
                    {
                        if (dimension == 1)
                        {
                            // double.Parse throws if the text is not numeric even though the
                            // server accepted it, so the global is left unchanged and the error is
                            // shown.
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
                        // LoadAdminLists is started without being awaited, so this method returns
                        // before the lists reload.
                        var task2 = LoadAdminLists();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
