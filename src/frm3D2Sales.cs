/*
 * Handles 3D sales entry and reporting on one form. Typed prices are checked against a limit using
 * per-code amounts already in the ledger grid, and a sound signals the result. The current-entry
 * grid is kept numbered and totalled, and can also be filled from SMS text. A countdown to the
 * period end runs on the form. Ledger and sales-amount reports are fetched by posting JSON to the
 * server on the shared Globals.httpClient. The results are shaped into typed DataTables, using the
 * hidden grid dgv as a scratch matrix for ledgers, and shown in an RDLC viewer. Most handlers
 * start async work without awaiting it and return at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Media;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using Microsoft.Reporting.WinForms;

namespace jalbeRix
{
    public partial class frm3D2Sales : Form
    {
        /// <summary>
        /// Returns false only when the minimum-amount check fails (incorrect sound) or a price part
        /// is not numeric (no sound). Every other path returns true, so being over the limit is
        /// signalled only by the "over" sound and does not block entry. A limit of 0 means no
        /// limit. Example: limit 10000, ledger amount 8000, price 1500 gives 9500, which is within
        /// the limit, so the correct sound plays. A price of 2500 gives 10500, so the over sound
        /// plays, yet true is still returned.
        /// </summary>
        private bool CheckPrice()
        {
            if (CheckMinAmount() == false)
            {
                Sounds.PlayIncorrect();
                return false;
            }

            // The limit is global, not per code, and is compared against the ledger amount of the
            // code plus the new price.
            double limit = Globals.D32LIMIT;
            if (limit == 0)
            {
                Sounds.PlayCorrect();
                return true;
            }

            string code = txtCode.Text;
            // This is the amount already booked for the typed code. It is 0 when the code is not
            // in the ledger grid, and it is reused for both halves of a "a/b" price.
            double amount = GetSalesAmount(code);
            string pstr = txtPrice.Text;
            // A slash means two prices for the same code. Without one, the whole text is a single
            // price.
            int pos = pstr.IndexOf('/');
            if (pos < 0)
            {
                if (General.IsNumeric(pstr) == false)
                    return false;

                double price = double.Parse(txtPrice.Text);
                int qty = D3Utility.GetQty(code);
                // A quantity of 1 is a single code. A larger quantity expands into detail codes,
                // and each detail code is checked against its own ledger amount.
                if (qty == 1)
                {
                    double salesprice = amount + price;
                    if (limit >= salesprice)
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
                    string[] codes = D3Utility.GetDetail(code);
                    // The loop stops at the first detail code whose ledger amount plus price
                    // exceeds the limit. The correct sound plays only when every detail code stays
                    // within it.
                    foreach (string dc in codes)
                    {
                        double dsamount = GetSalesAmount(dc);
                        double dsprice = dsamount + price;
                        if (limit < dsprice)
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
                // The text is split at the first slash, so "500/300" gives fs "500" and ss "300".
                // With an amount of 9000 and a limit of 10000, the sums are 9500 and 9300, and
                // both must be within the limit for the correct sound.
                string fs = pstr.Substring(0, pos);
                string ss = pstr.Substring(pos + 1);
                if (General.IsNumeric(fs) == false)
                    return false;
                if (General.IsNumeric(ss) == false)
                    return false;
                double fp = amount + double.Parse(fs);
                double sp = amount + double.Parse(ss);
                if ((limit >= fp) && (limit >= sp))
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
        }

        /// <summary>
        /// Scans the ledger grid top to bottom and returns the amount of the first row whose code
        /// equals the argument, or 0 if none matches. The amount of each visited row is parsed
        /// before the code is compared, so a non-numeric amount in an earlier row throws before a
        /// match is reached.
        /// </summary>
        private double GetSalesAmount(string code)
        {
            double cur = 0;
            foreach (DataGridViewRow dgvr in dgvLedger.Rows)
            {
                string dc = dgvr.Cells["colLedgerCode"].Value.ToString();
                double amt = double.Parse(dgvr.Cells["colLedgerAmount"].Value.ToString());
                if (dc == code)
                {
                    cur = amt;
                    break;
                }
            }

            return cur;
        }

        /// <summary>
        /// Totals the amount column of every current-entry row. For a debit user it also sets
        /// AvalBalance to the customer's available balance minus that total; for other users it
        /// blanks the balance label. Callers recompute the total after each row change so the
        /// balance stays in step. Example: 600 + 300 with CusAvalBalance 5000 gives 900, and
        /// AvalBalance becomes 4100.
        /// </summary>
        private double GetSumAmountCurrentList()
        {
            double sum = 0;
            foreach (DataGridViewRow dgvr in dgvCurrent.Rows)
            {
                double amt = double.Parse(dgvr.Cells["colCurrentAmount"].Value.ToString());
                sum += amt;
            }


            if (customer.DebitUser == 1)
                AvalBalance = CusAvalBalance - sum;
            else
                lblBalance.Text = "";

            return sum;
        }

        /// <summary>
        /// Scrolls only as far as needed to bring a row into view, and ignores out-of-range
        /// indices. Example: first visible row 10 with 5 rows displayed and target 17. Since 10+5 ≤
        /// 17, the first row becomes 17-5+1 = 13, which leaves row 17 as the last visible one.
        /// </summary>
        private static void EnsureVisibleRow(DataGridView view, int rowToShow)
        {
            if (0 <= rowToShow && rowToShow < view.RowCount)
            {
                var countVisible = view.DisplayedRowCount(false);
                var firstVisible = view.FirstDisplayedScrollingRowIndex;
                if (rowToShow < firstVisible)
                {
                    view.FirstDisplayedScrollingRowIndex = rowToShow;
                }
                else if (firstVisible + countVisible <= rowToShow)
                {
                    view.FirstDisplayedScrollingRowIndex = rowToShow - countVisible + 1;
                }
            }
        }



        private void frmD2Sales_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Saving is skipped when there are no entry rows. SaveByBatch is started without awaiting,
        /// so the handler returns before the save completes.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (dgvCurrent.Rows.Count <= 0)
                return;

            _ = SaveByBatch();
        }

        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void cmdPrintVoucher_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each tick refreshes the countdown label. When time is up, the countdown also removes the
        /// entry tab and stops this timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            lblCountDownTimer.Text = CoundDownTimer();
        }

        /// <summary>
        /// Converts the current time to the Windows zone "Myanmar Standard Time" and subtracts it
        /// from PeriodAdminEndTime. Each component is shown with two digits, and any component that
        /// is zero or negative shows "00". Days appear only when positive. Example: 1 day 2 h 5 min
        /// 0 s remaining gives "01 Days :02 : 05 : 00".
        /// </summary>
        private string CoundDownTimer()
        {

            DateTime curdate = DateTime.Now;
            TimeZoneInfo tzi;
            tzi = TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time");
            curdate = TimeZoneInfo.ConvertTime(DateTime.Now, tzi);
            TimeSpan remaintime = PeriodAdminEndTime.Subtract(curdate);
            int days = remaintime.Days;
            int hrs = remaintime.Hours;
            int min = remaintime.Minutes;
            int sec = remaintime.Seconds;
            string ds = "";
            string hs = "00";
            string ms = "00";
            string ss = "00";
            if (days > 0)
            {
                ds = days.ToString("00") + " Days :";
            }
            if (hrs > 0)
            {
                hs = hrs.ToString("00");
            }
            if (min > 0)
            {
                ms = min.ToString("00");
            }
            if (sec > 0)
            {
                ss = sec.ToString("00");
            }
            string ts = "";
            ts = ds + hs + " : " + ms + " : " + ss;
            // Once every component is zero or negative, the period is over: the entry tab is
            // removed, the timer stops, and an empty string is returned. This runs on each later
            // tick only if the timer is re-enabled elsewhere.
            if (days <= 0 && hrs <= 0 && min <= 0 && sec <= 0)
            {
                tabControl1.TabPages.Remove(tabEntry);
                timer1.Enabled = false;
                ts = "";
            }
            return ts;
        }

        /// <summary>
        /// Globals.LGFormat picks which ledger window type to use, with 0 choosing frm3DLedger. If
        /// a window of that type is already open, ShowBeside is called with dimension 4 and the
        /// current period instead of opening another. Otherwise a new window is placed at the top
        /// edge, offset left from the right of the primary screen's working area.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            if (Globals.LGFormat == 0)
            {
                if (Application.OpenForms.OfType<frm3DLedger>().Any())
                {
                    frm3DLedger.ShowBeside(4, period);
                }
                else
                {
                    frm3dledger = new frm3DLedger();
                    frm3dledger.DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - 1220, 0);
                    frm3dledger.Dimension = 4;
                    frm3dledger.Period = period;
                    frm3dledger.SarLedgerOnly = 0;
                    frm3dledger.Show();
                }
            }
            else
            {
                if (Application.OpenForms.OfType<frm3DLedgerNew>().Any())
                {
                    frm3DLedger.ShowBeside(4, period);
                }
                else
                {
                    frm3dledgernew = new frm3DLedgerNew();
                    frm3dledgernew.DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - 566, 0);
                    frm3dledgernew.Dimension = 4;
                    frm3dledgernew.Period = period;
                    frm3dledgernew.SarLedgerOnly = 0;
                    frm3dledgernew.Show();

                }
                    

            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            _ = LoadAdminLists();
        }

        /// <summary>
        /// Only clicks on the action column remove a row, and rows with an empty code are left
        /// alone. After removal, the rows are renumbered and the total recomputed, which also
        /// refreshes the debit balance.
        /// </summary>
        private void dgvCurrent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dgvCurrent.Columns["colCurrentAction"].Index)
            {
                if (dgvCurrent.Rows[e.RowIndex].Cells["colCurrentCode"].Value.ToString() != "")
                {
                    dgvCurrent.Rows.RemoveAt(e.RowIndex);
                    AddSrNoInCurrentList();
                    dgvCurrent.Refresh();
                    txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,###");
                }

            }
        }

        /// <summary>
        /// Rewrites the serial numbers as 1..n in current grid order, so the numbers stay
        /// contiguous after a row is deleted.
        /// </summary>
        private void AddSrNoInCurrentList()
        {
            int i = 0;
            foreach (DataGridViewRow dgvr in dgvCurrent.Rows)
            {
                i++;
                dgvr.Cells["colCurrentSrNo"].Value = i;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            frmHot frmh = new frmHot();
            frmh.ShowDialog(4, 1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            frmShortcut frms = new frmShortcut();
            frms.Show();
        }

        /// <summary>
        /// The SMS dialog opens only when an agent is chosen, meaning the combo text differs from
        /// its placeholder. An empty string back from the dialog means nothing is imported.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (cboCustomer.Text != "Select Agent")
            {
                frmSMSInput frms = new frmSMSInput();

                string smsdata = frms.ShowDialog(cboCustomer.Text, 4);
                if (smsdata != "")
                {
                    PrepareSMS(smsdata);
                }
            }

        }

        /// <summary>
        /// Reads the text between the first and second '#' and treats each line of it as
        /// "description-price". Example: "x#ABC-100\nDEF-50#y" yields the lines "ABC-100" and
        /// "DEF-50". With fewer than two '#' markers, the second Substring gets a negative length
        /// and throws. Lines without a dash are skipped, and a non-integer price makes int.Parse
        /// throw.
        /// </summary>
        private void PrepareSMS(string smsdata)
        {
            string sd = smsdata;
            string buydata = sd.Substring(sd.IndexOf('#') + 1);
            string bd = buydata.Substring(0, buydata.IndexOf('#'));
            string[] lines = bd.Split('\n');
            string ucode = "";
            int amt = 0;
            foreach (string code in lines)
            {
                string[] termamt = code.Split('-');
                if (termamt.Count() > 1)
                {
                    // The description is mapped to a code first. Lines whose mapped code is not
                    // valid are dropped silently.
                    ucode = D3Utility.GetCodeFromMMDesc(termamt[0].Trim());
                    amt = int.Parse( termamt[1]);
                    if (D3Utility.CheckValidCode(ucode) == true)
                    {
                        DataGridViewRow dgvr = new DataGridViewRow();
                        // The empty row is appended to the grid and then fetched as the last row.
                        // Its serial number equals the new row count, which matches the numbering
                        // used by AddSrNoInCurrentList.
                        dgvCurrent.Rows.Add();
                        int lastrow = 0;
                        lastrow = dgvCurrent.Rows.Count;
                        dgvr = dgvCurrent.Rows[lastrow - 1];
                        int q = D3Utility.GetQty(ucode);
                        dgvr.Cells["colCurrentSrNo"].Value = lastrow;
                        dgvr.Cells["colCurrentCode"].Value = ucode;
                        dgvr.Cells["colCurrentCodeDesc"].Value = D3Utility.GetDesc(ucode);
                        dgvr.Cells["colCurrentPrice"].Value = amt;
                        // The amount is the quantity of the code times the unit price. Example: a
                        // code expanding to 6 numbers at price 100 stores 600.
                        dgvr.Cells["colCurrentAmount"].Value = q * amt;
                        dgvr.Cells["colCurrentCommission"].Value = customer.Commission;
                        dgvr.Cells["colCurrentFactor"].Value = customer.Factor;
                        dgvr.Cells["colCurrentAction"].Value = "X";
                    }
                }
            }
            dgvCurrent.Refresh();
            // The total and balance are recomputed once after all lines are added, rather than per
            // line.
            txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,###");
            dgvCurrent.Visible = true;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Only a positive selected user id opens the send dialog. The SMS user list is
            // round-tripped through JSON into a JArray for the dialog.
            int selectuserid = int.Parse(cboLstCustomer.SelectedValue.ToString());
            if (selectuserid > 0)
            {
                JArray userdata = JArray.Parse(JsonConvert.SerializeObject(comboSMSUsers));
                frmSMSSend frm = new frmSMSSend();
                frm.ShowDialog(userdata, period, 4, 0,
                    selectuserid, Globals.httpClient);
            }

        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            JArray userdata = JArray.Parse(JsonConvert.SerializeObject(comboSMSUsers));
            frmReprintVoucher frmrpv = new frmReprintVoucher();
            // The selected list customer id is passed with dimension 4, the period and the form
            // title. A non-numeric SelectedValue makes int.Parse throw here.
            int userunkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
            
            frmrpv.ShowDialog(userdata, period, 4, userunkid, lblTitle.Text, 0,
                Globals.httpClient);
        }

        private void button5_Click(object sender, EventArgs e)
        {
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
                _ = UpdateLimit();
            }
        }

        private void dgvHot_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Editing requires Globals.CanEditTransaction to be 1. A header-row double-click has
        /// RowIndex -1 and is ignored. The sales list reloads after the modal edit dialog closes,
        /// so edits show up in the grid.
        /// </summary>
        private void dgvLst_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (Globals.CanEditTransaction == 1)
            {
                if (e.RowIndex >= 0)
                {
                    int userUnkid = int.Parse(dgvLst.Rows[e.RowIndex].Cells["colLstUserUnkid"].Value.ToString());
                    string code = dgvLst.Rows[e.RowIndex].Cells["colLstRowid"].Value.ToString();
                    string refno = dgvLst.Rows[e.RowIndex].Cells["colLstRefNo"].Value.ToString();
                    string salesDate = dgvLst.Rows[e.RowIndex].Cells["colLstDate"].Value.ToString();
                    string username = dgvLst.Rows[e.RowIndex].Cells["colLstAgent"].Value.ToString();
                    frmEdit frmedit = new frmEdit();
                    frmedit.ShowDialog(refno, period, 4, userUnkid, username, salesDate, code, UserListData, 0, 0);

                    _ = LoadSalesList();
                }
            }
         }

        /// <summary>
        /// F9 runs the same path as the save button, including its empty-list check.
        /// </summary>
        private void frm3D2Sales_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
                button3_Click(null, null);
        }

        private void dgvLst_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Selecting any tab other than the first reloads the sales list.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex >= 1)
            {
                _ = LoadSalesList();
  
            }
        }

        private void cboCustomer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ShowCustomerInfo();
            }
        }

        /// <summary>
        /// The booking dialog opens only for a positive customer id. Admin lists reload after it
        /// closes so new bookings appear.
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            int useridunkid = int.Parse(cboCustomer.SelectedValue.ToString());
            if (useridunkid > 0)
            {

                JArray userdata = JArray.Parse(JsonConvert.SerializeObject(comboSMSUsers));
                frm3DLedgerInput frm = new frm3DLedgerInput();
                frm.ShowDialog(userdata, period, 4, useridunkid,  lblTitle.Text, customer);

                _ = LoadAdminLists();
            }
        }

        /// <summary>
        /// Selection changes are ignored while IsLoading is set and when the id is 0. A fresh
        /// Customer is created before unlocking controls and fetching data, so stale data from the
        /// previous customer is not reused. Any exception, such as a non-numeric SelectedValue, is
        /// caught and ignored.
        /// </summary>
        private void cboAgentMember_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (IsLoading == false)
                {
                    if (cboCustomer.Items.Count > 0)
                    {
                        int sid = int.Parse(cboCustomer.SelectedValue.ToString());
                        if (sid != 0)
                        {
                            customer = new Customer();
                            LockControl(false);
                            GetCustomerData(sid);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// When the chosen list customer is an agent, that agent's own customers are loaded into a
        /// second combo and it is shown. For non-agents, that combo is hidden.
        /// </summary>
        private void cboLstCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoading == false)
            {
                int userunkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
                if (checkIsAgent(userunkid))
                {
                    LoadAgentCustomerCombo(userunkid);
                    cboAgentCustomer.Visible = true;
                }
                else
                {
                    cboAgentCustomer.Visible = false;
                }
            }
        }

        private void button11_Click(object sender, EventArgs e)
        {
            int userunkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
            _ = PrepareUserLedgerReport(userunkid);
         }

        /// <summary>
        /// Posts dimension 4, today's date as yyyy-MM-dd and the user id to the ledger view
        /// endpoint. A "Success" Result is expected, with Data and PeriodData arrays; UserData is
        /// read only for a positive id, so an id of 0 produces a report without user details. Any
        /// exception, including a non-success HTTP status from EnsureSuccessStatusCode, is shown in
        /// a message box.
        /// </summary>
        private async Task PrepareUserLedgerReport(int uid)
        {
            try
            {
                

            DateTime CurDate = DateTime.Now;
            Cursor.Current = Cursors.WaitCursor;
            int userid = uid;
            JObject parameter = JObject.FromObject(
                new
                {
                    dimension = 4,
                    transDate = CurDate.ToString("yyyy-MM-dd"),
                    userunkid = userid
                });

            var para = JsonConvert.SerializeObject(parameter);

            var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");

            string url = Globals.BaseURL + $"admin/getLedgerNumberViewListByCustomer";

            // The Accept headers live on the shared client, so resetting them here affects every
            // later request made through Globals.httpClient.
            Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
            Globals.httpClient.DefaultRequestHeaders.Accept.Add(
            new MediaTypeWithQualityHeaderValue("application/json"));

            HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
            response.EnsureSuccessStatusCode();
            string resp = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                JObject ret = JObject.Parse(resp);

                if (ret["Result"].ToString() == "Success")
                {
                    JArray jarr = JArray.Parse(ret["Data"].ToString());
                    JArray PeriodData = JArray.Parse(ret["PeriodData"].ToString());
                        JArray UserData = new JArray();
                        if (userid > 0)
                        {
                            UserData = JArray.Parse(ret["UserData"].ToString());
                        }

                    PrintUserLedgerReport(jarr, UserData, PeriodData, 4, CurDate, userid);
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

            // The cursor is restored after both the success and the error paths, because this runs
            // after the try/catch.
            Cursor.Current = Cursors.Default;


        }

        /// <summary>
        /// Builds the header from the data before filling the report. The title comes from the last
        /// PeriodData entry. The username and commission come from the last UserData entry, with
        /// the D3 commission field used when dimension is above 2. The amounts are summed, non-zero
        /// amounts counted and the largest kept. Example: amounts 500, 0 and 1500 with 10%
        /// commission give GT:2,000-10%, (Net:1,800), max 1,500, 2 Codes and Break(1 %), since
        /// 2000/1500 rounds to 1.
        /// </summary>
        private void PrintUserLedgerReport(JArray data, JArray UserData, JArray PeriodData, int dimension, DateTime transdate, int uid)
        {
            string header1 = "";
            string title = "";
            string username = "";
            foreach (JObject obj in PeriodData)
            {

                title = obj["description"].ToString();
            }

            double onlinecommission = 0;
            int uidx = uid;
            if (uidx > 0)
            {
                foreach (JObject obj in UserData)
                {

                    username = obj["username"].ToString();
                    if (dimension > 2)
                    {
                        onlinecommission = double.Parse(obj["D3OnlineCommission"].ToString());
                    }
                    else
                    {
                        onlinecommission = double.Parse(obj["D2OnlineCommission"].ToString());
                    }

                }
            }
            else
            {
                onlinecommission = 0;
            }



            double sum = 0;
            double max = 0;
            double count = 0;
            double val = 0;
            foreach (JObject obj in data)
            {

                val = double.Parse(obj["adminamount"].ToString());
                if (val != 0)
                {
                    count++;
                }
                sum += val;
                if (max < val)
                {
                    max = val;
                }
            }

            string gt = "GT:" + sum.ToString("#,##0");
            string com = "";
            if (uidx > 0)
            {
                gt = "GT:" + sum.ToString("#,##0") + "-" + onlinecommission.ToString("#,##0") + "%";
                com = "(Net:" + (sum - sum * onlinecommission / 100).ToString("#,##0") + ")";
            }

            string mx = max.ToString("#,##0");
            string ct = count.ToString() + " Codes";
            string br = "";
            // When no amount is positive, max stays 0. The break text is then left empty, which
            // avoids dividing by zero.
            if (max > 0)
            {
                br = Math.Round(sum / max).ToString("#,##0") + " %";
            }
            else
            {
                br = "";
            }


            header1 = Globals.Dimension4Desc + "(" + title + ")ကြိမ် ";
            
            // The header is built from the dimension label, period title, user name, max, break,
            // code count, grand total and, when a user is given, the net amount.
            header1 = header1 + username + "-" + mx + " Break(" + br + ")/" + ct + "-" + gt + com;

            ReportParameter mdesc = new ReportParameter("Title", header1);
            ReportParameter pdatetime = new ReportParameter("PrintDateTime", System.DateTime.Now.ToString("dd/MM/yyyy hh:mm tt"));
            ReportParameter[] reportParam = new ReportParameter[] { mdesc, pdatetime };


            jalbeRix.Dataset.dsReport.LedgerDataTable ldtable = new Dataset.dsReport.LedgerDataTable();
            // Dimension above 2 uses the 100-row three-digit layout; otherwise the 10-row
            // two-digit layout is used.
            if (dimension > 2)
            {
                 ldtable = Prepare3DLedgerData(data);

            }
            else
            {
                ldtable = Prepare2DLedgerData(data);
            }


            // The data source name "DataSet1" is how LocalReport binds this table to the dataset
            // declared in r007.rdlc.
            ReportDataSource rptsource = new ReportDataSource("DataSet1", ldtable);
            frmReportViewer frm = new frmReportViewer();
            frm.reportViewer1.LocalReport.ReportPath = "r007.rdlc";
            frm.reportViewer1.LocalReport.SetParameters(reportParam);
            frm.reportViewer1.LocalReport.DataSources.Add(rptsource);
            frm.reportViewer1.RefreshReport();
            frm.Show();
        }




        /// <summary>
        /// Uses the hidden grid dgv as a 100×10 matrix so the report gets one row per number group.
        /// A code with digits a, b, c is found when pr = a, c = b and r = c. It is written to row
        /// a*10+c, column b. Example: "253" goes to row 23, column 5, and "053" goes to row 3,
        /// since "03" parses to 3. A later duplicate of a code overwrites the earlier amount.
        /// </summary>
        private jalbeRix.Dataset.dsReport.LedgerDataTable Prepare3DLedgerData(JArray data)
        {
            jalbeRix.Dataset.dsReport.LedgerDataTable dtb1 = new jalbeRix.Dataset.dsReport.LedgerDataTable();
            try
            {

                dgv.Visible = false;
                dgv.Rows.Clear();
                int r = 0;
                int c = 0;
                int ic = 0;
                string cod = "";
                string colname = "";
                string fcolname = "";
                dgv.Rows.Add(100);
                int rno = 0;
                bool skiploop = false;
                foreach (JObject obj in data)
                {
                    skiploop = false;


                    for (int pr = 0; pr < 100; pr++)
                    {
                        for (r = 0; r < 10; r++)
                        {
                            DataGridViewRow drow = new DataGridViewRow();
                            // The row index is the pr text followed by r, so pr values of 10 or
                            // more give indices of 100 or more, past the 100 rows added.
                            rno = int.Parse(pr.ToString() + r.ToString());
                            drow = dgv.Rows[rno];
                            drow.Cells["colg"].Value = pr.ToString();
                            for (c = 0; c < 10; c++)
                            {
                                cod = pr.ToString() + c.ToString() + r.ToString();
                                fcolname = "colf" + c.ToString();
                                colname = "col" + c.ToString();
                                if (cod == obj["code"].ToString())
                                {
                                    drow.Cells[fcolname].Value = obj["code"].ToString();
                                    drow.Cells[colname].Value = double.Parse(obj["adminamount"].ToString());
                                    // skiploop ends all three loops once the code is placed, so
                                    // each JSON entry fills at most one cell.
                                    skiploop = true;
                                    break;
                                }
                            }
                            if (skiploop == true)
                                break;
                        }
                        if (skiploop == true)
                            break;
                    }

                    
                }


                // Every grid row becomes one ledger table row: a group label followed by ten code
                // and amount pairs, in column order 0..9.
                foreach (DataGridViewRow drow in dgv.Rows)
                {
                    string g = drow.Cells["colg"].Value.ToString();
                    string fc0 = drow.Cells["colf0"].Value.ToString();
                    double b0 = double.Parse(drow.Cells["col0"].Value.ToString());
                    string fc1 = drow.Cells["colf1"].Value.ToString();
                    double b1 = double.Parse(drow.Cells["col1"].Value.ToString());
                    string fc2 = drow.Cells["colf2"].Value.ToString();
                    double b2 = double.Parse(drow.Cells["col2"].Value.ToString());
                    string fc3 = drow.Cells["colf3"].Value.ToString();
                    double b3 = double.Parse(drow.Cells["col3"].Value.ToString());

                    string fc4 = drow.Cells["colf4"].Value.ToString();
                    double b4 = double.Parse(drow.Cells["col4"].Value.ToString());
                    string fc5 = drow.Cells["colf5"].Value.ToString();
                    double b5 = double.Parse(drow.Cells["col5"].Value.ToString());
                    string fc6 = drow.Cells["colf6"].Value.ToString();
                    double b6 = double.Parse(drow.Cells["col6"].Value.ToString());
                    string fc7 = drow.Cells["colf7"].Value.ToString();
                    double b7 = double.Parse(drow.Cells["col7"].Value.ToString());
                    string fc8 = drow.Cells["colf8"].Value.ToString();
                    double b8 = double.Parse(drow.Cells["col8"].Value.ToString());
                    string fc9 = drow.Cells["colf9"].Value.ToString();
                    double b9 = double.Parse(drow.Cells["col9"].Value.ToString());

                    dtb1.AddLedgerRow(g, fc0, b0, fc1, b1, fc2, b2, fc3, b3, fc4, b4, fc5, b5, fc6, b6, fc7, b7, fc8, b8, fc9, b9);

                }

            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }

            return dtb1;
        }

        /// <summary>
        /// Uses the hidden grid dgv as a 10×10 matrix. A two-digit code "cr" is placed in row r,
        /// column c. Example: "47" goes to row 7, column 4. Every cell is compared for every entry
        /// with no early exit, and duplicates keep the last amount. The group label is blank for
        /// all rows, and exceptions are swallowed silently, returning the rows built so far.
        /// </summary>
        private jalbeRix.Dataset.dsReport.LedgerDataTable Prepare2DLedgerData(JArray data)
        {
            jalbeRix.Dataset.dsReport.LedgerDataTable dtb1 = new jalbeRix.Dataset.dsReport.LedgerDataTable();
            try
            {

                dgv.Visible = false;
                dgv.Rows.Clear();
                int r = 0;
                int c = 0;
                int ic = 0;
                string cod = "";
                string colname = "";
                string fcolname = "";
                dgv.Rows.Add(10);
                
                bool skiploop = false;
                foreach (JObject obj in data)
                {
                    for (r = 0; r < 10; r++)
                    {
                        DataGridViewRow drow = new DataGridViewRow();
                        drow = dgv.Rows[r];
                        drow.Cells["colg"].Value = "";
                        for (c = 0; c < 10; c++)
                        {
                            cod = c.ToString() + r.ToString();
                            fcolname = "colf" + c.ToString();
                            colname = "col" + c.ToString();
                            if (cod == obj["code"].ToString())
                            {
                                drow.Cells[fcolname].Value = obj["code"].ToString();
                                drow.Cells[colname].Value = double.Parse(obj["adminamount"].ToString());
                            }
                        }
                    }


                }


                foreach (DataGridViewRow drow in dgv.Rows)
                {
                    string g = drow.Cells["colg"].Value.ToString();
                    string fc0 = drow.Cells["colf0"].Value.ToString();
                    double b0 = double.Parse(drow.Cells["col0"].Value.ToString());
                    string fc1 = drow.Cells["colf1"].Value.ToString();
                    double b1 = double.Parse(drow.Cells["col1"].Value.ToString());
                    string fc2 = drow.Cells["colf2"].Value.ToString();
                    double b2 = double.Parse(drow.Cells["col2"].Value.ToString());
                    string fc3 = drow.Cells["colf3"].Value.ToString();
                    double b3 = double.Parse(drow.Cells["col3"].Value.ToString());

                    string fc4 = drow.Cells["colf4"].Value.ToString();
                    double b4 = double.Parse(drow.Cells["col4"].Value.ToString());
                    string fc5 = drow.Cells["colf5"].Value.ToString();
                    double b5 = double.Parse(drow.Cells["col5"].Value.ToString());
                    string fc6 = drow.Cells["colf6"].Value.ToString();
                    double b6 = double.Parse(drow.Cells["col6"].Value.ToString());
                    string fc7 = drow.Cells["colf7"].Value.ToString();
                    double b7 = double.Parse(drow.Cells["col7"].Value.ToString());
                    string fc8 = drow.Cells["colf8"].Value.ToString();
                    double b8 = double.Parse(drow.Cells["col8"].Value.ToString());
                    string fc9 = drow.Cells["colf9"].Value.ToString();
                    double b9 = double.Parse(drow.Cells["col9"].Value.ToString());

                    dtb1.AddLedgerRow(g, fc0, b0, fc1, b1, fc2, b2, fc3, b3, fc4, b4, fc5, b5, fc6, b6, fc7, b7, fc8, b8, fc9, b9);

                }

            }
            catch (Exception)
            {
            }

            return dtb1;
        }

        /// <summary>
        /// The ledger report runs for the highlighted active user. Having no current row, or a
        /// negative index, does nothing.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            if(dgvActiveUsers.CurrentRow == null)
            {
                return;
            }
            
            if (dgvActiveUsers.CurrentRow.Index < 0)
            { 
                return;  
            }

            int uid = int.Parse(dgvActiveUsers.CurrentRow.Cells["colAUUserUnkid"].Value.ToString());
            _ = PrepareUserLedgerReport(uid);
        }

        /// <summary>
        /// Posts admin 4, user 0, today's date and period type 0 to the sales-amount endpoint, and
        /// prints the Data array on a "Success" Result. It uses the same shared-client header
        /// reset, error message box and cursor handling as the ledger report.
        /// </summary>
        private async Task PrepareSalesAmountReport()
        {
            try
            {
                DateTime CurDate = DateTime.Now;
                Cursor.Current = Cursors.WaitCursor;

                JObject parameter = JObject.FromObject(
                    new
                    {
                        adminUserunkid = 4,
                        userUnkid = 0,
                        transDate = CurDate.ToString("yyyy-MM-dd"),
                        periodtype = 0
                    });

                var para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + $"admin/getCustomerSalesAmountListForAn";

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(
                new MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);

                    if (ret["Result"].ToString() == "Success")
                    {
                        JArray jarr = JArray.Parse(ret["Data"].ToString());
                        PrintSalesAmountReport(jarr, 4, 0, CurDate);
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


            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Each JSON entry becomes one summary row: username, sales amount, cash sales amount and
        /// cash balance, kept in server order. The title variable is never assigned, so the header
        /// shows empty parentheses, followed by the local print date formatted dd/MM/yyyy.
        /// </summary>
        private void PrintSalesAmountReport(JArray data, int dimension, int periodtype, DateTime transdate)
        {
            string header1 = "";
            string title = "";


            jalbeRix.Dataset.dsReport.CustomerSalesSummaryDataTable dt = new jalbeRix.Dataset.dsReport.CustomerSalesSummaryDataTable();
            var uname = "";
            double salesamount = 0;
            double salesamountcash = 0;
            double balancecash = 0;
            DateTime printdate = DateTime.Now;
            string ldasstring;

            foreach (JObject obj in data)
            {
                uname = obj["username"].ToString();
                salesamount = double.Parse(obj["salesamount"].ToString());
                salesamountcash = double.Parse(obj["salesamountcash"].ToString());
                balancecash = double.Parse(obj["balancecash"].ToString());
                dt.Rows.Add(uname, salesamount, salesamountcash, balancecash);
            }

            ldasstring = printdate.ToString("dd/MM/yyyy");
            header1 = Globals.Dimension4Desc + " ("+ title + ")  ရောင်းကြေး " + ldasstring;

            ReportDataSource rptsource = new ReportDataSource("DataSet1", dt);
            frmReportViewer frm = new frmReportViewer();
            ReportParameter mdesc = new ReportParameter("Title", header1);
            // Only the Title parameter is passed to r009.rdlc, bound through the "DataSet1" data
            // source.
            frm.reportViewer1.LocalReport.ReportPath = "r009.rdlc";
            ReportParameter[] reportParam = new ReportParameter[] { mdesc };
            frm.reportViewer1.LocalReport.SetParameters(reportParam);
            frm.reportViewer1.LocalReport.DataSources.Add(rptsource);
            frm.reportViewer1.RefreshReport();
            frm.Show();
        }

        /// <summary>
        /// The report is started without awaiting, so the click returns while the request runs.
        /// </summary>
        private void cmdSalesAmountReport_Click(object sender, EventArgs e)
        {
            _=PrepareSalesAmountReport();
        }
    }
}
