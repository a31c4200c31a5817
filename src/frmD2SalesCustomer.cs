/*
 * A sales entry and listing window for one period and one period type, with a dimension that
 * chooses the labels, the break limit and the server endpoints. Loading the form sets the title,
 * the limit, the colours and the column visibility, then starts server requests that fill the
 * customer combos, the balances and the ledger, over, hot, block and hit grids. Each loader posts
 * JSON to the server through Globals.httpClient or General.PostForList, reports any failure in a
 * message box, and writes straight into the controls. The fields period, dimension and limit, and
 * the text of txtLimit, are shared by every request, so they must be set before a loader runs.
 * ShowDialog(bool) has to be used instead of the plain ShowDialog so that IsAgentEntry is set
 * before the form loads.
 */
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmD2SalesCustomer : Form
    {
        /// <summary>
        /// Public so the caller can set it before showing the form. InitForm only tells 1 apart
        /// from every other value, while UpdateLimit picks its endpoint and its global for 1, 2 or
        /// 3.
        /// </summary>
        public int dimension = 1;
        /// <summary>
        /// Sent as period or period_id in every list request. It starts at 0, and the methods here
        /// never change it.
        /// </summary>
        private int period = 0;
        private string perioddesc = "";
        private int unkid = 0;
        private string periodtype = "";
        /// <summary>
        /// Set by the caller. InitForm treats 1, 2 and any other value as separate cases for the
        /// title, the limit and the colours.
        /// </summary>
        public int PeriodType = 0;
        public int NewChannel = 0;
        private string periodtypeDesc = "";
        private bool flagsave = false;
        /// <summary>
        /// Set to true in the Load handler before InitForm runs. It goes back to false only after
        /// one of the combo loaders has bound its data without an exception.
        /// </summary>
        private bool IsLoading = false;
        private Customer customer = new Customer();
        private int PeriodStatus = 0;
        private int PeriodSuspend = 0;
        private int PeriodIsOver = 0;
        private bool SaveClick = false;
        private DateTime PeriodStartTime;
        private DateTime PeriodEndTime;
        private DateTime PeriodAdminEndTime;
        private DateTime PeriodStartDate;
        private DateTime PeriodEndDate;
        private bool isb4OperationTime = false;
        private bool isOperationTime = false;
        /// <summary>
        /// Holds the customer list as the server returned it, plus the current user. It is the data
        /// source of cboCustomer for users who are not customers.
        /// </summary>
        private List<ComboUser> comboUsers = new List<ComboUser>();
        private List<ComboUser> comboLstUsers;
        private List<ComboUser> comboSMSUsers;
        private double AvalBalance = 0;
        private double CusBalance = 0;
        private double CusAvalBalance = 0;
        private double CodeSalesAmount = 0;
        private double PrevBalance = 0;
        private double CusLimit = 0;
        private double CurSalesAmt = 0;
        /// <summary>
        /// Numeric copy of the break limit shown in txtLimit. InitForm sets it from the user's
        /// break values and LoadAdminLists sets it from the server.
        /// </summary>
        private double limit = 0;
        private bool IsAgentEntry = false;
        private double AgentLimit = 0;
        private double AgentAvalBalance = 0;
        private double AgentBalance = 0;
        private double AgentSalesAmount = 0;
        /// <summary>
        /// Together with the Agent fields above, these are filled from the reply in LoadAdminLists,
        /// just before InitAvalBalance runs.
        /// </summary>
        private double UserBalance = 0;
        private double UserSalesAmount = 0;
        private double UserAvalBalance = 0;
        private string RefNo = "";

        private JObject UserInfo = new JObject();
        private JArray PrintData = new JArray();

        private JArray UserListData = new JArray();

        private bool InputSMS = false;
        List<CodeAmount> CurrentHotList = new List<CodeAmount>();
        List<CodeAmount> TmpHotList = new List<CodeAmount>();
        List<CodePriceAmount> CurrentSalesList = new List<CodePriceAmount>();

        private int TransType = 0;
        private frm2DLedger frm2dledger;
        private frm2DLedgerNew frm2dldgernew;


        /// <summary>
        /// IsAgentEntry is assigned before the modal loop starts, so the Load handler and
        /// everything after it see the value. OK gives 1; Cancel, closing the window or any other
        /// result gives 0.
        /// </summary>
        public int ShowDialog(bool agententry)
        {
            IsAgentEntry = agententry;
            if (this.ShowDialog() == DialogResult.OK)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        public frmD2SalesCustomer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// btnBook is shown only to ledger customers. After that, the user's NalR status is cleared
        /// when the system-wide status is off, and only then does InitForm run.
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


            // A system-wide value of 0 overrides the user's own status. Any other system value
            // leaves the user's status unchanged.
            if (Globals.SystemNalRUserStatus == 0)
            {
                User.UserNalRUseStatus = 0;
            }
            General.SetLogoPic(picLogo);
            // Set before InitForm so that it stays true while controls are filled. A successful
            // combo load turns it off.
            IsLoading = true;

            InitForm();

        }

        /// <summary>
        /// Picks the title and the break limit from dimension and PeriodType. For example,
        /// dimension 2 with PeriodType 3 falls into the else branch and gets PeriodType22Desc and
        /// UserD2BBreak, while dimension 1 with PeriodType 3 gets PeriodType13Desc2 and
        /// UserD21Break.
        /// </summary>
        private void InitForm()
        {
            lblTotalPercent.Text = "";
            lblPercent.Text = "";
            lblCountDownTimer.Text = "";
            if (dimension == 1)
            {
                if (PeriodType == 1)
                {
                    lblTitle.Text = Globals.PeriodType11Desc + " -" + User.UserName;
                    // The "{0:#,0}" format adds group separators, so 1500000 is shown as
                    // "1,500,000" under a culture that uses commas. double.Parse accepts these
                    // separators again later.
                    txtLimit.Text = String.Format("{0:#,0}", User.UserD2ABreak);
                    limit = User.UserD2ABreak;
                }
                else if (PeriodType == 2)
                {
                    lblTitle.Text = Globals.PeriodType12Desc + " -" + User.UserName;
                    txtLimit.Text = String.Format("{0:#,0}", User.UserD2BBreak);
                    limit = User.UserD2BBreak;
                }
                else
                {
                    lblTitle.Text = Globals.PeriodType13Desc2 + " -" + User.UserName;
                    txtLimit.Text = String.Format("{0:#,0}", User.UserD21Break);
                    limit = User.UserD21Break;
                }
            }
            else
            {
                if (PeriodType == 1)
                {
                    lblTitle.Text = Globals.PeriodType21Desc + " -" + User.UserName;
                    txtLimit.Text = String.Format("{0:#,0}", User.UserD2ABreak);
                    limit = User.UserD2ABreak;
                }
                else
                {
                    lblTitle.Text = Globals.PeriodType22Desc + " -" + User.UserName;
                    txtLimit.Text = String.Format("{0:#,0}", User.UserD2BBreak);
                    limit = User.UserD2BBreak;
                }
            }
            // The limit box is read-only for the user, so its text changes only through InitForm,
            // LoadAdminLists or other code.
            txtLimit.Enabled = false;

            // Admin and owner users do not see the commission and factor columns of the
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

            // Period type 1 gets green panels and a pale goldenrod switch button, and every other
            // type gets the reverse. The switch button is always labelled with the description of
            // the opposite type for the current dimension.
            if (PeriodType == 1)
            {
                panel14.BackColor = Color.DarkSeaGreen;
                panel23.BackColor = Color.DarkSeaGreen;
                panel7.BackColor = Color.DarkSeaGreen;
                cmdChangePeriod.BackColor = Color.PaleGoldenrod;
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
                panel14.BackColor = Color.PaleGoldenrod;
                panel23.BackColor = Color.PaleGoldenrod;
                panel7.BackColor = Color.PaleGoldenrod;
                cmdChangePeriod.BackColor = Color.DarkSeaGreen;
                if (dimension == 1)
                {
                    cmdChangePeriod.Text = Globals.PeriodType11Desc + " သို့ဝင်ရန်";
                }
                else
                {
                    cmdChangePeriod.Text = Globals.PeriodType21Desc + " သို့ဝင်ရန်";
                }
            }
            // The task is started but not awaited, so ClearForNewSave and the clearing of the list
            // grid run at once, before any server data arrives.
            var t2 = GetInitFormData();

            ClearForNewSave();
            dgvLst.Rows.Clear();
            // The remark box starts out holding the user's own name.
            txtRemark.Text = User.UserName;
        }

        /// <summary>
        /// All four requests start at the same time and none is awaited. Each one fills its own
        /// grid when its reply arrives and shows its own error, so the grids can finish in any
        /// order.
        /// </summary>
        private void LoadList()
        {
            var t2 = LoadHotList();
            var t3 = LoadLedgerNumberList();
            var t4 = LoadOverList();
            var t5 = LoadHitList();
        }

        /// <summary>
        /// Loads the customer choices for both combos. Customers are limited to themselves; other
        /// users get the server list with their own entry added at the end.
        /// </summary>
        private async Task LoadComboCustomer()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    ouserunkid = User.Userunkid

                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = "";

                url = Globals.BaseURL + "admin/getAgentComboCustomerListWithSelect";

                // These headers live on the shared client, so the Accept setting applies to every
                // later request made through Globals.httpClient.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // Any status outside 2xx throws here and goes to the catch block. The check below
                // is therefore true whenever it is reached.
                response.EnsureSuccessStatusCode();
                string result = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // For a customer the server reply is ignored. Both combos are bound to a
                    // one-item list holding the current user and then disabled, so entries can
                    // only be made for that user.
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

                        // The customer info request is started without waiting for it, and the
                        // code box is already focused and enabled.
                        var t = GetCustomerInfo();
                    }
                    else
                    {
                        // The server list keeps its own "Select Member" entry and gets the current
                        // user added at the end. It is bound to cboCustomer as is.
                        comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(result);
                        comboLstUsers = new List<ComboUser>();
                        comboSMSUsers = new List<ComboUser>();
                        ComboUser cbouser = new ComboUser();
                        cbouser = new ComboUser();
                        cbouser.unkid = User.Userunkid;
                        cbouser.username = User.UserName;
                        comboUsers.Add(cbouser);

                        // Fresh objects are copied so that renaming does not change the entries in
                        // comboUsers. For example, a reply of "Select Member", A, B plus the user
                        // S gives the list combo "All Member", A, B, S, and the SMS list A, B, S.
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
                        cboCustomer.DataSource = comboUsers;
                        cboCustomer.ValueMember = "unkid";
                        cboCustomer.DisplayMember = "username";

                        cboLstCustomer.DataSource = comboLstUsers;
                        cboLstCustomer.ValueMember = "unkid";
                        cboLstCustomer.DisplayMember = "username";
                    }
                    // Reached only on the success path. If an exception occurs, IsLoading keeps
                    // its earlier value.
                    IsLoading = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Posts the same request as LoadComboCustomer but binds the raw server list to the list
        /// combo only. Nothing is renamed or added. The local comboUsers hides the field, so the
        /// field keeps its value.
        /// </summary>
        private async Task LoadComboLstCustomer()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    ouserunkid = User.Userunkid

                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = "";

                url = Globals.BaseURL + "admin/getAgentComboCustomerListWithSelect";

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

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
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Sends the limit text exactly as displayed, group separators included. The endpoint is
        /// chosen by dimension.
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
                var data = new StringContent(para, Encoding.UTF8, "application/json");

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
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // The reply must carry a Result property. If it is missing, ToString fails on
                    // null and the exception is shown by the catch block.
                    if (ret["Result"].ToString() == "Success")
                    {
                        if (dimension == 1)
                        {
                            // double.Parse accepts thousands separators by default, so "1,500,000"
                            // becomes 1500000 under a comma-grouping culture. Text that cannot be
                            // parsed throws before the lists are reloaded.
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

                        // After a successful update, the balances and all five grids are reloaded
                        // without awaiting. That reload posts the new limit taken from txtLimit.
                        var t = LoadAdminLists();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }



        /// <summary>
        /// An empty reply becomes an empty JArray; anything else is parsed as whatever JSON token
        /// it holds. Callers cast the result to the type they expect, so a reply of the wrong shape
        /// throws inside their try blocks.
        /// </summary>
        private async Task<JToken> PostForList(string path, object parameter)
        {
            string resp = await General.PostForList(path, parameter);
            return resp == "" ? new JArray() : JToken.Parse(resp);
        }

        private async Task LoadHotList()
        {
            try
            {
                // The hot list is requested for this seller, period and dimension, together with
                // the user's TUserunkid.
                LoadHotListGrid((JArray)await PostForList("d2/getHotListForCustomerForAn", new { sellerunkid = User.Userunkid, period_id = period, dimension = dimension, Tuserunkid = User.UserTUserunkid }));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private async Task LoadLedgerNumberList()
        {
            try
            {
                LoadLedgerListGrid((JArray)await PostForList("d2/getLedgerNumberViewByAdminForAn", new ParameterLedgerList { period = period }));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private async Task LoadOverList()
        {
            try
            {
                // The over list depends on the current limit, parsed from txtLimit. Its total goes
                // into txtOverTotal.
                LoadCodeAmountGrid(dgvOver, (JArray)await PostForList("d2/getOverListForAdminForAn", new ParameterOverList { period = period, limit = double.Parse(txtLimit.Text) }), txtOverTotal);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private async Task LoadHitList()
        {
            try
            {
                // The hit grid has no total box, so null is passed in its place.
                LoadCodeAmountGrid(dgvHit, (JArray)await PostForList("d2/getHitListForAdminForAn", new ParameterHotList { dimension = dimension, period = period }), null);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// One request returns the balances, the limit, user data and five lists in a single
        /// object. An empty reply turns into an empty JArray, and the cast to JObject then throws
        /// into the catch block.
        /// </summary>
        private async Task LoadAdminLists()
        {
            try
            {
                JObject jobj = (JObject)await PostForList("d2/getCustomerLists", new { limit = double.Parse(txtLimit.Text), period, dimension, ag = User.UserTUserunkid, usr = User.Userunkid });
                if (jobj.Count > 0)
                {
                    UserBalance = double.Parse(jobj["Balance"].ToString());
                    UserSalesAmount = double.Parse(jobj["SalesAmount"].ToString());
                    UserAvalBalance = double.Parse(jobj["UserAvalBalance"].ToString());
                    AgentBalance = double.Parse(jobj["AgentBalance"].ToString());
                    AgentSalesAmount = double.Parse(jobj["AgentSalesAmount"].ToString());
                    AgentAvalBalance = double.Parse(jobj["AgentAvalBalance"].ToString());
                    // When OpenBreak is 1 the limit is forced to 0. Otherwise the server value is
                    // used and shown as "#,##0", which also replaces what InitForm had put there.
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
                    // Each row overwrites DebitUser and UserCreditLimit, so the last row decides
                    // the values. An empty array leaves them unchanged.
                    foreach (JObject o in JArray.Parse(jobj["UserData"].ToString()))
                    {
                        User.DebitUser = int.Parse(o["debituser"].ToString());
                        User.UserCreditLimit = int.Parse(o["crlimit"].ToString());
                    }
                    // Each nested value is turned into text and parsed again. This works whether
                    // the server sends a JSON array or a string that holds array text.
                    LoadLedgerListGrid(JArray.Parse(jobj["LedgerData"].ToString()));
                    LoadCodeAmountGrid(dgvOver, JArray.Parse(jobj["OverData"].ToString()), txtOverTotal);
                    LoadHotListGrid(JArray.Parse(jobj["HotData"].ToString()));
                    LoadBlockListGrid(JArray.Parse(jobj["BlockData"].ToString()));
                    LoadCodeAmountGrid(dgvHit, JArray.Parse(jobj["HitData"].ToString()), null);
                    // Runs only after all six balance fields above have been set from this reply.
                    InitAvalBalance();
                }
                // The cursor is reset whenever the request and parsing succeed, even if the reply
                // object is empty. After an exception it is left as it was.
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the list grid from the server rows for the code typed in txtLstCode. A subtotal
        /// row is inserted each time the reference number changes. The grid is hidden while it is
        /// rebuilt.
        /// </summary>
        private async Task LoadSalesListForCustomer()
        {
            try
            {
                JArray rows = (JArray)await PostForList("d2/getListForCustomerForAn", new { sellerunkid = User.Userunkid, code = txtLstCode.Text, period_id = period, Tuserunkid = User.UserTUserunkid });
                dgvLst.Visible = false;
                dgvLst.Rows.Clear();
                int i = 0, Qty = 0, cnt = 0;
                double Amt = 0, TAmt = 0, codetotal = 0;
                string prevrefno = "";
                // Groups are formed from consecutive rows only. For example, reference numbers R1,
                // R1, R2 give R1 #1, R1 #2, a subtotal for R1 with quantity 2, then R2 #1, and
                // after the loop a subtotal for R2 with quantity 1. Non-adjacent rows with the
                // same number would form separate groups.
                foreach (LstGridDetail row in rows.ToObject<List<LstGridDetail>>())
                {
                    i = i + 1;
                    cnt = cnt + 1;
                    // The serial number i restarts at 1 in each group. The colour counter cnt
                    // never resets, so the colours keep alternating across groups.
                    if (prevrefno != "" && row.refno != prevrefno)
                    {
                        AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                        Qty = 0;
                        Amt = 0;
                        i = 1;
                    }
                    prevrefno = row.refno;
                    DataGridViewRow rw = dgvLst.Rows[dgvLst.Rows.Add()];
                    rw.DefaultCellStyle.BackColor = cnt % 2 == 1 ? Color.FromArgb(214, 249, 211) : Color.FromArgb(251, 255, 249);
                    rw.Cells[colLstSrNo.Index].Value = i;
                    rw.Cells[colLstRefNo.Index].Value = row.refno;
                    rw.Cells[colLstCode.Index].Value = D2Utility.GetDesc(row.code);
                    rw.Cells[colLstPrice.Index].Value = row.price;
                    rw.Cells[colLstAmount.Index].Value = row.amount;
                    rw.Cells[colLstAgent.Index].Value = row.username;
                    rw.Cells[colLstDate.Index].Value = row.transdate;
                    rw.Cells[collstCommission.Index].Value = row.commission;
                    rw.Cells[colLstFactor.Index].Value = row.factor;
                    rw.Cells[colLstUnkid.Index].Value = row.unkid;
                    rw.Cells[colLstUserUnkid.Index].Value = row.userunkid;
                    rw.Cells[colLstRowid.Index].Value = row.rowid;
                    // TAmt adds up amounts over all rows, Amt only within the current group, and
                    // codetotal adds up the price field over all rows.
                    TAmt = TAmt + row.amount;
                    Amt = Amt + row.amount;
                    codetotal = codetotal + row.price;
                    Qty = Qty + 1;
                }
                // The last group has no following change of reference number, so its subtotal is
                // added here. With no rows, nothing is added and txtLstTotal keeps its earlier
                // text.
                if (rows.Count > 0)
                {
                    AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                    txtLstTotal.Text = TAmt.ToString("#,##0");
                }
                lblCodeTotal.Text = txtLstCode.Text;
                txtCodeTotal.Text = codetotal.ToString("#,##0");
                // The code label and the code total are shown only when a code filter was typed.
                // Their values are still set when the filter is empty.
                lblCodeTotal.Visible = txtLstCode.Text.Length > 0;
                txtCodeTotal.Visible = txtLstCode.Text.Length > 0;
                dgvLst.Visible = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// The subtotal row puts the row count into the price column and the group total into the
        /// amount column. It has no serial number, unkid or rowid.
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

        #region Designer
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// The limit shown here is parsed back with double.Parse by UpdateLimit, LoadOverList and
        /// LoadAdminLists, so its text has to stay a number, with group separators allowed.
        /// </summary>
        private System.Windows.Forms.TextBox txtLimit;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblLimit;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.ComboBox cboCustomer;
        /// <summary>
        /// InitForm hides or shows this grid's commission and factor columns according to the user
        /// type.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvCurrent;

        private System.Windows.Forms.Label lblUserUnit;
        private System.Windows.Forms.TextBox txtLstCode;
        private System.Windows.Forms.ComboBox cboLstCustomer;
        private System.Windows.Forms.Panel panel11;
        /// <summary>
        /// Filled by LoadSalesListForCustomer with item rows and darker green subtotal rows for
        /// each reference number.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvLst;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button cmdLstRefresh;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.DataGridView dgvLedger;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.DataGridView dgvOver;
        private System.Windows.Forms.Panel panel17;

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
        /// <summary>
        /// InitForm clears this label, as it does the two percent labels.
        /// </summary>
        private System.Windows.Forms.Label lblCountDownTimer;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLstTotal;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Button cmdRefreshAll;

        private System.Windows.Forms.Label lblTotalPercent;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Filled by both LoadHitList and LoadAdminLists without a total box.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvHit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLedgerCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLedgerAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOverCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOverAmount;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCurrentTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentSrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentCodeDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentCommission;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentFactor;
        private System.Windows.Forms.DataGridViewLinkColumn colCurrentAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentRowid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentUnkid;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHitCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHitCodeHit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHitUserHit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHitAmount;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstRowid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLstUnkid;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtLedgerTotal;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtOverTotal;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button cmdLedgerSMS;
        private System.Windows.Forms.Label lblCodeTotal;
        private System.Windows.Forms.TextBox txtCodeTotal;
        private System.Windows.Forms.Label lblAval;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.DataGridView dgvHot;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHotCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHotAmount;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHotTotal;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.DataGridView dgvBlock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBlockCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBlockAmount;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBlockTotal;
        private System.Windows.Forms.TextBox txtSMS;
        /// <summary>
        /// InitForm sets this button's text and colour to the opposite period type for the current
        /// dimension.
        /// </summary>
        private System.Windows.Forms.Button cmdChangePeriod;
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
        /// Only ledger customers see this button, as set in the Load handler.
        /// </summary>
        private System.Windows.Forms.Button btnBook;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
