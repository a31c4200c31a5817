/*
 * Handles sale entry on this form: it sends JSON POST requests through the shared
 * Globals.httpClient, fills the ledger, over and hot grids from the reply, and runs the keyboard
 * flow for typing a code and then a price. A code typed in txtCode is normalised and checked on
 * Enter or Tab, after which focus moves to txtPrice. Enter in txtPrice runs CheckPriceValidCode,
 * then CheckAvalAmount, then SaveToCurrentList, which starts SaveIt only while flagsave is false.
 * CheckAvalAmount depends on GetTotalSalesAmount, which adds up the amounts already in dgvCurrent
 * and dgvLedger. The methods share state through form fields such as customer, period, dimension,
 * RefNo, flagsave, InputSMS and unkid, and ClearForNewSave resets that state for the next entry.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Net.Http.Headers;

namespace jalbeRix
{
    public partial class frm3DSalesAgent : Form
    {
        /// <summary>
        /// Posts the limit, period, dimension and user id to d3/getAgentLists, then stores balance,
        /// sales amount and limit and fills the ledger, over and hot grids from the reply. Every
        /// failure shows its message in a MessageBox: a bad limit text, a failed request, a
        /// non-success status, or a missing or non-numeric field.
        /// </summary>
        async Task LoadAdminListsOld()
        {
            try
            {
                // Parsing txtLimit.Text throws when the box is empty or not numeric, and the
                // request is then never sent. The "#,##0" text written back below still parses,
                // because double.Parse accepts group separators by default.
                var parameter = JObject.FromObject(new
                {
                    limit = double.Parse(txtLimit.Text),
                    period = period,
                    dimension = dimension,
                    userunkid = User.Userunkid
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "d3/getAgentLists";
                // The Accept header is reset on the shared client, so it applies to every later
                // request made through Globals.httpClient, not only this one.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));
                // The POST is waited on synchronously through Result. Only reading the body is
                // awaited.
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;

                // A non-success status throws HttpRequestException here and goes straight to the
                // catch block, so the code below runs only for success codes.
                response.EnsureSuccessStatusCode();

                string resp = await response.Content.ReadAsStringAsync();
                
                if (response.IsSuccessStatusCode)
                {
                    JObject jobj = JObject.Parse(resp);
                    
                    // Count is the number of top-level properties. If any key read below is
                    // absent, the indexer returns null, ToString throws, and the catch block shows
                    // the error.
                    if (jobj.Count > 0)
                    {
                        JArray LedgerData = JArray.Parse(jobj["LedgerData"].ToString());
                        JArray OverData = JArray.Parse(jobj["OverData"].ToString());
                        JArray HotData = JArray.Parse(jobj["HotData"].ToString());
                        JArray HitData = JArray.Parse(jobj["HitData"].ToString());
                        JArray UserData = JArray.Parse(jobj["UserData"].ToString());
                        AgentBalance = double.Parse(jobj["Balance"].ToString());
                        AgentSalesAmount = double.Parse(jobj["SalesAmount"].ToString());
                        // The limit returned by the server replaces the form field and the text
                        // box. This must happen before LoadLedgerListGrid, which reads
                        // txtLimit.Text to compute the total percentage.
                        limit = double.Parse(jobj["Limit"].ToString());
                        txtLimit.Text = limit.ToString("#,##0");
                        // Each entry overwrites the same two User fields, so the last entry wins.
                        // An empty array leaves the previous values in place.
                        foreach (JObject udata in UserData)
                        {
                            User.DebitUser = int.Parse(udata["debituser"].ToString());
                            User.UserCreditLimit = int.Parse(udata["crlimit"].ToString());
                        }
                        // Any row with a non-numeric amount throws inside these loaders, and the
                        // catch of this method reports it.
                        LoadLedgerListGrid(LedgerData);
                        LoadOverListGrid(OverData);
                        LoadHotListGrid(HotData);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Sends the selected customer id and the current period to d3/getNewRefNoForAn and shows
        /// the raw reply body to the user. Nothing from the reply is stored.
        /// </summary>
        async Task RefreshRenNo()
        {
            try
            {
                ParameterSalesList parameter = new ParameterSalesList();
                // A null SelectedValue or a non-integer value throws here, and the catch block
                // shows the message.
                parameter.userunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                parameter.period = period;
                parameter.code = "";
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");

                string url = Globals.BaseURL + "d3/getNewRefNoForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));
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
        /// Sends the current dimension, period, MBA and units, the customer chosen in
        /// cboLstCustomer and the typed code to d3/getCodeAvalAmountForAn, then shows the raw
        /// reply. It uses cboLstCustomer, not cboCustomer.
        /// </summary>
        async Task getCodeAvalAmounts()
        {
            try
            {
                ParametergetCodeAvalAmount parameter = new ParametergetCodeAvalAmount();
                parameter.dimension = dimension;
                parameter.period = period;
                parameter.MBA = Globals.MBA;
                parameter.D2ABreak = 0;
                parameter.userunkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
                // agentunit comes from the form's current customer object, while mainunit is the
                // global unit.
                parameter.agentunit = customer.CustomerUnit;
                parameter.mainunit = Globals.UNIT;
                parameter.code = txtCode.Text;

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, System.Text.Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d3/getCodeAvalAmountForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));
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
        /// Rebuilds dgvOver from an array of {code, amount} objects and writes their sum to
        /// txtOverTotal. For example, amounts 1200 and 350 give the text "1,550".
        /// </summary>
        private void LoadOverListGrid(JArray data)
        {
            dgvOver.Rows.Clear();
            // The grid stays hidden while rows are added and is shown again after the loop.
            dgvOver.Visible = false;
            int i = 0;
            double total = 0;
            int r = 0;
            int rr = 0;
            foreach (JObject rd in data)
            {
                i++;
                r += 1;
                // r counts from 1, so the first row gets the first colour and the colours
                // alternate after that.
                rr = r % 2;
                DataGridViewRow dr = new DataGridViewRow();
                // Rows.Add() appends a blank row, and the row at Count - 1 is taken as that new
                // row before its cells are filled.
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
                // The amount is parsed again for the total. Text that is not numeric throws out of
                // this method to its caller.
                dr.Cells[colOverAmount.Index].Value = double.Parse(rd["amount"].ToString());
                total += double.Parse(rd["amount"].ToString());
            }
            dgvOver.ClearSelection();
            dgvOver.Refresh();
            dgvOver.Visible = true;
            txtOverTotal.Text = total.ToString("#,##0");
        }

        /// <summary>
        /// Same rebuild as LoadOverListGrid, applied to dgvHot and txtHotTotal with the hot column
        /// indexes.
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
        /// Rebuilds dgvLedger, writes the total to txtLedgerTotal, and fills two ratio labels:
        /// total divided by the limit in txtLimit, and total divided by the largest single amount.
        /// </summary>
        private void LoadLedgerListGrid(JArray data)
        {
            dgvLedger.Rows.Clear();
            dgvLedger.Visible = false;
            int i = 0;
            double total = 0;
            // max starts at 0, so an empty array or one with only amounts of zero or less leaves
            // lblPercent blank.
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
            // txtLimit.Text must be numeric here, so LoadAdminListsOld writes the server limit
            // into it before calling this method. An empty box throws.
            double alllimit = double.Parse(txtLimit.Text);
            if (alllimit > 0)
            {
                // The label shows the rounded ratio followed by " %". For example, a total of 5000
                // and a limit of 10000 give "0.5 %".
                lblTotalPercent.Text = Math.Round((total / alllimit), 2) + " %";
            }
            else
            {
                lblTotalPercent.Text = "";
            }
            // Example: amounts 3000 and 2000 give a total of 5000 and a max of 3000. 5000 / 3000
            // rounds to 1.67, so the label shows "1.67 %". The guard also stops division by zero.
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
        /// Shows the customer's unit, then opens and clears the code box so a new code can be
        /// typed.
        /// </summary>
        private void ShowCustomerInfo()
        {
            lblUserUnit.Text = "Unit:" + customer.CustomerUnit.ToString();
            txtCode.Enabled = true;
            txtCode.Text = "";
            txtCode.Focus();
        }

        private void txtPriceFocus()
        {
            // "Price" is the placeholder text that ClearForNewSave puts in the box, so it is
            // removed before real input.
            if (txtPrice.Text == "Price")
            {
                txtPrice.Text = "";
            }
            txtPrice.Enabled = true;
            txtPrice.Focus();
        }

        /// <summary>
        /// Resets every customer field to zero except CustomerMBA, which is set to 1.
        /// CheckMinAmount divides by that value with %, so 1 lets any whole price of at least 1
        /// pass, while a divisor of 0 would give NaN and fail every price.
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
            customer.CustomerMBA = 1;
            customer.DebitUser = 0;
        }

        private void txtPrice_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the code box is locked or unlocked. Price availability follows it through
        /// txtPrice_Enter.
        /// </summary>
        private void LockControl(bool flag)
        {
            txtCode.Enabled = flag;
        }

        /// <summary>
        /// Reacts to a new member choice once loading is finished. Id 0 is ignored. Any other id
        /// gets a fresh Customer and a locked code box, and customer info is requested.
        /// </summary>
        private void cboCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // IsLoading skips this handler while the list is being filled, when SelectedValue
                // may not hold a usable id yet.
                if (IsLoading == false)
                {
                    if (cboCustomer.Items.Count > 0)
                    {
                        int selectedid = int.Parse(cboCustomer.SelectedValue.ToString());
                        if (selectedid != 0)
                        {
                            customer = new Customer();
                            LockControl(false);
                            // The task is not awaited, so the handler returns at once and the code
                            // box stays locked until something enables it again. ShowCustomerInfo
                            // is one shown method that does so.
                            Task L = GetCustomerInfo();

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
        /// Enter or Tab in the code box confirms the code. With no member chosen, the user is sent
        /// back to the combo box. With no RefNo, customer info is requested instead. Otherwise the
        /// code is normalised and checked.
        /// </summary>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                // This parse has no try block, so a null SelectedValue throws out of the event
                // handler.
                int selectedid = int.Parse(cboCustomer.SelectedValue.ToString());
                if (selectedid == 0)
                {
                    MessageBox.Show("Choose Member!");
                    cboCustomer.Focus();
                    return;
                }
                // With an empty RefNo the key is not suppressed and no validation runs. The code
                // is checked only once a reference number exists.
                if (RefNo == "")
                {
                    Task TR = GetCustomerInfo();
                }
                else
                {
                    InputSMS = false;

                    // Upper-casing and removing spaces runs before GetReplaceCode. For example,
                    // "ab c" becomes "ABC" before it is replaced.
                    txtCode.Text = txtCode.Text.ToUpper().Replace(" ", "");
                    string code1 = txtCode.Text;
                    string new_code = D3Utility.GetReplaceCode(code1);
                    txtCode.Text = new_code;

                    // For a valid code, one of two sounds plays depending on whether the code is
                    // in the hot list, and then focus moves to price. An invalid code stays
                    // selected in the code box so it can be retyped.
                    if (D3Utility.CheckValidCode(new_code) == true)
                    {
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
                    // Suppressing the key keeps Enter or Tab from reaching the text box, so the
                    // normal Tab focus move does not happen.
                    e.SuppressKeyPress = true;
                }
            }
        }
        /// <summary>
        /// For the four listed character codes, an Enter keystroke is queued, which raises
        /// txtCode_KeyDown with Return and starts validation. The typed character is not marked
        /// handled, so it stays in the text first.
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
        /// Enter in the price box runs three checks in order: the price form must fit the code, the
        /// amount must fit the balance and sales limit, and then the entry is saved.
        /// </summary>
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // If either box is empty, the price box is selected again and nothing is checked.
                if (txtPrice.Text != "" && txtCode.Text != "")
                { //price valid
                    if (CheckPriceValidCode())
                    {
                        // If the price form is valid but the amount is too large, the user hears
                        // the over sound and sees a message. An invalid price form sends focus
                        // back to the code box.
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
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Resets the entry area after a save. Customer users keep the unit and balance labels,
        /// while other users have them cleared too. Both paths clear the current grid and reset
        /// flagsave and InputSMS.
        /// </summary>
        private void ClearForNewSave()
        {
            if (User.UserType == UserType.Customer)
            {
                txtCode.Text = "";
                txtCode.Enabled = true;
                txtPrice.Enabled = false;
                // The "Price" placeholder goes back into the box, and txtPriceFocus and
                // txtPrice_Enter remove it again.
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
            // Clearing flagsave lets the next SaveToCurrentList call start SaveIt again.
            flagsave = false;
            InputSMS = false;
            // Emptying dgvCurrent means GetTotalSalesAmount counts only ledger rows until new
            // entries are added.
            dgvCurrent.Rows.Clear();
            dgvCurrent.Cursor = Cursors.Default;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Adds rows to dgvCurrent for a customer user and can cap each amount through
        /// GetCodeEnoughPrice. A row is added only when that capped amount is above 0, except in
        /// the CheckCodePriceIsEnough path.
        /// </summary>
        private void AddCurrentListForCustomer()
        {
            DataGridViewRow rw = new DataGridViewRow();
            int idx = 0;

            int qty = D3Utility.GetQty(txtCode.Text);
            string icode = txtCode.Text;
            string iprice = txtPrice.Text;

            // pos > 0 means the price is split as "left/right", with at least one character before
            // the slash.
            int pos = iprice.IndexOf('/');
            if (pos > 0)
            {
                string left = iprice.Substring(0, pos);
                string right = iprice.Substring(pos + 1);
                string[] codes;
                // The detail codes come from the typed code with "R" added. The code equal to the
                // typed one gets the left price, and every other code gets the right price.
                string rcode = icode + "R";
                codes = D3Utility.GetDetail(rcode);
                foreach (string code in codes)
                {
                    double amt = 0;
                    if (code == icode)
                    {
                        amt = GetCodeEnoughPrice(code, double.Parse(left), true);
                    }
                    else
                    {
                        amt = GetCodeEnoughPrice(code, double.Parse(right), true);
                    }
                    // A code whose capped amount is 0 or less gets no row, so fewer rows than
                    // codes can appear.
                    if (amt > 0)
                    {
                        dgvCurrent.Rows.Add();
                        idx = dgvCurrent.Rows.Count;
                        rw = dgvCurrent.Rows[idx - 1];
                        // idx is the row count after adding, so row 1 gets the first colour,
                        // matching the other grids.
                        int rr = idx % 2;
                        if (rr == 1)
                        {
                            rw.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                        }
                        else
                        {
                            rw.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                        }
                        rw.Cells[colCurrentSrNo.Index].Value = idx;
                        rw.Cells[colCurrentCode.Index].Value = code;
                        rw.Cells[colCurrentCodeDesc.Index].Value = code;
                        rw.Cells[colCurrentPrice.Index].Value = amt;
                        rw.Cells[colCurrentAmount.Index].Value = amt;
                        rw.Cells[colCurrentCommission.Index].Value = customer.Commission;
                        rw.Cells[colCurrentFactor.Index].Value = customer.Factor;
                        rw.Cells[colCurrentAction.Index].Value = "X";
                    }
                }
            }
            else
            {
                // When the price is enough for the code, one row is added with the full price and
                // the amount qty × price.
                if (CheckCodePriceIsEnough())
                {
                    dgvCurrent.Rows.Add();
                    idx = dgvCurrent.Rows.Count;
                    rw = dgvCurrent.Rows[idx - 1];
                    int r = idx % 2;
                    if (r == 1)
                    {
                        rw.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                    }
                    else
                    {
                        rw.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                    }
                    rw.Cells[colCurrentSrNo.Index].Value = idx;
                    rw.Cells[colCurrentCode.Index].Value = txtCode.Text;
                    rw.Cells[colCurrentCodeDesc.Index].Value = D3Utility.GetDesc(txtCode.Text);
                    rw.Cells[colCurrentPrice.Index].Value = txtPrice.Text;
                    // Here the price is parsed as an int, so the text must be a whole number or a
                    // FormatException is thrown.
                    rw.Cells[colCurrentAmount.Index].Value = qty * int.Parse(txtPrice.Text);
                    rw.Cells[colCurrentCommission.Index].Value = customer.Commission;
                    rw.Cells[colCurrentFactor.Index].Value = customer.Factor;
                    rw.Cells[colCurrentAction.Index].Value = "X";
                    Sounds.PlayCorrect();
                }
                else
                {
                    // The reverse threshold is 100 unless User.UserD3Per is positive. For example,
                    // UserD3Per 0 with qty 6 gives flagRev true, while UserD3Per 5 with qty 6
                    // gives false.
                    double groupReverseQty = 100;
                    double cusReverseQty = User.UserD3Per;
                    bool flagRev = false;
                    if (cusReverseQty > 0)
                    {
                        groupReverseQty = cusReverseQty;
                    }
                    if (qty > 1)
                    {
                        string[] codes;
                        codes = D3Utility.GetDetail(txtCode.Text);
                        foreach (string code in codes)
                        {
                            // qty does not change inside the loop, so every code gets the same
                            // flagRev value.
                            if (qty >= 1 && qty < groupReverseQty)
                                flagRev = true;
                            else
                                flagRev = false;
                            double amt = 0;

                            // Each detail code is capped on its own at the typed price, and its
                            // row holds the capped value as both price and amount.
                            amt = GetCodeEnoughPrice(code, double.Parse(txtPrice.Text), flagRev);
                            if (amt > 0)
                            {
                                dgvCurrent.Rows.Add();
                                idx = dgvCurrent.Rows.Count;
                                rw = dgvCurrent.Rows[idx - 1];
                                int rr = idx % 2;
                                if (rr == 1)
                                {
                                    rw.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                                }
                                else
                                {
                                    rw.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                                }
                                rw.Cells[colCurrentSrNo.Index].Value = idx;
                                rw.Cells[colCurrentCode.Index].Value = code;
                                rw.Cells[colCurrentPrice.Index].Value = amt;
                                rw.Cells[colCurrentAmount.Index].Value = amt;
                                rw.Cells[colCurrentCommission.Index].Value = customer.Commission;
                                rw.Cells[colCurrentFactor.Index].Value = customer.Factor;
                                rw.Cells[colCurrentAction.Index].Value = "X";
                            }
                        }
                    }
                    else
                    {
                        // For qty of 1 or less, one row is added for the typed code with the
                        // capped price. Its amount is qty × capped price, so qty 0 gives an amount
                        // of 0.
                        double amt = GetCodeEnoughPrice(icode, double.Parse(txtPrice.Text), true);
                        if (amt > 0)
                        {
                            dgvCurrent.Rows.Add();
                            idx = dgvCurrent.Rows.Count;
                            rw = dgvCurrent.Rows[idx - 1];
                            int rr = idx % 2;
                            if (rr == 1)
                            {
                                rw.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                            }
                            else
                            {
                                rw.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                            }
                            rw.Cells[colCurrentSrNo.Index].Value = idx;
                            rw.Cells[colCurrentCode.Index].Value = txtCode.Text;
                            rw.Cells[colCurrentPrice.Index].Value = amt;
                            rw.Cells[colCurrentAmount.Index].Value = qty * amt;
                            rw.Cells[colCurrentCommission.Index].Value = customer.Commission;
                            rw.Cells[colCurrentFactor.Index].Value = customer.Factor;
                            rw.Cells[colCurrentAction.Index].Value = "X";
                        }
                    }
                    // The over sound plays whenever CheckCodePriceIsEnough fails, however many
                    // rows were added.
                    Sounds.PlayOver();
                }
            }
            // Scrolls dgvCurrent to its last row so the newest entry is visible.
            EnsureVisibleRow(dgvCurrent, dgvCurrent.Rows.Count - 1);

            dgvCurrent.Refresh();
        }

        /// <summary>
        /// Adds rows to dgvCurrent without capping. A split price adds one row for every detail
        /// code, and a plain price adds one row.
        /// </summary>
        private void AddCurrentList()
        {
            DataGridViewRow rw = new DataGridViewRow();
            int idx = 0;

            int qty = D3Utility.GetQty(txtCode.Text);
            string icode = txtCode.Text;
            string iprice = txtPrice.Text;

            int pos = iprice.IndexOf('/');
            if (pos > 0)
            {
                string left = iprice.Substring(0, pos);
                string right = iprice.Substring(pos + 1);
                string[] codes;
                string rcode = icode + "R";
                codes = D3Utility.GetDetail(rcode);
                foreach (string code in codes)
                {
                    dgvCurrent.Rows.Add();
                    idx = dgvCurrent.Rows.Count;
                    rw = dgvCurrent.Rows[idx - 1];
                    int rr = idx % 2;
                    if (rr == 1)
                    {
                        rw.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                    }
                    else
                    {
                        rw.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                    }
                    rw.Cells[colCurrentSrNo.Index].Value = idx;
                    rw.Cells[colCurrentCode.Index].Value = code;
                    rw.Cells[colCurrentCodeDesc.Index].Value = code;
                    // Example: code "123" with price "500/100". The row for "123" gets 500, and
                    // every other code returned for "123R" gets 100.
                    if (code == icode)
                    {
                        rw.Cells[colCurrentPrice.Index].Value = double.Parse(left);
                        rw.Cells[colCurrentAmount.Index].Value = double.Parse(left);
                    }
                    else
                    {
                        rw.Cells[colCurrentPrice.Index].Value = double.Parse(right);
                        rw.Cells[colCurrentAmount.Index].Value = double.Parse(right);
                    }

                    rw.Cells[colCurrentCommission.Index].Value = customer.Commission;
                    rw.Cells[colCurrentFactor.Index].Value = customer.Factor;
                    rw.Cells[colCurrentAction.Index].Value = "X";
                }
            }
            else
            {

                dgvCurrent.Rows.Add();
                idx = dgvCurrent.Rows.Count;
                rw = dgvCurrent.Rows[idx - 1];
                int r = idx % 2;
                if (r == 1)
                {
                    rw.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    rw.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }
                rw.Cells[colCurrentSrNo.Index].Value = idx;
                rw.Cells[colCurrentCode.Index].Value = txtCode.Text;
                rw.Cells[colCurrentCodeDesc.Index].Value = D3Utility.GetDesc(txtCode.Text);
                // The price cell holds the raw text, while the amount is qty × integer price. For
                // example, qty 3 and price 200 give 600.
                rw.Cells[colCurrentPrice.Index].Value = txtPrice.Text;
                rw.Cells[colCurrentAmount.Index].Value = qty * int.Parse(txtPrice.Text);
                rw.Cells[colCurrentCommission.Index].Value = customer.Commission;
                rw.Cells[colCurrentFactor.Index].Value = customer.Factor;
                rw.Cells[colCurrentAction.Index].Value = "X";

            }

            EnsureVisibleRow(dgvCurrent, dgvCurrent.Rows.Count - 1);

            dgvCurrent.Refresh();
        }

        /// <summary>
        /// Appends one sales-list row. r picks the colour (1 for the first colour), i is the serial
        /// number shown, and the code is displayed through GetDesc.
        /// </summary>
        private void AddLstGridRow(LstGridDetail rowdata, int r, int i)
        {
            DataGridViewRow rw = new DataGridViewRow();
            dgvLst.Rows.Add();
            int idx = 0;
            idx = dgvLst.Rows.Count;
            rw = dgvLst.Rows[idx - 1];
            if (r == 1)
            {
                rw.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
            }
            else
            {
                rw.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
            }
            rw.Cells[colLstSrNo.Index].Value = i;
            rw.Cells[colLstRefNo.Index].Value = rowdata.refno;
            rw.Cells[colLstCode.Index].Value = D3Utility.GetDesc(rowdata.code);
            rw.Cells[colLstPrice.Index].Value = rowdata.price;
            rw.Cells[colLstAmount.Index].Value = rowdata.amount;
            rw.Cells[colLstAgent.Index].Value = rowdata.username;
            rw.Cells[colLstDate.Index].Value = rowdata.transdate;
            rw.Cells[collstCommission.Index].Value = rowdata.commission;
            rw.Cells[colLstFactor.Index].Value = rowdata.factor;
            rw.Cells[colLstUnkid.Index].Value = rowdata.unkid;
            rw.Cells[colLstUserUnkid.Index].Value = rowdata.userunkid;
            rw.Cells[colLstAgentUnkid.Index].Value = rowdata.agentunkid;
            rw.Cells[colLstRowid.Index].Value = rowdata.rowid;
        }

        /// <summary>
        /// Appends a subtotal row for one reference number in its own colour. The count goes in the
        /// price column and the summed amount in the amount column.
        /// </summary>
        private void AddLstGridRefNoTotalRow(string refno, int qty, double amount)
        {
            DataGridViewRow rw = new DataGridViewRow();
            dgvLst.Rows.Add();
            int idx = 0;
            idx = dgvLst.Rows.Count;
            rw = dgvLst.Rows[idx - 1];
            rw.DefaultCellStyle.BackColor = Color.FromArgb(95, 180, 110);
            rw.Cells[colLstRefNo.Index].Value = refno;
            rw.Cells[colLstCode.Index].Value = "Total : ";
            rw.Cells[colLstPrice.Index].Value = qty;
            rw.Cells[colLstAmount.Index].Value = amount;
        }

        /// <summary>
        /// Agents reload through LoadSalesList, and every other user type through
        /// LoadSalesListForCustomer. The task is not awaited.
        /// </summary>
        private void cmdLstRefresh_Click(object sender, EventArgs e)
        {
            if (User.UserType == UserType.Agent)
            {
                Task R = LoadSalesList();
            }
            else
            {
                Task R = LoadSalesListForCustomer();
            }
        }
        private void txtPrice_Enter(object sender, EventArgs e)
        {
            if (txtPrice.Text == "Price")
            {
                txtPrice.Text = "";
            }
            // The price box becomes editable only while the code box is, so a locked code box also
            // blocks price entry.
            txtPrice.Enabled = txtCode.Enabled;
            txtPrice.SelectAll();
        }

        /// <summary>
        /// A price that passes CheckPrice locks the code box and starts SaveIt, unless flagsave is
        /// already true. A failing price gets a message and the price box is selected again.
        /// </summary>
        private void SaveToCurrentList()
        {
            if (CheckPrice())
            {
                txtCode.Enabled = false;
                // flagsave stops a second SaveIt from starting. ClearForNewSave sets it back to
                // false.
                if (flagsave == false)
                {
                    InputSMS = false;
                    Task L = SaveIt();
                }
            }
            else
            {
                MessageBox.Show("your amount is less then min amount!");
                txtPrice.SelectAll();
                txtPrice.Focus();
            }
        }

        /// <summary>
        /// A split price "left/right" is only allowed for a three-character code that is not one
        /// repeated character and whose first two characters are numeric. A price without a slash
        /// always passes. A price that starts with a slash always fails.
        /// </summary>
        private bool CheckPriceValidCode()
        {
            string code = txtCode.Text;
            string p = txtPrice.Text;
            int pos = p.IndexOf('/');
            bool ret = true;
            // Example: "12A" has differing characters and a numeric "12", so it passes. "111"
            // fails as one repeated character, and "1234" fails on length.
            if (pos > 0)
            {
                if (code.Length == 3)
                {
                    string a = code.Substring(0, 1);
                    string b = code.Substring(1, 1);
                    string c = code.Substring(2, 1);
                    if (a == b && a == c)
                    {
                        ret = false;
                    }
                    else
                    {
                        if (General.IsNumeric(code.Substring(0, 2)) == true)
                        {
                            ret = true;
                        }
                        else
                        {
                            ret = false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            else {
                // Here pos is 0 or -1, so only -1, meaning no slash, returns true.
                ret = (pos < 0);
            }
            return ret;
         }

        /// <summary>
        /// Accepts a price only if it is at least the customer's MBA and an exact multiple of it.
        /// For a split price, both parts must pass. Example with MBA 100: "500" passes, "550" fails
        /// with a remainder of 50, "50" fails as too small, and "200/100" passes.
        /// </summary>
        private bool CheckMinAmount()
        {
         double cusmba = customer.CustomerMBA;
         string s = txtPrice.Text;
         double mainunit = Globals.UNIT;
         double cusunit = customer.CustomerUnit;
         double cusper = Math.Round((cusunit / mainunit), 4);
         double mbapercent = cusmba;
         int pos = s.IndexOf('/');
         if(pos < 0)
          {
              {
                    // Non-numeric price text throws here, because nothing in this method catches
                    // it.
                    double price = double.Parse(txtPrice.Text);
                    if (price >= mbapercent)
                    {
                        // % on doubles gives the remainder, so a price is a multiple only when
                        // that remainder is exactly 0.
                        double bal = price % mbapercent;
                        if (bal == 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
               }
           }
           else
           {
             double leftPrice = double.Parse(s.Substring(0, pos));
             double rightPrice = double.Parse(s.Substring(pos + 1));
             if (leftPrice >= mbapercent && rightPrice>= mbapercent)
             {
                 double bal1 = leftPrice % mbapercent;
                 double bal2 = rightPrice% mbapercent;
                  if (bal1 == 0 && bal2 == 0)
                  {
                      return true;
                  }
                  else
                  {
                      return false;
                  }
             }
             else
             {
                
                 return false;
             }
           }

        }
        /// <summary>
        /// Works out the cost of the entry and checks it against AvalBalance. When
        /// User.D3SalesLimit is positive, it also checks the part of that limit left after
        /// GetTotalSalesAmount.
        /// </summary>
        private bool CheckAvalAmount()
        {
            string s = txtPrice.Text;
            int pos = s.IndexOf('/');
            if (pos < 0)
            {
                int qty = D3Utility.GetQty(txtCode.Text);
                // A quantity of 0 is treated as 1, so the cost is at least the price itself.
                if (qty == 0)
                {
                    qty = 1;
                }
                // An amount equal to AvalBalance passes this check. Only a larger amount fails.
                double amount = double.Parse(txtPrice.Text) * qty;
                if (amount > AvalBalance)
                {
                    return false;
                }
                else
                {
                    if (User.D3SalesLimit > 0)
                    {
                        double sales = GetTotalSalesAmount();
                        // Example: limit 10000 and current sales 9500 leave 500, so an amount of
                        // 600 fails and 500 passes. A negative remainder fails every amount.
                        double rest = User.D3SalesLimit - sales;
                        if (rest >= 0)
                        {
                            if (amount <= rest)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else
            {
                double leftPrice = double.Parse(s.Substring(0, pos));
                double rightPrice = double.Parse(s.Substring(pos + 1));
                int revqty = D3Utility.GetQty(txtCode.Text + "R");
                // The typed code gets the left price and each of the other revqty - 1 codes gets
                // the right price. For example, 500/100 with revqty 6 gives 500 + 5 × 100 = 1000.
                double amount = leftPrice + ((revqty - 1) * rightPrice);
                if (amount > AvalBalance)
                {
                    return false;
                }
                else
                {
                    if (User.D3SalesLimit > 0)
                    {
                        double sales = GetTotalSalesAmount();
                        double rest = User.D3SalesLimit - sales;
                        if (rest >= 0)
                        {
                            if (amount <= rest)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }
        /// <summary>
        /// Adds up the amount column of dgvCurrent and dgvLedger, so both pending entries and
        /// ledger rows count toward the sales limit. A row with no amount value throws when its
        /// value is converted to text.
        /// </summary>
        private double GetTotalSalesAmount()
        {
            double ledger = 0;
            double current = 0;
            foreach (DataGridViewRow rw in dgvCurrent.Rows)
            {
                current += double.Parse(rw.Cells[colCurrentAmount.Index].Value.ToString());
            }
            foreach (DataGridViewRow rw in dgvLedger.Rows)
            {
                ledger += double.Parse(rw.Cells[colLedgerAmount.Index].Value.ToString());
            }
            return ledger + current;
        }
    }
}
