/*
 * Fetches ledger, over-limit, hit and admin list data from the d32 service into the form's grids,
 * and runs the code-then-price entry that builds the current list. Each loader builds a JSON body
 * from the form's period (plus, for some, the txtLimit value or the selected customer) and posts
 * it through the shared Globals.httpClient. It then fills a DataGridView with alternating row
 * colours and writes a formatted total. The JArray-based Grid methods fill the same grids from
 * data already parsed, and LoadAdminLists hands its LedgerData to LoadLedgerListGrid and then sets
 * the balance label through InitAvalBalance. Entry moves from txtCode_KeyDown, which normalises
 * and checks the code, to txtPrice_KeyDown, which checks the price and the available amount before
 * SaveToCurrentList runs.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frm3D2SalesAgent : Form
    {
        /// <summary>
        /// Requests the ledger for the current period and lists each code with its amount in
        /// dgvLedger. If the service returns an empty list, the grid is cleared.
        /// </summary>
        private async Task LoadLedgerList()
        {
            // Any exception below, such as a failed status, malformed JSON or a network error,
            // ends the method with a message box, and rows added before the failure stay in
            // dgvLedger.
            try
            {
                ParameterLedgerList parameter = new ParameterLedgerList();
                parameter.period = this.period;

                // Only the period is sent; the server decides which ledger rows belong to it.
                string para = JsonConvert.SerializeObject(parameter);
                StringContent data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "d32/getLedgerListByAdminForAn";

                // The Accept header lives on the shared client, so it affects every later request
                // through Globals.httpClient; clearing first keeps a single application/json entry
                // instead of adding one more on each call.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // EnsureSuccessStatusCode throws HttpRequestException for a non-success status,
                // which the catch turns into a message box, so the block below runs only for a
                // successful response.
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    dgvLedger.Rows.Clear();
                    if (GridDetails.Count > 0)
                    {
                        // The grid is hidden while rows are appended one by one and shown again
                        // after Refresh at the end of the loop.
                        dgvLedger.Visible = false;

                        int i = 0;
                        double TAmt = 0;

                        int cnt = 0;
                        int r = 0;

                        foreach (LedgerGridDetail rowdata in GridDetails)
                        {
                            i++;
                            cnt++;
                            // cnt starts at 1, so odd rows (r == 1) get the first colour and even
                            // rows the second; for three rows the pattern is first, second, first.
                            r = cnt % 2;

                            DataGridViewRow row = new DataGridViewRow();
                            // Rows.Add appends an empty row, and the row just added is then
                            // fetched at index Count - 1 so its style and cells can be set.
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
        /// Posts the same period body as LoadLedgerList to the number-view endpoint and fills
        /// dgvLedger the same way. It also writes the summed total to txtLedgerTotal and two ratios
        /// to the percent labels, matching what LoadLedgerListGrid does for JArray data.
        /// </summary>
        private async Task LoadLedgerNumberList()
        {
            try
            {
                ParameterLedgerList parameter = new ParameterLedgerList();
                parameter.period = this.period;

                string para = JsonConvert.SerializeObject(parameter);
                StringContent data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "d32/getLedgerNumberViewByAdminForAn";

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
                            i++;
                            cnt++;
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

                            // MaxAmt starts at 0, so it only rises for positive amounts; if every
                            // amount is zero or negative it stays 0 and lblPercent is left blank
                            // below.
                            if (MaxAmt < rowdata.amount)
                            {
                                MaxAmt = rowdata.amount;
                            }
                        }

                        dgvLedger.Refresh();
                        dgvLedger.Visible = true;

                        // The "#,##0" format rounds to whole units and groups thousands, so a
                        // total of 12345.6 shows as "12,346" under the current culture.
                        txtLedgerTotal.Text = TAmt.ToString("#,##0");

                        // txtLimit is parsed only after the grid and total are filled; non-numeric
                        // text throws here, the catch shows the message, and both percent labels
                        // keep the blank values set before the loop.
                        double limit = double.Parse(txtLimit.Text);
                        if (limit > 0)
                        {
                            // The label shows the plain ratio rounded to two places, not
                            // multiplied by 100: a total of 1500 against a limit of 1000 gives
                            // 1.5, shown as "1.5 %".
                            lblTotalPercent.Text = Math.Round((TAmt / limit), 2).ToString() + " %";
                        }
                        else
                        {
                            lblTotalPercent.Text = "";
                        }

                        if (MaxAmt > 0)
                        {
                            // Ratio of the total to the largest single amount: amounts 100 and 300
                            // give 400 / 300 = 1.333…, shown as "1.33 %".
                            lblPercent.Text = Math.Round((TAmt / MaxAmt), 2).ToString() + " %";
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
        /// Sends the limit typed in txtLimit so the service can return the over-limit list for the
        /// period. As in LoadLedgerList, an empty result clears dgvOver and txtOverTotal.
        /// </summary>
        private async Task LoadOverList()
        {
            try
            {
                // The limit is read from txtLimit before any request is made, so non-numeric text
                // there ends the method in the catch without contacting the server.
                ParameterOverList parameter = new ParameterOverList();
                parameter.period = this.period;
                parameter.limit = double.Parse(txtLimit.Text);

                string para = JsonConvert.SerializeObject(parameter);
                StringContent data = new StringContent(para, Encoding.UTF8, "application/json");

                // The server applies the limit and returns only the rows it selects; the client
                // just lists them and sums their amounts.
                string url = Globals.BaseURL + "d32/getOverListForAdminForAn";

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
                            i++;
                            cnt++;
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
        /// Loads the balances, limits and ledger rows for the current user or the selected customer
        /// in one request, stores them in form-level fields and fills dgvLedger from the LedgerData
        /// array.
        /// </summary>
        private async Task LoadAdminLists()
        {
            try
            {
                int ag = 0;
                int usr = 0;

                // For an Agent the agent id is the logged-in user and the user id comes from
                // cboCustomer; for other user types the logged-in user is the user and
                // User.UserTUserunkid is sent as the agent.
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

                // An anonymous object gives the JSON property names directly: limit, period,
                // dimension, agent and userunkid.
                var parameter = Newtonsoft.Json.Linq.JObject.FromObject(new
                {
                    limit = double.Parse(txtLimit.Text),
                    period = this.period,
                    dimension,
                    agent = ag,
                    userunkid = usr
                });

                string para = JsonConvert.SerializeObject(parameter);
                StringContent data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = "";

                // The endpoint follows the same user type test as the ids above, so an Agent posts
                // to getAgentLists and any other type to getCustomerLists.
                if (User.UserType == UserType.Agent)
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
                    Newtonsoft.Json.Linq.JObject jobj = Newtonsoft.Json.Linq.JObject.Parse(resp);
                    // Count is the number of top-level properties; an empty object skips all
                    // updates and leaves the previous fields and grid unchanged.
                    if (jobj.Count > 0)
                    {
                        // A missing key returns null from the indexer, so ToString throws a
                        // NullReferenceException that ends the method in the catch before any
                        // field below is set.
                        Newtonsoft.Json.Linq.JArray LedgerData = Newtonsoft.Json.Linq.JArray.Parse(jobj["LedgerData"].ToString());
                        Newtonsoft.Json.Linq.JArray UserData = Newtonsoft.Json.Linq.JArray.Parse(jobj["UserData"].ToString());
               
                        // These form-level fields feed InitAvalBalance; the limit assigned here is
                        // the form-level one, not the txtLimit text.
                        UserBalance = double.Parse(jobj["Balance"].ToString());
                        UserSalesAmount = double.Parse(jobj["SalesAmount"].ToString());
                        UserAvalBalance = double.Parse(jobj["UserAvalBalance"].ToString());

                        AgentBalance = double.Parse(jobj["AgentBalance"].ToString());
                        AgentSalesAmount = double.Parse(jobj["AgentSalesAmount"].ToString());
                        AgentAvalBalance = double.Parse(jobj["AgentAvalBalance"].ToString());
                        limit = double.Parse(jobj["Limit"].ToString());

                        // Each entry overwrites the same two User fields, so with several entries
                        // the last one wins.
                        foreach (Newtonsoft.Json.Linq.JObject udata in UserData)
                        {
                            User.DebitUser = int.Parse(udata["debituser"].ToString());
                            User.UserCreditLimit = int.Parse(udata["crlimit"].ToString());
                        }

                        // The ledger grid is filled before InitAvalBalance runs, so a failure in
                        // LoadLedgerListGrid also skips the balance setup.
                        LoadLedgerListGrid(LedgerData);

                        // For an Agent, usr is the selected customer id, so a selection of 0
                        // leaves AvalBalance and lblBalance untouched.
                        if(usr!=0)
                        {
                            InitAvalBalance();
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
        /// Chooses the available balance from the agent and user values set by LoadAdminLists and
        /// shows it in lblBalance. A value of -1 on one side defers to the other side, and when
        /// both are -1 AvalBalance gets the large fixed value and the label is blank.
        /// </summary>
        private void InitAvalBalance()
        {
            AvalBalance = 0;
            CusAvalBalance = 0;

            // With AgentAvalBalance -1 the user value is used as is: user 3000 shows "Limit :
            // 3,000", and user -1 takes the fixed value with a blank label. Only this inner branch
            // also sets CusBalance.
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
                // With both values set, the smaller one wins: agent 5000 and user 3000 give 3000.
                // User -1 fails this test and falls to the else branch, so agent 2000 and user -1
                // give 2000.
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
                    // Also reached when the agent value is not larger, such as agent 2000 and user
                    // 3000, which gives 2000.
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
        /// Posts the customer chosen in cboCustomer with the period and an empty code to
        /// getNewRefNoForAn and shows the raw response text in a message box.
        /// </summary>
        private async Task RefreshRenNo()
        {
            try
            {
                ParameterSalesList parameter = new ParameterSalesList();
                parameter.userunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                parameter.period = this.period;
                // The code is sent as an empty string, so the request identifies only the customer
                // and the period.
                parameter.code = "";

                string para = JsonConvert.SerializeObject(parameter);
                StringContent data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "d32/getNewRefNoForAn";

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                MessageBox.Show(resp.ToString());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Sends the code typed in txtCode, with the period, dimension, units and the customer from
        /// cboLstCustomer, to getCodeAvalAmountForAn and shows the raw response in a message box.
        /// </summary>
        private async Task getCodeAvalAmounts()
        {
            try
            {
                ParametergetCodeAvalAmount parameter = new ParametergetCodeAvalAmount();
                parameter.dimension = dimension;
                parameter.period = this.period;
                parameter.MBA = Globals.MBA;
                parameter.D2ABreak = 0;
                // The user id comes from cboLstCustomer, which cboCustomer_SelectedIndexChanged
                // keeps in step with cboCustomer.
                parameter.userunkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
                parameter.agentunit = customer.CustomerUnit;
                parameter.mainunit = Globals.UNIT;
                parameter.code = txtCode.Text;

                string para = JsonConvert.SerializeObject(parameter);
                StringContent data = new StringContent(para, Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "d32/getCodeAvalAmountForAn";

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                MessageBox.Show(resp.ToString());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Fills dgvOver from a JArray whose objects carry code and amount, then writes their sum
        /// to txtOverTotal. An empty array leaves the grid empty and the total at "0".
        /// </summary>
        private void LoadOverListGrid(Newtonsoft.Json.Linq.JArray data)
        {
            // The rows are cleared here instead of by the caller, so each call replaces the
            // previous list instead of appending to it.
            dgvOver.Rows.Clear();
            dgvOver.Visible = false;

            int i = 0;
            double Tam = 0;

            int rcnt = 0;
            int r = 0;

            foreach (Newtonsoft.Json.Linq.JObject rowdata in data)
            {
                i++;
                rcnt++;
                r = rcnt % 2;

                DataGridViewRow row = new DataGridViewRow();
                dgvOver.Rows.Add();
                int rno = 0;
                rno = dgvOver.Rows.Count;
                row = dgvOver.Rows[rno - 1];

                if (r == 1)
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }

                row.Cells["colOverCode"].Value = rowdata["code"].ToString();
                // amount is read through its string form and parsed with double.Parse, so a
                // non-numeric value throws, and there is no catch inside this method.
                row.Cells["colOverAmount"].Value = double.Parse(rowdata["amount"].ToString());

                Tam = Tam + double.Parse(rowdata["amount"].ToString());
            }

            dgvOver.Refresh();
            dgvOver.Visible = true;

            txtOverTotal.Text = Tam.ToString("#,##0");
        }

        /// <summary>
        /// Fills dgvLedger from a JArray of code and amount objects and sets txtLedgerTotal and the
        /// two percent labels, as LoadLedgerNumberList does. An empty array gives a total of "0", a
        /// blank lblPercent and "0 %" in lblTotalPercent when the limit is positive.
        /// </summary>
        private void LoadLedgerListGrid(Newtonsoft.Json.Linq.JArray data)
        {
            dgvLedger.Rows.Clear();
            dgvLedger.Visible = false;

            int i = 0;
            double TAmt = 0;
            double MaxAmt = 0;

            int rcnt = 0;
            int r = 0;

            foreach (Newtonsoft.Json.Linq.JObject rowdata in data)
            {
                i++;
                rcnt++;
                r = rcnt % 2;

                DataGridViewRow row = new DataGridViewRow();
                dgvLedger.Rows.Add();
                int rno = 0;
                rno = dgvLedger.Rows.Count;
                row = dgvLedger.Rows[rno - 1];

                if (r == 1)
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }

                row.Cells["colLedgerCode"].Value = rowdata["code"].ToString();
                row.Cells["colLedgerAmount"].Value = double.Parse(rowdata["amount"].ToString());

                TAmt = TAmt + double.Parse(rowdata["amount"].ToString());

                // Keeps the largest positive amount seen so far for the ratio in lblPercent.
                if (MaxAmt < double.Parse(rowdata["amount"].ToString()))
                {
                    MaxAmt = double.Parse(rowdata["amount"].ToString());
                }
            }

            dgvLedger.Refresh();
            dgvLedger.Visible = true;

            txtLedgerTotal.Text = TAmt.ToString("#,##0");

            // This local limit shadows the form-level field set by LoadAdminLists, so the
            // percentage uses the txtLimit text; non-numeric text throws out to the caller's
            // catch.
            double limit = double.Parse(txtLimit.Text);
            if (limit > 0)
            {
                lblTotalPercent.Text = Math.Round((TAmt / limit), 2).ToString() + " %";
            }
            else
            {
                lblTotalPercent.Text = "";
            }

            // Example: amounts 200, 500 and 300 give a total of 1000 and a maximum of 500, so the
            // label shows "2 %".
            if (MaxAmt > 0)
            {
                lblPercent.Text = Math.Round((TAmt / MaxAmt), 2).ToString() + " %";
            }
            else
            {
                lblPercent.Text = "";
            }
        }

        /// <summary>
        /// Fills dgvHit from a JArray whose objects carry code, codehit, userhit and amount; unlike
        /// the ledger and over grids, no total is computed.
        /// </summary>
        private void LoadHitListGrid(Newtonsoft.Json.Linq.JArray data)
        {
            dgvHit.Rows.Clear();
            dgvHit.Visible = false;

            int i = 0;

            int rcnt = 0;
            int r = 0;

            foreach (Newtonsoft.Json.Linq.JObject rowdata in data)
            {
                i++;
                rcnt++;
                r = rcnt % 2;

                DataGridViewRow row = new DataGridViewRow();
                dgvHit.Rows.Add();
                int rno = 0;
                rno = dgvHit.Rows.Count;
                row = dgvHit.Rows[rno - 1];

                if (r == 1)
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }

                row.Cells["colHitCode"].Value = rowdata["code"].ToString();
                // All three numeric fields are parsed with double.Parse, so a missing key or a
                // non-numeric value throws out of this method.
                row.Cells["colHitCodeHit"].Value = double.Parse(rowdata["codehit"].ToString());
                row.Cells["colHitUserHit"].Value = double.Parse(rowdata["userhit"].ToString());
                row.Cells["colHitAmount"].Value = double.Parse(rowdata["amount"].ToString());
            }

            dgvHit.Refresh();
            dgvHit.Visible = true;
        }

        /// <summary>
        /// Shows the customer's unit and reopens code entry with an empty code box that has the
        /// focus.
        /// </summary>
        private void ShowCustomerInfo()
        {
            lblUserUnit.Text = "Unit:" + customer.CustomerUnit.ToString();

            txtCode.Enabled = true;
            txtCode.Text = "";
            txtCode.Focus();
        }

        /// <summary>
        /// Clears the "Price" text that ClearForNewSave leaves in the box, so typing starts from an
        /// empty field; any other text is kept for editing.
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
        /// Resets every shown field of the current customer to zero without replacing the object.
        /// </summary>
        private void InitCustomer()
        {
            customer.Unkid = 0;
            customer.Commission = 0;
            customer.Factor = 0;
            customer.CustomerUnit = 0;
            customer.CustomerLimit = 0;
            customer.CustomerPercent = 0;
            customer.PrintVoucher = 0;
            customer.SendSMS = 0;
            customer.CustomerSalesAmount = 0;
            customer.CustomerBalance = 0;
            customer.DebitUser = 0;
        }

        private void txtPrice_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the code box is toggled; the price box is enabled and disabled elsewhere.
        /// </summary>
        private void LockControl(bool flag)
        {
            txtCode.Enabled = flag;
        }

        private void cboCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception in this handler, such as a null SelectedValue or non-numeric text, is
            // swallowed by the empty catch with no message.
            try
            {
                // IsLoading skips this handler while the form sets the combo up, so filling the
                // list does not trigger customer loading.
                if (!IsLoading)
                {

                    if (cboCustomer.Items.Count > 0)
                    {
                        int selval = int.Parse(cboCustomer.SelectedValue.ToString());
                        // A selected value of 0 leaves the current customer and controls as they
                        // are.
                        if (selval != 0)
                        {
                            // A new Customer replaces the previous one, and code entry is locked
                            // before GetCustomerInfo is called.
                            customer = new Customer();
                            LockControl(false);
                            GetCustomerInfo();
                            // Setting cboLstCustomer to the same id keeps the list combo in step
                            // with the entry combo; getCodeAvalAmounts reads its id from
                            // cboLstCustomer.
                            cboLstCustomer.SelectedValue = selval;
                        }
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
        /// Enter or Tab ends the code: the text is upper-cased, stripped of spaces and passed
        /// through D3Utility.GetReplaceCode, and the result is written back before it is checked.
        /// </summary>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                txtCode.Text = txtCode.Text.ToUpper();
                txtCode.Text = txtCode.Text.Replace(" ", "");
                string code = txtCode.Text;
                string rcode = D3Utility.GetReplaceCode(code);
                txtCode.Text = rcode;

                // A valid code plays the correct sound and moves to the price box; an invalid one
                // plays the incorrect sound and selects the whole text so the next keystroke
                // replaces it.
                if (D3Utility.CheckValidCode(rcode))
                {
                    Sounds.PlayCorrect();
                    txtPriceFocus();
                }
                else
                {
                    Sounds.PlayIncorrect();
                    txtCode.SelectAll();
                    txtCode.Focus();
                }

                // SuppressKeyPress stops the Enter or Tab from also raising KeyPress and reaching
                // the text box as input.
                e.SuppressKeyPress = true;
            }

        }

        /// <summary>
        /// These four characters act as an extra Enter key; e.Handled is not set, so the typed
        /// character stays in the text before the queued Enter reaches txtCode_KeyDown.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch ((int)e.KeyChar)
            {
                case 82: //R
                case 114: //r
                case 47: // /
                case 43: //+
                    // SendKeys.Send queues the keystroke to the active window, so the code check
                    // runs on the text that already includes the typed character.
                    SendKeys.Send("{ENTER}");
                    break;
            }
        }

        /// <summary>
        /// Enter on the price runs three checks in order: non-empty text, CheckPriceValidCode, then
        /// CheckAvalAmount. Only when all three pass is SaveToCurrentList called.
        /// </summary>
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txtPrice.Text != "")
                {
                    if (CheckPriceValidCode())
                    {
                        // A price that passes the format check but not the available amount check
                        // plays the over sound and shows a message, and the box keeps its text.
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
                        txtPrice.Focus();
                        txtPrice.SelectAll();
                    }
                }
                else
                {
                    txtPrice.Focus();
                    txtPrice.SelectAll();
                }
                // Suppressed for every outcome, so Enter never reaches the text box itself.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Resets entry for the next item: an empty, enabled code box, a disabled price box showing
        /// "Price", unkid set to 0, and an emptied current list.
        /// </summary>
        private void ClearForNewSave()
        {
            // Customer users keep their unit and balance labels; other user types have both labels
            // cleared, since the customer they described is no longer current.
            if (User.UserType == UserType.Customer)
            {
                txtCode.Text = "";
                txtCode.Enabled = true;
                txtPrice.Enabled = false;
                txtPrice.Text = "Price";
                unkid = 0;
                txtCode.Focus();
            }
            else
            {
                lblUserUnit.Text = "";
                lblBalance.Text = "";
                txtCode.Text = "";
                txtCode.Enabled = true;
                txtPrice.Enabled = false;
                txtPrice.Text = "Price";
                unkid = 0;
                txtCode.Focus();
            }

            dgvCurrent.Rows.Clear();
        }

        /// <summary>
        /// Adds the entered code and price to dgvCurrent, either as several rows for a box price or
        /// as one row, then scrolls to the last row.
        /// </summary>
        private void AddCurrentList()
        {
            DataGridViewRow row = new DataGridViewRow();

            int r = 0;
            // The quantity comes from D3Utility.GetQty on the code and is used only in the
            // single-row branch below.
            int qty = D3Utility.GetQty(txtCode.Text);
            string icode = txtCode.Text;
            string prc = txtPrice.Text;

            // A slash after the first character marks a box price split into two parts: "100/50"
            // gives p1 "100" and p2 "50". A leading slash (index 0) takes the single-row branch.
            int i = prc.IndexOf('/');
            if (i > 0) // box
            {
                string p1 = prc.Substring(0, i);
                string p2 = prc.Substring((i + 1));

                string[] patterns;
                // The rows come from D3Utility.GetDetail on the code with "R" appended, and each
                // returned pattern becomes one row.
                string code = icode + "R";
                patterns = D3Utility.GetDetail(code);

                foreach (string p in patterns)
                {
                    dgvCurrent.Rows.Add();
                    r = dgvCurrent.Rows.Count;
                    row = dgvCurrent.Rows[r - 1];

                    // Here r is the new row count, so the colour alternates with the row's
                    // position in the whole grid, not within this box.
                    int rno = r % 2;
                    if (rno == 1)
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                    }
                    else
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                    }

                    row.Cells["colCurrentSrNo"].Value = r;
                    row.Cells["colCurrentCode"].Value = p;
                    row.Cells["colCurrentCodeDesc"].Value = p;
                    // The pattern equal to the entered code gets the first price and every other
                    // pattern gets the second; with "100/50", that row shows 100 and the rest 50.
                    if (p == icode)
                    {
                        row.Cells["colCurrentPrice"].Value = double.Parse(p1);
                        row.Cells["colCurrentAmount"].Value = double.Parse(p1);
                    }
                    else
                    {
                        row.Cells["colCurrentPrice"].Value = double.Parse(p2);
                        row.Cells["colCurrentAmount"].Value = double.Parse(p2);
                    }
                    row.Cells["colCurrentCommission"].Value = customer.Commission;
                    row.Cells["colCurrentFactor"].Value = customer.Factor;
                    row.Cells["colCurrentAction"].Value = "X";
                }
            }
            else
            {
                dgvCurrent.Rows.Add();
                r = dgvCurrent.Rows.Count;
                row = dgvCurrent.Rows[r - 1];

                int rno = r % 2;
                if (rno == 1)
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }

                row.Cells["colCurrentSrNo"].Value = r;
                row.Cells["colCurrentCode"].Value = txtCode.Text;
                row.Cells["colCurrentCodeDesc"].Value = D3Utility.GetDesc(txtCode.Text);
                row.Cells["colCurrentPrice"].Value = txtPrice.Text;
                // The amount is the quantity times the price parsed as an integer, so a price with
                // a decimal point throws FormatException here.
                row.Cells["colCurrentAmount"].Value = qty * int.Parse(txtPrice.Text);
                row.Cells["colCurrentCommission"].Value = customer.Commission;
                row.Cells["colCurrentFactor"].Value = customer.Factor;
                row.Cells["colCurrentAction"].Value = "X";
            }

            // Scrolls so the last added row is visible, which matters when a box adds several
            // rows.
            EnsureVisibleRow(dgvCurrent, dgvCurrent.Rows.Count - 1);

            dgvCurrent.Refresh();
        }

        /// <summary>
        /// Appends one dgvLst row from rowdata; the caller picks both the colour switch j and the
        /// shown serial number r.
        /// </summary>
        private void AddLstGridRow(LstGridDetail rowdata, int j, int r)
        {
            DataGridViewRow row = new DataGridViewRow();
            dgvLst.Rows.Add();
            int rno = 0;
            rno = dgvLst.Rows.Count;
            row = dgvLst.Rows[rno - 1];

            // Only j == 1 gives the first colour; any other value gives the second.
            if (j == 1)
            {
                row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
            }
            else
            {
                row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
            }

            row.Cells["colLstSrNo"].Value = r;
            row.Cells["colLstRefNo"].Value = rowdata.refno;
            // The code column shows the text from D3Utility.GetDesc and not the raw code; the ids
            // in the hidden-style columns keep the row's keys.
            row.Cells["colLstCode"].Value = D3Utility.GetDesc(rowdata.code);
            row.Cells["colLstPrice"].Value = rowdata.price;
            row.Cells["colLstAmount"].Value = rowdata.amount;
            row.Cells["colLstAgent"].Value = rowdata.username;
            row.Cells["colLstDate"].Value = rowdata.transdate;
            row.Cells["colLstCommission"].Value = rowdata.commission;
            row.Cells["colLstFactor"].Value = rowdata.factor;
            row.Cells["colLstUnkid"].Value = rowdata.unkid;
            row.Cells["colLstUserUnkid"].Value = rowdata.userunkid;
            row.Cells["colLstRowid"].Value = rowdata.rowid;
        }
    }
}
