/*
 * Fills the sales agent form's grids, balance fields and customer settings from JSON that it posts
 * to endpoints under Globals.BaseURL on the shared Globals.httpClient, sending the form's period
 * and, for some calls, dimension and the txtLimit value. GetCustomerInfo and LoadAdminLists store
 * user and agent balances in form fields and can end by calling InitAvalBalance, which turns those
 * stored values into the working limit shown in lblBalance. The other loaders each post one
 * request, or take an array LoadAdminLists already parsed, and rebuild one grid row by row with
 * alternating row colours and a running total. Each method that calls the server catches its own
 * exceptions and shows them in a message box, so callers get no exception back.
 */
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Diagnostics.Eventing.Reader;
using System.Net.Http.Headers;

namespace jalbeRix
{
    public partial class frm3DSalesAgent : Form 
    {
        #region Master Entry Tab

        /// <summary>
        /// Loads the customer picked in cboCustomer for the current period. It stores the reference
        /// number, the six user and agent balance values and the customer's settings in form state.
        /// It then updates the SMS and voucher check boxes and recomputes the available balance. It
        /// runs in two layers. The outer try covers the request. The inner try covers reading the
        /// reply, so a reply that fails to parse still reaches the unlock and display steps at the
        /// end.
        /// </summary>
        private async Task GetCustomerInfo()
        {
            try
            {
                // A null SelectedValue or a value that is not an integer throws here, and the
                // outer catch handles it. In that case none of the later steps run, including the
                // unlock at the end.
                int userid = int.Parse(cboCustomer.SelectedValue.ToString());

                // The anonymous object takes its property names from the variables, so the body is
                // sent as {"userid":..,"period":..}.
                var parameter = JObject.FromObject(new
                {
                    userid,
                    period,
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "user/getRecordForAn";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;

                try
                {
                    // Any missing key or number that fails to parse in the reply lands in the
                    // inner catch. The fields assigned before the failure keep their new values,
                    // and the fields after it keep their old ones.
                    JObject ret = JObject.Parse(result);
                    // Only a reply whose Result is "Success" changes anything. Any other result
                    // skips straight to the unlock and display steps below with the form state
                    // unchanged.
                    if (ret["Result"].ToString() == "Success")
                    {
                        RefNo = ret["RefNo"].ToString();
                        // The first tab's caption shows the reference number, for example "Entry
                        // (R12)" when RefNo is R12.
                        tabControl1.TabPages[0].Text = "Entry (" + RefNo + ")";
                        // These six values are the inputs InitAvalBalance reads at the end of this
                        // branch, so they must be set before that call.
                        UserBalance = double.Parse(ret["Balance"].ToString());
                        UserSalesAmount = double.Parse(ret["SalesAmount"].ToString());
                        UserAvalBalance = double.Parse(ret["UserAvalBalance"].ToString());
                        AgentBalance = double.Parse(ret["AgentBalance"].ToString());
                        AgentSalesAmount = double.Parse(ret["AgentSalesAmount"].ToString());
                        AgentAvalBalance = double.Parse(ret["AgentAvalBalance"].ToString());

                        // Data and PeriodData arrive as nested JSON. They are re-parsed from their
                        // string form into an array and an object.
                        JArray jret = JArray.Parse(ret["Data"].ToString());
                        JObject pdata = JObject.Parse(ret["PeriodData"].ToString());
                        CheckPeriodData(pdata);

                        // Each object in Data overwrites the same customer fields, so with several
                        // objects the last one wins. With an empty array, customer keeps whatever
                        // a previous call left in it.
                        foreach (JObject o in jret)
                        {
                            customer.CustomerLimit = double.Parse(o["D3Break"].ToString());

                            // The commission depends on the logged-in user's type. Customers get
                            // D3OnlineCommission and everyone else gets D3Commission.
                            if (User.UserType == UserType.Customer)
                            {
                                customer.Commission = double.Parse(o["D3OnlineCommission"].ToString());
                            }
                            else
                            {
                                customer.Commission = double.Parse(o["D3Commission"].ToString());
                            }

                            customer.Factor = double.Parse(o["D3Factor"].ToString());
                            customer.CreditLimit = Double.Parse(o["crlimit"].ToString());
                            customer.CustomerUnit = int.Parse(o["unit"].ToString());
                            customer.CustomerPercent = int.Parse(o["D3Per"].ToString());
                            customer.DebitUser = int.Parse(o["debituser"].ToString());
                            customer.SendSMS = int.Parse(o["sendsms"].ToString());
                            customer.PrintVoucher = int.Parse(o["printvoucher"].ToString());
                            customer.AgentUnkid = int.Parse(o["Tuserunkid"].ToString());
                            customer.PhoneNo = o["phoneno"].ToString();
                            customer.CustomerMBA = int.Parse(o["minunit"].ToString());


                            // Runs once per Data object. This pushes the newly read commission and
                            // factor into every row already in dgvCurrent.
                            UpdateCommissionInCurrentList();
                        }                       

                        // Only the value 1 ticks the box. Any other number clears it, and the same
                        // rule applies to the voucher box below.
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

                        // Must come after the balance fields above are assigned, because it
                        // derives AvalBalance and lblBalance from them.
                        InitAvalBalance();
                    }

                }
                catch (Exception ex)
                {
                    // Reply-parsing errors are shown here, and execution then continues to the
                    // unlock below.
                    MessageBox.Show(ex.Message);
                }

                // Reached after a parsed reply of any kind, and after a reply error caught by the
                // inner catch. It is skipped only when the request itself or the userid parse
                // throws.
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
        /// Overwrites the commission and factor cells of every row in dgvCurrent with the
        /// customer's current values. This replaces the per-row server values that
        /// LoadCurrentListGrid wrote. With no rows it does nothing.
        /// </summary>
        private void UpdateCommissionInCurrentList()
        {
            foreach (DataGridViewRow row in dgvCurrent.Rows)
            {
                row.Cells["colCurrentCommission"].Value = customer.Commission;
                row.Cells["colCurrentFactor"].Value = customer.Factor;
            }
        }
        #endregion

        #region
        /// <summary>
        /// Rebuilds dgvLst with the sales rows for the customer in cboLstCustomer, optionally
        /// filtered by the code in txtLstCode. Each run of rows that shares a reference number and
        /// user name is followed by a subtotal row. The grand amount goes to txtLstTotal, and the
        /// sum of prices goes to txtCodeTotal when a code filter is set.
        /// </summary>
        private async Task LoadSalesList()
        {
            try
            {
                // aguserunkid is the logged-in user's id. loginuserunkid comes from the list
                // combo, and a null or non-numeric value there throws into the catch below.
                var parameter = JObject.FromObject(new
                {
                    loginuserunkid = int.Parse(cboLstCustomer.SelectedValue.ToString()),
                    code = txtLstCode.Text,
                    period = period,
                    aguserunkid=User.Userunkid
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d3/getListForAgentForAn";
                // The Accept header is changed on the shared client's defaults, so it stays set
                // for every later request sent through Globals.httpClient.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = Globals.httpClient.PostAsync(url, data).Result;

                // A non-success status throws here and is shown by the catch, so the
                // IsSuccessStatusCode branch below is only reached on success.
                response.EnsureSuccessStatusCode();
                var resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty body leaves dgvLst and the totals exactly as they were.
                    if (resp.ToString() != "")
                    {
                        List<LstGridDetail> lstGridDetails = JsonConvert.DeserializeObject<List<LstGridDetail>>(resp);
                        // An empty list takes the else branch, which clears the grid but leaves
                        // the total text boxes unchanged.
                        if (lstGridDetails.Count > 0)
                        {
                            dgvLst.Visible = false;
                            dgvLst.Rows.Clear();
                            // i numbers rows within the current group and restarts at 1 for each
                            // group. cnt counts all rows and drives the alternating colour, so the
                            // colour pattern does not restart per group.
                            int i = 0;
                            double Amt = 0;
                            double codetotal = 0;
                            int Qty = 0;
                            double TAmt = 0;
                            int TQty = 0;
                            int cnt = 0;
                            int r = 0;
                            string refno = "";
                            string prevrefno = "";
                            string username = "";
                            string prevusername = "";
                            foreach (LstGridDetail row in lstGridDetails)
                            {
                                i = i + 1;
                                cnt = cnt + 1;
                                r = cnt % 2;

                                refno = row.refno;
                                username = row.username;
                                // A subtotal for the previous group is written before the current
                                // row whenever the reference number changes or the user name
                                // changes. The prevrefno != "" test stops a subtotal before the
                                // first row. Trace: rows (A,u1),(A,u1),(B,u1),(B,u2). Row 3 writes
                                // a subtotal for A with Qty 2. Row 4 writes one for B with Qty 1.
                                // The final call after the loop writes one for B with Qty 1.
                                if (refno != prevrefno & prevrefno != "")
                                {
                                    AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);

                                    Qty = 0;
                                    Amt = 0;

                                    // The current row becomes number 1 of the new group.
                                    i = 1;
                                }
                                else if (refno == prevrefno & username != prevusername)
                                {
                                    AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);

                                    Qty = 0;
                                    Amt = 0;

                                    i = 1;
                                }

                                // The previous values are updated before the row is added, so the
                                // next iteration compares against this row.
                                prevusername = row.username;
                                prevrefno = row.refno;

                                // r is 1 for odd and 0 for even overall positions. i is the
                                // position within the group, and both are passed to the row
                                // helper.
                                AddLstGridRow(row, r, i);
                                // TAmt and TQty are never reset, so they cover every row. Amt and
                                // Qty are the per-group sums that are reset at each subtotal.
                                TAmt = TAmt + row.amount;
                                TQty = TQty + 1;

                                Amt = Amt + row.amount;
                                Qty = Qty + 1;
                                // The code total adds price, not amount. For prices 100 and 250 it
                                // shows "350".
                                codetotal = codetotal + row.price;
                            }
                            // The loop only writes a subtotal when a new group starts, so the last
                            // group needs this closing call.
                            AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);

                            // The format "#,##0" rounds to whole numbers with group separators, so
                            // 1234.6 becomes "1,235" under a culture that groups with commas.
                            txtLstTotal.Text = TAmt.ToString("#,##0");
                            // The code total is shown only when a filter code was entered, and its
                            // label repeats that code.
                            if (txtLstCode.Text.Length > 0)
                            {
                                lblCodeTotal.Text = txtLstCode.Text;
                                txtCodeTotal.Text = codetotal.ToString("#,##0");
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
                            // The grid is cleared and re-shown empty, and the totals keep their
                            // earlier text.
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
        #endregion
        #region
        /// <summary>
        /// Fills dgvBlock from the BlockData array that LoadAdminLists passes in, one row per
        /// object with code and amount, and writes the summed amount to txtBlockTotal. Each object
        /// must have code and a numeric amount. A missing key or bad number throws to the caller,
        /// leaving the grid hidden.
        /// </summary>
        private void LoadBlockListGrid(JArray data)
        {
            // The grid is cleared and hidden while rows are added, so it is not redrawn for each
            // row. It is made visible again at the end.
            dgvBlock.Rows.Clear();
            dgvBlock.Visible = false;
            int cnt = 0;
            double TAmt = 0;
            int cnt1 = 0;
            int r1 = 0;
            foreach (JObject o in data)
            {
                cnt++;
                cnt1++;
                // r1 alternates 1,0,1,… from the first object, which gives odd rows the first
                // background colour.
                r1 = cnt1 % 2;

                DataGridViewRow row = new DataGridViewRow();
                // Rows.Add() appends a blank row. The row is then fetched by its index, the count
                // minus one, and filled. The DataGridViewRow created just above is replaced by
                // that fetched row.
                dgvBlock.Rows.Add();

                int r = 0;
                r = dgvBlock.Rows.Count;

                row = dgvBlock.Rows[r - 1];

                if (r1 == 1)
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }

                row.Cells["colBlockCode"].Value = o["code"].ToString();
                // amount is parsed twice, once for the cell and once for the total. Both give the
                // same double.
                row.Cells["colBlockAmount"].Value = double.Parse(o["amount"].ToString());

                TAmt = TAmt + double.Parse(o["amount"].ToString());
            }

            dgvBlock.ClearSelection();
            dgvBlock.Refresh();
            dgvBlock.Visible = true;

            // With an empty array the grid ends up empty and the total shows "0".
            txtBlockTotal.Text = TAmt.ToString("#,##0");
        }

        /// <summary>
        /// Posts dimension and period and fills dgvHot with one code and amount row per entry in
        /// the reply. An empty list leaves dgvHot as it was, and the running total is not written
        /// to any control.
        /// </summary>
        private async Task LoadHotList()
        {
            try
            {
                // ParameterHotList is serialized by Json.NET, so its properties become the JSON
                // keys of the request body.
                ParameterHotList parameter = new ParameterHotList();
                parameter.dimension = dimension;
                parameter.period = period;
                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                // The Accept header set below is also left on the shared client for later calls.
                string url = Globals.BaseURL + "d3/getHotListForAdminForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = Globals.httpClient.PostAsync(url, data).Result;

                response.EnsureSuccessStatusCode();
                var resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // A body of "null" deserializes to null, and the Count check below then throws
                    // into the catch.
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // Clearing happens only inside this branch, which is why an empty result keeps
                    // the old rows.
                    if (GridDetails.Count > 0)
                    {
                        dgvHot.Rows.Clear();
                        dgvHot.Visible = false;
                        int i = 0;
                        double TAmt = 0;
                        int cnt = 0;
                        int r = 0;
                        // i and TAmt are counted here but are not used after the loop.
                        foreach (LedgerGridDetail rowdata in GridDetails)
                        {
                            i = i + 1;
                            cnt = cnt + 1;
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

                            // code and amount are taken from the typed LedgerGridDetail objects,
                            // so no per-field parsing is done here.
                            row.Cells["colHotCode"].Value = rowdata.code;
                            row.Cells["colHotAmount"].Value = rowdata.amount;

                            TAmt = TAmt + rowdata.amount;
                        }
                        dgvHot.ClearSelection();

                        dgvHot.Refresh();
                        dgvHot.Visible = true;
                    }

                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds dgvCurrent from a JSON array. Each row gets a serial number, the code and its
        /// description from D3Utility.GetDesc, price, amount, commission, factor, the record id and
        /// an "X" action cell. The grid is then scrolled to its last row and the amount total is
        /// written to txtCurrentTotal.
        /// </summary>
        private void LoadCurrentListGrid(JArray data)
        {
            // Clearing first makes the row count after each Add equal the 1-based position of that
            // row, which the serial number and colour below rely on.
            dgvCurrent.Rows.Clear();
            dgvCurrent.Visible = false;
            double TAmt = 0;
            int cnt1 = 0;
            int r1 = 0;
            foreach (JObject o in data)
            {
                // A failing object shows a message and the loop moves on. The row already added
                // for it stays in the grid with whichever cells were set before the failure, and
                // its amount is left out of the total.
                try
                {
                    cnt1++;
                    r1 = cnt1 % 2;

                    DataGridViewRow row = new DataGridViewRow();
                    dgvCurrent.Rows.Add();

                    int r = 0;
                    r = dgvCurrent.Rows.Count;
                    row = dgvCurrent.Rows[r - 1];

                    // This overwrites the counter-based value with the parity of the row count.
                    // After the clear, the first row has count 1 and gets the first colour.
                    r1 = r % 2;
                    if (r1 == 1)
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                    }
                    else
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                    }

                    // The serial number is the row count right after Add, so it is 1, 2, 3 and so
                    // on.
                    row.Cells["colCurrentSrNo"].Value = r;
                    row.Cells["colCurrentCode"].Value = o["code"].ToString();
                    // The description is produced from the code string by D3Utility.GetDesc.
                    row.Cells["colCurrentCodeDesc"].Value = D3Utility.GetDesc(o["code"].ToString());
                    row.Cells["colCurrentPrice"].Value = double.Parse(o["price"].ToString());
                    row.Cells["colCurrentAmount"].Value = double.Parse(o["amount"].ToString());
                    row.Cells["colCurrentCommission"].Value = double.Parse(o["commission"].ToString());
                    row.Cells["colCurrentFactor"].Value = double.Parse(o["factor"].ToString());
                    row.Cells["colCurrentUnkid"].Value = int.Parse(o["unkid"].ToString());
                    row.Cells["colCurrentAction"].Value = "X";

                    // The total is only reached when every cell before it parsed, so a row that
                    // failed part-way adds nothing.
                    TAmt = TAmt + double.Parse(o["amount"].ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Scrolls to the last row index. With an empty array this passes −1 to
            // EnsureVisibleRow.
            EnsureVisibleRow(dgvCurrent, dgvCurrent.Rows.Count - 1);

            dgvCurrent.ClearSelection();
            dgvCurrent.Refresh();
            dgvCurrent.Visible = true;

            // For amounts 1500 and 2500.4 this shows "4,000".
            txtCurrentTotal.Text = TAmt.ToString("#,##0");
        }

        /// <summary>
        /// Also writes dgvLedger, as LoadLedgerNumberList does, so the grid shows whichever of the
        /// two ran last. An empty result clears the rows.
        /// </summary>
        private async Task LoadLedgerList()
        {
            // Posts the period and lists one code and amount row per ledger entry in dgvLedger.
            // Unlike LoadLedgerNumberList, it leaves txtLedgerTotal and the percent labels
            // untouched.
            try
            {
                // Only period is set on the parameter object before it is serialized.
                ParameterLedgerList parameter = new ParameterLedgerList();
                parameter.period = period;
                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d3/getLedgerListByAdminForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = Globals.httpClient.PostAsync(url, data).Result;

                response.EnsureSuccessStatusCode();
                var resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // The rows are cleared before the count check, so an empty list leaves an
                    // empty grid.
                    dgvLedger.Rows.Clear();
                    // The alternating colours and the fetch-last-row pattern are the same as in
                    // the other ledger-style loaders.
                    if (GridDetails.Count > 0)
                    {
                        dgvLedger.Visible = false;
                        int i = 0;
                        double TAmt = 0;
                        int cnt = 0;
                        int r = 0;
                        foreach (LedgerGridDetail rowdata in GridDetails)
                        {
                            i = i + 1;
                            cnt = cnt + 1;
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

                            TAmt = TAmt + rowdata.amount;
                        }
                        dgvLedger.Refresh();
                        dgvLedger.Visible = true;
                    }

                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills dgvLedger with one code and amount row per entry in the number view. It also sets
        /// txtLedgerTotal and two ratio labels. lblTotalPercent is the total divided by the limit
        /// in txtLimit, and lblPercent is the total divided by the largest single amount.
        /// </summary>
        private async Task LoadLedgerNumberList()
        {
            try
            {
                // It uses the same parameter type and the same period-only body as LoadLedgerList,
                // but a different endpoint.
                ParameterLedgerList parameter = new ParameterLedgerList();
                parameter.period = period;
                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d3/getLedgerNumberViewByAdminForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = Globals.httpClient.PostAsync(url, data).Result;

                response.EnsureSuccessStatusCode();
                var resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // A null result makes the Count check below throw, and the catch shows the
                    // message with the grid already left as it was.
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // An empty result clears the previous rows, the total and both percent labels.
                    dgvLedger.Rows.Clear();
                    txtLedgerTotal.Text = "0";
                    lblTotalPercent.Text = "";
                    lblPercent.Text = "";
                    // Only a non-empty list recomputes the total and the percentages after the
                    // reset above.
                    if (GridDetails.Count > 0)
                    {
                        dgvLedger.Visible = false;
                        int i = 0;
                        double TAmt = 0;
                        double MaxAmt = 0;
                        int cnt = 0;
                        int r = 0;
                        foreach (LedgerGridDetail rowdata in GridDetails)
                        {
                            i = i + 1;
                            cnt = cnt + 1;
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

                            TAmt = TAmt + rowdata.amount;
                            // MaxAmt starts at 0, so it stays 0 when every amount is zero or
                            // negative. The lblPercent branch below then blanks the label.
                            if (MaxAmt < rowdata.amount)
                            {
                                MaxAmt = rowdata.amount;
                            }
                        }
                        dgvLedger.Refresh();
                        dgvLedger.Visible = true;
                        txtLedgerTotal.Text = TAmt.ToString("#,##0");

                        // txtLimit must hold a number. Text formatted with "#,##0" such as
                        // "10,000" parses back under a culture with comma grouping, because
                        // double.Parse allows thousands separators by default. Empty text throws
                        // into the catch after the grid and total were already updated.
                        double limit = double.Parse(txtLimit.Text);
                        if (limit > 0)
                        {
                            // The ratio is rounded to two places without scaling, so TAmt 5000
                            // with limit 20000 shows "0.25 %". A limit of 0, as set when
                            // Globals.OpenBreak is 1, leaves the label blank.
                            lblTotalPercent.Text = Math.Round((TAmt / limit), 2).ToString() + " %";
                        }
                        else
                        {
                            lblTotalPercent.Text = "";
                        }


                        // Amounts 300, 500 and 200 give TAmt 1000 and MaxAmt 500, so the label
                        // shows "2 %".
                        if (MaxAmt > 0)
                        {
                            lblPercent.Text = Math.Round((TAmt / MaxAmt), 2).ToString() + " %";
                        }
                        else
                        {
                            lblPercent.Text = "";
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
        /// Posts the period and the current txtLimit value and lists the returned entries in
        /// dgvOver with their total in txtOverTotal.
        /// </summary>
        private async Task LoadOverList()
        {
            try
            {
                ParameterOverList parameter = new ParameterOverList();
                parameter.period = period;
                // The limit is read from the text box before the request is built. Text that does
                // not parse throws into the catch, and no request is sent.
                parameter.limit = double.Parse(txtLimit.Text);
                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d3/getOverListForAdminForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = Globals.httpClient.PostAsync(url, data).Result;

                response.EnsureSuccessStatusCode();
                var resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // The grid and the total are reset below whenever the request succeeds, even
                    // when the list is empty.
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // An empty result clears the previous rows and the total.
                    dgvOver.Rows.Clear();
                    txtOverTotal.Text = "0";
                    // A non-empty list is drawn with the same alternating colours and
                    // fetch-last-row pattern as the ledger loaders.
                    if (GridDetails.Count > 0)
                    {
                        dgvOver.Visible = false;
                        int i = 0;
                        double TAmt = 0;
                        int cnt = 0;
                        int r = 0;
                        foreach (LedgerGridDetail rowdata in GridDetails)
                        {
                            i = i + 1;
                            cnt = cnt + 1;
                            r = cnt % 2;

                            DataGridViewRow row = new DataGridViewRow();
                            dgvOver.Rows.Add();
                            int rno = 0;
                            rno = dgvOver.Rows.Count;
                            row = dgvOver.Rows[rno - 1];
                            if (r == 1)
                            {
                                row.DefaultCellStyle.BackColor = Color.FromArgb(255, 243, 236);
                            }
                            else
                            {
                                row.DefaultCellStyle.BackColor = Color.FromArgb(244, 232, 225);
                            }

                            row.Cells["colOverCode"].Value = rowdata.code;
                            row.Cells["colOverAmount"].Value = rowdata.amount;

                            TAmt = TAmt + rowdata.amount;
                        }
                        dgvOver.Refresh();
                        dgvOver.Visible = true;
                        txtOverTotal.Text = TAmt.ToString("#,##0");
                    }

                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads every list for the logged-in user in one request. It picks the agent and customer
        /// ids by user type and chooses the endpoint the same way. It then stores balances, the
        /// limit and the user and agent limits, and passes the returned arrays to the ledger, over,
        /// hot, block and active-user grid loaders. It can end by recomputing the available
        /// balance.
        /// </summary>
        private async Task LoadAdminLists()
        {
            try
            {
                int ag = 0;
                int usr = 0;

                // For an agent, ag is the agent's own id and usr is the customer picked in
                // cboCustomer. For anyone else, ag is User.UserTUserunkid and usr is the user's
                // own id.
                if (User.UserType == UserType.Agent)
                {
                    ag = User.Userunkid;
                    usr = int.Parse(cboCustomer.SelectedValue.ToString());
                }
                else
                {
                    ag = User.UserTUserunkid;
                    usr = User.Userunkid;
                }



                // limit comes from txtLimit before the reply overwrites that box. Text that does
                // not parse throws here, before any request is sent.
                var parameter = JObject.FromObject(new
                {
                    limit = double.Parse(txtLimit.Text),
                    period,
                    dimension,
                    ag,
                    usr
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                // Agents post to getAgentLists and all other user types post to getCustomerLists.
                String url = "";
                if (User.UserType == UserType.Agent)
                {
                    url = Globals.BaseURL + "d3/getAgentLists";
                }
                else
                {
                    url = Globals.BaseURL + "d3/getCustomerLists";
                }

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // The Accept header set above stays on the shared client for later calls.
                var response = Globals.httpClient.PostAsync(url, data).Result;

                response.EnsureSuccessStatusCode();
                var resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // The reply must carry every key read below. A missing key makes ToString
                    // throw, and the catch shows it part-way through the updates.
                    JObject jobj = JObject.Parse(resp);
                    // An empty object skips all updates, but the cursor reset after this block
                    // still runs.
                    if (jobj.Count > 0)
                    {
                        JArray LedgerData = JArray.Parse(jobj["LedgerData"].ToString());
                        JArray OverData = JArray.Parse(jobj["OverData"].ToString());
                        JArray HotData = JArray.Parse(jobj["HotData"].ToString());
                        JArray BlockData = JArray.Parse(jobj["BlockData"].ToString());
                        JArray HitData = JArray.Parse(jobj["HitData"].ToString());
                        JArray UserData = JArray.Parse(jobj["UserData"].ToString());
                        JArray ActiveUserData = JArray.Parse(jobj["ActiveUser"].ToString());

                        // These are the same six fields GetCustomerInfo fills, and InitAvalBalance
                        // reads them further down.
                        UserBalance = double.Parse(jobj["Balance"].ToString());
                        UserSalesAmount = double.Parse(jobj["SalesAmount"].ToString());
                        UserAvalBalance = double.Parse(jobj["UserAvalBalance"].ToString());
                        AgentBalance = double.Parse(jobj["AgentBalance"].ToString());
                        AgentSalesAmount = double.Parse(jobj["AgentSalesAmount"].ToString());
                        AgentAvalBalance = double.Parse(jobj["AgentAvalBalance"].ToString());

                        // When Globals.OpenBreak is 1 the limit is forced to 0 both in the box and
                        // in the limit field. Otherwise the server's Limit is shown with group
                        // separators and also stored unformatted.
                        if(Globals.OpenBreak==1)
                        {
                            txtLimit.Text = "0";
                            limit = 0;
                        }
                        else
                        { 

                            // For a server Limit of 25000 the box shows "25,000" and limit holds
                            // 25000.
                            txtLimit.Text = double.Parse(jobj["Limit"].ToString()).ToString("#,##0");
                            limit = double.Parse(jobj["Limit"].ToString());
                        }

                        // Each UserData object overwrites DebitUser and UserCreditLimit, so the
                        // last object wins. crlimit must be an integer string because it is parsed
                        // with int.Parse.
                        foreach (JObject o in UserData)
                        {
                            User.DebitUser = int.Parse(o["debituser"].ToString());
                            User.UserCreditLimit = int.Parse(o["crlimit"].ToString());
                        }

                        // AgentData is parsed here rather than with the other arrays above. The
                        // last object again supplies both sales limits.
                        JArray AgentData = JArray.Parse(jobj["AgentData"].ToString());
                        foreach (JObject a in AgentData)
                        {
                            User.D2SalesLimit = double.Parse(a["D2SalesLimit"].ToString());
                            User.D3SalesLimit = double.Parse(a["D3SalesLimit"].ToString());
                        }

                        // The ledger, over and hot loaders are not the request-sending ones above.
                        // They take the arrays already returned in this reply.
                        LoadLedgerListGrid(LedgerData);
                        LoadOverListGrid(OverData);
                        LoadHotListGrid(HotData);
                        LoadBlockListGrid(BlockData);

                        LoadActiveUserListGrid(ActiveUserData);

                        // The balance is recomputed only when a customer id is known. For an
                        // agent, a combo value of 0 skips it.
                        if (usr != 0)
                        {
                            InitAvalBalance();
                        }
                        // Focus returns to the customer combo with its text selected, ready for
                        // the next entry.
                        cboCustomer.Focus();
                        cboCustomer.SelectAll();
                    }

                }
                // Runs after any successful request, whether or not the reply had content. It is
                // skipped when an exception goes to the catch.
                Cursor.Current = Cursors.Default;

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills dgvActiveUsers from the ActiveUser array with a serial number, user name,
        /// quantity, amount and id. The same alternating colours are used as in dgvBlock. Any
        /// missing key or bad number throws to the caller.
        /// </summary>
        private void LoadActiveUserListGrid(JArray data)
        {
            dgvActiveUsers.Rows.Clear();
            dgvActiveUsers.Visible = false;
            int cnt = 0;
            int cnt1 = 0;
            int r1 = 0;

            foreach (JObject o in data)
            {
                cnt++;
                cnt1++;
                r1 = cnt1 % 2;

                DataGridViewRow row = new DataGridViewRow();
                dgvActiveUsers.Rows.Add();

                int r = 0;
                r = dgvActiveUsers.Rows.Count;
                row = dgvActiveUsers.Rows[r - 1];

                if (r1 == 1)
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }

                // cnt starts at 0 and is incremented before use, so serial numbers run from 1.
                row.Cells["colAUSrNo"].Value = cnt;
                row.Cells["colAUUserName"].Value = o["username"].ToString();
                // Qty is parsed as a double like the amount, so fractional quantities are kept.
                row.Cells["colAUQty"].Value = double.Parse(o["Qty"].ToString());
                row.Cells["colAUAmount"].Value = double.Parse(o["Amount"].ToString());
                // The id is stored as its string form, not parsed.
                row.Cells["colAUUserUnkid"].Value = o["unkid"].ToString();

            }

            dgvActiveUsers.Refresh();
            dgvActiveUsers.Visible = true;
        }

        /// <summary>
        /// Sets CusAvalBalance and AvalBalance from the agent and user available balances, and
        /// shows the result as "Limit : n" in lblBalance. A value of −1 is handled as a special
        /// case on both sides. The result is the smaller of the two values, ignoring any side that
        /// is −1. When both are −1, AvalBalance gets the fixed large value below and the label is
        /// blank.
        /// </summary>
        private void InitAvalBalance()
        {
            // Both fields are reset first, so nothing from an earlier customer carries over.
            AvalBalance = 0;
            CusAvalBalance = 0;

            // With the agent at −1, only the user's value matters. For user 3000 the label reads
            // "Limit : 3,000".
            if (AgentAvalBalance == -1)
            {
                CusAvalBalance = UserAvalBalance;
                // CusBalance is also set, but only in this both-at-−1 case.
                if (CusAvalBalance == -1)
                {
                    AvalBalance = 999999999999999;
                    CusBalance = AvalBalance;
                    lblBalance.Text = "";
                }
                else
                {
                    AvalBalance = CusAvalBalance;
                    lblBalance.Text = "Limit : " + AvalBalance.ToString("#,##0");
                }

            }
            else
            {
                // The user's value wins only when it is not −1 and is below the agent's. For agent
                // 5000 and user 3000 the result is 3000.
                if (AgentAvalBalance > UserAvalBalance && UserAvalBalance != -1)
                {
                    CusAvalBalance = UserAvalBalance;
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
                else
                {
                    // Reached when the agent's value is lower or equal, or when the user's value
                    // is −1. For agent 2000 and user 3000 or −1, the result is 2000.
                    CusAvalBalance = AgentAvalBalance;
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
            }
        }
        #endregion

    }
}
