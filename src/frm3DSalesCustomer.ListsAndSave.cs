/*
 * Loads the 3D sales screen's lists from the server and sends entries back to it. The fetch and
 * save methods post a JSON body to Globals.BaseURL plus an endpoint path, built from the form's
 * period, dimension, user, limit and RefNo. The replies fill dgvLedger, dgvOver, dgvHot or
 * dgvCurrent with alternately tinted rows and a formatted total. GetPeriodInfo sets period and its
 * times, decides whether the entry tab stays, and starts LoadAdminLists, which also refreshes the
 * limit and the balances that InitAvalBalance turns into the shown limit. An entry moves from
 * txtCode_KeyDown to txtPrice_KeyDown, and the fields flagsave, InputSMS, unkid and RefNo carry
 * state between these calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using jalbeRix.View;

namespace jalbeRix
{
    public partial class frm3DSalesCustomer : Form
    {
        /// <summary>
        /// Puts the entry area back to its empty state after a batch: the code box is cleared,
        /// enabled and focused, and the price box is disabled and shows its "Price" placeholder.
        /// unkid returns to 0, the running total is blanked and every row of dgvCurrent is removed.
        /// </summary>
        private void ClearForNewSave()
        {
            // Both branches reset the same entry controls. Only users who are not of type Customer
            // also have lblUserUnit and lblBalance blanked, so a Customer keeps seeing its unit
            // and limit.
            if (User.UserType == UserType.Customer)
            {
                txtCode.Text = "";
                txtCode.Enabled = true;
                txtPrice.Enabled = false;
                txtPrice.Text = "Price";
                txtCurrentTotal.Text = "";
                unkid = 0;
                txtCode.Focus();
            }
            else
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
            }
            // Clearing flagsave and InputSMS ends any save or SMS-input state left from the last
            // batch. Both flags are also set by the save methods further down.
            flagsave = false;
            InputSMS = false;
            dgvCurrent.Rows.Clear();
            dgvCurrent.Cursor = Cursors.Default;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Fetches the ledger code totals for the current period and shows them in dgvLedger. It
        /// also shows the sum in txtLedgerTotal and two ratios in lblTotalPercent and lblPercent.
        /// Any failure, from the request, JSON parsing or an unparsable txtLimit, ends in a message
        /// box.
        /// </summary>
        private async Task LoadLedgerNumberList()
        {
            try
            {
                ParameterLedgerList parameter = new ParameterLedgerList();
                parameter.period = period;
                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d3/getLedgerNumberViewByAdminForAn";
                // Globals.httpClient is shared, so its default Accept header applies to every
                // request. Clearing it first stops a second "application/json" entry from piling
                // up each time this runs.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = Globals.httpClient.PostAsync(url, data).Result;

                // EnsureSuccessStatusCode throws on any non-2xx reply. The catch then shows the
                // message and the grid keeps its old rows.
                response.EnsureSuccessStatusCode();
                var resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // An empty result clears the previous rows, the total and both percent labels.
                    dgvLedger.Rows.Clear();
                    txtLedgerTotal.Text = "0";
                    lblTotalPercent.Text = "";
                    lblPercent.Text = "";
                    // The grid, total and labels are reset before this count check, so an empty
                    // list leaves the ledger empty with a total of "0".
                    if (GridDetails.Count > 0)
                    {
                        // Hiding the grid while rows are added keeps it from repainting after
                        // every row; it is shown again after the loop.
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
                            // r is 1 for the 1st, 3rd, 5th record and 0 for the others, which
                            // picks between the two background colours so rows alternate.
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

                            // TAmt sums every amount and MaxAmt keeps the largest. For amounts
                            // 300, 500 and 200, TAmt ends at 1000 and MaxAmt at 500.
                            TAmt = TAmt + rowdata.amount;
                            if (MaxAmt < rowdata.amount)
                            {
                                MaxAmt = rowdata.amount;
                            }
                        }
                        dgvLedger.Refresh();
                        dgvLedger.Visible = true;
                        txtLedgerTotal.Text = TAmt.ToString("#,##0");

                        // txtLimit holds text formatted as "#,##0", such as "20,000". double.Parse
                        // accepts group separators, but an empty or non-numeric text throws and is
                        // caught below.
                        double limit = double.Parse(txtLimit.Text);
                        if (limit > 0)
                        {
                            // The label shows the plain ratio rounded to two places. A total of
                            // 5,000 against a limit of 20,000 gives Math.Round(0.25, 2), shown as
                            // "0.25 %". A limit of 0 or less leaves the label blank, which also
                            // avoids dividing by zero.
                            lblTotalPercent.Text = Math.Round((TAmt / limit), 2).ToString() + " %";
                        }
                        else
                        {
                            lblTotalPercent.Text = "";
                        }

                        if (MaxAmt > 0)
                        {
                            // With the sample amounts above, 1000 / 500 gives "2 %". MaxAmt stays
                            // 0 only when no amount is positive, and then the label is blanked.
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
        /// Fetches the over-limit list for the current period and shows it in dgvOver with its sum
        /// in txtOverTotal. It follows the same request, reset and fill pattern as
        /// LoadLedgerNumberList, without the percent labels.
        /// </summary>
        private async Task LoadOverList()
        {
            try
            {
                ParameterOverList parameter = new ParameterOverList();
                parameter.period = period;
                // The limit sent to the server is read from the text box at call time, so it must
                // already hold a number. An empty box throws before any request is made.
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
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // An empty result clears the previous rows and the total.
                    dgvOver.Rows.Clear();
                    txtOverTotal.Text = "0";
                    // As with the ledger, an empty reply still clears the old rows and sets the
                    // total to "0".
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
        /// Fetches every list for the screen in one request and refreshes the form's money state
        /// from the same reply. It fills the ledger, over, hot and block grids and sets the six
        /// balance fields, the limit, the user's debit and credit limits and the agent's sales
        /// limits. When a user is set, it also recomputes the shown limit.
        /// </summary>
        private async Task LoadAdminLists()
        {
            try
            {
                // ag and usr come from the logged-in User. usr also decides at the end whether
                // InitAvalBalance runs.
                int ag = User.UserTUserunkid;
                int usr = User.Userunkid;

                // The anonymous object's property names (limit, period, dimension, ag, usr) become
                // the JSON keys sent to the server. limit is parsed from txtLimit before the reply
                // replaces that text.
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

                String url = Globals.BaseURL + "d3/getCustomerLists";

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = Globals.httpClient.PostAsync(url, data).Result;

                response.EnsureSuccessStatusCode();
                var resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // An empty JSON object skips every update below, so the grids and balances
                    // keep their previous values.
                    JObject jobj = JObject.Parse(resp);
                    if (jobj.Count > 0)
                    {
                        // Each section is read by key and re-parsed from its string form. A
                        // missing key makes the indexer return null, ToString throws, and the
                        // catch reports it before any grid is touched.
                        JArray LedgerData = JArray.Parse(jobj["LedgerData"].ToString());
                        JArray OverData = JArray.Parse(jobj["OverData"].ToString());
                        JArray HotData = JArray.Parse(jobj["HotData"].ToString());
                        JArray BlockData = JArray.Parse(jobj["BlockData"].ToString());
                        JArray HitData = JArray.Parse(jobj["HitData"].ToString());
                        JArray UserData = JArray.Parse(jobj["UserData"].ToString());

                        // These six values feed InitAvalBalance. They are stored before the grids
                        // are drawn so later checks see the figures from this reply.
                        UserBalance = double.Parse(jobj["Balance"].ToString());
                        UserSalesAmount = double.Parse(jobj["SalesAmount"].ToString());
                        UserAvalBalance = double.Parse(jobj["UserAvalBalance"].ToString());
                        AgentBalance = double.Parse(jobj["AgentBalance"].ToString());
                        AgentSalesAmount = double.Parse(jobj["AgentSalesAmount"].ToString());
                        AgentAvalBalance = double.Parse(jobj["AgentAvalBalance"].ToString());

                        // When Globals.OpenBreak is 1 the limit is forced to 0 whatever the server
                        // sent. LoadLedgerListGrid then leaves lblTotalPercent blank because the
                        // limit is not above 0.
                        if(Globals.OpenBreak==1)
                        {
                            txtLimit.Text = "0";
                            limit = 0;
                        }
                        else
                        { 

                            // The server limit is written to txtLimit before LoadLedgerListGrid
                            // runs, because that method reads txtLimit to compute lblTotalPercent.
                            // Swapping the order would compute the percent from the old limit.
                            txtLimit.Text = double.Parse(jobj["Limit"].ToString()).ToString("#,##0");
                            limit = double.Parse(jobj["Limit"].ToString());
                        }

                        // Each element overwrites the same User properties, so with several
                        // elements the last one wins, and with none the old values stay.
                        foreach (JObject o in UserData)
                        {
                            User.DebitUser = int.Parse(o["debituser"].ToString());
                            User.UserCreditLimit = int.Parse(o["crlimit"].ToString());
                        }

                        JArray AgentData = JArray.Parse(jobj["AgentData"].ToString());
                        // As with UserData, the last AgentData element decides both sales limits.
                        foreach (JObject a in AgentData)
                        {
                            User.D2SalesLimit = double.Parse(a["D2SalesLimit"].ToString());
                            User.D3SalesLimit = double.Parse(a["D3SalesLimit"].ToString());
                        }

                        // Each grid method clears its grid first, so these calls replace rather
                        // than append.
                        LoadLedgerListGrid(LedgerData);
                        LoadOverListGrid(OverData);
                        LoadHotListGrid(HotData);
                        LoadBlockListGrid(BlockData);


                        // InitAvalBalance only runs for a non-zero user id. Otherwise AvalBalance
                        // and lblBalance keep whatever they held before.
                        if (usr != 0)
                        {
                            InitAvalBalance();
                        }
                        cboCustomer.Focus();
                        cboCustomer.SelectAll();
                    }

                }
                Cursor.Current = Cursors.Default;

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds dgvLedger from a JSON array of objects with "code" and "amount". It writes the
        /// sum to txtLedgerTotal and sets the two percent labels the same way LoadLedgerNumberList
        /// does. An element without "amount" or with a non-numeric one throws to the caller's
        /// catch, leaving the grid hidden and partly filled.
        /// </summary>
        private void LoadLedgerListGrid(JArray data)
        {
            dgvLedger.Rows.Clear();
            dgvLedger.Visible = false;
            int i = 0;
            double total = 0;
            double max = 0;
            int r = 0;
            int rr = 0;
            foreach (JObject rd in data)
            {
                i++;
                r += 1;
                rr = r % 2;
                DataGridViewRow dr = new DataGridViewRow();
                dgvLedger.Rows.Add();
                int idx = 0;
                idx = dgvLedger.Rows.Count;
                dr = dgvLedger.Rows[idx - 1];
                if (rr == 1)
                {
                    dr.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    dr.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }
                dr.Cells[colLedgerCode.Index].Value = rd["code"].ToString();
                // The amount is parsed from its text each time it is used. A total of 5,000 with a
                // biggest row of 2,500 shows "2 %" in lblPercent.
                dr.Cells[colLedgerAmount.Index].Value = double.Parse(rd["amount"].ToString());
                total += double.Parse(rd["amount"].ToString());
                if (max < double.Parse(rd["amount"].ToString()))
                {
                    max = double.Parse(rd["amount"].ToString());
                }
            }
            dgvLedger.ClearSelection();
            dgvLedger.Refresh();
            dgvLedger.Visible = true;
            txtLedgerTotal.Text = total.ToString("#,##0");
            // This reads the limit just written by LoadAdminLists. With "20,000" and a total of
            // 5,000, lblTotalPercent shows "0.25 %".
            double alllimit = double.Parse(txtLimit.Text);
            if (alllimit > 0)
            {
                lblTotalPercent.Text = Math.Round((total / alllimit), 2) + " %";
            }
            else
            {
                lblTotalPercent.Text = "";
            }
            if (max > 0)
            {
                lblPercent.Text = Math.Round((total / max), 2) + " %"; //Percent for biggest amount
            }
            else
            {
                lblPercent.Text = "";
            }
        }

        /// <summary>
        /// Rebuilds dgvHot from a JSON array of code/amount objects and writes the sum to
        /// txtHotTotal. It uses no percent labels. The same green alternating tint as the ledger
        /// grid is used.
        /// </summary>
        private void LoadHotListGrid(JArray data)
        {
            dgvHot.Rows.Clear();
            dgvHot.Visible = false;
            int i = 0;
            double total = 0;
            int r = 0;
            int rr = 0;
            foreach (JObject rd in data)
            {
                i++;
                r += 1;
                rr = r % 2;
                DataGridViewRow dr = new DataGridViewRow();
                dgvHot.Rows.Add();
                int idx = 0;
                idx = dgvHot.Rows.Count;
                dr = dgvHot.Rows[idx - 1];
                if (rr == 1)
                {
                    dr.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    dr.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }
                dr.Cells[colHotCode.Index].Value = rd["code"].ToString();
                dr.Cells[colHotAmount.Index].Value = double.Parse(rd["amount"].ToString());
                total += double.Parse(rd["amount"].ToString());
            }
            dgvHot.ClearSelection();
            dgvHot.Refresh();
            dgvHot.Visible = true;
            txtHotTotal.Text = total.ToString("#,##0");
        }

        /// <summary>
        /// Rebuilds dgvOver from a JSON array of code/amount objects and writes the sum to
        /// txtOverTotal. Unlike LoadOverList, it takes its data from a reply already parsed by the
        /// caller.
        /// </summary>
        private void LoadOverListGrid(JArray data)
        {
            dgvOver.Rows.Clear();
            dgvOver.Visible = false;
            int i = 0;
            double total = 0;
            int r = 0;
            int rr = 0;
            foreach (JObject rd in data)
            {
                i++;
                r += 1;
                rr = r % 2;
                DataGridViewRow dr = new DataGridViewRow();
                dgvOver.Rows.Add();
                int idx = 0;
                idx = dgvOver.Rows.Count;
                dr = dgvOver.Rows[idx - 1];
                if (rr == 1)
                {
                    dr.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    dr.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }
                dr.Cells[colOverCode.Index].Value = rd["code"].ToString();
                dr.Cells[colOverAmount.Index].Value = double.Parse(rd["amount"].ToString());
                total += double.Parse(rd["amount"].ToString());
            }
            dgvOver.ClearSelection();
            dgvOver.Refresh();
            dgvOver.Visible = true;
            txtOverTotal.Text = total.ToString("#,##0");
        }

        /// <summary>
        /// Rebuilds dgvCurrent, the list of entries under the current RefNo, from the server's
        /// "data" array. Each row gets a serial number, code, description, price, amount,
        /// commission, factor, record id and an "X" action cell. The amounts are summed into
        /// txtCurrentTotal.
        /// </summary>
        private void LoadCurrentListGrid(JArray data)
        {
            dgvCurrent.Rows.Clear();
            dgvCurrent.Visible = false;
            double TAmt = 0;
            int cnt1 = 0;
            int r1 = 0;
            foreach (JObject o in data)
            {
                // The try sits inside the loop, so one bad record shows a message and the loop
                // moves on. The row already added for it stays in the grid, and its amount is not
                // counted in the total.
                try
                {
                    cnt1++;
                    r1 = cnt1 % 2;

                    DataGridViewRow row = new DataGridViewRow();
                    dgvCurrent.Rows.Add();

                    int r = 0;
                    r = dgvCurrent.Rows.Count;
                    row = dgvCurrent.Rows[r - 1];

                    // The tint and the serial number come from the grid's row count after the add,
                    // not from cnt1. A row left behind by a failed record therefore still shifts
                    // the numbering for the rows after it.
                    r1 = r % 2;
                    if (r1 == 1)
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                    }
                    else
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                    }

                    row.Cells["colCurrentSrNo"].Value = r;
                    row.Cells["colCurrentCode"].Value = o["code"].ToString();
                    // The description is derived from the code by D3Utility.GetDesc, not taken
                    // from the reply.
                    row.Cells["colCurrentCodeDesc"].Value = D3Utility.GetDesc(o["code"].ToString());
                    row.Cells["colCurrentPrice"].Value = double.Parse(o["price"].ToString());
                    row.Cells["colCurrentAmount"].Value = double.Parse(o["amount"].ToString());
                    row.Cells["colCurrentCommission"].Value = double.Parse(o["commission"].ToString());
                    row.Cells["colCurrentFactor"].Value = double.Parse(o["factor"].ToString());
                    // colCurrentUnkid keeps the server's record id. SaveByBatch reads the other
                    // cells back from this grid, so the column names here must match the ones it
                    // uses.
                    row.Cells["colCurrentUnkid"].Value = int.Parse(o["unkid"].ToString());
                    row.Cells["colCurrentAction"].Value = "X";

                    TAmt = TAmt + double.Parse(o["amount"].ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // Scrolls so the last row, the newest entry, is in view.
            EnsureVisibleRow(dgvCurrent, dgvCurrent.Rows.Count - 1);

            dgvCurrent.ClearSelection();
            dgvCurrent.Refresh();
            dgvCurrent.Visible = true;

            txtCurrentTotal.Text = TAmt.ToString("#,##0");
        }

        /// <summary>
        /// Works out the limit shown to the user from the agent's and the user's available balances
        /// and stores it in AvalBalance. -1 in either field is never shown as a limit. When both
        /// are -1, AvalBalance gets the large constant, CusBalance is set to it and lblBalance is
        /// blank. Otherwise the smaller of the two values that are not -1 is used.
        /// </summary>
        private void InitAvalBalance()
        {
            AvalBalance = 0;
            CusAvalBalance = 0;

            // With an agent value of -1 only the user's value counts. User 3,000 shows "Limit :
            // 3,000".
            if (AgentAvalBalance == -1)
            {
                CusAvalBalance = UserAvalBalance;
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
                // The user's value is chosen when it is lower than the agent's and not -1. Agent
                // 5,000 with user 3,000 gives 3,000.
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
                    // Every other case takes the agent's value. Agent 2,000 with user 3,000 gives
                    // 2,000, and agent 5,000 with user -1 gives 5,000.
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

        /// <summary>
        /// Shows the selected customer's unit and readies the code box. It reads the customer
        /// field, so it must be set before this runs.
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
        /// Asks the server for the current period of this dimension at the local time and applies
        /// it to the form. It sets the period fields and the title, and decides whether entry is
        /// open, which controls the countdown timer and whether tabEntry stays. Any exception, such
        /// as a missing key or an unparsable date, is shown in a message box.
        /// </summary>
        private async Task GetPeriodInfo()
        {
            try
            {
                string url = Globals.BaseURL + "d3/getCurrentPeriodForAn";

                ParameterCurrentPeriod parameter = new ParameterCurrentPeriod();
                parameter.dimension = dimension;
                parameter.curtime = DateTime.Now;

                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");
                // This request is awaited, unlike the blocking .Result calls elsewhere, but it
                // does not reset the Accept header. It uses whatever the last request left there.
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject jobj = JObject.Parse(result);

                // ptype "c" fills all period fields and puts the user's name in the title. ptype
                // "a" fills them without the name. Any other ptype leaves period unchanged and
                // only closes entry.
                if (jobj["ptype"].ToString() == "c")
                {
                    period = int.Parse(jobj["period"].ToString());
                    periodtype = jobj["ptype"].ToString();
                    perioddesc = jobj["perioddesc"].ToString();
                    PeriodStartDate = DateTime.Parse(jobj["PeriodStartDate"].ToString());
                    PeriodEndDate = DateTime.Parse(jobj["PeriodEndDate"].ToString());
                    PeriodStartTime = DateTime.Parse(jobj["PeriodStartTime"].ToString());
                    PeriodEndTime = DateTime.Parse(jobj["PeriodEndTime"].ToString());
                    PeriodAdminEndTime = DateTime.Parse(jobj["PeriodAdminEndTime"].ToString());

                    DateTime CurTime = DateTime.Now;

                    lblTitle.Text = "သုံးလုံး" + " (" + perioddesc + ") ကြိမ် - " + User.UserName;
                    this.Text= "သုံးလုံး" + " (" + perioddesc + ") ကြိမ် - " + User.UserName; 

                    PeriodStatus = int.Parse(jobj["PeriodStatus"].ToString());

                    // Entry is open only when the local time is inside PeriodStartTime to
                    // PeriodEndTime and PeriodStatus is 0. For a window of 09:00 to 16:30, 10:00
                    // with status 0 starts timer1, 17:00 closes entry, and 08:00 marks it as
                    // before the period.
                    if (CurTime >= PeriodStartTime && CurTime <= PeriodEndTime && (PeriodStatus == 0))
                    {
                        timer1.Enabled = true;
                        isOperationTime = true;
                        isb4OperationTime = false;
                    }
                    else if (CurTime > PeriodEndTime || PeriodStatus == 1)
                    {
                        // After the end time, or with PeriodStatus 1, entry is closed: tabEntry is
                        // removed and the countdown text blanked.
                        isOperationTime = false;
                        isb4OperationTime = false;
                        tabControl1.TabPages.Remove(tabEntry);
                        lblCountDownTimer.Text = "";
                    }
                    else
                    {
                        // The remaining case is before the start time with status 0. It is flagged
                        // with isb4OperationTime but also loses tabEntry.
                        isOperationTime = false;
                        isb4OperationTime = true;
                        tabControl1.TabPages.Remove(tabEntry);
                        lblCountDownTimer.Text = "";
                    }

                    // LoadAdminLists is started without being awaited. It runs once this handler
                    // yields, so the lists may arrive after LockControl and the cursor reset
                    // below.
                    var list = LoadAdminLists();
                }
                else if (jobj["ptype"].ToString() == "a")
                {
                    // The "a" branch reads the same period fields but never checks PeriodStatus or
                    // the time window. It always removes the entry tab and stops timer1.
                    period = int.Parse(jobj["period"].ToString());
                    periodtype = jobj["ptype"].ToString();
                    perioddesc = jobj["perioddesc"].ToString();
                    PeriodStartDate = DateTime.Parse(jobj["PeriodStartDate"].ToString());
                    PeriodEndDate = DateTime.Parse(jobj["PeriodEndDate"].ToString());
                    PeriodStartTime = DateTime.Parse(jobj["PeriodStartTime"].ToString());
                    PeriodEndTime = DateTime.Parse(jobj["PeriodEndTime"].ToString());
                    PeriodAdminEndTime = DateTime.Parse(jobj["PeriodAdminEndTime"].ToString());

                    DateTime CurTime = DateTime.Now;

                    lblTitle.Text = "သုံးလုံး" + " (" + perioddesc + ") ကြိမ်"; 
                    this.Text= "သုံးလုံး" + " (" + perioddesc + ") ကြိမ်"; 

                    tabControl1.TabPages.Remove(tabEntry);
                    lblCountDownTimer.Text = "";
                    timer1.Enabled = false;
                    var list = LoadAdminLists();
                }
                else
                {
                    // Neither known ptype came back, so only entry is closed, and the lists and
                    // period fields are left as they were.
                    tabControl1.TabPages.Remove(tabEntry);
                    lblCountDownTimer.Text = "";
                    timer1.Enabled = false;
                }

                // The code box is enabled whichever branch ran. With tabEntry removed, it is no
                // longer on screen.
                LockControl(true);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sends the single code and price in the entry boxes to the server as one "Add" record. It
        /// then redraws the current and block grids from the reply, keeps the reply rows in
        /// PrintData, stores the user data and checks the period data. A sound matches the server's
        /// result. Exceptions show a message and re-enable the code box.
        /// </summary>
        private async Task SaveIt()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                flagsave = true;
                // With no period loaded, nothing is sent: the period lookup is started without
                // being awaited and the method returns. The entry stays in the boxes.
                if (period == 0)
                {
                    var getPeriod = GetPeriodInfo();
                    return;
                }
                string cusname = txtRemark.Text;
                int agent = customer.AgentUnkid;

                int TransType = 0;
                // Dimension 6 sends transaction type 63 and every other dimension sends 33.
                if (dimension == 6)
                {
                    TransType = 63;
                }
                else
                {
                    TransType = 33;
                }

                Guid sID = new Guid();

                string url = Globals.BaseURL + "d3/SaveForAgentForAn";
                int uunkid = User.Userunkid;
                // The anonymous object's names become the JSON keys. The price is sent as the raw
                // text of txtPrice, and refno is RefNo, which is empty until the first save fills
                // it.
                JObject parameter = JObject.FromObject(new
                {
                    unkid = unkid,
                    userunkid = uunkid,
                    agentunkid = agent,
                    refno = RefNo,
                    period = period,
                    dimension = dimension,
                    operation = "Add",
                    agentunit = customer.CustomerUnit,
                    mainunit = Globals.UNIT,
                    MBA = Globals.MBA,
                    username = User.UserName,
                    cusname = txtRemark.Text,
                    pcname = Environment.MachineName.ToString(),
                    SessionID = sID.ToString(),
                    transtype = TransType,
                    transio = 1,
                    code = txtCode.Text,
                    price = txtPrice.Text
                });

                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);

                    // The reply must hold PeriodData, a UserData array with at least one element,
                    // BlockData, data and Result. Indexing userdata[0] on an empty array throws to
                    // the catch after the request has already been saved.
                    JObject jdata = JObject.Parse(ret["PeriodData"].ToString());
                    JArray userdata = JArray.Parse(ret["UserData"].ToString());
                    JObject udata = JObject.Parse(userdata[0].ToString());
                    JArray blockdata = JArray.Parse(ret["BlockData"].ToString());

                    JArray cdata = JArray.Parse(ret["data"].ToString());
                    // Only the first successful reply sets RefNo. Later saves send it back, and
                    // txtCode_KeyDown uses a non-empty RefNo to go on validating codes instead of
                    // looking up the customer.
                    if (RefNo == "")
                    {
                        RefNo = ret["RefNo"].ToString();
                    }
                    // The grids are redrawn before the result is checked, so the screen shows the
                    // server's list even when it turned the entry down.
                    LoadCurrentListGrid(cdata);
                    PrintData = cdata;
                    LoadBlockListGrid(blockdata);
                    UserInfo = udata;
                    CheckPeriodData(jdata);
                    // "Success" plays the save sound, "NotEnoughAmount" the over sound, and any
                    // other text the incorrect sound. Every case then resets the entry boxes.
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
        /// Clears and focuses the code box and disables the price box, ready for the next code
        /// under the same RefNo.
        /// </summary>
        private void PrepareFOrNextEntry()
        {
            txtCode.Enabled = true;
            txtPrice.Enabled = false;
            txtCode.Text = "";
            txtCode.Focus();
        }

        /// <summary>
        /// Posts every row of dgvCurrent to the server in one request and then closes the batch. It
        /// prints the voucher if chkPrintVoucher is ticked, puts the voucher SMS text on the
        /// clipboard, offers the SMS dialog if chkSMS is ticked and clears the form. It also
        /// reloads all admin lists and checks the period data. cmdSave stays disabled while the
        /// request runs.
        /// </summary>
        private async Task SaveByBatch()
        {
            try
            {
                flagsave = true;
                cmdSave.Enabled = false;
                string cusname = txtRemark.Text;
                int agent = customer.AgentUnkid;

                string url = Globals.BaseURL + "d3/SaveByBatchForAgentForAn";
                ParameterSales2DSave parameter = new ParameterSales2DSave();
                parameter.unkid = unkid;
                parameter.userunkid = User.Userunkid;
                parameter.period = period;
                parameter.dimension = dimension;
                parameter.operation = "Add";
                parameter.agentunit = customer.CustomerUnit;
                parameter.agentunkid = agent;
                parameter.mainunit = Globals.UNIT;
                parameter.MBA = Globals.MBA;
                parameter.username = User.UserName;
                parameter.pcname = Environment.MachineName.ToString();
                Guid sID = new Guid();
                parameter.SessionID = sID.ToString();
                // This path always sends transaction type 33, without the dimension check SaveIt
                // makes.
                parameter.transtype = 33;
                parameter.transio = 1;
                int x = 0;
                // The array has one slot per grid row and is filled in grid order, so x stays
                // within bounds. An empty grid sends an empty array.
                GridDataToSave[] sdata = new GridDataToSave[dgvCurrent.Rows.Count];
                foreach (DataGridViewRow row in dgvCurrent.Rows)
                {
                    sdata[x] = new GridDataToSave();
                    // A row with an empty cell makes ToString or double.Parse throw. The catch
                    // shows the message and re-enables cmdSave, and nothing is posted.
                    sdata[x].code = row.Cells["colCurrentCode"].Value.ToString();
                    sdata[x].price = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                    sdata[x].amount = double.Parse(row.Cells["colCurrentAmount"].Value.ToString());
                    sdata[x].commission = double.Parse(row.Cells["colCurrentCommission"].Value.ToString());
                    sdata[x].factor = double.Parse(row.Cells["colCurrentFactor"].Value.ToString());
                    x++;
                }
                string sd = JsonConvert.SerializeObject(sdata);
                var pdata = new StringContent(sd, Encoding.UTF8, "application/json");
                // The rows go into postdata as a JSON string, so the final body holds them as an
                // encoded string inside the outer JSON object.
                parameter.postdata = JsonConvert.SerializeObject(sdata);

                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // This checks a lowercase "result" key for "success", while SaveIt and SaveSMS
                    // read "Result". Both branches print, copy the SMS text and clear the form.
                    if (ret["result"].ToString() == "success")
                    {
                        string refno = ret["refno"].ToString();
                        if (chkPrintVoucher.Checked)
                        {
                            // PrepareForPrint is started without being awaited. Printing goes on
                            // alongside the SMS and clearing steps below.
                            var print = PrepareForPrint(refno, cusname);
                        }
                        JArray savedata = JArray.Parse(ret["SaveData"].ToString());
                        string date = DateTime.Now.ToString("dd/MM/yyyy HH:mm tt");
                        string smsdata = General.PrepareSMSForVoucher(dimension, date, refno, savedata, 0, 0, "" );

                        // The SMS text is copied to the clipboard whether or not chkSMS is ticked.
                        // The dialog only opens when it is.
                        Clipboard.SetText(smsdata);

                        if (chkSMS.Checked)
                        {
                            frmSelectSMSApps frmSms = new frmSelectSMSApps();
                            frmSms.MyPhoneNumber = customer.PhoneNo;
                            frmSms.MyMessage = smsdata;
                            frmSms.ShowDialog();
                        }
                        // ClearForNewSave empties dgvCurrent, so this must run after the rows were
                        // read into sdata above.
                        ClearForNewSave();
                    }
                    else
                    {
                        // The other result still prints, copies and clears. It then also shows the
                        // reply's "data" array in a modal frmSaveResultDialog.
                        string refno = ret["refno"].ToString();
                        if (chkPrintVoucher.Checked)
                        {
                            var print = PrepareForPrint(refno, cusname);
                        }
                        JArray savedata = JArray.Parse(ret["SaveData"].ToString());
                        string date = DateTime.Now.ToString("dd/MM/yyyy HH:mm tt");
                        string smsdata = General.PrepareSMSForVoucher(dimension, date, refno, savedata, 0, 0, "");

                        Clipboard.SetText(smsdata);

                        if (chkSMS.Checked)
                        {
                            frmSelectSMSApps frmSms = new frmSelectSMSApps();
                            frmSms.MyPhoneNumber = customer.PhoneNo;
                            frmSms.MyMessage = smsdata;
                            frmSms.ShowDialog();
                        }
                        ClearForNewSave();
                        JArray jarr = JArray.Parse(ret["data"].ToString());
                        frmSaveResultDialog diag = new frmSaveResultDialog();
                        diag.myArray = jarr;
                        diag.ShowDialog();
                    }
                    // The lists are reloaded without awaiting. The period check and sound below
                    // run while that request is still pending.
                    var loadadminLists = LoadAdminLists();

                    JObject jdata = JObject.Parse(ret["PeriodData"].ToString());
                    CheckPeriodData(jdata);

                    Sounds.PlaySave();
                    cmdSave.Enabled = true;
                }
                cmdSave.Enabled = true;
                flagsave = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                flagsave = false;
                cmdSave.Enabled = true;
            }
        }

        /// <summary>
        /// Fetches the saved rows for refno in this period and prints them as a voucher headed with
        /// cusname. Any error, such as a reply that is not a JSON array, shows a message box.
        /// </summary>
        private async Task PrepareForPrint(string refno, string cusname)
        {
            try
            {
                string url = Globals.BaseURL + "/d3/getDataForPrintForAn";

                ParameterPrintData parameter = new ParameterPrintData();
                parameter.period = period;
                parameter.refno = refno;
                parameter.userunkid = User.Userunkid;

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JArray jobj = JArray.Parse(result);

                // The two two-column slip sizes use PrintVoucherV2; every other paper size uses
                // PrintVoucher.
                if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p3_5inchwith2Column ||
                    PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inchwith2Column)
                {
                    PrintVoucherV2(jobj, refno, cusname);
                }
                else
                {
                    PrintVoucher(jobj, refno, cusname);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Asks the server to remove one entry from the current RefNo and redraws dgvCurrent from
        /// the returned list. The unkid used here is the parameter, the id of the row to delete,
        /// not the form field.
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

                // No EnsureSuccessStatusCode here, so a failed status skips the whole block
                // without a message.
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(result);
                    // Only "Success" reloads the grid and PrintData and plays the delete sound.
                    // Any other result plays the incorrect sound and leaves the grid as it was.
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
        /// Saves a set of entries given as a JSON array in one "Add" request, with SendSMS set to 1
        /// and the SMS transaction type. From the reply it redraws dgvCurrent and refreshes
        /// PrintData, the balances, the limit and the user's and customer's settings. It then
        /// checks the period data, and it ends by clearing flagsave and InputSMS on both success
        /// and error.
        /// </summary>
        private async Task SaveSMS(JArray sdata)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string cusname = txtRemark.Text;
                int agent = customer.AgentUnkid;
                Guid sID = new Guid("00000000-0000-0000-0000-000000000000");
                int TransType = (int)TransactionType.SMS;
                int uunkid = User.Userunkid;
                // sdata travels as a JSON string under jdata, and GameCategory carries the
                // txtRemark text. The hot-break, percent and discount fields are sent as fixed
                // zeros or empty strings.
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
                    GameCategory = txtRemark.Text,
                    jdata = JsonConvert.SerializeObject(sdata),

                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "d3/SaveForSMSForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();

                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // "NotEnoughAmount" is handled like "Success", refreshing everything, but
                    // plays the hot sound first so the shortfall is heard.
                    if (ret["Result"].ToString() == "Success" || ret["Result"].ToString() == "NotEnoughAmount")
                    {
                        if (ret["Result"].ToString() == "NotEnoughAmount")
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
                        // Here the limit is taken from the server even when Globals.OpenBreak is
                        // 1. LoadAdminLists is the method that forces it to 0 in that case.
                        limit = double.Parse(ret["Limit"].ToString());
                        txtLimit.Text = limit.ToString("#,##0");
                        // Each element overwrites the same User and customer properties, so the
                        // last element's values stay. customer.CustomerPercent and
                        // CustomerHotPercent are both read from "D2APer".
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
                    // PeriodData is read whatever the result was, so a reply without it throws to
                    // the catch even after a failed save.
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

        /// <summary>
        /// Enter or Tab in the code box either starts the customer lookup, while RefNo is empty, or
        /// checks the typed code. In the second case it cleans the code, plays a sound and moves to
        /// the price box.
        /// </summary>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                // GetCustomerInfo is started without being awaited, and the key is not suppressed
                // in this branch, so Tab can still move focus.
                if (RefNo == "")
                {
                    Task TR = GetCustomerInfo();
                }
                else
                {
                    InputSMS = false;

                    // The text is uppercased and stripped of spaces, then passed through
                    // D3Utility.GetReplaceCode. " 12 3" becomes "123" before that replacement.
                    txtCode.Text = txtCode.Text.ToUpper().Replace(" ", "");
                    string code1 = txtCode.Text;
                    string new_code = D3Utility.GetReplaceCode(code1);
                    txtCode.Text = new_code;

                    // Only a code accepted by D3Utility.CheckValidCode moves on. A rejected code
                    // is selected in place so it can be typed over.
                    if (D3Utility.CheckValidCode(new_code) == true)
                    {
                        // A code in the hot list plays a different sound but still goes on to the
                        // price box.
                        if (CheckInHotList())
                        {
                            Sounds.PlayHot();
                        }
                        else
                        {
                            Sounds.PlayCorrect();
                        }
                        txtPriceFocus();
                    }
                    else
                    {
                        Sounds.PlayIncorrect();
                        txtCode.SelectAll();
                        txtCode.Focus();
                    }
                    // Suppressing the key stops the text box from handling it further.
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Four specific typed characters raise an Enter through SendKeys, so they finish a code
        /// the same way the Enter key does via txtCode_KeyDown.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            int key = e.KeyChar;
            if (key == 82 || key == 114 || key == 47 || key == 43)
            {
                SendKeys.Send("{ENTER}");
            }
        }

        /// <summary>
        /// Clears the "Price" placeholder set by ClearForNewSave, so the user types into an empty
        /// box. A real price already there is kept.
        /// </summary>
        private void txtPriceFocus()
        {
            if (txtPrice.Text == "Price")
            {
                txtPrice.Text = "";
            }
            txtPrice.Enabled = true;
            txtPrice.Focus();
        }

        /// <summary>
        /// Enter in the price box adds the code and price to the current list only when both boxes
        /// are filled, the price passes CheckPriceValidCode and CheckAvalAmount allows the amount.
        /// </summary>
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // An empty code or price just keeps focus in the price box, with its text
                // selected.
                if (txtPrice.Text != "" && txtCode.Text != "")
                { //price valid
                    // A failed price check sends focus back to the code box, so the code can be
                    // changed before pricing again.
                    if (CheckPriceValidCode())
                    {
                        if (CheckAvalAmount())
                        {
                            SaveToCurrentList();
                        }
                        else
                        {
                            Sounds.PlayOver();
                            MessageBox.Show("Amount is over limit!");
                        }
                    }
                    else
                    {
                        Sounds.PlayIncorrect();
                        txtCode.Focus();
                        txtCode.SelectAll();
                    }
                }
                else
                {
                    txtPrice.Focus();
                    txtPrice.SelectAll();
                }
                // The Enter key is suppressed on every path, so the price box never handles it
                // itself.
                e.SuppressKeyPress = true;
            }
        }

    }
}
