/*
 * Loads one user's settings from a JSON web service into a Windows Forms dialog, lets the operator
 * edit them, and posts them back. On load, ReadInfo posts Unkid to the service, binds the
 * user-type and agent combo boxes from the reply, and passes the user rows to SetDatatoScreen,
 * which fills every checkbox, text box and time picker. Save reads the same controls back into one
 * JSON object, sends it with Operation "Add" when Unkid is zero and "Update" otherwise, and closes
 * the dialog with OK only when the service answers "Success". The isLoading flag is raised while
 * ReadInfo runs, so the agent combo's change handler skips the changes that binding and filling
 * cause; after that, picking an agent for a new user fetches a suggested login id.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmUser : Form
    {
        /// <summary>
        /// Server id of the user being edited, set by the caller before the form is shown. Zero
        /// makes Save send Operation "Add" and lets an agent choice fetch a login id; any other
        /// value sends "Update". ReadInfo and CheckUserLoginID also send it to the service.
        /// </summary>
        public int Unkid = 0;
        /// <summary>
        /// Balance taken from ReadInfo's reply; its only other use is building the window caption
        /// in SetDatatoScreen.
        /// </summary>
        double UserBalance = 0;
        /// <summary>
        /// True only while frmUser_Load awaits ReadInfo. cboAgent_SelectedIndexChanged checks it,
        /// so setting DataSource and SelectedValue during loading does not start login id lookups.
        /// </summary>
        bool isLoading = false;

        public frmUser()
        {
            InitializeComponent();
        }

        private async void frmUser_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            // ReadInfo catches its own exceptions, so the line after the await runs even when
            // loading fails, and the flag does not stay set.
            isLoading = true;
            await ReadInfo();
            isLoading = false;
        }
        /// <summary>
        /// Converts each checkbox to a 0/1 int, parses the numeric text boxes, and posts one JSON
        /// object to "user/SaveForAn". Every exception before or during the post lands in the catch
        /// at the end: the message is shown, Save is enabled again, and the dialog stays open.
        /// Examples are a blank or non-numeric box hit by double.Parse, no selected combo item, or
        /// a reply that is not JSON.
        /// </summary>
        private async Task Save()
        {
            try
            {
                // Each flag starts at 0 and becomes 1 only when its box is checked; the flags go
                // out as JSON numbers, not strings.
                int d2a = 0;
                int d3 = 0;
                int d2ahc = 0;
                int d3hc = 0;
                int Debituser = 0;
                int Sendsms = 0;
                int Printvoucher = 0;
                int d2b = 0;
                int d21 = 0;
                int d32 = 0;
                int d33 = 0;
                int d2bhc = 0;
                // SelectedValue is null when no item is selected, and calling ToString on it then
                // throws. That exception, or a non-numeric value, goes to the catch before
                // anything is posted.
                int usertype = int.Parse(cboUserType.SelectedValue.ToString());
                int agent = int.Parse(cboAgent.SelectedValue.ToString());
                int saragent = int.Parse(cboSarAgent.SelectedValue.ToString());

                string Operation = "";
                int tutnotpaid = 0;
                int d2atimestatus = 0;
                int d2btimestatus = 0;
                int d2abtimestatus = 0;
                int d2bbtimestatus = 0;
                int d3timestatus = 0;
                int d2rstatus = 0;
                int d3rstatus = 0;
                int d2sstatus = 0;
                int d3sstatus = 0;
                int d3nrstatus = 0;
                int d3nsstatus = 0;
                int d3ntutstatus = 0;
                int d3n = 0;
                int d4rstatus = 0;
                int d4sstatus = 0;
                int d4 = 0;
                int d2vip = 0;
                int canedit = 0;
                int townshipUnkid = 0;
                // Disabled before the request so a second click cannot post the same data twice.
                // The failure and exception paths enable it again; on success the form closes.
                cmdSave.Enabled = false;
                // chkD2VIP is sent under the key D3hfactor, and SetDatatoScreen fills it from the
                // same key, so the value round-trips unchanged.
                if (chkD2VIP.Checked == true) { d2vip = 1; }

                if (chkD2SStatus.Checked == true) { d2sstatus = 1; }
                if (chkD3SStatus.Checked == true) { d3sstatus = 1; }

                // The one chkD2RStatus value is sent as both D2ARStatus and D2BRStatus. On load
                // only D2ARStatus sets the box, so a differing D2BRStatus on the server is
                // replaced by the D2ARStatus value on the next save.
                if (chkD2RStatus.Checked == true) { d2rstatus = 1; }
                if (chkD3RStatus.Checked == true) { d3rstatus = 1; }

                // The five time pickers go out as 24-hour "HH:mm:ss" text, so a picker showing
                // 2:30 PM sends "14:30:00" and the date part is dropped.
                if (chkD2ATimeStatus.Checked == true) { d2atimestatus = 1; }
                if (chkD2BTimeStatus.Checked == true) { d2btimestatus = 1; }
                if (chkD2ABTimeStatus.Checked == true) { d2abtimestatus = 1; }
                if (chkD2BBTimeStatus.Checked == true) { d2bbtimestatus = 1; }
                if (chkD3TimeStatus.Checked == true) { d3timestatus = 1; }

                int d2agentoverall = 0;
                int d3agentoverall = 0;
                if (chkD2AgentOverAll.Checked == true) { d2agentoverall = 1; }
                if (chkD3AgentOverAll.Checked == true) { d3agentoverall = 1; }
                // chkTut goes out as "tut", but SetDatatoScreen sets it from the "ctype" field of
                // the loaded row.
                if (chkTut.Checked == true)
                {
                    tutnotpaid = 1;
                }
                else
                {
                    tutnotpaid = 0;
                }
                if (chkD3NTut.Checked == true)
                {
                    d3ntutstatus = 1;
                }
                else
                {
                    d3ntutstatus = 0;
                }
                if (chkD3NRStatus.Checked == true) { d3nrstatus = 1; }
                if (chkD3NSStatus.Checked == true) { d3nsstatus = 1; }
                if (chkD3N.Checked == true) { d3n = 1; }

                if (chkD4SStatus.Checked == true) { d4sstatus = 1; }
                if (chkD4RStatus.Checked == true) { d4rstatus = 1; }
                if (chkD4.Checked == true) { d4 = 1; }

                // Zero marks a new user, so the service is told to add; any other id updates that
                // user.
                if (Unkid == 0)
                {
                    Operation = "Add";
                }
                else
                {
                    Operation = "Update";
                }
                if (chkD2A.Checked == true)
                {
                    d2a = 1;
                }

                if (chkD21.Checked == true)
                {
                    d21 = 1;
                }

                if (chkD3.Checked == true)
                {
                    d3 = 1;
                }

                if (chkD2AHC.Checked == true)
                {
                    d2ahc = 1;
                }
                if (chkD3HC.Checked == true)
                {
                    d3hc = 1;
                }
                if (chkDebitUser.Checked == true)
                {
                    Debituser = 1;
                }
                if (chkPrintVoucher.Checked == true)
                {
                    Printvoucher = 1;
                }
                if (chkSendSMS.Checked == true)
                {
                    Sendsms = 1;
                }
                if (chkD2B.Checked == true)
                {
                    d2b = 1;
                }
                if (chkD2BHC.Checked == true)
                {
                    d2bhc = 1;
                }

                if (chkD32.Checked == true)
                {
                    d32 = 1;
                }
                if (chkD33.Checked == true)
                {
                    d33 = 1;
                }
                // chkD32, chkD33, chkCanEdit and chkTownshipUnkid are sent as stateunkid,
                // countryunkid, cityunkid and townshipunkid. SetDatatoScreen reads the same four
                // keys back into the same boxes.
                if (chkCanEdit.Checked == true)
                {
                    canedit = 1;
                }
                if (chkTownshipUnkid.Checked == true)
                {
                    townshipUnkid = 1;
                }
                // Keys are the anonymous member names as written. Members wrapped in
                // double.Parse(...).ToString() turn display text such as "1,500" (from
                // SetDatatoScreen's "#,##0" format) into "1500", because double.Parse accepts
                // group separators in the current culture. B2DBreak and B3DBreak are sent as JSON
                // numbers, not strings. A few other members also take controls with unrelated
                // names: D3hptcommission takes txtD2BOnlineCommission.
                JObject parameter = JObject.FromObject(new
                {
                    unkid = Unkid,
                    username = txtUserName.Text,
                    usertypeunkid = usertype,
                    phoneno = txtPhoneNo.Text,
                    stateunkid = d32,
                    countryunkid = d33,
                    cityunkid = canedit,
                    townshipunkid = townshipUnkid,
                    kokocommission = "",
                    kooscommission = "",
                    mptcommission = "",
                    loginid = txtLoginID.Text,
                    password = txtPassword.Text,
                    D2ACommission = txtD2ACommission.Text,
                    D2AFactor = txtD2AFactor.Text,
                    D2ABreak = double.Parse(txtD2ABreak.Text).ToString(),
                    D2BCommission = txtD2BCommission.Text,
                    D2BFactor = txtD2BFactor.Text,
                    D2BBreak = double.Parse(txtD2BBreak.Text).ToString(),
                    D3Commission = txtD3Commission.Text,
                    D3Factor = txtD3Factor.Text,
                    D3Break = double.Parse(txtD3Break.Text).ToString(),
                    D3SalesLimit = double.Parse(txtD3SalesLimit.Text).ToString(),
                    D2SalesLimit = double.Parse(txtD2SalesLimit.Text).ToString(),
                    D2APer = txtD2APer.Text,
                    D2BPer = txtD2BPer.Text,
                    D21OnlineCommission = txtD21OnlineCommission.Text,
                    D21Commission = txtD21Commission.Text,
                    D21Factor = txtD21Factor.Text,
                    D21Break = double.Parse(txtD21Break.Text).ToString(),
                    D21HotBreak = double.Parse(txtD21HotBreak.Text).ToString(),
                    D21Per = txtD21Per.Text,
                    D21 = d21,
                    D3Per = txtD3Per.Text,
                    D2AHotBreak = double.Parse(txtD2AHotBreak.Text).ToString(),
                    D2BHotBreak = double.Parse(txtD2BHotBreak.Text).ToString(),
                    D3HotBreak = double.Parse(txtD3HotBreak.Text).ToString(),
                    D32Break = double.Parse(txtD32Break.Text).ToString(),
                    D32Commission = txtD32Commission.Text,
                    D32Factor = txtD32Factor.Text,
                    D2AHC = d2ahc,
                    D2BHC = d2bhc,
                    D3HC = d3hc,
                    D2A = d2a,
                    D2B = d2b,
                    D3 = d3,
                    D3hfactor = d2vip,
                    agent = agent,
                    tut = tutnotpaid,
                    D2prize = txtTD2.Text,
                    D3prize = txtTD3.Text,
                    crlimit = double.Parse(txtcrlimit.Text).ToString(),
                    sarper = txtsarpar.Text,
                    D2sarper = txtd2sarpar.Text,
                    D2OnlineCommission = txtD2AOnlineCommission.Text,
                    D3hptcommission = txtD2BOnlineCommission.Text,
                    D3OnlineCommission = txtD3OnlineCommission.Text,
                    saruserunkid = saragent,
                    D3newcommission = txtD3NewCommission.Text,
                    D3NSalesLimit = double.Parse(txtD3NSalesLimit.Text).ToString(),
                    D3NCommission = double.Parse(txtD3NCommission.Text).ToString(),
                    D3NOnlineCommission = double.Parse(txtD3NOnlineCommission.Text).ToString(),
                    D3NFactor = double.Parse(txtD3NFactor.Text).ToString(),
                    D3NBreak = double.Parse(txtD3NBreak.Text).ToString(),
                    D3NHotBreak = double.Parse(txtD3NHotBreak.Text).ToString(),
                    D3NPer = double.Parse(txtD3NPer.Text).ToString(),
                    D3NSarPer = double.Parse(txtD3NSarPer.Text).ToString(),
                    D3N = d3n,
                    D3NTutStatus = d3ntutstatus,
                    D3NRStatus = d3nrstatus,
                    D3NSStatus = d3nsstatus,
                    D4SalesLimit = double.Parse(txtD4SalesLimit.Text).ToString(),
                    D4Commission = double.Parse(txtD4Commission.Text).ToString(),
                    D4OnlineCommission = double.Parse(txtD4OnlineCommission.Text).ToString(),
                    D4Factor = double.Parse(txtD4Factor.Text).ToString(),
                    D4Break = double.Parse(txtD4Break.Text).ToString(),
                    D4HotBreak = double.Parse(txtD4HotBreak.Text).ToString(),
                    D4SarPer = double.Parse(txtD4SarPer.Text).ToString(),
                    D4Per = double.Parse(txtD4Per.Text).ToString(),
                    D4 = d4,
                    D4RStatus = d4rstatus,
                    D4SStatus = d4sstatus,
                    atai = txtAtai.Text,
                    apar = txtApar.Text,
                    atwal = txtAtwal.Text,
                    unit = txtUnit.Text,
                    B2DBreak = double.Parse(txtB2DBreak.Text),
                    B3DBreak = double.Parse(txtB3DBreak.Text),
                    minunit = txtMinUnit.Text,
                    sendsms = Sendsms,
                    printvoucher = Printvoucher,
                    debituser = Debituser,
                    agentrate = txtAgentRate.Text,
                    rate = txtMainRate.Text,
                    cashinname = User.UserName,
                    D2ATime = dtpD2ATime.Value.ToString("HH:mm:ss"),
                    D2BTime = dtpD2BTime.Value.ToString("HH:mm:ss"),
                    D2ATimeStatus = d2atimestatus,
                    D2BTimeStatus = d2btimestatus,
                    D2ABTime = dtpD2ABTime.Value.ToString("HH:mm:ss"),
                    D2BBTime = dtpD2BBTime.Value.ToString("HH:mm:ss"),
                    D3TimeStatus = d3timestatus,
                    D3Time = dtpD3Time.Value.ToString("HH:mm:ss"),
                    D2ABTimeStatus = d2abtimestatus,
                    D2BBTimeStatus = d2bbtimestatus,
                    D2AgentOverAll = d2agentoverall,
                    D3AgentOverAll = d3agentoverall,
                    D2ARStatus = d2rstatus,
                    D2BRStatus = d2rstatus,
                    D3RStatus = d3rstatus,
                    D2SStatus = d2sstatus,
                    D3SStatus = d3sstatus,
                    Operation = Operation
                });
                // Serializes the JObject to text and posts it as a UTF-8 "application/json" body
                // to the service's "user/SaveForAn" path.
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "user/SaveForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                // The HTTP status is not checked here, so the body must be JSON with a Result
                // member. If it is not, JObject.Parse throws, or ret["Result"] is null and
                // ToString throws; either way the catch shows the message.
                string result = response.Content.ReadAsStringAsync().Result;
                var ret = JObject.Parse(result);
                // Only the exact text "Success" closes the dialog with DialogResult.OK. Any other
                // Result text is shown as the message, and Save becomes clickable again so the
                // user can correct and retry.
                if (ret["Result"].ToString() == "Success")
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show(ret["Result"].ToString());
                    cmdSave.Enabled = true;
                }
                // Same visibility rule as the end of ReadInfo. An Admin sees Save only while
                // Globals.AdminEditUser is non-zero; every other user type sees it. The rule runs
                // on both the success and failure branches.
                if (User.UserType == UserType.Admin)
                {
                    if (Globals.AdminEditUser == 0)
                    {
                        cmdSave.Visible = false;
                    }
                    else
                    {
                        cmdSave.Visible = true;
                    }
                }
                else
                {
                    cmdSave.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                cmdSave.Enabled = true;
            }
        }
        /// <summary>
        /// Posts the agent chosen in cboAgent to "user/getAgentUserLoginIDForAn". On a "Success"
        /// reply it copies the returned LoginId into both the login id and user name boxes. It is
        /// started without being awaited from the agent change handler, so it reports its own
        /// exceptions in a message box.
        /// </summary>
        private async Task GetAgentUserLoginID()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    Unkid = cboAgent.SelectedValue
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "user/getAgentUserLoginIDForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                if (response.IsSuccessStatusCode)
                {
                    var ret = JObject.Parse(result);
                    if (ret["Result"].ToString() == "Success")
                    {
                        // Both boxes get the same LoginId, and focus moves to the password box. A
                        // failed HTTP status or any Result other than "Success" leaves the boxes
                        // as they were.
                        txtLoginID.Text = ret["LoginId"].ToString();
                        txtUserName.Text = ret["LoginId"].ToString();
                        txtPassword.Focus();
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
        /// Posts the current Unkid and the typed login id to "user/checkUserLoginIDForAn". Only a
        /// Result of exactly "true" shows the message and returns focus to the login id box. Any
        /// other Result, or a failed HTTP status, produces nothing; exceptions are shown in a
        /// message box.
        /// </summary>
        private async Task CheckUserLoginID()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    Unkid = Unkid,
                    Username = txtLoginID.Text
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "user/checkUserLoginIDForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                if (response.IsSuccessStatusCode)
                {
                    var ret = JObject.Parse(result);
                    if (ret["Result"].ToString() == "true")
                    {
                        MessageBox.Show("မာကာ အမည်ရှိပြီးသားဖြစ်ပါသည်");
                        txtLoginID.Focus();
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
        /// Fetches everything the form needs in one request to "user/getUserInfoForAn": the user
        /// rows ("Data"), the balance, the user types, and the users for both agent combos. It
        /// binds the combos first and calls SetDatatoScreen last, so that SelectedValue assignments
        /// can find matching items. A failed HTTP status changes nothing. Any exception aborts the
        /// rest of the load and is shown, leaving only the steps already done.
        /// </summary>
        private async Task ReadInfo()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    Unkid = Unkid
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "user/getUserInfoForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                if(response.IsSuccessStatusCode)
                {
                    var ret = JObject.Parse(result);
                    if (ret["Result"].ToString() == "Success")
                    {
                        // "UserBalance" must parse as a double. Otherwise the load stops here,
                        // before any combo is bound or control filled.
                        JArray jarr = JArray.Parse(ret["Data"].ToString());
                        UserBalance = double.Parse(ret["UserBalance"].ToString());
                        List<ComboUserType> comboUserType = new List<ComboUserType>();
                        List<ComboUserType> comboAdminUserType = new List<ComboUserType>();
                        List<ComboUserType> cboUT = new List<ComboUserType>();
                        cboUT = JsonConvert.DeserializeObject<List<ComboUserType>>(ret["UserTypeData"].ToString());
                        // Two lists are built from the same copies. comboUserType keeps every
                        // type; comboAdminUserType drops the type whose description is exactly
                        // "Owner". For example, types Owner, Admin and Agent give the admin list
                        // Admin and Agent only.
                        foreach (ComboUserType row in cboUT)
                        {
                            ComboUserType cbouser = new ComboUserType();
                            cbouser.unkid = row.unkid;
                            cbouser.description = row.description;
                            if (row.description != "Owner")
                            {
                                comboAdminUserType.Add(cbouser);
                                comboUserType.Add(cbouser);
                            }
                            else
                            {
                                comboUserType.Add(cbouser);
                            }
                        }

                        // A logged-in Admin is offered the list without "Owner"; any other user
                        // type gets the full list. DataSource is set before ValueMember and
                        // DisplayMember on both branches.
                        if (User.UserType == UserType.Admin)
                        {
                            cboUserType.DataSource = comboAdminUserType;
                            cboUserType.ValueMember = "unkid";
                            cboUserType.DisplayMember = "description";
                        }
                        else
                        {
                            cboUserType.DataSource = comboUserType;
                            cboUserType.ValueMember = "unkid";
                            cboUserType.DisplayMember = "description";
                        }
                        List<ComboUser> comboUsers = new List<ComboUser>();
                        List<ComboUser> comboLstUsers = new List<ComboUser>();
                        List<ComboUser> comboAdminUsers = new List<ComboUser>();
                        comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(ret["UserComboData"].ToString());
                        // The entry named "All" keeps its unkid but displays as blank text. Every
                        // other entry keeps its name. The combo's value is still the id, so
                        // cboAgent_SelectedIndexChanged sees the real number.
                        foreach (ComboUser row in comboUsers)
                        {
                            ComboUser cbouser = new ComboUser();
                            cbouser.unkid = row.unkid;
                            if (row.username == "All")
                            {
                                cbouser.username = "";
                                comboLstUsers.Add(cbouser);
                            }
                            else
                            {
                                cbouser.username = row.username;
                                comboLstUsers.Add(cbouser);
                            }
                        }
                        cboAgent.DataSource = comboLstUsers;
                        cboAgent.ValueMember = "unkid";
                        cboAgent.DisplayMember = "username";

                        // The sar agent combo gets its own list instance. Two combos bound to the
                        // same list object in one form share a binding position, so picking an
                        // item in one would move the other.
                        cboSarAgent.DataSource = new List<ComboUser>(comboLstUsers);
                        cboSarAgent.ValueMember = "unkid";
                        cboSarAgent.DisplayMember = "username";
                        // Runs only after both agent combos and the type combo are bound, because
                        // it selects their items by value.
                        SetDatatoScreen(jarr);
                    }
                    else
                    {

                    }
                    // Runs whenever the HTTP status was a success, even when Result is not
                    // "Success", so Save's visibility is set without the data being loaded.
                    if (User.UserType == UserType.Admin)
                    {
                        if (Globals.AdminEditUser == 0)
                        {
                            cmdSave.Visible = false;
                        }
                        else
                        {
                            cmdSave.Visible = true;
                        }
                    }
                    else
                    {
                        cmdSave.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Copies each row of the service's array into the controls. Every row overwrites the same
        /// controls, so with several rows the last one wins, and an empty array leaves the designer
        /// defaults. A missing key makes ToString throw on null, and a non-numeric value makes
        /// double.Parse or int.Parse throw. Either goes to ReadInfo's catch, with the controls
        /// filled only up to that field.
        /// </summary>
        void SetDatatoScreen(JArray data)
        {
            foreach (JObject d in data)
            {
                // Selects the combo items whose unkid equals the row's ids. This needs the combos
                // bound first, which ReadInfo does before calling here.
                int usertypeid = int.Parse(d["usertypeunkid"].ToString());
                cboUserType.SelectedValue = usertypeid;
                cboAgent.SelectedValue = int.Parse(d["Tuserunkid"].ToString());
                cboSarAgent.SelectedValue = int.Parse(d["saruserunkid"].ToString());
                // Two flag styles are used below. Boxes like this one are checked only for the
                // exact text "1". Later ones (ctype, the R/S statuses, D3N, D4) are cleared only
                // for exactly "0". A stored value of "2" therefore leaves chkD2A unchecked but
                // chkD3N checked.
                if (d["D2A"].ToString() == "1")
                {
                    chkD2A.Checked = true;
                }
                else
                {
                    chkD2A.Checked = false;
                }
                if (d["D3"].ToString() == "1")
                {
                    chkD3.Checked = true;
                }
                else
                {
                    chkD3.Checked = false;
                }
                if (d["D2AHC"].ToString() == "1")
                {
                    chkD2AHC.Checked = true;
                }
                else
                {
                    chkD2AHC.Checked = false;
                }
                if (d["D3HC"].ToString() == "1")
                {
                    chkD3HC.Checked = true;
                }
                else
                {
                    chkD3HC.Checked = false;
                }
                if (d["debituser"].ToString() == "1")
                {
                    chkDebitUser.Checked = true;
                }
                else
                {
                    chkDebitUser.Checked = false;
                }
                if (d["sendsms"].ToString() == "1")
                {
                    chkSendSMS.Checked = true;
                }
                else
                {
                    chkSendSMS.Checked = false;
                }
                if (d["printvoucher"].ToString() == "1")
                {
                    chkPrintVoucher.Checked = true;
                }
                else
                {
                    chkPrintVoucher.Checked = false;
                }
                if (d["D2B"].ToString() == "1")
                {
                    chkD2B.Checked = true;
                }
                else
                {
                    chkD2B.Checked = false;
                }
                if (d["D21"].ToString() == "1")
                {
                    chkD21.Checked = true;
                }
                else
                {
                    chkD21.Checked = false;
                }
                if (d["stateunkid"].ToString() == "1")
                {
                    chkD32.Checked = true;
                }
                else
                {
                    chkD32.Checked = false;
                }
                if (d["countryunkid"].ToString() == "1")
                {
                    chkD33.Checked = true;
                }
                else
                {
                    chkD33.Checked = false;
                }
                if (d["cityunkid"].ToString() == "1")
                {
                    chkCanEdit.Checked = true;
                }
                else
                {
                    chkCanEdit.Checked = false;
                }
                if (d["townshipunkid"].ToString() == "1")
                {
                    chkTownshipUnkid.Checked = true;
                }
                else
                {
                    chkTownshipUnkid.Checked = false;
                }
                if (d["D2BHC"].ToString() == "1")
                {
                    chkD2BHC.Checked = true;
                }
                else
                {
                    chkD2BHC.Checked = false;
                }
                if (d["D3hfactor"].ToString() == "1")
                {
                    chkD2VIP.Checked = true;
                }
                else
                {
                    chkD2VIP.Checked = false;
                }
                // chkTut is cleared only when ctype is "0"; any other value checks it. Save sends
                // the box back under the key "tut".
                if (d["ctype"].ToString() == "0")
                {
                    chkTut.Checked = false;
                }
                else
                {
                    chkTut.Checked = true;
                }
                // Only D2ARStatus sets chkD2RStatus; Save later sends that one box as both
                // D2ARStatus and D2BRStatus.
                if (d["D2ARStatus"].ToString() == "0")
                {
                    chkD2RStatus.Checked = false;
                }
                else
                {
                    chkD2RStatus.Checked = true;
                }
                if (d["D3RStatus"].ToString() == "0")
                {
                    chkD3RStatus.Checked = false;
                }
                else
                {
                    chkD3RStatus.Checked = true;
                }

                if (d["D2SStatus"].ToString() == "0")
                {
                    chkD2SStatus.Checked = false;
                }
                else
                {
                    chkD2SStatus.Checked = true;
                }
                if (d["D3SStatus"].ToString() == "0")
                {
                    chkD3SStatus.Checked = false;
                }
                else
                {
                    chkD3SStatus.Checked = true;
                }
                txtApar.Text = d["apar"].ToString();
                txtAtai.Text = d["atai"].ToString();
                txtAtwal.Text = d["atwal"].ToString();
                txtD3NewCommission.Text = d["d3newcommission"].ToString();
                // Amounts are shown as whole numbers with group separators: 1500 becomes "1,500"
                // and 12.4 becomes "12". Save's double.Parse accepts the separator, so an unedited
                // "1,500" goes back as "1500".
                txtD2SalesLimit.Text = double.Parse(d["D2SalesLimit"].ToString()).ToString("#,##0");
                txtD3SalesLimit.Text = double.Parse(d["D3SalesLimit"].ToString()).ToString("#,##0");
                txtD2ABreak.Text = double.Parse(d["D2ABreak"].ToString()).ToString("#,##0");
                txtD2ACommission.Text = d["D2ACommission"].ToString();
                txtD2AOnlineCommission.Text = d["D2OnlineCommission"].ToString();
                txtD2AFactor.Text = d["D2AFactor"].ToString();
                txtD2APer.Text = d["D2APer"].ToString();
                txtD2AHotBreak.Text = double.Parse(d["D2AHotBreak"].ToString()).ToString("#,##0");
                txtd2sarpar.Text = d["D2sarper"].ToString();

                txtD2BBreak.Text = double.Parse(d["D2BBreak"].ToString()).ToString("#,##0");
                txtD2BCommission.Text = d["D2BCommission"].ToString();
                txtD2BOnlineCommission.Text = d["D3hptcommission"].ToString();
                txtD2BFactor.Text = d["D2BFactor"].ToString();
                txtD2BPer.Text = d["D2BPer"].ToString();
                txtD2BHotBreak.Text = double.Parse(d["D2BHotBreak"].ToString()).ToString("#,##0");

                txtD21Break.Text = double.Parse(d["D21Break"].ToString()).ToString("#,##0");
                txtD21Commission.Text = d["D21Commission"].ToString();
                txtD21OnlineCommission.Text = d["D21OnlineCommission"].ToString();
                txtD21Factor.Text = d["D21Factor"].ToString();
                txtD21Per.Text = d["D21Per"].ToString();
                txtD21HotBreak.Text = double.Parse(d["D21HotBreak"].ToString()).ToString("#,##0");

                txtD3Break.Text = double.Parse(d["D3Break"].ToString()).ToString("#,##0");
                txtD3Commission.Text = d["D3Commission"].ToString();
                txtD3OnlineCommission.Text = d["D3OnlineCommission"].ToString();
                txtD3Factor.Text = d["D3Factor"].ToString();
                txtD3Per.Text = d["D3Per"].ToString();
                txtD3HotBreak.Text = double.Parse(d["D3HotBreak"].ToString()).ToString("#,##0");

                // All eight D3N fields, including commission, factor and percentages, use the
                // whole-number format. A stored 12.4 shows as "12" and is saved back as "12"
                // unless the user types the fraction again. The D4 block below does the same.
                txtD3NSalesLimit.Text = double.Parse(d["D3NSalesLimit"].ToString()).ToString("#,##0");
                txtD3NBreak.Text = double.Parse(d["D3NBreak"].ToString()).ToString("#,##0");
                txtD3NCommission.Text = double.Parse(d["D3NCommission"].ToString()).ToString("#,##0");
                txtD3NOnlineCommission.Text = double.Parse(d["D3NOnlineCommission"].ToString()).ToString("#,##0");
                txtD3NFactor.Text = double.Parse(d["D3NFactor"].ToString()).ToString("#,##0");
                txtD3NPer.Text = double.Parse(d["D3NPer"].ToString()).ToString("#,##0");
                txtD3NHotBreak.Text = double.Parse(d["D3NHotBreak"].ToString()).ToString("#,##0");
                txtD3NSarPer.Text = double.Parse(d["D3NSarPer"].ToString()).ToString("#,##0");

                if (d["D3N"].ToString() == "0")
                {
                    chkD3N.Checked = false;
                }
                else
                {
                    chkD3N.Checked = true;
                }
                if (d["D3NTutStatus"].ToString() == "0")
                {
                    chkD3NTut.Checked = false;
                }
                else
                {
                    chkD3NTut.Checked = true;
                }
                if (d["D3NRStatus"].ToString() == "0")
                {
                    chkD3NRStatus.Checked = false;
                }
                else
                {
                    chkD3NRStatus.Checked = true;
                }
                if (d["D3NSStatus"].ToString() == "0")
                {
                    chkD3NSStatus.Checked = false;
                }
                else
                {
                    chkD3NSStatus.Checked = true;
                }

                txtD4SalesLimit.Text = double.Parse(d["D4SalesLimit"].ToString()).ToString("#,##0");
                txtD4Break.Text = double.Parse(d["D4Break"].ToString()).ToString("#,##0");
                txtD4Commission.Text = double.Parse(d["D4Commission"].ToString()).ToString("#,##0");
                txtD4OnlineCommission.Text = double.Parse(d["D4OnlineCommission"].ToString()).ToString("#,##0");
                txtD4Factor.Text = double.Parse(d["D4Factor"].ToString()).ToString("#,##0");
                txtD4Per.Text = double.Parse(d["D4Per"].ToString()).ToString("#,##0");
                txtD4HotBreak.Text = double.Parse(d["D4HotBreak"].ToString()).ToString("#,##0");
                txtD4SarPer.Text = double.Parse(d["D4SarPer"].ToString()).ToString("#,##0");

                if (d["D4"].ToString() == "0")
                {
                    chkD4.Checked = false;
                }
                else
                {
                    chkD4.Checked = true;
                }
                if (d["D4RStatus"].ToString() == "0")
                {
                    chkD4RStatus.Checked = false;
                }
                else
                {
                    chkD4RStatus.Checked = true;
                }
                if (d["D4SStatus"].ToString() == "0")
                {
                    chkD4SStatus.Checked = false;
                }
                else
                {
                    chkD4SStatus.Checked = true;
                }

                // The other percentage and commission fields here are shown as stored, without
                // reformatting, and Save sends their text unchanged.
                txtsarpar.Text = d["sarper"].ToString();
                txtD32Break.Text = double.Parse(d["D32Break"].ToString()).ToString("#,##0");
                txtD32Commission.Text = d["D32Commission"].ToString();
                txtD32Factor.Text = d["D32Factor"].ToString();
                // Both break boxes are reset to "0" on every load instead of being read from the
                // row. Save parses whatever they then hold and sends it as a number.
                txtB2DBreak.Text = "0";
                txtB3DBreak.Text = "0";
                txtLoginID.Text = d["loginid"].ToString();
                txtUserName.Text = d["username"].ToString();
                txtPassword.Text = d["password"].ToString();
                txtPhoneNo.Text = d["phoneno"].ToString();
                // Caption is the user name plus the balance with group separators; a balance of
                // 1234567 shows as "name (Bal : 1,234,567)". The "#,###" format also drops any
                // fraction.
                Text = txtUserName.Text + " (Bal : " + UserBalance.ToString("#,###") + ")";
                txtUnit.Text = d["unit"].ToString();
                txtMinUnit.Text = d["minunit"].ToString();
                txtcrlimit.Text = double.Parse(d["crlimit"].ToString()).ToString("#,##0");
                txtTD2.Text = d["TD2"].ToString();
                txtTD3.Text = d["TD3"].ToString();
                // These flags are parsed as integers rather than compared as text. A value like
                // "1.0" therefore throws here, while "2" counts as set, because only 0 clears a
                // box below.
                int d2atimestatus = int.Parse(d["D2ATimeStatus"].ToString());
                int d2btimestatus = int.Parse(d["D2BTimeStatus"].ToString());
                int d2abtimestatus = int.Parse(d["D2ABTimeStatus"].ToString());
                int d2bbtimestatus = int.Parse(d["D2BBTimeStatus"].ToString());
                int d3timestatus = int.Parse(d["D3TimeStatus"].ToString());
                int d2ag = int.Parse(d["D2AgentOverAll"].ToString());
                int d3ag = int.Parse(d["D3AgentOverAll"].ToString());
                if (d3timestatus == 0)
                {
                    chkD3TimeStatus.Checked = false;
                }
                else
                {
                    chkD3TimeStatus.Checked = true;
                }

                if (d2atimestatus == 0)
                {
                    chkD2ATimeStatus.Checked = false;
                }
                else
                {
                    chkD2ATimeStatus.Checked = true;
                }
                if (d2btimestatus == 0)
                {
                    chkD2BTimeStatus.Checked = false;
                }
                else
                {
                    chkD2BTimeStatus.Checked = true;
                }
                if (d2abtimestatus == 0)
                {
                    chkD2ABTimeStatus.Checked = false;
                }
                else
                {
                    chkD2ABTimeStatus.Checked = true;
                }
                if (d2bbtimestatus == 0)
                {
                    chkD2BBTimeStatus.Checked = false;
                }
                else
                {
                    chkD2BBTimeStatus.Checked = true;
                }
                // A set AgentOverAll flag is shown checked and locked, so the user cannot clear it
                // on this form. A zero leaves the box unchecked and editable. The D3 box below
                // behaves the same.
                if (d2ag == 0)
                {
                    chkD2AgentOverAll.Checked = false;
                    chkD2AgentOverAll.Enabled = true;
                }
                else
                {
                    chkD2AgentOverAll.Checked = true;
                    chkD2AgentOverAll.Enabled = false;
                }
                if (d3ag == 0)
                {
                    chkD3AgentOverAll.Checked = false;
                    chkD3AgentOverAll.Enabled = true;
                }
                else
                {
                    chkD3AgentOverAll.Checked = true;
                    chkD3AgentOverAll.Enabled = false;
                }

                // The stored times are parsed as local date-times. A value like "14:30:00" becomes
                // today's date at 14:30, and the pickers are shown as times; Save formats them
                // back to "HH:mm:ss", so the date part never reaches the service.
                DateTime d2a = DateTime.Parse(d["D2ATime"].ToString());
                DateTime d2b = DateTime.Parse(d["D2BTime"].ToString());
                DateTime d2ab = DateTime.Parse(d["D2ABTime"].ToString());
                DateTime d2bb = DateTime.Parse(d["D2BBTime"].ToString());
                DateTime d3 = DateTime.Parse(d["D3Time"].ToString());
                dtpD2ATime.Value = d2a;
                dtpD2BTime.Value = d2b;
                dtpD2ABTime.Value = d2ab;
                dtpD2BBTime.Value = d2bb;
                dtpD3Time.Value = d3;

            }
        }
        /// <summary>
        /// Reacts to the user choosing an agent, but only after loading ends; during ReadInfo the
        /// isLoading flag suppresses it. For a new user (Unkid zero), a non-zero agent starts a
        /// lookup that pre-fills the login id and user name.
        /// </summary>
        private void cboAgent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                int agent = 0;
                // SelectedValue can be null, for example when there are no items, and that case is
                // treated like agent 0.
                if (cboAgent.SelectedValue != null)
                {
                    agent = int.Parse(cboAgent.SelectedValue.ToString());
                }
                if (agent == 0)
                {
                    // Row 1 of the layout is set to zero height on both branches, so it stays
                    // collapsed whichever agent is chosen.
                    tableLayoutPanel1.RowStyles[1].Height = 0;
                }
                else
                {
                    if (Unkid == 0)
                    {
                        // Started without awaiting, so the handler returns at once and the boxes
                        // fill when the reply arrives. Existing users (non-zero Unkid) keep their
                        // login id because the lookup is skipped.
                        _ = GetAgentUserLoginID();
                    }
                    tableLayoutPanel1.RowStyles[1].Height = 0;
                }
            }
        }
        /// <summary>
        /// Closes the dialog with DialogResult.Cancel without posting anything; edits made on the
        /// form are discarded.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
