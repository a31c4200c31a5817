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

namespace jalbeRix
{
    public partial class frmD2SalesAgent : Form
    {
        //Get Period
        private async Task GetPeriodInfo()
        {
            try
            {
                ParameterCurrentPeriod parameter = new ParameterCurrentPeriod();
                parameter.dimension = dimension;
                parameter.curtime = DateTime.Now;
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d2/getPeriodByDateForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject jobj = JObject.Parse(result);
                // A missing "ptype" key throws here, and the catch shows the message.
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
                    // Both bounds are inclusive, so the period is still open at exactly
                    // PeriodEndTime. The window is compared against this machine's clock, not the
                    // server's.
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

                    // Not awaited. The lists load concurrently, so LockControl and the cursor
                    // reset below can run before they finish.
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
                LockControl(true);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private async Task SaveSMS(JArray sdata)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string cusname = cboCustomer.Text;
                int TransType = 13;
                int agent = 0;
                // Agents save under their own id; other user types save under the selected
                // customer's agent.
                if (User.UserType == UserType.Agent)
                {
                    agent = User.Userunkid;
                }
                else
                {
                    agent = customer.AgentUnkid;
                }
                Guid sID = new Guid("00000000-0000-0000-0000-000000000000");
                // Dimension 1 records transtype 13; every other dimension records 23. The same
                // rule is used in SaveIt and SaveByBatch.
                if (dimension == 1)
                {
                    TransType = 13;
                }
                else
                {
                    TransType = 23;
                }
                int uunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                // Price, amount, code, commission and factor are zero or empty here because the
                // per-entry values travel in sdata.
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

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // A non-success HTTP status throws here and reaches the catch, so the
                // IsSuccessStatusCode branch below runs only for success codes.
                response.EnsureSuccessStatusCode();
                var resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // "Success" and "NotEnoughAmount" both reload the grid, the balances and the
                    // customer settings. The second one also plays the warning sound.
                    if (ret["Result"].ToString() == "Success")
                    {
                        JArray cdata = JArray.Parse(ret["data"].ToString());
                        // The grid is updated before the remaining fields are parsed. If a later
                        // field is missing, the grid still shows the new data, but the balances
                        // are not updated.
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
                        // If several user rows are returned, the last one wins. If none are
                        // returned, the customer and user settings stay as they were.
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

                    // Period data is read for every result, including failures, so the response
                    // must always contain "PeriodData".
                    JObject jdata = JObject.Parse(ret["PeriodData"].ToString());
                    CheckPeriodData(jdata);
                    cmdSave.Enabled = true;
                }

                Cursor.Current = Cursors.Default;
                // Both the normal path and the catch reset these flags, so another save can start
                // after an SMS save either way.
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

        private async Task SaveIt()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                flagsave = true;
                // A period of 0 means no period has been loaded. The period is fetched without
                // waiting and this entry is not saved, so the user must enter it again.
                if (period == 0)
                {
                    Task getPeriod = GetPeriodInfo();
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
                    // When UserNalRUseStatus is 1 and the code passes D2Utility.CheckRCode, half
                    // the typed price is sent, for example 1000 becomes 500. The price is always
                    // sent as a string.
                    if (User.UserNalRUseStatus == 1)
                    {
                        if (D2Utility.CheckRCode(code))
                        {
                            double p = double.Parse(txtPrice.Text);
                            p = p / 2;
                            price = p.ToString();
                        }
                    }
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
                    // As in SaveSMS, an unsuccessful status throws here and is handled by the
                    // catch.
                    HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                    response.EnsureSuccessStatusCode();
                    var resp = await response.Content.ReadAsStringAsync();

                    if (response.IsSuccessStatusCode)
                    {
                        JObject ret = JObject.Parse(resp);
                        JObject jdata = JObject.Parse(ret["PeriodData"].ToString());
                        JArray userdata = JArray.Parse(ret["UserData"].ToString());
                        // This assumes UserData has at least one row. An empty array throws, and
                        // the catch shows the message.
                        JObject udata = JObject.Parse(userdata[0].ToString());
                        JArray blockdata = JArray.Parse(ret["BlockData"].ToString());
                        JArray cdata = JArray.Parse(ret["data"].ToString());
                        LoadCurrentListGrid(cdata);
                        PrintData = cdata;
                        // During SMS input, the block list, user info and period checks are
                        // skipped, along with sounds and the reset for the next entry. Only the
                        // FBlock message is shown in both modes.
                        if (!InputSMS)
                        {
                            LoadBlockListGrid(blockdata);
                            UserInfo = udata;
                            CheckPeriodData(jdata);
                        }
                        // Only the first save sets RefNo, so later saves on this screen reuse that
                        // reference until RefNo is cleared elsewhere.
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
                        if (!InputSMS)
                        {
                            PrepareFOrNextEntry();
                        }
                        flagsave = false;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                // Re-enables code entry so the user can retry after a failed save.
                txtCode.Enabled = true;
                flagsave = false;
                Cursor.Current = Cursors.Default;
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Resets the form so that the next entry starts at the code box with the price box
        /// disabled.
        /// </summary>
        private void PrepareFOrNextEntry()
        {
            lblAval.Text = "";
            txtCode.Enabled = true;
            txtPrice.Enabled = false;
            txtCode.Text = "";
            txtCode.Focus();

        }
        private async Task SaveByBatch()
        {
            try
            {
                flagsave = true;
                Cursor.Current = Cursors.WaitCursor;
                string cusname = cboCustomer.Text;
                int agent = 0;
                // The Save button stays disabled while the request is in flight. Every path that
                // reaches the end of the try or the catch enables it again.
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
                // The array is sized to the grid's row count, and each row must have a value in
                // every listed cell. A null cell throws before anything is posted.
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
                // The rows are sent as a JSON string nested inside the parameter object, so they
                // are serialized twice.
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
                    // This response uses lowercase "result", "success" and "refno", unlike the
                    // other save calls, which use "Result" and "RefNo". JObject lookups are
                    // case-sensitive, so each key must match what this endpoint returns.
                    if (ret["result"].ToString() == "success")
                    {
                        JArray LedgerData = JArray.Parse(ret["LedgerData"].ToString());
                        JArray HotData = JArray.Parse(ret["HotData"].ToString());
                        JArray UserData = JArray.Parse(ret["UserData"].ToString());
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

                        // Batch vouchers always go to PrintVoucher, whatever the slip paper size.
                        if (chkPrintVoucher.Checked == true)
                        {
                            this.PrintVoucher(this.PrintData, refno, cboCustomer.Text);
                        }

                        if (chkSMS.Checked == true)
                        {
                            string date = DateTime.Now.ToString("dd/MM/yyyy HH:mm tt");
                            string smsdata = General.PrepareSMSForVoucher(dimension, date, refno, PrintData, 0, 0, "");
                            // A text is sent only when the phone number has more than seven
                            // characters. The send is not awaited, so a failure there does not
                            // reach this catch.
                            if (customer.PhoneNo.Length > 7)
                            {
                                Task t = SMSSetting.SendSMS(customer.PhoneNo, smsdata);
                            }
                        }

                        LoadLedgerListGrid(LedgerData);
                        LoadHotListGrid(HotData);
                        InitAvalBalance();
                        ShowCustomerInfo();
                        // The grid is cleared only after printing and texting, because both read
                        // PrintData and refno taken from this response.
                        ClearForNewSave();
                        Sounds.PlaySave();
                        flagsave = false;
                        cmdSave.Enabled = true;
                    }
                    else
                    {
                        // On failure the grid keeps its rows, so the batch can be saved again.
                        Sounds.PlayIncorrect();
                    }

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
                ParameterPrintData parameter = new ParameterPrintData();
                parameter.period = this.period;
                parameter.refno = refno;
                // Print data is looked up by period, reference and the customer currently
                // selected, so the customer must not change between the save and the print.
                parameter.userunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "/d2/getDataForPrintForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JArray jobj = JArray.Parse(result);
                // The 3.5-inch two-column paper size uses PrintVoucherV2; every other size uses
                // PrintVoucher.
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
        private dsReport.Ledger2cDataTable PrepareSlipData(JArray data)
        {
            dsReport.Ledger2cDataTable dts = new dsReport.Ledger2cDataTable();
            try
            {
                // The grid is hidden and cleared first so that rows left from an earlier slip do
                // not reach the table.
                dgv.Visible = false;
                dgv.Rows.Clear();
                int cindex = 0;
                int rindex = 0;
                int totalCount = data.Count;
                // Slip entries fill two columns top to bottom, column 0 first. With 5 entries,
                // pageCount is 2 and rowCount is 3, so entries 0–2 go down column 0 and entries
                // 3–4 go down column 1.
                int pageCount = totalCount / 2;
                int rowCount = pageCount + (totalCount % 2);
                string colName = "";
                string colFName = "";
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
                    // Codes longer than three characters that end in "K" or "KP" print as the raw
                    // code on 2.2-inch paper. Every other code, and every other paper size, prints
                    // the text from D2Utility.GetDesc.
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
                    // Wraps to the top of the next column once the current one is full. Only two
                    // columns exist, and rowCount is large enough that cindex never passes 1.
                    if (rindex == rowCount)
                    {
                        rindex = 0;
                        cindex += 1;
                    }
                    rawCount += 1;
                }
                // With an odd count, the last row's second column is never written. These defaults
                // replace the nulls so that ToString and double.Parse below do not throw, and that
                // slot prints as blank with 0.
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    string blankSpace = "";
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

                    dts.AddLedger2cRow(blankSpace, cb, cs, ct, ts);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // If an error occurs, the rows added before it are still returned after the message is
            // shown.
            return dts;
        }
    }
}
