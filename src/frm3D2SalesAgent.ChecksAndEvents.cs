/*
 * Builds and checks a sales entry list for the selected customer, loads the saved list from the
 * server, and handles the form's buttons, keys, countdown timer and period flags. An entry is a
 * code in txtCode and a price in txtPrice; the price may be split as forward/backward with a
 * slash. Before rows are added to dgvCurrent, each code's remaining room is worked out as the
 * limit field minus the amount found for that code in dgvLedger minus the prices already in
 * dgvCurrent. Codes that expand into several detail codes are checked and added one detail code at
 * a time. The shared state is the grids, the customer object, the limit field and AvalBalance,
 * which GetSumAmountCurrentList() recomputes from the current rows.
 */
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frm3D2SalesAgent : Form
    {
        /// <summary>
        /// Adds the entered code to dgvCurrent in one of three ways. A slash price expands the code
        /// with "R" appended and caps each detail code separately. A plain price that
        /// CheckCodePriceIsEnough accepts adds one full row. Otherwise the entry is added only
        /// partly, through GetCodeEnoughPrice, either split into detail codes or as the single key.
        /// A code with no room left is skipped without a message.
        /// </summary>
        private void AddCurrentListForCustomer()
        {
            DataGridViewRow objrow = new DataGridViewRow();
            int currentRowPlus = 0;
            bool blnEnough = false;
            int qty;
            // qty is the multiplier for the amount in the single-row paths. It is also what
            // decides whether a rejected plain price is split into detail codes.
            qty = D3Utility.GetQty(txtCode.Text);
            string mykey = txtCode.Text;
            string myval = txtPrice.Text;
            // findpos > 0 means a slash that is not the first character. A price beginning with
            // '/' goes to the plain-price branch, where parsing the whole text as a number throws.
            int findpos = myval.IndexOf('/');
            if (findpos > 0)
            {
                string forward = myval.Substring(0, findpos);
                string backward = myval.Substring(findpos + 1);
                string[] codes;
                string keyR = mykey + "R";
                // The detail codes come from the key with "R" appended, so the key itself is
                // expected to be among them.
                codes = D3Utility.GetDetail(keyR);
                foreach (string strCode in codes)
                {
                    double bal = 0;
                    // With key "123" and price "100/50", the detail code equal to "123" is asked
                    // for 100 and every other detail code for 50, each cut down by
                    // GetCodeEnoughPrice.
                    if (strCode == mykey)
                    {
                        bal = GetCodeEnoughPrice(strCode, double.Parse(forward), false);
                    }
                    else
                    {
                        bal = GetCodeEnoughPrice(strCode, double.Parse(backward), false);
                    }
                    // A balance of 0 means the code has less than one minimum unit of room, so no
                    // row is added for it.
                    if (bal > 0)
                    {
                        dgvCurrent.Rows.Add();
                        currentRowPlus = dgvCurrent.Rows.Count;
                        objrow = dgvCurrent.Rows[currentRowPlus - 1];
                        int evenodd;
                        // The row colour comes from the 1-based row count. Odd rows get the green
                        // shade and even rows the lighter one, so the third row takes the first
                        // colour.
                        evenodd = currentRowPlus % 2;
                        if (evenodd == 1)
                        {
                            objrow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                        }
                        else
                        {
                            objrow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                        }
                        // The serial number is the new row count, so it stays 1-based as long as
                        // rows are only appended or are renumbered after removal.
                        objrow.Cells["colCurrentSrNo"].Value = currentRowPlus;
                        objrow.Cells["colCurrentCode"].Value = strCode;
                        // In this path the description cell holds the code itself rather than a
                        // looked-up description.
                        objrow.Cells["colCurrentCodeDesc"].Value = strCode;
                        // Price and amount are both the capped balance with no quantity factor,
                        // because each row stands for a single detail code.
                        objrow.Cells["colCurrentPrice"].Value = bal;
                        objrow.Cells["colCurrentAmount"].Value = bal;
                        objrow.Cells["colCurrentCommission"].Value = customer.Commission;
                        objrow.Cells["colCurrentFactor"].Value = customer.Factor;
                        objrow.Cells["colCurrentAction"].Value = "X";
                    }
                }
            }
            else
            {
                // CheckCodePriceIsEnough checks that the full price fits the remaining room of the
                // code, or of every detail code for a multi-code entry.
                if (CheckCodePriceIsEnough())
                {
                    dgvCurrent.Rows.Add();
                    currentRowPlus = dgvCurrent.Rows.Count;
                    objrow = dgvCurrent.Rows[currentRowPlus - 1];
                    int evenodd;
                    evenodd = currentRowPlus % 2;
                    if (evenodd == 1)
                    {
                        objrow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                    }
                    else
                    {
                        objrow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                    }
                    objrow.Cells["colCurrentSrNo"].Value = currentRowPlus;
                    objrow.Cells["colCurrentCode"].Value = txtCode.Text;
                    objrow.Cells["colCurrentCodeDesc"].Value = D3Utility.GetDesc(txtCode.Text);
                    objrow.Cells["colCurrentPrice"].Value = txtPrice.Text;
                    // The amount is qty times the price parsed as an integer: qty 6 and price 100
                    // give 600.
                    objrow.Cells["colCurrentAmount"].Value = qty * int.Parse(txtPrice.Text);
                    objrow.Cells["colCurrentCommission"].Value = customer.Commission;
                    objrow.Cells["colCurrentFactor"].Value = customer.Factor;
                    objrow.Cells["colCurrentAction"].Value = "X";
                    // The correct sound plays only when the whole entry was accepted. A partly
                    // accepted entry plays the over sound instead.
                    Sounds.PlayCorrect();
                }
                else
                {
                    // For a rejected multi-code entry, each detail code is capped on its own, so
                    // some detail codes may get a row and others none. The description cell is not
                    // filled in this path.
                    if (qty > 1)
                    {
                        string[] codes = D3Utility.GetDetail(txtCode.Text);
                        foreach (string strCode in codes)
                        {
                            blnEnough = false;
                            double bal = 0;
                            bal = GetCodeEnoughPrice(strCode, double.Parse(txtPrice.Text), blnEnough);
                            if (bal > 0)
                            {
                                dgvCurrent.Rows.Add();
                                currentRowPlus = dgvCurrent.Rows.Count;
                                objrow = dgvCurrent.Rows[currentRowPlus - 1];
                                int evenodd;
                                evenodd = currentRowPlus % 2;
                                if (evenodd == 1)
                                {
                                    objrow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                                }
                                else
                                {
                                    objrow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                                }
                                objrow.Cells["colCurrentSrNo"].Value = currentRowPlus;
                                objrow.Cells["colCurrentCode"].Value = strCode;
                                objrow.Cells["colCurrentPrice"].Value = bal;
                                objrow.Cells["colCurrentAmount"].Value = bal;
                                objrow.Cells["colCurrentCommission"].Value = customer.Commission;
                                objrow.Cells["colCurrentFactor"].Value = customer.Factor;
                                objrow.Cells["colCurrentAction"].Value = "X";
                            }
                        }
                    }
                    else
                    {
                        // For a rejected single code, the key is added with the capped price when
                        // any room remains.
                        double bal =GetCodeEnoughPrice(mykey, double.Parse(txtPrice.Text),false);
                        if (bal > 0)
                        {
                            dgvCurrent.Rows.Add();
                            currentRowPlus = dgvCurrent.Rows.Count;
                            objrow = dgvCurrent.Rows[currentRowPlus - 1];
                            int evenodd;
                            evenodd = currentRowPlus % 2;
                            if (evenodd == 1)
                            {
                                objrow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                            }
                            else
                            {
                                objrow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                            }
                            objrow.Cells["colCurrentSrNo"].Value = currentRowPlus;
                            objrow.Cells["colCurrentCode"].Value = txtCode.Text;
                            objrow.Cells["colCurrentPrice"].Value = bal;
                            // The amount is the capped price times qty. The price cell holds the
                            // capped value, which is what later GetSumAmountCurrentList(code)
                            // calls add up.
                            objrow.Cells["colCurrentAmount"].Value = qty* bal;
                            objrow.Cells["colCurrentCommission"].Value = customer.Commission;
                            objrow.Cells["colCurrentFactor"].Value = customer.Factor;
                            objrow.Cells["colCurrentAction"].Value = "X";
                        }
                    }
                    // The over sound plays for every rejected entry, even when some rows were
                    // still added.
                    Sounds.PlayOver();
                }
            }
            // This scrolls the grid just enough to show the last row. With an empty grid the index
            // is -1, which EnsureVisibleRow ignores.
            EnsureVisibleRow(dgvCurrent, dgvCurrent.Rows.Count - 1);
            dgvCurrent.Refresh();
        }

        /// <summary>
        /// Returns how much of myPrice may still be placed on one code. Agents use the customer's
        /// minimum unit and other users use their own. If the limit field is non-zero, the room
        /// left is limit minus the ledger amount minus the current-list prices. Less than one unit
        /// gives 0. Otherwise the room is rounded down to a whole number of units, unless the
        /// user's unit exceeds the global unit, and the smaller of that and myPrice is returned.
        /// </summary>
        private double GetCodeEnoughPrice(string code, double myPrice,bool includeHot=false)
        {
            double returnprice = 0;
            string returnaction = "";
            double limitunit = 1;

            double useruint = User.UserUnit;
            double globalunit = Globals.UNIT;
            double UserResidueKT = 0;

            // The minimum unit decides both the "no balance" threshold and the step that the room
            // is rounded down to.
            if (User.UserType == UserType.Agent)
            {
                limitunit = customer.CustomerMBA;
            }
            else
            {
                limitunit = User.UserMinUnit;
            }
            double currentamount = 0;
            double purchaseAmount = 0;
            double currentListAmount = 0;
            double futurelimit = 0;
            // This is the amount in the first dgvLedger row whose code matches, or 0 if none does.
            purchaseAmount = GetSalesAmount(code);
            // This adds the prices of current rows whose code, or any of whose detail codes,
            // matches this code.
            currentListAmount = GetSumAmountCurrentList(code);

            if (limit != 0)
            {
                // Example: a limit of 1000, 300 in the ledger and 150 already listed leave 550 of
                // room.
                futurelimit = limit - purchaseAmount - currentListAmount;
                if (futurelimit < limitunit)
                {
                    // balance is not enough
                    returnprice = 0;
                }
                else
                {
                    // has balance
                    if (useruint > globalunit)
                    {
                        UserResidueKT = 0;

                    }
                    else
                    {
                        // Example: 550 of room with a unit of 100 leaves a residue of 50, so at
                        // most 500 can be placed.
                        UserResidueKT = futurelimit % limitunit;
                    }

                    double limitwithoutKT = futurelimit - UserResidueKT;
                    // Continuing the example, a request of 800 is cut to 500, while a request of
                    // 200 is returned unchanged.
                    if (limitwithoutKT < myPrice)
                    {
                        returnprice = limitwithoutKT;
                    }
                    else
                    {
                        returnprice = myPrice;
                    }
                }
            }
            else  // no limitaion for customer
            {
                // With no limit, the only rule is that the price must reach one minimum unit.
                if (myPrice < limitunit)
                {
                    returnprice = 0;
                }
                else
                {
                    returnprice = myPrice;
                }
            }
            return returnprice;
        }

        /// <summary>
        /// Returns false as soon as any checked code lacks room for the full price. A slash price
        /// must fit both its forward and backward parts on every code. With the limit field at 0
        /// the result stays true. The room rules are the same as in GetCodeEnoughPrice: the ledger
        /// amount and current-list prices are subtracted, and the room is rounded down to whole
        /// units.
        /// </summary>
        private bool CheckCodePriceIsEnough()
        {
            bool checkenough = true;
            double currentamount = 0;
            string code = txtCode.Text;
            string mykey = txtCode.Text;
            int qty = D3Utility.GetQty(code);
            string myval = txtPrice.Text;
            int findpos = myval.IndexOf('/');
            double forward = 0;
            double backward = 0;
            if (findpos > 0)
            {
                forward = double.Parse(myval.Substring(0, findpos));
                backward = double.Parse(myval.Substring(findpos + 1));
                // For a slash price the quantity is taken from the code with "R" appended. The
                // detail list below still comes from the plain code.
                qty = D3Utility.GetQty(txtCode.Text + "R");
            }
            else
            {
                // A plain price is used for both parts, so the single comparison below covers both
                // kinds of entry.
                forward = double.Parse(txtPrice.Text);
                backward = double.Parse(txtPrice.Text);
            }

            string action = "";
            double limitunit = Globals.MBA;
            double useruint = User.UserUnit;
            double globalunit = Globals.UNIT;
            double UserResidueKT = 0;
            if (User.UserType == UserType.Agent)
            {
                limitunit = customer.CustomerMBA;
            }
            else
            {
                limitunit = User.UserMinUnit;
            }
            double purchaseAmount = 0;

            double currentListAmount = 0;
            double futurelimit = 0;
            double userd2per = 100;
            double userd2per1 = User.UserD2Per;
            if (userd2per1 > 0)
            {
                userd2per = userd2per1;
            }
            if (qty > 1)
            {
                // Each detail code is checked against its own ledger and current-list amounts. The
                // loop stops at the first code without room.
                string[] codes = D3Utility.GetDetail(code);
                foreach (string strCode in codes)
                {
                    purchaseAmount = GetSalesAmount(strCode);
                    currentListAmount = GetSumAmountCurrentList(strCode);
                    if (limit != 0)
                    {
                        futurelimit = limit - purchaseAmount - currentListAmount;
                        if (futurelimit < limitunit)
                        {
                            checkenough = false;
                            break;
                        }
                        else
                        {
                            if (useruint > globalunit)
                            {
                                UserResidueKT = 0;
                            }
                            else
                            {
                                UserResidueKT = futurelimit % limitunit;
                            }
                            double limitwithoutKT = futurelimit - UserResidueKT;
                            // This needs room for the larger part. With 500 of room, "300/600"
                            // fails, while "300/400" passes.
                            if (limitwithoutKT < forward || limitwithoutKT < backward)
                            {
                                checkenough = false;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                purchaseAmount = GetSalesAmount(code);
                currentListAmount = GetSumAmountCurrentList(code);

                if (limit != 0)
                {
                    futurelimit = limit - purchaseAmount - currentListAmount;

                    // Less than one minimum unit left rejects the entry, whatever the price.
                    if (futurelimit < limitunit)
                    {
                        checkenough = false;
                        // balance is not enough
                    }
                    else
                    {
                        if (useruint > globalunit)
                        {
                            UserResidueKT = 0;
                        }
                        else
                        {
                            UserResidueKT = futurelimit % limitunit;
                        }
                        double limitwithoutKT = futurelimit - UserResidueKT;

                        if (limitwithoutKT < forward || limitwithoutKT < backward)
                        {
                            checkenough = false;
                        }
                    }
                }
            }

            return checkenough;
        }

        /// <summary>
        /// Adds up the price cells, not the amount cells, of dgvCurrent rows that touch this code.
        /// For a multi-code argument, every row is scanned once per detail code. A row counts for a
        /// detail code if its own code equals it, or if its detail list contains it. So a row
        /// sharing two detail codes with the argument is counted twice. Every row must have a code
        /// and a numeric price, or ToString or double.Parse throws.
        /// </summary>
        private double GetSumAmountCurrentList(string code)
        {
            double retAmount = 0;
            int currentqty = D3Utility.GetQty(code);
            string rowccode;
            if (currentqty > 1)
            {
                string[] codes = D3Utility.GetDetail(code);
                foreach (string strCode in codes)
                {
                    foreach (DataGridViewRow objrow in dgvCurrent.Rows)
                    {
                        // Multi-code rows are matched through their detail list and single-code
                        // rows by exact string equality.
                        rowccode = objrow.Cells["colCurrentCode"].Value.ToString();
                        int rowqty = D3Utility.GetQty(rowccode);
                        if (rowqty > 1)
                        {
                            string[] rowcodes = D3Utility.GetDetail(rowccode);
                            if (SearchCode(rowcodes, strCode))
                            {
                                double amount = double.Parse(objrow.Cells["colCurrentPrice"].Value.ToString());
                                retAmount = retAmount + amount;
                            }
                        }
                        else
                        {
                            if (rowccode == strCode)
                            {
                                double amount = double.Parse(objrow.Cells["colCurrentPrice"].Value.ToString());
                                retAmount = retAmount + amount;
                            }
                        }

                    }
                }
            }
            else
            {
                // For a single code, each row counts once: either its code equals the argument or
                // its detail list contains it.
                foreach (DataGridViewRow objrow in dgvCurrent.Rows)
                {
                    rowccode = objrow.Cells["colCurrentCode"].Value.ToString();
                    int rowqty = D3Utility.GetQty(rowccode);
                    if (rowqty > 1)
                    {
                        string[] rowcodes = D3Utility.GetDetail(rowccode);
                        if (SearchCode(rowcodes, code))
                        {
                            double amount = double.Parse(objrow.Cells["colCurrentPrice"].Value.ToString());
                            retAmount = retAmount + amount;
                        }
                    }
                    else
                    {
                        if (rowccode == code)
                        {
                            double amount = double.Parse(objrow.Cells["colCurrentPrice"].Value.ToString());
                            retAmount = retAmount + amount;
                        }
                    }
                }
            }

            return retAmount;
        }
        /// <summary>
        /// This is a linear, case-sensitive exact match that returns at the first hit. An empty
        /// array gives false.
        /// </summary>
        private bool SearchCode(string[] codes, string code)
        {
            bool retBool = false;
            foreach (string code1 in codes)
            {
                if (code1 == code)
                {
                    return true;
                }
            }
            return retBool;
        }

        /// <summary>
        /// Appends a darker subtotal row to dgvLst for one ref no. The row count of the group goes
        /// into the price column and the group's summed amount into the amount column.
        /// </summary>
        private void AddLstGridRefNoTotalRow(string refno,int qty,double amount)
        {
            DataGridViewRow objrow = new DataGridViewRow();
            dgvLst.Rows.Add();
            int currentRowPlus = 0;
            currentRowPlus = dgvLst.Rows.Count;
            objrow = dgvLst.Rows[currentRowPlus - 1];
            objrow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(95, 180, 110);
            objrow.Cells["colLstRefNo"].Value = refno;
            objrow.Cells["colLstCode"].Value = "Total : ";
             objrow.Cells["colLstPrice"].Value = qty;
            objrow.Cells["colLstAmount"].Value = amount;
        }
        /// <summary>
        /// Posts the user id, the code filter, the period and the tuser id as JSON. The reply is
        /// read as a list of rows and rebuilt into dgvLst. A subtotal row is inserted whenever the
        /// ref no changes, or when the ref no stays the same but the user name changes. The grand
        /// total goes to txtLstTotal. Any exception, including an HTTP error status, is shown in a
        /// message box and leaves the grid as it was.
        /// </summary>
        private async Task LoadSalesListForCustomer()
        {
            try
            {
                int user = int.Parse(cboLstCustomer.SelectedValue.ToString());
                JObject parameter = JObject.FromObject(new
                {
                    user_unkid = User.Userunkid,
                    code = txtLstCode.Text,
                    period = period,
                    tuser = User.UserTUserunkid,

                });
                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d2/getListForCustomerForAn";
                // The Accept header is changed on the shared client's default headers, so it
                // applies to every later request made with Globals.httpClient.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // A non-success status throws here and goes straight to the catch block.
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    // An empty reply body leaves the grid untouched.
                    if (resp.ToString() != "")
                    {
                        List<LstGridDetail> lstGridDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<List<LstGridDetail>>(resp);
                        

                        if (lstGridDetails.Count > 0)
                        {
                            // The grid is hidden while it is cleared and refilled, and shown again
                            // once all rows and subtotals are in.
                            dgvLst.Visible = false;
                            dgvLst.Rows.Clear();
                            int index = 0;
                            double Amt = 0;
                            int Qty = 0;
                            double TAmt = 0;
                            int TQty = 0;
                            int i = 0;
                            int rem = 0;
                            string refno = "";
                            string prevrefno = "";
                            string username = "";
                            string prevusername = "";
                            foreach (LstGridDetail row in lstGridDetails)
                            {
                                // index is the position within the current group and resets to 1
                                // after each subtotal. i runs over the whole list and sets the
                                // alternating colour through rem.
                                index += 1;
                                i += 1;
                                rem = i % 2;
                                refno = row.refno;
                                username= row.username;
                                // The first row never triggers a subtotal, because prevrefno is
                                // still empty. Rows (R1,a), (R1,a), (R2,a) give a subtotal of 2
                                // rows for R1 just before the R2 row.
                                if (refno != prevrefno && prevrefno != "")
                                {
                                    AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                                    Qty = 0;
                                    Amt = 0;
                                    index = 1;
                                }
                                else if (refno == prevrefno & username != prevusername)
                                {
                                    AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                                    Qty = 0;
                                    Amt = 0;
                                    index = 1;
                                }
                                // The previous values are updated before the row is added, so the
                                // next iteration compares against this row.
                                prevusername = row.username;
                                prevrefno = row.refno;

                                AddLstGridRow(row, rem, index);
                                // Amounts are summed from adminamount, while the quantities count
                                // rows.
                                TAmt += row.adminamount;
                                TQty += 1;
                                Amt += row.adminamount;
                                Qty += 1;
                            }

                           

                            // The last group has no following row to trigger its subtotal, so it
                            // is added after the loop.
                            AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                            // "#,##0" adds thousands separators and rounds away decimals:
                            // 1234567.6 is shown as "1,234,568".
                            txtLstTotal.Text = TAmt.ToString("#,##0");
                            dgvLst.Visible = true;
                        }
                        else
                        {
                            // An empty list clears the grid instead of keeping old rows.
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
        private void cmdLstRefresh_Click(object sender, EventArgs e)
        {
            // This starts LoadSalesList without awaiting it, so the handler returns at once and
            // nothing here sees any failure.
            Task task = LoadSalesList();
        }

        private void txtPrice_Enter(object sender, EventArgs e)
        {
            // The placeholder text "Price" is cleared on focus, so it is never parsed as a price.
            if (txtPrice.Text == "Price")
            {
                txtPrice.Text = "";
            }
            // The price box is only usable while the code box is.
            txtPrice.Enabled = txtCode.Enabled;
            txtPrice.SelectAll();
        }
        /// <summary>
        /// Saves only after CheckPrice passes. CheckPrice returns false only for a non-numeric
        /// price or one that fails the minimum-amount rule. The code box is locked, and SaveIt is
        /// started without awaiting unless flagsave is already set.
        /// </summary>
        private void SaveToCurrentList()
        {
            if (CheckPrice())
            {
                txtCode.Enabled = false;
                if (!flagsave)
                {
                    Task task = SaveIt();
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
        /// Decides whether a slash price is allowed for the entered code. A 3-character code passes
        /// only if its characters are not all the same and its first two are numeric, so "112"
        /// passes while "111" and "ab1" fail. A 4-character code fails. Codes of any other length,
        /// and prices without a slash, pass.
        /// </summary>
        bool CheckPriceValidCode()
        {
            bool returnbool = true;
            string mykey = txtCode.Text;
            string myval = txtPrice.Text;
            int findpos = myval.IndexOf('/');
            if (findpos > 0)
            {
                if (mykey.Length == 3)
                {
                    string first = mykey.Substring(0, 1);
                    string second = mykey.Substring(1, 1);
                    string third = mykey.Substring(2, 1);
                    if (first == second && first == third)
                    {
                        returnbool = false;
                    }
                    else if (General.IsNumeric(mykey.Substring(0, 2)))
                    {
                        returnbool = true;
                    }
                    else
                    {
                        returnbool = false;
                    }
                }
                else if (mykey.Length == 4)
                {
                    returnbool = false;
                }
            }
            else
            {
                returnbool = true;
            }
            return returnbool;
        }
        /// <summary>
        /// Checks that the price, or both slash parts, reach the customer's minimum and are exact
        /// multiples of it. If the customer unit is below the global unit, the minimum is MBA times
        /// global/customer rounded to 4 places: global 100, customer 50 and MBA 100 give 200. Equal
        /// units give MBA, and a larger customer unit gives 1. With a minimum of 200, a price of
        /// 400 passes and 500 fails.
        /// </summary>
        bool CheckMinAmount()
        {
            double minamount = Globals.MBA;
            string myprice = txtPrice.Text;
            double globalunit = Globals.UNIT;
            double useru = (customer.CustomerUnit);
            double balanceunit = Math.Round(useru / globalunit, 4);
            double minunit = minamount;
            if (useru < globalunit)
            {
                balanceunit = Math.Round(globalunit / useru, 4);
                minunit = (minamount) * balanceunit;
            }
            else if (useru == globalunit)
            {
                minunit = (minamount);
            }
            else
            {
                minunit = 1;
            }

            int findpos = myprice.IndexOf('/');
            if (findpos < 0)
            {
                double currentprice;
                // TryParse makes non-numeric text fail the check rather than throw.
                if (!double.TryParse(txtPrice.Text, out currentprice))
                {
                    return false;
                }
                if (currentprice >= minunit)
                {
                    double remain1 = currentprice % minunit;
                    if (remain1 == 0)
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
                double forward;
                double backward;
                // A leading slash leaves an empty forward part, which fails TryParse, so the check
                // returns false.
                if (!double.TryParse(myprice.Substring(0, findpos), out forward) || !double.TryParse(myprice.Substring(findpos + 1), out backward))
                {
                    return false;
                }
                if (forward >= minunit && backward >= minunit)
                {
                    double remain1 = forward % minunit;
                    double remain2 = backward % minunit;
                    if (remain1 == 0 && remain2 == 0)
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
        /// Compares the total the entry would cost with AvalBalance; a total equal to the balance
        /// passes. A plain price is multiplied by the code's quantity, with 0 treated as 1. A slash
        /// price counts the forward part once and the backward part for each remaining code of the
        /// "R" expansion: "100/50" with qty 6 costs 100 + 5×50 = 350. Both parts must be numeric,
        /// or double.Parse throws.
        /// </summary>
        bool CheckAvalAmount()
        {
            string myval = txtPrice.Text;
            int findpos = myval.IndexOf('/');
            if (findpos < 0)
            {
                int qty = D3Utility.GetQty(txtCode.Text);
                if (qty == 0)
                {
                    qty = 1;
                }
                double reqAmount = double.Parse(txtPrice.Text) * qty;
                if (reqAmount > AvalBalance)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                double forward = double.Parse(myval.Substring(0, findpos));
                double backward = double.Parse(myval.Substring(findpos + 1));
                int qty = D3Utility.GetQty(txtCode.Text + "R");
                double reqAmount = forward + ((qty - 1) * backward);
                if (reqAmount > AvalBalance)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// Fails only when the minimum-amount check fails or the price is not numeric. It plays the
        /// incorrect sound only in the first case. When Globals.D32LIMIT is 0 it accepts at once.
        /// Otherwise it adds the price to the ledger amount and only picks the sound: over the
        /// limit still returns true, with the over sound. Example: limit 1000, ledger 900, price
        /// 200 gives 1100, so the over sound plays.
        /// </summary>
        bool CheckPrice()
        {
            if (!CheckMinAmount())
            {
                Sounds.PlayIncorrect();
                return false;
            }

            double customerlimit = Globals.D32LIMIT;
            if (customerlimit == 0)
            {
                Sounds.PlayCorrect();
                return true;
            }
            string code = txtCode.Text;
            double previouslimit = GetSalesAmount(code);
            string price = txtPrice.Text;
            int findpos = price.IndexOf('/');
            if (findpos < 0)
            {
                if (General.IsNumeric(price))
                {
                    double nextamount = double.Parse(txtPrice.Text);
                    int qty = D3Utility.GetQty(code);
                    if (qty == 1)
                    {
                        double currentlimit = previouslimit + (nextamount);
                        if (customerlimit >= currentlimit)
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
                        // Each detail code's own ledger amount is tested with the full price. The
                        // first one over the limit plays the over sound and ends the check.
                        string[] codes = D3Utility.GetDetail(code);
                        foreach (string strCode in codes)
                        {
                            double previouslimit1 = GetSalesAmount(strCode);
                            double currentlimit = previouslimit1 + nextamount;
                            if (customerlimit < currentlimit)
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
                    return false;
                }
            }
            else
            {
                string forward = price.Substring(0, findpos);
                string backward = price.Substring(findpos + 1);
                if (General.IsNumeric(forward) && General.IsNumeric(backward))
                {
                    // Both slash parts are tested against the ledger amount of the entered code
                    // only.
                    double currentlimit1 = previouslimit + double.Parse(forward);
                    double currentlimit2 = previouslimit + double.Parse(backward);
                    if (customerlimit >= currentlimit1 && customerlimit >= currentlimit2)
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
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the amount of the first ledger row with an exactly matching code, or 0 if there
        /// is none. Matching rows are not summed. Amounts are parsed row by row until the match, so
        /// every row up to it must hold a numeric amount.
        /// </summary>
        double GetSalesAmount(string code)
        {
            double amount = 0;
            foreach (DataGridViewRow objrow in dgvLedger.Rows)
            {
                var rowccode = objrow.Cells["colLedgerCode"].Value.ToString();
                var rowamount = double.Parse(objrow.Cells["colLedgerAmount"].Value.ToString());
                if (rowccode == code)
                {
                    amount = rowamount;
                    break;
                }
            }

            return amount;
        }
        /// <summary>
        /// Sums the amount cells, not the price cells, of all current rows. As a side effect, for
        /// debit users or users with a credit limit it sets AvalBalance to CusAvalBalance minus
        /// that sum and shows it. Example: 5000 available and 1200 listed gives AvalBalance 3800
        /// and "Limit : 3,800". For other users the label is cleared and AvalBalance is left as it
        /// was.
        /// </summary>
        double GetSumAmountCurrentList()
        {
            double amount = 0;
            foreach (DataGridViewRow objrow in dgvCurrent.Rows)
            {
                double rowiamount = double.Parse(objrow.Cells["colCurrentAmount"].Value.ToString());

                amount = amount + rowiamount;

            }
            if (User.DebitUser == 1 || User.UserCreditLimit != 0)
            {
                AvalBalance = CusAvalBalance - amount;
                lblBalance.Text = "Limit : " + AvalBalance.ToString("#,##0");
            }
            else
            {
                lblBalance.Text = "";
            }

            return amount;
        }
        /// <summary>
        /// Scrolls the least amount needed to bring a row into view, and ignores out-of-range
        /// indexes. With rows 10 to 17 fully shown, asking for row 20 makes row 13 the first
        /// displayed row. Asking for row 5 makes row 5 the first.
        /// </summary>
        private static void EnsureVisibleRow(DataGridView view, int rowToShow)
        {
            if (rowToShow >= 0 && rowToShow < view.RowCount)
            {
                int countVisible = view.DisplayedRowCount(false);
                int firstVisible = view.FirstDisplayedScrollingRowIndex;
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

        private void button3_Click(object sender, EventArgs e)
        {
            // Batch saving starts only when there are rows to save. The task is not awaited.
            if (dgvCurrent.Rows.Count > 0)
            {
                Task task = SaveByBatch();
            }
        }

        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void cmdPrintVoucher_Click(object sender, EventArgs e)
        {

        }
        #region timer - count down

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick replaces the label with the remaining time. The last tick also removes the
            // entry tab.
            lblCountDownTimer.Text = CoundDownTimer();

        }
        /// <summary>
        /// Measures the time to PeriodEndTime from the current time converted to the named Windows
        /// time zone. FindSystemTimeZoneById throws if that zone is not installed. Days show only
        /// when positive, and negative or zero parts show as "00". One day, 2 hours and 5 minutes
        /// give "01 Days :02 : 05 : 00". When every part is zero or less, the entry tab is removed,
        /// the timer stops and an empty string is returned.
        /// </summary>
        private string CoundDownTimer()
        {
            DateTime time = System.TimeZoneInfo.ConvertTime(DateTime.Now, System.TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time"));

            TimeSpan leftTime = PeriodEndTime.Subtract(time);
            int fDays = leftTime.Days;
            int fHours = leftTime.Hours;
            int fMinutes = leftTime.Minutes;
            int fSeconds = leftTime.Seconds;
            string sDays = "";
            string sHours = "00";
            string sMinutes = "00";
            string sSeconds = "00";
            if (fDays > 0)
            {
                sDays = fDays.ToString("00") + " Days :";
            }
            if (fHours > 0)
            {
                sHours = fHours.ToString("00");
            }
            if (fMinutes > 0)
            {
                sMinutes = fMinutes.ToString("00");
            }
            if (fSeconds > 0)
            {
                sSeconds = fSeconds.ToString("00");
            }
            string txtHour = "";
            txtHour = sDays + sHours + " : " + sMinutes + " : " + sSeconds;//return left time ("hour: minute")
            // An exact zero span counts as finished too, so the tab is removed at the end time
            // itself.
            if (fDays <= 0 && fHours <= 0 && fMinutes <= 0 && fSeconds <= 0)
            {
                tabControl1.TabPages.Remove(tabEntry);
                timer1.Enabled = false;
                txtHour = "";
            }
            return txtHour;
        }
        private void TimeOutFunction()
        {
            // This locks out new entries in the same way as the end of the countdown: the entry
            // tab is removed and the timer stopped.
            tabControl1.TabPages.Remove(tabEntry);
            timer1.Enabled = false;
        }
        /// <summary>
        /// Reads three integer flags from the period data. Each flag equal to 1 shows its own fixed
        /// notice and locks entry. The checks are independent, so two set flags give two message
        /// boxes and two lockouts. Each key must be present and hold an integer, or the parse
        /// fails.
        /// </summary>
        private void CheckPeriodData(JObject data)
        {
            int period_status = 0;
            int period_suspend = 0;
            int period_isover = 0;
            period_status = int.Parse(data["PeriodStatus"].ToString());
            period_suspend = int.Parse(data["PeriodSuspend"].ToString());
            period_isover = int.Parse(data["PeriodIsOver"].ToString());
            string strMsg = "";
            string strHeader = "";
            strHeader = "အကြောင်းကြားစာ";
            if (period_isover == 1)
            {
                strMsg = "လုပ်ငန်းချိန်ကျော်လွန်သွားပါသဖြင့် ဆက်ထိုး၍ မရတော့ပါ။" + Environment.NewLine;
                strMsg += "လုပ္ငန္းခ်ိန္ေက်ာ္လြန္သြားပါသျဖင့္ ဆက္ထိုး၍ မရေတာ့ပါ။";
                MessageBox.Show(strMsg, strHeader);
                TimeOutFunction();
            }
            if (period_suspend == 1)
            {
                strMsg = "ပြုပြင်စရာများရှိပါသဖြင့် လုပ်ငန်းခဏရပ်ထားပါသည်။ လက်တလောတွင် ထိုး၍မရနိုင်သေးပါ။ ကျေးဇူးတင်ပါသည်။" + Environment.NewLine;
                strMsg += "ျပဳျပင္စရာမ်ားရွိပါသျဖင့္ လုပ္ငန္းခဏရပ္ထားပါသည္။ လက္တေလာတြင္ ထိုး၍မရနိုင္ေသးပါ။ ေက်းဇူးတင္ပါသည္။";
                MessageBox.Show(strMsg, strHeader);
                TimeOutFunction();
            }
            if (period_status == 1)
            {
                strMsg = "လုပ်ငန်းပိတ်သိမ်းပြီးဖြစ်ပါသဖြင့် ထိုး၍မရနိုင်တော့ပါ။ ကျေးဇူးတင်ပါသည်။" + Environment.NewLine;
                strMsg += "လုပ္ငန္းပိတ္သိမ္းျပီးျဖစ္ပါသျဖင့္ ထိုး၍မရနိုင္ေတာ့ပါ။ ေက်းဇူးတင္ပါသည္။";
                MessageBox.Show(strMsg, strHeader);
                TimeOutFunction();
            }
        }

        #endregion
        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {
            Task task = LoadAdminLists();
        }

        private void dgvCurrent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the action column removes rows. A click on any other cell is ignored.
            if (e.ColumnIndex == dgvCurrent.Columns["colCurrentAction"].Index)
            {
                // Rows with an empty code are kept. After a removal the serial numbers and the
                // total are rebuilt, and the total call also updates AvalBalance.
                if (dgvCurrent.Rows[e.RowIndex].Cells["colCurrentCode"].Value.ToString() != "")
                {
                    dgvCurrent.Rows.RemoveAt(e.RowIndex);
                    AddSrNoInCurrentList();
                    txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,##0");
                    dgvCurrent.Refresh();
                }
            }
        }

        /// <summary>
        /// Renumbers every row from 1, so serial numbers stay gap-free after a row is removed.
        /// </summary>
        private void AddSrNoInCurrentList()
        {
            int i = 0;
            foreach (DataGridViewRow objrow in dgvCurrent.Rows)
            {

                i = i + 1;
                objrow.Cells["colCurrentSrNo"].Value = i;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            frmHot frm3DHot = new frmHot();
            frm3DHot.ShowDialog(4,1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            frmShortcut f3D = new frmShortcut();
            f3D.Show();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // The SMS input opens only when a member is chosen instead of the placeholder text. An
            // empty result adds nothing.
            if (cboCustomer.Text != "Select Member")
            {
                frmSMSInput frmSMSInput = new frmSMSInput();
                string smsdata = frmSMSInput.ShowDialog(cboCustomer.Text,4);
                if (smsdata != "")
                {
                    PrepareSMS(smsdata);
                }
            }
        }
        /// <summary>
        /// Parses pasted text into current rows. Only the text between the first and second '#' is
        /// used, so input with fewer than two '#' makes Substring throw. Each line is read as
        /// "description-amount". The description is turned into a code, and the amount must be an
        /// integer. Lines without '-', with a bad amount or with an invalid code are skipped. Any
        /// part after a second '-' is ignored. Example: "#X-100\nY-abc#" can add X with price 100
        /// and skips Y.
        /// </summary>
        private void PrepareSMS(string smsdata)
        {
            string bodyData = smsdata;
            string mydata1 = bodyData.Substring(bodyData.IndexOf('#') + 1);
            string mydata = mydata1.Substring(0, mydata1.IndexOf('#')).ToString();
            string[] myLines = mydata.Split('\n');
            string key = "";
            int value = 0;
            foreach (string line in myLines)
            {
                string [] data = line.Split('-');
                if (data.Count() >1)
                {
                    key = D3Utility.GetCodeFromMMDesc(data[0].Trim());
                    // A trailing '\r' from CRLF text is accepted here, since int.TryParse allows
                    // trailing whitespace.
                    if (!int.TryParse(data[1], out value))
                    {
                        continue;
                    }
                    if (D3Utility.CheckValidCode(key))
                    {
                        DataGridViewRow objrow = new DataGridViewRow();
                        dgvCurrent.Rows.Add();
                        int currentRowPlus = 0;
                        currentRowPlus = dgvCurrent.Rows.Count;
                        objrow = dgvCurrent.Rows[currentRowPlus - 1];
                        int qty = D3Utility.GetQty(key);
                        objrow.Cells["colCurrentSrNo"].Value = currentRowPlus;
                        objrow.Cells["colCurrentCode"].Value = key;
                        objrow.Cells["colCurrentCodeDesc"].Value = D3Utility.GetDesc(key);
                        objrow.Cells["colCurrentPrice"].Value = value;
                        // The price is the parsed value, and the amount is that value times the
                        // code's quantity, matching the plain-price path of
                        // AddCurrentListForCustomer.
                        objrow.Cells["colCurrentAmount"].Value = qty * value;
                        objrow.Cells["colCurrentCommission"].Value = customer.Commission;
                        objrow.Cells["colCurrentFactor"].Value = customer.Factor;
                        objrow.Cells["colCurrentAction"].Value = "X";
                    }
                }
            }
            dgvCurrent.Refresh();
            // The total is recomputed after all lines are added, which also refreshes AvalBalance.
            txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,##0");
            dgvCurrent.Visible = true;
        }
        private void button7_Click(object sender, EventArgs e)
        {
            // The selected list customer must be a positive id before the send dialog opens. A
            // missing selection makes the parse throw.
            int user = int.Parse(cboLstCustomer.SelectedValue.ToString());
            if (user > 0) { 
            // The user list is serialized and parsed back, so the dialog gets a JArray copy built
            // from it.
            JArray data = JArray.Parse(Newtonsoft.Json.JsonConvert.SerializeObject(comboSMSUsers));
            frmSMSSend frmSMSSend = new frmSMSSend();
            frmSMSSend.ShowDialog(data, period, 4, 0,user, Globals.httpClient);
            }
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            JArray data = JArray.Parse(Newtonsoft.Json.JsonConvert.SerializeObject(comboSMSUsers));
            frmReprintVoucher frmReprintVoucher = new frmReprintVoucher();
            int usertunkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
            frmReprintVoucher.ShowDialog(data, period, 4, usertunkid, lblTitle.Text,0,Globals.httpClient);
        }

        private void button5_Click(object sender, EventArgs e)
        {
        }

        private void txtLimit_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtLimit_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter commits the limit box. Other keys just edit the text.
            if (e.KeyCode == Keys.Enter)
            {
                UpdateLimit();               
            }
        }

        private void dgvHot_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvLst_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void dgvLst_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void frm3D2SalesAgent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
            {
                // The F9 key reuses the batch-save button handler. That handler does not read its
                // arguments, so null is fine.
                button3_Click(null, null);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any tab after the first reloads the sales list without awaiting it. Returning to the
            // first tab puts the focus on the customer box for agents only.
            if (tabControl1.SelectedIndex > 0)
            {
                LoadSalesList();
            }
            else
            {
                if (User.UserType == UserType.Agent)
                {
                    cboCustomer.Focus();
                }
            }

        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            Task task = LoadAdminLists();
        }

        private void cboCustomer_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the customer box shows that customer's information.
            if (e.KeyCode == Keys.Enter)
            {
                ShowCustomerInfo();
            }
        }

        private void btnBook_Click(object sender, EventArgs e)
        {
            // A positive customer id is required. The ledger input dialog is modal, so
            // LoadAdminLists runs only after it closes.
            int user = int.Parse(cboCustomer.SelectedValue.ToString());
            if (user > 0)
            {
                JArray data = JArray.Parse(Newtonsoft.Json.JsonConvert.SerializeObject(comboLstUsers));
                frm3DLedgerInput frmLedgerInput = new frm3DLedgerInput();
                frmLedgerInput.ShowDialog(data, period, 4, user, lblTitle.Text, customer);
                 LoadAdminLists();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // This follows the usual Windows Forms pattern: components are released only when
            // disposing from code, and the base form is always disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
