/*
 * Works out how much of a requested amount can be accepted for a code, drives the keyboard-led
 * sales entry, and handles the buttons and grids around it. GetCodeEnoughPrice checks the block
 * list, then the hot allowance from GetHotAvalAmount, then the remaining customer or global limit,
 * reading the grids dgvHot, dgvBlock, dgvLedger and dgvCurrent as its working data. Entry runs
 * from customer selection to txtCode, then txtPrice, then SaveIt. Rows are deleted through a
 * server call, and button3_Click finishes a voucher by printing, building an SMS, resetting the
 * form and reloading. PrepareSMS turns pasted message text into code/amount JSON, and a timer
 * counts down to PeriodEndTime, removing the entry tab once it is reached. Shared form fields such
 * as customer, RefNo, PrintData, IsLoading, flagsave and InputSMS carry state between these
 * handlers.
 */
using System;
using System.Net.Http;
using System.Windows.Forms;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using jalbeRix.View;

namespace jalbeRix
{
    public partial class frmD2SalesAgent : Form
    {
        /// <summary>
        /// Returns the part of myPrice that may still be accepted for code, or 0. Blocked codes
        /// give 0. Hot codes (checked only when includeHot is true) are capped by the hot allowance
        /// less what is already in the current list. Other codes are capped by the remaining limit,
        /// rounded down to a multiple of the minimum amount. Example: limit 10000, ledger sales
        /// 6000, current list 1500 gives a remainder of 2500; with a minimum of 100 nothing is
        /// trimmed, so a request of 3000 returns 2500 and a request of 2000 returns 2000.
        /// </summary>
        private double GetCodeEnoughPrice(string code, double myPrice, bool includeHot = true)
        {
            double tobuy = 0;
            string strMyPrice = txtPrice.Text;

            string oddCode = "";

            double bmba = customer.CustomerMBA;
            double bmyunit = customer.CustomerUnit;

            double myunit = Globals.UNIT;

            double oddAmount = 0;

            // myunitdiv is worked out here but is not read later in this method.
            double myunitdiv = bmyunit / myunit;

            double cusMBA = bmba;


            // The minimum acceptable amount depends on the user type: agents use the selected
            // customer's MBA, and every other user type uses the user's own minimum unit.
            if (User.UserType == UserType.Agent)
            {
                bmba = customer.CustomerMBA;
            }
            else
            {
                bmba = User.UserMinUnit;
            }

            // cusMBA is resynchronised after the override, so both bmba and cusMBA hold the same
            // minimum in every branch below.
            cusMBA = bmba;

            double hotamount = 0;
            double amttobuy = 0;
            double salesamt = 0;
            double curlistamt = 0;
            double remainamt = 0;


            // Block checking comes first, so a blocked code returns 0 whatever the hot or limit
            // settings are. FoundInGrid also matches any member code of a multi-code entry.
            if (CheckInBlockCodes(code))
            {
                tobuy = 0;
            }
            else
            {

                if (includeHot == true)
                {
                    // If hot
                    if (CheckInHotCodes(code))
                    {
                        // The hot allowance is reduced by what is already queued in the current
                        // list for this code. Example: allowance 500 with 200 already listed
                        // leaves 300, so a request of 400 is cut to 300.
                        double hotaval = GetHotAvalAmount(code);
                        curlistamt = GetSumAmountCurrentList(code);
                        hotamount = hotaval - curlistamt;
                        if (hotamount < myPrice)
                        {
                            tobuy = hotamount;
                        }
                        else
                        {
                            tobuy = myPrice;
                        }

                    }

                    else
                    {

                        // Sales already recorded in the ledger and amounts still pending in the
                        // current grid both count against the limit.
                        salesamt = GetSalesAmount(code);
                        curlistamt = GetSumAmountCurrentList(code);
                        // The customer's own limit is used only when it is nonzero and lower than
                        // the global limit; otherwise the global limit applies.
                        if (CusLimit < limit && CusLimit != 0)
                        {
                            if (CusLimit != 0)
                            {
                                // Remaining room equals the customer limit minus recorded sales
                                // minus pending current-list amounts.
                                remainamt = CusLimit - salesamt - curlistamt;
                                // A remainder smaller than one minimum amount accepts nothing.
                                if (remainamt < cusMBA)
                                {
                                    tobuy = 0;
                                }
                                else
                                {
                                    // When the customer's unit is larger than the global unit, no
                                    // rounding to the minimum is done. Otherwise the remainder is
                                    // trimmed to a whole multiple of the minimum. Example:
                                    // remainder 2550 with minimum 100 gives an odd amount of 50,
                                    // so 2500 can be bought.
                                    if (bmyunit > myunit)
                                    {
                                        oddAmount = 0;
                                    }
                                    else
                                    {
                                        oddAmount = remainamt % cusMBA;
                                    }
                                    amttobuy = remainamt - oddAmount;
                                    // The result never exceeds what was asked for: the smaller of
                                    // the trimmed remainder and myPrice is returned.
                                    if (amttobuy < myPrice)
                                    {
                                        tobuy = amttobuy;
                                    }
                                    else
                                    {
                                        tobuy = myPrice;
                                    }
                                }
                            }
                            else
                            {
                                if (myPrice < bmba)
                                {
                                    tobuy = 0;
                                }
                                else
                                {
                                    tobuy = myPrice;
                                }
                            }
                        }
                        else
                        {
                            // A global limit of 0 means no limit. The full request is then
                            // accepted provided it reaches the minimum. Example: with a minimum of
                            // 100, a request of 50 gives 0 and a request of 150 gives 150.
                            if (limit != 0)
                            {
                                // This is the same remainder-and-trim calculation as the
                                // customer-limit branch, but it uses the global limit.
                                remainamt = limit - salesamt - curlistamt;
                                if (remainamt < cusMBA)
                                {
                                    tobuy = 0;
                                }
                                else
                                {

                                    if (bmyunit > myunit)
                                    {
                                        oddAmount = 0;
                                    }
                                    else
                                    {
                                        oddAmount = remainamt % cusMBA;
                                    }
                                    amttobuy = remainamt - oddAmount;
                                    if (amttobuy < myPrice)
                                    {
                                        tobuy = amttobuy;
                                    }
                                    else
                                    {
                                        tobuy = myPrice;
                                    }
                                }
                            }
                            else
                            {
                                // With no limit in force, only the minimum-amount check applies to
                                // the request.
                                if (myPrice < bmba)
                                {
                                    tobuy = 0;
                                }
                                else
                                {
                                    tobuy = myPrice;
                                }
                            }
                        }
                    }
                }
                else {
                    // With includeHot false, hot codes are treated like ordinary codes and go
                    // through the limit calculation. This block repeats the non-hot logic above,
                    // so any change to the limit rules has to be made in both copies.
                    salesamt = GetSalesAmount(code);
                    curlistamt = GetSumAmountCurrentList(code);
                    if (CusLimit < limit && CusLimit != 0)
                    {
                        if (CusLimit != 0)
                        {
                            remainamt = CusLimit - salesamt - curlistamt;
                            if (remainamt < cusMBA)
                            {
                                tobuy = 0;
                            }
                            else
                            {
                                if (bmyunit > myunit)
                                {
                                    oddAmount = 0;
                                }
                                else
                                {
                                    oddAmount = remainamt % cusMBA;
                                }
                                amttobuy = remainamt - oddAmount;
                                if (amttobuy < myPrice)
                                {
                                    tobuy = amttobuy;
                                }
                                else
                                {
                                    tobuy = myPrice;
                                }
                            }
                        }
                        else
                        {
                            if (myPrice < bmba)
                            {
                                tobuy = 0;
                            }
                            else
                            {
                                tobuy = myPrice;
                            }
                        }
                    }
                    else
                    {
                        if (limit != 0)
                        {
                            remainamt = limit - salesamt - curlistamt;
                            if (remainamt < cusMBA)
                            {
                                tobuy = 0;
                            }
                            else
                            {

                                if (bmyunit > myunit)
                                {
                                    oddAmount = 0;
                                }
                                else
                                {
                                    oddAmount = remainamt % cusMBA;
                                }
                                amttobuy = remainamt - oddAmount;
                                if (amttobuy < myPrice)
                                {
                                    tobuy = amttobuy;
                                }
                                else
                                {
                                    tobuy = myPrice;
                                }
                            }
                        }
                        else
                        {
                            if (myPrice < bmba)
                            {
                                tobuy = 0;
                            }
                            else
                            {
                                tobuy = myPrice;
                            }
                        }
                    }
                }
                
            }
            return tobuy;
        }
        /// <summary>
        /// Computes how much more may be accepted for a hot code. If no hot break is set, or the
        /// code's hot amount already reaches the break, the allowance is (non-hot ledger sales +
        /// non-hot current list) divided by the user's percentage figure and rounded, minus the
        /// code's hot amount. Otherwise it is the break minus the hot amount. Example: sales 8000
        /// plus current 2000 divided by 20 gives 500; with a hot amount of 200 the rest is 300, and
        /// with a minimum of 100 the result is 300.
        /// </summary>
        private double GetHotAvalAmount(string code)
        {

            double hotamount = GetHotAmount(code);
            double salesamount = GetSalesAmountWithoutHot();
            double currentsalesamount = GetCurrentSalesAmountWithoutHot();
            double d2per = User.UserD2Per;
            double hotbreak = User.UserD2AHotBreak;
            double canbuyamount = 0;
            double restamount = 0;
            double oddamount = 0;
            double mba = Globals.MBA;
            double useunit = User.UserUnit;
            double defaultunit = Globals.UNIT;
            double tobuy = 0;
            // myunitdiv is computed but not used in this method.
            double myunitdiv = useunit / defaultunit;

            // The minimum amount follows the same user-type rule as GetCodeEnoughPrice, so the
            // Globals.MBA value assigned above is replaced in both branches.
            if (User.UserType == UserType.Agent)
            {
                mba = customer.CustomerMBA;
            }
            else
            {
                mba = User.UserMinUnit;
            }

            if (hotbreak == 0 || hotbreak <= hotamount)
            {
                // Math.Round with 0 decimals rounds the percentage-based ceiling to a whole amount
                // before the code's own hot amount is subtracted.
                canbuyamount = Math.Round((salesamount + currentsalesamount) / d2per, 0);
                restamount = canbuyamount - hotamount;

                // A remaining allowance below one minimum amount gives 0 rather than a partial
                // amount.
                if (restamount < mba)
                {
                    tobuy = 0;
                }
                else
                {
                    // The unit comparison decides rounding: a user unit above the default keeps
                    // the exact remainder, otherwise the remainder is cut to a multiple of the
                    // minimum (for example 370 with a minimum of 100 becomes 300).
                    if (useunit > defaultunit)
                    {
                        oddamount = 0;

                    }
                    else
                    {
                        oddamount = restamount % mba;
                    }
                    tobuy = restamount - oddamount;
                }

            }
            else
            {
                // Below the hot break, the allowance is simply the distance from the code's
                // current hot amount up to the break. Example: break 1000 and hot amount 650 leave
                // 350, and with a minimum of 100 the result is 300.
                restamount = hotbreak - hotamount;
                if (restamount < mba)
                {
                    tobuy = 0;
                }
                else
                {

                    if (useunit > defaultunit)
                    {
                        oddamount = 0;

                    }
                    else
                    {
                        oddamount = restamount % mba;
                    }

                    tobuy = restamount - oddamount;
                }
            }
            return tobuy;
        }


