/*
 * Handles the sales-cover form's grid, key, combo and button events, and builds the customer
 * ledger report. A ledger request goes from button9_Click to PrepareUserLedgerReport, which posts
 * the dimension, period type, today's date and user id to the server and passes the returned
 * arrays to PrintUserLedgerReport. That method totals the amounts into a title line, lays the
 * codes out through the hidden dgv grid with Prepare2DLedgerData or Prepare3DLedgerData, and shows
 * r007.rdlc in a frmReportViewer. Each prepare method clears and refills the same dgv grid, so
 * every call discards what the previous one left there. Most other handlers start the form's async
 * loaders without awaiting them.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using System.Threading.Tasks;
using Microsoft.Reporting.WinForms;
using System.Text;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using jalbeRix.Dataset;

using System.Drawing.Printing;

namespace jalbeRix
{
    public partial class frmD2SalesCover : Form
    {
        /// <summary>
        /// Opens the selected sales row in frmEdit, but only when Globals.CanEditTransaction is
        /// exactly 1; any other value leaves the double-click with no effect.
        /// </summary>
        private void dgvLst_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (Globals.CanEditTransaction == 1)
            {
                // Double-clicking the column header gives a row index of -1, which would fail when
                // the row is looked up, so it is ignored.
                if (e.RowIndex < 0)
                    return;
                // The cell values are read by column name and the user id is parsed with
                // int.Parse, so an empty or non-numeric colLstUserUnkid cell throws here.
                int userid = int.Parse(dgvLst.Rows[e.RowIndex].Cells["colLstUserUnkid"].Value.ToString());
                string unkid = dgvLst.Rows[e.RowIndex].Cells["colLstRowid"].Value.ToString();
                string refno = dgvLst.Rows[e.RowIndex].Cells["colLstRefNo"].Value.ToString();
                string date = dgvLst.Rows[e.RowIndex].Cells["colLstDate"].Value.ToString();
                string customer = dgvLst.Rows[e.RowIndex].Cells["colLstAgent"].Value.ToString();
                frmEdit fedit = new frmEdit();
                // ShowDialog is modal, so the list reload below runs only after the edit form has
                // closed.
                fedit.ShowDialog(refno, period, dimension, userid, customer, date, unkid, UserListData, 0, 0);

                // Reloads the list so edits made in the dialog are shown; the returned task is not
                // awaited, and the handler returns while the load is still running.
                var lstload = LoadSalesList();
            }
        }
        /// <summary>
        /// F9 acts as a shortcut for button3 only while txtCode is empty, so a half-typed code is
        /// never run through that button.
        /// </summary>
        private void frmD2SalesCover_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
            {
                if (txtCode.Text.Length == 0)
                {
                    button3_Click(null, null);
                }
            }
        }
        private void dgvLst_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Sets IsPrepareForOverSMS and then starts LoadAdminLists without awaiting it;
        /// cmdLedgerSMS_Click does the same with IsPrepareForSMS, and button2_Click starts the load
        /// without setting either flag.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            IsPrepareForOverSMS = true;
            var ld = LoadAdminLists();
        }

        private void txtLstCode_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Pressing Enter in the list code box runs the same refresh as the refresh button.
        /// </summary>
        private void txtLstCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdLstRefresh_Click(null, null);
            }
        }
        /// <summary>
        /// Any tab other than the first (index 0) reloads the sales list each time it is selected.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex > 0)
            {
                var lstload = LoadSalesList();
            }
        }
        private void chkPrintVoucher_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Enter in the customer combo shows that customer's details.
        /// </summary>
        private void cboCustomer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ShowCustomerInfo();
            }
        }
        private void cmdLedgerSMS_Click(object sender, EventArgs e)
        {
            IsPrepareForSMS = true;
            var ld = LoadAdminLists();
        }

        /// <summary>
        /// Switches PeriodType between 1 and 2 and then rebuilds the form with InitForm, resetting
        /// NewChannel to 0 first.
        /// </summary>
        private void cmdChangePeriod_Click(object sender, EventArgs e)
        {
            if (PeriodType == 1)
            {
                // Moving to period type 2 needs D2B access or the Owner type; without either the
                // click does nothing and gives no message.
                if (User.UserD2BAccess == 1 || User.UserType == UserType.Owner)
                {
                    PeriodType = 2;
                    NewChannel = 0;
                    InitForm();
                }
            }
            else
            {
                // Moving back to period type 1 needs D2A access or the Owner type, the same check
                // against the other access flag.
                if (User.UserD2AAccess == 1 || User.UserType == UserType.Owner)
                {
                    PeriodType = 1;
                    NewChannel = 0;
                    InitForm();
                }
            }

        }
        /// <summary>
        /// button1 and Enter in txtLimit both start UpdateLimit without awaiting it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Task task = UpdateLimit();
        }

        private void txtLimit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Task ul = UpdateLimit();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Task list = LoadAdminLists();
        }

        /// <summary>
        /// cboLstCustomer.SelectedValue must hold an integer id; a null selection throws before the
        /// report request is made.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            int userid = int.Parse(cboLstCustomer.SelectedValue.ToString());
            var ld = PrepareUserLedgerReport(userid);
        }
        /// <summary>
        /// Posts the ledger request to the server and, when the reply's Result is "Success", passes
        /// its Data, PeriodData and UserData arrays to PrintUserLedgerReport. Any exception,
        /// including a failed HTTP status, is shown in a message box, and a reply with any other
        /// Result shows nothing.
        /// </summary>
        private async Task PrepareUserLedgerReport(int uid)
        {
            try
            {
                // The time is read once so that the date sent to the server and the date in the
                // report title are the same.
                DateTime CurDate = DateTime.Now;
                Cursor.Current = Cursors.WaitCursor;
                int userid = uid;
                // The server receives dimension, periodtype, TransDate in yyyy-MM-dd form and
                // userid as JSON.
                JObject parameter = JObject.FromObject(new
                {
                    dimension = dimension,
                    periodtype = PeriodType,
                    TransDate = CurDate.ToString("yyyy-MM-dd"),
                    userid = userid
                });

                var para = Newtonsoft.Json.JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "admin/getLedgerNumberViewListByCustomer";

                // Globals.httpClient is shared, so clearing and resetting its default Accept
                // header here changes it for every later request made through that client.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;  // Blocking call!

                // EnsureSuccessStatusCode throws on any non-2xx status, which sends control to the
                // catch block and its message box.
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
                        // UserData is read only for a positive user id; otherwise an empty array
                        // is passed and PrintUserLedgerReport ignores it.
                        if (userid > 0)
                        {
                            UserData = JArray.Parse(ret["UserData"].ToString());
                        }
                        PrintUserLedgerReport(jarr,UserData, PeriodData, dimension, CurDate, userid);
                    }
                    else
                    {


                    }

                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // The cursor is reset after the try/catch, so it returns to normal on both success and
            // failure.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Builds the report title from the ledger totals, fills a LedgerDataTable from the code
        /// amounts, and opens r007.rdlc in a new non-modal viewer window.
        /// </summary>
        private void PrintUserLedgerReport(JArray data,JArray UserData ,JArray PeriodData, int dimension, DateTime transdate, int uid)
        {
                string Title = "";
                string pno = "";
                double GrantTotal = 0;
                double MaxAmt = 0;
                double ExpectNum = 0;
                double CommRate = 0;
                double OverallAVG = 0;
                string Username = "";

                // When PeriodData holds several entries, only the last description is kept as pno;
                // it is used only in the 3D title.
                foreach (JObject ent in PeriodData)
                {
                    pno = ent["description"].ToString();
                }
                if (uid > 0)
                {
                    // Username and commission rate come from the last entry in UserData; the rate
                    // field is D3OnlineCommission for dimension 3 and above and D2OnlineCommission
                    // otherwise.
                    foreach (JObject ent in UserData)
                    {
                        Username = ent["username"].ToString();
                        if (dimension > 2)
                        {
                            CommRate = double.Parse(ent["D3OnlineCommission"].ToString());
                        }
                        else
                        {
                            CommRate = double.Parse(ent["D2OnlineCommission"].ToString());
                        }
                    }

                }
                else
                {
                    // With no user selected the commission is 0, and the title below gets no
                    // commission or net part.
                    CommRate = 0;
                }

                // One pass over the codes gives three values: ExpectNum counts the codes whose
                // adminamount is not zero, GrantTotal sums all amounts, and OverallAVG keeps the
                // largest single amount.
                foreach (JObject ent in data)
                {

                    MaxAmt = double.Parse(ent["adminamount"].ToString());
                    if (MaxAmt != 0)
                    {
                        ExpectNum = ExpectNum + 1;
                    }

                    GrantTotal = GrantTotal + MaxAmt;
                    if (OverallAVG < MaxAmt)
                    {
                        OverallAVG = MaxAmt;
                    }
                }

                // Example: amounts 100, 300 and 200 give GrantTotal 600, OverallAVG 300 and
                // ExpectNum 3, so gtinfo is "GT:600".
                string gtinfo = "GT:" + GrantTotal.ToString("#,##0");
                string comminfo = "";
                string NetInfo = "";
                // With a user and a 10 percent rate, the 600 total gives "GT:600-10%" and NetInfo
                // "(Net:540)", because 600 - 600*10/100 = 540.
                if (uid > 0)
                {
                    gtinfo = "GT:" + GrantTotal.ToString("#,##0") + '-' + CommRate.ToString("#,##0") + '%';
                    NetInfo = "(Net:" + (GrantTotal - (GrantTotal * CommRate)/100).ToString("#,##0") +")";
                }

                string maxinfo = OverallAVG.ToString("#,##0");
                string CodeInfo = ExpectNum.ToString() + " Codes";
                string avg = "";
                // The break figure is the total divided by the largest amount and then rounded:
                // 600 / 300 gives "2 %". When every amount is zero or below, the division is
                // skipped and the figure stays empty.
                if (OverallAVG>0)
                    avg = System.Math.Round(GrantTotal / OverallAVG).ToString("#,##0") + " %";
                else
                    avg = "";

                // Dimension 1 and 2 titles carry the transaction date as dd/MM/yyyy, while every
                // higher dimension uses the period description from pno instead of a date.
                if (dimension == 1)
                {
                    Title = "2DAM - " + transdate.ToString("dd/MM/yyyy") + " ";
                            }
                else if (dimension == 2)
                {
                    Title = "2DPM- " + transdate.ToString("dd/MM/yyyy") + " ";
                            }
                else
                {
                    Title = "3D (" + pno + ")ကြိမ် ";
                            }

                // For the example above with no user, the title ends in "-300 Break(2 %)/3
                // Codes-GT:600".
                Title = Title + Username + "-" + maxinfo + " Break(" + avg + ")/" + CodeInfo + "-" + gtinfo + NetInfo;

                // The names Title and PrintDateTime must match the parameters defined in
                // r007.rdlc, or SetParameters will fail.
                ReportParameter p1 = new ReportParameter("Title", Title);
                ReportParameter p2 = new ReportParameter("PrintDateTime", DateTime.Now.ToString("dd/MM/yyyy hh:mm tt"));
                ReportParameter[] param = new ReportParameter[]
                {
                    p1, p2
                };

                // Dimension 3 and above uses the 100-row three-digit layout; dimensions 1 and 2
                // use the 10-row two-digit layout.
                jalbeRix.Dataset.dsReport.LedgerDataTable dSet = new jalbeRix.Dataset.dsReport.LedgerDataTable();
                if (dimension > 2)
                {
                    dSet = Prepare3DLedgerData(data);
                }
                else
                {
                    dSet = Prepare2DLedgerData(data);
                }

                // DataSet1 must be the dataset name that r007.rdlc expects. The report path is
                // relative, so it resolves against the process's current directory.
                ReportDataSource rptdatasource = new ReportDataSource("DataSet1", dSet);
                frmReportViewer rptvcs = new frmReportViewer();
                rptvcs.reportViewer1.LocalReport.ReportPath = "r007.rdlc";
                rptvcs.reportViewer1.LocalReport.SetParameters(param);
                rptvcs.reportViewer1.LocalReport.DataSources.Add(rptdatasource);
                rptvcs.reportViewer1.RefreshReport();
                rptvcs.Show();

        }
        /// <summary>
        /// Places each three-digit code and its adminamount in the hidden dgv grid and then copies
        /// the grid into a LedgerDataTable, one 21-value row per grid row. If an exception is
        /// thrown, it is shown in a message box and the rows added so far are returned.
        /// </summary>
        private jalbeRix.Dataset.dsReport.LedgerDataTable Prepare3DLedgerData(JArray data)
        {
            jalbeRix.Dataset.dsReport.LedgerDataTable dSet = new jalbeRix.Dataset.dsReport.LedgerDataTable();
            try
            {
                // dgv is hidden and cleared here because it serves only as a scratch grid for
                // building the table.
                dgv.Visible = false;
                dgv.Rows.Clear();
                int i = 0;
                int j = 0;
                int k = 0;
                string code = "";
                string colheadname = "";
                string colheadvalue = "";
                
                // The grid gets 100 rows, which makes row = r*10 + i fit only for r from 0 to 9.
                dgv.Rows.Add(100);
                int row = 0;
                bool isfound = false;
                foreach (JObject ent in data)
                {
                    isfound = false;
                    // The search tries every first digit r, last digit i and middle digit j until
                    // the built code string matches the entry's code, then stops all three loops
                    // through isfound.
                    for (int r = 0; r < 100; r++)
                    {
                        i = 0;
                        for (; i < 10; i++)
                        {
                            DataGridViewRow gdrow = new DataGridViewRow();
                            // The row index joins the digits of r and i as text; for code "357",
                            // r=3 and i=7 give row 37, and r=0 with i=7 gives "07", which parses
                            // to row 7.
                            row = int.Parse(r.ToString() + i.ToString());
                            gdrow = dgv.Rows[row];
                            gdrow.Cells["colg"].Value = r.ToString();
                            j = 0;
                            for (; j < 10; j++)
                            {
                                // The middle digit j picks the column pair, so "357" lands in
                                // colf5 with its amount in col5, and colg of that row holds r.
                                code = r.ToString() + j.ToString() + i.ToString();
                                colheadname = "colf" + j.ToString();
                                colheadvalue = "col" + j.ToString();
                                // The match is an exact string compare, so a code with different
                                // padding or extra characters is never placed.
                                if (code == ent["code"].ToString())
                                {
                                    gdrow.Cells[colheadname].Value = ent["code"].ToString(); ;
                                    gdrow.Cells[colheadvalue].Value = double.Parse(ent["adminamount"].ToString());
                                    isfound = true;
                                    break;
                                }
                            }
                            if (isfound)
                            {
                                break;
                            }
                        }
                        if (isfound)
                        {
                            break;
                        }
                    }
                }

                // Every cell is read with Value.ToString and double.Parse, so a row with any empty
                // value cell throws. The catch then shows the message, and only the rows already
                // added stay in the returned table.
                foreach (DataGridViewRow row1 in dgv.Rows)
                {
                    string g = row1.Cells["colg"].Value.ToString();
                    string f0 = row1.Cells["colf0"].Value.ToString();
                    double c0 = double.Parse(row1.Cells["col0"].Value.ToString());
                    string f1 = row1.Cells["colf1"].Value.ToString();
                    double c1 = double.Parse(row1.Cells["col1"].Value.ToString());
                    string f2 = row1.Cells["colf2"].Value.ToString();
                    double c2 = double.Parse(row1.Cells["col2"].Value.ToString());
                    string f3 = row1.Cells["colf3"].Value.ToString();
                    double c3 = double.Parse(row1.Cells["col3"].Value.ToString());
                    string f4 = row1.Cells["colf4"].Value.ToString();
                    double c4 = double.Parse(row1.Cells["col4"].Value.ToString());
                    string f5 = row1.Cells["colf5"].Value.ToString();
                    double c5 = double.Parse(row1.Cells["col5"].Value.ToString());
                    string f6 = row1.Cells["colf6"].Value.ToString();
                    double c6 = double.Parse(row1.Cells["col6"].Value.ToString());
                    string f7 = row1.Cells["colf7"].Value.ToString();
                    double c7 = double.Parse(row1.Cells["col7"].Value.ToString());
                    string f8 = row1.Cells["colf8"].Value.ToString();
                    double c8 = double.Parse(row1.Cells["col8"].Value.ToString());
                    string f9 = row1.Cells["colf9"].Value.ToString();
                    double c9 = double.Parse(row1.Cells["col9"].Value.ToString());
                    dSet.AddLedgerRow(g, f0, c0, f1, c1, f2, c2, f3, c3, f4, c4, f5, c5, f6, c6, f7, c7, f8,
                        c8, f9, c9);

                }
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }
            return dSet;
        }
        /// <summary>
        /// Lays out slip entries in two columns and returns them as a Ledger2cDataTable, using the
        /// entry price instead of adminamount. Codes are turned into descriptions by
        /// D2Utility.GetDesc except in one case.
        /// </summary>
        private jalbeRix.Dataset.dsReport.Ledger2cDataTable PrepareSlipData(JArray data)
        {
            jalbeRix.Dataset.dsReport.Ledger2cDataTable dSet = new jalbeRix.Dataset.dsReport.Ledger2cDataTable();
            try
            {
                dgv.Visible = false;
                dgv.Rows.Clear();
                int i = 0;
                int  j = 0;
                int cnt = data.Count;
                // rowcnt is the entry count divided by 2, rounded up, so 5 entries give 3 rows and
                // 4 entries give 2.
                int rowcnt = cnt / 2;
                int modules = cnt % 2;
                
                if (modules > 0)
                {
                    rowcnt = rowcnt  + 1;
                }

                string colheadname = "";
                string colheadvalue = "";
                dgv.Rows.Add(rowcnt);
                int idx = 0;
                // Entries fill the grid down one column and then the next: j is the row and i the
                // column. With 5 entries, entries 0–2 go to column 0 rows 0–2 and entries 3–4 go
                // to column 1 rows 0–1.
                foreach (JObject ent in data)
                {
                    DataGridViewRow gdrow = new DataGridViewRow();
                    gdrow = dgv.Rows[j];
                    gdrow.Cells["colg"].Value = "";
                    colheadname = "colf" + i.ToString();
                    colheadvalue = "col" + i.ToString();
                    // A code longer than three characters that ends in "K" or "KP" is printed as
                    // the raw code on the 2-inch two-column paper size. On any other paper size,
                    // and for every other code, its D2Utility.GetDesc description is printed.
                    if ((ent["code"].ToString().Length > 3) && ((General.Right(ent["code"].ToString(), 1) == "K") || (General.Right(ent["code"].ToString(), 2) == "KP")))
                    {
                        if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inchwith2Column)
                        {
                            gdrow.Cells[colheadname].Value = ent["code"].ToString();
                        }
                        else
                        {
                            gdrow.Cells[colheadname].Value = D2Utility.GetDesc(ent["code"].ToString());
                        }

                    }
                    else
                    {
                        gdrow.Cells[colheadname].Value = D2Utility.GetDesc(ent["code"].ToString());
                    }
                    gdrow.Cells[colheadvalue].Value = double.Parse(ent["price"].ToString());
                    j = j + 1;
                    // When j reaches rowcnt the filling moves to row 0 of the next column.
                    if (j == rowcnt)
                    {
                        j = 0;
                        i = i + 1;
                    }
                    idx = idx + 1;
                }

                // Cells left null, such as the unused last slot when the count is odd, are set to
                // "" and 0 before parsing, so every row can be parsed and added.
                foreach (DataGridViewRow row1 in dgv.Rows)
                {
                    string resCode = "";
                    if (row1.Cells["colf0"].Value == null)
                    {
                        row1.Cells["colf0"].Value = "";
                    }
                    if (row1.Cells["col0"].Value == null)
                    {
                        row1.Cells["col0"].Value = 0;
                    }
                    if (row1.Cells["colf1"].Value == null)
                    {
                        row1.Cells["colf1"].Value = "";
                    }
                    if (row1.Cells["col1"].Value == null)
                    {
                        row1.Cells["col1"].Value = 0;
                    }
                    
                    string f0 = row1.Cells["colf0"].Value.ToString();
                    double c0 = double.Parse(row1.Cells["col0"].Value.ToString());
                    string f1 = row1.Cells["colf1"].Value.ToString();
                    double c1 = double.Parse(row1.Cells["col1"].Value.ToString());

                    // The first column of each slip row is always an empty string.
                    dSet.AddLedger2cRow(resCode, f0, c0, f1, c1);

                }
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }
            return dSet;
        }



        /// <summary>
        /// Places two-digit codes in a 10-by-10 grid and returns the grid as a LedgerDataTable. Any
        /// exception is shown in a message box, and the table is returned with whatever rows it
        /// already holds.
        /// </summary>
        private jalbeRix.Dataset.dsReport.LedgerDataTable Prepare2DLedgerData(JArray data)
        {
            jalbeRix.Dataset.dsReport.LedgerDataTable dSet = new jalbeRix.Dataset.dsReport.LedgerDataTable();
            try
            {
                dgv.Visible = false;
                dgv.Rows.Clear();
                int i = 0;
                int j = 0;
                int k = 0;
                string code = "";
                string colheadname = "";
                string colheadvalue = "";
                dgv.Rows.Add(10);
                bool isfound = false;
                // Every entry is compared with all 100 cells and there is no break, so a code
                // matching more than one cell writes to each of them.
                foreach (JObject ent in data)
                {
                    for (i = 0; i < 10; i++)
                    {
                        DataGridViewRow gdrow = new DataGridViewRow();
                        gdrow = dgv.Rows[i];
                        gdrow.Cells["colg"].Value = "";

                        for (j = 0; j < 10; j++)
                        {
                            // The code is built as column digit then row digit; "47" gives j=4 and
                            // i=7, so it goes to row 7, cell colf4, with its amount in col4.
                            code = j.ToString() + i.ToString();
                            colheadname = "colf" + j.ToString();
                            colheadvalue = "col" + j.ToString();
                            if (code == ent["code"].ToString())
                            {
                                gdrow.Cells[colheadname].Value = ent["code"].ToString(); ;
                                gdrow.Cells[colheadvalue].Value = double.Parse(ent["adminamount"].ToString());
                            }
                        }

                    }
                }

                // As in the 3D layout, every cell is parsed without a null check, so an empty
                // value cell throws into the catch block.
                foreach (DataGridViewRow row1 in dgv.Rows)
                {
                    string g = row1.Cells["colg"].Value.ToString();
                    string f0 = row1.Cells["colf0"].Value.ToString();
                    double c0 = double.Parse(row1.Cells["col0"].Value.ToString());
                    string f1 = row1.Cells["colf1"].Value.ToString();
                    double c1 = double.Parse(row1.Cells["col1"].Value.ToString());
                    string f2 = row1.Cells["colf2"].Value.ToString();
                    double c2 = double.Parse(row1.Cells["col2"].Value.ToString());
                    string f3 = row1.Cells["colf3"].Value.ToString();
                    double c3 = double.Parse(row1.Cells["col3"].Value.ToString());
                    string f4 = row1.Cells["colf4"].Value.ToString();
                    double c4 = double.Parse(row1.Cells["col4"].Value.ToString());
                    string f5 = row1.Cells["colf5"].Value.ToString();
                    double c5 = double.Parse(row1.Cells["col5"].Value.ToString());
                    string f6 = row1.Cells["colf6"].Value.ToString();
                    double c6 = double.Parse(row1.Cells["col6"].Value.ToString());
                    string f7 = row1.Cells["colf7"].Value.ToString();
                    double c7 = double.Parse(row1.Cells["col7"].Value.ToString());
                    string f8 = row1.Cells["colf8"].Value.ToString();
                    double c8 = double.Parse(row1.Cells["col8"].Value.ToString());
                    string f9 = row1.Cells["colf9"].Value.ToString();
                    double c9 = double.Parse(row1.Cells["col9"].Value.ToString());

                    dSet.AddLedgerRow(g, f0, c0, f1, c1, f2, c2, f3, c3, f4, c4, f5, c5, f6, c6, f7, c7, f8,
                        c8, f9, c9);

                }
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }

            return dSet;
        }


        /// <summary>
        /// Shows the agent-customer combo only when the chosen list customer is an agent, and fills
        /// it with that agent's members first.
        /// </summary>
        private void cboLstCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // IsLoading suppresses this while the combo is being filled, when SelectedValue may
            // not yet hold an integer id.
            if (!IsLoading)
            {
                int unkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
                if (checkIsAgent(unkid))
                {
                    LoadAgentCustomerCombo(unkid);
                    cboAgentCustomer.Visible = true;
                }
                else
                {
                    cboAgentCustomer.Visible = false;
                }
            }
        }


        /// <summary>
        /// Builds the agent-customer choices from UserListData. An "ALL Member" entry with unkid 0
        /// always comes first, followed by every user whose Tuserunkid equals the agent's id.
        /// </summary>
        private void LoadAgentCustomerCombo(int agentunkid)
        {
            int unkid = 0;
            List<ComboUser> comboUsers = new List<ComboUser>();
            ComboUser comboUser = new ComboUser();
            comboUser.unkid = 0;
            comboUser.username = "ALL Member";
            comboUsers.Add(comboUser);
            foreach (var item in UserListData)
            {
                // Tuserunkid is parsed with int.Parse for every user, so a missing or non-numeric
                // value throws before the combo is bound.
                unkid = int.Parse(item["Tuserunkid"].ToString());

                if (unkid == agentunkid)
                {
                    comboUser = new ComboUser();
                    comboUser.unkid = int.Parse(item["unkid"].ToString());
                    comboUser.username = item["username"].ToString();
                    comboUsers.Add(comboUser);
                }
            }

            // The combo is bound to a new list each call, which replaces any earlier choices.
            cboAgentCustomer.DataSource = comboUsers;
            cboAgentCustomer.ValueMember = "unkid";
            cboAgentCustomer.DisplayMember = "username";
        }


        /// <summary>
        /// Clears the form's entry fields through ClearForNewSave so a new sale can be entered.
        /// </summary>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            ClearForNewSave();
        }

        /// <summary>
        /// Releases the components container only when disposing from managed code and the
        /// container exists, then lets the base Form finish disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
