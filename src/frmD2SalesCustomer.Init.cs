/*
 * Loads the sales-entry form's starting state from the server, decides from the period window
 * whether entries may be made now, and posts single entries back. GetInitFormData posts the
 * dimension, period type, channel and user id, then copies the returned period, balance, limit and
 * user/customer settings into form fields and into the shared User and customer objects before
 * filling the ledger, hot and block grids. The period state it sets (isOperationTime,
 * isb4OperationTime, timer1, the presence of tabEntry) governs what the user can do next. SaveIt
 * needs a nonzero period; when period is still zero it starts GetPeriodInfo instead of posting.
 * SaveIt sends RefNo, agent and unit values filled in by the load, and refreshes the current,
 * block and period data from the reply. IsLoading and flagsave mark when a load or a save is in
 * progress.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Media;
using System.Linq;

namespace jalbeRix
{
    public partial class frmD2SalesCustomer : Form
    {

        /// <summary>
        /// Posts to d2/getInitFormDataForCustomer and fills the form from the reply. Only a reply
        /// whose PeriodData.ptype is "c" loads balances, grids and combos; any other ptype closes
        /// the form. An empty JSON object skips every assignment. Both the normal path and the
        /// catch path end the same way: ClearForNewSave, the remark set to the user name and
        /// flagsave cleared, so the form is ready for a fresh entry even after an error.
        /// </summary>
        private async Task GetInitFormData()
        {
            try
            {
                // IsLoading stays true for the whole load and is cleared again at the end of both
                // the normal path and the error path.
                IsLoading = true;
                Cursor.Current = Cursors.WaitCursor;

                // PeriodType is sent with its current value, and the reply overwrites it below
                // with the server's periodtype.
                var parameter = JObject.FromObject(new
                {
                    dimension = dimension,
                    PeriodType = PeriodType,
                    NewChannel = NewChannel,
                    userunkid = User.Userunkid
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "d2/getInitFormDataForCustomer";

                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                // The body is parsed as JSON; a body that is not a JSON object makes JObject.Parse
                // throw, and the catch reports that in a message box.
                string result = response.Content.ReadAsStringAsync().Result;

                var jdata = JObject.Parse(result);
                // A reply of {} has Count 0, so nothing is read and only the reset below runs.
                if (jdata.Count > 0)
                {
                    // Every key read from PeriodData must be present: a missing key yields null,
                    // and calling ToString on it throws into the catch, leaving any fields already
                    // assigned with their new values.
                    JObject PeriodData = JObject.Parse(jdata["PeriodData"].ToString());
                    period = int.Parse(PeriodData["period"].ToString());
                    periodtype = PeriodData["ptype"].ToString();
                    // The server's periodtype replaces the value sent in the request; it picks the
                    // title below and is what SaveIt later posts as PeriodType.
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

                    // PeriodType 3 to 8 map in order to Globals.PeriodType13Desc to
                    // PeriodType18Desc, each followed by " -" and the user name; for example, 5
                    // gives PeriodType15Desc + " -" + UserName. Any other value leaves lblTitle
                    // unchanged.
                    if (PeriodType == 3)
                    {
                        lblTitle.Text = Globals.PeriodType13Desc + " -" + User.UserName;
                    }
                    else if (PeriodType == 4)
                    {
                        lblTitle.Text = Globals.PeriodType14Desc + " -" + User.UserName;
                    }
                    else if (PeriodType == 5)
                    {
                        lblTitle.Text = Globals.PeriodType15Desc + " -" + User.UserName;
                    }
                    else if (PeriodType == 6)
                    {
                        lblTitle.Text = Globals.PeriodType16Desc + " -" + User.UserName;
                    }
                    else if (PeriodType == 7)
                    {
                        lblTitle.Text = Globals.PeriodType17Desc + " -" + User.UserName;
                    }
                    else if (PeriodType == 8)
                    {
                        lblTitle.Text = Globals.PeriodType18Desc + " -" + User.UserName;
                    }
                    
                    // Only ptype "c" goes on to load the rest of the data; every other value
                    // reaches Close() in the else branch.
                    if (periodtype == "c")
                    {
                        // Now is converted to the "Myanmar Standard Time" zone, so the window test
                        // does not depend on the machine's own zone. If that zone id is not found
                        // on the machine, FindSystemTimeZoneById throws and the catch reports it.
                        DateTime CurTime =TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time"));
                        // Three cases. Inside the window with status 0 the form is open; after the
                        // end or with status 1 it is closed; anything else is before-operation.
                        // Example with start 10:00 and end 12:00: 11:00 at status 0 is open, 13:00
                        // is closed, 09:00 at status 0 is before-operation, and 11:00 at status 2
                        // also falls to before-operation.
                        if (CurTime >= PeriodStartTime && CurTime <= PeriodEndTime && PeriodStatus == 0)
                        {
                            timer1.Enabled = true;
                            isOperationTime = true;
                            isb4OperationTime = false;

                            // The count check keeps a repeated load from inserting tabEntry a
                            // second time while the control already has two pages. The inserted
                            // tab is placed first and selected.
                            if (tabControl1.TabPages.Count < 2)
                            {
                                tabControl1.TabPages.Insert(0, tabEntry);
                                tabControl1.SelectTab(tabEntry);
                            }
                        }
                        else if (CurTime > PeriodEndTime || PeriodStatus == 1)
                        {
                            timer1.Enabled = false;
                            isOperationTime = false;
                            isb4OperationTime = false;
                            // tabEntry is removed only when two pages are present, so running the
                            // load again in a closed period does not try to remove it twice.
                            if (tabControl1.TabPages.Count == 2)
                            {
                                tabControl1. TabPages.Remove(tabEntry);
                            }

                            lblCountDownTimer.Text = "";
                            
                        }
                        else
                        {
                            // In this before-operation branch timer1 is left in whatever state it
                            // already had; only the two flags and the tab change.
                            isOperationTime = false;
                            isb4OperationTime = true;
                            if (tabControl1.TabPages.Count == 2)
                            {
                                tabControl1.TabPages.Remove(tabEntry);
                            }

                            lblCountDownTimer.Text = "";
                       
                        }



                        // RefNo labels the entry tab; for example, "A12" gives "Entry (A12)".
                        // SaveIt also posts it as refno.
                        RefNo = jdata["RefNo"].ToString();
                        tabEntry.Text = "Entry (" + RefNo + ")";

                        AgentAvalBalance = double.Parse(jdata["AgentAvalBalance"].ToString());


                        JArray LedgerData = JArray.Parse(jdata["LedgerData"].ToString());
                        JArray HotData = JArray.Parse(jdata["HotData"].ToString());
                        JArray BlockData = JArray.Parse(jdata["BlockData"].ToString());
                        // The format "#,##0" groups thousands and rounds to a whole number in the
                        // current culture; for example, 1234567.8 shows as "1,234,568".
                        txtLimit.Text = double.Parse(jdata["Limit"].ToString()).ToString("#,##0");
                        limit = double.Parse(jdata["Limit"].ToString());


                        JArray UserData = JArray.Parse(jdata["UserData"].ToString());
                        UserAvalBalance = double.Parse(jdata["UserAvalBalance"].ToString());
                        AgentAvalBalance = double.Parse(jdata["AgentAvalBalance"].ToString());
                        limit = double.Parse(jdata["Limit"].ToString());
                        AgentLimit = double.Parse(jdata["AgentLimit"].ToString());
                        txtLimit.Text = limit.ToString("#,##0");
                        // HotPer is kept only when UserData is empty, because the loop below
                        // overwrites User.UserD2Per with D2APer for each row.
                        User.UserD2Per = double.Parse(jdata["HotPer"].ToString());
                        // Each row writes the same User and customer fields, so the last row's
                        // values win and an empty array leaves the earlier values in place.
                        // crlimit is parsed as int for User but as double for customer, so a
                        // fractional crlimit makes int.Parse throw into the catch.
                        foreach (JObject udata in UserData)
                        {
                            User.DebitUser = int.Parse(udata["debituser"].ToString());
                            User.UserCreditLimit = int.Parse(udata["crlimit"].ToString());
                            customer.CustomerLimit = double.Parse(udata["D2ABreak"].ToString());
                            customer.Commission = double.Parse(udata["D2OnlineCommission"].ToString());
                            customer.Factor = double.Parse(udata["D2AFactor"].ToString());
                            customer.CreditLimit = double.Parse(udata["crlimit"].ToString());
                            customer.CustomerUnit = int.Parse(udata["unit"].ToString());
                            User.UserUnit = int.Parse(udata["unit"].ToString());
                            customer.CustomerPercent = int.Parse(udata["D2APer"].ToString());
                            customer.CustomerHotBreak = int.Parse(udata["D2AHotBreak"].ToString());
                            customer.CustomerHotPercent = int.Parse(udata["D2APer"].ToString());
                            User.UserD2AHotBreak = int.Parse(udata["D2AHotBreak"].ToString());
                            User.UserD2Per = int.Parse(udata["D2APer"].ToString());
                            User.UserD2ABreak = int.Parse(udata["D2ABreak"].ToString());
                            User.D2SalesLimit = double.Parse(udata["D2SalesLimit"].ToString());
                            User.D3SalesLimit = double.Parse(udata["D3SalesLimit"].ToString());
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


                        // Only the exact value 1 checks the box; 0 or any other number clears it.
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

                        // The grids are filled only after all the fields above are set, and the
                        // combos are rebuilt from scratch on each load.
                        LoadLedgerListGrid(LedgerData);
                        LoadHotListGrid(HotData);
                        LoadBlockListGrid(BlockData);
                        comboLstUsers = new List<ComboUser>();
                        comboSMSUsers = new List<ComboUser>();
                        ComboUser cbouser = new ComboUser();
                        comboUsers = new List<ComboUser>();
                        cbouser = new ComboUser();
                        // A single ComboUser holding the current user is shared by all three
                        // lists, so each list starts with exactly that one entry.
                        cbouser.unkid = User.Userunkid;
                        cbouser.username = User.UserName;
                        comboUsers.Add(cbouser);
                        comboLstUsers.Add(cbouser);
                        comboSMSUsers.Add(cbouser);
                        // The DataSource is assigned first, and then ValueMember and DisplayMember
                        // bind the combo's value to unkid and its text to username.
                        cboLstCustomer.DataSource = comboLstUsers;
                        cboLstCustomer.ValueMember = "unkid";
                        cboLstCustomer.DisplayMember = "username";
                        // These calls come after every User, customer and balance field has been
                        // set, so they work from the freshly loaded values.
                        CheckPeriodData(PeriodData);
                        InitAvalBalance();
                        ShowCustomerInfo();
                        cboCustomer.Focus();
                    }
                    else
                    {
                        // Close() does not end the method; execution still continues to the reset
                        // steps below.
                        Close();
                    }
                }
               
                // This reset runs after a full load and also after an empty reply.
                ClearForNewSave();
                txtRemark.Text = User.UserName;
                flagsave = false;
                Cursor.Current = Cursors.Default;
                IsLoading = false;
            }
            catch (Exception e)
            {
                // Any failure (network, parse or missing key) is shown as a message. The same
                // reset as the normal path then runs, and any fields already assigned before the
                // failure keep those values.
                MessageBox.Show(e.Message);
                IsLoading = false;
                ClearForNewSave();
                txtRemark.Text = User.UserName;
                flagsave = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Calls the same endpoint but sends only dimension and userunkid. It differs from
        /// GetInitFormData in these ways: it does not read PeriodType or set the title, and it
        /// takes the current time from the reply's CurrentTime. It removes tabEntry without a
        /// page-count check and never re-inserts it. It does not set RefNo, leaves timer1 alone in
        /// the closed branch, and does not run ClearForNewSave or reset flagsave at the end.
        /// </summary>
        private async Task GetInitFormDataOld()
        {
            try
            {
                IsLoading = true;
                Cursor.Current = Cursors.WaitCursor;

                var parameter = JObject.FromObject(new
                {
                    dimension = dimension,
                    userunkid = User.Userunkid
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "d2/getInitFormDataForCustomer";

                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;

                var jdata = JObject.Parse(result);
                if (jdata.Count > 0)
                {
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

                    if (periodtype == "c")
                    {
                        // The comparison uses the server-supplied CurrentTime rather than the
                        // local clock, so the window test follows the server's notion of now.
                        DateTime CurTime = DateTime.Parse(jdata["CurrentTime"].ToString());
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

                        AgentAvalBalance = double.Parse(jdata["AgentAvalBalance"].ToString());


                        JArray LedgerData = JArray.Parse(jdata["LedgerData"].ToString());
                        JArray HotData = JArray.Parse(jdata["HotData"].ToString());
                        JArray BlockData = JArray.Parse(jdata["BlockData"].ToString());
                        txtLimit.Text = double.Parse(jdata["Limit"].ToString()).ToString("#,##0");
                        limit = double.Parse(jdata["Limit"].ToString());


                        JArray UserData = JArray.Parse(jdata["UserData"].ToString());
                        UserAvalBalance = double.Parse(jdata["UserAvalBalance"].ToString());
                        AgentAvalBalance = double.Parse(jdata["AgentAvalBalance"].ToString());
                        limit = double.Parse(jdata["Limit"].ToString());
                        AgentLimit = double.Parse(jdata["AgentLimit"].ToString());
                        txtLimit.Text = limit.ToString("#,##0");
                        User.UserD2Per = double.Parse(jdata["HotPer"].ToString());
                        foreach (JObject udata in UserData)
                        {
                            User.DebitUser = int.Parse(udata["debituser"].ToString());
                            User.UserCreditLimit = int.Parse(udata["crlimit"].ToString());
                            customer.CustomerLimit = double.Parse(udata["D2ABreak"].ToString());
                            customer.Commission = double.Parse(udata["D2OnlineCommission"].ToString());
                            customer.Factor = double.Parse(udata["D2AFactor"].ToString());
                            customer.CreditLimit = double.Parse(udata["crlimit"].ToString());
                            customer.CustomerUnit = int.Parse(udata["unit"].ToString());
                            User.UserUnit = int.Parse(udata["unit"].ToString());
                            customer.CustomerPercent = int.Parse(udata["D2APer"].ToString());
                            customer.CustomerHotBreak = int.Parse(udata["D2AHotBreak"].ToString());
                            customer.CustomerHotPercent = int.Parse(udata["D2APer"].ToString());
                            User.UserD2AHotBreak = int.Parse(udata["D2AHotBreak"].ToString());
                            User.UserD2Per = int.Parse(udata["D2APer"].ToString());
                            User.UserD2ABreak = int.Parse(udata["D2ABreak"].ToString());
                            User.D2SalesLimit = double.Parse(udata["D2SalesLimit"].ToString());
                            User.D3SalesLimit = double.Parse(udata["D3SalesLimit"].ToString());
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
                
                Cursor.Current = Cursors.Default;
                IsLoading = false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                IsLoading = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks d2/getPeriodByDateForAn for the period matching the local current time. The reply
        /// is a flat object, not nested under PeriodData. Its ptype selects one of three branches:
        /// for "c" the open/closed/before-operation test runs, "a" always hides entry, and any
        /// other value also hides entry and stops the timer. LockControl(true) runs after every
        /// branch. On the catch path only the message is shown and the cursor is not reset.
        /// </summary>
        private async Task GetPeriodInfo()
        {
            try
            {
                ParameterCurrentPeriod parameter = new ParameterCurrentPeriod();
                parameter.dimension = dimension;
                // curtime is the machine's local time with no zone conversion, unlike the
                // conversion GetInitFormData applies.
                parameter.curtime = DateTime.Now;
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "d2/getPeriodByDateForAn";

                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject jobj = JObject.Parse(result);
                // A reply without ptype makes ToString throw on null, and the catch reports that.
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

                    // The window test here uses the local clock directly, with the same three
                    // cases as in GetInitFormData.
                    DateTime CurTime = DateTime.Now;
                    if(CurTime>= PeriodStartTime && CurTime<= PeriodEndTime && PeriodStatus == 0)
                    {
                        timer1.Enabled = true;
                        isOperationTime = true;
                        isb4OperationTime = false;
                    }
                    else if(CurTime > PeriodEndTime || PeriodStatus == 1)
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
                    // LoadAdminLists is started but not awaited, so LockControl and the rest of
                    // this method run before the lists finish. Exceptions raised inside it stay on
                    // the returned task and do not reach this catch.
                    Task list = LoadAdminLists();
                }
                else if (jobj["ptype"].ToString() == "a")
                {
                    // In the "a" branch PeriodStatus is not read, and the period fields are set
                    // only for use by other code; entry is always hidden and the timer stopped.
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
                    // An unrecognised ptype leaves every period field as it was and only hides
                    // entry.
                    tabControl1.TabPages.Remove(tabEntry);
                    lblCountDownTimer.Text = "";
                    timer1.Enabled = false;
                }
                // Controls are locked whichever branch ran.
                LockControl(true);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }


        }

        /// <summary>
        /// Posts one code and price entry to d2/SaveForAn and refreshes the grids from the reply.
        /// flagsave is true while a save is under way. When period is still 0 it starts
        /// GetPeriodInfo without awaiting it and returns without sending the entry. That early
        /// return skips the final cursor reset and leaves flagsave true.
        /// </summary>
        private async Task SaveIt()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                flagsave = true;

                if (period == 0)
                {
                    Task getPeriod = GetPeriodInfo();
                    return;
                }

                string cusname = cboCustomer.Text;

                // Agent users post their own id as agent; every other user posts the customer's
                // AgentUnkid, which the load read from Tuserunkid.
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
                // TransType depends only on dimension: 1 gives 13 and any other value gives 23, so
                // dimension 2 gives 23.
                if (dimension == 1)
                {
                    TransType = 13;
                }
                else
                {
                    TransType = 23;
                }
                Guid sID;
                sID = new System.Guid();

                string code = txtCode.Text;
                string price = txtPrice.Text;

                // When UserNalRUseStatus is 1 and the code passes D2Utility.CheckRCode, only the
                // posted price is halved; txtPrice itself is left as typed. For example, "1000" is
                // sent as "500" and "1001" as "500.5". A non-numeric price makes double.Parse
                // throw into the catch.
                if (User.UserNalRUseStatus == 1)
                {
                    if (D2Utility.CheckRCode(code))
                    {
                        double p = double.Parse(txtPrice.Text);
                        p = p / 2;
                        price = p.ToString();
                    }
                }

                // The code is sent as typed, with unit taken from the customer settings loaded
                // earlier, forced unit and MBA from Globals, operation "Add", forceTrans 1 and the
                // machine name as xterminal.
                var parameter = JObject.FromObject(new
                {
                    unkid = unkid,
                    Userunkid = User.Userunkid,
                    agent = agent,
                    refno = RefNo,
                    period = period,
                    dimension = dimension,
                    PeriodType = PeriodType,
                    operation = "Add",
                    unit = customer.CustomerUnit,
                    forceunit = Globals.UNIT,
                    forceMBA = Globals.MBA,
                    xwho = User.UserName,
                    remark = txtRemark.Text,
                    xterminal = Environment.MachineName.ToString(),
                    xsource = sID.ToString(),
                    TransType = TransType,
                    forceTrans = 1,
                    code = txtCode.Text,
                    price = price
                });


                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "d2/SaveForAn";

                // These are default headers on the shared Globals.httpClient, so the Accept change
                // applies to every later request made through that client.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // A non-success status throws HttpRequestException here. The catch then shows the
                // message, and neither the grids nor the entry fields are refreshed.
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);

                    // The reply must hold PeriodData, UserData with at least one row, BlockData
                    // and data. An empty UserData makes userdata[0] throw into the catch.
                    JObject jdata = JObject.Parse(ret["PeriodData"].ToString());
                    JArray userdata = JArray.Parse(ret["UserData"].ToString());
                    JObject udata = JObject.Parse(userdata[0].ToString());
                    JArray blockdata = JArray.Parse(ret["BlockData"].ToString());
                    JArray cdata = JArray.Parse(ret["data"].ToString());
                    // The current and block grids, PrintData, UserInfo and the period check are
                    // updated before Result is examined, so they reflect the server's state even
                    // when the save was rejected.
                    LoadCurrentListGrid(cdata);
                    PrintData = cdata;
                    LoadBlockListGrid(blockdata);
                    UserInfo = udata;
                    CheckPeriodData(jdata);

                    // Success plays the save sound and NotEnoughAmount plays the over sound with
                    // no message. OverLimit and FBlock each show a message and then play the over
                    // sound. Any other Result plays the incorrect sound.
                    if(ret["Result"].ToString() == "Success")
                    {
                        Sounds.PlaySave();
                    }
                    else if (ret["Result"].ToString() == "NotEnoughAmount")
                    {
                        Sounds.PlayOver();
                    }
                    else if (ret["Result"].ToString() == "OverLimit")
                    {

                        MessageBox.Show("Can't Save!Over Limit!", "Message");
                        Sounds.PlayOver();
                    }
                    else if (ret["Result"].ToString() == "FBlock")
                    {

                        // This fixed message is shown when the server returns FBlock.
                        MessageBox.Show(@"ထိပ်ပိတ်ဂဏန်းဖြစ်၍ မရတော့ပါ!", "Message");
                        Sounds.PlayOver();
                    }
                    else
                    {
                        Sounds.PlayIncorrect();
                    }

                    // The form is prepared for the next entry and flagsave is cleared whatever
                    // Result the server returned.
                    PrepareFOrNextEntry();
                    flagsave = false;
                }

            }
            catch (Exception e)
            {
                // On failure txtCode is re-enabled and flagsave cleared, but PrepareFOrNextEntry
                // is not called on this path.
                MessageBox.Show(e.Message);
                txtCode.Enabled = true;
                flagsave = false;
                Cursor.Current = Cursors.Default;
            }
            // The default cursor is restored after both the normal path and the catch, but not
            // after the early return taken when period is 0.
            Cursor.Current = Cursors.Default;

        }

    }
}
