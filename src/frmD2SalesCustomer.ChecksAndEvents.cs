/*
 * Runs the running checks and UI events of the customer sales entry form. Rows typed into
 * dgvCurrent are checked against the hot-code grid dgvHot and the ledger grid dgvLedger, and are
 * priced and totalled from the grid cells. Pasted SMS text is parsed into a JSON array of
 * code/amount pairs, and record deletions are posted to the server. Code entry runs from
 * txtCode_KeyDown (validate, then focus price) to txtPrice_KeyDown (which calls SaveIt).
 * SaveProcess prints, copies an SMS text to the clipboard, resets the form with ClearForNewSave
 * and reloads it with GetInitFormData. The hot checks share the fields CurrentHotList and
 * CurrentSalesList, so the sums that read them see whatever those lists held when last rebuilt.
 */
using jalbeRix.View;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmD2SalesCustomer : Form
    {
        /// <summary>
        /// Sums the colCurrentPrice cells (price, not amount) of dgvCurrent rows that relate to
        /// code. If GetQty(code) exceeds 1, every element of GetDetail(code) is matched against
        /// every row, so one row can be counted once per element it matches. Example: code details
        /// {A,B}, a multi row whose details hold both A and B at price 50 adds 100, and a single
        /// row "A" at price 100 adds another 100.
        /// </summary>
        double GetSumAmountCurrentList(string code)
        {
            double tmpAmount = 0;
            string curCode = "";

            int tmpQty = D2Utility.GetQty(code);
            if (tmpQty > 1)
            {
                string[] tmpCodes = D2Utility.GetDetail(code);
                foreach (var item in tmpCodes)
                {
                    foreach (DataGridViewRow row1 in dgvCurrent.Rows)
                    {
                        // Every row must have its code and price cells filled: a null Value throws
                        // NullReferenceException, and a non-numeric price throws FormatException
                        // from double.Parse.
                        curCode = row1.Cells["colCurrentCode"].Value.ToString();
                        int tmpR = D2Utility.GetQty(curCode);
                        if (tmpR > 1)
                        {
                            string[] tmpCodes1 = D2Utility.GetDetail(curCode);
                            if (SearchCode(tmpCodes1, item))
                            {
                                double pAmount = double.Parse(row1.Cells["colCurrentPrice"].Value.ToString());
                                tmpAmount += pAmount;
                            }
                        }
                        else
                        {
                            if (curCode == item)
                            {
                                double pAmount = double.Parse(row1.Cells["colCurrentPrice"].Value.ToString());
                                tmpAmount += pAmount;
                            }
                        }
                    }
                }

            }
            else
            {
                // Single-code case: each row adds its price once, either when its own detail list
                // contains code or when its code equals code exactly.
                foreach (DataGridViewRow row1 in dgvCurrent.Rows)
                {
                    curCode = row1.Cells["colCurrentCode"].Value.ToString();
                    int tmpR = D2Utility.GetQty(curCode);
                    if (tmpR > 1)
                    {
                        string[] tmpCodes = D2Utility.GetDetail(curCode);
                        if (SearchCode(tmpCodes, code))
                        {
                            double pAmount = double.Parse(row1.Cells["colCurrentPrice"].Value.ToString());
                            tmpAmount += pAmount;
                        }


                    }
                    else
                    {
                        if (curCode == code)
                        {
                            double pAmount = double.Parse(row1.Cells["colCurrentPrice"].Value.ToString());
                            tmpAmount += pAmount;
                        }
                    }
                }
            }

            return tmpAmount;
        }

        /// <summary>
        /// Sums the colCurrentAmount cells and, as a side effect, refreshes AvalBalance and the
        /// balance label. Callers use it both for the total text and to keep the limit display
        /// current.
        /// </summary>
        double GetSumAmountCurrentList()
        {
            double tmpAmount = 0;
            foreach (DataGridViewRow row1 in dgvCurrent.Rows)
            {
                double pAmount = double.Parse(row1.Cells["colCurrentAmount"].Value.ToString());
                tmpAmount += pAmount;
            }

            // The limit is shown only for users with a debit flag or a credit limit. Example:
            // CusAvalBalance 50000 and rows of 1000 and 2500 give AvalBalance 46500, shown as
            // "Limit : 46,500".
            if (User.DebitUser != 0 || User.UserCreditLimit != 0)
            {
                AvalBalance = CusAvalBalance - tmpAmount;
                lblBalance.Text = "Limit : " + AvalBalance.ToString("#,##0");
            }
            else
            {
                lblBalance.Text = "";
            }

            return tmpAmount;
        }
        
        /// <summary>
        /// Scrolls the grid the least amount needed to bring rowToShow into view. An index outside
        /// 0..RowCount-1 is ignored, and a row that is already visible causes no scroll.
        /// </summary>
        private static void EnsureVisibleRow(DataGridView view, int rowToShow)
        {

            if (rowToShow >= 0 && rowToShow < view.RowCount)
            {
                // DisplayedRowCount(false) counts only fully shown rows. Example: 10 visible rows
                // starting at 5 and rowToShow 20 gives a new first row of 20 - 10 + 1 = 11, so
                // rows 11 to 20 are shown.
                int countVisible = view.DisplayedRowCount(false);
                int firstVisible = view.FirstDisplayedScrollingRowIndex;

                if (rowToShow < firstVisible)
                {
                    // for rows above the visible area, the
                    // row indicated by rowTpShow will be the first visible row
                    view.FirstDisplayedScrollingRowIndex = rowToShow;

                }
                else if (rowToShow >= firstVisible + countVisible)
                {
                    // for rows below the visible area, the row indicated by rowToShow
                    // will be the last visible row
                    view.FirstDisplayedScrollingRowIndex = rowToShow - countVisible + 1;
                }
            }
        }

        private void frmD2Sales_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Finishes the current voucher. It prints if requested, builds the SMS text from PrintData
        /// and RefNo, optionally opens an SMS app picker, then clears the grid and RefNo and
        /// reloads the form data. The order matters: printing and the SMS text both read RefNo and
        /// PrintData before they are reset.
        /// </summary>
        private void SaveProcess()
        {
            if (chkPrintVoucher.Checked)
            {
                // Both two-column slip sizes use the V2 layout. Every other paper size uses
                // PrintVoucher.
                if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p3_5inchwith2Column || PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inchwith2Column)
                {
                    PrintVoucherV2(PrintData, RefNo, txtRemark.Text);
                }
                else
                {
                    PrintVoucher(PrintData, RefNo, txtRemark.Text);
                }
            }

            double.TryParse(txtCurrentTotal.Text.ToString(), out double TotalAmount);

            // The timestamp is local machine time and is passed into the SMS text.
            string dateTimeStamp = DateTime.Now.ToString("dd/MM/yyyy HH:mm tt");

            string smsMsg = General.PrepareSMSForVoucher(dimension, dateTimeStamp, RefNo, PrintData, 0, PeriodType, "");
            // The SMS text is copied to the clipboard whether or not chkSMS is ticked.
            // Clipboard.SetText throws if the text is null or empty, which would stop the method
            // before the form is cleared.
            Clipboard.SetText(smsMsg);

            if (chkSMS.Checked)
            {
                // The dialog is modal, so the clearing below waits until the picker is closed.
                frmSelectSMSApps frmSMSApps = new frmSelectSMSApps();
                frmSMSApps.MyPhoneNumber = customer.PhoneNo;
                frmSMSApps.MyMessage = smsMsg;
                frmSMSApps.ShowDialog();
            }


            // ClearForNewSave empties dgvCurrent and resets flagsave and InputSMS, so the next
            // Return in the price box can save again.
            ClearForNewSave();
            RefNo = "";

            // The reload task is not awaited; the handler returns while GetInitFormData is still
            // running, and its exceptions are not observed here.
            var dTask = GetInitFormData();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // An empty grid makes the button do nothing.
            if (dgvCurrent.Rows.Count > 0)
            {
                SaveProcess();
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
            // Runs on every tick; the returned text is empty once the period has ended.
            lblCountDownTimer.Text = CoundDownTimer();
        }

        /// <summary>
        /// Builds the remaining-time text up to PeriodEndTime and closes entry when that time is
        /// reached. "Now" is converted to the Windows time zone id "Myanmar Standard Time";
        /// FindSystemTimeZoneById throws TimeZoneNotFoundException if the machine lacks it.
        /// Example: 1 day 2 h 3 min 0 s left gives "01 Days :02 : 03 : 00".
        /// </summary>
        string CoundDownTimer()
        {
            DateTime dtMMTime = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time"));
            TimeSpan ts = PeriodEndTime.Subtract(dtMMTime);
            int days = ts.Days;
            int hours = ts.Hours;
            int minutes = ts.Minutes;
            int seconds = ts.Seconds;

            string daysFormat = "";
            string hoursFormat = "00";
            string minutesFormat = "00";
            string secondsFormat = "00";

            // Each part is formatted only when positive. After the end time the parts of a
            // negative TimeSpan are negative, so they show as "00" or, for days, as nothing.
            if (days > 0)
            {
                daysFormat = days.ToString("00") + " Days :";
            }
            if (hours > 0)
            {
                hoursFormat = hours.ToString("00");
            }
            if (minutes > 0)
            {
                minutesFormat = minutes.ToString("00");
            }
            if (seconds > 0)
            {
                secondsFormat = seconds.ToString("00");
            }
            string str = "";
            str = daysFormat + hoursFormat + " : " + minutesFormat + " : " + secondsFormat;
            // Triggers once all whole-unit parts are zero or less. This includes the last fraction
            // of a second, because ts.Seconds truncates (0.4 s left gives Seconds 0).
            if (days <= 0 && hours <= 0 && minutes <= 0 && seconds <= 0)
            {
                // Pending unsaved rows are discarded and the admin lists reloaded (not awaited)
                // before the entry tab is removed. With no rows, only the tab is removed. In both
                // cases the timer is stopped so this runs once.
                if (dgvCurrent.Rows.Count > 0)
                {
                    ClearForNewSave();

                    var dTask2 = LoadAdminLists();
                    tabControl1.TabPages.Remove(tabEntry);
                    timer1.Enabled = false;
                    str = "";
                }
                else
                {
                    tabControl1.TabPages.Remove(tabEntry);
                    timer1.Enabled = false;
                    str = "";
                }
            }


            return str;


        }

        /// <summary>
        /// Opens or refreshes the ledger window for the current dimension, period and PeriodType.
        /// Globals.LGFormat 0 selects frm2DLedger and any other value selects frm2DLedgerNew. If
        /// any instance of that type is open, the stored field is updated and refreshed instead of
        /// opening another window. SarLedgerOnly is set to 0 on every path.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            if (Globals.LGFormat == 0)
            {
                if (Application.OpenForms.OfType<frm2DLedger>().Any())
                {
                    frm2dledger.Dimension = dimension;
                    frm2dledger.Period = period;
                    frm2dledger.PeriodType = PeriodType;
                    frm2dledger.SarLedgerOnly = 0;
                    frm2dledger.RefreshList();
                }
                else
                {
                    frm2dledger = new frm2DLedger();
                    // Places a new window at the top of the primary screen's working area, its
                    // left edge 1220 pixels in from the right edge (566 for the other layout
                    // below).
                    frm2dledger.DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - 1220, 0);
                    frm2dledger.Dimension = dimension;
                    frm2dledger.Period = period;
                    frm2dledger.PeriodType = PeriodType;
                    frm2dledger.SarLedgerOnly = 0;
                    frm2dledger.Show();
                }
            }
            else
            {
                if (Application.OpenForms.OfType<frm2DLedgerNew>().Any())
                {
                    frm2dldgernew.Dimension = dimension;
                    frm2dldgernew.Period = period;
                    frm2dldgernew.PeriodType = PeriodType;
                    frm2dldgernew.SarLedgerOnly = 0;
                    frm2dldgernew.RefreshList();
                }
                else
                {
                    frm2dldgernew = new frm2DLedgerNew();
                    frm2dldgernew.DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - 566, 0);
                    frm2dldgernew.Dimension = dimension;
                    frm2dldgernew.Period = period;
                    frm2dldgernew.PeriodType = PeriodType;
                    frm2dldgernew.SarLedgerOnly = 0;
                    frm2dldgernew.Show();
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {

            // The reload task is not awaited, so the click returns immediately.
            var dTask = LoadAdminLists();

        }

        #region CheckPercentLimit

       
        /// <summary>
        /// Decides whether the non-hot sales are large relative to the biggest hot-code total. It
        /// rebuilds CurrentHotList from dgvCurrent, but it reads CurrentSalesList as last built by
        /// getCurrentSalesList. It returns true only when CustomerHotBreak is 0 and the rounded
        /// ratio reaches CustomerHotPercent; when CustomerHotBreak is nonzero it returns false.
        /// </summary>
        bool checkHotAmountInCurrentList()
        {
            bool tmpFlagBreak = false;
            CodeAmount tmpCodeAmount = new CodeAmount();
            GetHotCurrentList();

            tmpCodeAmount = GetMaxHotCodeAmount();

            // amount without hot.
            double curSumAmount = GetSumAmountWithoutHotCurrentList();
            // total without hot amount
            double curSalesAmount = GetSalesAmountWithoutHot();

            double breakPercent = 0;

            if (customer.CustomerHotBreak == 0)
            {
                // Example: non-hot current 9000 plus non-hot ledger 3000 against a largest hot
                // total of 2000 gives 6, which is true if CustomerHotPercent is 5. Math.Round with
                // 0 digits rounds halves to even (2.5 becomes 2). A zero hot total gives Infinity
                // for a positive sum (true) and NaN for 0/0 (false).
                breakPercent = Math.Round((curSumAmount + curSalesAmount) / tmpCodeAmount.amount, 0);

                if (breakPercent >= customer.CustomerHotPercent)
                {
                    tmpFlagBreak = true;
                }
            }
            else
            {

                if (customer.CustomerHotBreak >= tmpCodeAmount.amount)
                {
                    tmpFlagBreak = false;
                }
            }


            return tmpFlagBreak;
        }

        /// <summary>
        /// Finds the hot code with the largest combined amount: its sum in CurrentHotList plus its
        /// colHotAmount from dgvHot. The strict comparison keeps the first of equal totals. If the
        /// list is empty or every total is 0 or less, a fresh CodeAmount is returned with its
        /// fields untouched.
        /// </summary>
        CodeAmount GetMaxHotCodeAmount()
        {
            CodeAmount tmpMaxCodeAmount = new CodeAmount();
            double tmpMaxAmount = 0;
            double tmpCurAmount = 0;
            foreach (CodeAmount cAmount in CurrentHotList)
            {
                tmpCurAmount = GetHotAmount(cAmount.code);
                if (tmpMaxAmount < cAmount.amount + tmpCurAmount)
                {
                    tmpMaxCodeAmount.code = cAmount.code;
                    tmpMaxCodeAmount.amount = cAmount.amount + tmpCurAmount;
                    tmpMaxAmount = cAmount.amount + tmpCurAmount;
                }
            }

            return tmpMaxCodeAmount;
        }

        /// <summary>
        /// Rebuilds CurrentSalesList from dgvCurrent, skipping the row whose index equals
        /// ExludeIndex. Pass an index no row has (such as -1) to include every row. Each row needs
        /// numeric price and amount cells, or double.Parse throws.
        /// </summary>
        void getCurrentSalesList(int ExludeIndex)
        {
            CurrentSalesList = new List<CodePriceAmount>();

            CodePriceAmount tmpCodePriceAmount = new CodePriceAmount();

            foreach (DataGridViewRow dr in dgvCurrent.Rows)
            {
                if (dr.Index != ExludeIndex)
                {
                    tmpCodePriceAmount = new CodePriceAmount();

                    tmpCodePriceAmount.code = dr.Cells["colCurrentCode"].Value.ToString();
                    tmpCodePriceAmount.price = double.Parse(dr.Cells["colCurrentPrice"].Value.ToString());
                    tmpCodePriceAmount.amount = double.Parse(dr.Cells["colCurrentAmount"].Value.ToString());

                    CurrentSalesList.Add(tmpCodePriceAmount);
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on the code of an entry already in CurrentHotList.
        /// </summary>
        bool CheckInCurrentHotList(string code)
        {
            bool tmpFlg = false;
            foreach (CodeAmount item in CurrentHotList)
            {
                if (item.code == code)
                {
                    tmpFlg = true;
                    break;
                }
            }
            return tmpFlg;
        }

        /// <summary>
        /// Adds amount to the first CurrentHotList entry with this code. Assigning a field through
        /// the foreach variable compiles only for a class, so the change lands in the list's own
        /// entry.
        /// </summary>
        void SumCodeAmountInCurrentHotList(string code, double amount)
        {
            foreach (CodeAmount item in CurrentHotList)
            {
                if (item.code == code)
                {
                    item.amount += amount;
                    break;
                }
            }
        }

        /// <summary>
        /// Adds price to CurrentHotList for each hot part of code: every hot element of GetDetail
        /// when GetQty exceeds 1, or code itself otherwise. The price is added per element, not
        /// multiplied by quantity. Example: details {12,21}, price 500, both hot gives +500 to
        /// each.
        /// </summary>
        double AddHotCodeAmountToList(string code, double price)
        {
            double tmpAmount = 0;

            int tmpQty = D2Utility.GetQty(code);
            string[] tmpCodes = D2Utility.GetDetail(code);
            double tmpDelAmount = 0;
            // A quantity below 1 is treated as 1, so such codes take the single-code branch.
            if (tmpQty < 1)
            {
                tmpQty = 1;
            }

            if (tmpQty > 1)
            {
                foreach (var item in tmpCodes)
                {
                    if (CheckInHotCodes(item))
                    {
                        if (CheckInCurrentHotList(item))
                        {
                            SumCodeAmountInCurrentHotList(item, price);
                        }
                        else
                        {
                            CodeAmount additem = new CodeAmount();
                            additem.code = item;
                            additem.amount = price;
                            CurrentHotList.Add(additem);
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
                        CodeAmount additem = new CodeAmount();
                        additem.code = code;
                        additem.amount = price;
                        CurrentHotList.Add(additem);
                    }
                }
            }

            return tmpAmount;
        }

        /// <summary>
        /// Returns the row total minus the share that falls on hot codes: price times quantity,
        /// less one price per hot element. Example: quantity 4, price 100, one hot element gives
        /// 400 - 100 = 300. A single hot code gives 0.
        /// </summary>
        double GetCodeAmountWithoutHot(string code, double price)
        {
            double tmpAmount = 0;

            int tmpQty = D2Utility.GetQty(code);
            string[] tmpCodes = D2Utility.GetDetail(code);
            double tmpDelAmount = 0;
            if (tmpQty < 1)
            {
                tmpQty = 1;
            }

            if (tmpQty > 1)
            {
                foreach (var item in tmpCodes)
                {
                    if (CheckInHotCodes(item))
                    {
                        tmpDelAmount += price;
                    }
                }
            }
            else
            {
                if (CheckInHotCodes(code))
                {
                    tmpDelAmount += price;
                }
            }
            tmpAmount = (price * tmpQty) - tmpDelAmount;

            return tmpAmount;
        }

        /// <summary>
        /// Reads CurrentSalesList as last built by getCurrentSalesList, not the live grid, so that
        /// method must run first for current figures.
        /// </summary>
        double GetSumAmountWithoutHotCurrentList()
        {
            double tmpAmount = 0;

            foreach (CodePriceAmount item in CurrentSalesList)
            {
                double tmpCurAmount = GetCodeAmountWithoutHot(item.code, item.price);
                tmpAmount += tmpCurAmount;
            }

            return tmpAmount;
        }


        /// <summary>
        /// Adds every colCurrentAmount in dgvCurrent and every colLedgerAmount in dgvLedger. Both
        /// columns must hold numeric text.
        /// </summary>
        double GetTotalSalesAmount()
        {
            double tmpAmount = 0;
            double tmpSAmount = 0;
            foreach (DataGridViewRow curDataRow in dgvCurrent.Rows)
            {
                tmpSAmount += double.Parse(curDataRow.Cells["colCurrentAmount"].Value.ToString());
            }

            foreach (DataGridViewRow curDataRow in dgvLedger.Rows)
            {

                tmpAmount += double.Parse(curDataRow.Cells["colLedgerAmount"].Value.ToString());

            }

            return tmpAmount + tmpSAmount;

        }

        /// <summary>
        /// Starts CurrentHotList empty on each call, so amounts never pile up across calls. Each
        /// dgvCurrent row contributes its unit price through AddHotCodeAmountToList.
        /// </summary>
        void GetHotCurrentList()
        {
            CurrentHotList = new List<CodeAmount>();
            foreach (DataGridViewRow curDataRow in dgvCurrent.Rows)
            {
                AddHotCodeAmountToList(curDataRow.Cells["colCurrentCode"].Value.ToString(), double.Parse(curDataRow.Cells["colCurrentPrice"].Value.ToString()));
            }
        }
        #endregion

        private void dgvCurrent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the action column deletes. Rows with an empty code are ignored.
            if (e.ColumnIndex == dgvCurrent.Columns["colCurrentAction"].Index)
            {
                if (dgvCurrent.Rows[e.RowIndex].Cells["colCurrentCode"].Value.ToString() != "")
                {

                    // The last row can be dropped directly. If it has no colCurrentUnkid it exists
                    // only in the grid, so it is removed locally, the serial numbers are redone
                    // and the total and balance are recomputed. Otherwise the server deletes it
                    // and the grid is reloaded from the reply.
                    if (e.RowIndex == dgvCurrent.RowCount - 1)
                    {
                        if (dgvCurrent.Rows[e.RowIndex].Cells["colCurrentUnkid"].Value == null)
                        {
                            dgvCurrent.Rows.RemoveAt(e.RowIndex);
                            AddSrNoInCurrentList();
                            dgvCurrent.Refresh();
                            // The "#,###" format turns a zero total into an empty string, so an
                            // emptied grid shows a blank total.
                            txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,###");
                        }
                        else
                        {
                            int tmpCurrentUnkid = int.Parse(dgvCurrent.Rows[e.RowIndex].Cells["colCurrentUnkid"].Value.ToString());
                            var task = DeleteRecord(tmpCurrentUnkid);
                        }
                    }
                    else
                    {
                        // A row above the last can be deleted only when no later row holds a hot
                        // code. Otherwise the message is shown and nothing is sent.
                        if (!CheckHotinLowerList(e.RowIndex))
                        {

                            int tmpCurrentUnkid = int.Parse(dgvCurrent.Rows[e.RowIndex].Cells["colCurrentUnkid"].Value.ToString());
                            var task = DeleteRecord(tmpCurrentUnkid);
                        }
                        else
                        {
                            MessageBox.Show("လက်ရှိအရောင်းစာရင်းထဲတွင် ဟော့ဂဏန်းရှိနေပါသဖြင့် ဖျက်၍မရနိုင်ပါ။ ဟော့ဂဏန်းကို အရင်ဖျက်ပါ..");
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Scans only rows with an index greater than StartIndex and stops at the first hot code.
        /// The last row, or any index at or beyond it, yields false.
        /// </summary>
        bool CheckHotinLowerList(int StartIndex)
        {
            bool tmpFlagHot = false;
            foreach (DataGridViewRow dr in dgvCurrent.Rows)
            {
                if (dr.Index > StartIndex)
                {
                    string tmpCode = dr.Cells["colCurrentCode"].Value.ToString();
                    if (CheckInHotCodes(tmpCode))
                    {
                        tmpFlagHot = true;
                        break;
                    }
                }
            }
            return tmpFlagHot;
        }

        /// <summary>
        /// Renumbers colCurrentSrNo from 1 in grid order, so numbers stay gapless after a removal.
        /// </summary>
        void AddSrNoInCurrentList()
        {
            int i = 0;
            foreach (DataGridViewRow dr in dgvCurrent.Rows)
            {
                i = i + 1;
                dr.Cells["colCurrentSrNo"].Value = i;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            frmHot frmHot = new frmHot();
            // Shows the hot-code dialog modally for the current dimension.
            frmHot.ShowDialog(dimension, 1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            frmShortcut frmShortcut = new frmShortcut();
            // Opened without ShowDialog, so several shortcut windows can be open at once.
            frmShortcut.Show();
        }

        /// <summary>
        /// Takes pasted SMS text from a modal dialog, turns it into a JSON array with PrepareSMS
        /// and hands that to SaveSMS, whose task is not awaited. The try block catches only
        /// exceptions thrown before SaveSMS returns its task, such as a FormatException from
        /// PrepareSMS on a non-numeric amount. Such exceptions are swallowed after the cursor is
        /// reset, so nothing is saved.
        /// </summary>
        private void InputSMSProcess()
        {
            frmSMSInput frmSMS = new frmSMSInput();
            string smsData = frmSMS.ShowDialog(cboCustomer.Text, dimension);

            if (smsData != "")
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {

                    var jarr = PrepareSMS(smsData);

                    var dGetNewVoucher = SaveSMS(jarr);

                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    dgvCurrent.Cursor = Cursors.Default;
                }
            }
            else
            {
                // A cancelled or empty dialog result clears the SMS mode set by button6_Click.
                InputSMS = false;
            }
            Cursor.Current = Cursors.Default;
            dgvCurrent.Cursor = Cursors.Default;
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Runs only when a member has been chosen; the combo's prompt text blocks it. flagsave
            // is cleared so a save can follow.
            if (cboCustomer.Text != "Select Member")
            {
                InputSMS = true;
                flagsave = false;
                InputSMSProcess();
            }
        }

        /// <summary>
        /// Parses the text between the first and second '#' into {D2, NUM} objects. Text with fewer
        /// than two '#' makes the second Substring throw ArgumentOutOfRangeException. Lines are
        /// split on '\n'. A line with '|' after its first character holds several "desc-amount"
        /// pieces, and any other line is one piece. Amounts for hot codes are held in TmpHotList
        /// and added after all other entries.
        /// </summary>
        private JArray PrepareSMS(string smsdata)
        {
            string ss = smsdata;
            // IndexOf returns -1 when there is no '#', so this Substring keeps the whole text and
            // the next line then throws.
            string tmpTxt = ss.Substring(ss.IndexOf('#') + 1);
            string strSMSData = tmpTxt.Substring(0, tmpTxt.IndexOf('#'));

            string[] tmpStr = strSMSData.Split('\n');

            string code = "";
            int price = 0;
            JArray jr = new JArray();
            foreach (string item in tmpStr)
            {
                // A '|' at position 0 does not count, so such a line goes to the single-piece
                // branch below.
                if (item.IndexOf('|') > 0)
                {
                    string[] itemLine = item.Trim().Split('|');
                    code = "";
                    price = 0;
                    foreach (var item1 in itemLine)
                    {
                        string[] desc_amount = item1.Trim().Split('-');
                        if (desc_amount.Count() > 1)
                        {
                            // Only the first two '-' pieces are read; any further pieces are
                            // ignored. The description is mapped to a code by two lookups in
                            // D2Utility.
                            code = D2Utility.GetCodeFromMMDesc(D2Utility.GetSMSDescToCode(desc_amount[0].Trim()));
                            //// section for ပါဝါ
                            int inPower = desc_amount[1].Trim().Replace("\r", "").IndexOf("/");
                            // An amount of the form "a/b" assigns a to the code itself and b to
                            // the other elements of GetDetail(code + "R"). Example: "desc-200/100"
                            // gives the code 200 and each other element 100. Zero on either side
                            // skips that side.
                            if (inPower >= 0)
                            {
                                int numDrop = int.Parse(desc_amount[1].Trim().Replace("\r", "").Substring(0, inPower).Trim());
                                int numCut = int.Parse(desc_amount[1].Trim().Replace("\r", "").Substring(inPower + 1).Trim());

                                if (D2Utility.CheckValidCodeForSMS(code))
                                {
                                    string tmpCode = code + "R";
                                    string[] codes = D2Utility.GetDetail(tmpCode);
                                    foreach (var item2 in codes)
                                    {
                                        if (item2 == code)
                                        {
                                            if (numDrop != 0)
                                            {
                                                // Hot codes are held back in TmpHotList so that they
                                                // appear after every non-hot entry in the array.
                                                if (CheckInHotCodes(item2))
                                                {
                                                    CodeAmount tmpHitem = new CodeAmount();
                                                    tmpHitem.code = item2;
                                                    tmpHitem.amount = numDrop;
                                                    TmpHotList.Add(tmpHitem);
                                                }
                                                else
                                                {
                                                    JObject obj = JObject.FromObject(new { D2 = item2, NUM = numDrop }); ;
                                                    jr.Add(obj);
                                                }

                                            }
                                        }
                                        else
                                        {
                                            if (numCut != 0)  // for add r
                                            {
                                                if (CheckInHotCodes(item2))
                                                {
                                                    CodeAmount tmpHitem = new CodeAmount();
                                                    tmpHitem.code = item2;
                                                    tmpHitem.amount = numCut;
                                                    TmpHotList.Add(tmpHitem);
                                                }
                                                else
                                                {
                                                    JObject obj = JObject.FromObject(new { D2 = item2, NUM = numCut });
                                                    jr.Add(obj);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            else
                            {
                                price = int.Parse(desc_amount[1].ToString().Trim());

                                // Trim also strips a trailing '\r' from Windows line endings, so
                                // int.Parse sees only the digits.
                                price = int.Parse(desc_amount[1].Trim());
                                // With UserNalRUseStatus 1, codes that CheckRCode accepts are
                                // halved with integer division: 1001 becomes 500.
                                if (User.UserNalRUseStatus == 1)
                                {
                                    if (D2Utility.CheckRCode(code))
                                    {
                                        price = price / 2;
                                    }
                                }
                                // Invalid codes and zero amounts add nothing to the array.
                                if (D2Utility.CheckValidCodeForSMS(code))
                                {
                                    if (price != 0)
                                    {
                                        if (CheckInHotCodes(code))
                                        {
                                            CodeAmount tmpHitem = new CodeAmount();
                                            tmpHitem.code = code;
                                            tmpHitem.amount = price;
                                            TmpHotList.Add(tmpHitem);
                                        }
                                        else
                                        {
                                            JObject obj = JObject.FromObject(new { D2 = code, NUM = price });
                                            jr.Add(obj);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Same parsing as the '|' branch above, applied to a whole line as one piece.
                    string[] msg = item.Split('-');
                    if (msg.Count() > 1)
                    {
                        code = D2Utility.GetCodeFromMMDesc(D2Utility.GetSMSDescToCode(msg[0].Trim()));
                        //// section for ပါဝါ
                        int inPower = msg[1].Trim().Replace("\r", "").IndexOf("/");
                        if (inPower >= 0)
                        {
                            int numDrop = int.Parse(msg[1].Trim().Replace("\r", "").Substring(0, inPower).Trim());
                            int numCut = int.Parse(msg[1].Trim().Replace("\r", "").Substring(inPower + 1).Trim());

                            if (D2Utility.CheckValidCodeForSMS(code))
                            {
                                string tmpCode = code + "R";
                                string[] codes = D2Utility.GetDetail(tmpCode);
                                foreach (var item2 in codes)
                                {
                                    if (item2 == code)
                                    {
                                        if (numDrop != 0)
                                        {
                                            if (CheckInHotCodes(item2))
                                            {
                                                CodeAmount tmpHitem = new CodeAmount();
                                                tmpHitem.code = item2;
                                                tmpHitem.amount = numDrop;
                                                TmpHotList.Add(tmpHitem);
                                            }
                                            else
                                            {
                                                JObject obj = JObject.FromObject(new { D2 = item2, NUM = numDrop }); ;
                                                jr.Add(obj);
                                            }

                                        }
                                    }
                                    else
                                    {
                                        if (numCut != 0) // for add r
                                        {
                                            if (CheckInHotCodes(item2))
                                            {
                                                CodeAmount tmpHitem = new CodeAmount();
                                                tmpHitem.code = item2;
                                                tmpHitem.amount = numCut;
                                                TmpHotList.Add(tmpHitem);
                                            }
                                            else
                                            {
                                                JObject obj = JObject.FromObject(new { D2 = item2, NUM = numCut });
                                                jr.Add(obj);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        else
                        {
                            price = int.Parse(msg[1].ToString().Trim());
                            if (User.UserNalRUseStatus == 1)
                            {
                                if (D2Utility.CheckRCode(code))
                                {
                                    price = price / 2;
                                }
                            }
                            if (D2Utility.CheckValidCodeForSMS(code))
                            {
                                if (price != 0)
                                {
                                    if (CheckInHotCodes(code))
                                    {
                                        CodeAmount tmpHitem = new CodeAmount();
                                        tmpHitem.code = code;
                                        tmpHitem.amount = price;
                                        TmpHotList.Add(tmpHitem);
                                    }
                                    else
                                    {
                                        JObject obj = JObject.FromObject(new { D2 = code, NUM = price });
                                        jr.Add(obj);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            // This method does not clear TmpHotList; it appends whatever the list holds when the
            // loop runs.
            foreach (CodeAmount hitem in TmpHotList)
            {
                // The amounts in TmpHotList were stored from ints, so their text has no decimals
                // and int.Parse accepts it.
                price = int.Parse(hitem.amount.ToString());

                if (price != 0)
                {
                    JObject obj = JObject.FromObject(new { D2 = hitem.code.Trim(), NUM = price });
                    jr.Add(obj);
                }
            }
            return jr;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // The SMS user list is round-tripped through JSON text to get a JArray for the dialog.
            JArray jr = JArray.Parse(JsonConvert.SerializeObject(comboSMSUsers));
            frmSMSSend frmSMSSend = new frmSMSSend();
            // cboLstCustomer must have a selected value; a null SelectedValue throws here.
            int CustomerUnkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
            frmSMSSend.ShowDialog(jr, period, dimension, PeriodType, CustomerUnkid, Globals.httpClient);
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            JArray jr = JArray.Parse(JsonConvert.SerializeObject(comboSMSUsers));
            frmReprintVoucher frmReprintVoucher = new frmReprintVoucher();
            // Same customer requirement as the SMS send dialog above.
            int CustomerUnkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
            frmReprintVoucher.ShowDialog(jr, period, dimension, CustomerUnkid, lblTitle.Text, PeriodType, Globals.httpClient);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            frmD2SalesCover frmD2SalesCover = new frmD2SalesCover();
            frmD2SalesCover.dimension = dimension;
            // Opened without ShowDialog, so the sales form stays usable.
            frmD2SalesCover.Show();
        }

        private void frmD2SalesAgent_KeyDown(object sender, KeyEventArgs e)
        {
            // F9 saves only while the code box is empty, so a half-typed code blocks the shortcut.
            if (e.KeyCode == Keys.F9)
            {
                if (txtCode.Text.Length == 0)
                {
                    SaveProcess();
                }
            }
        }

        private void txtLstCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return in the list code box runs the same refresh as the button.
                cmdLstRefresh_Click(null, null);
            }
        }

        private void txtLstCode_TextChanged(object sender, EventArgs e)
        {

        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any tab after the first triggers a sales-list reload, not awaited, each time the
            // selection changes.
            if (tabControl1.SelectedIndex > 0)
            {
                var task = LoadSalesListForCustomer();

            }
        }

        private void txtRemark_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtRemark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return in the remark box moves focus to the code box for the next entry.
                txtCode.Focus();
            }
        }

        private void cmdBlock_Click(object sender, EventArgs e)
        {
            frmBlock frmBlock = new frmBlock();
            // The block dialog is modal, so the admin lists are reloaded only after it closes.
            frmBlock.ShowDialog(dimension,1); // 1 is for customer

            var task = LoadAdminLists();
        }

        /// <summary>
        /// Posts the unkid, dimension, user, period and RefNo as JSON to BaseURL +
        /// "d2/deleteForAn". When the reply's Result is "Success", it reloads dgvCurrent from the
        /// returned data and keeps that data as PrintData for the voucher. A reply with a failing
        /// HTTP status changes nothing on screen.
        /// </summary>
        async Task DeleteRecord(int unkid)
        {
            try
            {
                IsLoading = true;
                Cursor.Current = Cursors.WaitCursor;
                JObject parameter = JObject.FromObject(new { unkid = unkid, dimension = dimension, userunkid = User.Userunkid, period = period, refno = RefNo });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "d2/deleteForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                // Reading .Result blocks the calling thread until the body is read.
                string result = response.Content.ReadAsStringAsync().Result;
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(result);
                    if (ret["Result"].ToString() == "Success")
                    {
                        JArray cdata = JArray.Parse(ret["data"].ToString());
                        LoadCurrentListGrid(cdata);
                        PrintData = cdata;
                        Sounds.PlayDelete();
                    }
                    else
                    {
                        Sounds.PlayIncorrect();
                    }

                    // Runs after both the success and the failure sound, so the code box is ready
                    // either way.
                    PrepareFOrNextEntry();

                }
            }
            catch (Exception e)
            {
                // Network and JSON errors (such as a reply without "Result") are shown in a
                // message box, and the loading flag and cursor are reset.
                MessageBox.Show(e.Message);
                IsLoading = false;
                Cursor.Current = Cursors.Default;
            }

        }
        private void chkPrintVoucher_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cmdChangePeriod_Click(object sender, EventArgs e)
        {
            // Toggles between period types 1 and 2, each guarded by its own access flag. Any
            // PeriodType other than 1 switches to 1. The channel is reset and the form is rebuilt
            // through InitForm.
            if (PeriodType == 1)
            {
                if (User.UserD2BAccess == 1)
                {
                    PeriodType = 2;
                    NewChannel = 0;
                    InitForm();
                }
            }
            else
            {
                if (User.UserD2AAccess == 1)
                {
                    PeriodType = 1;
                    NewChannel = 0;
                    InitForm();
                }
            }

        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            // Same reset as the end of SaveProcess, without printing or SMS.
            ClearForNewSave();
            RefNo = "";
            var dTask = GetInitFormData();
        }

        private void txtLimit_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtLimit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return commits the limit through UpdateLimit, whose task is not awaited.
                var dTask1 = UpdateLimit();
            }
        }

        private void btnBook_Click(object sender, EventArgs e)
        {
            int userunkid = User.Userunkid;
            // Runs only for a logged-in user with a positive id. The admin lists are reloaded
            // after the modal ledger input closes.
            if (userunkid > 0)
            {
                JArray jr = JArray.Parse(JsonConvert.SerializeObject(comboSMSUsers));
                frm2DLedgerInput frm2DLedgerInput = new frm2DLedgerInput();
                frm2DLedgerInput.ShowDialog(jr, period, dimension, userunkid, lblTitle.Text, customer);
                var task = LoadAdminLists();
                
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
        /// Builds a ledger SMS from dgvLedger, with a header picked by dimension and PeriodType.
        /// Dimension 1 has headers for period types 1 to 8 and dimension 2 for 1 and 2. Any other
        /// combination gives an empty header.
        /// </summary>
        private void cmdLedgerSMS_Click(object sender, EventArgs e)
        {
            string autoMessage = "";

            if (dimension == 1)
            {
                if (PeriodType == 1)
                {
                    autoMessage += Globals.PeriodType11Desc;
                }
                else if (PeriodType == 2)
                {
                    autoMessage += Globals.PeriodType12Desc;
                }
                else if (PeriodType == 3)
                {
                    autoMessage += Globals.PeriodType13Desc;
                }
                else if (PeriodType == 4)
                {
                    autoMessage += Globals.PeriodType14Desc;
                }
                else if (PeriodType == 5)
                {
                    autoMessage += Globals.PeriodType15Desc;
                }
                else if (PeriodType == 6)
                {
                    autoMessage += Globals.PeriodType16Desc;
                }
                else if (PeriodType == 7)
                {
                    autoMessage += Globals.PeriodType17Desc;
                }
                else if (PeriodType == 8)
                {
                    autoMessage += Globals.PeriodType18Desc;
                }

            }
            else if (dimension == 2)
            {

                if (PeriodType == 1)
                {
                    autoMessage += Globals.PeriodType21Desc;
                }
                else if (PeriodType == 2)
                {
                    autoMessage += Globals.PeriodType22Desc;
                }
            }
            frmSMSLedger frmSMSLedger = new frmSMSLedger();
            frmSMSLedger.ShowDialog(General.PrepareSMSForLedger(dgvLedger, autoMessage, "Ledger"), 2, "Ledger SMS");
        }

        private void cboLstCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The usual designer pattern: components are disposed only on an explicit Dispose, not
            // during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Exact, case-sensitive string equality; a null codes array throws NullReferenceException.
        /// </summary>
        private bool SearchCode(string[] codes, string code)
        {
            foreach (string item in codes)
            {
                if (item == code)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when any code in dgvHot matches code or, when GetQty is not 1, any element of
        /// GetDetail(code). Example: a code whose details include a hot code counts as hot even if
        /// it is not listed itself. Every hot row must have a non-null code cell.
        /// </summary>
        private bool CheckInHotCodes(string code)
        {
            string[] codes = D2Utility.GetQty(code) == 1 ? new string[] { code } : D2Utility.GetDetail(code);
            foreach (DataGridViewRow row in dgvHot.Rows)
            {
                if (SearchCode(codes, row.Cells["colHotCode"].Value.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        private double GetHotAmount(string code)
        {
            // Returns the colHotAmount of the first exact match, or 0 when the code is not in
            // dgvHot.
            foreach (DataGridViewRow row in dgvHot.Rows)
            {
                if (row.Cells["colHotCode"].Value.ToString() == code)
                {
                    return double.Parse(row.Cells["colHotAmount"].Value.ToString());
                }
            }
            return 0;
        }

        /// <summary>
        /// Adds ledger amounts only for rows whose code, or any of its detail codes, is not hot.
        /// </summary>
        private double GetSalesAmountWithoutHot()
        {
            double totalAmount = 0;
            foreach (DataGridViewRow row in dgvLedger.Rows)
            {
                if (!CheckInHotCodes(row.Cells["colLedgerCode"].Value.ToString()))
                {
                    totalAmount += double.Parse(row.Cells["colLedgerAmount"].Value.ToString());
                }
            }
            return totalAmount;
        }

        private void LockControl(bool flag)
        {
            // Only the code box is switched; the price box follows it through txtPrice_Enter.
            txtCode.Enabled = flag;
        }

        /// <summary>
        /// Resets the whole entry state for a new voucher. The literal "Price" text goes back into
        /// the disabled price box, unkid and both mode flags are cleared, and every grid row is
        /// removed. RefNo is left for callers to reset.
        /// </summary>
        private void ClearForNewSave()
        {
            txtCode.Text = "";
            txtCode.Enabled = true;
            txtPrice.Enabled = false;
            txtPrice.Text = "Price";
            txtCurrentTotal.Text = "";
            unkid = 0;
            txtCode.Focus();
            flagsave = false;
            InputSMS = false;
            dgvCurrent.Rows.Clear();
            dgvCurrent.Cursor = Cursors.Default;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Unlike ClearForNewSave, this keeps the grid rows, the total and the price text, and only
        /// readies the code box.
        /// </summary>
        private void PrepareFOrNextEntry()
        {
            txtCode.Enabled = true;
            txtPrice.Enabled = false;
            txtCode.Text = "";
            txtCode.Focus();
        }

        private void cboCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Return and Tab both validate. The code is uppercased, stripped of spaces and passed
            // through GetReplaceCode before CheckValidCode. Example: "12 r" becomes "12R" before
            // any replacement.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                InputSMS = false;
                txtCode.Text = D2Utility.GetReplaceCode(txtCode.Text.ToUpper().Replace(" ", ""));
                if (D2Utility.CheckValidCode(txtCode.Text))
                {
                    // A hot code still proceeds to the price box; only the sound differs.
                    if (CheckInHotCodes(txtCode.Text))
                    {
                        Sounds.PlayHot();
                    }
                    else
                    {
                        Sounds.PlayCorrect();
                    }
                    if (txtPrice.Text == "Price")
                    {
                        txtPrice.Text = "";
                    }
                    txtPrice.Enabled = true;
                    txtPrice.Focus();
                }
                else
                {
                    Sounds.PlayIncorrect();
                    txtCode.SelectAll();
                    txtCode.Focus();
                }
                // Suppressing the key stops Return from beeping and Tab from moving focus, since
                // focus is set explicitly above.
                e.SuppressKeyPress = true;
            }
        }

        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The four listed character codes each end the code by simulating Enter, which runs
            // the validation in txtCode_KeyDown. Because e.Handled stays false, the typed
            // character remains in the box and becomes part of the validated code.
            int key = e.KeyChar;
            if (key == 82 || key == 114 || key == 47 || key == 43)
            {
                SendKeys.Send("{ENTER}");
            }
        }

        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Saves only with a non-empty numeric price, a code and flagsave clear. flagsave
                // guards against starting another save, and ClearForNewSave clears it.
                if (txtPrice.Text != "" && txtCode.Text != "" && General.IsNumeric(txtPrice.Text) && !flagsave)
                {
                    // The save task is not awaited, so the key handler returns at once.
                    var t1 = SaveIt();
                }
                else
                {
                    txtPrice.Focus();
                    txtPrice.SelectAll();
                }
                e.SuppressKeyPress = true;
            }
        }

        private void txtPrice_Enter(object sender, EventArgs e)
        {
            if (txtPrice.Text == "Price")
            {
                txtPrice.Text = "";
            }
            // The price box is enabled exactly when the code box is, so a locked code box also
            // locks the price.
            txtPrice.Enabled = txtCode.Enabled;
            txtPrice.SelectAll();
        }

        private void cmdLstRefresh_Click(object sender, EventArgs e)
        {
            // The reload task is kept in a local but never awaited.
            Task R = LoadSalesListForCustomer();
        }
    }
}
