/*
 * Checks bet entries against a credit limit, turns pasted SMS text into code and amount JSON for
 * the server, and handles the sales form's buttons, grid clicks and countdown timer. Limit checks
 * read amounts already sold from the dgvLedger grid and hot codes from dgvHot. They report results
 * through sounds rather than dialogs. SMS input runs in order: button6_Click sets InputSMS,
 * InputSMSProcess picks one of two parsers, and SaveSMS posts the result and clears InputSMS
 * again. TmpHotList is rebuilt by each parser call so hot codes land at the end of the array.
 * button3_Click reads InputSMS to choose between finishing a voucher and saving by batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;

namespace jalbeRix
{
    public partial class frm3DSalesAgent : Form
    {
        #region Function

         /// <summary>
         /// Returns false only when CheckMinAmount fails or the price text is not numeric. Every
         /// other path returns true, with PlayOver signalling that the limit would be exceeded. For
         /// example, with limit 10000, ledger amount 7000 and price "2000/4000", total1 is 9000 and
         /// total2 is 11000, so it plays the over sound and still returns true.
         /// </summary>
         private bool CheckPrice()
            {
                if(!CheckMinAmount())
                {
                    Sounds.PlayIncorrect();
                    return false;
                }
                double limit = double.Parse(txtLimit.Text);
                // A limit of zero means no limit applies, so any price passes without reading the
                // ledger.
                if (limit == 0)
                {
                    Sounds.PlayCorrect();
                    return true;
                }
                string code = txtCode.Text;

                double SalesAmount = GetSalesAmount(code);
                string amount = txtPrice.Text;
                // A '/' splits the price into two amounts. Both are checked against the limit
                // below.
                int index = amount.IndexOf('/');


                if (index < 0)
                {
                    if (General.IsNumeric(amount))
                    {
                        double newamount = double.Parse(txtPrice.Text);
                        int qty = D3Utility.GetQty(code);
                        // A single code compares one ledger total. Otherwise each code from
                        // D3Utility.GetDetail is checked on its own ledger amount plus the same
                        // new amount, and the first one over the limit stops the loop.
                        if (qty == 1)
                        {
                            double total = SalesAmount + newamount;
                            if (limit >= total)
                            {
                                Sounds.PlayCorrect();
                                return true;
                            }
                            else
                            {
                                Sounds.PlayOver();
                                return true;
                            }

                        }
                        else
                        {

                            string[] codelist = D3Utility.GetDetail(code);
                            foreach (var code2 in codelist)
                            {
                                double SalesAmount2 = GetSalesAmount(code2);
                                double total = SalesAmount2 + newamount;
                                if (limit < total)
                                {
                                    Sounds.PlayOver();
                                    return true;
                                }
                            }
                            Sounds.PlayCorrect();
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    string amount1 = amount.Substring(0, index);
                    string amount2 = amount.Substring(index + 1);
                    if (General.IsNumeric(amount1) && General.IsNumeric(amount2))
                    {
                        // Both halves are added to the sales amount of the typed code only, not to
                        // the codes expanded by GetDetail.
                        double total1 = SalesAmount + double.Parse(amount1);
                        double total2 = SalesAmount + double.Parse(amount2);
                        if (limit >= total1 && limit >= total2)
                        {
                            Sounds.PlayCorrect();
                            return true;
                        }
                        else
                        {
                            Sounds.PlayOver();
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            /// <summary>
            /// Returns true when the typed code, or any code GetDetail expands it to when its
            /// quantity is not 1, appears in the colHotCode column of dgvHot. Once the flag is set
            /// it is never cleared, so one match is enough.
            /// </summary>
            private bool CheckInHotList()
            {
                bool flag = false;
                string code = txtCode.Text;
                int qty = D3Utility.GetQty(code);
                if (qty == 1)
                {

                    foreach (DataGridViewRow row in dgvHot.Rows)
                    {
                        string hcode = row.Cells["colHotCode"].Value.ToString();
                        if (hcode == code)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                else
                {

                    string[] codelist = D3Utility.GetDetail(code);
                    foreach (var code2 in codelist)
                    {
                        foreach (DataGridViewRow row in dgvHot.Rows)
                        {
                            string hcode = row.Cells["colHotCode"].Value.ToString();
                            if (hcode == code2)
                            {
                                flag = true;
                                break;
                            }
                        };
                    };
                }
                return flag;

            }

          /// <summary>
          /// Returns the amount of the first dgvLedger row whose code equals the given code, or 0
          /// when no row matches.
          /// </summary>
          private double GetSalesAmount(string code)
            {
                double amount = 0;
                foreach (DataGridViewRow row in dgvLedger.Rows)
                {
                    string ledcode = row.Cells["colLedgerCode"].Value.ToString();
                    // The amount is parsed for each row visited, before the code comparison.
                    double ledamount = double.Parse(row.Cells["colLedgerAmount"].Value.ToString());
                    if (ledcode == code)
                    {
                        amount = ledamount;
                        break;
                    }
                }
                return amount;
            }
             /// <summary>
             /// Sums colCurrentAmount over every dgvCurrent row. It also refreshes the balance
             /// label as a side effect. For example, with CusAvalBalance 50000 and rows of 1000 and
             /// 2500, the sum is 3500, AvalBalance becomes 46500 and the label reads "Limit :
             /// 46,500".
             /// </summary>
             private double GetSumAmountCurrentList()
            {
                double amount = 0;
                foreach (DataGridViewRow row in dgvCurrent.Rows)
                {
                    double curamount = double.Parse(row.Cells["colCurrentAmount"].Value.ToString());

                        amount = amount + curamount;
                }
                // The balance is shown only for debit users or users with a non-zero credit limit.
                // Otherwise the label is blanked.
                if (User.DebitUser == 1 || User.UserCreditLimit != 0)
                {
                    AvalBalance = CusAvalBalance - amount;
                    lblBalance.Text = "Limit : " + AvalBalance.ToString("#,##0");
                }
                else
                {
                    lblBalance.Text = "";
                }
                return amount;
            }
            /// <summary>
            /// Scrolls only when the row lies outside the visible window. Out-of-range indexes are
            /// ignored.
            /// </summary>
            private static void EnsureVisibleRow(DataGridView view, int rowToShow)
            {
                if (rowToShow >= 0 && rowToShow < view.RowCount)
                {
                    int countVisible = view.DisplayedRowCount(false);
                    int firstVisible = view.FirstDisplayedScrollingRowIndex;
                    if (rowToShow < firstVisible)
                    {
                        view.FirstDisplayedScrollingRowIndex = rowToShow;
                    }
                    else if (rowToShow >= firstVisible + countVisible)
                    {
                        // Puts the target row at the bottom of the window. For example, with
                        // firstVisible 10, countVisible 5 and rowToShow 17, 17 is at least 15, so
                        // the first row becomes 13 and rows 13 to 17 are shown.
                        view.FirstDisplayedScrollingRowIndex = rowToShow - countVisible + 1;
                    }
                }
            }
        #endregion Function

        #region Event


        private void frmD2Sales_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Does nothing while the current list is empty. The selected customer id is stored in
        /// PrevUserunkid before ClearForNewSave resets the form.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (dgvCurrent.Rows.Count > 0)
            {
                PrevUserunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                // In normal entry this closes the voucher: print, build the SMS text, copy it,
                // optionally send it, then reset. During SMS input it saves by batch instead,
                // unless a save is already flagged.
                if (InputSMS == false)
                {
                    if (chkPrintVoucher.Checked == true)
                    {
                        // Both two-column slip sizes use the V2 voucher layout, and every other
                        // paper size uses PrintVoucher.
                        if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p3_5inchwith2Column || PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inchwith2Column)
                        {
                            PrintVoucherV2(PrintData, RefNo, cboCustomer.Text);
                        }
                        else
                        {
                            PrintVoucher(PrintData, RefNo, cboCustomer.Text);
                        }

                    }
                    double amt = double.Parse(txtCurrentTotal.Text.ToString());


                    string PrintDateTime = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm tt");
                    string backupmsg = "";
                    backupmsg = General.PrepareSMSForVoucher(dimension, PrintDateTime, RefNo, PrintData, 0, 0, "");

                    // The voucher message is always put on the clipboard, whether or not the SMS
                    // dialog is opened.
                    Clipboard.SetText(backupmsg);
                    if (chkSMS.Checked == true)
                    {
                        View.frmSelectSMSApps frmsms = new View.frmSelectSMSApps();
                        frmsms.MyPhoneNumber = customer.PhoneNo;
                        frmsms.MyMessage = backupmsg;
                        frmsms.ShowDialog();

                    }
                    ClearForNewSave();
                    // RefNo is cleared so the next entry starts a new reference. The form data
                    // reload that follows is started without being awaited.
                    RefNo = "";
                    var t = GetInitFormData();

                }
                else
                {
                    if (flagsave == false)
                    {
                        Task t = SaveByBatch();
                    }
                }
            }
        }

        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void cmdPrintVoucher_Click(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
                lblCountDownTimer.Text = CoundDownTimer();
        }

        /// <summary>
        /// Builds the remaining time to PeriodEndTime, measured from the current time converted to
        /// the "Myanmar Standard Time" zone. For example, 1 day, 2 hours, 3 minutes and 0 seconds
        /// left gives "01 Days :02 : 03 : 00".
        /// </summary>
        private string CoundDownTimer()
        {
            DateTime currentDate = System.TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time"));
            TimeSpan t = PeriodEndTime.Subtract(currentDate);
            int days = t.Days;
            int hours = t.Hours;
            int min = t.Minutes;
            int sec = t.Seconds;
            string day = "";
            string hour = "00";
            string mins = "00";
            string secs = "00";
            // Each part is shown only when positive. Zero or negative parts stay at "00", and the
            // day part is left out entirely.
            if (days > 0)
            {
                day = days.ToString("00") + " Days :";
            }
            if (hours > 0)
            {
                hour = hours.ToString("00");

            }
            if (min > 0)
            {
                mins = min.ToString("00");
            }
            if (sec > 0)
            {
                secs = sec.ToString("00");
            }
            string cdt = "";
            cdt = day + hour + " : " + mins + " : " + secs;
            // Once no part is positive, the period has ended. The entry tab is removed, the timer
            // stops and an empty string is returned, so this branch runs at most once.
            if (days <= 0 && hours <= 0 && min <= 0 && sec <= 0)
            {
                tabControl1.TabPages.Remove(tabEntry);
                timer1.Enabled = false;
                cdt = "";

            }
            return cdt;
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {
            Task t = LoadAdminLists();
        }

        private void dgvCurrent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the action column act, and only on rows whose code cell is not empty.
            if (e.ColumnIndex == dgvCurrent.Columns["colCurrentAction"].Index)
            {
                if (dgvCurrent.Rows[e.RowIndex].Cells["colCurrentCode"].Value.ToString() != "")
                {
                    // A row with no unkid has not been saved on the server. It is removed locally,
                    // the remaining rows are renumbered and the total is recomputed. Saved rows
                    // are deleted through the server instead.
                    if (dgvCurrent.Rows[e.RowIndex].Cells["colCurrentUnkid"].Value == null)
                    {
                        dgvCurrent.Rows.RemoveAt(e.RowIndex);
                        AddSrNoInCurrentList();
                        dgvCurrent.Refresh();
                        txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,###");
                    }
                    else
                    {
                        int unkid = int.Parse(dgvCurrent.Rows[e.RowIndex].Cells["colCurrentUnkid"].Value.ToString());
                        Task t = DeleteRecord(unkid);
                    }

                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Posts the row id with dimension, user, period and RefNo to d2/deleteForAn. The grid,
        /// PrintData and the entry form are refreshed only when the HTTP status is a success.
        /// </summary>
        private async Task DeleteRecord(int unkid)
        {
            try
            {
                IsLoading = true;
                Cursor.Current = Cursors.WaitCursor;
                JObject parameter = JObject.FromObject(new { unkid = unkid, dimension = dimension, userunkid = User.Userunkid, peroid = period, refno = RefNo });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "d2/deleteForAn";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(result);
                    // When the server does not report "Success", the grid keeps its rows and only
                    // the incorrect sound plays.
                    if (ret["Result"].ToString() == "Success")
                    {
                        // The server returns the whole current list after the delete. The grid and
                        // PrintData are rebuilt from it rather than removing one row.
                        JArray cdata = JArray.Parse(ret["data"].ToString());
                        LoadCurrentListGrid(cdata);
                        PrintData = cdata;
                        Sounds.PlayDelete();

                    }
                    else
                    {
                        Sounds.PlayIncorrect();

                    }
                    PrepareFOrNextEntry();
                    Cursor.Current = Cursors.Default;

                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                IsLoading = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes a 1-based serial number into every row in display order, so it must run again
        /// after any row is removed.
        /// </summary>
        private void AddSrNoInCurrentList()
        {
            int i = 0;
            foreach (DataGridViewRow row in dgvCurrent.Rows)
            {
                i++;
                row.Cells["colCurrentSrNo"].Value = i;

            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            frmHot frm = new frmHot();
            frm.ShowDialog(dimension, 1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            frmShortcut3 frm = new frmShortcut3();
            frm.Show();
        }

        /// <summary>
        /// Only runs once a member is chosen, meaning the combo no longer shows "Select Member".
        /// Setting InputSMS here makes button3_Click save by batch until SaveSMS clears it.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (cboCustomer.Text != "Select Member")
            {

                InputSMS = true;
                flagsave = false;

                InputSMSProcess();
                Cursor.Current = Cursors.Default;
                dgvCurrent.Cursor = Cursors.Default;
            }
        }

        private void InputSMSProcess()
        {
            frmSMSInput frm = new frmSMSInput();
            // An empty string from the dialog means nothing was entered, and InputSMS is cleared
            // straight away.
            string smsdata = frm.ShowDialog(cboCustomer.Text, dimension);
            if (smsdata != "")
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    JArray jsmsdata = new JArray();
                    // Text without any '#' goes to PrepareSMSV2. Otherwise PrepareSMS reads the
                    // block between the first two '#' characters.
                    if (smsdata.IndexOf("#") < 0)
                    {
                        jsmsdata = PrepareSMSV2(smsdata);
                    }
                    else
                    {
                        jsmsdata = PrepareSMS(smsdata);
                    }
                    // Not awaited, and SaveSMS shows its own errors. This catch only sees parse
                    // errors, which drop the whole paste and are shown in a message box.
                    Task t = SaveSMS(jsmsdata);
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    dgvCurrent.Cursor = Cursors.Default;
                    InputSMS = false;
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                InputSMS = false;
            }
            Cursor.Current = Cursors.Default;
            dgvCurrent.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reads only the text between the first and second '#'. Each line in it is either several
        /// '|'-separated entries or a single "code-amount" entry. Entries without a '-' are
        /// skipped. The array is returned with the hot codes appended at the end.
        /// </summary>
        private JArray PrepareSMS(string smsdata)
        {
            string data = smsdata;
            string data1 = data.Substring(data.IndexOf('#') + 1);
            string data2 = data1.Substring(0, data1.IndexOf('#'));
            string[] numbers = data2.Split('\n');
            JArray jArray = new JArray();
            TmpHotList = new List<CodeAmountForSMS>();
            foreach (string number in numbers)
            {
                // The '|' must come after the first character for a line to be treated as a list
                // of entries.
                if (number.IndexOf('|') > 0)
                {
                    string[] entries = number.Trim().Split('|');
                    foreach (string entry in entries)
                    {
                        string[] parts = entry.Trim().Split('-');
                        if (parts.Count() > 1)
                        {
                            AddSMSLine(parts, jArray);
                        }
                    }
                }
                else
                {
                    string[] parts = number.Split('-');
                    if (parts.Count() > 1)
                    {
                        AddSMSLine(parts, jArray);
                    }
                }
            }
            AddTmpHotList(jArray);
            return jArray;
        }

        /// <summary>
        /// Maps parts[0] to a code, with "TRI" becoming "T" and anything else going through
        /// GetCodeFromMMDesc. It then adds one amount, or two amounts split by '/'. Codes failing
        /// CheckValidCode are dropped silently, but a non-numeric amount throws before that check.
        /// </summary>
        private void AddSMSLine(string[] parts, JArray jArray)
        {
            string code = "";
            if (parts[0] == "TRI")
            {
                code = "T";
            }
            else
            {
                code = D3Utility.GetCodeFromMMDesc(parts[0].Trim());
            }
            int index = parts[1].Trim().Replace("\r", "").IndexOf("/");
            if (index >= 0)
            {
                string amounts = parts[1].Trim().Replace("\r", "");
                int amount1 = int.Parse(amounts.Substring(0, index).Trim());
                int amount2 = int.Parse(amounts.Substring(index + 1).Trim());
                if (D3Utility.CheckValidCode(code))
                {
                    // With a '/' amount, the code with "R" appended is expanded by GetDetail. The
                    // code itself gets the first amount and every other code in the list gets the
                    // second. For example, "500/200" gives 500 to the code and 200 to each other
                    // expanded code.
                    string[] codelist = D3Utility.GetDetail(code + "R");
                    foreach (string code2 in codelist)
                    {
                        if (code2 == code)
                        {
                            AddSMSAmount(code2, amount1, jArray);
                        }
                        else
                        {
                            AddSMSAmount(code2, amount2, jArray);
                        }
                    }
                }
            }
            else
            {
                int amount = int.Parse(parts[1].Replace("\r", "").Trim());
                if (D3Utility.CheckValidCode(code))
                {
                    AddSMSAmount(code, amount, jArray);
                }
            }
        }

        /// <summary>
        /// Zero amounts are dropped here. AddSMSPair calls AddSMSCode directly, so it skips this
        /// filter.
        /// </summary>
        private void AddSMSAmount(string code, int amount, JArray jArray)
        {
            if (amount != 0)
            {
                AddSMSCode(code, amount, jArray);
            }
        }

        /// <summary>
        /// Hot codes are held back in TmpHotList instead of the array. AddTmpHotList later appends
        /// them, so they always follow the ordinary codes.
        /// </summary>
        private void AddSMSCode(string code, int amount, JArray jArray)
        {
            if (CheckInHotCodes(code))
            {
                CodeAmountForSMS tmpItem = new CodeAmountForSMS();
                tmpItem.code = code;
                tmpItem.amount = amount.ToString();
                TmpHotList.Add(tmpItem);
            }
            else
            {
                JObject jTmp = JObject.FromObject(new { code = code, amount = amount });
                jArray.Add(jTmp);
            }
        }

        /// <summary>
        /// Appends every held-back hot code with a non-zero amount, trimming the code.
        /// </summary>
        private void AddTmpHotList(JArray jArray)
        {
            foreach (CodeAmountForSMS item in TmpHotList)
            {
                int amount = int.Parse(item.amount.ToString());
                if (amount != 0)
                {
                    JObject jTmp = JObject.FromObject(new { code = item.code.Trim(), amount = amount });
                    jArray.Add(jTmp);
                }
            }
        }

        /// <summary>
        /// Keeps the text from the first "000" through the end of the line holding the first "999"
        /// after it, without that line's newline. Each line with a '|' then contributes its first
        /// two "code-amount" pairs. If "000" or "999" is missing, or the "999" line has no newline,
        /// Substring throws, and InputSMSProcess catches it.
        /// </summary>
        private JArray PrepareSMSV2(string smsdata)
        {
            string d0 = smsdata.Substring(smsdata.IndexOf("000"));
            int firststar = d0.IndexOf("999");
            string d1 = d0.Substring(firststar);
            int firstenter = d1.IndexOf('\n');
            // firststar + firstenter is the position of the newline after the first "999",
            // measured within d0.
            string data = d0.Substring(0, firststar + firstenter);
            string[] numbers = data.Split('\n');
            JArray jArray = new JArray();
            TmpHotList = new List<CodeAmountForSMS>();
            foreach (string number in numbers)
            {
                // Only pairs[0] and pairs[1] are read, so a third pair on a line is ignored. Lines
                // without '|' are skipped.
                string[] pairs = number.Split('|');
                if (pairs.Count() > 1)
                {
                    AddSMSPair(pairs[0], jArray);
                    AddSMSPair(pairs[1], jArray);
                }
            }
            AddTmpHotList(jArray);
            return jArray;
        }

        /// <summary>
        /// A pair without '-' is ignored. A non-numeric amount throws.
        /// </summary>
        private void AddSMSPair(string pair, JArray jArray)
        {
            string[] parts = pair.Split('-');
            if (parts.Count() > 1)
            {
                string code = D3Utility.GetCodeFromMMDesc(parts[0].Trim());
                int amount = int.Parse(parts[1].Replace("\r", "").Trim());
                AddSMSCode(code, amount, jArray);
            }
        }

        /// <summary>
        /// Posts the parsed array to d3/SaveForSMSForAn, with the array serialized as a string in
        /// jdata. The form state is then rebuilt from the reply. InputSMS and flagsave are cleared
        /// on every path, including errors.
        /// </summary>
        private async Task SaveSMS(JArray sdata)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string cusname = cboCustomer.Text;
                int agent = 0;
                // An agent user records the sale under their own id. Any other user records it
                // under the customer's agent.
                if (User.UserType == UserType.Agent)
                {
                    agent = User.Userunkid;
                }
                else
                {
                    agent = customer.AgentUnkid;
                }
                Guid sID = new Guid("00000000-0000-0000-0000-000000000000");
                int TransType = (int)TransactionType.SMS;
                int uunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                JObject parameter = JObject.FromObject(new
                {
                    CurrentUnkid = unkid,
                    userunkid = uunkid,
                    agentunkid = agent,
                    period = period,
                    dimension = dimension,
                    AgentCommission = 0,
                    action = "Add",
                    RefNo = RefNo,
                    HotBreak = 0,
                    HotPercent = 0,
                    HotPercentAmount = "",
                    AgentHotBreak = 0,
                    AgentHotpercent = 0,
                    UserUnit = customer.CustomerUnit,
                    UnitNo = Globals.UNIT,
                    UserMBA = Globals.MBA,
                    UserName = User.UserName,
                    MachineName = Environment.MachineName.ToString(),
                    Discount = 0,
                    DiscountReason = "",
                    SendSMS = 1,
                    TransType = TransType,
                    GameCategory = cboCustomer.Text,
                    jdata = JsonConvert.SerializeObject(sdata),

                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "d3/SaveForSMSForAn";
                // The Accept header is reset on the shared HttpClient. This changes the default
                // headers for every later request that uses Globals.httpClient.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // A non-success status throws here. The catch block then shows the message and
                // resets the flags, and the grid and balances are left unchanged.
                response.EnsureSuccessStatusCode();

                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // "Success" and "NotEnoughAmount" rebuild the same state: grid, PrintData,
                    // balances, limit and the user and customer settings from UserData.
                    // "NotEnoughAmount" also plays the hot sound, which means part of the list was
                    // still saved.
                    if (ret["Result"].ToString() == "Success")
                    {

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
                        // Each UserData object overwrites the same User and customer fields, so
                        // the last object wins.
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
                    else if (ret["Result"].ToString() == "NotEnoughAmount")
                    {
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
                        Sounds.PlayIncorrect();
                    }
                    // PeriodData is read for every parsed reply, including unknown results, and
                    // the save button is enabled again.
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

        private void button7_Click(object sender, EventArgs e)
        {
            // Does nothing unless the selected id is positive. comboSMSUsers is copied into a
            // JArray through a JSON round trip before it is passed to frmSMSSend.
            int counterunkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
            if (counterunkid > 0)
            {
                JArray comboSMSUsers1 = JArray.Parse(JsonConvert.SerializeObject(comboSMSUsers));
                frmSMSSend frm = new frmSMSSend();
                frm.ShowDialog(comboSMSUsers1, period, dimension, 0, counterunkid, Globals.httpClient);
            }
        }
        #endregion Event
    }
}
