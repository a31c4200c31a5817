/*
 * Part of a sales form that prints sales slips through RDLC local reports, loads the selected
 * customer's account settings and period status from a web API, and fills the list, block, hot,
 * hit and ledger grids. The network methods share Globals.httpClient, Globals.BaseURL and the
 * form's period and dimension values, and each posts a JSON body before turning the reply into
 * grid rows or fields. GetCustomerInfo fills the shared customer object, and PrintVoucher later
 * multiplies prices by its CustomerUnit. PrintVoucherV2 gets its slip rows from PrepareSlipData,
 * which uses the dgv grid as a scratch layout. Most methods catch their own exceptions and show
 * the message in a message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using jalbeRix.Dataset;
using System.Drawing.Printing;


namespace jalbeRix
{
    public partial class frm3DSalesCustomer : Form
    {
        /// <summary>
        /// Builds the two-column slip table by laying the entries out down column 0 and then down
        /// column 1 of the dgv grid, then reading each grid row back as one Ledger2c row. Each
        /// entry needs "code" and "price" keys.
        /// </summary>
        private dsReport.Ledger2cDataTable PrepareSlipData(JArray data)
        {
            // The table is created before the try, so if anything throws, the caller still gets a
            // table. It holds whatever rows were added before the failure.
            dsReport.Ledger2cDataTable dt = new dsReport.Ledger2cDataTable();
            try
            {
                dgv.Visible = false;
                dgv.Rows.Clear();
                int colno = 0;
                int totalrows = 0;
                int totalcols = 0;
                int cnt = 0;
                int row1 = 0;
                int row2 = 0;
                string colname = "";
                string colfname = "";
                cnt = data.Count;
                // totalcols is the number of grid rows, which is half the entry count rounded up.
                // For 5 entries, totalrows is 5/2 = 2 and totalcols is 2 + 1 = 3.
                totalrows = Convert.ToInt32(cnt / 2);
                totalcols = totalrows + (cnt % 2);
                colname = "";
                colfname = "";
                // All rows are added up front because the fill loop below writes into existing
                // rows by index rather than appending.
                dgv.Rows.Add(totalcols);
                cnt = 0;
                row1 = 0;
                colno = 0;
                // Entries fill rows 0..totalcols-1 of col0/colf0, then wrap to col1/colf1. With 5
                // entries and 3 rows, entries 0–2 go to column 0 and entries 3–4 go to rows 0–1 of
                // column 1. Row 2 of column 1 stays empty.
                foreach (JObject row in data)
                {
                    var grow = new DataGridViewRow();
                    grow = dgv.Rows[row1];
                    grow.Cells["colg"].Value = "";
                    colfname = "colf" + colno.ToString();
                    colname = "col" + colno.ToString();
                    // The description column shows the text D2Utility.GetDesc returns for the
                    // code, not the raw code.
                    grow.Cells[colfname].Value = D2Utility.GetDesc(row["code"].ToString());
                    grow.Cells[colname].Value = double.Parse(row["price"].ToString());
                    row1 += 1;
                    // When row1 reaches the row count, it wraps to 0 and colno moves to the next
                    // column. With at most ceil(n/2) rows, only column indexes 0 and 1 are ever
                    // written before the loop ends.
                    if (row1 == totalcols)
                    {
                        row1 = 0;
                        colno += 1;
                    }
                    cnt += 1;
                }
                // The second pass turns every grid row into one table row. The pairing of left and
                // right entries is therefore fixed by the layout above.
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    string code = "";
                    string refno = "";
                    double amount = 0;
                    string code1 = "";
                    double amount1 = 0;

                    // Cells left empty, like the last right-hand cell when the count is odd, are
                    // set to "" and 0. That way ToString and double.Parse below get a value
                    // instead of null.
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

                    code = r.Cells["colf0"].Value.ToString();
                    amount = double.Parse(r.Cells["col0"].Value.ToString());

                    code1 = r.Cells["colf1"].Value.ToString();
                    amount1 = double.Parse(r.Cells["col1"].Value.ToString());

                    // refno stays empty here. The voucher number reaches the report separately
                    // through the VoucherNo parameter in PrintVoucherV2.
                    dt.AddLedger2cRow(refno, code, amount, code1, amount1);
                }
            }
            catch (Exception ex)
            {
                // An exception such as a missing "code" or "price" key, or a price that does not
                // parse, is shown to the user and ends the fill early.
                MessageBox.Show(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Prints a two-column slip. It sums the "amount" values for the total line, builds the
        /// title and header parameters, and sizes the page from the row count that PrepareSlipData
        /// produces.
        /// </summary>
        private void PrintVoucherV2(JArray data, string refno,string cusname)
        {
            var total = 0.0;    //အရောင်းငွေစုစုပေါင်း
            var maxAmt = 0.0;
            var lineCount = 0.0;    // စာကြောင်းအရေအတွက်
            var pheight = 2.0;  //printer paper height
            double pwidth = 3.2;    //printer width
            string title;
            LocalReport localReport = new LocalReport();
            // The report file and width depend on the slip paper setting. The 2-column 2.2-inch
            // setting uses rl2c_2_2.rdlc at width 2.2, and every other setting uses rl2c_3.rdlc at
            // the default 3.2.
            if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inchwith2Column)
            {
                localReport.ReportPath = "rl2c_2_2.rdlc";
                pwidth = 2.2;
            }
            else
            {
                localReport.ReportPath = "rl2c_3.rdlc";
            }
            // Each entry's "amount" adds to the total, which is why entries need an "amount" key
            // as well as the "code" and "price" keys PrepareSlipData reads.
            foreach (JObject row in data)
            {
                var fredcode = 0.00;
                fredcode = double.Parse(row["amount"].ToString());
                if (fredcode != 0d)
                {
                    lineCount++;
                }
                total += fredcode;
                if ((maxAmt < fredcode))
                {
                    maxAmt = fredcode;
                }
            }
            // The "#,##0" format keeps at least one digit, so a zero total prints as "Amount : 0"
            // and 1234567 prints as "Amount : 1,234,567".
            var totalamt = "Amount : " + total.ToString("#,##0");

            var date = DateTime.Now.ToString("dd/MM/yyyy");
            // When dimension is 1 or 2, today's date goes in front of the label text. Any other
            // value uses the label text alone. In every case " -Cover" is removed from the label.
            if (dimension == 1)
            {
                title = date + " " + lblTitle.Text.Replace(" -Cover", "");
            }
            else if (dimension == 2)
            {
                title = date + " " + lblTitle.Text.Replace(" -Cover", "");
            }
            else
            {
                title = lblTitle.Text.Replace(" -Cover", "");
            }

            var total1 = totalamt;
            ReportParameter rpt_Title = new ReportParameter("Title", title);
            ReportParameter rpt_PrintDateTime = new ReportParameter("PrintDateTime", DateTime.Now.ToString("dd/MM/yyyy hh:mm tt"));
            ReportParameter rpt_total = new ReportParameter("total", total1);
            ReportParameter rpt_UserName = new ReportParameter("UserName", cusname);
            ReportParameter rpt_VoucherNo = new ReportParameter("VoucherNo", refno);
            ReportParameter rpt_Footer = new ReportParameter("Footer", PrinterSetting.SlipFooter);
            ReportParameter rpt_Header = new ReportParameter("Header", PrinterSetting.SlipHeader.Trim());
            ReportParameter rpt_reprint = new ReportParameter("ReprintStatus", "");
            // The names given to these parameters must match the parameters declared in both
            // report files, because SetParameters checks them against the chosen report
            // definition.
            ReportParameter[] reportParameters = new ReportParameter[] { rpt_Title, rpt_PrintDateTime, rpt_total, rpt_UserName, rpt_VoucherNo, rpt_Footer, rpt_reprint, rpt_Header };

            localReport.SetParameters(reportParameters);
            dsReport.Ledger2cDataTable dt = new dsReport.Ledger2cDataTable();
            // PrepareSlipData returns a table even after an error, so printing goes ahead with
            // whatever rows it holds.
            dt = PrepareSlipData(data);
            if (dt.Rows.Count > 0)
            {
                // Height grows by 0.25 per slip row on top of the fixed 2.0 and 3.5. For 6 entries
                // there are 3 slip rows, giving 2.0 + 0.75 + 3.5 = 6.25.
                pheight += (0.250 * dt.Rows.Count);
            }
            pheight += 3.5;

            // The size is stored on PrinterUtility and also passed to PrintReport directly. Both
            // get the same width and height.
            PrinterUtility.MyPageHeight = pheight;
            PrinterUtility.MyPageWidth = pwidth;

            // "DataSet1" is the dataset name the report definitions bind to, so the table must be
            // registered under exactly that name.
            ReportDataSource rds = new ReportDataSource("DataSet1", dt);
            localReport.DataSources.Add(rds);
            PrinterUtility.PrintReport(localReport, pwidth, pheight);
        }
        /// <summary>
        /// Prints a one-column slip with one report row per entry. Price and amount are scaled by
        /// the customer's unit, and the page height is sized from the entry count. Any exception
        /// ends the print silently.
        /// </summary>
        private void PrintVoucher(JArray data, string refno, string cusname)
        {
            try
            {
                ReportParameter rpt_logo = new ReportParameter("logo", "A");
                ReportParameter rpt_salestype = new ReportParameter("salestype", lblTitle.Text);
                ReportParameter rpt_voucherno = new ReportParameter("voucherno", refno);
                ReportParameter rpt_username = new ReportParameter("username", User.UserName);
                ReportParameter rpt_transdate = new ReportParameter("transdate", string.Format(DateTime.Now.ToString(), "dd/MM/yyyy HH:MM t"));
                ReportParameter rpt_pcname = new ReportParameter("pcname", Environment.MachineName.ToString());
                ReportParameter rpt_customer = new ReportParameter("customer", cusname);
                ReportParameter rpt_Header = new ReportParameter("Header", PrinterSetting.SlipHeader);
                ReportParameter rpt_Footer = new ReportParameter("Footer", PrinterSetting.SlipFooter);
                double pheight = 2.0;
                double pwidth = 2.2;

                LocalReport localReport = new LocalReport();

                // Only the 2.2-inch setting uses r001.rdlc at width 2.2. Every other setting,
                // including the 2-column one, uses r002.rdlc at width 3.5.
                if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inch)
                {
                    pwidth = 2.2;
                    localReport.ReportPath = "r001.rdlc";
                }
                else
                {
                    pwidth = 3.5;
                    localReport.ReportPath = "r002.rdlc";
                }

                ReportParameter[] reportParameters = new ReportParameter[] { rpt_logo, rpt_salestype, rpt_voucherno, rpt_transdate, rpt_customer, rpt_pcname, rpt_username, rpt_Header, rpt_Footer };

                localReport.SetParameters(reportParameters);

                dsReport.SalesDetailsDataTable dt = new dsReport.SalesDetailsDataTable();

                foreach (JObject row in data)
                {
                    var fcode = row["code"].ToString();
                    // The code "T" is printed as "TRI". All other codes print as they come.
                    if (fcode == "T")
                    {
                        fcode = "TRI";
                    }
                    // Price and amount are multiplied by customer.CustomerUnit, which
                    // GetCustomerInfo fills from the server's "unit" field. A price of 100 with
                    // unit 10 prints as 1000.
                    var fprice = double.Parse(row["price"].ToString()) * customer.CustomerUnit;
                    var famount = double.Parse(row["amount"].ToString()) * customer.CustomerUnit;

                    dt.Rows.Add(new object[] {
                fcode,
                fprice,
                famount
            });
                }
                // Same height rule as the two-column slip, but counted per entry. With 4 entries
                // the height is 2.0 + 1.0 + 3.5 = 6.5.
                if (dt.Rows.Count > 0)
                {
                    pheight += (0.250 * dt.Rows.Count);
                }
                pheight += 3.5;

                PrinterUtility.MyPageHeight = pheight;
                PrinterUtility.MyPageWidth = pwidth;

                // The table is registered as "SalesDetails", the dataset name r001 and r002 bind
                // to.
                ReportDataSource rds = new ReportDataSource("SalesDetails", dt);
                localReport.DataSources.Add(rds);
                PrinterUtility.PrintReport(localReport, pwidth, pheight);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the chosen customer's balances, limits and settings and checks the period status.
        /// It then sets the SMS and print-voucher boxes and unlocks the form.
        /// </summary>
        private async Task GetCustomerInfo()
        {
            try
            {
                // The customer id comes from the combo box's SelectedValue. With nothing selected
                // this throws into the outer catch, which skips the IsLoading reset and
                // LockControl below.
                int userid = int.Parse(cboCustomer.SelectedValue.ToString());
                var parameter = JObject.FromObject(new
                {
                    sellerunkid = userid,
                    period_id = period
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "user/getRecordForAn";
                // The request awaits the post but then reads the body with .Result. An HTTP error
                // status is not checked here, so an error body simply fails to parse as the
                // expected JSON.
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;

                try
                {
                    JObject ret = JObject.Parse(result);
                    // Only a "Result" of exactly "Success" updates anything. Any other value
                    // leaves the balances and customer fields as they were but still falls through
                    // to the unlock steps below.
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

                        // The period check runs before the customer fields are read. A missing
                        // period key throws into the inner catch, and then none of the customer
                        // fields are loaded.
                        CheckPeriodData(pdata);
                        // Each entry in Data overwrites the same customer fields, so with several
                        // entries the last one wins.
                        foreach (JObject jobj in jret)
                        {
                            customer.CustomerLimit = double.Parse(jobj["D2ABreak"].ToString());
                            // Customer users take their commission from D2OnlineCommission. All
                            // other user types take it from D2ACommission.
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
                        // Only the value 1 checks the box. Every other value, including 0,
                        // unchecks it.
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
                        // InitAvalBalance runs only after a successful load, once the balances
                        // above are set.
                        InitAvalBalance();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                // These run after the inner block whether it succeeded, failed to parse, or
                // returned a non-success result. They are skipped only when an exception reaches
                // the outer catch.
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
        /// Closes entry for the session by removing the entry tab and stopping timer1.
        /// </summary>
        private void TimeOutFunction()
        {
            tabControl1.TabPages.Remove(tabEntry);
            timer1.Enabled = false;
        }
        /// <summary>
        /// Reads three integer period flags. Each flag equal to 1 shows its own notice under the
        /// same caption and calls TimeOutFunction, so two set flags produce two notices and two
        /// calls.
        /// </summary>
        private void CheckPeriodData(JObject data)
        {
            int pstatus = 0;
            var ppsuspend = 0;
            var pisover = 0;
            // A missing key makes the indexer return null, so ToString throws. The exception is
            // not caught here and goes back to the caller.
            pstatus = Convert.ToInt32(data["PeriodStatus"].ToString());
            ppsuspend = Convert.ToInt32(data["PeriodSuspend"].ToString());
            pisover = Convert.ToInt32(data["PeriodIsOver"].ToString());
            string desc = "";
            string caption = "";
            caption = "အကြောင်းကြားစာ";

            // The three checks are independent ifs, not else-ifs. An over period that is also
            // suspended shows both notices in this order.
            if (pisover == 1)
            {
                // Each notice joins two lines of text with a newline.
                desc = "လုပ်ငန်းချိန်ကျော်လွန်သွားပါသဖြင့် ဆက်ထိုး၍ မရတော့ပါ။" + System.Environment.NewLine;
                desc = desc + "လုပ္ငန္းခ်ိန္ေက်ာ္လြန္သြားပါသျဖင့္ ဆက္ထိုး၍ မရေတာ့ပါ။";
                System.Windows.Forms.MessageBox.Show(desc, caption);
                TimeOutFunction();
            }
            if (ppsuspend == 1)
            {
                desc = "ပြုပြင်စရာများရှိပါသဖြင့် လုပ်ငန်းခဏရပ်ထားပါသည်။ လက်တလောတွင် ထိုး၍မရနိုင်သေးပါ။ ကျေးဇူးတင်ပါသည်။" + System.Environment.NewLine;
                desc = desc + "ျပဳျပင္စရာမ်ားရွိပါသျဖင့္ လုပ္ငန္းခဏရပ္ထားပါသည္။ လက္တေလာတြင္ ထိုး၍မရနိုင္ေသးပါ။ ေက်းဇူးတင္ပါသည္။";
                System.Windows.Forms.MessageBox.Show(desc, caption);
                TimeOutFunction();
            }
            if (pstatus == 1)
            {
                desc = "လုပ်ငန်းပိတ်သိမ်းပြီးဖြစ်ပါသဖြင့် ထိုး၍မရနိုင်တော့ပါ။ ကျေးဇူးတင်ပါသည်။" + System.Environment.NewLine;
                desc = desc + "လုပ္ငန္းပိတ္သိမ္းျပီးျဖစ္ပါသျဖင့္ ထိုး၍မရနိုင္ေတာ့ပါ။ ေက်းဇူးတင္ပါသည္။";
                System.Windows.Forms.MessageBox.Show(desc, caption);
                TimeOutFunction();
            }

        }
        /// <summary>
        /// Loads the sales list for the current user, filtered by the code typed in txtLstCode and
        /// by period. It then writes entry rows with a subtotal row after each group, plus the
        /// overall and per-code totals.
        /// </summary>
        private async Task LoadSalesList()
        {
            try
            {
                int agentid = 0;
                agentid = User.UserTUserunkid;
                var parameter = JObject.FromObject(new
                {
                    sellerunkid = User.Userunkid,
                    code = txtLstCode.Text,
                    period_id = period,
                    Tuserunkid = agentid
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d2/getListForAgentForAn";
                // The Accept header is set on the shared client, so it stays in place for every
                // later request made through Globals.httpClient.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // A non-success status throws here and ends in the catch with a message. The grid
                // keeps its previous rows in that case.
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty body leaves the grid and totals unchanged.
                    if (resp.ToString() != "")
                    {
                        // An empty list clears the grid in the else branch below, unlike the hot
                        // and hit lists, which keep their old rows.
                        List<LstGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LstGridDetail>>(resp);
                        if (GridDetails.Count > 0)
                        {
                            dgvLst.Visible = false;
                            dgvLst.Rows.Clear();

                            int i = 0;
                            double Amt = 0;
                            double codetotal = 0;
                            int Qty = 0;
                            double TAmt = 0;
                            int TQty = 0;
                            int cnt = 0;
                            int r = 0;
                            var refno = "";
                            var prevrefno = "";
                            var username = "";
                            var prevusername = "";
                            // Grouping only looks at the entry before, so the server's order
                            // decides the groups. A refno that appears in two separate runs gets
                            // two subtotal rows.
                            foreach (LstGridDetail rowdata in GridDetails)
                            {
                                i += 1;
                                cnt += 1;
                                // r is 1 for odd-numbered and 0 for even-numbered entries, counted
                                // over the whole list rather than per group, and is passed to
                                // AddLstGridRow.
                                r = cnt % 2;
                                refno = rowdata.refno;
                                username = rowdata.username;
                                // A new group starts when the refno changes or when the same refno
                                // comes with a different username. The finished group's count and
                                // amount go into a subtotal row, and i restarts at 1. For refnos
                                // A, A, B the rows are A(i=1), A(i=2), subtotal A with 2 entries,
                                // then B(i=1).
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
                                prevusername = rowdata.username;
                                prevrefno = rowdata.refno;

                                // i numbers the entry within its group, while r (used for
                                // alternating) runs over the whole list.
                                AddLstGridRow(rowdata, r, i);
                                TAmt += rowdata.amount;
                                TQty += 1;
                                Amt += rowdata.amount;
                                // The code total sums price, while the group and overall totals
                                // sum amount.
                                codetotal += rowdata.price;
                                Qty += 1;
                            }

                            // The last group has no following change to close it, so its subtotal
                            // is added after the loop.
                            AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                            // The "#,###" format has no forced digit, so a zero total shows as an
                            // empty box rather than "0".
                            txtLstTotal.Text = TAmt.ToString("#,###");
                            // The code total and its label are shown only when a code filter was
                            // typed. The label repeats the typed code.
                            if (txtLstCode.Text.Length > 0)
                            {
                                lblCodeTotal.Text = txtLstCode.Text;
                                txtCodeTotal.Text = codetotal.ToString("#,###");
                                lblCodeTotal.Visible = true;
                                txtCodeTotal.Visible = true;
                            }
                            else
                            {
                                lblCodeTotal.Visible = false;
                                txtCodeTotal.Visible = false;
                            }
                            dgvLst.ClearSelection();
                            dgvLst.Visible = true;

                        }
                        else
                        {
                            dgvLst.ClearSelection();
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
        /// Does the same as LoadSalesList, sending the same request fields but to the customer list
        /// endpoint. A change to the grouping or totals here has to be made in both methods.
        /// </summary>
        private async Task LoadSalesListForCustomer()
        {
            try
            {
                int user = User.Userunkid;

                var parameter = JObject.FromObject(new
                {
                    sellerunkid = User.Userunkid,
                    code = txtLstCode.Text,
                    period_id = period,
                    Tuserunkid = User.UserTUserunkid
                });

                string para = JsonConvert.SerializeObject(parameter);
            var data = new StringContent(para, Encoding.UTF8, "application/json");
            string url = Globals.BaseURL + "d2/getListForCustomerForAn";
            Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    if (resp.ToString() != "")
                    {
                        List<LstGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LstGridDetail>>(resp);
                        if (GridDetails.Count > 0)
                        {
                            dgvLst.Visible = false;
                            dgvLst.Rows.Clear();

                            int i = 0;
                            double Amt = 0;
                            double codetotal = 0;
                            int Qty = 0;
                            double TAmt = 0;
                            int TQty = 0;
                            int cnt = 0;
                            int r = 0;
                            var refno = "";
                            var prevrefno = "";
                            var username = "";
                            var prevusername = "";
                            foreach (LstGridDetail rowdata in GridDetails)
                            {
                                i += 1;
                                cnt += 1;
                                r = cnt % 2;
                                refno = rowdata.refno;
                                username = rowdata.username;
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
                                prevusername = rowdata.username;
                                prevrefno = rowdata.refno;

                                AddLstGridRow(rowdata, r, i);
                                TAmt += rowdata.amount;
                                TQty += 1;
                                Amt += rowdata.amount;
                                codetotal += rowdata.price;
                                Qty += 1;
                            }

                            AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                            txtLstTotal.Text = TAmt.ToString("#,###");
                            if (txtLstCode.Text.Length > 0)
                            {
                                lblCodeTotal.Text = txtLstCode.Text;
                                txtCodeTotal.Text = codetotal.ToString("#,###");
                                lblCodeTotal.Visible = true;
                                txtCodeTotal.Visible = true;
                            }
                            else
                            {
                                lblCodeTotal.Visible = false;
                                txtCodeTotal.Visible = false;
                            }
                            dgvLst.ClearSelection();
                            dgvLst.Visible = true;

                        }
                        else
                        {
                            dgvLst.ClearSelection();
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
        /// Fills the block grid from entries with "code" and "amount" keys and writes their sum to
        /// txtBlockTotal. There is no try here, so a missing or unparsable amount throws to the
        /// caller with the grid left hidden.
        /// </summary>
        private void LoadBlockListGrid(JArray data)
        {
            dgvBlock.Rows.Clear();
            dgvBlock.Visible = false;
            int cnt = 0;
            double amount = 0;
            int r = 0;

            foreach (JObject row in data)
            {
                cnt += 1;
                // r toggles 1, 0, 1, … so odd rows get the first color and even rows the second.
                r = r + 1;
                r = r % 2;
                DataGridViewRow vRow = new DataGridViewRow();
                dgvBlock.Rows.Add();
                int vRowNo = 0;
                vRowNo = dgvBlock.Rows.Count;
                // The row just added is taken as the last one in the collection, and its cells are
                // filled by column name.
                vRow = dgvBlock.Rows[vRowNo - 1];
                if (r == 1)
                {
                    vRow.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    vRow.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }
                vRow.Cells["colBlockCode"].Value = row["code"].ToString();
                vRow.Cells["colBlockAmount"].Value = double.Parse(row["amount"].ToString());
                amount = amount + double.Parse(row["amount"].ToString());

            }
            dgvBlock.ClearSelection();
            dgvBlock.Refresh();
            dgvBlock.Visible = true;
            // "#,##0" shows at least one digit, so an empty block list shows 0.
            txtBlockTotal.Text = amount.ToString("#,##0");
        }
        /// <summary>
        /// Loads the hot list for the current user, period and dimension into dgvHot with
        /// alternating row colors.
        /// </summary>
        private async Task LoadHotList()
        {
            try
            {
                var parameter = JObject.FromObject(new
                {
                    sellerunkid = User.Userunkid,
                    period_id = period,
                    dimension = dimension,
                    Tuserunkid = User.UserTUserunkid
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d2/getHotListForCustomerForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // When the server returns no entries, the grid is neither cleared nor hidden,
                    // so the previous rows stay on screen.
                    if (GridDetails.Count > 0)
                    {
                        dgvHot.Rows.Clear();
                        dgvHot.Visible = false;

                        int i = 0;
                        double TAmt = 0;
                        int cnt = 0;
                        int r = 0;
                        foreach (LedgerGridDetail rowdata in GridDetails)
                        {
                            i += 1;
                            cnt += 1;
                            // The row color alternates on the running count: odd counts get the
                            // first color and even counts get the second.
                            r = cnt % 2;
                            DataGridViewRow row = new DataGridViewRow();
                            dgvHot.Rows.Add();
                            int rno = 0;
                            rno = dgvHot.Rows.Count;
                            row = dgvHot.Rows[rno - 1];
                            if (r == 1)
                            {
                                row.DefaultCellStyle.BackColor = Color.FromArgb(255, 243, 236);
                            }
                            else
                            {
                                row.DefaultCellStyle.BackColor = Color.FromArgb(244, 232, 225);
                            }
                            row.Cells["colHotCode"].Value = rowdata.code;
                            row.Cells["colHotAmount"].Value = rowdata.amount;

                            TAmt += rowdata.amount;
                        }
                        dgvHot.Refresh();
                        dgvHot.Visible = true;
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
        }
        /// <summary>
        /// Loads the hit list for the period and dimension. Each row gets the code and three
        /// numbers parsed from "codehit", "userhit" and "amount".
        /// </summary>
        private async Task LoadHitList()
        {
            try
            {
                // The request body is the serialized ParameterHotList, so the JSON field names
                // come from that class rather than an anonymous object.
                var parameter = new ParameterHotList();
                parameter.dimension = dimension;
                parameter.period = period;
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d2/getHitListForAdminForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // The reply is read as a raw JSON array. A missing key or a value that is not
                    // a number throws into the catch partway through the fill.
                    JArray jarr = JArray.Parse(resp);
                    // As with the hot list, an empty array leaves the previous rows in dgvHit.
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
                                row.DefaultCellStyle.BackColor = Color.FromArgb(255, 243, 236);
                            }
                            else
                            {
                                row.DefaultCellStyle.BackColor = Color.FromArgb(244, 232, 225);
                            }
                            row.Cells["colHitCode"].Value = jObj["code"].ToString();
                            row.Cells["colHitCodeHit"].Value = double.Parse(jObj["codehit"].ToString());
                            row.Cells["colHitUserHit"].Value = double.Parse(jObj["userhit"].ToString());
                            row.Cells["colHitAmount"].Value = double.Parse(jObj["amount"].ToString());
                        }
                        dgvHit.Refresh();
                        dgvHit.Visible = true;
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
        }
        /// <summary>
        /// Loads the ledger for the period into dgvLedger with alternating row colors.
        /// </summary>
        private async Task LoadLedgerList()
        {
            try
            {
                var parameter = new ParameterLedgerList();
                parameter.period = period;
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d2/getLedgerListByAdminForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // The grid is cleared before the count is checked, so an empty reply shows an
                    // empty ledger instead of keeping old rows.
                    dgvLedger.Rows.Clear();
                    if (GridDetails.Count > 0)
                    {
                        dgvLedger.Visible = false;

                        int i = 0;
                        double TAmt = 0;
                        int cnt = 0;
                        int r = 0;
                        foreach (LedgerGridDetail rowdata in GridDetails)
                        {
                            i += 1;
                            cnt += 1;
                            r = cnt % 2;
                            DataGridViewRow row = new DataGridViewRow();
                            dgvLedger.Rows.Add();
                            int rno = 0;
                            rno = dgvLedger.Rows.Count;
                            row = dgvLedger.Rows[rno - 1];
                            if (r == 1)
                            {
                                row.DefaultCellStyle.BackColor = Color.FromArgb(255, 243, 236);
                            }
                            else
                            {
                                row.DefaultCellStyle.BackColor = Color.FromArgb(244, 232, 225);
                            }
                            row.Cells["colLedgerCode"].Value = rowdata.code;
                            row.Cells["colLedgerAmount"].Value = rowdata.amount;

                            TAmt += rowdata.amount;
                        }
                        dgvLedger.Refresh();
                        dgvLedger.Visible = true;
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
        }
    }
}
