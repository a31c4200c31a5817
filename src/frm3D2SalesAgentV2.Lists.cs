/*
 * Fetches a customer's settings and balances, plus sales, ledger, over, hot, block and active-user
 * lists, from HTTP endpoints under Globals.BaseURL, and fills the form's grids, totals and labels
 * with the results. Each async loader builds a JSON body from form state (period, dimension, combo
 * selections, txtLimit), posts it through the shared Globals.httpClient, parses the reply with
 * Newtonsoft.Json and shows any exception in a message box instead of rethrowing. LoadAdminLists
 * makes one call that returns several arrays and passes each one to a grid filler. GetCustomerInfo
 * refreshes the customer object and copies its commission and factor into the current-entry grid.
 * Both end by calling InitAvalBalance, which reads the user and agent balance fields they have
 * just set, so those fields must be assigned first.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing;


namespace jalbeRix
{
    public partial class frm3D2SalesAgentV2 : Form
    {
        /// <summary>
        /// Loads the customer chosen in cboCustomer for the current period and copies its settings
        /// into the shared customer object, the balance fields, the tab caption and the SMS and
        /// voucher checkboxes. It then unlocks the form through IsLoading, LockControl(true) and
        /// ShowCustomerInfo. A failure while reading the reply is caught by the inner handler, so
        /// the unlocking still runs. Only a failure before the reply arrives, such as a bad
        /// selection or a failed post, skips it.
        /// </summary>
        async Task GetCustomerInfo()
        {
            try
            {

                // SelectedValue must parse as an int. A null selection or a non-numeric value
                // throws straight into the outer catch, and then nothing on the form changes.
                int userid = int.Parse(cboCustomer.SelectedValue.ToString());
                JObject parameter = JObject.FromObject(new
                {
                    user = userid,
                    period = period
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = Globals.BaseURL + "user/getRecordForAn";

                // This call sets no Accept header of its own, so it goes out with whatever the
                // list loaders below last put on the shared client's default headers.
                var response = await Globals.httpClient.PostAsync(url, data);

                string result = response.Content.ReadAsStringAsync().Result;
                try
                {
                    // A body that is not a JSON object, or one without a Result key, throws here
                    // into the inner catch. Execution then continues at the unlocking steps after
                    // that catch.
                    JObject ret = JObject.Parse(result);
                    string Reason = ret["Result"].ToString();

                    // Any Result other than exactly "Success" leaves RefNo, the balances and the
                    // customer fields as they were for the previous selection, yet the form is
                    // still unlocked below.
                    if (Reason == "Success")
                    {
                        // The reference number is shown in the first tab's caption; for example,
                        // RefNo "R12" gives the caption "Entry (R12)".
                        RefNo = ret["RefNo"].ToString();
                        tabControl1.TabPages[0].Text = "Entry (" + RefNo + ")";
                        
                        // These six balance fields are what InitAvalBalance reads at the end of
                        // this branch. A missing or non-numeric key throws here, before the
                        // customer object is touched.
                        UserBalance = double.Parse(ret["Balance"].ToString());
                        UserSalesAmount = double.Parse(ret["SalesAmount"].ToString());
                        UserAvalBalance = double.Parse(ret["UserAvalBalance"].ToString());
                        AgentBalance = double.Parse(ret["AgentBalance"].ToString());
                        AgentSalesAmount = double.Parse(ret["AgentSalesAmount"].ToString());
                        AgentAvalBalance = double.Parse(ret["AgentAvalBalance"].ToString());

                        // Data and PeriodData arrive as nested JSON and are re-parsed from their
                        // string form. CheckPeriodData receives the period object before any
                        // customer field is overwritten.
                        JArray jret = JArray.Parse(ret["Data"].ToString());
                        JObject pdata = JObject.Parse(ret["PeriodData"].ToString());
                        CheckPeriodData(pdata);
                        // Every element writes to the same customer fields, so with several
                        // elements the last one wins. With an empty Data array the customer keeps
                        // its earlier values, and the current grid is not updated.
                        foreach (JObject joResponse in jret)
                        {
                            customer.CustomerLimit = double.Parse(joResponse["D32Break"].ToString());
                            if(User.UserType == UserType.Customer)
                            {
                                customer.Commission = double.Parse(joResponse["D32Commission"].ToString());
                            }
                            else
                            {
                                customer.Commission = double.Parse(joResponse["D32Commission"].ToString());
                            }
                            
                            customer.Factor = double.Parse(joResponse["D32Factor"].ToString());
                            customer.CreditLimit = double.Parse(joResponse["crlimit"].ToString());
                            // The unit, percent, flag and id keys go through int.Parse, so a
                            // decimal value such as "1.5" in any of them throws into the inner
                            // catch and leaves the fields after it unassigned.
                            customer.CustomerUnit = int.Parse(joResponse["unit"].ToString());
                            customer.CustomerPercent = int.Parse(joResponse["D32Per"].ToString());
                            customer.DebitUser = int.Parse(joResponse["debituser"].ToString());
                            customer.SendSMS = int.Parse(joResponse["sendsms"].ToString());
                            customer.PrintVoucher = int.Parse(joResponse["printvoucher"].ToString());
                            customer.AgentUnkid = int.Parse(joResponse["Tuserunkid"].ToString());
                            customer.PhoneNo = joResponse["phoneno"].ToString();
                            customer.CustomerMBA = int.Parse(joResponse["minunit"].ToString());

                            //currentcode commission factor rate update
                            UpdateCommissionInCurrentList();
                        }
                        // Only the exact value 1 ticks the box; 0 or any other number clears it.
                        // The same rule applies to PrintVoucher below.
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
                        // This runs only on the Success path, after both the user and agent
                        // balance fields have been refreshed from the reply.
                        InitAvalBalance();
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message);
                }
                // Reached after a Success reply, an unrecognised Result or an inner parse failure
                // alike, so the form is unlocked even when the customer data was not refreshed.
                IsLoading = false;
                LockControl(true);

                ShowCustomerInfo();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);

            }

        }
        /// <summary>
        /// Overwrites the commission and factor cells of every row already in dgvCurrent with the
        /// customer's current values. Any per-row values loaded by LoadCurrentListGrid are
        /// replaced, and an empty grid is left unchanged.
        /// </summary>
        private void UpdateCommissionInCurrentList()
        {
            foreach(DataGridViewRow r in dgvCurrent.Rows)
            {
                r.Cells["colCurrentCommission"].Value = customer.Commission;
                r.Cells["colCurrentFactor"].Value = customer.Factor;
            }
        }
        /// <summary>
        /// Fetches the agent's sales for the customer picked in cboLstCustomer, optionally filtered
        /// by txtLstCode. It rebuilds dgvLst with a subtotal row after each group, then shows the
        /// grand total and, when a code was typed, the sum of the price field for it.
        /// </summary>
        async Task LoadSalesList()
        {
            try
            {
                // The code text is sent as typed, including an empty string when no filter is
                // given. The agent is always the logged-in user's Userunkid.
                JObject parameter = JObject.FromObject(new
                {
                    user = int.Parse(cboLstCustomer.SelectedValue.ToString()),
                    code = txtLstCode.Text,
                    period = period,
                    agent = User.Userunkid
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = Globals.BaseURL + "d3/getListForAgentForAn";
                // This clears and resets the Accept header on the shared client's default headers,
                // so the change applies to every later request made through Globals.httpClient.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;

                // A non-success status throws here and ends in the catch below, which shows the
                // message. No grid or total is changed in that case.
                response.EnsureSuccessStatusCode();

                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    // An empty body leaves dgvLst and the totals exactly as they were.
                    if (resp.ToString() != "")
                    {
                        List<LstGridDetail> LstGridDetails = JsonConvert.DeserializeObject<List<LstGridDetail>>(resp);
                        if (LstGridDetails.Count > 0)
                        {
                            // The grid is hidden while rows are cleared and added, then shown
                            // again once the totals are written.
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
                            string refno = "";
                            string prevrefno = "";
                            string username = "";
                            string prevusername = "";
                            // Rows are grouped by consecutive refno and username. A subtotal row
                            // is added whenever refno changes, or when refno stays the same but
                            // username changes; each subtotal uses the previous row's refno. For
                            // example, rows A/u1, A/u1, B/u1, B/u2 produce a subtotal for A with
                            // Qty 2 before the B/u1 row, a subtotal for B with Qty 1 before the
                            // B/u2 row, and a final subtotal for B with Qty 1 after the loop.
                            foreach (LstGridDetail rowdata in LstGridDetails)
                            {
                                i += 1;
                                cnt += 1;
                                // r alternates 1, 0, 1, … across all detail rows, unaffected by
                                // group breaks. i restarts at 1 at each new group and counts rows
                                // within that group; both are passed to AddLstGridRow.
                                r = cnt % 2;
                                refno = rowdata.refno;
                                username = rowdata.username;
                                // The first row never emits a subtotal, because prevrefno is still
                                // empty at that point.
                                if (refno != prevrefno && prevrefno != "")
                                {
                                    AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                                    Qty = 0;
                                    Amt = 0;
                                    i = 1;
                                }else if (refno == prevrefno & username != prevusername)
                                {
                                    AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                                    Qty = 0;
                                    Amt = 0;
                                    i = 1;
                                }
                                prevusername = rowdata.username;
                                prevrefno = rowdata.refno;
                                // The detail row is added after any subtotal, so each subtotal
                                // sits directly below the last row of its own group.
                                AddLstGridRow(rowdata, r, i);
                                TAmt += rowdata.amount;
                                TQty += 1;
                                Amt += rowdata.amount;
                                Qty += 1;
                                // codetotal adds the price field, not amount, across all rows. It
                                // is displayed only when a code filter was entered.
                                codetotal += rowdata.price;
                            }
                            // Closes the last group, which the loop never reaches a break for.
                            AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                            // The "#,##0" format rounds to a whole number with group separators;
                            // for example, 1234567.8 shows as 1,234,568 in a culture that groups
                            // with commas.
                            txtLstTotal.Text = TAmt.ToString("#,##0");
                            if( txtLstCode.Text.Length > 0)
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
                            // A successful but empty list clears the grid. The total and
                            // code-total controls keep their previous text.
                            dgvLst.ClearSelection();
                            dgvLst.Visible = false;
                            dgvLst.Rows.Clear();
                            dgvLst.Visible = true;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Refills dgvBlock from the BlockData array of LoadAdminLists, with one row per element
        /// giving its code and amount, alternating row colours and a formatted total in
        /// txtBlockTotal. An empty array leaves an empty grid with a total of "0".
        /// </summary>
        private void LoadBlockListGrid(JArray data)
        {
            dgvBlock.Rows.Clear();
            dgvBlock.Visible = false;
            int i = 0;
            double TAmt = 0;
            int cnt = 0;
            int r = 0;

            foreach (JObject owner in data)
            {
                i += 1;
                cnt += 1;
                r = cnt % 2;

                DataGridViewRow row = new DataGridViewRow();
                // Each new row is fetched back by index Count-1 right after Rows.Add, and its
                // cells are filled through that reference.
                dgvBlock.Rows.Add();
                int lastRowindex = dgvBlock.Rows.Count;
                DataGridViewRow lastRow = dgvBlock.Rows[lastRowindex - 1];
                // Odd positions (1st, 3rd, …) get the green tint and even positions get the
                // near-white one.
                if (r == 1)
                {
                    lastRow.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    lastRow.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }
                lastRow.Cells["colBlockCode"].Value = owner["code"].ToString();
                lastRow.Cells["colBlockAmount"].Value = double.Parse(owner["amount"].ToString());
                // The amount is parsed a second time for the total, so a value that parses for the
                // cell also parses here.
                TAmt += double.Parse(owner["amount"].ToString());
            }
            dgvBlock.ClearSelection();
            dgvBlock.Refresh();
            dgvBlock.Visible = true;
            txtBlockTotal.Text = TAmt.ToString("#,##0");
        }
        /// <summary>
        /// Posts the current dimension and period and lists the returned codes with their amounts
        /// in dgvHot, using alternating row colours.
        /// </summary>
        async Task LoadHotList()
        {
            try
            {

                ParameterHotList parameter = new ParameterHotList();
                parameter.dimension = dimension;
                parameter.period = period;
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = Globals.BaseURL + "d3/getHotListForAdminForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;

                response.EnsureSuccessStatusCode();

                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // An empty list leaves the rows from the previous load in dgvHot.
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
                            r = cnt % 2;

                            DataGridViewRow row = new DataGridViewRow();
                            dgvHot.Rows.Add();
                            int lastRowindex = dgvHot.Rows.Count;
                            DataGridViewRow lastRow = dgvHot.Rows[lastRowindex - 1];
                            if (r == 1)
                            {
                                lastRow.DefaultCellStyle.BackColor = Color.FromArgb(255, 243, 236);
                            }
                            else
                            {
                                lastRow.DefaultCellStyle.BackColor = Color.FromArgb(244, 232, 225);
                            }
                            lastRow.Cells["colHotCode"].Value = rowdata.code;
                            lastRow.Cells["colHotAmount"].Value = rowdata.amount;
                            TAmt += rowdata.amount;
                            
                        }
                        dgvHot.ClearSelection();
                        dgvHot.Refresh();
                        dgvHot.Visible = true;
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
        }

        /// <summary>
        /// Rebuilds dgvCurrent from a JSON array of entries. Each row gets a serial number, code,
        /// description, price, amount, commission, factor, id and an "X" action cell, and
        /// txtCurrentTotal gets the sum of the amounts. Row colours follow the row's position in
        /// the grid.
        /// </summary>
        private void LoadCurrentListGrid( JArray data )
        {
            dgvCurrent.Rows.Clear();
            dgvCurrent.Visible = false;

            double TAmt = 0;
            int i = 0;
            int r = 0;
            foreach ( JObject owner in data )
            {
                // Each element has its own try block, so one malformed entry shows a message box
                // and the loop moves on to the next. The row added for the bad entry stays in the
                // grid with only the cells set before the failure.
                try
                {
                    i += 1;
                    r = i % 2;

                    DataGridViewRow row = new DataGridViewRow();
                    dgvCurrent.Rows.Add();
                    int lastRowindex = dgvCurrent.Rows.Count;
                    DataGridViewRow lastRow = dgvCurrent.Rows[lastRowindex - 1];
                    // Because the grid was cleared first, Rows.Count here equals the 1-based
                    // position, so odd rows get the green tint.
                    r = lastRowindex % 2;
                    if (r == 1)
                    {
                        lastRow.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                    }
                    else
                    {
                        lastRow.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                    }
                    
                    // The serial number is the 1-based row count, e.g. 3 for the third entry.
                    lastRow.Cells["colCurrentSrNo"].Value = lastRowindex;
                    lastRow.Cells["colCurrentCode"].Value = owner["code"].ToString();
                    // The description cell is filled by passing the same code string to
                    // D3Utility.GetDesc.
                    lastRow.Cells["colCurrentCodeDesc"].Value = D3Utility.GetDesc(
                        owner["code"].ToString());

                    lastRow.Cells["colCurrentPrice"].Value = double.Parse(owner["price"].ToString());
                    lastRow.Cells["colCurrentAmount"].Value = double.Parse(owner["amount"].ToString());
                    lastRow.Cells["colCurrentCommission"].Value = double.Parse(owner["commission"].ToString());
                    lastRow.Cells["colCurrentFactor"].Value = double.Parse(owner["factor"].ToString());
                    lastRow.Cells["colCurrentUnkid"].Value = int.Parse(owner["unkid"].ToString());
                    lastRow.Cells["colCurrentAction"].Value = "X";
                    // An entry's amount is counted only if every parse before this line succeeded
                    // for it.
                    TAmt += double.Parse(owner["amount"].ToString());
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }

            }
            // Scrolls to the last row before the grid is shown again.
            EnsureVisibleRow(dgvCurrent, dgvCurrent.Rows.Count - 1);
            dgvCurrent.ClearSelection();
            dgvCurrent.Refresh();
            dgvCurrent.Visible = true;
            txtCurrentTotal.Text = TAmt.ToString("#,##0");

        }
        /// <summary>
        /// Posts only the period and lists the returned ledger codes and amounts in dgvLedger. No
        /// total or percentage is written here.
        /// </summary>
        async Task LoadLedgerList()
        {
            try
            {

                ParameterLedgerList parameter = new ParameterLedgerList();
                parameter.period = period;
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = Globals.BaseURL + "d3/getLedgerListByAdminForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;

                response.EnsureSuccessStatusCode();

                string resp = await response.Content.ReadAsStringAsync();
                
                if (response.IsSuccessStatusCode)
                {
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // An empty list leaves dgvLedger with its previous rows.
                    if (GridDetails.Count > 0)
                    {
                        dgvLedger.Rows.Clear();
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
                            int lastRowindex = dgvLedger.Rows.Count;
                            DataGridViewRow lastRow = dgvLedger.Rows[lastRowindex - 1];
                            if (r == 1)
                            {
                                lastRow.DefaultCellStyle.BackColor = Color.FromArgb(255, 243, 236);
                            }
                            else
                            {
                                lastRow.DefaultCellStyle.BackColor = Color.FromArgb(244, 232, 225);
                            }
                            lastRow.Cells["colLedgerCode"].Value = rowdata.code;
                            lastRow.Cells["colLedgerAmount"].Value = rowdata.amount;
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
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Loads the per-number ledger view for the period into dgvLedger. It writes the summed
        /// amount to txtLedgerTotal and two ratio labels: total against txtLimit, and total against
        /// the largest single amount.
        /// </summary>
        async Task LoadLedgerNumberList()
        {
            try
            {

                ParameterLedgerList parameter = new ParameterLedgerList();
                parameter.period = period;
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = Globals.BaseURL + "d3/getLedgerNumberViewByAdminForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;

                response.EnsureSuccessStatusCode();

                string resp = await response.Content.ReadAsStringAsync();
                
                if (response.IsSuccessStatusCode)
                {
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // An empty result clears the previous rows, the total and both percent labels.
                    dgvLedger.Rows.Clear();
                    txtLedgerTotal.Text = "0";
                    lblTotalPercent.Text = "";
                    lblPercent.Text = "";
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
                            i += 1;
                            cnt += 1;
                            r = cnt % 2;

                            DataGridViewRow row = new DataGridViewRow();
                            dgvLedger.Rows.Add();
                            int lastRowindex = dgvLedger.Rows.Count;
                            DataGridViewRow lastRow = dgvLedger.Rows[lastRowindex - 1];
                            if (r == 1)
                            {
                                lastRow.DefaultCellStyle.BackColor = Color.FromArgb(255, 243, 236);
                            }
                            else
                            {
                                lastRow.DefaultCellStyle.BackColor = Color.FromArgb(244, 232, 225);
                            }
                            lastRow.Cells["colLedgerCode"].Value = rowdata.code;
                            lastRow.Cells["colLedgerAmount"].Value = rowdata.amount;
                            TAmt += rowdata.amount;
                            // MaxAmt starts at 0, so if every amount is zero or negative it stays
                            // 0 and the second ratio label is blanked.
                            if( MaxAmt < rowdata.amount)
                            {
                                MaxAmt = rowdata.amount;
                            }
                        }
                        dgvLedger.Refresh();
                        dgvLedger.Visible = true;
                        txtLedgerTotal.Text = TAmt.ToString("#,##0");

                        // double.Parse accepts group separators by default, so the "#,##0" text
                        // written by LoadAdminLists, such as "1,000", parses back to 1000.
                        // Non-numeric text throws here after the grid and total have already been
                        // filled.
                        double limit = double.Parse(txtLimit.Text);

                        if (limit > 0)
                        {
                            // The ratio is rounded to two decimals and is not multiplied by 100;
                            // for example, TAmt 500 with a limit of 1000 shows "0.5 %".
                            lblTotalPercent.Text = Math.Round(TAmt / limit, 2).ToString() + " %";
                        }
                        else
                        {
                            lblTotalPercent.Text = "";
                        }

                        if (MaxAmt > 0)
                        {
                            // For example, amounts 300 and 200 give TAmt 500 and MaxAmt 300, so
                            // the label shows "1.67 %".
                            lblPercent.Text = Math.Round(TAmt / MaxAmt, 2).ToString() + " %";
                        }
                        else
                        {
                            lblPercent.Text = "";
                        }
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
        }
        /// <summary>
        /// Posts the period together with the limit typed in txtLimit and lists the returned codes
        /// and amounts in dgvOver, with their sum in txtOverTotal. An empty reply leaves an empty
        /// grid and a total of "0".
        /// </summary>
        async Task LoadOverList()
        {
            try
            {

                ParameterOverList parameter = new ParameterOverList();
                parameter.period = period;
                // Non-numeric text in txtLimit throws here, before any request is sent, and the
                // catch shows the message.
                parameter.limit = double.Parse(txtLimit.Text);
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = Globals.BaseURL + "d3/getOverListForAdminForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;

                response.EnsureSuccessStatusCode();

                string resp = await response.Content.ReadAsStringAsync();
                
                if (response.IsSuccessStatusCode)
                {
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // An empty result clears the previous rows and the total.
                    dgvOver.Rows.Clear();
                    txtOverTotal.Text = "0";
                    if (GridDetails.Count > 0)
                    {
                        dgvOver.Visible = false;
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
                            dgvOver.Rows.Add();
                            int lastRowindex = dgvOver.Rows.Count;
                            DataGridViewRow lastRow = dgvOver.Rows[lastRowindex - 1];
                            if (r == 1)
                            {
                                lastRow.DefaultCellStyle.BackColor = Color.FromArgb(255, 243, 236);
                            }
                            else
                            {
                                lastRow.DefaultCellStyle.BackColor = Color.FromArgb(244, 232, 225);
                            }
                            lastRow.Cells["colOverCode"].Value = rowdata.code;
                            lastRow.Cells["colOverAmount"].Value = rowdata.amount;
                            TAmt += rowdata.amount;
                            
                        }
                        dgvOver.Refresh();
                        dgvOver.Visible = true;
                        txtOverTotal.Text = TAmt.ToString("#,##0");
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
        }
        /// <summary>
        /// Fetches all list data for the current period and dimension in one call. It stores the
        /// balance fields, the limit and the user and agent limits, then fills the ledger, over,
        /// hot, block and active-user grids from the arrays in the reply.
        /// </summary>
        async Task LoadAdminLists()
        {
            try
            {
                int ag, usr;
                // An agent sends its own id as agent and the customer chosen in cboCustomer as
                // user. Any other user type sends UserTUserunkid as the agent and its own id as
                // the user.
                if(User.UserType== UserType.Agent)
                {
                    ag = User.Userunkid;
                    usr = int.Parse(cboCustomer.SelectedValue.ToString());
                }
                else
                {
                    ag = User.UserTUserunkid;
                    usr = User.Userunkid;
                }
                JObject parameter = JObject.FromObject(new
                {
                    limit = double.Parse(txtLimit.Text),
                    period = period,
                    dimension = dimension,
                    agent = ag,
                    user = usr
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = "";

                // The endpoint follows the same user-type test as the parameters above.
                if ( User.UserType == UserType.Agent )
                {
                    url = Globals.BaseURL + "d32/getAgentLists";
                }
                else
                {
                    url = Globals.BaseURL + "d32/getCustomerLists";
                }

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;

                response.EnsureSuccessStatusCode();

                string resp = await response.Content.ReadAsStringAsync();
                
                if (response.IsSuccessStatusCode)
                {
                    JObject jobj = JObject.Parse(resp);
                    // An empty JSON object leaves every field and grid unchanged.
                    if (jobj.Count > 0)
                    {

                        // Every key read below must be present. A missing key throws before any
                        // grid is touched, and the cursor is then not reset.
                        JArray LedgerData = JArray.Parse(jobj["LedgerData"].ToString());
                        JArray OverData = JArray.Parse(jobj["OverData"].ToString());
                        JArray HotData = JArray.Parse(jobj["HotData"].ToString());
                        JArray BlockData = JArray.Parse(jobj["BlockData"].ToString());
                        JArray HitData = JArray.Parse(jobj["HitData"].ToString());
                        JArray UserData = JArray.Parse(jobj["UserData"].ToString());
                        JArray ActiveUserData = JArray.Parse(jobj["ActiveUser"].ToString());
                        UserBalance = double.Parse(jobj["Balance"].ToString());
                        UserSalesAmount = double.Parse(jobj["SalesAmount"].ToString());
                        UserAvalBalance = double.Parse(jobj["UserAvalBalance"].ToString());
                        AgentBalance = double.Parse(jobj["AgentBalance"].ToString());
                        AgentSalesAmount = double.Parse(jobj["AgentSalesAmount"].ToString());
                        AgentAvalBalance = double.Parse(jobj["AgentAvalBalance"].ToString());
                        // When Globals.OpenBreak is 1, the limit field and txtLimit are forced to
                        // 0 and the server's Limit is ignored. Otherwise the server value is
                        // stored as a number in limit and shown with the "#,##0" format.
                        if (Globals.OpenBreak == 1)
                        {
                            txtLimit.Text = "0";
                            limit = 0;
                        }
                        else
                        {
                            txtLimit.Text = double.Parse(jobj["Limit"].ToString()).ToString("#,##0");
                            limit = double.Parse(jobj["Limit"].ToString());
                        }

                        // Each element overwrites the same User fields, so the last element wins.
                        // An empty array keeps the earlier values; AgentData below is handled the
                        // same way.
                        foreach (JObject json in UserData)
                        {
                            User.DebitUser = int.Parse(json["debituser"].ToString());
                            User.UserCreditLimit = int.Parse(json["crlimit"].ToString());
                        }
                        JArray AgentData = JArray.Parse(jobj["AgentData"].ToString());

                        foreach (JObject json in AgentData)
                        {
                            User.D2SalesLimit = double.Parse(json["D2SalesLimit"].ToString());
                            User.D3SalesLimit = double.Parse(json["D3SalesLimit"].ToString());
                        }

                        // The grids are filled only after every field above has been set.
                        LoadLedgerListGrid(LedgerData);
                        LoadOverListGrid(OverData);
                        LoadHotListGrid(HotData);
                        LoadBlockListGrid(BlockData);
                        LoadActiveUserListGrid(ActiveUserData);

                        // A user id of 0 skips recalculating the available balance. The balance
                        // fields are still updated, and focus still returns to cboCustomer.
                        if( usr != 0)
                        {
                            InitAvalBalance();
                        }
                        cboCustomer.Focus();
                        cboCustomer.SelectAll();
                    }
                    else
                    {

                    }
                }
                // The cursor is reset to the default only when no exception occurs. The catch path
                // shows the message and leaves the cursor as it was.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Refills dgvActiveUsers with a 1-based serial number, user name, quantity, amount and
        /// user id for each element, using alternating row colours.
        /// </summary>
        private void LoadActiveUserListGrid(JArray data)
        {
            dgvActiveUsers.Rows.Clear();
            dgvActiveUsers.Visible = false;
            int i = 0;
            int cnt = 0;
            int r = 0;

            foreach (JObject owner in data)
            {
                i += 1;
                cnt += 1;
                r = cnt % 2;

                DataGridViewRow row = new DataGridViewRow();
                dgvActiveUsers.Rows.Add();
                int lastRowindex = dgvActiveUsers.Rows.Count;
                DataGridViewRow lastRow = dgvActiveUsers.Rows[lastRowindex - 1];
                if (r == 1)
                {
                    lastRow.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    lastRow.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }

                lastRow.Cells["colAUSrNo"].Value = i;
                lastRow.Cells["colAUUserName"].Value = owner["username"].ToString();
                lastRow.Cells["colAUQty"].Value = double.Parse(owner["Qty"].ToString());
                lastRow.Cells["colAUAmount"].Value = double.Parse(owner["Amount"].ToString());
                // The id is stored as its string text, unlike the numeric quantity and amount
                // cells.
                lastRow.Cells["colAUUserUnkid"].Value = owner["unkid"].ToString();

            }
            dgvActiveUsers.Refresh();
            dgvActiveUsers.Visible = true;
        }
        /// <summary>
        /// Sets AvalBalance and CusAvalBalance from the agent and user available balances and
        /// updates lblBalance. A value of -1 is tested separately in each branch. When the chosen
        /// value is -1, AvalBalance becomes 999999999999999 and the label is blanked; otherwise it
        /// reads "Limit : " plus the amount.
        /// </summary>
        private void InitAvalBalance()
        {
            AvalBalance = 0;
            CusAvalBalance = 0;
            // When the agent value is -1, the user value is used as it is; for example, agent -1
            // and user 3000 give "Limit : 3,000".
            if( AgentAvalBalance == -1)
            {
                CusAvalBalance = UserAvalBalance;
                if(CusAvalBalance == -1)
                {
                    AvalBalance = 999999999999999;
                    // CusBalance is assigned only on this path, where both the agent and user
                    // values are -1.
                    CusBalance = AvalBalance;
                    lblBalance.Text = "";
                }
                else
                {
                    AvalBalance = CusAvalBalance;
                    lblBalance.Text = "Limit : " + (AvalBalance).ToString("#,##0");
                }
            }
            else
            {
                // With both values set, the smaller one wins. For example, agent 5000 and user
                // 2000 pick 2000 here, while agent 1000 and user 2000 fall to the else branch and
                // pick 1000.
                if (AgentAvalBalance > UserAvalBalance && UserAvalBalance != -1)
                {
                    CusAvalBalance = UserAvalBalance;
                    if(CusAvalBalance == -1)
                    {
                        AvalBalance = 999999999999999;
                        lblBalance.Text = "";
                    }
                    else
                    {
                        AvalBalance = CusAvalBalance;
                        lblBalance.Text = "Limit : " + (AvalBalance).ToString("#,##0");
                    }
                }
                else
                {
                    // This branch is also taken when the user value is -1, so agent 5000 with user
                    // -1 shows "Limit : 5,000".
                    CusAvalBalance = AgentAvalBalance;
                    if (CusAvalBalance == -1)
                    {
                        AvalBalance = 999999999999999;
                        lblBalance.Text = "";
                    }
                    else
                    {
                        AvalBalance = CusAvalBalance;
                        lblBalance.Text = "Limit : " + (AvalBalance).ToString("#,##0");
                    }
                }
            }
            
            
        }


    }

}
