/*
 * Handles the events of a sales entry form: finishing a voucher by printing it and turning it into
 * SMS text, counting down to the period end, deleting rows from the current sales grid, parsing
 * pasted SMS text into code and amount entries, and opening related forms. The dgvCurrent grid is
 * the working set: getCurrentSalesList copies it into CurrentSalesList, GetHotCurrentList derives
 * CurrentHotList from that, and checkHotAmountInCurrentList reads both, so those calls must run in
 * that order. SMS input flows from frmSMSInput through PrepareSMS or PrepareSMSV2 into a JArray of
 * code and amount objects that SaveSMS receives. The InputSMS and flagsave flags steer
 * button3_Click between the printed-voucher path and the batch-save path. Async work such as
 * SaveSMS, DeleteRecord and GetInitFormData is started without being awaited, so handlers return
 * before it ends.
 */
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Console = System.Console;

namespace jalbeRix
{
    public partial class frm3DSalesCustomer : Form
    {
        /// <summary>
        /// Finishes the current entry, and does nothing while dgvCurrent is empty. With InputSMS
        /// false it prints the voucher if asked, builds the voucher SMS text, copies it to the
        /// clipboard, optionally opens an SMS app picker, then resets the form for the next
        /// voucher. With InputSMS true, which button6_Click sets, it starts SaveByBatch instead,
        /// unless flagsave is already true. frmD2SalesAgent_KeyDown calls this with null sender and
        /// args, which works because neither is read.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (dgvCurrent.Rows.Count > 0)
            {
                if (InputSMS == false)
                {
                    if (chkPrintVoucher.Checked == true)
                    {

                        // The 3.5 inch two-column slip size uses the PrintVoucherV2 layout; every
                        // other size uses PrintVoucher, and both get the same data, reference and
                        // remark.
                        if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p3_5inchwith2Column)
                        {
                            PrintVoucherV2(PrintData, RefNo, txtRemark.Text);
                        }
                        else
                        {
                            PrintVoucher(PrintData, RefNo, txtRemark.Text);
                        }

                    }
                    // Local machine time, not the Myanmar-zone time that CoundDownTimer uses; the
                    // pattern mixes a 24-hour hour with an AM/PM designator, so five past two in
                    // the afternoon shows as 14:05 PM.
                    var CurrentTime = DateTime.Now.ToString("dd/MM/yyyy HH:mm tt");

                    string smsMessage = General.PrepareSMSForVoucher(dimension, CurrentTime, RefNo, PrintData, 0, 0, "") ;

                    // The text is copied whether or not chkSMS is checked, so it can still be
                    // pasted by hand after the form is reset.
                    Clipboard.SetText(smsMessage);
                    if (chkSMS.Checked == true)
                    {
                        // The picker is modal, so ClearForNewSave below runs only after it closes,
                        // and the customer's phone number and the message are read before the form
                        // is cleared.
                        jalbeRix.View.frmSelectSMSApps phoneRing = new View.frmSelectSMSApps();
                        phoneRing.MyPhoneNumber = customer.PhoneNo;
                        phoneRing.MyMessage = smsMessage;
                        phoneRing.ShowDialog();
                    }


                    ClearForNewSave();
                    // adding next code
                    RefNo = "";
                    // RefNo is emptied just before GetInitFormData is started, so that call does
                    // not see the reference of the voucher just finished; the task is not awaited.
                    Task t = GetInitFormData();

                }
                else
                {
                    
                    // button6_Click sets flagsave to false before each SMS input; while it is
                    // true, further presses start no new SaveByBatch.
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

        /// <summary>
        /// Refreshes the countdown label on every tick; once the period has ended the label is set
        /// to an empty string and the timer stops itself.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            lblCountDownTimer.Text = CoundDownTimer();
        }

