/*
 * Sends sales entries for the selected customer to the server, prints vouchers for saved batches,
 * and fills the current-entry, sales-list and hit-list grids from JSON replies. All requests POST
 * JSON to Globals.BaseURL endpoints through the shared Globals.httpClient, and the replies are
 * read as JObject or JArray. SaveIt saves one code and price at a time and reloads dgvCurrent from
 * the reply. SaveByBatch then sends all of dgvCurrent's rows and may print through
 * PrepareForPrint, which calls PrintVoucherV2 (using PrepareSlipData) or PrintVoucher. Both save
 * paths read the customer fields that GetCustomerInfo fills, such as CustomerUnit, AgentUnkid and
 * PhoneNo, and they share period, RefNo and flagsave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Reporting.WinForms;
using jalbeRix.Dataset;
using jalbeRix.View;

namespace jalbeRix
{
    public partial class frm3D2SalesAgent : Form
    {
        /// <summary>
        /// Saves the single entry in txtCode and txtPrice, then rebuilds the current grid, the
        /// print data, the user info and the period state from the server's reply. The reply's
        /// Result value picks the sound that is played. Any exception is shown to the user and
        /// resets flagsave and txtCode, so the form stays usable after a failed request.
        /// </summary>
        private async Task SaveIt()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // flagsave stays true while a save is in progress and is cleared after a handled
                // reply or in the catch.
                flagsave = true;
                // A zero period means the period info has not been loaded yet. GetPeriodInfo is
                // started without being awaited, and the method returns without sending anything.
                if (period == 0)
                {
                    Task getPeriod = GetPeriodInfo();
                    return;
                }
                string cusname = cboCustomer.Text;
                int agent = 0;
                // An agent user is recorded as their own agent. Any other user type takes the
                // agent from the customer loaded by GetCustomerInfo.
                if (User.UserType == UserType.Agent)
                {
                    agent = User.Userunkid;
                }
                else
                {
                    agent = customer.AgentUnkid;
                }
                int TransType = 0;
                TransType = 43;
                Guid sID = new Guid();
                // The anonymous object's property names become the JSON keys the SaveForAn
                // endpoint reads. refno carries the voucher's current RefNo, so later entries are
                // added to the same voucher.
                var parameter = JObject.FromObject(new
                {
                    unkid = unkid,
                    userunkid = User.Userunkid,
                    agentunkid = agent,
                    refno = RefNo,
                    period = period,
                    dimension = dimension,
                    operation = "Add",
                    agentunit = customer.CustomerUnit,
                    mainunit = Globals.UNIT,
                    MBA = Globals.MBA,
                    username = User.UserName,
                    customer = cboCustomer.Text,
                    pcname = Environment.MachineName.ToString(),
                    SessionID = sID.ToString(),
                    transtype = TransType,
                    transio = 1,
                    code = txtCode.Text,
                    price = txtPrice.Text
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "d32/SaveForAn";
                // DefaultRequestHeaders belongs to the shared client. Clearing Accept before
                // adding it keeps repeated calls from stacking duplicate Accept values.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // EnsureSuccessStatusCode throws for a non-success status, so an HTTP failure is
                // handled by the catch below and not by the IsSuccessStatusCode branch.
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // The reply nests PeriodData as an object, UserData as an array whose first
                    // element holds the user's info, and data as the voucher's current line items.
                    // A missing key or an empty UserData array throws, and the catch reports it.
                    JObject jdata = JObject.Parse(ret["PeriodData"].ToString());
                    JArray userdata = JArray.Parse(ret["UserData"].ToString());
                    JObject udata = JObject.Parse(userdata[0].ToString());
                    JArray cdata = JArray.Parse(ret["data"].ToString());

                    LoadCurrentListGrid(cdata);
                    PrintData = cdata;
                    UserInfo = udata;
                    CheckPeriodData(jdata);
                    // Only the first save of a voucher takes the reference number the server
                    // generated. After that, RefNo is sent with each request so the server adds to
                    // the same voucher.
                    if (RefNo == "")
                    {
                        RefNo = ret["RefNo"].ToString();
                    }
                    // The key is "Result" with a capital R here. JObject lookups are
                    // case-sensitive, so the casing must match this endpoint's reply.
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
                    // Runs after any parsed reply, including NotEnoughAmount and other results, so
                    // the user can type the next code straight away.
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
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Resets the entry controls for the next code: txtCode is cleared, enabled and focused,
        /// and txtPrice is disabled until a code is entered.
        /// </summary>
        private void PrepareFOrNextEntry()
        {
            txtCode.Enabled = true;
            txtPrice.Enabled = false;
            txtCode.Text = "";
            txtCode.Focus();
        }
        /// <summary>
        /// Clears dgvCurrent and refills it from the saved line items, adding up their amounts into
        /// txtCurrentTotal. The grid is hidden while rows are added and shown again at the end.
        /// </summary>
        private void LoadCurrentListGrid(JArray data)
        {
            dgvCurrent.Rows.Clear();
            dgvCurrent.Visible = false;
            double TotalAmount = 0;
            int cnt = 0;
            int r = 0;
            // Each item is processed inside its own try. If a field is missing or cannot be
            // parsed, a message is shown and the loop continues. The row added before the failure
            // stays partly filled, and its amount is not added to the total.
            foreach (JObject POObj in data)
            {
                try
                {
                    cnt++;
                    r = cnt % 2;
                    DataGridViewRow row = new DataGridViewRow();
                    dgvCurrent.Rows.Add();
                    int rowno = 0;
                    // rowno is the new row's 1-based position. It gives the serial number and the
                    // shading: odd rows get one back color and even rows the other.
                    rowno = dgvCurrent.Rows.Count;
                    row = dgvCurrent.Rows[rowno - 1];
                    r = rowno % 2;
                    if (r == 1)
                    {
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                    }
                    else
                    {
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                    }

                    row.Cells["colCurrentSrNo"].Value = rowno;
                    row.Cells["colCurrentCode"].Value = POObj["code"].ToString();
                    // The code and its description column both get the raw code value.
                    row.Cells["colCurrentCodeDesc"].Value = POObj["code"].ToString();
                    row.Cells["colCurrentPrice"].Value = double.Parse(POObj["price"].ToString());
                    row.Cells["colCurrentAmount"].Value = double.Parse(POObj["amount"].ToString());
                    row.Cells["colCurrentCommission"].Value = double.Parse(POObj["commission"].ToString());
                    row.Cells["colCurrentFactor"].Value = double.Parse(POObj["factor"].ToString());
                    // colCurrentUnkid keeps the server-side id of the line so the row can be
                    // matched back later. colCurrentAction shows "X" as the delete marker text.
                    row.Cells["colCurrentUnkid"].Value = int.Parse(POObj["unkid"].ToString());
                    row.Cells["colCurrentAction"].Value = "X";

                    TotalAmount += double.Parse(POObj["amount"].ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            // Scrolls to the last row so the newest entry is in view.
            EnsureVisibleRow(dgvCurrent, dgvCurrent.Rows.Count - 1);
            dgvCurrent.ClearSelection();
            dgvCurrent.Refresh();
            dgvCurrent.Visible = true;
            // "#,##0" rounds to whole numbers with thousands separators. For example, 12345.6 is
            // shown as 12,346.
            txtCurrentTotal.Text = TotalAmount.ToString("#,##0");
        }
        /// <summary>
        /// Sends every row now in dgvCurrent as one batch. Afterwards it can print the voucher,
        /// builds the SMS text and copies it to the clipboard, and resets the form. A reply other
        /// than "success" goes through the same steps and then also shows the server's per-row
        /// results in frmSaveResultDialog.
        /// </summary>
        private async Task SaveByBatch()
        {
            try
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
                ParameterSales2DSave parameter = new ParameterSales2DSave();

                parameter.unkid = unkid;
                // Unlike SaveIt, this sends the selected customer's id as userunkid and
                // User.UserMinUnit as MBA.
                parameter.userunkid = int.Parse(cboCustomer.SelectedValue.ToString()); //Sales Person                        
                parameter.period = period;
                parameter.dimension = dimension;
                parameter.operation = "Add";
                parameter.agentunit = customer.CustomerUnit;
                parameter.agentunkid = agent;
                parameter.mainunit = Globals.UNIT;
                parameter.MBA = User.UserMinUnit;
                parameter.username = User.UserName;
                parameter.pcname = Environment.MachineName.ToString();
                Guid sID = new Guid();
                parameter.SessionID = sID.ToString();
                parameter.transtype = 43;
                parameter.transio = 1;
                int x = 0;

                // The array is sized to the grid's row count, and each row fills the next slot in
                // order. A cell with a null value throws on ToString, and the outer catch reports
                // it.
                GridDataToSave[] sdata = new GridDataToSave[dgvCurrent.Rows.Count];
                foreach (DataGridViewRow row in dgvCurrent.Rows)
                {
                    sdata[x] = new GridDataToSave();
                    sdata[x].code = row.Cells["colCurrentCode"].Value.ToString(); ;
                    sdata[x].price = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                    sdata[x].amount = double.Parse(row.Cells["colCurrentAmount"].Value.ToString());
                    sdata[x].commission = double.Parse(row.Cells["colCurrentCommission"].Value.ToString());
                    sdata[x].factor = double.Parse(row.Cells["colCurrentFactor"].Value.ToString());
                    x += 1;
                }
                string sd = JsonConvert.SerializeObject(sdata);
                var pdata = new StringContent(sd, Encoding.UTF8, "application/json");
                // The rows are serialized to a JSON string and placed in postdata. The batch
                // therefore travels as a string field inside the outer JSON body, not as a nested
                // array.
                parameter.postdata = JsonConvert.SerializeObject(sdata);
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "d32/SaveByBatchForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // This endpoint's reply uses lower-case "result" and "success", and "refno" in
                    // place of SaveIt's "Result" and "RefNo".
                    if (ret["result"].ToString() == "success")
                    {
                        string refno = ret["refno"].ToString();
                        if (chkPrintVoucher.Checked)
                        {
                            // PrepareForPrint is started without being awaited. Printing runs
                            // alongside the SMS and clearing steps that follow.
                            Task print = PrepareForPrint(refno, cusname);
                        }

                        JArray savedata = JArray.Parse(ret["SaveData"].ToString());
                        // The timestamp and reply data are formatted by
                        // General.PrepareSMSForVoucher. The text is always copied to the
                        // clipboard, and the SMS app picker opens only when chkSMS is checked.
                        string date = DateTime.Now.ToString("dd/MM/yyyy HH:mm tt");
                        string smsdata = General.PrepareSMSForVoucher(4, date, refno, savedata, 0, 0, "");
                        Clipboard.SetText(smsdata);
                        if (chkSMS.Checked)
                        {

                            frmSelectSMSApps frmSms = new frmSelectSMSApps();
                            frmSms.MyPhoneNumber = customer.PhoneNo;
                            frmSms.MyMessage = smsdata;
                            frmSms.ShowDialog();
                        }
                        // Clears the form for a new voucher once printing has been started and the
                        // SMS text has been prepared.
                        ClearForNewSave();
                    }
                    else
                    {

                        string refno = ret["refno"].ToString();
                        if (chkPrintVoucher.Checked)
                        {
                            Task print = PrepareForPrint(refno, cusname);
                        }
                        JArray savedata = JArray.Parse(ret["SaveData"].ToString());
                        string date = DateTime.Now.ToString("dd/MM/yyyy HH:mm tt");
                        string smsdata = General.PrepareSMSForVoucher(4, date, refno, savedata, 0, 0, "");
                        Clipboard.SetText(smsdata);
                        if (chkSMS.Checked)
                        {

                            frmSelectSMSApps frmSms = new frmSelectSMSApps();
                            frmSms.MyPhoneNumber = customer.PhoneNo;
                            frmSms.MyMessage = smsdata;
                            frmSms.ShowDialog();
                        }
                        ClearForNewSave();
                        // Here the reply's data array holds the per-row save outcomes, and the
                        // dialog shows them after the form has been cleared.
                        JArray jarr = JArray.Parse(ret["data"].ToString());
                        frmSaveResultDialog diag = new frmSaveResultDialog();
                        diag.myArray = jarr;
                        diag.ShowDialog();

                    }
                    // The admin lists are reloaded without awaiting. The period state is then
                    // refreshed from the reply and the save sound plays whether or not every row
                    // succeeded.
                    Task loadadminLists = LoadAdminLists();

                    JObject jdata = JObject.Parse(ret["PeriodData"].ToString());
                    CheckPeriodData(jdata);
                    Sounds.PlaySave();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Fetches the saved voucher's lines by period, refno and customer, then picks the print
        /// layout. The two-column 3.5-inch setting uses PrintVoucherV2, and every other size uses
        /// PrintVoucher.
        /// </summary>
        private async Task PrepareForPrint(string refno, string cusname)
        {
            try
            {
                ParameterPrintData parameter = new ParameterPrintData();
                parameter.period = period;
                parameter.refno = refno;
                parameter.userunkid = int.Parse(cboCustomer.SelectedValue.ToString());

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "/d32/getDataForPrintForAn";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                // The reply is expected to be a JSON array of line items. An error body that is
                // not an array throws on parse, and the catch reports it.
                var result = response.Content.ReadAsStringAsync().Result;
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
        /// Lays the voucher lines out in two column pairs, a description and a price, on the hidden
        /// dgv grid, then copies each grid row into a Ledger2c table row. The first half of the
        /// items (rounded up) fills column pair 0 top to bottom, and the rest fill pair 1.
        /// </summary>
        private jalbeRix.Dataset.dsReport.Ledger2cDataTable PrepareSlipData(JArray data)
        {
            jalbeRix.Dataset.dsReport.Ledger2cDataTable dt = new jalbeRix.Dataset.dsReport.Ledger2cDataTable();

            try
            {
                dgv.Visible = false;
                dgv.Rows.Clear();
                int g = 0;
                int r = 0;
                int cntr = data.Count;
                // recno is the number of rows needed, which is half the item count rounded up. For
                // 5 items, aset1 is 2 and recno is 3.
                int aset1 = cntr / 2;
                int recno = aset1 + (cntr % 2);
                string coln = "";
                string colvalue = "";
                dgv.Rows.Add(recno);
                int rw = 0;
                r = 0;
                g = 0;

                // r walks down the rows and g selects the column pair. Tracing 5 items: items 0 to
                // 2 go to colf0 and col0 in rows 0 to 2. When r reaches 3 it wraps to 0 and g
                // becomes 1, so items 3 and 4 go to colf1 and col1 in rows 0 and 1.
                foreach (JObject POJObj in data)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row = dgv.Rows[r];
                    row.Cells["colg"].Value = "";
                    colvalue = "colf" + g.ToString();
                    coln = "col" + g.ToString();
                    // D2Utility.GetDesc turns the code into the text printed on the slip.
                    row.Cells[colvalue].Value = D2Utility.GetDesc(POJObj["code"].ToString());
                    row.Cells[coln].Value = double.Parse(POJObj["price"].ToString());

                    r += 1;
                    if (r == recno)
                    {
                        r = 0;
                        g += 1;
                    }
                    rw += 1;
                }
                // With an odd count, the last row's second pair is left empty. Cells that are
                // still null are filled with "" and 0 so the ToString and double.Parse calls below
                // do not fail.
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    string b = "";
                    if (row.Cells["colf0"].Value == null) { row.Cells["colf0"].Value = ""; }
                    if (row.Cells["col0"].Value == null) { row.Cells["col0"].Value = 0; }
                    if (row.Cells["colf1"].Value == null) { row.Cells["colf1"].Value = ""; }
                    if (row.Cells["col1"].Value == null) { row.Cells["col1"].Value = 0; }
                    string bt0 = row.Cells["colf0"].Value.ToString();
                    double am0 = double.Parse(row.Cells["col0"].Value.ToString());
                    string bt1 = row.Cells["colf1"].Value.ToString();
                    double am1 = double.Parse(row.Cells["col1"].Value.ToString());
                    // The first column, b, is always an empty string.
                    dt.AddLedger2cRow(b, bt0, am0, bt1, am1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt;
        }
        /// <summary>
        /// Prints the two-column slip layout rl2c_3.rdlc at a fixed width of 3.2. The total of all
        /// amounts goes into the header parameter, and the page height grows with the number of
        /// slip rows.
        /// </summary>
        private void PrintVoucherV2(JArray data, string refno, string cusname)
        {
            double amount = 0;
            double maxamt = 0;
            double cnt = 0;
            double amt = 0;
            string salestype = "";
            double dtplus = 2;
            double paperlength = 3.2;

            LocalReport report = new LocalReport();
            report.ReportPath = "rl2c_3.rdlc";
            // The amounts are summed into the total shown on the slip.
            foreach (JObject jObj in data)
            {
                amt = double.Parse(jObj["amount"].ToString());
                if (amt != 0)
                {
                    cnt += 1;
                }
                amount += amt;
                if (maxamt < amt)
                {
                    maxamt = amt;
                }
            }
            // The total is formatted with thousands separators and no decimals. For example, 1500
            // becomes "Amount : 1,500".
            string total = "Amount : " + (amount).ToString("#,##0");
            string currdatetime = DateTime.Now.ToString("dd/MM/yyyy");

            // Removes " -Cover" from the form title so the printed title does not include it.
            salestype = lblTitle.Text.Replace(" -Cover", "");
            string pTotal = total;
            ReportParameter p1 = new ReportParameter("Title", salestype);
            ReportParameter p2 = new ReportParameter("PrintDateTime", DateTime.Now.ToString("dd/MM/yyyy hh:mm tt"));
            ReportParameter p3 = new ReportParameter("total", pTotal);
            ReportParameter p5 = new ReportParameter("UserName", cusname);
            ReportParameter p6 = new ReportParameter("VoucherNo", refno);
            ReportParameter p8 = new ReportParameter("Footer", PrinterSetting.SlipFooter);

            ReportParameter[] para = new ReportParameter[] { p1, p2, p3, p5, p6, p8 };
            report.SetParameters(para);
            jalbeRix.Dataset.dsReport.Ledger2cDataTable dt = new jalbeRix.Dataset.dsReport.Ledger2cDataTable();
            // PrepareSlipData returns the filled table. The empty one created above is replaced.
            dt = PrepareSlipData(data);
            if (dt.Rows.Count > 0)
            {
                // The height starts at 2, grows by 0.25 for each slip row and then adds 3.5 more.
                // For 5 items there are 3 rows, so the height is 2 + 0.75 + 3.5 = 6.25.
                dtplus = dtplus + (0.25 * dt.Rows.Count);
            }
            dtplus = dtplus + 3.5;
            PrinterUtility.MyPageHeight = dtplus;
            PrinterUtility.MyPageWidth = paperlength;

            // "DataSet1" must match the dataset name defined inside the .rdlc file, or the report
            // has no data bound.
            ReportDataSource rds = new ReportDataSource("DataSet1", dt);
            report.DataSources.Add(rds);

            PrinterUtility.PrintReport(report, paperlength, dtplus);
        }
        /// <summary>
        /// Prints the single-column voucher. It uses r001.rdlc at width 2.2 when the paper size is
        /// p2_2inch, and otherwise r002.rdlc at width 3.5. Each line's code, agent price and agent
        /// amount become one SalesDetails row.
        /// </summary>
        private void PrintVoucher(JArray data, string refno, string cusname)
        {
            LocalReport localReport = new LocalReport();
            ReportParameter p0 = new ReportParameter("logo", "A");
            ReportParameter p1 = new ReportParameter("salestype", lblTitle.Text);
            ReportParameter p2 = new ReportParameter("voucherno", refno);
            ReportParameter p4 = new ReportParameter("username", User.UserName);
            ReportParameter p5 = new ReportParameter("transdate", string.Format(DateTime.Now.ToString(), "dd/MM/yyyy HH:MM t"));
            ReportParameter p6 = new ReportParameter("pcname", Environment.MachineName.ToString());
            ReportParameter p7 = new ReportParameter("customer", cusname);

            double dtplus = 2;
            double paperlength = 2.2;
            if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inch)
            {
                paperlength = 2.2;
                localReport.ReportPath = "r001.rdlc";
            }
            else
            {
                paperlength = 3.5;
                localReport.ReportPath = "r002.rdlc";
            }
            // Report parameters are matched by name, so the order in this array does not matter.
            ReportParameter[] para = new ReportParameter[] { p0, p1, p2, p5, p7, p6, p4 };
            localReport.SetParameters(para);
            jalbeRix.Dataset.dsReport.SalesDetailsDataTable dt = new jalbeRix.Dataset.dsReport.SalesDetailsDataTable();
            foreach (JObject jObj in data)
            {
                var code = jObj["code"].ToString();
                var agentprice = double.Parse(jObj["agentprice"].ToString());
                var agentamt = double.Parse(jObj["agentamount"].ToString());
                // The values are added by position and must follow the SalesDetails table's column
                // order: code, price, amount.
                dt.Rows.Add(new object[] { code, agentprice, agentamt });
            }
            // Uses the same height rule as PrintVoucherV2, but with one report row per item. For 4
            // items, the height is 2 + 1 + 3.5 = 6.5.
            if (dt.Rows.Count > 0)
            {
                dtplus = dtplus + (0.25 * dt.Rows.Count);
            }
            dtplus = dtplus + 3.5;
            PrinterUtility.MyPageHeight = dtplus;
            PrinterUtility.MyPageWidth = paperlength;

            ReportDataSource rds = new ReportDataSource("SalesDetails", dt);
            localReport.DataSources.Add(rds);

            PrinterUtility.PrintReport(localReport, paperlength, dtplus);
        }

        /// <summary>
        /// Loads the selected customer's balances, settings and current period from the server. It
        /// fills the form's balance fields and the shared customer object, then sets the SMS and
        /// print check boxes from that customer's flags. The inner try handles a bad reply, so even
        /// then the form is unlocked and the customer info is shown.
        /// </summary>
        private async Task GetCustomerInfo()
        {
            try
            {
                int userid = int.Parse(cboCustomer.SelectedValue.ToString());
                var parameter = JObject.FromObject(new
                {
                    userid = userid,
                    period = period
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "user/getRecordForAn";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                var result = response.Content.ReadAsStringAsync().Result;
                try
                {
                    JObject ret = JObject.Parse(result);
                    // When Result is not "Success", none of the balances or customer fields
                    // change. The code still falls through to the unlock and display calls below.
                    if (ret["Result"].ToString() == "Success")
                    {
                        UserBalance = double.Parse(ret["Balance"].ToString());
                        UserSalesAmount = double.Parse(ret["SalesAmount"].ToString());
                        UserAvalBalance = double.Parse(ret["UserAvalBalance"].ToString());

                        AgentBalance = double.Parse(ret["AgentBalance"].ToString());
                        AgentSalesAmount = double.Parse(ret["AgentSalesAmount"].ToString());
                        AgentAvalBalance = double.Parse(ret["AgentAvalBalance"].ToString());

                        JArray jret = JArray.Parse(ret["Data"].ToString());
                        JObject pdata = JObject.Parse(ret["PeriodData"].ToString());
                        CheckPeriodData(pdata);

                        // customer keeps its own copy of the balance and sales amount, apart from
                        // UserBalance and UserSalesAmount.
                        customer.CustomerBalance = double.Parse(ret["Balance"].ToString());
                        customer.CustomerSalesAmount = double.Parse(ret["SalesAmount"].ToString());
                        // Each element overwrites the same customer fields, so when Data has
                        // several records the last one wins. An empty array leaves the previous
                        // customer's settings in place.
                        foreach (JObject jobj in jret)
                        {
                            customer.Commission = double.Parse(jobj["D32Commission"].ToString());
                            customer.Factor = double.Parse(jobj["D32Factor"].ToString());
                            customer.CustomerLimit = double.Parse(jobj["D32Break"].ToString());
                            customer.CustomerUnit = int.Parse(jobj["unit"].ToString());
                            customer.DebitUser = int.Parse(jobj["debituser"].ToString());
                            customer.SendSMS = int.Parse(jobj["sendsms"].ToString());
                            customer.PrintVoucher = int.Parse(jobj["printvoucher"].ToString());
                            customer.AgentUnkid = int.Parse(jobj["Tuserunkid"].ToString());
                            customer.PhoneNo = jobj["phoneno"].ToString();
                            customer.CustomerMBA = int.Parse(jobj["minunit"].ToString());
                        }
                        // A flag value of 1 turns the matching check box on, and any other value
                        // turns it off. SaveByBatch later reads these boxes to decide whether to
                        // print and send an SMS.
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
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                // Runs after the inner try whether the reply parsed or not.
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
        /// Lists sales for the customer and code filter, inserting a subtotal row whenever the
        /// voucher reference or the user changes. The grand total goes into txtLstTotal.
        /// </summary>
        private async Task LoadSalesList()
        {
            try
            {
                var parameter = JObject.FromObject(new
                {
                    userunkid = int.Parse(cboLstCustomer.SelectedValue.ToString()),
                    code = txtLstCode.Text,
                    period = period,
                    LoginPerson = User.Userunkid
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "d32/getListForAgentForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // An empty reply body leaves the grid as it was. An empty list clears it.
                    if (resp.ToString() != "")
                    {
                        List<LstGridDetail> lstGridDetails = JsonConvert.DeserializeObject<List<LstGridDetail>>(resp);
                        if (lstGridDetails.Count > 0)
                        {
                            dgvLst.Visible = false;
                            dgvLst.Rows.Clear();
                            int i = 0;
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
                            // i numbers rows within each group and restarts at 1 after each
                            // subtotal. cnt runs across the whole list, so the shading alternates
                            // without regard to groups.
                            foreach (LstGridDetail row in lstGridDetails)
                            {
                                i += 1;
                                cnt += 1;
                                r = cnt % 2;
                                refno = row.refno;
                                username = row.username;
                                // A change of refno after the first row closes the previous group.
                                // Tracing A/u1, A/u1, B/u1 gives rows A(1), A(2), a subtotal for A
                                // with Qty 2, then B(1), then B's final subtotal with Qty 1.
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

                                prevusername = username;
                                prevrefno = refno;

                                AddLstGridRow(row, r, i);
                                TAmt += row.amount;
                                TQty += 1;
                                Amt += row.amount;
                                Qty += 1;
                            }
                            // The last group has no following row to trigger its subtotal, so it
                            // is added after the loop.
                            AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                            txtLstTotal.Text = TAmt.ToString("#,##0");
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
        /// Loads the hit list for the current dimension and period into dgvHit. It shows each
        /// code's code hit, user hit and amount on alternating row colors.
        /// </summary>
        private async Task LoadHitList()
        {
            try
            {
                ParameterHotList parameter = new ParameterHotList();
                parameter.dimension = dimension;
                parameter.period = period;
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "d32/getHitListForAdminForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JArray jarr = JArray.Parse(resp);
                    // An empty array leaves the earlier rows in dgvHit unchanged. The grid is
                    // cleared only when new data arrives.
                    if (jarr.Count > 0)
                    {
                        dgvHit.Rows.Clear();
                        dgvHit.Visible = false;
                        int i = 0;
                        int cnt = 0;
                        int r = 0;
                        foreach (JObject jObj in jarr)
                        {
                            i += 1;
                            cnt += 1;
                            r = cnt % 2;

                            DataGridViewRow row = new DataGridViewRow();
                            dgvHit.Rows.Add();
                            int rno = 0;
                            rno = dgvHit.Rows.Count;
                            row = dgvHit.Rows[rno - 1];
                            if (r == 1)
                            {
                                row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 243, 236);
                            }
                            else
                            {
                                row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(244, 232, 225);
                            }

                            row.Cells["colHitCode"].Value = jObj["code"].ToString();
                            row.Cells["colHitCodeHit"].Value = double.Parse(jObj["codehit"].ToString());
                            row.Cells["colHitUserHit"].Value = double.Parse(jObj["userhit"].ToString());
                            row.Cells["colHitAmount"].Value = double.Parse(jObj["amount"].ToString());
                        }
                        dgvHit.Refresh();
                        dgvHit.Visible = true;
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