        /// <summary>
        /// Totals the price column of current-list rows whose codes are not hot. For a multi-code
        /// row, the row's price is added once for each non-hot member code. Example: a row with
        /// three member codes, one of them hot, and price 100 adds 200.
        /// </summary>
        private double GetCurrentSalesAmountWithoutHot()
        {
            double total = 0;
            string code;
            foreach (DataGridViewRow row in dgvCurrent.Rows)
            {
                // Each row's code cell is expected to hold a value, because ToString is called on
                // it directly.
                code = row.Cells["colCurrentCode"].Value.ToString();
                int qty = D2Utility.GetQty(code);
                if (qty > 1)
                {
                    string[] detail = D2Utility.GetDetail(code);
                    foreach (string c in detail)
                    {

                        if (!CheckInHotCodes(c))
                        {
                            double price = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                            total = total + price;
                        }

                    }
                }
                else
                {
                    if (!CheckInHotCodes(code))
                    {
                        double price = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                        total = total + price;
                    }

                }

            }
            return total;
        }


        /// <summary>
        /// Totals the price column of current-list rows that contain code, either as the row's own
        /// code or as a member of a multi-code row. When code itself is multi-code, the scan is
        /// repeated for each of its member codes, so a row that contains two of those members is
        /// counted twice.
        /// </summary>
        private double GetSumAmountCurrentList(string code)
        {
            double total = 0;
            int qty = D2Utility.GetQty(code);
            string rowcode = "";
            if (qty > 1)
            {

                string[] detail = D2Utility.GetDetail(code);
                foreach (string sc in detail)
                {
                    foreach (DataGridViewRow row in dgvCurrent.Rows)
                    {
                        rowcode = row.Cells["colCurrentCode"].Value.ToString();
                        int rowqty = D2Utility.GetQty(rowcode);
                        if (rowqty > 1)
                        {
                            string[] rdetail = D2Utility.GetDetail(rowcode);
                            // A multi-code row matches when any of its expanded member codes
                            // equals the searched code.
                            if (SearchCode(rdetail, sc) == true)
                            {
                                double price = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                                total = total + price;
                            }
                        }
                        else
                        {
                            if (rowcode == sc)
                            {
                                double price = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                                total = total + price;
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (DataGridViewRow row in dgvCurrent.Rows)
                {
                    rowcode = row.Cells["colCurrentCode"].Value.ToString();
                    int rowqty = D2Utility.GetQty(rowcode);
                    if (rowqty > 1)
                    {
                        string[] rdetail = D2Utility.GetDetail(rowcode);
                        if (SearchCode(rdetail, code) == true)
                        {
                            double price = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                            total = total + price;
                        }
                    }
                    else
                    {
                        if (rowcode == code)
                        {
                            double price = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                            total = total + price;
                        }
                    }

                }
            }
            return total;

        }

        /// <summary>
        /// Totals the amount column (not the per-code price column) over every current-list row. As
        /// a side effect it refreshes the balance label. This means any caller that only wants the
        /// total also updates lblBalance.
        /// </summary>
        private double GetSumAmountCurrentList()
        {
            double total = 0;
            foreach (DataGridViewRow row in dgvCurrent.Rows)
            {

                double price = double.Parse(row.Cells["colCurrentAmount"].Value.ToString());
                total = total + price;
            }

            // The balance is shown only for debit users or users with a credit limit, and only
            // when UserAvalBalance is not -1. Example: CusAvalBalance 50000 with a list total of
            // 12000 sets AvalBalance to 38000 and shows "Limit : 38,000".
            if (User.DebitUser != 0 || User.UserCreditLimit != 0)
            {
                if (UserAvalBalance == -1)
                {
                    lblBalance.Text = "";
                }
                else
                {
                    AvalBalance = CusAvalBalance - total;
                    lblBalance.Text = "Limit : " + AvalBalance.ToString("#,##0");
                }
            }
            else
            {
                lblBalance.Text = "";
            }
            return total;

        }

        /// <summary>
        /// Scrolls the grid only as far as needed to bring rowToShow into view. Example: with rows
        /// 10 to 14 visible (first 10, count 5), showing row 17 sets the first displayed row to 13
        /// so that row 17 is the last visible one. Indexes outside 0..RowCount-1 are ignored.
        /// </summary>
        static void EnsureVisibleRow(DataGridView view, int rowToShow)
        {
            if (rowToShow >= 0 && rowToShow < view.RowCount)
            {
                int countVisible = view.DisplayedRowCount(false);
                int firstVisible = view.FirstDisplayedScrollingRowIndex;
                // A row above the viewport becomes the first displayed row. A row below it becomes
                // the last displayed row.
                if (rowToShow < firstVisible)
                {
                    view.FirstDisplayedScrollingRowIndex = rowToShow;
                }
                else if (rowToShow >= firstVisible + countVisible)
                {
                    view.FirstDisplayedScrollingRowIndex = rowToShow - countVisible + 1;
                }
            }
        }

        private void frmD2Sales_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Finishes the current voucher: it prints if requested, builds the voucher SMS, copies it
        /// to the clipboard, optionally opens the SMS app picker, then clears the entry and
        /// requests fresh form data. Nothing happens when the current list is empty. This handler
        /// is also called from the F9 key with null arguments, which it does not use.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (dgvCurrent.Rows.Count > 0)
            {

                // The selected customer's id is stored before ClearForNewSave resets the form, so
                // the previous customer stays known.
                PrevUserunkid = int.Parse(cboCustomer.SelectedValue.ToString());

                if (chkPrintVoucher.Checked == true)
                {
                    // Both two-column slip paper sizes use the V2 voucher layout, and every other
                    // paper size uses the original layout.
                    if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p3_5inchwith2Column
                        || PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inchwith2Column)
                    {
                        PrintVoucherV2(PrintData, RefNo, cboCustomer.Text);
                    }
                    else
                    {
                        PrintVoucher(PrintData, RefNo, cboCustomer.Text);
                    }
                }


                double ttotal = double.Parse(txtCurrentTotal.Text.ToString());
                string dt = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm tt");
                // The SMS text is built from PrintData and RefNo. Because RefNo is cleared further
                // down, this must happen before the reset.
                string msg = General.PrepareSMSForVoucher(dimension, dt, RefNo, PrintData, 0, PeriodType, "");

                // The message is copied to the clipboard even when the SMS option is unchecked, so
                // it can be pasted by hand.
                System.Windows.Forms.Clipboard.SetText(msg);

                if (this.chkSMS.Checked)
                {
                    var frm = new frmSelectSMSApps();
                    frm.MyPhoneNumber = this.customer.PhoneNo;
                    frm.MyMessage = msg;
                    frm.ShowDialog();
                }


                // The reset comes after printing and the SMS dialog, because both read the
                // grid-derived PrintData and RefNo first.
                ClearForNewSave();

                RefNo = "";
                // GetInitFormData is started and not awaited, so the handler returns straight away
                // and any exception stays inside the returned task.
                var t1 = GetInitFormData();
            }


        }

        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void cmdPrintVoucher_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each tick refreshes the countdown label, and the countdown itself can stop the timer and
        /// remove the entry tab.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            lblCountDownTimer.Text = CoundDownTimer();
        }

        /// <summary>
        /// Builds the countdown text to PeriodEndTime, measured against the current time converted
        /// to the "Myanmar Standard Time" zone. FindSystemTimeZoneById throws if that zone id is
        /// not present on the machine. Example output: 2 days, 5 hours, 7 minutes and 9 seconds
        /// left gives "02 Days :05 : 07 : 09". The day part is left out when fewer than one day
        /// remains.
        /// </summary>
        private string CoundDownTimer()
        {
            DateTime DevNow = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time"));

            // PeriodEndTime is compared directly with the converted time, so it is taken to be
            // expressed in that same zone.
            TimeSpan eRemaining = PeriodEndTime.Subtract(DevNow);

            int DaysLeft = eRemaining.Days;
            int HoursLeft = eRemaining.Hours;
            int MinutesLeft = eRemaining.Minutes;
            int SecondsLeft = eRemaining.Seconds;

            string DayCountDown = "";
            string HourCountDown = "00";
            string MinuteCountDown = "00";
            string SecondCountDown = "00";
            ///////////////// Derive Days Hours COunt Down
            if (DaysLeft > 0)
            {
                DayCountDown = DaysLeft.ToString("00") + " Days :";
            }

            // Parts that are zero or negative stay "00", so a period that has already ended still
            // shows "00 : 00 : 00" before the clean-up below.
            if (HoursLeft > 0)
            {
                HourCountDown = HoursLeft.ToString("00");
            }
            if (MinutesLeft > 0)
            {
                MinuteCountDown = MinutesLeft.ToString("00");

            }
            if (SecondsLeft > 0)
            {
                SecondCountDown = SecondsLeft.ToString("00");

            }
            ///////////////// Derive Days Hours COunt Down  -- End

            string timeCountDown = "";

            timeCountDown = DayCountDown + HourCountDown + " : " + MinuteCountDown + " : " + SecondCountDown;

            // TimeSpan parts all share the sign of the whole span, so this test is true exactly
            // when the end time has been reached or passed. The entry tab is then removed, the
            // timer is disabled so this runs only once, and empty text is returned.
            if (DaysLeft <= 0 && HoursLeft <= 0 && MinutesLeft <= 0 && SecondsLeft <= 0)
            {

                if (dgvCurrent.Rows.Count > 0)
                {
                    tabControl1.TabPages.Remove(tabEntry);
                    timer1.Enabled = false;
                    timeCountDown = "";
                }
                else
                {
                    tabControl1.TabPages.Remove(tabEntry);
                    timer1.Enabled = false;
                    timeCountDown = "";

                }
            }

            return timeCountDown;


        }

        /// <summary>
        /// Opens the ledger window or refreshes it. Globals.LGFormat 0 selects frm2DLedger and any
        /// other value selects frm2DLedgerNew. If a form of that type is already open, the field
        /// reference is updated with the current dimension, period and period type and refreshed.
        /// Otherwise a new one is created and placed at the top of the primary screen, a fixed
        /// width in from the right edge.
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
                    // SarLedgerOnly 0 is passed in both the refresh and the create paths, so both
                    // produce the same ledger view.
                    frm2dledger.SarLedgerOnly = 0;
                    frm2dledger.RefreshList();
                }
                else
                {
                    frm2dledger = new frm2DLedger();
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
            // The admin lists are reloaded without awaiting, so the click handler returns straight
            // away.
            var t1 = LoadAdminLists();
        }