        /// <summary>
        /// Builds the time left until PeriodEndTime as text and closes entry when it runs out. Each
        /// part is shown only while positive, and a negative part stays at 00. For 1 day, 2 h, 3
        /// min and 4 s left the result is 01 Days :02 : 03 : 04; with 30 s left it is 00 : 00 : 30,
        /// with no day prefix. Milliseconds are ignored, so 0.5 s left already counts as expired.
        /// </summary>
        private string CoundDownTimer()
        {
            //Get myanmar time 
            TimeZoneInfo cstZone = TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time");
            // DateTime.Now has Local kind, so ConvertTime shifts it from the machine's zone to the
            // zone found above; FindSystemTimeZoneById throws TimeZoneNotFoundException if that
            // zone id is not known to the machine.
            DateTime CurrentTime = TimeZoneInfo.ConvertTime(DateTime.Now, cstZone);

            // PeriodEndTime is compared against that zone's clock; once it has passed, the
            // TimeSpan is negative and all its parts are zero or negative, which the check below
            // treats as expired.
            var timeSpan = PeriodEndTime.Subtract(CurrentTime);

            int days = timeSpan.Days;
            int hours = timeSpan.Hours;
            int minutes = timeSpan.Minutes;
            int seconds = timeSpan.Seconds;
            string sDays = "";
            string sHours = "00";
            string sMinutes = "00";
            string sSeconds = "00";

            if (days > 0)
            {
                // Days carry their own label and separator; hours, minutes and seconds are always
                // two digits.
                sDays = days.ToString("00") + " Days :";
            }
            if (hours > 0)
            {
                sHours = hours.ToString("00");
            }
            if (minutes > 0)
            {
                sMinutes = minutes.ToString("00");
            }
            if (seconds > 0)
            {
                sSeconds = seconds.ToString("00");
            }

            string sReturnString = "";

            sReturnString = sDays + sHours + " : " + sMinutes + " : " + sSeconds;

            // Both branches remove tabEntry and disable the timer, so entry closes whether or not
            // dgvCurrent still holds rows, and the empty return blanks the label.
            if (days <= 0 && hours <= 0 && minutes <= 0 && seconds <= 0)
            {
                if (dgvCurrent.Rows.Count > 0)
                {
                    tabControl1.TabPages.Remove(tabEntry);
                    timer1.Enabled = false;
                    sReturnString = "";
                }
                else
                {
                    tabControl1.TabPages.Remove(tabEntry);
                    timer1.Enabled = false;
                    sReturnString = "";
                }
            }
            return sReturnString;
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts LoadAdminLists without awaiting it.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Task t = LoadAdminLists();
        }

        /// <summary>
        /// Decides whether the customer's hot ratio still holds, using CurrentSalesList as
        /// getCurrentSalesList left it. The ratio is the non-hot amount in the list plus
        /// GetSalesAmountWithoutHot, divided by the largest hot-code total and rounded to a whole
        /// number; it passes when at least CustomerHotPercent. Example: (6000 + 4000) / 2000 gives
        /// 5, which passes a percent of 5. When CustomerHotBreak is not 0 no ratio is computed and
        /// false is returned, which the row-delete handler treats as a failed ratio.
        /// </summary>
        private bool checkHotAmountInCurrentList()
        {
            bool ReturnValue = false;
            CodeAmount objHotCodeAmount = new CodeAmount();
            // The hot list is rebuilt from CurrentSalesList, filled by the caller without the row
            // being deleted, so the divisor and the numerator cover the same rows.
            GetHotCurrentList();
            objHotCodeAmount = GetMaxHotCodeAmount();
            double AmountWithoutHot = GetSumAmountWithoutHotCurrentList();
            double totalAgentportion = GetSalesAmountWithoutHot();

            double calcPercent = 0;
            if (customer.CustomerHotBreak == 0)
            {
                // Math.Round with no mode rounds halves to even, so 4.5 becomes 4 and 5.5 becomes
                // 6 before the comparison.
                calcPercent = Math.Round(((AmountWithoutHot + totalAgentportion) / objHotCodeAmount.amount), 0);

                if (calcPercent >= customer.CustomerHotPercent)
                {
                    ReturnValue = true;
                }
                
            }
            return ReturnValue;
        }

        /// <summary>
        /// Finds the hot code with the largest total, adding GetHotAmount for each code to its
        /// amount in the current list. Example: A with 500 here and 1000 from GetHotAmount gives
        /// 1500, B with 800 and 900 gives 1700, so B with 1700 is returned. The strict comparison
        /// keeps the first code on ties, and since MaxAmount starts at 0, a list with no positive
        /// total returns the new CodeAmount unchanged.
        /// </summary>
        private CodeAmount GetMaxHotCodeAmount()
        {
            CodeAmount objReturn = new CodeAmount();
            double MaxAmount = 0;
            double DroppedAmount = 0;
            foreach (var t in CurrentHotList)
            {
                DroppedAmount = GetHotAmount(t.code);
                if (MaxAmount < (t.amount + DroppedAmount))
                {
                    objReturn.code = t.code;
                   objReturn.amount = t.amount + DroppedAmount;
                    MaxAmount = t.amount + DroppedAmount;
                }
            }
            return objReturn;
        }

