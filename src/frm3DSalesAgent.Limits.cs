/*
 * Handles this form's buttons, key presses and grid events, and checks how much of an entered
 * price a code may take under the sales limits. GetCodeEnoughPrice and CheckCodePriceIsEnough
 * share one decision path. A code found in the dgvBlock grid is refused outright. A code found in
 * the dgvHot grid is checked against the hot allowance from GetHotAvalAmount. Any other code is
 * checked against the limit field minus GetSalesAmount and minus the prices already queued in
 * dgvCurrent. Codes for which D3Utility.GetQty returns more than 1 are expanded with
 * D3Utility.GetDetail and checked detail by detail, and results are rounded down to a multiple of
 * the minimum unit unless User.UserUnit exceeds Globals.UNIT.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace jalbeRix
{
    public partial class frm3DSalesAgent : Form
    {
        /// <summary>
        /// comboSMSUsers is serialized to JSON and parsed back, so frmReprintVoucher gets a JArray
        /// copy instead of the live object. cboLstCustomer must have a selected value that prints
        /// as an integer, or int.Parse throws before the dialog opens.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            JArray jdata = JArray.Parse(JsonConvert.SerializeObject(comboSMSUsers));
            frmReprintVoucher frm = new frmReprintVoucher();
            int customerUnkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
            frm.ShowDialog(jdata, period, dimension, customerUnkid, lblTitle.Text, 0, Globals.httpClient);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // dimension is assigned before Show, so the cover form has it when it first loads;
            // Show is modeless, so this form stays usable.
            frmD2SalesCover frm = new frmD2SalesCover();
            frm.dimension = dimension;
            frm.Show();
        }

        private void txtLimit_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtLimit_KeyDown(object sender, KeyEventArgs e)
        {
            // UpdateLimit is started but not awaited: the key handler returns at once, and any
            // exception stays inside the returned Task.
            if (e.KeyCode == Keys.Enter)
            {
                Task res = UpdateLimit();
            }
        }

        private void dgvHot_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void button8_Click(object sender, EventArgs e)
        {
            // The form opens only when User.UserD32Access is exactly 1; any other value does
            // nothing and shows no message.
            if (User.UserD32Access == 1)
            {
                frm3D2SalesAgentV2 frm = new frm3D2SalesAgentV2();
                frm.Show();
            }
        }

        private void button9_Click(object sender, EventArgs e)
        {
            // Same gate on User.UserD33Access, but this form opens modally, so the caller waits
            // until it closes.
            if(User.UserD33Access == 1)
            {
                frm3D3SalesAgent frm = new frm3D3SalesAgent();
                frm.ShowDialog();
            }
        }

        private void cmdSMSLedger_Click(object sender, EventArgs e)
        {
            frmSMSLedger frm = new frmSMSLedger();
            // The SMS text is built from the current rows of dgvLedger with an empty second
            // argument, and the dialog is shown modally with mode 2.
            frm.ShowDialog(General.PrepareSMSForLedger(dgvLedger, "", "Ledger"), 2, "Ledger SMS");
        }

        private void dgvLst_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Editing is allowed only when Globals.CanEditTransaction is 1. The RowIndex check
            // skips clicks on the header row, whose index is -1.
            if (Globals.CanEditTransaction == 1)
            {
                if (e.RowIndex >= 0)
                {
                    // Every listed cell in the clicked row must hold a value: ToString on a null
                    // cell throws, and both unkid cells must parse as integers.
                    int customerUnkid = int.Parse(dgvLst.Rows[e.RowIndex].Cells["colLstUserUnkid"].Value.ToString());
                    string Rowid = dgvLst.Rows[e.RowIndex].Cells["colLstRowid"].Value.ToString();
                    string RefNo = dgvLst.Rows[e.RowIndex].Cells["colLstRefNo"].Value.ToString();
                    string Date = dgvLst.Rows[e.RowIndex].Cells["colLstDate"].Value.ToString();
                    string Agent = dgvLst.Rows[e.RowIndex].Cells["colLstAgent"].Value.ToString();
                    int AgentUnkid = int.Parse(dgvLst.Rows[e.RowIndex].Cells["colLstAgentUnkid"].Value.ToString());
                    frmEditNew frm = new frmEditNew();
                    frm.ShowDialog(RefNo, period, dimension, customerUnkid, Agent, Date, Rowid, UserListData, AgentUnkid, 0);
                    // The reload starts only after the modal edit dialog closes, so the list shows
                    // any change made there; it is not awaited.
                    Task t1 = LoadSalesList();
                }
            }
            
        }

        private void dgvLst_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void frm3DSalesAgent_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F9)
            {
                // The click handler is called with null sender and args, so button3_Click must not
                // read them.
                button3_Click(null, null);
            }
        }

        private void txtLstCode_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                // Enter runs the same refresh as the refresh button, again with null arguments.
                cmdLstRefresh_Click(null, null);
            }
        }

        private void txtLstCode_TextChanged(object sender, EventArgs e)
        {

        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any tab after the first reloads the sales list without awaiting it; returning to the
            // first tab only moves focus to the customer box.
            if (tabControl1.SelectedIndex > 0)
            {
                Task res = LoadSalesList();
            }
            else
            {
                cboCustomer.Focus();
            }
        }

        /// <summary>
        /// Sums colCurrentPrice over dgvCurrent rows that hold the given code. A row with a single
        /// code matches by exact string equality, and a multi-code row matches when its detail list
        /// contains the code. For a multi code, the whole grid is scanned once per detail, so a row
        /// matching two details adds its price twice. For example, details {A, B} and a row whose
        /// details contain both, priced 10, contribute 20. Every row needs a code and a price that
        /// double.Parse accepts.
        /// </summary>
        private double GetSumAmountCurrentList(string code)
        {
            double sumAmount = 0;
            int codeQty = D3Utility.GetQty(code);
            string codeInrow = "";
            
            if (codeQty > 1) {
                string[] arrCode = D3Utility.GetDetail(code);
                foreach (string item in arrCode)
                {
                    foreach (DataGridViewRow row in dgvCurrent.Rows)
                    {
                        codeInrow = row.Cells["colCurrentCode"].Value.ToString();
                        int codeQtyInrow = D3Utility.GetQty(codeInrow);
                        if (codeQtyInrow > 1)
                        {
                            string[] arrCodeInrow = D3Utility.GetDetail(codeInrow);
                            if(SearchCode(arrCodeInrow, item))
                            {
                                double priceInrow = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                                sumAmount += priceInrow;
                            }
                        }
                        else
                        {
                            if (codeInrow == item)
                            {
                                double priceInrow = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                                sumAmount += priceInrow;
                            }
                        }
                            
                    }
                }
            }
            else { 
            
                // A single code takes the same row tests, with the code itself as the only detail.
                foreach (DataGridViewRow row in dgvCurrent.Rows)
                {
                    codeInrow = row.Cells["colCurrentCode"].Value.ToString();
                    int codeQtyInrow = D3Utility.GetQty(codeInrow);
                    if (codeQtyInrow > 1)
                    {
                        string[] arrCodeInrow = D3Utility.GetDetail(codeInrow);
                        if (SearchCode(arrCodeInrow, code))
                        {
                            double priceInrow = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                            sumAmount += priceInrow;
                        }
                    }
                    else
                    {
                        if (codeInrow == code)
                        {
                            double priceInrow = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                            sumAmount += priceInrow;
                        }
                    }
                            
                }
            }

            return sumAmount;
        }

        /// <summary>
        /// Linear exact-match scan that returns true at the first hit; an empty array or no match
        /// returns false.
        /// </summary>
        private bool SearchCode(string[] codes, string code)
        {
            bool isFound = false;
            foreach(string item in codes)
            {
                if(item == code)
                {
                    return true;
                }
            }
            return isFound;
        }

        /// <summary>
        /// A single code is hot when any dgvHot row equals it. A multi code is hot when any one of
        /// its details is hot. The break only leaves the inner row loop, but once the flag is true
        /// it is never reset, so the result stays true.
        /// </summary>
        private bool CheckInHotCodes(string code)
        {
            bool isInHotCodes = false;
            int codeLen = D3Utility.GetQty(code);
            if (codeLen == 1)
            {
                foreach (DataGridViewRow row in dgvHot.Rows)
                {
                    string hot = row.Cells["colHotCode"].Value.ToString();
                    if (hot == code)
                    {
                        isInHotCodes = true;
                        break;
                    }
                }
            }
            else
            {
                string[] arrCode = D3Utility.GetDetail(code);
                
                foreach (string item in arrCode)
                {
                    foreach (DataGridViewRow row in dgvHot.Rows)
                    {
                        string hot = row.Cells["colHotCode"].Value.ToString();
                        if (hot == item)
                        {
                            isInHotCodes = true;
                            break;
                        }
                    }
                }
            }
            return isInHotCodes;
        }

        /// <summary>
        /// Same test as CheckInHotCodes, run against the colBlockCode column of dgvBlock.
        /// </summary>
        private bool CheckInBlockCodes(string code)
        {
            bool isInBlockCodes = false;
            int codeLen = D3Utility.GetQty(code);
            if (codeLen == 1)
            {
                foreach (DataGridViewRow row in dgvBlock.Rows)
                {
                    string block = row.Cells["colBlockCode"].Value.ToString();
                    if (block == code)
                    {
                        isInBlockCodes = true;
                        break;
                    }
                }
            }
            else
            {
                string[] arrCode = D3Utility.GetDetail(code);
                foreach (string item in arrCode)
                {
                    foreach (DataGridViewRow row in dgvBlock.Rows)
                    {
                        string block = row.Cells["colBlockCode"].Value.ToString();
                        if (block == item)
                        {
                            isInBlockCodes = true;
                            break;
                        }
                    }
                }
            }
            return isInBlockCodes;
        }

        /// <summary>
        /// Returns the part of myPrice that can be accepted for code. A blocked code gives 0. A hot
        /// code gives the smaller of myPrice and the hot allowance minus what dgvCurrent already
        /// holds; that difference is not floored, so it can be negative. Passing includeHot as
        /// false skips the hot test, so even hot codes use the plain limit calculation.
        /// </summary>
        private double GetCodeEnoughPrice(string code, double myPrice, bool includeHot = true)
        {
            double codeEnoughPrice = 0;
            string mPrice = txtPrice.Text;
            
            string sCode = "";
            double _MBA = 1;
            double myunit = User.UserUnit;
            double g_unit = Globals.UNIT;
            double modMin = 0;
            // An agent uses the selected customer's CustomerMBA as the minimum amount; every other
            // user type uses User.UserMinUnit.
            if(User.UserType == UserType.Agent)
            {
                _MBA = customer.CustomerMBA;
            }
            else
            {
                _MBA = User.UserMinUnit;
            }
            double hotAval = 0;
            double salesAmount = 0;
            double currentAmnt = 0;
            double aval = 0;
            if (CheckInBlockCodes(code))
            {
                codeEnoughPrice = 0;
            }
            else
            {
                if (includeHot)
                {
                    if (CheckInHotCodes(code))
                    {
                        double hotAvalAmount = GetHotAvalAmount(code);
                        currentAmnt = GetSumAmountCurrentList(code);
                        hotAval = hotAvalAmount - currentAmnt;
                        if (hotAval < myPrice)
                            codeEnoughPrice = hotAval;
                        else
                            codeEnoughPrice = myPrice;
                    }
                    else
                    {
                        salesAmount = GetSalesAmount(code);
                        currentAmnt = GetSumAmountCurrentList(code);
                        // A limit of 0 means no cap: the price is accepted whole if it reaches the
                        // minimum amount, otherwise it is refused.
                        if (limit != 0)
                        {
                            // Example: limit 1000, sales 300, current 150 and minimum 100 give
                            // aval 550 and remainder 50, so lastPrice is 500. A price of 600 is
                            // cut to 500, and a price of 200 passes unchanged.
                            aval = limit - salesAmount - currentAmnt;
                            if (aval < _MBA)
                                codeEnoughPrice = 0;
                            else
                            {
                                // When the user's unit exceeds the global unit, no rounding down
                                // to a multiple of the minimum amount is done.
                                if (myunit > g_unit)
                                {
                                    modMin = 0;
                                }
                                else
                                {
                                    modMin = aval % _MBA;
                                }
                                double lastPrice = aval - modMin;
                                if (lastPrice < myPrice)
                                    codeEnoughPrice = lastPrice;
                                else
                                    codeEnoughPrice = myPrice;
                            }
                        }
                        else
                        {
                            if (myPrice < _MBA)
                                codeEnoughPrice = 0;
                            else
                                codeEnoughPrice = myPrice;
                        }
                    }
                }
                else
                {
                    // Same limit arithmetic as the non-hot branch above, used when hot codes are
                    // not to be given their own allowance.
                    salesAmount = GetSalesAmount(code);
                    currentAmnt = GetSumAmountCurrentList(code);
                    if (limit != 0)
                    {
                        aval = limit - salesAmount - currentAmnt;
                        if (aval < _MBA)
                            codeEnoughPrice = 0;
                        else
                        {
                            if (myunit > g_unit)
                            {
                                modMin = 0;
                            }
                            else
                            {
                                modMin = aval % _MBA;
                            }
                            double lastPrice = aval - modMin;
                            if (lastPrice < myPrice)
                                codeEnoughPrice = lastPrice;
                            else
                                codeEnoughPrice = myPrice;
                        }
                    }
                    else
                    {
                        if (myPrice < _MBA)
                            codeEnoughPrice = 0;
                        else
                            codeEnoughPrice = myPrice;
                    }
                }
            }
            return codeEnoughPrice;
        }

        /// <summary>
        /// Totals colLedgerAmount over dgvLedger rows whose code is not hot. A multi-code row with
        /// any hot detail counts as hot and is left out entirely.
        /// </summary>
        private double GetSalesAmountWithoutHot()
        {
            double totalAmount = 0;
            foreach(DataGridViewRow row in dgvLedger.Rows) 
            {
                string code = row.Cells["colLedgerCode"].Value.ToString();
                if (!CheckInHotCodes(code))
                {
                    double amount = double.Parse(row.Cells["colLedgerAmount"].Value.ToString());
                    totalAmount += amount;
                }
            }
            return totalAmount;
        }

        /// <summary>
        /// Returns the amount of the first ledger row whose code equals code exactly, or 0 when
        /// none does. Each row's amount is parsed before its code is compared, so an unparsable
        /// amount in any earlier row throws.
        /// </summary>
        private double GetHotAmount(string code)
        {
            double hotAmount = 0;
            foreach (DataGridViewRow row in dgvLedger.Rows)
            {
                string codeRow = row.Cells["colLedgerCode"].Value.ToString();
                double amountRow = double.Parse(row.Cells["colLedgerAmount"].Value.ToString());
                if (codeRow == code)
                {
                    hotAmount = amountRow;
                    break;
                }
            }
            return hotAmount;
        }

        /// <summary>
        /// Works out how much more may be sold on a hot code from the ledger and the current list.
        /// It does not subtract this code's queued prices from dgvCurrent; both callers do that
        /// themselves with GetSumAmountCurrentList.
        /// </summary>
        private double GetHotAvalAmount(string code)
        {
            double hotAmount = GetHotAmount(code);
            double salesAmountWithoutHot = GetSalesAmountWithoutHot();
            double currentSalesAmountWithoutHot = GetCurrentSalesAmountWithoutHot();
            // A UserD3Per of zero or less falls back to 100, which also keeps the division below
            // away from zero.
            double _D3Per = User.UserD3Per > 0 ? User.UserD3Per : 100;
            double _D3Break = User.UserD3HotBreak;
            double totalAmnt = 0;
            double hotAval = 0;
            double modMin = 0;
            double hotAvalAmount = 0;
            // This Globals.MBA starting value is always replaced by one of the two branches below.
            double _MBA = Globals.MBA;
            double myunit = User.UserUnit;
            double g_unit = Globals.UNIT;

            if (User.UserType == UserType.Agent)
            {
               
                _MBA = customer.CustomerMBA;

            }
            else
            {
                _MBA = User.UserMinUnit;
            }

            // The percentage rule applies when no break is set or the hot amount has already
            // reached it. Otherwise the allowance is simply the break minus the hot amount; for
            // example, break 500 and hot 200 leave 300.
            if (_D3Break == 0 || _D3Break <= hotAmount)
            {
                // Example: non-hot ledger 8000 plus non-hot current 2000 divided by 100 gives 100.
                // Hot amount 30 leaves 70, and with a minimum of 20 the remainder 10 is removed,
                // giving 60. Math.Round with zero digits rounds midpoints to even, so 2.5 becomes
                // 2.
                totalAmnt = Math.Round((salesAmountWithoutHot + currentSalesAmountWithoutHot) / _D3Per, 0);
                hotAval = totalAmnt - hotAmount;

                // An allowance below the minimum amount is treated as nothing left.
                if (hotAval < _MBA)
                {
                    hotAvalAmount = 0;
                }
                else
                {
                    if (myunit > g_unit)
                    {
                        modMin = 0;
                    }
                    else
                    {
                        modMin = hotAval % _MBA;
                    }
                    hotAvalAmount = hotAval - modMin;
                    
                }
            }
            else
            {
                hotAval = _D3Break - hotAmount;
                if (hotAval < _MBA)
                {
                    hotAvalAmount = 0;
                }
                else
                {
                    if (myunit > g_unit)
                    {
                        modMin = 0;
                    }
                    else
                    {
                        modMin = hotAval % _MBA;
                    }
                    hotAvalAmount = hotAval - modMin;
                    
                }
               
            }
            return hotAvalAmount;
        }

        /// <summary>
        /// Totals dgvCurrent prices that are not on hot codes. A multi-code row adds its full price
        /// once for each non-hot detail, so a row with three details, one of them hot, adds its
        /// price twice.
        /// </summary>
        private double GetCurrentSalesAmountWithoutHot()
        {
            double totalAmount = 0;
            foreach(DataGridViewRow row in dgvCurrent.Rows)
            {
                string code = row.Cells["colCurrentCode"].Value.ToString();
                int codeQty = D3Utility.GetQty(code);
                if (codeQty > 1)
                {
                    string[] arrCode = D3Utility.GetDetail(code);
                    foreach (string item in arrCode)
                    {
                        if (!CheckInHotCodes(item))
                        {
                            double amount = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                            totalAmount += amount;
                        }
                    }
                }
                else
                {
                    if (!CheckInHotCodes(code))
                    {
                        double amount = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                        totalAmount += amount;
                    }
                }
                
            }
            return totalAmount;
        }


        /// <summary>
        /// Checks the code in txtCode against the price in txtPrice and returns false when the
        /// allowance cannot cover it. Unlike GetCodeEnoughPrice, it only answers yes or no and does
        /// not cut the price down. A non-hot code under a zero limit is never refused here, and no
        /// minimum-amount test is made on the price itself.
        /// </summary>
        private bool CheckCodePriceIsEnough()
        {
            bool isEnough = true;
            double lastPrice = 0;
            string txtCodes = txtCode.Text;
            string code = txtCode.Text;
            int codeQty = D3Utility.GetQty(txtCodes);
            string txtPrices = txtPrice.Text;
            // A price written as near/far, with the slash after at least one character, is split
            // into two amounts. Without a slash, both amounts are the same number. Any part that
            // is not a number makes double.Parse throw.
            int ind = txtPrices.IndexOf("/");
            double myNear = 0;
            double myFar = 0;
            if (ind > 0)
            {
                myNear = double.Parse(txtPrices.Substring(0, ind));
                myFar = double.Parse(txtPrices.Substring(ind + 1));
                // With a slash, the quantity is taken from the code with "R" appended. The detail
                // expansion below still uses the plain code, so which branch runs depends on what
                // D3Utility.GetQty returns for that form.
                codeQty = D3Utility.GetQty(txtCode.Text + "R");
            }
            else
            {
                myNear = double.Parse(txtPrice.Text);
                myFar = double.Parse(txtPrice.Text);
            }
            string sCode = "";
            double _MBA = Globals.MBA;
            double myunit = User.UserUnit;
            double g_unit = Globals.UNIT;
            double modMin = 0;
            if (User.UserType == UserType.Agent)
            {
                _MBA = customer.CustomerMBA;
            }
            else
            {
                _MBA = User.UserMinUnit;
            }
            double hotAval = 0;
            double salesAmount = 0;
            double currentAmnt = 0;
            double aval = 0;
            double cmBAPer = 100;
            double _D3Per = User.UserD3Per;
            // cmBAPer stays 100 unless the user has a positive UserD3Per. Below, it is compared
            // with codeQty to decide whether hot codes get their hot allowance.
            if(_D3Per > 0)
            {
                cmBAPer = _D3Per;
            }
            if(CheckInBlockCodes(code))
            {
                isEnough = false;
            }
            else
            {
                if(codeQty > 1)
                {
                    string[] arrCode = D3Utility.GetDetail(code);
                    foreach(string detail in arrCode)
                    {
                        // Details get the hot-aware check only while codeQty is below cmBAPer.
                        // When codeQty is cmBAPer or higher, the else branch checks every detail
                        // against the plain limit, even hot ones.
                        if(codeQty > 1 && codeQty < cmBAPer)
                        {
                            if (CheckInHotCodes(detail))
                            {
                                double hotAvalAmount = GetHotAvalAmount(detail);
                                currentAmnt = GetSumAmountCurrentList(detail);
                                hotAval = hotAvalAmount - currentAmnt;
                                // The price must fit both near and far, so in effect the larger of
                                // the two is compared; the first failing detail ends the loop.
                                if (hotAval < myNear || hotAval < myFar)
                                {
                                    isEnough = false;
                                    break;
                                }
                                    
                            }
                            else
                            {
                                salesAmount = GetSalesAmount(detail);
                                currentAmnt = GetSumAmountCurrentList(detail);
                                if (limit != 0)
                                {
                                    aval = limit - salesAmount - currentAmnt;
                                    if (aval < _MBA)
                                    {
                                        isEnough = false;
                                        break;
                                    }
                                        
                                    else
                                    {
                                        if (myunit > g_unit)
                                        {
                                            modMin = 0;
                                        }
                                        else
                                        {
                                            modMin = aval % _MBA;
                                        }
                                        lastPrice = aval - modMin;
                                        // Example: aval 550 with a minimum of 100 gives lastPrice
                                        // 500, so 300/400 passes and 300/600 fails.
                                        if (lastPrice < myNear || lastPrice < myFar)
                                        {
                                            isEnough = false;
                                            break;
                                        }

                                    }
                                }
                            }
                        }
                        else
                        {
                            salesAmount = GetSalesAmount(detail);
                            currentAmnt = GetSumAmountCurrentList(detail);

                            if (limit != 0)
                            {
                                aval = limit - salesAmount - currentAmnt;
                                if (aval < _MBA)
                                {
                                    isEnough = false;
                                    break;
                                }
                                else
                                {
                                    if (myunit > g_unit)
                                    {
                                        modMin = 0;
                                    }
                                    else
                                    {
                                        modMin = aval % _MBA;
                                    }
                                    lastPrice = aval - modMin;
                                    if (lastPrice < myNear || lastPrice < myFar)
                                    {
                                        isEnough = false;
                                        break;
                                    }


                                }
                            }
                        }
                        
                    }
                }
                else
                {
                    // A single code runs the same hot and limit tests once, with no loop to break
                    // out of.
                    if (CheckInHotCodes(code))
                    {
                        double hotAvalAmount = GetHotAvalAmount(code);
                        currentAmnt = GetSumAmountCurrentList(code);
                        hotAval = hotAvalAmount - currentAmnt;
                        if (hotAval < myNear || hotAval < myFar)
                            isEnough = false;
                    }
                    else
                    {
                        salesAmount = GetSalesAmount(code);
                        currentAmnt = GetSumAmountCurrentList(code);
                        if (limit != 0)
                        {
                            aval = limit - salesAmount - currentAmnt;
                            if (aval < _MBA)
                                isEnough = false;
                            else
                            {
                                if (myunit > g_unit)
                                {
                                    modMin = 0;
                                }
                                else
                                {
                                    modMin = aval % _MBA;
                                }
                                lastPrice = aval - modMin;
                                if (lastPrice < myNear || lastPrice < myFar)
                                    isEnough = false;
                            }
                        }
                    }
                }
            }
            
            return isEnough;
        }

        private void cboCustomer_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                // Enter in the customer box shows that customer's details.
                ShowCustomerInfo();
            }
        }

        private void cmdBlock_Click(object sender, EventArgs e)
        {
            frmBlock frm = new frmBlock();
            // The block dialog is modal, so the admin lists are reloaded only after it closes; the
            // reload is not awaited.
            frm.ShowDialog(dimension, 1);
            Task t = LoadAdminLists();
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            // The reference number is cleared before the form is reset, so the next save starts as
            // a new entry; loading the initial data is started without awaiting it.
            RefNo = "";
            ClearForNewSave();
            Task t1 = GetInitFormData();
        } 

        protected override void Dispose(bool disposing)
        {
            // Follows the designer's dispose pattern: the components container is released only on
            // an explicit dispose, and the base Form always runs its own disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
