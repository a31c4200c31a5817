/*
 * Drives the agent sales form against a web service: it loads the current period, ledger, hot,
 * block and user lists, refreshes period status, saves single entries or a whole grid batch, and
 * prints vouchers through RDLC local reports. GetInitFormData and GetPeriodInfo fill the shared
 * period fields (period, PeriodStartTime, PeriodEndTime, PeriodStatus and others), which decide
 * whether the entry tab stays visible. SaveIt depends on them and only starts GetPeriodInfo when
 * period is still 0. SaveByBatch posts every dgvCurrent row, then may call PrepareForPrint, which
 * fetches voucher lines and passes them to PrintVoucherV2 (two-column slips built by
 * PrepareSlipData) or PrintVoucher. The flagsave and IsLoading fields mark a save or a load in
 * progress, and RefNo carries the voucher number from one save to the next.
 */
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using jalbeRix.Dataset;
using Enum = System.Enum;
using jalbeRix.View;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Drawing.Printing;

namespace jalbeRix
{
    public partial class frm3DSalesAgent : Form
    {
        /// <summary>
        /// Posts dimension, the agent id and PrevUserunkid to getInitFormDataForAgent, then fills
        /// the period fields, the grids and the customer combos from one response. Only a period
        /// type of "c" keeps the form open; any other type closes it.
        /// </summary>
        private async Task GetInitFormData()
        {
            try
            {
                // IsLoading stays true while the combos and grids are filled, and both the success
                // path and the catch clear it again.
                IsLoading = true;
                Cursor.Current = Cursors.WaitCursor;
                string url = Globals.BaseURL + "d3/getInitFormDataForAgent";
                // The previous customer id is sent as userunkid, so the server can return data for
                // the customer who was selected before.
                JObject parameter = JObject.FromObject(new
                {
                    dimension = dimension,
                    agentunkid = User.Userunkid,
                    userunkid = PrevUserunkid,
                });

                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                // The status code is not checked here, so an error body that is not a JSON object
                // makes JObject.Parse throw, and the catch shows the message.
                string result = response.Content.ReadAsStringAsync().Result;
                JObject jdata = JObject.Parse(result);
                // A response of {} skips every update and only resets the cursor and IsLoading.
                if (jdata.Count > 0)
                {
                    // PeriodData is a nested object parsed again from its text form. Each key read
                    // below must be present, because ToString on a missing key throws and sends
                    // control to the catch.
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

                    lblTitle.Text = "3D" + " (" + perioddesc + ") ကြိမ် - " + User.UserName;
                    this.Text= "3D" + " (" + perioddesc + ") ကြိမ် - " + User.UserName; 
                    // The window test uses the server's CurrentTime, not the local clock that
                    // GetPeriodInfo uses.
                    DateTime CurTime = DateTime.Parse(jdata["CurrentTime"].ToString());
                    if (periodtype == "c")
                    {
                        // Three outcomes: with start 12:00, end 16:30 and status 0, a time of
                        // 14:00 opens entry and starts timer1, 17:00 counts as over, and 11:00
                        // counts as before opening. PeriodStatus 1 forces the closed branch even
                        // inside the window. Any other non-zero status inside the window falls
                        // into the before-opening branch.
                        if (CurTime >= PeriodStartTime && CurTime <= PeriodEndTime && (PeriodStatus == 0))
                        {
                            timer1.Enabled = true;
                            isOperationTime = true;
                            isb4OperationTime = false;
                        }
                        else if (CurTime > PeriodEndTime || PeriodStatus == 1)
                        {
                            isOperationTime = false;
                            isb4OperationTime = false;
                            // Removing tabEntry hides the entry page whenever entry is not allowed
                            // right now, whether the period is over or not yet open.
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

                        // RefNo is reused by SaveIt, which only takes a new number from the server
                        // while this value is empty.
                        RefNo = jdata["RefNo"].ToString();
                        tabEntry.Text = "Entry" + " (" + RefNo + ")"; 
                        AgentAvalBalance = double.Parse(jdata["AgentAvalBalance"].ToString());
                        JArray LedgerData = JArray.Parse(jdata["LedgerData"].ToString());
                        JArray HotData = JArray.Parse(jdata["HotData"].ToString());
                        JArray BlockData = JArray.Parse(jdata["BlockData"].ToString());
                        UserListData = JArray.Parse(jdata["UserListData"].ToString());
                        JArray ActiveUserData = JArray.Parse(jdata["ActiveUser"].ToString());
                        // When Globals.OpenBreak is 1, the limit is forced to 0 whatever Limit the
                        // server sent.
                        if (Globals.OpenBreak == 1)
                        {
                            txtLimit.Text = "0";
                            limit = 0;
                        }
                        else
                        {
                            // "#,##0" adds thousands separators and drops decimals, so 1500000
                            // displays as "1,500,000", while limit keeps the unformatted value.
                            txtLimit.Text = double.Parse(jdata["Limit"].ToString()).ToString("#,##0");
                            limit = double.Parse(jdata["Limit"].ToString());
                        }
                        LoadLedgerListGrid(LedgerData);
                        LoadHotListGrid(HotData);
                        LoadBlockListGrid(BlockData);
                        LoadActiveUserListGrid(ActiveUserData);

                        // Two derived lists are built from EntryComboData. The "Select Member"
                        // entry is renamed "All Member" and goes only into the list combo, and
                        // every other user goes into both the list and SMS lists.
                        comboLstUsers = new List<ComboUser>();
                        comboSMSUsers = new List<ComboUser>();
                        ComboUser cbouser = new ComboUser();

                        comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(jdata["EntryComboData"].ToString());
                        foreach (ComboUser row in comboUsers)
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
                        // cboCustomer is bound to the raw list, so it keeps the original "Select
                        // Member" entry.
                        cboCustomer.DataSource = comboUsers;
                        cboCustomer.ValueMember = "unkid";
                        cboCustomer.DisplayMember = "username";

                        cboLstCustomer.DataSource = comboLstUsers;
                        cboLstCustomer.ValueMember = "unkid";
                        cboLstCustomer.DisplayMember = "username";

                        // Period checks, unlocking and clearing run only after the combos are
                        // bound, so any of them can rely on the bound data.
                        CheckPeriodData(PeriodData);
                        LockControl(false);
                        ClearForNewSave();

                        // A non-zero PrevUserunkid is matched against unkid to reselect the
                        // customer used before.
                        if (PrevUserunkid != 0)
                        {
                            cboCustomer.SelectedValue = PrevUserunkid;
                        }
                        cboCustomer.Focus();
                    }
                    else
                    {
                        // Any period type other than "c" closes the form.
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
        /// Posts dimension and the local clock to getCurrentPeriodForAn and reads a flat period
        /// object. For type "c" it repeats the entry-window test on DateTime.Now; for type "a" it
        /// shows the period but removes entry and stops timer1; for any other type it only removes
        /// entry. Every branch ends with LockControl(true).
        /// </summary>
        private async Task GetPeriodInfo()
        {
            try
            {
                string url = Globals.BaseURL + "d3/getCurrentPeriodForAn";

                ParameterCurrentPeriod parameter = new ParameterCurrentPeriod();
                parameter.dimension = dimension;
                // The server receives the client's local time, and the window test below also uses
                // DateTime.Now, so a skewed PC clock changes the outcome.
                parameter.curtime = DateTime.Now;

                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject jobj = JObject.Parse(result);

                // A response without ptype throws on ToString, and the catch shows the message.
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

                    DateTime CurTime = DateTime.Now;

                    // This title uses a different fixed label from GetInitFormData, and the "a"
                    // branch leaves out the user name.
                    lblTitle.Text = "သုံးလုံး" + " (" + perioddesc + ") ကြိမ် - " + User.UserName;
                    this.Text= "သုံးလုံး" + " (" + perioddesc + ") ကြိမ် - " + User.UserName; 

                    PeriodStatus = int.Parse(jobj["PeriodStatus"].ToString());

                    // Same three-way test as GetInitFormData; PeriodSuspend and PeriodIsOver are
                    // not refreshed here.
                    if (CurTime >= PeriodStartTime && CurTime <= PeriodEndTime && (PeriodStatus == 0))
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

                    // LoadAdminLists is started, and this method goes on without waiting for it.
                    var list = LoadAdminLists();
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

                    lblTitle.Text = "သုံးလုံး" + " (" + perioddesc + ") ကြိမ်"; 
                    this.Text= "သုံးလုံး" + " (" + perioddesc + ") ကြိမ်"; 

                    // An admin-type period never opens the entry tab, and the countdown timer is
                    // stopped.
                    tabControl1.TabPages.Remove(tabEntry);
                    lblCountDownTimer.Text = "";
                    timer1.Enabled = false;
                    var list = LoadAdminLists();
                }
                else
                {
                    tabControl1.TabPages.Remove(tabEntry);
                    lblCountDownTimer.Text = "";
                    timer1.Enabled = false;
                }

                // Controls are locked after every branch, unlike GetInitFormData, which passes
                // false.
                LockControl(true);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Saves one typed code and price for the selected customer. The server answers with period
        /// data, user data, block list, current list, RefNo and a Result string. Every answer
        /// refreshes the grids, PrintData and UserInfo, plays a sound that depends on Result, and
        /// resets the inputs for the next entry.
        /// </summary>
        private async Task SaveIt()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // flagsave marks a save in progress; the success path and the catch both clear it.
                flagsave = true;
                // A period of 0 means no period has been loaded. GetPeriodInfo is started and this
                // call returns without posting the entry.
                if (period == 0)
                {
                    var getPeriod = GetPeriodInfo();
                    return;
                }
                string cusname = cboCustomer.Text;
                int agent = 0;
                // Agents post their own id as agent; any other user type posts the agent of the
                // selected customer.
                if (User.UserType == UserType.Agent)
                {
                    agent = User.Userunkid;
                }
                else
                {
                    agent = customer.AgentUnkid;
                }

                int TransType = 0;
                // Dimension 6 posts transtype 63 and every other dimension posts 33. SaveByBatch
                // always posts 33.
                if (dimension == 6)
                {
                    TransType = 63;
                }
                else
                {
                    TransType = 33;
                }

                Guid sID = new Guid();

                string url = Globals.BaseURL + "d3/SaveForAgentForAn";
                // A null SelectedValue or non-numeric text throws here. The catch shows it and
                // re-enables txtCode so the user can retry.
                int uunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                // Code and price are sent as the raw text from the boxes, with no parsing on this
                // side.
                JObject parameter = JObject.FromObject(new
                {
                    unkid = unkid,
                    userunkid = uunkid,
                    agentunkid = agent,
                    refno = RefNo,
                    period = period,
                    dimension = dimension,
                    operation = "Add",
                    agentunit = customer.CustomerUnit,
                    mainunit = Globals.UNIT,
                    MBA = Globals.MBA,
                    username = User.UserName,
                    cusname = cboCustomer.Text,
                    pcname = Environment.MachineName.ToString(),
                    SessionID = sID.ToString(),
                    transtype = TransType,
                    transio = 1,
                    code = txtCode.Text,
                    price = txtPrice.Text
                });

                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");

                // These headers belong to the shared Globals.httpClient, so the reset and JSON
                // Accept value apply to every later request made through it.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // EnsureSuccessStatusCode throws on a non-2xx reply, so the IsSuccessStatusCode
                // branch below is only reached after a success status.
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);

                    JObject jdata = JObject.Parse(ret["PeriodData"].ToString());
                    JArray userdata = JArray.Parse(ret["UserData"].ToString());
                    // Only the first UserData element is kept; an empty array throws and ends in
                    // the catch.
                    JObject udata = JObject.Parse(userdata[0].ToString());
                    JArray blockdata = JArray.Parse(ret["BlockData"].ToString());

                    JArray cdata = JArray.Parse(ret["data"].ToString());
                    // RefNo is taken from the server only while empty, so later saves keep the
                    // voucher number from the first.
                    if (RefNo == "")
                    {
                        RefNo = ret["RefNo"].ToString();
                    }
                    LoadCurrentListGrid(cdata);
                    // PrintData keeps the same array just shown in the current grid.
                    PrintData = cdata;
                    LoadBlockListGrid(blockdata);
                    UserInfo = udata;
                    CheckPeriodData(jdata);
                    // The grids are refreshed before this check, so even a rejected entry updates
                    // the display. "NotEnoughAmount" and any other non-success result play
                    // different sounds.
                    if (ret["Result"].ToString() == "Success")
                    {
                        Sounds.PlaySave();
                    }
                    else if (ret["Result"].ToString() == "NotEnoughAmount")
                    {
                        Sounds.PlayOver();
                    }
                    else
                    {
                        Sounds.PlayIncorrect();
                    }
                    // The inputs are reset for every Result, including rejections.
                    PrepareFOrNextEntry();
                    flagsave = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                txtCode.Enabled = true;
                flagsave = false;
                Cursor.Current = Cursors.Default;
            }
            // Also runs after the catch, so the cursor is reset on every path except the early
            // return for period 0.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Resets the entry boxes: code is cleared and focused, and price is disabled until a code
        /// is entered again.
        /// </summary>
        private void PrepareFOrNextEntry()
        {
            txtCode.Enabled = true;
            txtPrice.Enabled = false;
            txtCode.Text = "";
            txtCode.Focus();
        }
        /// <summary>
        /// Posts all rows of dgvCurrent as one batch. On any reply with a success status it may
        /// print the voucher, copies an SMS text to the clipboard, may open the SMS dialog and
        /// clears the form. A non-"success" result also opens frmSaveResultDialog with the returned
        /// data. Both outcomes then refresh the admin lists and period status and play the save
        /// sound.
        /// </summary>
        private async Task SaveByBatch()
        {
            try
            {
                flagsave = true;
                // cmdSave stays disabled while the request runs, and every exit path re-enables
                // it.
                cmdSave.Enabled = false;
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

                string url = Globals.BaseURL + "d3/SaveByBatchForAgentForAn";
                ParameterSales2DSave parameter = new ParameterSales2DSave();
                parameter.unkid = unkid;
                parameter.userunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                parameter.period = period;
                parameter.dimension = dimension;
                parameter.operation = "Add";
                parameter.agentunit = customer.CustomerUnit;
                parameter.agentunkid = agent;
                parameter.mainunit = Globals.UNIT;
                parameter.MBA = Globals.MBA;
                parameter.username = User.UserName;
                parameter.pcname = Environment.MachineName.ToString();
                Guid sID = new Guid();
                parameter.SessionID = sID.ToString();
                // Unlike SaveIt, the batch always posts transtype 33, whatever the dimension.
                parameter.transtype = 33;
                parameter.transio = 1;
                int x = 0;
                // Each row must hold values in all five cells. A null cell makes ToString throw,
                // and the catch then aborts the whole batch before anything is posted.
                GridDataToSave[] sdata = new GridDataToSave[dgvCurrent.Rows.Count];
                foreach (DataGridViewRow row in dgvCurrent.Rows)
                {
                    sdata[x] = new GridDataToSave();
                    sdata[x].code = row.Cells["colCurrentCode"].Value.ToString();
                    sdata[x].price = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                    sdata[x].amount = double.Parse(row.Cells["colCurrentAmount"].Value.ToString());
                    sdata[x].commission = double.Parse(row.Cells["colCurrentCommission"].Value.ToString());
                    sdata[x].factor = double.Parse(row.Cells["colCurrentFactor"].Value.ToString());
                    x++;
                }
                string sd = JsonConvert.SerializeObject(sdata);
                var pdata = new StringContent(sd, Encoding.UTF8, "application/json");
                // The rows are serialized to a JSON string and stored in postdata, so the request
                // carries them as a string field inside the outer JSON.
                parameter.postdata = JsonConvert.SerializeObject(sdata);

                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // This reply uses lowercase "result" and "success", unlike the "Result" key
                    // SaveIt reads.
                    if (ret["result"].ToString() == "success")
                    {
                        string refno = ret["refno"].ToString();
                        // PrepareForPrint runs synchronously up to its first await, so it reads
                        // the selected customer before ClearForNewSave below runs. Printing then
                        // finishes later without being waited for.
                        if (chkPrintVoucher.Checked)
                        {
                            var print = PrepareForPrint(refno, cusname);
                        }
                        JArray savedata = JArray.Parse(ret["SaveData"].ToString());
                        // HH with tt gives the 24-hour hour plus an AM/PM marker.
                        string date = DateTime.Now.ToString("dd/MM/yyyy HH:mm tt");
                        string smsdata = General.PrepareSMSForVoucher(dimension, date, refno, savedata, 0, 0, "" );

                        Clipboard.SetText(smsdata);

                        // The SMS dialog is modal, so clearing the form waits until it is closed.
                        if (chkSMS.Checked)
                        {
                            frmSelectSMSApps frmSms = new frmSelectSMSApps();
                            frmSms.MyPhoneNumber = customer.PhoneNo;
                            frmSms.MyMessage = smsdata;
                            frmSms.ShowDialog();
                        }
                        ClearForNewSave();
                    }
                    else
                    {
                        // Same printing, clipboard and SMS steps as the success branch; the dialog
                        // below then lists the returned data.
                        string refno = ret["refno"].ToString();
                        if (chkPrintVoucher.Checked)
                        {
                            var print = PrepareForPrint(refno, cusname);
                        }
                        JArray savedata = JArray.Parse(ret["SaveData"].ToString());
                        string date = DateTime.Now.ToString("dd/MM/yyyy HH:mm tt");
                        string smsdata = General.PrepareSMSForVoucher(dimension, date, refno, savedata, 0, 0, "");

                        Clipboard.SetText(smsdata);

                        if (chkSMS.Checked)
                        {
                            frmSelectSMSApps frmSms = new frmSelectSMSApps();
                            frmSms.MyPhoneNumber = customer.PhoneNo;
                            frmSms.MyMessage = smsdata;
                            frmSms.ShowDialog();
                        }
                        ClearForNewSave();
                        JArray jarr = JArray.Parse(ret["data"].ToString());
                        frmSaveResultDialog diag = new frmSaveResultDialog();
                        diag.myArray = jarr;
                        diag.ShowDialog();
                    }
                    // LoadAdminLists is started for both outcomes, without waiting for it.
                    var loadadminLists = LoadAdminLists();

                    // Period status is re-checked after every batch, using the PeriodData the
                    // server returned.
                    JObject jdata = JObject.Parse(ret["PeriodData"].ToString());
                    CheckPeriodData(jdata);

                    Sounds.PlaySave();
                    cmdSave.Enabled = true;
                }
                cmdSave.Enabled = true;
                flagsave = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                flagsave = false;
                cmdSave.Enabled = true;
            }
        }
        /// <summary>
        /// Fetches the printable lines of voucher refno for the selected customer and period. The
        /// two two-column paper sizes go to PrintVoucherV2, and every other size goes to
        /// PrintVoucher. Errors only show a message box.
        /// </summary>
        private async Task PrepareForPrint(string refno, string cusname)
        {
            try
            {
                string url = Globals.BaseURL + "/d3/getDataForPrintForAn";

                ParameterPrintData parameter = new ParameterPrintData();
                parameter.period = period;
                parameter.refno = refno;
                // This runs before the first await, so the caller's later ClearForNewSave cannot
                // change the customer sent.
                parameter.userunkid = int.Parse(cboCustomer.SelectedValue.ToString());

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JArray jobj = JArray.Parse(result);

                if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p3_5inchwith2Column ||
                    PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inchwith2Column)
                {
                    PrintVoucherV2(jobj, refno, cusname);
                }
                else
                {
                    PrintVoucher(jobj, refno, cusname);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Lays the records out column by column into two columns of the hidden dgv, then copies
        /// each grid row into a Ledger2cDataTable row. With 5 records, maxPageRow = 2 + 1 = 3, so
        /// records 0-2 fill column 0 and records 3-4 fill rows 0-1 of column 1. Because maxPageRow
        /// is n/2 rounded up, col never passes 1.
        /// </summary>
        private dsReport.Ledger2cDataTable PrepareSlipData(JArray data)
        {
            dsReport.Ledger2cDataTable table = new dsReport.Ledger2cDataTable();
            try
            {
                dgv.Visible = false;
                dgv.Rows.Clear();
                int row = 0;
                int col = 0;
                int recordCount = data.Count;
                int rowCount = recordCount / 2;

                int maxPageRow = rowCount + (recordCount % 2);

                string colCode = "";
                string colAmount = "";

                // For empty data maxPageRow is 0, and adding fewer than one row throws, so the
                // catch shows a message and an empty table is returned.
                dgv.Rows.Add(maxPageRow);
                int l = 0;
                row = 0;
                col = 0;
                foreach (JObject jobj in data)
                {
                    DataGridViewRow dr = new DataGridViewRow();
                    dr = dgv.Rows[row];
                    dr.Cells["colg"].Value = "";
                    // The colf<n> cell gets the text from D2Utility.GetDesc for the code, and the
                    // col<n> cell gets the numeric price.
                    colAmount = "colf" + col.ToString();
                    colCode = "col" + col.ToString() ;
                    dr.Cells[colAmount].Value = D2Utility.GetDesc(jobj["code"].ToString());
                    dr.Cells[colCode].Value = double.Parse(jobj["price"].ToString());
                    // After maxPageRow rows, the row resets to 0 and filling moves to the next
                    // column.
                    row++;
                    if (row == maxPageRow)
                    {
                        row = 0;
                        col++;
                    }
                    l++;
                }

                // Cells left empty in the shorter second column default to "" and 0, so the parses
                // below succeed.
                foreach (DataGridViewRow row2 in dgv.Rows)
                {
                    string scode = "";
                    if (row2.Cells["colf0"].Value == null)
                    {
                        row2.Cells["colf0"].Value = "";
                    }
                    if (row2.Cells["col0"].Value == null)
                    {
                        row2.Cells["col0"].Value = 0;
                    }
                    if (row2.Cells["colf1"].Value == null)
                    {
                        row2.Cells["colf1"].Value = "";
                    }
                    if (row2.Cells["col1"].Value == null)
                    {
                        row2.Cells["col1"].Value = 0;
                    }

                    string sname0 = row2.Cells["colf0"].Value.ToString();
                    double sprice0 = double.Parse(row2.Cells["col0"].Value.ToString());
                    string sname1 = row2.Cells["colf1"].Value.ToString();
                    double sprice1 = double.Parse(row2.Cells["col1"].Value.ToString());
                    // The code column is always passed as an empty string; only the two name/price
                    // pairs carry data.
                    table.AddLedger2cRow(scode, sname0, sprice0, sname1, sprice1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // The table is returned even after an exception, so it may hold only part of the data.
            return table;
        }
        /// <summary>
        /// Prints a two-column slip report. Amounts are summed for the total line, the title is
        /// built from lblTitle, and the page height is derived from the number of slip rows before
        /// PrinterUtility prints it.
        /// </summary>
        private void PrintVoucherV2(JArray data, string refno, string cusname)
        {
            double amount = 0;
            double maxar = 0;
            double fromAmount = 0;
            double toAmount = 0;
            string title = "";

            // Height starts at 2, gains 0.25 per slip row and then 3.5 more, so 3 rows give 2 +
            // 0.75 + 3.5 = 6.25. Width is 3.2, or 2.2 for the smaller two-column size.
            double defaultblacklineheight = 2;
            double pageWidth = 3.2;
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

            // Each record's amount is added to the total; fromAmount counts non-zero amounts and
            // maxar keeps the largest one. Of these, only amount reaches the report.
            foreach (JObject obj in data)
            {

                toAmount = double.Parse(obj["amount"].ToString());
                if (toAmount != 0)
                {
                    fromAmount += 1;
                }

                amount += toAmount;
                if (maxar < toAmount)
                {
                    maxar = toAmount;
                }
            }

            // The total line for 12500 reads "Amount : 12,500".
            string total = "Amount : " + amount.ToString("#,##0");
            var nowDate = DateTime.Now.ToString("dd/MM/yyyy");
            // Dimensions 1 and 2 prefix today's date; other dimensions use the title alone. "
            // -Cover" is removed in every case.
            if (dimension == 1)
            {
                title = nowDate + " " + lblTitle.Text.Replace(" -Cover", "");
            }
            else if (dimension == 2)
            {
                title = nowDate + " " + lblTitle.Text.Replace(" -Cover", "");
            }
            else
            {
                title = lblTitle.Text.Replace(" -Cover", "");
            }

            string operation = total;
            ReportParameter p1 = new ReportParameter("Title", title);
            ReportParameter p2 = new ReportParameter("PrintDateTime", DateTime.Now.ToString("dd/MM/yyyy hh:mm tt"));
            ReportParameter p3 = new ReportParameter("total", operation);
            ReportParameter p4 = new ReportParameter("UserName", cusname);
            ReportParameter p5 = new ReportParameter("VoucherNo", refno);
            ReportParameter p6 = new ReportParameter("Footer", PrinterSetting.SlipFooter);
            ReportParameter p7 = new ReportParameter("Header", PrinterSetting.SlipHeader.Trim());
            ReportParameter p8 = new ReportParameter("ReprintStatus", "");
            // The array lists p8 before p7; LocalReport matches parameters by name, not position.
            ReportParameter[] reportParameters = new ReportParameter[] { p1, p2, p3, p4, p5, p6, p8, p7 };
            lr.SetParameters(reportParameters);
            
            dsReport.Ledger2cDataTable ldt = new dsReport.Ledger2cDataTable();
            // The slip table has one row per pair of records (n/2 rounded up), and that row count
            // drives the height.
            ldt = PrepareSlipData(data);
            if (ldt.Rows.Count > 0)
            {
                defaultblacklineheight += (0.25 * ldt.Rows.Count);
            }
            defaultblacklineheight += 3.5;

            // PrinterUtility's page size fields are set before PrintReport, which also receives
            // the same two values.
            PrinterUtility.MyPageHeight = defaultblacklineheight;
            PrinterUtility.MyPageWidth = pageWidth;
            // "DataSet1" must match the dataset name defined in the RDLC file for the report to
            // bind the data.
            ReportDataSource rds = new ReportDataSource("DataSet1", ldt);
            lr.DataSources.Add(rds);
            PrinterUtility.PrintReport(lr, pageWidth, defaultblacklineheight);
        }
        /// <summary>
        /// Prints a single-column voucher. Code "T" is shown as "TRI", and price and amount are
        /// multiplied by customer.CustomerUnit, so a price of 100 with unit 5 prints as 500. Any
        /// exception is swallowed, and nothing is shown.
        /// </summary>
        private void PrintVoucher(JArray data, string refno, string cusname)
        {
            try
            {
                ReportParameter p1 = new ReportParameter("logo", "A");
                ReportParameter p2 = new ReportParameter("salestype", lblTitle.Text);
                ReportParameter p3 = new ReportParameter("voucherno", refno);
                // The date text itself is used as the format string, so transdate receives
                // DateTime.Now in its default ToString form.
                ReportParameter p4 = new ReportParameter("transdate", string.Format(DateTime.Now.ToString(), "dd/MM/yyyy HH:MM t"));
                ReportParameter p5 = new ReportParameter("customer", cusname);
                ReportParameter p6 = new ReportParameter("pcname", Environment.MachineName.ToString());
                ReportParameter p7 = new ReportParameter("username", User.UserName);
                ReportParameter p8 = new ReportParameter("Header", PrinterSetting.SlipHeader);
                ReportParameter p9 = new ReportParameter("Footer", PrinterSetting.SlipFooter);

                double defaultblacklineheight = 2;
                double pageWidth = 2.2;
                LocalReport lr = new LocalReport();

                // p2_2inch uses r001 at width 2.2, and every other size here uses r002 at width
                // 3.5.
                if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inch)
                {
                    pageWidth = 2.2;
                    lr.ReportPath = "r001.rdlc";
                }
                else
                {
                    pageWidth = 3.5;
                    lr.ReportPath = "r002.rdlc";
                }

                ReportParameter[] reportParameters = new ReportParameter[] { p1, p2, p3, p4, p5, p6, p7, p8, p9 };
                lr.SetParameters(reportParameters);

                dsReport.SalesDetailsDataTable ldt = new dsReport.SalesDetailsDataTable();
                foreach (JObject obj in data)
                {
                    string code = obj["code"].ToString();
                    if (code == "T")
                    {
                        code = "TRI";
                    }
                    double price = double.Parse(obj["price"].ToString()) * customer.CustomerUnit;
                    double amount = double.Parse(obj["amount"].ToString()) * customer.CustomerUnit;
                    // Values are added by position, so their order must match the column order of
                    // SalesDetailsDataTable: code, price, amount.
                    ldt.Rows.Add(new object[] { code, price, amount });
                }

                // Same height rule as PrintVoucherV2, but with one row per record here.
                if (ldt.Rows.Count > 0)
                {
                    defaultblacklineheight += (0.25 * ldt.Rows.Count);
                }

                defaultblacklineheight += 3.5;

                PrinterUtility.MyPageHeight = defaultblacklineheight;
                PrinterUtility.MyPageWidth = pageWidth;
                // "SalesDetails" must match the dataset name inside the chosen RDLC file.
                ReportDataSource rds = new ReportDataSource("SalesDetails", ldt);
                lr.DataSources.Add(rds);
                PrinterUtility.PrintReport(lr, pageWidth, defaultblacklineheight);
            }
            catch (Exception)
            {
            }
        }
    }
}