        /// <summary>
        /// Rebuilds CurrentSalesList from every dgvCurrent row except ExludeIndex; an index that
        /// matches no row, such as -1, keeps them all. Each kept row needs non-null code, price and
        /// amount cells, and price and amount must parse as doubles in the current culture, or this
        /// throws.
        /// </summary>
        private void getCurrentSalesList(int ExludeIndex)
        {

            CurrentSalesList = new List<CodePriceAmount>();
            CodePriceAmount objCodePriceAmount = new CodePriceAmount();
            foreach (DataGridViewRow dr in dgvCurrent.Rows)
            {
                if (dr.Index != ExludeIndex)
                {
                    objCodePriceAmount = new CodePriceAmount();
                    objCodePriceAmount.code = dr.Cells["colCurrentCode"].Value.ToString();
                    objCodePriceAmount.price = Double.Parse(dr.Cells["colCurrentPrice"].Value.ToString());
                    objCodePriceAmount.amount = Double.Parse(dr.Cells["colCurrentAmount"].Value.ToString());
                    CurrentSalesList.Add(objCodePriceAmount);
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against CurrentHotList that stops at the first hit.
        /// </summary>
        private bool CheckInCurrentHotList(string code)
        {
            bool ReturnValue = false;
            foreach (var t in CurrentHotList)
            {
                if (t.code == code)
                {
                    ReturnValue = true;
                    break;
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Adds amount to the first CurrentHotList entry with this code, changing that entry in
        /// place; an unknown code changes nothing, so callers test CheckInCurrentHotList first.
        /// </summary>
        private void SumCodeAmountInCurrentHotList(string code, double amount)
        {
            foreach (var t in CurrentHotList)
            {
                if (t.code == code)
                {
                    t.amount = t.amount + amount;
                    break;
                }
            }
        }

        /// <summary>
        /// Adds price to CurrentHotList for each hot code this entry covers. A code with qty above
        /// 1 is expanded by D3Utility.GetDetail and every hot detail gets price added, once per
        /// occurrence; otherwise the code itself is tested, and a qty below 1 counts as a single
        /// code. New codes get a fresh entry, known ones are summed. HotAmount is never changed
        /// from 0, so the result lives in CurrentHotList.
        /// </summary>
        private double AddHotCodeAmountToList(string code, double price)
        {
            double HotAmount = 0;

            int qty = D3Utility.GetQty(code);
            string[] CodeDetails = D3Utility.GetDetail(code);
            if (qty < 1)
            {
                qty = 1;
            }
            if (qty > 1)
            {
                foreach (string s in CodeDetails)
                {
                        if (CheckInHotCodes(s))
                        {
                            if (CheckInCurrentHotList(s))
                            {
                                SumCodeAmountInCurrentHotList(s, price);
                            }
                            else
                            {
                                CodeAmount objCodeAmount = new CodeAmount();
                                objCodeAmount.code = s;
                                objCodeAmount.amount = price;
                                CurrentHotList.Add(objCodeAmount);
                            }
                        }
                }
            }
            else
            {
                    if (CheckInHotCodes(code))
                    {
                        if (CheckInCurrentHotList(code))
                        {
                            SumCodeAmountInCurrentHotList(code, price);
                        }
                        else
                        {
                            CodeAmount objCodeAmount = new CodeAmount();
                            objCodeAmount.code = code;
                            objCodeAmount.amount = price;
                            CurrentHotList.Add(objCodeAmount);
                        }
                    }
            }
            return HotAmount;
        }

        /// <summary>
        /// Returns the part of an entry's value that is not on hot codes: price times qty, less
        /// price for each hot code it covers. Example: a code with qty 6 and price 100, two of
        /// whose details are hot, gives 600 - 200 = 400; a single hot code at 100 gives 0. The
        /// clamp matters here, since a qty of 0 is counted as 1 in the product.
        /// </summary>
        private double GetCodeAmountWithoutHot(string code, double price)
        {
            double ReturnValue = 0;
            int qty = D3Utility.GetQty(code);
            string[] CodeDetails = D3Utility.GetDetail(code);
            double TotalHotAmount = 0;
            if (qty < 1)
            {
                qty = 1;
            }

            if (qty > 1)
            {
                foreach (string s in CodeDetails)
                {
                    if (CheckInHotCodes(s))
                    {
                        TotalHotAmount = TotalHotAmount + price;
                    }
                }
            }
            else
            {
                if (CheckInHotCodes(code))
                {
                    TotalHotAmount = TotalHotAmount + price;
                }
            }

            ReturnValue = (price * qty) - TotalHotAmount;

            return ReturnValue;
        }

        /// <summary>
        /// Sums GetCodeAmountWithoutHot over CurrentSalesList; an empty list gives 0.
        /// </summary>
        private double GetSumAmountWithoutHotCurrentList()
        {
            double ReturnValue = 0;
            double Amount;
            foreach (var t in CurrentSalesList)
            {
                Amount = GetCodeAmountWithoutHot(t.code, t.price);
                ReturnValue = ReturnValue + Amount;
            }
            return ReturnValue;
        }

        /// <summary>
        /// Rebuilds CurrentHotList from CurrentSalesList, which getCurrentSalesList fills.
        /// </summary>
        private void GetHotCurrentList()
        {
            // A fresh list on each call keeps repeated checks from adding the same sales twice.
            CurrentHotList = new List<CodeAmount>();
            foreach (CodePriceAmount c in CurrentSalesList)
            {
                AddHotCodeAmountToList(c.code, c.price);
            }
        }

        /// <summary>
        /// Deletes a row when its action cell is clicked and its code is not empty. The bottom row
        /// is removed without a ratio check. Any other row is deleted only if
        /// checkHotAmountInCurrentList passes with that row left out; if not, a message is shown
        /// and the row stays.
        /// </summary>
        private void dgvCurrent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvCurrent.Columns["colCurrentAction"].Index)
            {

                // Rows with an empty code are ignored; a null code cell would throw at ToString.
                if (dgvCurrent.Rows[e.RowIndex].Cells["colCurrentCode"].Value.ToString() != "")
                {
                    if (e.RowIndex == dgvCurrent.RowCount - 1)
                    {
                        // A row with no unkid value is removed only from the grid; one with an
                        // unkid goes through DeleteRecord, which is started but not awaited.
                        if (dgvCurrent.Rows[e.RowIndex].Cells["colCurrentUnkid"].Value == null)
                        {

                            dgvCurrent.Rows.RemoveAt(e.RowIndex);
                            AddSrNoInCurrentList();
                            dgvCurrent.Refresh();
                            // The #,### format shows 12500 as 12,500 but gives an empty string for
                            // 0, so an emptied grid shows a blank total.
                            txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,###");
                        }
                        else
                        {

                            int unkid = Int32.Parse(dgvCurrent.Rows[e.RowIndex].Cells["colCurrentUnkid"].Value.ToString());
                            Task t = DeleteRecord(unkid);
                        }
                    }
                    else
                    {
                        // The clicked row is left out first, so the ratio tested is the one that
                        // would hold after deleting it.
                        getCurrentSalesList(e.RowIndex);
                        if (checkHotAmountInCurrentList() == true)
                        {

                            int unkid = Int32.Parse(dgvCurrent.Rows[e.RowIndex].Cells["colCurrentUnkid"].Value.ToString());
                            Task t = DeleteRecord(unkid);
                        }
                        else
                        {
                            MessageBox.Show("အချိုးမညီပါ။ ဖျက်၍မရနိုင်ပါ။");
                        }
                    }


                }
            }
            // Puts the cursor back to default after any click on the grid.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Numbers the grid rows 1 to n in display order, so numbers have no gaps after a local
        /// removal.
        /// </summary>
        private void AddSrNoInCurrentList()
        {
            int SrNo = 0;
            foreach (DataGridViewRow dr in dgvCurrent.Rows)
            {
                SrNo++;
                dr.Cells["colCurrentSrNo"].Value = SrNo;
            }
        }

        /// <summary>
        /// Opens frmHot as a modal dialog for the current dimension.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            frmHot objHot = new frmHot();
            objHot.ShowDialog(dimension, 1);

        }

        /// <summary>
        /// Opens frmShortcut3 non-modally, so this form stays usable while it is open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmShortcut3 objfrm = new frmShortcut3();
            objfrm.Show();
        }

        /// <summary>
        /// Starts SMS input only when an agent has been chosen in cboCustomer, tested by its text
        /// against the placeholder. InputSMS is set before the dialog so button3_Click takes the
        /// batch-save path, and flagsave is cleared so a new batch save may start.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (cboCustomer.Text != "Select Agent")
            {
                InputSMS = true;
                flagsave = false;
                InputSMSProcess();
                Cursor.Current = Cursors.Default;
                dgvCurrent.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Shows frmSMSInput, turns the returned text into code and amount objects and starts
        /// SaveSMS with them; text containing '#' goes to PrepareSMS, other text to PrepareSMSV2. A
        /// parse error, such as a FormatException from int.Parse or a Substring out of range, is
        /// caught here and only resets the cursors, so nothing is saved and no message is shown.
        /// SaveSMS is not awaited, so errors carried in its Task are not caught by this block.
        /// </summary>
        private void InputSMSProcess()
        {
            frmSMSInput objSMS = new frmSMSInput();
            string SMSData = objSMS.ShowDialog(cboCustomer.Text, dimension);
            if (SMSData != "")
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    JArray JArrayTmp = new JArray();
                    if (SMSData.IndexOf("#") < 0)
                    {
                        JArrayTmp = PrepareSMSV2(SMSData);
                    }
                    else
                    {
                        JArrayTmp = PrepareSMS(SMSData);
                    }
                    
                    Task t = SaveSMS(JArrayTmp);
                }
                catch
                {
                    Cursor.Current = Cursors.Default;
                    dgvCurrent.Cursor = Cursors.Default;
                }
            }
            else
            {
                // With no text, InputSMS goes back to false so button3_Click returns to the
                // printed-voucher path.
                InputSMS = false;
            }
            Cursor.Current = Cursors.Default;
            dgvCurrent.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Parses text whose entries sit between the first two '#' characters: x#A-100, a newline,
        /// B-50#y yields the lines A-100 and B-50. Each line holds one desc-amount entry or several
        /// joined by '|'. A desc of TRI maps to code T, anything else goes through
        /// GetCodeFromMMDesc. Codes failing CheckValidCode and zero amounts are dropped without
        /// notice. Hot codes wait in TmpHotList and are appended after all others, so the array
        /// lists non-hot entries first.
        /// </summary>
        private JArray PrepareSMS(string smsdata)
        {
            string tmpData = smsdata;
            string phTmp = tmpData.Substring(tmpData.IndexOf('#') + 1);
            // Without a second '#', IndexOf returns -1 and Substring throws
            // ArgumentOutOfRangeException, which InputSMSProcess catches.
            string parseTmp = phTmp.Substring(0, phTmp.IndexOf('#'));
            string[] parseData = parseTmp.Split('\n');
            string strCode = "";
            int intAmount;

            JArray jArySend = new JArray();
            TmpHotList = new List<CodeAmountForSMS>();

            foreach (string s in parseData)
            {
                // A '|' at position 0 does not count, so such a line falls to the single-entry
                // branch below.
                if (s.IndexOf('|') > 0)
                {
                    string[] sSub = s.Trim().Split('|');
                    strCode = "";
                    intAmount = 0;

                    foreach (string ss in sSub)
                    {
                        // An entry with more than one '-', such as A-B-100, reads B as the amount
                        // and int.Parse throws.
                        string[] sss = ss.Trim().Split('-');
                        if (sss.Count() > 1)
                        {
                            if (sss[0] == "TRI")
                            {
                                strCode = "T";
                            }
                            else
                            {
                                strCode = D3Utility.GetCodeFromMMDesc(sss[0].Trim());
                            }

                            // A slash splits the amount into a top and a bottom part, so 100/50
                            // gives 100 and 50.
                            int s_number = sss[1].Trim().Replace("\r", "").IndexOf("/");
                            if (s_number >= 0)
                            {
                                //has slash use / o be amounts for first and second of igoogle
                                int slash_top = int.Parse(sss[1].Trim().Replace("\r", "").Substring(0, s_number).Trim());
                                int slash_bottom = int.Parse(sss[1].Trim().Replace("\r", "").Substring(s_number + 1).Trim());
                                if (D3Utility.CheckValidCode(strCode))
                                {


                                    // The code with R appended is expanded by GetDetail; the
                                    // detail equal to the code itself gets the top amount, every
                                    // other detail the bottom amount, and a zero part adds
                                    // nothing. For code c with 100/50, c gets 100 and each other
                                    // detail of c plus R gets 50.
                                    string str = strCode + "R";
                                    string[] s3d;
                                    s3d = D3Utility.GetDetail(str);

                                    foreach (string s3dd in s3d)
                                    {
                                        if (s3dd == strCode)
                                        {
                                            if (slash_top != 0)
                                            {
                                                // check in hot list
                                                if (CheckInHotCodes(s3dd))
                                                {
                                                    CodeAmountForSMS objCodeAmountForSMS = new CodeAmountForSMS();
                                                    objCodeAmountForSMS.code = s3dd;
                                                    objCodeAmountForSMS.amount = slash_top.ToString();
                                                    TmpHotList.Add(objCodeAmountForSMS);
                                                }
                                                else
                                                {
                                                    JObject objSend = JObject.FromObject(new { code = s3dd, amount = slash_top });
                                                    jArySend.Add(objSend);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (slash_bottom != 0)
                                            {
                                                if (CheckInHotCodes(s3dd))
                                                {
                                                    CodeAmountForSMS objCodeAmountForSMS = new CodeAmountForSMS();
                                                    objCodeAmountForSMS.code = s3dd;
                                                    objCodeAmountForSMS.amount = slash_bottom.ToString();
                                                    TmpHotList.Add(objCodeAmountForSMS);
                                                }
                                                else
                                                {
                                                    JObject objSend = JObject.FromObject(new { code = s3dd, amount = slash_bottom });
                                                    jArySend.Add(objSend);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A plain amount; the carriage return left by Windows line ends is
                                // removed before parsing.
                                intAmount = int.Parse(sss[1].Replace("\r", "").Trim());
                                if (D3Utility.CheckValidCode(strCode))
                                {
                                    if (intAmount != 0)
                                    {
                                        if (CheckInHotCodes(strCode))
                                        {
                                            CodeAmountForSMS objCodeAmountForSMS = new CodeAmountForSMS();
                                            objCodeAmountForSMS.code = strCode;
                                            objCodeAmountForSMS.amount = intAmount.ToString();
                                            TmpHotList.Add(objCodeAmountForSMS);
                                        }
                                        else
                                        {
                                            JObject objSend = JObject.FromObject(new { code = strCode, amount = intAmount });
                                            jArySend.Add(objSend);
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    // Here the desc is compared to TRI before trimming, while the '|' branch trims
                    // each entry first.
                    string[] sSub = s.Split('-');
                    if (sSub.Count() > 1)
                    {
                        if (sSub[0] == "TRI")
                        {
                            strCode = "T";
                        }
                        else
                        {
                            strCode = D3Utility.GetCodeFromMMDesc(sSub[0].Trim());
                        }

                        int s_number = sSub[1].Trim().Replace("\r", "").IndexOf("/");
                        if (s_number >= 0)
                        {
                            //has slash use / o be amounts for first and second of igoogle
                            int slash_top = int.Parse(sSub[1].Trim().Replace("\r", "").Substring(0, s_number).Trim());
                            int slash_bottom = int.Parse(sSub[1].Trim().Replace("\r", "").Substring(s_number + 1).Trim());
                            if (D3Utility.CheckValidCode(strCode))
                            { 


                                  // Same expansion as the '|' branch: the code itself takes the
                                  // top part, its other details the bottom part.
                                  string str = strCode + "R";
                                  string[] s3d;
                                  s3d = D3Utility.GetDetail(str);

                                  foreach (string s3dd in s3d)
                                  {
                                      if (s3dd == strCode)
                                      {
                                          if (slash_top != 0)
                                          {
                                              // check in hot list
                                              if (CheckInHotCodes(s3dd))
                                              {
                                                  CodeAmountForSMS objCodeAmountForSMS = new CodeAmountForSMS();
                                                  objCodeAmountForSMS.code = s3dd;
                                                  objCodeAmountForSMS.amount = slash_top.ToString();
                                                  TmpHotList.Add(objCodeAmountForSMS);
                                              }
                                              else
                                              {
                                                  JObject objSend = JObject.FromObject(new { code = s3dd, amount = slash_top });
                                                  jArySend.Add(objSend);
                                              }
                                          }
                                      }
                                      else
                                      {
                                          if (slash_bottom != 0)
                                          {
                                              if (CheckInHotCodes(s3dd))
                                              {
                                                  CodeAmountForSMS objCodeAmountForSMS = new CodeAmountForSMS();
                                                  objCodeAmountForSMS.code = s3dd;
                                                  objCodeAmountForSMS.amount = slash_bottom.ToString();
                                                  TmpHotList.Add(objCodeAmountForSMS);
                                              }
                                              else
                                              {
                                                  JObject objSend = JObject.FromObject(new { code = s3dd, amount = slash_bottom });
                                                  jArySend.Add(objSend);
                                              }
                                          }
                                      }
                                  }
                            }
                        }
                        else
                        {
                            intAmount = int.Parse(sSub[1].Replace("\r", "").Trim());
                            if (D3Utility.CheckValidCode(strCode))
                            {
                                if (intAmount != 0)
                                {
                                    if (CheckInHotCodes(strCode))
                                    {
                                        CodeAmountForSMS objCodeAmountForSMS = new CodeAmountForSMS();
                                        objCodeAmountForSMS.code = strCode;
                                        objCodeAmountForSMS.amount = intAmount.ToString();
                                        TmpHotList.Add(objCodeAmountForSMS);
                                    }
                                    else
                                    {
                                        JObject objSend = JObject.FromObject(new { code = strCode, amount = intAmount });
                                        jArySend.Add(objSend);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Deferred hot entries are added last, in the order met; only non-zero amounts were
            // stored, so the zero test passes for each.
            foreach (CodeAmountForSMS s in TmpHotList)
            {
                intAmount = int.Parse(s.amount.ToString());
                if (intAmount != 0)
                {
                    JObject objSend = JObject.FromObject(new { code = s.code.Trim(), amount = intAmount })  ;
                    jArySend.Add(objSend); 
                }
            }
            return jArySend;
        }

        /// <summary>
        /// Parses text without '#', reading the block that starts at the first 000 and ends with
        /// the line holding the next 999, without its newline. Each line must contain '|'; its
        /// first two parts are read as desc-amount entries and further parts are ignored. Unlike
        /// PrepareSMS there is no TRI mapping, no slash split and no CheckValidCode test, and a
        /// non-hot entry is added even with amount 0, while hot entries with 0 are dropped in the
        /// final loop. Example: A-100|B-50 gives entries for the codes of A and B.
        /// </summary>
        private JArray PrepareSMSV2(string smsdata)
        {
            // A text without 000 makes IndexOf return -1 and Substring throw, which
            // InputSMSProcess catches; a missing 999 does the same two lines below.
            string PhTemp = smsdata.Substring(smsdata.IndexOf("000"));


            int FirstIndex = PhTemp.IndexOf("999");
            string PhTemp1 = PhTemp.Substring(FirstIndex);


            // If no newline follows 999, indexofNext is -1 and the slice also drops the character
            // just before 999, leaving that line out.
            int indexofNext = PhTemp1.IndexOf('\n');

            string parseTmp = PhTemp.Substring(0, FirstIndex + indexofNext);
            string[] parseData = parseTmp.Split('\n');
            string strCode = "";
            int intAmount = 0;
            int Price = 0;

            JArray jArySend = new JArray();
            TmpHotList = new List<CodeAmountForSMS>();

            //Note sms is 100-30-20-50 // r-eam
            // 30 30-12-21
            foreach (string s in parseData)
            {
                
                string[] sSub = s.Split('|');
                if (sSub.Count() > 1)
                {
                   
                    //Start First
                    string[] sss = sSub[0].Split('-');
                    if (sss.Count() > 1)
                    {
                        strCode = D3Utility.GetCodeFromMMDesc(sss[0].Trim());
                        // Price and intAmount get the same parsed value; a non-numeric amount
                        // throws here.
                        Price = intAmount = int.Parse(sss[1].Replace("\r", "").Trim());
                        if (CheckInHotCodes(strCode))
                        {
                            CodeAmountForSMS objCodeAmountForSMS = new CodeAmountForSMS();
                            objCodeAmountForSMS.code = strCode;
                            objCodeAmountForSMS.amount = Price.ToString();
                            TmpHotList.Add(objCodeAmountForSMS);
                        }
                        else
                        {
                            JObject objSend = JObject.FromObject(new { code = strCode, amount = Price });
                            jArySend.Add(objSend);
                        }
                    }
                    //End First
                    //Start Second 
                    sss = sSub[1].Split('-');
                    if (sss.Count() > 1)
                    {
                        strCode = D3Utility.GetCodeFromMMDesc(sss[0].Trim());
                        Price = intAmount = int.Parse(sss[1].Replace("\r", "").Trim());
                        if (CheckInHotCodes(strCode))
                        {
                            CodeAmountForSMS objCodeAmountForSMS = new CodeAmountForSMS();
                            objCodeAmountForSMS.code = strCode;
                            objCodeAmountForSMS.amount = Price.ToString();
                            TmpHotList.Add(objCodeAmountForSMS);
                        }
                        else
                        {
                            JObject objSend = JObject.FromObject(new { code = strCode, amount = Price });
                            jArySend.Add(objSend);
                        }
                    }
                    //End Second

                }
            }
            foreach (CodeAmountForSMS s in TmpHotList)
            {
                intAmount = int.Parse(s.amount.ToString());
                if (intAmount != 0)
                {
                    JObject objSend = JObject.FromObject(new { code = s.code.Trim(), amount = intAmount });
                    jArySend.Add(objSend);
                }
            }
            return jArySend;
        }
        /// <summary>
        /// Parses the same '#'-delimited text as PrepareSMS but, instead of returning JSON, puts
        /// each entry into txtCode and txtPrice and calls AddCurrentListForCustomer(false), adding
        /// rows straight to dgvCurrent. The grid is hidden while rows are added and shown again at
        /// the end. Slash amounts are kept only when both parts are non-zero and go into txtPrice
        /// as the whole top/bottom text. Hot entries are added after the rest, and the text boxes
        /// are cleared afterwards.
        /// </summary>
        private void PrepareSMSOLD(string smsdata)
        {
            string tmpData = smsdata;
            string phTmp = tmpData.Substring(tmpData.IndexOf('#') + 1);
            string parseTmp = phTmp.Substring(0, phTmp.IndexOf('#'));
            string[] parseData = parseTmp.Split('\n');
            string strCode = "";
            int intAmount = 0;
            TmpHotList = new List<CodeAmountForSMS>();
            dgvCurrent.Visible = false;

            //parse like by c# programmer
            //trying to fix to igoogle code - 9/3/2016
            foreach (string s in parseData)
            {
                string[] sSub = s.Split('-');
                if (sSub.Count() > 1)
                {
                    if (sSub[0] == "TRI")
                    {
                        strCode = "T";
                    }
                    else
                    {
                        strCode = D3Utility.GetCodeFromMMDesc(sSub[0]);
                    }
                    int s_number = sSub[1].Replace("\r", "").IndexOf("/");
                    if (s_number >= 0)
                    {
                        //has slash use / o be amounts for first and second of igoogle
                        int slash_top = int.Parse(sSub[1].Replace("\r", "").Substring(0, s_number));
                        int slash_bottom = int.Parse(sSub[1].Replace("\r", "").Substring(s_number + 1));
                        if (slash_top != 0 && slash_bottom != 0)
                        {
                            txtPrice.Text = sSub[1].Replace("\r", "");
                            txtCode.Text = strCode;
                            if (D3Utility.CheckValidCode(strCode))
                            {
                                // check in hot list
                                if (CheckInHotCodes(strCode))
                                {
                                    CodeAmountForSMS objCodeAmountForSMS = new CodeAmountForSMS();
                                    objCodeAmountForSMS.code = strCode;
                                    objCodeAmountForSMS.amount = txtPrice.Text;
                                    TmpHotList.Add(objCodeAmountForSMS);
                                }
                                else
                                {
                                    AddCurrentListForCustomer(false);
                                }
                            }
                        }
                    }
                    else
                    {
                        intAmount = int.Parse(sSub[1].Replace("\r", ""));
                        txtPrice.Text = intAmount.ToString();
                        txtCode.Text = strCode;
                        if (D3Utility.CheckValidCode(strCode))
                        {
                            if (intAmount != 0)
                            {
                                if (CheckInHotCodes(strCode))
                                {
                                    CodeAmountForSMS objCodeAmountForSMS = new CodeAmountForSMS();
                                    objCodeAmountForSMS.code = strCode;
                                    objCodeAmountForSMS.amount = txtPrice.Text;
                                    TmpHotList.Add(objCodeAmountForSMS);
                                }
                                else
                                {
                                    AddCurrentListForCustomer(false);
                                }
                            }
                        }
                    }
                }
            }
            foreach (CodeAmountForSMS s in TmpHotList)
            {
                txtCode.Text = s.code;
                txtPrice.Text = s.amount.ToString();
                AddCurrentListForCustomer(false);
            }
            txtCode.Text = "";
            txtPrice.Text = "";
            dgvCurrent.Refresh();
            dgvCurrent.Visible = true;
            // The #,##0 format prints 0 as 0 and 12500 as 12,500.
            txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,##0");
        }

        /// <summary>
        /// Opens frmSMSSend for the customer chosen in cboLstCustomer, only when its id is
        /// positive. comboSMSUsers is serialized and parsed back into a JArray, which needs it to
        /// serialize as a JSON array or JArray.Parse throws. A null SelectedValue throws at
        /// ToString.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            int customerid = int.Parse(cboLstCustomer.SelectedValue.ToString());
            if (customerid > 0)
            {
                JArray ja = JArray.Parse(Newtonsoft.Json.JsonConvert.SerializeObject(comboSMSUsers));
                jalbeRix.frmSMSSend objfrm = new frmSMSSend();
                objfrm.ShowDialog(ja, period, dimension, 0, customerid, Globals.httpClient);
            }
        }

        /// <summary>
        /// Opens voucher reprint for the chosen customer, with the same JArray conversion as
        /// button7_Click but no test that the id is positive.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            JArray ja = JArray.Parse(Newtonsoft.Json.JsonConvert.SerializeObject(comboSMSUsers));
            jalbeRix.frmReprintVoucher objfrm = new jalbeRix.frmReprintVoucher();
            int customerTeamID = int.Parse(cboLstCustomer.SelectedValue.ToString()); 
            objfrm.ShowDialog(ja, period, dimension, customerTeamID, lblTitle.Text, 0, Globals.httpClient);

        }

        /// <summary>
        /// dimension is set before Show, so it is in place when the new form loads.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            frmD2SalesCover objfrm = new frmD2SalesCover();
            objfrm.dimension = dimension;
            objfrm.Show();
        }

        private void txtLimit_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter starts UpdateLimit without awaiting it; other keys do nothing.
        /// </summary>
        private void txtLimit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Task T = UpdateLimit();
            }
        }

        private void dgvHot_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvLst_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvLst_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        /// <summary>
        /// Builds ledger SMS text from the rows of dgvLedger and shows it in frmSMSLedger as a
        /// modal dialog.
        /// </summary>
        private void cmdLedgerSMS_Click(object sender, EventArgs e)
        {
            jalbeRix.frmSMSLedger objfrm = new jalbeRix.frmSMSLedger();
            objfrm.ShowDialog(General.PrepareSMSForLedger(dgvLedger, "", "Ledger"), 2, "Ledger SMS");

        }

        private void cboLstCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// F9 runs the same finish-entry logic as the save button.
        /// </summary>
        private void frmD2SalesAgent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
            {
                button3_Click(null, null);
            }
        }

        /// <summary>
        /// Enter in the code filter box runs the list refresh.
        /// </summary>
        private void txtLstCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdLstRefresh_Click(null, null);
            }
        }

        private void txtLstCode_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any tab after the first starts LoadSalesListForCustomer; returning to the first tab
        /// loads nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex > 0)
            {
                Task t = LoadSalesListForCustomer();
            }
        }

        private void txtRemark_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Enter in the remark moves focus back to the code box for the next entry.
        /// </summary>
        private void txtRemark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtCode.Focus();
            }
        }

        /// <summary>
        /// Opens frm3D2SalesAgent non-modally, only when the user's UserD32Access flag equals 1.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (User.UserD32Access == 1)
            {
                frm3D2SalesAgent frm = new frm3D2SalesAgent();
                frm.Show();
            }
        }

        /// <summary>
        /// Opens frm3D3SalesAgent as a modal dialog, only when the user's UserD33Access flag equals
        /// 1.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (User.UserD33Access == 1)
            {
                frm3D3SalesAgent frm = new frm3D3SalesAgent();
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Shows frmBlock modally and reloads the admin lists after it closes, so changes made
        /// there appear here.
        /// </summary>
        private void cmdBlock_Click(object sender, EventArgs e)
        {

            frmBlock objHot = new frmBlock();
            objHot.ShowDialog(dimension, 1);
            Task t = LoadAdminLists();


        }

        /// <summary>
        /// Starts a new voucher without printing or SMS, using the same reset steps as the end of
        /// button3_Click's voucher path, with RefNo cleared first.
        /// </summary>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            RefNo = "";
            ClearForNewSave();

            Task t = GetInitFormData();
        }

        /// <summary>
        /// Opens ledger input for the logged-in user, not the customer chosen in the list, then
        /// reloads the admin lists once the dialog closes; comboUsers is turned into a JArray the
        /// same way as in button7_Click.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            int customerid = User.Userunkid;
            if (customerid > 0) { 
            JArray ja = JArray.Parse(Newtonsoft.Json.JsonConvert.SerializeObject(comboUsers));
            frm3DLedgerInput objfrm = new frm3DLedgerInput();
            objfrm.ShowDialog(ja, period, dimension, customerid, lblTitle.Text, customer);
            Task t = LoadAdminLists();

            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it exists; base.Dispose runs
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