        /// <summary>
        /// Handles the delete action column of the current list. Rows with an empty code are
        /// ignored. The last row is removed locally if it has no server id yet, otherwise it is
        /// deleted on the server. Any earlier row can be deleted only when no row below it holds a
        /// hot code; otherwise a message is shown and nothing is deleted.
        /// </summary>
        private void dgvCurrent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dgvCurrent.Columns["colCurrentAction"].Index)
            {
                if (dgvCurrent.Rows[e.RowIndex].Cells["colCurrentCode"].Value.ToString() != "")
                {
                    if (e.RowIndex == dgvCurrent.RowCount - 1)
                    {
                        // A null unkid marks a row that exists only in the grid. Removing it
                        // locally needs renumbering and a recomputed total, and that total also
                        // refreshes the balance label.
                        if (dgvCurrent.Rows[e.RowIndex].Cells["colCurrentUnkid"].Value == null)
                        {
                            dgvCurrent.Rows.RemoveAt(e.RowIndex);
                            AddSrNoInCurrentList();
                            dgvCurrent.Refresh();
                            txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,###");
                        }
                        else
                        {
                            int xunkid = int.Parse(dgvCurrent.Rows[e.RowIndex].Cells["colCurrentUnkid"].Value.ToString());
                            var t1 = DeleteRecord(xunkid);

                        }
                    }
                    else
                    {
                        // Rows above a hot entry are protected because later hot entries depend on
                        // the amounts listed before them (see GetHotAvalAmount and
                        // GetSumAmountCurrentList). The hot row has to be deleted first.
                        if (CheckHotinLowerList(e.RowIndex) == false)
                        {
                            int xunkid = int.Parse(dgvCurrent.Rows[e.RowIndex].Cells["colCurrentUnkid"].Value.ToString());
                            var t1 = DeleteRecord(xunkid);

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
        /// Returns true when any row with an index greater than StartIndex holds a code that
        /// matches the hot list, including multi-code rows whose member codes are hot.
        /// </summary>
        private bool CheckHotinLowerList(int StartIndex)
        {
            bool res = false;
            string xcode;
            foreach (DataGridViewRow row in dgvCurrent.Rows)
            {

                if (row.Index > StartIndex)
                {

                    xcode = row.Cells["colCurrentCode"].Value.ToString();
                    if (CheckInHotCodes(xcode))
                    {
                        res = true;
                        break;
                    }
                }

            }
            return res;

        }



        /// <summary>
        /// Deletes one saved current-list row on the server. It posts unkid, dimension, user id,
        /// period and RefNo as JSON to the deleteForAn endpoint. On "Success" the grid is rebuilt
        /// from the returned data array, and the same array becomes PrintData so a later voucher
        /// prints the remaining rows. IsLoading and the wait cursor are reset on every path,
        /// including exceptions, which are shown in a message box.
        /// </summary>
        private async Task DeleteRecord(int unkid)
        {
            try
            {
                IsLoading = true;

                Cursor.Current = Cursors.WaitCursor;
                JObject parameter = JObject.FromObject(new
                {
                    unkid = unkid,
                    dimension = dimension,
                    userunkid = User.Userunkid,
                    period = period,
                    refno = RefNo
                });
                string para = JsonConvert.SerializeObject(parameter);
                StringContent data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d2/deleteForAn";

                var response = await Globals.httpClient.PostAsync(url, data);
                // The response body is read before the status check, so a failed status still
                // consumes the content without parsing it.
                string result = response.Content.ReadAsStringAsync().Result;
                if (response.IsSuccessStatusCode)
                {
                    var ret = JObject.Parse(result);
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

                    // PrepareFOrNextEntry runs for any success status code, whether the server's
                    // Result was "Success" or not. It does not run for an error status.
                    PrepareFOrNextEntry();
                }
                IsLoading = false;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                IsLoading = false;
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Renumbers the serial-number column as 1..n in grid order. It is needed after any local
        /// row removal, because serial numbers are stored values rather than row indexes.
        /// </summary>
        private void AddSrNoInCurrentList()
        {
            int SrNo = 0;
            foreach (DataGridViewRow row in dgvCurrent.Rows)
            {
                SrNo = SrNo + 1;
                row.Cells["colCurrentSrNo"].Value = SrNo;

            }

        }






        private void button4_Click(object sender, EventArgs e)
        {
            frmHot frm = new frmHot();
            // Opens the hot-code dialog modally for the current dimension, passing 1 as the second
            // argument.
            frm.ShowDialog(dimension, 1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            frmShortcut frm = new frmShortcut();
            frm.Show();
        }

        /// <summary>
        /// "Select Member" is the customer combo's placeholder text. While it is shown, SMS input
        /// is not offered. Otherwise InputSMS marks SMS mode and flagsave is cleared before the
        /// input dialog opens.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (cboCustomer.Text != "Select Member")
            {
                InputSMS = true;
                flagsave = false;
                InputSMSProcess();
            }
        }

        /// <summary>
        /// Parses pasted SMS text into a JSON array of {code, amount} objects. Only the text
        /// between the first and second '#' is used. If there is no second '#', the Substring call
        /// gets a length of -1 and throws. Each line holds "description-amount" entries, several on
        /// one line when separated by '|'. Descriptions are mapped to codes through D2Utility, and
        /// invalid codes and zero amounts are dropped.
        /// </summary>
        private JArray PrepareSMS(string smsdata)
        {
            string whole = smsdata;
            // Get Sales data
            int firstSales = whole.IndexOf('#');
            string salesStr = whole.Substring(firstSales + 1);
            string lastUrl = salesStr.Substring(0, salesStr.IndexOf('#'));
            string[] final = lastUrl.Split('\n');
            string rawCode = "";
            int amount = 0;
            JArray gridData = new JArray();

            foreach (string s in final)
            {

                // Only a '|' found after the first character selects the multi-entry path. A line
                // starting with '|' is handled as a single entry.
                if (s.IndexOf('|') > 0)
                {
                    string[] lastLastUrl = s.Trim().Split('|');
                    rawCode = "";
                    amount = 0;
                    foreach (string sp in lastLastUrl)
                    {
                        // Parts without a '-' produce a single element and are skipped silently.
                        string[] xx = sp.Trim().Split('-');
                        if (xx.Count() > 1)
                        {
                            rawCode = D2Utility.GetCodeFromMMDesc(D2Utility.GetSMSDescToCode(xx[0].Trim()));
                            // An amount of the form "a/b" splits one entry into two: a goes to the
                            // code itself and b to every other member of the code's "R" expansion.
                            // Example: "12-500/300" gives 500 for the mapped code and 300 for each
                            // other code in its R detail. Either side set to 0 suppresses that
                            // half.
                            int findSlash = xx[1].Trim().Replace("\r", "").IndexOf("/");
                            if (findSlash >= 0)
                            {
                                // int.Parse throws on non-numeric text, and such an exception
                                // leaves this method without returning a partial array.
                                int disAmt = int.Parse(xx[1].Trim().Replace("\r", "").Substring(0, findSlash).Trim());
                                int revAmt = int.Parse(xx[1].Trim().Replace("\r", "").Substring(findSlash + 1).Trim());
                                if (D2Utility.CheckValidCodeForSMS(rawCode))
                                {
                                    string svRawCode=rawCode +"R";
                                    string[] details = D2Utility.GetDetail(svRawCode);
                                    foreach (string d in details)
                                    {
                                        if (d == rawCode)
                                        {
                                            if (disAmt != 0)
                                            {
                                                // Hot codes are held back in TmpHotList instead of
                                                // gridData, so they can be appended after all
                                                // ordinary codes.
                                                if (CheckInHotCodes(d) == true)
                                                {
                                                    CodeAmount tmp = new CodeAmount();
                                                    tmp.code = d;
                                                    tmp.amount = disAmt;
                                                    TmpHotList.Add(tmp);
                                                }
                                                else
                                                {
                                                    JObject smsjson = JObject.FromObject(new
                                                    {
                                                        code = d,
                                                        amount = disAmt

                                                    });
                                                    gridData.Add(smsjson);
                                                }

                                            }
                                        }
                                        else
                                        {
                                            if (revAmt != 0)
                                            {
                                                if (CheckInHotCodes(d) == true)
                                                {
                                                    CodeAmount tmp = new CodeAmount();
                                                    tmp.code = d;
                                                    tmp.amount = revAmt;
                                                    TmpHotList.Add(tmp);
                                                }
                                                else
                                                {
                                                    JObject smsjson = JObject.FromObject(new
                                                    {
                                                        code = d,
                                                        amount = revAmt

                                                    });
                                                    gridData.Add(smsjson);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A plain amount with no slash applies to the mapped code alone.
                                amount = int.Parse(xx[1].ToString().Trim());
                                // With the chkNalR option checked, an amount on a code that
                                // D2Utility.CheckRCode accepts is halved with integer division.
                                // Example: 105 becomes 52.
                                if (chkNalR.Checked == true)
                                {
                                    if (D2Utility.CheckRCode(rawCode) == true)
                                    {
                                        amount = amount / 2;
                                    }
                                }
                                if (D2Utility.CheckValidCodeForSMS(rawCode))
                                {
                                    if (amount != 0)
                                    {
                                        if (CheckInHotCodes(rawCode) == true)
                                        {
                                            CodeAmount tmp = new CodeAmount();
                                            tmp.code = rawCode;
                                            tmp.amount = amount;
                                            TmpHotList.Add(tmp);
                                        }
                                        else
                                        {
                                            JObject smsjson = JObject.FromObject(new
                                            {
                                                code = rawCode,
                                                amount = amount

                                            });
                                            gridData.Add(smsjson);
                                        }
                                    }
                                }
                            }

                        }

                    }
                }
                else
                {
                    // A line without '|' is treated as a single "description-amount" entry, parsed
                    // by the same rules as each part of a multi-entry line.
                    string[] r = s.Split('-');
                    if (r.Count() > 1)
                    {
                        rawCode = D2Utility.GetCodeFromMMDesc(D2Utility.GetSMSDescToCode(r[0].Trim()));
                        int findSlash = r[1].Trim().Replace("\r", "").IndexOf("/");
                        if (findSlash >= 0)
                        {
                            int disAmt = int.Parse(r[1].Trim().Replace("\r", "").Substring(0, findSlash).Trim());
                            int revAmt = int.Parse(r[1].Trim().Replace("\r", "").Substring(findSlash + 1).Trim());
                            if (D2Utility.CheckValidCodeForSMS(rawCode))
                            {
                                string svRawCode = rawCode + "R";
                                string[] details = D2Utility.GetDetail(svRawCode);
                                foreach (string d in details)
                                {
                                    if (d == rawCode)
                                    {
                                        if (disAmt != 0)
                                        {
                                            if (CheckInHotCodes(d) == true)
                                            {
                                                CodeAmount tmp = new CodeAmount();
                                                tmp.code = d;
                                                tmp.amount = disAmt;
                                                TmpHotList.Add(tmp);
                                            }
                                            else
                                            {
                                                JObject smsjson = JObject.FromObject(new
                                                {
                                                    code = d,
                                                    amount = disAmt

                                                });
                                                gridData.Add(smsjson);
                                            }

                                        }
                                    }
                                    else
                                    {
                                        if (revAmt != 0)
                                        {
                                            if (CheckInHotCodes(d) == true)
                                            {
                                                CodeAmount tmp = new CodeAmount();
                                                tmp.code = d;
                                                tmp.amount = revAmt;
                                                TmpHotList.Add(tmp);
                                            }
                                            else
                                            {
                                                JObject smsjson = JObject.FromObject(new
                                                {
                                                    code = d,
                                                    amount = revAmt

                                                });
                                                gridData.Add(smsjson);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            amount = int.Parse(r[1].ToString().Trim());
                            amount = int.Parse(r[1].Trim());
                            if (chkNalR.Checked == true)
                            {
                                if (D2Utility.CheckRCode(rawCode) == true)
                                {
                                    amount = amount / 2;
                                }
                            }
                            if (D2Utility.CheckValidCodeForSMS(rawCode))
                            {
                                if (amount != 0)
                                {
                                    if (CheckInHotCodes(rawCode) == true)
                                    {
                                        CodeAmount tmp = new CodeAmount();
                                        tmp.code = rawCode;
                                        tmp.amount = amount;
                                        TmpHotList.Add(tmp);
                                    }
                                    else
                                    {
                                        JObject smsjson = JObject.FromObject(new
                                        {
                                            code = rawCode,
                                            amount = amount

                                        });
                                        gridData.Add(smsjson);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Hot entries are added last, in the order they were collected. TmpHotList is a field
            // that this method only appends to, so its contents at the time of the call all end up
            // in the result.
            foreach (CodeAmount c in TmpHotList)
            {
                amount = int.Parse(c.amount.ToString());
                if (amount != 0)
                {

                    JObject smsjson = JObject.FromObject(new
                    {
                        code = c.code.Trim(),
                        amount = amount

                    });
                    gridData.Add(smsjson);
                }
            }

            return gridData;
        }

        /// <summary>
        /// Opens the SMS sending dialog for the customer chosen in the list combo, only when that
        /// id is above 0. The customer list is passed as a JSON round-trip copy of comboSMSUsers.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            int sendUserunkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
            if (sendUserunkid > 0)
            {
                JArray cusList = JArray.Parse(JsonConvert.SerializeObject(comboSMSUsers));
                frmSMSSend ft = new frmSMSSend();
                ft.ShowDialog(cusList, period, dimension, PeriodType, sendUserunkid, Globals.httpClient);
            }
        }

        /// <summary>
        /// Opens voucher reprinting for the customer chosen in the list combo. The form title and
        /// period details are passed through for the reprint.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            JArray cusList = JArray.Parse(JsonConvert.SerializeObject(comboSMSUsers));
            frmReprintVoucher fs = new frmReprintVoucher();

            int userunkid = int.Parse(cboLstCustomer.SelectedValue.ToString());

            fs.ShowDialog(cusList, period, dimension, userunkid, lblTitle.Text, PeriodType, Globals.httpClient);
        }

        /// <summary>
        /// Opens the sales cover window for the current dimension without blocking this form.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            frmD2SalesCover frm = new frmD2SalesCover();
            frm.dimension = dimension;
            frm.Show();
        }

        private void txtLimit_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pressing Enter in the limit box starts UpdateLimit without awaiting it.
        /// </summary>
        private void txtLimit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var t1 = UpdateLimit();
            }
        }

        private void dgvHot_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvLst_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {



        }

        /// <summary>
        /// Opens the transaction editor for a double-clicked sales-list row, but only when
        /// Globals.CanEditTransaction is 1. Header clicks, which give RowIndex -1, are ignored. The
        /// editor is modal, so the sales list is reloaded only after it closes, and the grid then
        /// shows any edits.
        /// </summary>
        private void dgvLst_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (Globals.CanEditTransaction == 1)
            {
                if (e.RowIndex >= 0)
                {

                    // All six cells must hold values, because each is read with ToString and the
                    // id cells are parsed as integers.
                    int userunkid = int.Parse(dgvLst.Rows[e.RowIndex].Cells["colLstUserUnkid"].Value.ToString());
                    string unkid = dgvLst.Rows[e.RowIndex].Cells["colLstRowid"].Value.ToString();
                    string refno = dgvLst.Rows[e.RowIndex].Cells["colLstRefNo"].Value.ToString();
                    string date = dgvLst.Rows[e.RowIndex].Cells["colLstDate"].Value.ToString();
                    string agent = dgvLst.Rows[e.RowIndex].Cells["colLstAgent"].Value.ToString();
                    int agentunkid = int.Parse(dgvLst.Rows[e.RowIndex].Cells["colLstAgentUnkid"].Value.ToString());

                    frmEditNew frm = new frmEditNew();
                    frm.ShowDialog(refno, this.period, dimension,
                        userunkid, agent, date, unkid, this.UserListData, agentunkid,
                        0);

                    var t1 = LoadSalesList();
                }
            }


        }

        /// <summary>
        /// Builds the ledger SMS with a header chosen by dimension and PeriodType: dimension 1 uses
        /// the descriptions for period types 1 to 8, and dimension 2 those for types 1 and 2. Any
        /// other combination leaves the header empty, and the ledger grid is still formatted and
        /// shown in the SMS dialog.
        /// </summary>
        private void cmdLedgerSMS_Click(object sender, EventArgs e)
        {
            string tobesend = "";
            if (dimension == 1)
            {
                if (PeriodType == 1)
                {
                    tobesend = tobesend + Globals.PeriodType11Desc;
                }
                else if (PeriodType == 2)
                {
                    tobesend = tobesend + Globals.PeriodType12Desc;
                }
                else if (PeriodType == 3)
                {
                    tobesend = tobesend + Globals.PeriodType13Desc;
                }
                else if (PeriodType == 4)
                {
                    tobesend = tobesend + Globals.PeriodType14Desc;
                }
                else if (PeriodType == 5)
                {
                    tobesend = tobesend + Globals.PeriodType15Desc;
                }
                else if (PeriodType == 6)
                {
                    tobesend = tobesend + Globals.PeriodType16Desc;
                }
                else if (PeriodType == 7)
                {
                    tobesend = tobesend + Globals.PeriodType17Desc;
                }
                else if (PeriodType == 8)
                {
                    tobesend = tobesend + Globals.PeriodType18Desc;
                }


            }
            else if (dimension == 2)
            {
                if (PeriodType == 1)
                {
                    tobesend = tobesend + Globals.PeriodType21Desc;
                }
                else if (PeriodType == 2)
                {
                    tobesend = tobesend + Globals.PeriodType22Desc;
                }

            }

            var frm = new frmSMSLedger();
            frm.ShowDialog(General.PrepareSMSForLedger(dgvLedger, tobesend, "Ledger"), 2, "Ledger SMS");
        }

        private void cboLstCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// F9 finishes the voucher in the same way as the finish button, but only while the code
        /// box is empty, so a code being typed is not lost.
        /// </summary>
        private void frmD2SalesAgent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
            {
                if (txtCode.Text.Length == 0)
                {
                    button3_Click(null, null);
                }

            }
        }

        /// <summary>
        /// Enter in the list code filter triggers the same refresh as the refresh button.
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
        /// Any tab after the first reloads the sales list when selected. Returning to the entry tab
        /// puts focus back on the customer combo.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex > 0)
            {
                var t1 = LoadSalesList();
            }
            else
            {
                cboCustomer.Focus();
            }
        }




        /// <summary>
        /// Enter in the customer combo reloads the chosen customer unless a load is already
        /// running. A fresh Customer object replaces the old one, and code entry is locked until
        /// something enables it again, such as ShowCustomerInfo. Exceptions, for example a missing
        /// SelectedValue, are swallowed.
        /// </summary>
        private void cboCustomer_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (!IsLoading)
                    {
                        if (cboCustomer.Items.Count > 0)
                        {
                            int cusUnkid = int.Parse(cboCustomer.SelectedValue.ToString());
                            if (cusUnkid != 0)
                            {
                                customer = new Customer();
                                LockControl(false);
                                var t1 = GetCustomerInfo();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// After the block dialog closes, the admin lists are reloaded so that dgvBlock, which
        /// CheckInBlockCodes reads, reflects any changes.
        /// </summary>
        private void cmdBlock_Click(object sender, EventArgs e)
        {
            frmBlock frm = new frmBlock();
            frm.ShowDialog(dimension, 1);

            var t1 = LoadAdminLists();
        }

        /// <summary>
        /// Switches between period type 1 and period type 2, but only if the user has access to the
        /// target type. Any period type other than 1 switches to 1. NewChannel is reset and
        /// InitForm rebuilds the form for the new period.
        /// </summary>
        private void cmdChangePeriod_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Starts a new voucher without printing: the same reset and reload that button3_Click
        /// performs after finishing.
        /// </summary>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            ClearForNewSave();
            RefNo = "";
            var t1 = GetInitFormData();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Linear search using ordinal string equality, so matches are case-sensitive and exact.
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
        /// Returns true when any row's first cell equals the code, or, for a multi-code entry, any
        /// of its member codes. Only column index 0 is compared, whatever that column is called.
        /// Example: a multi-code entry whose members include a code listed in the grid counts as
        /// found.
        /// </summary>
        private bool FoundInGrid(DataGridView grid, string code)
        {
            string[] codes = D2Utility.GetQty(code) == 1 ? new string[] { code } : D2Utility.GetDetail(code);
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (SearchCode(codes, row.Cells[0].Value.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        private bool CheckInHotCodes(string code)
        {
            return FoundInGrid(dgvHot, code);
        }

        private bool CheckInBlockCodes(string code)
        {
            return FoundInGrid(dgvBlock, code);
        }

        /// <summary>
        /// Returns the amount of the first hot row whose code matches exactly, or 0 when none does.
        /// Unlike CheckInHotCodes, this lookup does not expand multi-code entries.
        /// </summary>
        private double GetHotAmount(string code)
        {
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
        /// Returns the ledger amount of the first row whose code matches exactly, or 0. This is the
        /// "already sold" figure subtracted from the limits.
        /// </summary>
        private double GetSalesAmount(string code)
        {
            foreach (DataGridViewRow row in dgvLedger.Rows)
            {
                if (row.Cells["colLedgerCode"].Value.ToString() == code)
                {
                    return double.Parse(row.Cells["colLedgerAmount"].Value.ToString());
                }
            }
            return 0;
        }

        /// <summary>
        /// Sums ledger amounts over codes not on the hot list. This is the base that
        /// GetHotAvalAmount divides by the user's percentage.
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

        /// <summary>
        /// Shows the customer's unit and opens the code box for entry, clearing it and giving it
        /// focus.
        /// </summary>
        private void ShowCustomerInfo()
        {
            lblUserUnit.Text = "Unit:" + customer.CustomerUnit.ToString();
            txtCode.Enabled = true;
            txtCode.Text = "";
            txtCode.Focus();
        }

        private void LockControl(bool flag)
        {
            txtCode.Enabled = flag;
        }

        /// <summary>
        /// Resets the entry area for a new voucher. "Price" is put back as the price box
        /// placeholder, and txtCode_KeyDown and txtPrice_Enter check for that placeholder. flagsave
        /// and InputSMS are cleared so the next save and entry start in normal mode, and all
        /// current-list rows are removed.
        /// </summary>
        private void ClearForNewSave()
        {
            lblUserUnit.Text = "";
            lblBalance.Text = "";
            txtCurrentTotal.Text = "";
            txtCode.Text = "";
            txtCode.Enabled = true;
            txtPrice.Enabled = false;
            txtPrice.Text = "Price";
            unkid = 0;
            txtCode.Focus();
            flagsave = false;
            InputSMS = false;
            dgvCurrent.Rows.Clear();
            dgvCurrent.Cursor = Cursors.Default;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reloads the customer whenever a nonzero customer is selected. The IsLoading check keeps
        /// this from firing while the form is loading, and a zero value means no member is chosen.
        /// Exceptions, for example when SelectedValue is null, are swallowed.
        /// </summary>
        private void cboCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (IsLoading == false && cboCustomer.Items.Count > 0)
                {
                    if (int.Parse(cboCustomer.SelectedValue.ToString()) != 0)
                    {
                        customer = new Customer();
                        LockControl(false);
                        Task L = GetCustomerInfo();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter or Tab commits the typed code. A member must be chosen first. The code is
        /// upper-cased, stripped of spaces and passed through D2Utility.GetReplaceCode before
        /// validation. A valid code plays the hot or the normal sound and moves focus to the price
        /// box. An invalid code plays the error sound and is selected for retyping.
        /// </summary>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (int.Parse(cboCustomer.SelectedValue.ToString()) == 0)
                {
                    MessageBox.Show("Choose Member!");
                    cboCustomer.Focus();
                    return;
                }
                InputSMS = false;
                txtCode.Text = D2Utility.GetReplaceCode(txtCode.Text.ToUpper().Replace(" ", ""));
                if (D2Utility.CheckValidCode(txtCode.Text))
                {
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
                // Suppressing the key stops the default Enter and Tab handling from also acting on
                // the text box.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// When the typed character matches one of four specific character codes, an Enter
        /// keystroke is queued, so the code is committed without pressing Enter. The character
        /// itself is not suppressed, so it stays in the text before txtCode_KeyDown normalises it.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            int key = e.KeyChar;
            if (key == 82 || key == 114 || key == 47 || key == 43)
            {
                SendKeys.Send("{ENTER}");
            }
        }

        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter saves only when both boxes are filled, the price is numeric and no save is already
        /// flagged through flagsave. Otherwise the price is selected for correction. SaveIt is
        /// started without awaiting.
        /// </summary>
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txtPrice.Text != "" && txtCode.Text != "" && General.IsNumeric(txtPrice.Text) && !flagsave)
                {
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

        /// <summary>
        /// Clears the "Price" placeholder on entry and keeps the price box enabled only while the
        /// code box is, so a price cannot be typed with code entry locked.
        /// </summary>
        private void txtPrice_Enter(object sender, EventArgs e)
        {
            if (txtPrice.Text == "Price")
            {
                txtPrice.Text = "";
            }
            txtPrice.Enabled = txtCode.Enabled;
            txtPrice.SelectAll();
        }

        private void cmdLstRefresh_Click(object sender, EventArgs e)
        {
            Task R = LoadSalesList();
        }

        /// <summary>
        /// Shows the SMS input dialog. Non-empty text is parsed by PrepareSMS and passed to SaveSMS
        /// without awaiting. The catch only sees exceptions thrown synchronously, such as parse
        /// errors from PrepareSMS; errors inside SaveSMS after its first await stay in the returned
        /// task. An empty result leaves SMS mode, and the cursors are reset in every case.
        /// </summary>
        private void InputSMSProcess()
        {
            frmSMSInput frm = new frmSMSInput();
            string smsdata = frm.ShowDialog(cboCustomer.Text, dimension);
            if (smsdata != "")
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    Task t = SaveSMS(PrepareSMS(smsdata));
                }
                catch
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                InputSMS = false;
            }
            Cursor.Current = Cursors.Default;
            dgvCurrent.Cursor = Cursors.Default;
        }
    }
}
