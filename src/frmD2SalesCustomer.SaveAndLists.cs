/*
 * Saves the current sale entries to the web service, either as one batch read from the
 * current-entries grid or as an array passed in for the SMS path, and refreshes the form from the
 * service's reply. Both save paths post a JSON body whose data field holds the entries as an
 * embedded JSON string. They then copy balances, the limit and user settings out of the response
 * into shared form fields and the User and customer objects before redrawing the grids. The save
 * replies and the customer lookup also carry period flags, which CheckPeriodData uses to remove
 * the entry tab once selling is no longer allowed. Voucher printing builds an RDLC LocalReport
 * from the saved rows and grows the page height with the row count, while the grid loaders fill
 * DataGridViews from JSON arrays and sum their amounts.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Reporting.WinForms;
using jalbeRix.Dataset;

using System;
using System.Windows.Forms;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.Sockets;
using System.Collections.Generic;

namespace jalbeRix
{
    public partial class frmD2SalesCustomer : Form
    {
        /// <summary>
        /// Posts the entries in sdata with operation Add. On a Success or NotEnoughAmount reply it
        /// rebuilds the current-entries grid from the returned rows and refreshes balances and user
        /// settings; any other result only plays the error sound. It does not set flagsave itself,
        /// but it clears flagsave and InputSMS on both the normal path and the catch path, so a
        /// later save is not blocked.
        /// </summary>
        private async Task SaveSMS(JArray sdata)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string cusname = cboCustomer.Text;
                int agent = 0;
                // The agent sent as tuserunkid is the logged-in user when that user is an agent,
                // and otherwise the agent recorded on the selected customer.
                if (User.UserType == UserType.Agent)
                {
                    agent = User.Userunkid;
                }
                else
                {
                    agent = customer.AgentUnkid;
                }
                Guid sID = new Guid("00000000-0000-0000-0000-000000000000");
                // TransType is a form field, so the value chosen here stays set after the call: 13
                // when dimension is 1, and 23 for any other dimension.
                if (dimension == 1)
                {
                    TransType = 13;
                }
                else
                {
                    TransType = 23;
                }
                // sdata is serialised to a string before it is placed in the object, so the body
                // carries the entries as a JSON string inside the JSON document rather than as a
                // nested array.
                JObject parameter = JObject.FromObject(new
                {
                    unkid = unkid
                    ,
                    userunkid = User.Userunkid
                    ,
                    tuserunkid = agent
                    ,
                    period = period
                    ,
                    dimension = dimension
                    ,
                    type = PeriodType
                    ,
                    operation = "Add"
                    ,
                    refno = RefNo
                    ,
                    updateno = 0
                    ,
                    ticketno = 0
                    ,
                    message = ""
                    ,
                    category = 0
                    ,
                    transfee = 0
                    ,
                    unit = customer.CustomerUnit
                    ,
                    refunit = Globals.UNIT
                    ,
                    refmba = Globals.MBA
                    ,
                    entryuser = User.UserName
                    ,
                    computername = Environment.MachineName.ToString()
                    ,
                    sID = 0
                    ,
                    billrefno = ""
                    ,
                    mapuserunkid = 1
                    ,
                    transtype = TransType
                    ,
                    remark = txtRemark.Text
                    ,
                    data = JsonConvert.SerializeObject(sdata)
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "d2/SaveForSMSForAn";

                // The Accept header is reset on the shared Globals.httpClient, which changes the
                // defaults for every later request made through that client.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // A non-success status throws here, so the failure reaches the catch block and is
                // shown in a message box.
                response.EnsureSuccessStatusCode();
                var resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // Result and Success are compared case-sensitively. A missing key makes the
                    // indexer return null, and the ToString call then throws into the catch.
                    if (ret["Result"].ToString() == "Success")
                    {
                        JArray cdata = JArray.Parse(ret["data"].ToString());
                        LoadCurrentListGrid(cdata);

                        JArray LedgerData = JArray.Parse(ret["LedgerData"].ToString());
                        JArray HotData = JArray.Parse(ret["HotData"].ToString());
                        JArray UserData = JArray.Parse(ret["UserData"].ToString());


                        PrintData = JArray.Parse(ret["data"].ToString());

                        // These balances feed InitAvalBalance, which treats -1 as no limit when it
                        // chooses the customer's available balance.
                        UserBalance = double.Parse(ret["Balance"].ToString());
                        UserSalesAmount = double.Parse(ret["SalesAmount"].ToString());
                        UserAvalBalance = double.Parse(ret["UserAvalBalance"].ToString());
                        AgentBalance = double.Parse(ret["AgentBalance"].ToString());
                        AgentSalesAmount = double.Parse(ret["AgentSalesAmount"].ToString());
                        AgentAvalBalance = double.Parse(ret["AgentAvalBalance"].ToString());

                        // The limit is kept both in the limit field and as text without decimals
                        // in txtLimit; for example, 1500000 shows as 1,500,000.
                        limit = double.Parse(ret["Limit"].ToString());
                        txtLimit.Text = limit.ToString("#,##0");

                        // Each object in UserData overwrites the same User and customer fields, so
                        // when several objects come back only the last one's values remain. An
                        // empty array leaves the previous settings untouched. Fields read with
                        // int.Parse must hold whole-number text, or the parse throws into the
                        // catch.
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
                            // CustomerHotPercent is fed from the same D2APer value as
                            // CustomerPercent.
                            customer.CustomerHotPercent = int.Parse(udata["D2APer"].ToString());
                            User.UserD2AHotBreak = int.Parse(udata["D2AHotBreak"].ToString());
                            User.UserD2ABreak = int.Parse(udata["D2ABreak"].ToString());
                            customer.DebitUser = int.Parse(udata["debituser"].ToString());
                            customer.SendSMS = int.Parse(udata["sendsms"].ToString());
                            customer.PrintVoucher = int.Parse(udata["printvoucher"].ToString());
                            customer.AgentUnkid = int.Parse(udata["Tuserunkid"].ToString());
                            customer.PhoneNo = udata["phoneno"].ToString();
                            customer.CustomerMBA = int.Parse(udata["minunit"].ToString());
                            User.UserMinUnit = int.Parse(udata["minunit"].ToString());
                        }

                        string refno = ret["RefNo"].ToString();
                    }
                    else if (ret["Result"].ToString() == "NotEnoughAmount")
                    {
                        // The not-enough-amount case plays the hot sound but otherwise refreshes
                        // the same state as a successful save, since the reply still carries the
                        // current rows and balances.
                        Sounds.PlayHot();
                        JArray cdata = JArray.Parse(ret["data"].ToString());
                        LoadCurrentListGrid(cdata);

                        JArray LedgerData = JArray.Parse(ret["LedgerData"].ToString());
                        JArray HotData = JArray.Parse(ret["HotData"].ToString());
                        JArray UserData = JArray.Parse(ret["UserData"].ToString());


                        PrintData = JArray.Parse(ret["data"].ToString());

                        UserBalance = double.Parse(ret["Balance"].ToString());
                        UserSalesAmount = double.Parse(ret["SalesAmount"].ToString());
                        UserAvalBalance = double.Parse(ret["UserAvalBalance"].ToString());
                        AgentBalance = double.Parse(ret["AgentBalance"].ToString());
                        AgentSalesAmount = double.Parse(ret["AgentSalesAmount"].ToString());
                        AgentAvalBalance = double.Parse(ret["AgentAvalBalance"].ToString());

                        limit = double.Parse(ret["Limit"].ToString());
                        txtLimit.Text = limit.ToString("#,##0");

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
                            User.UserD2ABreak = int.Parse(udata["D2ABreak"].ToString());
                            customer.DebitUser = int.Parse(udata["debituser"].ToString());
                            customer.SendSMS = int.Parse(udata["sendsms"].ToString());
                            customer.PrintVoucher = int.Parse(udata["printvoucher"].ToString());
                            customer.AgentUnkid = int.Parse(udata["Tuserunkid"].ToString());
                            customer.PhoneNo = udata["phoneno"].ToString();
                            customer.CustomerMBA = int.Parse(udata["minunit"].ToString());
                            User.UserMinUnit = int.Parse(udata["minunit"].ToString());
                        }

                        string refno = ret["RefNo"].ToString();
                    }
                    else
                    {
                        // Any other Result value plays the error sound and leaves the grid and
                        // balances as they were.
                        Sounds.PlayIncorrect();
                    }

                    // PeriodData is read whatever the result, so a reply without it throws into
                    // the catch even when the save itself succeeded.
                    JObject jdata = JObject.Parse(ret["PeriodData"].ToString());
                    CheckPeriodData(jdata);

                    cmdSave.Enabled = true;

                }

                Cursor.Current = Cursors.Default;
                flagsave = false;
                InputSMS = false;

            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message);
                flagsave = false;
                InputSMS = false;
            }
        }
        /// <summary>
        /// Reads every row of the current-entries grid and posts them as one batch. On success it
        /// refreshes the ledger, hot list, balances and user settings, optionally prints a voucher
        /// and sends an SMS, and then clears the form for the next entry. flagsave is set at the
        /// start and cleared on both the normal and the catch path. The Save button is disabled
        /// while the request runs and re-enabled on success, failure and exception.
        /// </summary>
        private async Task SaveByBatch()
        {
            try
            {
                flagsave = true;
                Cursor.Current = Cursors.WaitCursor;
                string cusname = cboCustomer.Text;
                cmdSave.Enabled = false;
                int agent = 0;
                if (User.UserType == UserType.Agent)
                {
                    agent = User.Userunkid;
                }
                else
                {
                    agent = customer.AgentUnkid;
                }
                Guid sID = new Guid("00000000-0000-0000-0000-000000000000");              
                if (dimension == 1)
                {
                    TransType = 13;
                }
                else
                {
                    TransType = 23;
                }
                int x = 0;
                // The array is sized to the grid's row count and filled in row order. Every row
                // needs values in the code, price, amount, commission and factor columns that
                // LoadCurrentListGrid writes, because ToString on a null cell value throws and
                // double.Parse rejects non-numeric text.
                GridDataToSave[] sdata = new GridDataToSave[dgvCurrent.Rows.Count];                
                foreach (DataGridViewRow   row in dgvCurrent.Rows)
                {
                    sdata[x] = new GridDataToSave();
                    sdata[x].code = row.Cells["colCurrentCode"].Value.ToString();
                    sdata[x].price = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                    sdata[x].amount = double.Parse(row.Cells["colCurrentAmount"].Value.ToString());
                    sdata[x].commission = double.Parse(row.Cells["colCurrentCommission"].Value.ToString());
                    sdata[x].factor = double.Parse(row.Cells["colCurrentFactor"].Value.ToString());
                    x = x+1;
                }
                string sd = JsonConvert.SerializeObject(sdata);
                var pdata = new StringContent(sd, Encoding.UTF8, "application/json");

                // Unlike the SMS save, the batch body has no updateno, ticketno, message,
                // category, transfee or sID fields. Its data field again carries the rows as an
                // embedded JSON string.
                JObject parameter = JObject.FromObject(new
                {
                    unkid = unkid
                    ,
                    userunkid = User.Userunkid
                    ,
                    tuserunkid = agent
                    ,
                    period = period
                    ,
                    dimension = dimension
                    ,
                    type = PeriodType
                    ,
                    operation = "Add"
                    ,
                    unit = customer.CustomerUnit
                    ,
                    refunit = Globals.UNIT
                    ,
                    refmba = Globals.MBA
                    ,
                    entryuser = User.UserName
                    ,
                    computername = Environment.MachineName.ToString()
                    ,
                    billrefno = ""
                    ,
                    mapuserunkid = 1
                    ,
                    transtype = TransType
                    ,
                    remark = txtRemark.Text
                    ,
                    data = JsonConvert.SerializeObject(sdata)
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "d2/SaveByBatchForCusomterForAn";

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                var resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // This endpoint's reply is read with lowercase result, success and refno and
                    // with SaveData, and JObject keys are matched case-sensitively.
                    if (ret["result"].ToString() == "success")
                    {
                        JArray LedgerData = JArray.Parse(ret["LedgerData"].ToString());
                        JArray HotData = JArray.Parse(ret["HotData"].ToString());
                        JArray UserData = JArray.Parse(ret["UserData"].ToString());


                        // PrintData comes from SaveData here and is reused by both the voucher
                        // print and the SMS text below.
                        PrintData = JArray.Parse(ret["SaveData"].ToString());

                        UserBalance = double.Parse(ret["Balance"].ToString());
                        UserSalesAmount = double.Parse(ret["SalesAmount"].ToString());
                        UserAvalBalance = double.Parse(ret["UserAvalBalance"].ToString());
                        AgentBalance = double.Parse(ret["AgentBalance"].ToString());
                        AgentSalesAmount = double.Parse(ret["AgentSalesAmount"].ToString());
                        AgentAvalBalance = double.Parse(ret["AgentAvalBalance"].ToString());

                        // txtLimit must hold the new limit before LoadLedgerListGrid runs below,
                        // because that method parses this text to compute the ledger ratio.
                        limit = double.Parse(ret["Limit"].ToString());
                        txtLimit.Text = limit.ToString("#,##0");

                        // Refreshes the User and customer settings. The unit written here is the
                        // multiplier that PrintVoucher applies to prices and amounts.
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
                            User.UserD2ABreak = int.Parse(udata["D2ABreak"].ToString());
                            customer.DebitUser = int.Parse(udata["debituser"].ToString());
                            customer.SendSMS = int.Parse(udata["sendsms"].ToString());
                            customer.PrintVoucher = int.Parse(udata["printvoucher"].ToString());
                            customer.AgentUnkid = int.Parse(udata["Tuserunkid"].ToString());
                            customer.PhoneNo = udata["phoneno"].ToString();
                            customer.CustomerMBA = int.Parse(udata["minunit"].ToString());
                            User.UserMinUnit = int.Parse(udata["minunit"].ToString());
                        }
                        string refno = ret["refno"].ToString();
                        
                        // The remark text, not the customer name, is passed as PrintVoucher's
                        // cusname argument, so it fills the report's customer parameter.
                        if (chkPrintVoucher.Checked)
                        {
                            PrintVoucher(PrintData, refno, txtRemark.Text);
                        }
                        // The SMS needs both the checkbox and a phone number longer than seven
                        // characters. The send task is started without being awaited, so the form
                        // carries on while it runs.
                        if (chkSMS.Checked)
                        {
                            var date = DateTime.Now.ToString("dd/MM/yyyy HH:mm tt");
                            var smsdata = General.PrepareSMSForVoucher(dimension, date, refno, PrintData, PeriodType);
                            
                            if (customer.PhoneNo.Length >7)
                            {
                                Task sms = SMSSetting.SendSMS(customer.PhoneNo, smsdata);
                            }

                        }
                        // The redraw order matters. The ledger uses the txtLimit value set above,
                        // InitAvalBalance uses the balances just parsed, and ShowCustomerInfo
                        // reads the refreshed customer unit.
                        LoadLedgerListGrid(LedgerData);

                        LoadHotListGrid(HotData);

                        InitAvalBalance();
                        ShowCustomerInfo();
                        ClearForNewSave();
                        Sounds.PlaySave();
                        cmdSave.Enabled = true;
                    }
                    else
                    {
                        // A non-success result only sounds the error and re-enables Save. Balances
                        // and grids keep their old values, and the current entries stay in the
                        // grid for another attempt.
                        Sounds.PlayIncorrect();
                        cmdSave.Enabled = true;
                    }

                    // PeriodData is read whatever the result, so a closed or suspended period is
                    // reported after a failed save too.
                    JObject jdata = JObject.Parse(ret["PeriodData"].ToString());
                    CheckPeriodData(jdata);

                    cmdSave.Enabled = true;

                }

                cmdSave.Enabled = true;
                Cursor.Current = Cursors.Default;
                flagsave = false;
                InputSMS = false;

            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                cmdSave.Enabled = true;
                MessageBox.Show(ex.Message);
                flagsave = false;
                InputSMS = false;
            }
        }
        private async Task PrepareForPrint(string refno, string cusname)
        {
            try
            {
            }

            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Lays the saved items out in two columns on the dgv grid and copies each grid row into a
        /// Ledger2c report row. Items fill column 0 from top to bottom, then column 1, using the
        /// item count halved and rounded up as the row count. With 5 items there are 3 rows: items
        /// 0 to 2 go to column 0, items 3 and 4 go to column 1, and the last right cell stays
        /// empty. On an exception the message is shown and the rows added so far are returned.
        /// </summary>
        private jalbeRix.Dataset.dsReport.Ledger2cDataTable PrepareSlipData(JArray data)
        {
            jalbeRix.Dataset.dsReport.Ledger2cDataTable dst = new jalbeRix.Dataset.dsReport.Ledger2cDataTable();
            try
            {
                // The grid is kept hidden while it serves as a scratch layout for the slip. It is
                // cleared first so rows from an earlier print do not carry over.
                dgv.Visible = false;
                dgv.Rows.Clear();
                int col = 0;
                int row = 0;
                int x = data.Count;
                // newrow + addrow is the item count halved and rounded up: 4 items give 2 + 0 = 2
                // rows, and 5 items give 2 + 1 = 3.
                int newrow = x / 2;
                int addrow = x % 2;
                string cname = "";
                string cvalue = "";
                int j = 0;
                dgv.Rows.Add(newrow + addrow);                
                j = 0;
                row = 0;
                col = 0;
                foreach (JObject item in data)
                {
                    DataGridViewRow dgvrow = new DataGridViewRow();
                    dgvrow = dgv.Rows[row];
                    dgvrow.Cells["colg"].Value = "";
                    // cvalue names the label column and cname the price column for the current
                    // side: colf0 and col0 on the left, colf1 and col1 on the right.
                    cvalue = "colf" + col.ToString();
                    cname = "col" + col.ToString();
                    // Codes longer than three characters that end in K or KP, as returned by
                    // General.Right, print as the raw code on the p2_2inchwith2Column paper size
                    // and as D2Utility.GetDesc text on other sizes. Every other code uses GetDesc.
                    if (item["code"].ToString().Length > 3 && (General.Right(item["code"].ToString(), 1) == "K" || General.Right(item["code"].ToString(), 2) == "KP"))
                    {
                        if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inchwith2Column)
                        {
                            dgvrow.Cells[cvalue].Value = item["code"].ToString();
                        }
                        else
                        {
                            dgvrow.Cells[cvalue].Value = D2Utility.GetDesc(item["code"].ToString());
                        }
                        
                    }
                    else
                    {
                        dgvrow.Cells[cvalue].Value = D2Utility.GetDesc(item["code"].ToString());
  
                    }
                    dgvrow.Cells[cname].Value = double.Parse(item["price"].ToString());
                    
                    row = row + 1;
                    // After the last row of the left column is filled, the index wraps to row 0 of
                    // the right column.
                    if (row == newrow + addrow)
                    {
                        row = 0;
                        col = col + 1;
                    }
                    j = j + 1;

                }
                string l = "";
                string r = "";
                double ld = 0, rd = 0;
                // Empty cells, such as the right half of the last row when the count is odd, are
                // filled with an empty label and a zero price. This keeps the ToString and
                // double.Parse calls below from failing on null.
                foreach (DataGridViewRow r1 in dgv.Rows)
                {
                    string wl = "";
                    if (r1.Cells["colf0"].Value == null)
                    {
                        r1.Cells["colf0"].Value = "";
                    }
                    if (r1.Cells["col0"].Value == null)
                    {
                        r1.Cells["col0"].Value = 0;
                    }
                    if (r1.Cells["colf1"].Value == null)
                    {
                        r1.Cells["colf1"].Value = "";
                    }
                    if (r1.Cells["col1"].Value == null)
                    {
                        r1.Cells["col1"].Value = 0;
                    }

                    l = r1.Cells["colf0"].Value.ToString();
                    ld = double.Parse(r1.Cells["col0"].Value.ToString());
                    r =  r1.Cells["colf1"].Value.ToString();
                    rd = double.Parse(r1.Cells["col1"].Value.ToString());
                    // The first Ledger2c value is always an empty string; the remaining four are
                    // the left label, left price, right label and right price.
                    dst.AddLedger2cRow(wl, l, ld, r, rd);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dst;

        }
        /// <summary>
        /// Prints the saved items as a two-column slip. The amount total goes into the header text,
        /// the rows come from PrepareSlipData, and the page height grows with the row count. The
        /// method has no catch of its own, so report errors reach the caller.
        /// </summary>
        private void PrintVoucherV2(JArray data, string refno, string cusname)
        {
            double ttlunit = 0.00;
            double c = 0.00;
            double amt = 0;
            double Reprint = 0;
            string strTotal = "";
            string title = "";
            double PageHeight = 2;
            double PageWidth = 3.2;

            foreach (JObject detail in data)
            {
                amt = double.Parse(detail["amount"].ToString());
                if (amt != 0)
                {
                    Reprint = Reprint + 1;
                }
                // ttlunit is the sum of all amounts and becomes the "Amount :" text passed as the
                // total parameter.
                ttlunit = ttlunit + amt;
                if (c < amt)
                {
                    c = amt;
                }
            }

            LocalReport rpt = new LocalReport();
            // The p2_2inchwith2Column size uses the rl2c_2_2 layout at width 2.2; any other size
            // uses rl2c_3 at the default width 3.2.
            if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inchwith2Column)
            {
                rpt.ReportPath = "rl2c_2_2.rdlc";
                PageWidth = 2.2;
            }
            else
            {
                rpt.ReportPath = "rl2c_3.rdlc";
            }

            strTotal = "Amount : " + ttlunit.ToString("#,##0");
            string pdate = DateTime.Now.ToString("dd/MM/yyyy");
            // Dimensions 1 and 2 prefix the title with today's date, while other dimensions print
            // the title alone. The " -Cover" suffix is removed in every case.
            if (dimension == 1)
            {
                title = pdate + " " + lblTitle.Text.Replace(" -Cover", "");
            }
            else if (dimension == 2)
            {
                title = pdate + " " + lblTitle.Text.Replace(" -Cover", "");
            }
            else
            {
                title = lblTitle.Text.Replace(" -Cover", "");
            }
            string Header = strTotal;


            ReportParameter title1 = new ReportParameter("Title", title);
            ReportParameter printdatetime = new ReportParameter("PrintDateTime", DateTime.Now.ToString("dd/MM/yyyy hh:mm tt"));
            ReportParameter Total = new ReportParameter("total", Header);
            ReportParameter username = new ReportParameter("UserName", cusname);
            ReportParameter voucherno = new ReportParameter("VoucherNo", refno);
            ReportParameter Footer = new ReportParameter("Footer", PrinterSetting.SlipFooter);
            ReportParameter HeaderV = new ReportParameter("Header", PrinterSetting.SlipHeader.Trim());
            ReportParameter Reprint1 = new ReportParameter("ReprintStatus", "");


            // Parameter names must match those declared in the chosen .rdlc file. ReprintStatus is
            // always sent empty.
            ReportParameter[] param = new ReportParameter[] {
                    title1
                    , printdatetime
                    , Total
                    , username
                    , voucherno
                    , Footer
                    , Reprint1
                    ,HeaderV
                };
            rpt.SetParameters(param);

            jalbeRix.Dataset.dsReport.Ledger2cDataTable dst = new jalbeRix.Dataset.dsReport.Ledger2cDataTable();
            dst = PrepareSlipData(data);


            // The height is 2, plus 0.25 per slip row, plus 3.5: 5 items fold into 3 rows, giving
            // 2 + 0.75 + 3.5 = 6.25. The size is stored on PrinterUtility as well as passed to
            // PrintReport.
            if (dst.Rows.Count > 0)
            {
                PageHeight = PageHeight + (0.25 * dst.Rows.Count);
            }
            PageHeight = PageHeight + 3.5;
            PrinterUtility.MyPageHeight = PageHeight;
            PrinterUtility.MyPageWidth = PageWidth;
            // DataSet1 is the data-source name under which the report reads the Ledger2c rows.
            ReportDataSource rd2 = new ReportDataSource("DataSet1", dst);
            rpt.DataSources.Add(rd2);
            PrinterUtility.PrintReport(rpt, PageWidth, PageHeight);
        }
        /// <summary>
        /// Prints a sales voucher with one row per item, using the RDLC layout chosen by paper
        /// size. Each item's price and amount are multiplied by User.UserUnit, so the printed
        /// figures depend on the unit loaded before this call. Any exception is swallowed by the
        /// empty catch, so a printing failure does not reach the save flow.
        /// </summary>
        private void PrintVoucher(JArray data, string refno, string cusname)
        {
            try
            {
                ReportParameter logo = new ReportParameter("logo","A");
                ReportParameter salestype = new ReportParameter("salestype", lblTitle.Text);
                ReportParameter voucherno = new ReportParameter("voucherno", refno);
                ReportParameter transdate = new ReportParameter("transdate", string.Format(DateTime.Now.ToString(), "dd/MM/yyyy HH:MM t"));
                ReportParameter cusName = new ReportParameter("customer", cusname);
                ReportParameter pcname = new ReportParameter("pcname", Environment.MachineName.ToString());
                ReportParameter username = new ReportParameter("username", User.UserName);
                ReportParameter Header = new ReportParameter("Header", PrinterSetting.SlipHeader.Trim());
                ReportParameter Footer = new ReportParameter("Footer", PrinterSetting.SlipFooter.Trim());

                double PageHeight=2;
                double PageWidth=2.2;
                LocalReport rpt4 = new LocalReport();

                // Only p2_2inch uses r001 at width 2.2. Every other paper size, including the
                // two-column one, uses r002 at width 3.5.
                if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inch)
                {
                    PageWidth = 2.2;
                    rpt4.ReportPath = "r001.rdlc";
                }
                else
                {
                    PageWidth = 3.5;
                    rpt4.ReportPath = "r002.rdlc";
                }


                ReportParameter[] param = new ReportParameter[] {
                    logo
                    ,salestype
                    , voucherno
                    , transdate
                    , cusName
                    , pcname
                    , username
                    , Header
                    , Footer
                };
                rpt4.SetParameters(param);

                jalbeRix.Dataset.dsReport.SalesDetailsDataTable dtb4 = new jalbeRix.Dataset.dsReport.SalesDetailsDataTable();
                foreach (JObject info in data)
                {
                    string num = D2Utility.GetDesc(info["code"].ToString());
                    // With a price of 80, an amount of 500 and a unit of 100, the row holds 8000
                    // and 40000... corrected: the row holds 8000 and 50000.
                    double odds = double.Parse(info["price"].ToString()) * User.UserUnit;
                    var totaan = double.Parse(info["amount"].ToString()) * User.UserUnit;
                    // Values are added by position, so their order must match the SalesDetails
                    // table's column order: description, price, amount.
                    dtb4.Rows.Add(new object[]
                    {
                    num
                    ,odds
                    ,totaan
                    });
                }
                // This uses the same height rule as the two-column slip but with one report row
                // per item: 4 items give 2 + 1.0 + 3.5 = 6.5.
                if (dtb4.Rows.Count > 0)
                {
                    PageHeight = PageHeight + (0.25 * dtb4.Rows.Count);
                }
                PageHeight = PageHeight + 3.5;
                PrinterUtility.MyPageHeight = PageHeight;
                PrinterUtility.MyPageWidth = PageWidth;
                // SalesDetails is the data-source name this report layout reads.
                ReportDataSource rd4 = new ReportDataSource("SalesDetails", dtb4);
                rpt4.DataSources.Add(rd4);
                PrinterUtility.PrintReport(rpt4, PageWidth, PageHeight);
            }
            catch
            { }
        }
        /// <summary>
        /// Loads the selected customer's balances, period state and settings from the service for
        /// the current period, sets the SMS and voucher checkboxes from them, and then unlocks the
        /// entry controls. If the reply fails to parse or lacks a key, the inner catch reports it
        /// and the form is still unlocked. A failure before the reply, such as an unparseable
        /// selected value or a network error, reaches the outer catch and skips the unlock.
        /// </summary>
        private async Task GetCustomerInfo()
        {
            try
            {
                // SelectedValue must hold the customer's numeric user id; a null or non-numeric
                // value throws into the outer catch.
                int userid = int.Parse(cboCustomer.SelectedValue.ToString());
                JObject parameter = JObject.FromObject(new { userid = userid, period = period });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "user/getRecordForAn";

                // No status check is made here. An error response's body goes straight to
                // JObject.Parse, and the inner catch handles it if it is not the expected JSON.
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;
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
                        JArray jret = JArray.Parse(ret["Data"].ToString());
                        // Period flags are checked before the customer fields are copied, so a
                        // closed period still loads the settings after its notice is shown.
                        JObject pdata = JObject.Parse(ret["PeriodData"].ToString());
                        CheckPeriodData(pdata);
                        foreach (JObject jobj in jret)
                        {
                            customer.CustomerLimit = double.Parse(jobj["D2ABreak"].ToString());
                            // A logged-in customer gets the online commission; any other user type
                            // gets D2ACommission.
                            if (User.UserType == UserType.Customer)
                            {
                                customer.Commission = double.Parse(jobj["D2OnlineCommission"].ToString());
                            }
                            else
                            {
                                customer.Commission = double.Parse(jobj["D2ACommission"].ToString());
                            }
                            customer.Factor = double.Parse(jobj["D2AFactor"].ToString());
                            customer.CreditLimit = double.Parse(jobj["crlimit"].ToString());
                            customer.CustomerUnit = int.Parse(jobj["unit"].ToString());
                            customer.CustomerPercent = int.Parse(jobj["D2APer"].ToString());
                            customer.DebitUser = int.Parse(jobj["debituser"].ToString());
                            customer.SendSMS = int.Parse(jobj["sendsms"].ToString());
                            customer.PrintVoucher = int.Parse(jobj["printvoucher"].ToString());
                            customer.AgentUnkid = int.Parse(jobj["Tuserunkid"].ToString());
                            customer.PhoneNo = jobj["phoneno"].ToString();
                            customer.CustomerMBA = int.Parse(jobj["minunit"].ToString());

                        }

                        // Only the value 1 ticks each checkbox; 0 or any other value clears it.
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


                        InitAvalBalance();
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
                // These steps run whether or not the reply was usable. The form leaves its loading
                // state, and the code box is cleared and focused.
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
        /// Stops further entry by removing the entry tab and disabling timer1.
        /// </summary>
        private void TimeOutFunction()
        {
            tabControl1.TabPages.Remove(tabEntry);
            timer1.Enabled = false;
            
        }

        /// <summary>
        /// Checks three independent flags in the period data. Each flag equal to 1 shows its own
        /// notice under the same caption and removes the entry tab, so more than one notice can
        /// appear for a single reply. Values other than 1 are ignored, and a missing or non-numeric
        /// flag throws to the caller.
        /// </summary>
        private void CheckPeriodData(JObject data)
        {
            string msg = "အကြောင်းကြားစာ";
            if (int.Parse(data["PeriodIsOver"].ToString()) == 1)
            {
                MessageBox.Show("လုပ်ငန်းချိန်ကျော်လွန်သွားပါသဖြင့် ဆက်ထိုး၍ မရတော့ပါ။" + Environment.NewLine + "လုပ္ငန္းခ်ိန္ေက်ာ္လြန္သြားပါသျဖင့္ ဆက္ထိုး၍ မရေတာ့ပါ။", msg);
                TimeOutFunction();
            }
            if (int.Parse(data["PeriodSuspend"].ToString()) == 1)
            {
                MessageBox.Show("ပြုပြင်စရာများရှိပါသဖြင့် လုပ်ငန်းခဏရပ်ထားပါသည်။ လက်တလောတွင် ထိုး၍မရနိုင်သေးပါ။ ကျေးဇူးတင်ပါသည်။" + Environment.NewLine + "ျပဳျပင္စရာမ်ားရွိပါသျဖင့္ လုပ္ငန္းခဏရပ္ထားပါသည္။ လက္တေလာတြင္ ထိုး၍မရနိုင္ေသးပါ။ ေက်းဇူးတင္ပါသည္။", msg);
                TimeOutFunction();
            }
            if (int.Parse(data["PeriodStatus"].ToString()) == 1)
            {
                MessageBox.Show("လုပ်ငန်းပိတ်သိမ်းပြီးဖြစ်ပါသဖြင့် ထိုး၍မရနိုင်တော့ပါ။ ကျေးဇူးတင်ပါသည်။" + Environment.NewLine + "လုပ္ငန္းပိတ္သိမ္းျပီးျဖစ္ပါသျဖင့္ ထိုး၍မရနိုင္ေတာ့ပါ။ ေက်းဇူးတင္ပါသည္။", msg);
                TimeOutFunction();
            }
        }

        /// <summary>
        /// Fills a code/amount grid from JSON and returns the summed amount, also writing the sum
        /// to total when a textbox is given. The code goes to the first column and the amount to
        /// the last. A grid with more than two columns also gets codehit and userhit in columns 1
        /// and 2, so a four-column grid reads code, codehit, userhit, amount.
        /// </summary>
        private double LoadCodeAmountGrid(DataGridView grid, JArray data, TextBox total)
        {
            // The grid is hidden while rows are added and shown again at the end.
            grid.Visible = false;
            grid.Rows.Clear();
            double TAmt = 0;
            foreach (JObject o in data)
            {
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                // Shading alternates on the row count after the add: the first row, with count 1,
                // is green, and the second is near-white.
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
            // Callers may pass null to skip the textbox; the sum is returned either way.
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

        /// <summary>
        /// Shows two ratios beside the ledger: the total against the limit in txtLimit, and the
        /// total against the largest single amount. Both are rounded to two places without being
        /// multiplied by 100. A total of 300,000 against a limit of 1,500,000 shows 0.2 %, and
        /// amounts of 100 and 200 show 1.5 % against their maximum.
        /// </summary>
        private void LoadLedgerListGrid(JArray data)
        {
            double total = LoadCodeAmountGrid(dgvLedger, data, txtLedgerTotal);
            double max = 0;
            foreach (JObject o in data)
            {
                max = Math.Max(max, double.Parse(o["amount"].ToString()));
            }
            // txtLimit holds text with group separators, which double.Parse accepts under its
            // default number style. An empty or non-numeric box throws to the caller.
            double alllimit = double.Parse(txtLimit.Text);
            // A limit of zero or less blanks the first label, and a largest amount of zero, as
            // with an empty ledger, blanks the second, so neither ratio divides by zero.
            lblTotalPercent.Text = alllimit > 0 ? Math.Round(total / alllimit, 2) + " %" : "";
            lblPercent.Text = max > 0 ? Math.Round(total / max, 2) + " %" : "";
        }

        /// <summary>
        /// Rebuilds the current-entries grid from the server's rows. The code, price, amount,
        /// commission and factor columns written here are the ones SaveByBatch reads back, and the
        /// unkid column keeps each row's server id.
        /// </summary>
        private void LoadCurrentListGrid(JArray data)
        {
            dgvCurrent.Visible = false;
            dgvCurrent.Rows.Clear();
            double TAmt = 0;
            foreach (JObject o in data)
            {
                DataGridViewRow row = dgvCurrent.Rows[dgvCurrent.Rows.Add()];
                int r = dgvCurrent.Rows.Count;
                row.DefaultCellStyle.BackColor = r % 2 == 1 ? Color.FromArgb(214, 249, 211) : Color.FromArgb(251, 255, 249);
                // The serial number is the row count after the add, so rows are numbered from 1 in
                // arrival order.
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
            // Scrolls to the last row so the newest entry is in view.
            EnsureVisibleRow(dgvCurrent, dgvCurrent.Rows.Count - 1);
            dgvCurrent.ClearSelection();
            dgvCurrent.Visible = true;
            txtCurrentTotal.Text = TAmt.ToString("#,##0");
        }

        /// <summary>
        /// Picks the smaller of the agent and user available balances, where -1 means no limit on
        /// that side. Agent -1 and user 500 give 500; agent 800 and user 500 give 500; agent 300
        /// and user 500 give 300; agent 800 and user -1 give 800. When both are -1 the result is
        /// -1, which sets a very large AvalBalance and blanks the label.
        /// </summary>
        private void InitAvalBalance()
        {
            // && binds tighter than ||, so the user balance is chosen when the agent has no limit,
            // or when the agent's balance is higher and the user has a limit.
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
        /// Shows the customer's unit and readies the code box for a fresh entry by enabling,
        /// clearing and focusing it.
        /// </summary>
        private void ShowCustomerInfo()
        {
            lblUserUnit.Text = "Unit:" + customer.CustomerUnit.ToString();
            txtCode.Enabled = true;
            txtCode.Text = "";
            txtCode.Focus();
        }
    }
}
