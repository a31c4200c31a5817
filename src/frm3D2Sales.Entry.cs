/*
 * Drives keyed sales entry for one period: the customer list and the current period come from the
 * server as JSON over the shared HttpClient, the operator keys code and price pairs into
 * dgvCurrent, and the whole grid is posted as one batch. Load starts LoadComboCustomerForAdmin and
 * GetPeriodInfo without awaiting either. GetPeriodInfo decides from the period times whether the
 * entry tab stays, then starts LoadAdminLists to fill the ledger grid. Picking a customer fills
 * the shared customer object from UserListData, and AddCurrentList and SaveByBatch read it. After
 * a save the entry area is cleared, a voucher may be printed and the ledger is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using jalbeRix.Dataset;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    public partial class frm3D2Sales : Form
    {
        /// <summary>
        /// Sent to the server both when asking for the current period and with every batch save.
        /// </summary>
        private const int dimension = 4;
        /// <summary>
        /// Filled by GetPeriodInfo from the server response; PeriodStartTime and PeriodAdminEndTime
        /// together with PeriodStatus decide whether the entry tab is kept.
        /// </summary>
        private DateTime PeriodStartTime, PeriodEndTime, PeriodAdminEndTime, PeriodStartDate, PeriodEndDate;
        /// <summary>
        /// Raw user rows from LoadComboCustomerForAdmin. GetCustomerData, checkIsAgent and both
        /// agent combo loaders scan it by unkid or Tuserunkid, so until that load finishes those
        /// lookups match nothing.
        /// </summary>
        private JArray UserListData = new JArray();
        /// <summary>
        /// Bound to cboCustomer for entry.
        /// </summary>
        private List<ComboUser> comboUsers;
        /// <summary>
        /// Bound to cboLstCustomer on the list tab.
        /// </summary>
        private List<ComboUser> comboLstUsers;
        /// <summary>
        /// Copy of the list users without the "All Agent" row.
        /// </summary>
        private List<ComboUser> comboSMSUsers;
        private int period = 0;
        private string perioddesc = "";
        /// <summary>
        /// Sent as the record id in SaveByBatch; ClearForNewSave puts it back to 0.
        /// </summary>
        private int unkid = 0;
        private string periodtype = "";
        private int flagsave = 0;
        /// <summary>
        /// While true, cboCustomer_SelectedIndexChanged ignores selection changes, so binding a
        /// DataSource does not load a customer. Load sets it; LoadComboCustomerForAdmin and
        /// GetCustomerData clear it.
        /// </summary>
        private bool IsLoading = false;
        /// <summary>
        /// Shared customer state: filled by GetCustomerData and read by AddCurrentList,
        /// CheckMinAmount, SaveByBatch and ShowCustomerInfo.
        /// </summary>
        private Customer customer = new Customer();
        /// <summary>
        /// CheckAvalAmount compares each entry's total with AvalBalance.
        /// </summary>
        private double AvalBalance = 0, CusBalance = 0, CusAvalBalance = 0;
        private int PeriodStatus = 0;
        private bool isb4OperationTime = false;
        private bool isOperationTime = false;
        /// <summary>
        /// Read by LoadAdminLists after a ledger reload; when either flag is set the SMS view opens
        /// once and both flags are cleared.
        /// </summary>
        private bool IsPrepareForSMS = false;
        private bool IsPrepareForOverSMS = false;
        private frm3DLedger frm3dledger;
        private frm3DLedgerNew frm3dledgernew;
        /// <summary>
        /// GetPeriodInfo enables it only when the current time falls inside the open entry window.
        /// </summary>
        private Timer timer1;

        public frm3D2Sales()
        {
            InitializeComponent();
        }

        private void AddCurrentList()
        {
            // This new row is thrown away; the reference is replaced by the row the grid actually
            // added.
            DataGridViewRow row = new DataGridViewRow();
            dgvCurrent.Rows.Add();
            int rowincrement = 0;
            // The count taken after the add is the 1-based serial of the new row, and its parity
            // picks the band colour: odd rows get the first colour.
            rowincrement = dgvCurrent.Rows.Count;
            row = dgvCurrent.Rows[rowincrement - 1];

            double mainunit = Globals.UNIT;
            double agentunit = (double)customer.CustomerUnit;

            // Scales the typed price from the main unit to the customer's unit. For example UNIT
            // 100 and CustomerUnit 10 give mul 10, so a typed 500 is stored as 5000.
            double mul = (mainunit / agentunit);
            int r = (rowincrement % 2);
            if (r == 1)
            {
                row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
            }
            else
            {
                row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
            }



            // A code whose quantity comes back as 0 is still counted as one item.
            int qty = Math.Max(1, D3Utility.GetQty(txtCode.Text));


            double cusprice = double.Parse(txtPrice.Text) * mul;
            // For example qty 3 at a scaled price of 5000 gives 15000.
            double amt = qty * cusprice;


            row.Cells["colCurrentSrNo"].Value = rowincrement;
            row.Cells["colCurrentCode"].Value = txtCode.Text;
            // Price and amount are kept as text rounded to whole numbers with group separators;
            // SaveByBatch reads them back with double.Parse, which accepts the separators.
            row.Cells["colCurrentPrice"].Value = cusprice.ToString("#,##0");
            row.Cells["colCurrentAmount"].Value = amt.ToString("#,##0");
            // Rates are copied from customer when the row is added; UpdateCommissionInCurrentList
            // rewrites them on every row when another customer is loaded.
            row.Cells["colCurrentCommission"].Value = customer.Commission;
            row.Cells["colCurrentFactor"].Value = customer.Factor;
            row.Cells["colCurrentAction"].Value = "X";
            
            EnsureVisibleRow(dgvCurrent, dgvCurrent.Rows.Count - 1);
            dgvCurrent.Refresh();
        }

        /// <summary>
        /// Appends a subtotal row for one reference group: the label goes in the code column, the
        /// item count in the price column and the summed amount in the amount column. Its darker
        /// colour sets it apart from the banded detail rows.
        /// </summary>
        private void AddLstGridRefNoTotalRow(string refno,int qty,double amount)
        {

            DataGridViewRow row = new DataGridViewRow();
            dgvLst.Rows.Add();
            int rno = 0;
            rno = dgvLst.Rows.Count;
            row = dgvLst.Rows[rno - 1];
            row.DefaultCellStyle.BackColor = Color.FromArgb(95, 180, 110);

            row.Cells["colLstRefNo"].Value = refno;
            row.Cells["colLstCode"].Value = "Total : ";
            row.Cells["colLstPrice"].Value = qty;
            row.Cells["colLstAmount"].Value = amount;

        }

        /// <summary>
        /// r is the caller's running parity (1 means odd) and picks the band colour; i is the
        /// serial inside the current reference group, which LoadSalesList resets to 1 when a new
        /// group starts.
        /// </summary>
        private void AddLstGridRow(LstGridDetail rowdata, int r, int i)
        {
            DataGridViewRow row = new DataGridViewRow();
            dgvLst.Rows.Add();
            int rno = 0;
            rno = dgvLst.Rows.Count;
            row = dgvLst.Rows[rno - 1];
            if (r == 1)
            {
                row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
            }
            else
            {
                row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
            }
            row.Cells["colLstSrNo"].Value = i;
            row.Cells["colLstRefNo"].Value = rowdata.refno;
            row.Cells["colLstCode"].Value = rowdata.code;
            row.Cells["colLstPrice"].Value = rowdata.adminprice;
            row.Cells["colLstAmount"].Value = rowdata.adminamount;
            row.Cells["colLstAgent"].Value = rowdata.username;
            row.Cells["colLstDate"].Value = rowdata.transdate;
            row.Cells["colLstCommission"].Value = rowdata.commission;
            row.Cells["colLstFactor"].Value = rowdata.factor;
            // The id columns are carried on each row with the displayed values.
            row.Cells["colLstUnkid"].Value = rowdata.unkid;
            row.Cells["colLstUserUnkid"].Value = rowdata.userunkid;
            row.Cells["colLstRowid"].Value = rowdata.rowid;
            row.Cells["colLstCreatedBy"].Value = rowdata.createdby;
        }

        /// <summary>
        /// Returns true only when the entry's total is strictly below AvalBalance, so a total equal
        /// to the balance counts as over. The price is either a plain number or "first/rest".
        /// </summary>
        private bool CheckAvalAmount()
        {
            string pri = txtPrice.Text;
            int spos = 0;
            spos = pri.IndexOf('/');

            if(spos < 0)
            {
                int qty = D3Utility.GetQty(txtCode.Text);
                // A code whose quantity comes back as 0 is treated as one item.
                if(qty == 0)
                {
                    qty = 1;
                }
                double sumamt = double.Parse(txtPrice.Text) * qty;

                if (sumamt >= AvalBalance)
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
                // In the slash form the first part prices the first item and the second part
                // prices each further item.
                double pri1 = double.Parse(pri.Substring(0, spos));
                double pri2 = double.Parse(pri.Substring(spos + 1));

                int qty = D3Utility.GetQty(txtCode.Text +"R");
                // For example "500/100" with a quantity of 6 gives 500 + 5 × 100 = 1000.
                double sumamt = pri1 + ((qty-1) * pri2);
                if (sumamt >= AvalBalance)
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
        /// Accepts a price when it reaches the minimum and is a whole multiple of the step pmul.
        /// When the customer's unit is not above the main unit the minimum is MBA and the step is
        /// 1, so any whole number from MBA upward passes. Otherwise both minimum and step are
        /// agentunit / mainunit: with UNIT 10 and CustomerUnit 50 the step is 5, so 25 passes and
        /// 27 or 3 fail.
        /// </summary>
        private bool CheckMinAmount()
        {
            
            double MBA = Globals.MBA;
            string Price = txtPrice.Text;
            double mainunit = Globals.UNIT;
            double agentunit = (double)customer.CustomerUnit;
            
            double pmul = 1;
            // Both branches below overwrite this starting value.
            double minunit = ((double)MBA) * pmul;
            if (agentunit <= mainunit)
            {
                minunit = MBA * pmul;
            }
            else
            {
                pmul = agentunit / mainunit;
                minunit = pmul;
            }
            
            int spos = 0;
            spos = Price.IndexOf('/');
            
            if (spos < 0)
            {
                double prc = double.Parse(txtPrice.Text);
                // A negative plain price is accepted at once, without the minimum or step checks.
                if (prc < 0)
                {
                    return true;
                }
                else
                {
                    if (prc >= minunit)
                    {
                        double mod = prc % pmul;
                        if (mod == 0)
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
                double prc1 = double.Parse(Price.Substring(0, spos));
                double prc2 = double.Parse(Price.Substring(spos + 1));
                // In the slash form both parts must each reach the minimum and be multiples of the
                // step.
                if (prc1 >= minunit && prc2 >= minunit)
                {
                    double mod1 = prc1 % pmul;
                    double mod2 = prc2 % pmul;
                    if (mod1 == 0 && mod2 == 0)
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
        /// Limits which codes may use the "first/rest" price form. A two-character code passes only
        /// when its two characters differ and it is numeric; any three-character code is refused;
        /// other lengths pass. For example "12" with "500/100" passes, while "11" or "123" fails.
        /// Because the check is spos &gt; 0, a price that begins with '/' is handled as a plain
        /// price and passes.
        /// </summary>
        private bool CheckPriceValidCode()
        {
            string code = txtCode.Text;
            string amt = txtPrice.Text;
            bool ret = true;
            int spos = amt.IndexOf('/');
            if (spos > 0)
            {
                if(code.Length == 2)
                {
                    string fn = code.Substring(0, 1);
                    string sn = code.Substring(1, 1);

                    if (fn == sn)
                    {
                        ret = false;
                    }
                    else if (General.IsNumeric(code.Substring(0, 2)))
                    {
                        ret = true;
                    } 
                    else
                    {
                        ret = false;
                    }
                }
                else if(code.Length == 3)
                {
                    ret = false;
                }
                 
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Puts the placeholders "Code" and "Price" back; txtPriceFocus and txtPrice_Enter look for
        /// the "Price" text to empty the box. The customer combo keeps its selection and only takes
        /// focus.
        /// </summary>
        private void ClearForNewSave()
        {
            lblUserUnit.Text = "";
            lblBalance.Text = "";
            txtCode.Text = "Code";
            txtCode.Enabled = false;
            txtPrice.Enabled = false;
            txtPrice.Text = "Price";
            unkid = 0;
            dgvCurrent.Rows.Clear();
            cboCustomer.Focus();
            cboCustomer.SelectAll();
        }

        /// <summary>
        /// Resets customer, then copies every field from the UserListData row whose unkid matches.
        /// When no row matches, the fields stay at their reset values and SendSMS 0 leaves the SMS
        /// box unchecked.
        /// </summary>
        private void GetCustomerData(int unkid)
        {
           
            int cunkid = 0;
            InitCustomer();
            foreach (JObject row in UserListData)
            {
                cunkid =int.Parse( row["unkid"].ToString());
                if (cunkid == unkid)
                {
                    customer.Commission = double.Parse(row["D32Commission"].ToString());
                    customer.Factor = double.Parse(row["D32Factor"].ToString());
                    // When the global OpenBreak flag is 1 the customer's limit is forced to 0
                    // instead of being read from the row.
                    if(Globals.OpenBreak == 1)
                    {
                        customer.CustomerLimit = 0;
                    }
                    else
                    {
                        customer.CustomerLimit = double.Parse(row["D32Break"].ToString());
                    }
                    
                    customer.CustomerUnit = int.Parse(row["unit"].ToString());
                    customer.CustomerPercent = int.Parse(row["D3Per"].ToString());
                    customer.CreditLimit = double.Parse(row["crlimit"].ToString());
                    customer.DebitUser = int.Parse(row["debituser"].ToString());
                    customer.SendSMS = int.Parse(row["sendsms"].ToString());
                    customer.PrintVoucher = int.Parse(row["printvoucher"].ToString());
                    customer.PhoneNo = row["phoneno"].ToString();
                    customer.CustomerMBA = int.Parse(row["minunit"].ToString());
                  
                    
                    // For an agent, AgentUnkid is the row's own id; for other user types it is the
                    // row's Tuserunkid.
                    int curtype = int.Parse(row["usertypeunkid"].ToString());
                    if (curtype == (int)UserType.Agent)
                    {
                        customer.AgentUnkid = int.Parse(row["unkid"].ToString());
                    }
                    else
                    {
                        customer.AgentUnkid = int.Parse(row["Tuserunkid"].ToString());
                    }
                    // Rows keyed before the customer changed take on the new commission and
                    // factor.
                    UpdateCommissionInCurrentList();

                }
            }
            if (customer.SendSMS == 1)
            {
                chkSMS.Checked = true;
            }
            else
            {
                chkSMS.Checked = false;
            }

            // The available balance is set to this fixed constant and is not read from the
            // customer row, so CheckAvalAmount compares every entry with it.
            AvalBalance = 999999999999999;
            CusAvalBalance = AvalBalance;
            lblBalance.Text = "";

            IsLoading = false;
            // Turns code entry back on, which cboCustomer_SelectedIndexChanged turned off before
            // this call; ShowCustomerInfo then moves the focus to the code box.
            LockControl(true);
            
            ShowCustomerInfo();
            Sounds.PlayCorrect();
        }

        /// <summary>
        /// Posts the dimension and the local time, then branches on the returned ptype. For "c" the
        /// current time is converted to the "Myanmar Standard Time" zone and compared with the
        /// period window: inside it with PeriodStatus 0 the timer starts and entry stays open; past
        /// the admin end time or with status 1 the entry tab is removed; otherwise, before the
        /// start, the tab is removed and isb4OperationTime is set. For "a" the tab is removed and
        /// the timer stopped. Both branches start LoadAdminLists without awaiting it; any other
        /// ptype only removes the tab, leaving period at 0.
        /// </summary>
        private async Task GetPeriodInfo()
        {
            try
            {

                ParameterCurrentPeriod parameter = new ParameterCurrentPeriod();
                parameter.dimension = dimension;
                parameter.curtime = DateTime.Now;
                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/getCurrentPeriodForAn";
                
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                
                JObject jobj = JObject.Parse(result);
                if (jobj["ptype"].ToString() == "c")
                {
                    period = Int32.Parse(jobj["period"].ToString());
                    periodtype = jobj["ptype"].ToString();
                    perioddesc = jobj["perioddesc"].ToString();
                    PeriodStartDate = DateTime.Parse(jobj["PeriodStartDate"].ToString());
                    PeriodEndDate = DateTime.Parse(jobj["PeriodEndDate"].ToString());
                    PeriodStartTime = DateTime.Parse(jobj["PeriodStartTime"].ToString());
                    PeriodEndTime = DateTime.Parse(jobj["PeriodEndTime"].ToString());
                    PeriodAdminEndTime = DateTime.Parse(jobj["PeriodAdminEndTime"].ToString());
                    // Only this branch converts the clock; the period times are taken from the
                    // server text as they are.
                    DateTime CurTime = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Myanmar Standard Time"));
                    lblTitle.Text = Globals.Dimension4Desc + " (" + perioddesc + ") ကြိမ်";
                    this.Text = Globals.Dimension4Desc + " (" + perioddesc + ") ကြိမ်";
                    PeriodStatus = Int32.Parse(jobj["PeriodStatus"].ToString());
                    if (CurTime >= PeriodStartTime && CurTime <= PeriodAdminEndTime && PeriodStatus == 0)
                    {
                        timer1.Enabled = true;
                        isOperationTime = true;
                        isb4OperationTime = false;
                    }
                    else if(CurTime > PeriodAdminEndTime || PeriodStatus == 1)
                    {
                        isOperationTime = false;
                        isb4OperationTime = false;
                        tabControl1.TabPages.Remove(tabEntry);
                        lblCountDownTimer.Text = "";
                      
                    }
                    else
                    {
                        isOperationTime = false;
                        isb4OperationTime = true;
                        
                        tabControl1.TabPages.Remove(tabEntry);
                        lblCountDownTimer.Text = "";
                    }
                    
                    Task _1 = LoadAdminLists();
                }
                else if (jobj["ptype"].ToString() == "a")
                {
                    period = Int32.Parse(jobj["period"].ToString());
                    periodtype = jobj["ptype"].ToString();
                    perioddesc = jobj["perioddesc"].ToString();
                    PeriodStartDate = DateTime.Parse(jobj["PeriodStartDate"].ToString());
                    PeriodEndDate = DateTime.Parse(jobj["PeriodEndDate"].ToString());
                    PeriodStartTime = DateTime.Parse(jobj["PeriodStartTime"].ToString());
                    PeriodEndTime = DateTime.Parse(jobj["PeriodEndTime"].ToString());
                    PeriodAdminEndTime = DateTime.Parse(jobj["PeriodAdminEndTime"].ToString());
                    DateTime CurTime = DateTime.Now;
                    lblTitle.Text = Globals.Dimension4Desc + " (" + perioddesc + ") ကြိမ်";
                    this.Text = Globals.Dimension4Desc + " (" + perioddesc + ") ကြိမ်";
                    tabControl1.TabPages.Remove(tabEntry);
                    lblCountDownTimer.Text = "";
                    timer1.Enabled = false;
                    Task _1 = LoadAdminLists();
                }
                else
                {
                    tabControl1.TabPages.Remove(tabEntry);
                    lblCountDownTimer.Text = "";
                    timer1.Enabled = false;
                }

                // On every branch that completes, code entry ends up disabled until a customer is
                // chosen; an exception skips this step and only shows its message.
                LockControl(false);
                Cursor.Current = Cursors.Default;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        /// <summary>
        /// Resets the amounts and flags only. PhoneNo, CreditLimit, CustomerMBA and AgentUnkid keep
        /// whatever they held before.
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
            customer.Atai = 0;
            customer.Atwal = 0;
            customer.Apar = 0;
            customer.D3NewCommission = 0;
        }

        /// <summary>
        /// Posts the period and expects { Result: "Success", Data: [...] }; the Data rows fill the
        /// ledger grid. Any other Result leaves the grid as it was.
        /// </summary>
        private async Task LoadAdminLists()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    period = period
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/getLedgerListForAdmin";

                // The Accept header on the shared client is cleared before it is added, so
                // repeated calls do not pile up duplicate values.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // Throws on a failure status, and the catch shows the message; past this line the
                // status is always a success.
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    if (ret["Result"].ToString() == "Success")
                    {
                        #region get list
                        JArray LedgerData = JArray.Parse(ret["Data"].ToString());
                        

                        LoadLedgerListGrid(LedgerData);
                        if (IsPrepareForSMS || IsPrepareForOverSMS)
                        {
                            // The over-limit SMS uses txtLimit as its threshold and the plain SMS
                            // uses 0. Both flags are cleared before the view opens, so one request
                            // opens it once.
                            double over = IsPrepareForOverSMS ? double.Parse(txtLimit.Text) : 0;
                            IsPrepareForSMS = IsPrepareForOverSMS = false;
                            General.ShowLedgerSMS(dgvLedger, over);
                        }
                        #endregion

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
        /// Builds a combo headed by an "ALL Member" entry with id 0, followed by every user whose
        /// Tuserunkid is the given agent. The local list hides the comboUsers field, so the entry
        /// combo's data is left alone.
        /// </summary>
        private void LoadAgentCustomerCombo(int agentunkid)
        {
            int tunkid = 0;
            List<ComboUser> comboUsers = new List<ComboUser>();
            ComboUser cbouser = new ComboUser();

            cbouser.unkid = 0;
            cbouser.username = "ALL Member";

            (comboUsers).Add(cbouser);

            foreach (JObject row in UserListData)
            {
                tunkid = int.Parse(row["Tuserunkid"].ToString());
                if (tunkid == agentunkid)
                {
                    cbouser = new ComboUser();
                    cbouser.unkid = int.Parse(row["unkid"].ToString());
                    cbouser.username = row["username"].ToString();
                    comboUsers.Add(cbouser);
                }

            }

            cboAgentCustomer.DataSource = comboUsers;
            cboAgentCustomer.ValueMember = "unkid";
            cboAgentCustomer.DisplayMember = "username";
        }

        /// <summary>
        /// Same filter with no "ALL" entry, so an agent with no members gives an empty combo, which
        /// SaveByBatch refuses as a missing member choice.
        /// </summary>
        private void LoadAgentMemberCombo(int agentunkid)
        {
            int tunkid = 0;
            List<ComboUser> comboUsers = new List<ComboUser>();
            ComboUser cbouser = new ComboUser();
            
            foreach (JObject row in UserListData)
            {
                tunkid = int.Parse(row["Tuserunkid"].ToString());
                if (tunkid == agentunkid)
                {
                    cbouser = new ComboUser();
                    cbouser.unkid = int.Parse(row["unkid"].ToString());
                    cbouser.username = row["username"].ToString();
                    comboUsers.Add(cbouser);
                }
                
            }

            cboAgentMember.DataSource = comboUsers;
            cboAgentMember.ValueMember = "unkid";
            cboAgentMember.DisplayMember = "username";
        }

        /// <summary>
        /// Fetches the user table and the combo lists. The response carries UserListData (raw
        /// rows), Entry (for cboCustomer) and List (for cboLstCustomer). IsLoading is still true
        /// from Load while the DataSources are bound, so the selection events fired by binding do
        /// nothing.
        /// </summary>
        private async Task LoadComboCustomerForAdmin()
        {
            try
            {
                string url = Globals.BaseURL + "admin/getAdminComboCustomer";
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = await Globals.httpClient.GetAsync(url);
                string result = response.Content.ReadAsStringAsync().Result;

                response.EnsureSuccessStatusCode();
                response.Headers.Clear();
                JObject ret = JObject.Parse(result);

                if (ret["Result"].ToString() == "Success")
                {
                    // The same JSON text is parsed a second time to read the raw user rows.
                    JObject jdata = Newtonsoft.Json.Linq.JObject.Parse(result);
                    UserListData = Newtonsoft.Json.Linq.JArray.Parse(jdata["UserListData"].ToString());
                    
                    comboLstUsers = new List<ComboUser>();
                    comboSMSUsers = new List<ComboUser>();
                    
                    comboUsers = JsonConvert.DeserializeObject<List<ComboUser>>(ret["Entry"].ToString());
                    comboLstUsers = JsonConvert.DeserializeObject<List<ComboUser>>((ret["List"].ToString()));
                    foreach (var row in comboLstUsers)
                    {
                        ComboUser cbouser = new ComboUser();
                        cbouser.unkid = row.unkid;

                        // Only the id is copied for every row; the "All Agent" row is left out of
                        // the SMS list.
                        if (row.username != "All Agent")
                        {
                            cbouser.username = row.username;
                            comboSMSUsers.Add(cbouser);
                        }
                    }
                    
                    
                    cboCustomer.DataSource = comboUsers;
                    cboCustomer.ValueMember = "unkid";
                    cboCustomer.DisplayMember = "username";

                    cboLstCustomer.DataSource = comboLstUsers;
                    cboLstCustomer.ValueMember = "unkid";
                    cboLstCustomer.DisplayMember = "username";

                    // Only a "Success" result clears IsLoading; on any other result
                    // cboCustomer_SelectedIndexChanged keeps ignoring selections.
                    IsLoading = false;
                    
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Posts the period to a different ledger endpoint and reads the body straight into
        /// LedgerGridDetail rows. The grid is cleared first, so an empty result leaves it empty.
        /// </summary>
        private async Task LoadLedgerList()
        {
            try
            {


                ParameterLedgerList parameter = new ParameterLedgerList();
                parameter.period = period;

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/getLedgerListByAdminForAn";
                
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    #region get list
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    dgvLedger.Rows.Clear();
                    if (GridDetails.Count > 0)
                    {
                        // The grid is hidden while rows are added and shown again after the
                        // Refresh.
                        dgvLedger.Visible = false;
                        int i = 0;
                        double TAmt = 0;
                        int cnt = 0;
                        int r = 0;
                        foreach (LedgerGridDetail rowdata in GridDetails)
                        {
                            i = i + 1;
                            cnt = cnt + 1;
                            r = (cnt % 2);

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
                    #endregion
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the ledger grid from code and amount pairs while tracking the total and the
        /// largest amount, then fills the two ratio labels. An empty array leaves an empty grid, a
        /// total of "0" and a blank lblPercent.
        /// </summary>
        private void LoadLedgerListGrid(JArray data)
        {


            dgvLedger.Rows.Clear();
            dgvLedger.Visible = false;
            int i = 0;
            double TAmt = 0;
            double MaxAmt = 0;

            int cnt = 0;
            int r = 0;
            foreach (JObject row in data)
            {
                i = i + 1;
                cnt = cnt + 1;
                r = (cnt % 2);

                DataGridViewRow drow = new DataGridViewRow();
                dgvLedger.Rows.Add();
                int rno = 0;
                rno = dgvLedger.Rows.Count;
                drow = dgvLedger.Rows[rno - 1];
                if (r == 1)
                {
                    drow.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
                }
                else
                {
                    drow.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
                }

                drow.Cells["colLedgerCode"].Value = row["code"].ToString();
                drow.Cells["colLedgerAmount"].Value = double.Parse( row["amount"].ToString());
                TAmt = TAmt + double.Parse(row["amount"].ToString());
                if (MaxAmt < double.Parse(row["amount"].ToString()))
                {
                    MaxAmt = double.Parse(row["amount"].ToString());
                }
            }
            dgvLedger.Refresh();
            dgvLedger.Visible = true;
            // The total is shown rounded to whole numbers with group separators.
            txtLedgerTotal.Text = TAmt.ToString("#,##0");

            // txtLimit holds group separators from Load's format, which double.Parse accepts;
            // non-numeric text throws to the caller's catch.
            double limit = double.Parse(txtLimit.Text);
            if (limit > 0)
            {
                // The label shows total / limit rounded to two places. For example a total of
                // 50000 with a limit of 100000 shows "0.5 %". A limit of 0 or below blanks the
                // label.
                lblTotalPercent.Text = Math.Round((TAmt / limit), 2).ToString() + " %";
            }
            else
            {
                lblTotalPercent.Text = "";
            }


            if (MaxAmt > 0)
            {
                // Total divided by the largest single amount. For example amounts 300 and 200 give
                // 500 / 300 = 1.67 shown as "1.67 %".
                lblPercent.Text = Math.Round((TAmt / MaxAmt), 2).ToString() + " %";
            }
            else
            {
                lblPercent.Text = "";
            }
        }

        /// <summary>
        /// Posts the chosen list customer, the agent's member choice when that customer is an
        /// agent, the period and the code filter, then rebuilds dgvLst. Detail rows are grouped by
        /// reference and user: a subtotal row is written whenever either changes from the row
        /// before, and one more after the last row. An empty response body leaves the grid
        /// untouched, while an empty list clears it.
        /// </summary>
        private async Task LoadSalesList()
        {
            try
            {
                // A null SelectedValue throws here and ends up in the catch.
                int usr = int.Parse(cboLstCustomer.SelectedValue.ToString());
                int ausr = 0;
                if (checkIsAgent(usr))
                {
                    ausr =int.Parse( cboAgentCustomer.SelectedValue.ToString());
                }
                JObject parameter = JObject.FromObject(new
                {
                    userunkid = usr,
                    agentunkid = ausr,
                    period = period,
                    code = txtLstCode.Text
                });

                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/getListForAdminForAn";
                
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    #region get list
                    if (resp.ToString() != "")
                    {
                        List<LstGridDetail> lstGridDetails = JsonConvert.DeserializeObject<List<LstGridDetail>>(resp);
                        if (lstGridDetails.Count > 0)
                        {
                            dgvLst.Visible = false;
                            dgvLst.Rows.Clear();
                            int i = 0;
                            double Amt = 0;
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
                                r = (cnt % 2);
                                refno = row.refno;
                                username = row.username;
                                // Groups follow the order the rows arrive in. For example rows
                                // A/u1, A/u1, B/u1 give serials 1 and 2, a subtotal for A (2
                                // items), serial 1 for B, then a final subtotal for B (1 item). A
                                // reference that comes back later starts a new group.
                                if (refno != prevrefno && prevrefno !="")
                                {
                                    AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                                    Qty = 0;
                                    Amt = 0;
                                    // The serial restarts at 1 for the first row of the new group,
                                    // but cnt keeps counting, so the banding runs on across
                                    // groups.
                                    i = 1;
                                }
                                else if (refno == prevrefno&& username != prevusername)
                                {
                                    AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                                    Qty = 0;
                                    Amt = 0;
                                    i = 1;
                                }
                                prevusername = row.username;
                                prevrefno = row.refno;
                                AddLstGridRow(row, r, i);
                                // TAmt totals all rows for txtLstTotal; Amt and Qty hold only the
                                // current group and are reset at each subtotal.
                                TAmt = TAmt + row.adminamount;
                                TQty = TQty + 1;

                                Amt = Amt + row.adminamount;
                                Qty = Qty + 1;

                            }
                            AddLstGridRefNoTotalRow(prevrefno, Qty, Amt);
                            txtLstTotal.Text = TAmt.ToString("#,##0");

                            dgvLst.Visible = true;
                        }
                        else
                        {
                            dgvLst.Visible = false;
                            dgvLst.Rows.Clear();
                            dgvLst.Visible = true;
                        }
                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Toggles the code box only; the price box follows it in txtPrice_Enter and is turned on
        /// by txtPriceFocus.
        /// </summary>
        private void LockControl(bool flag)
        {
            txtCode.Enabled = flag;         
        }

        /// <summary>
        /// Posts period, refno and the customer id from cboCustomer, then prints the returned rows.
        /// The method runs synchronously up to its first await, so the parameter is built before
        /// SaveByBatch goes on to ClearForNewSave.
        /// </summary>
        private async Task PrepareForPrint(string refno,string cusname)
        {
            try
            {
                ParameterPrintData parameter = new ParameterPrintData();
                parameter.period = period;
                parameter.refno = refno;
                parameter.userunkid = int.Parse(cboCustomer.SelectedValue.ToString());
                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "/d32/getDataForPrintForAn";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;

                // The response is expected to be a JSON array of rows with code, agentprice and
                // agentamount.
                JArray jobj = JArray.Parse(result);
                PrintVoucher(jobj, refno, cusname);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds a local slip report. The report path and paper width come from the slip size
        /// setting: 2.2 inch uses r001.rdlc and any other size uses r002.rdlc at 3.5. The page
        /// height is 2.0, plus 0.25 per detail row, plus 3.5; for example 8 rows give 2.0 + 2.0 +
        /// 3.5 = 7.5.
        /// </summary>
        private void PrintVoucher(JArray data, string refno,string cusname)
        {
            
            Microsoft.Reporting.WinForms.ReportParameter LogoParameter = new Microsoft.Reporting.WinForms.ReportParameter("logo", "A");
            Microsoft.Reporting.WinForms.ReportParameter SalesTypeParameter = new Microsoft.Reporting.WinForms.ReportParameter("salestype", lblTitle.Text);
            Microsoft.Reporting.WinForms.ReportParameter VoucherNoParameter = new Microsoft.Reporting.WinForms.ReportParameter("voucherno", refno);
            Microsoft.Reporting.WinForms.ReportParameter UserParameter = new Microsoft.Reporting.WinForms.ReportParameter("username", User.UserName);
            Microsoft.Reporting.WinForms.ReportParameter TransDateParameter = new Microsoft.Reporting.WinForms.ReportParameter("transdate", string.Format(DateTime.Now.ToString(), "dd/MM/yyyy HH:MM t"));
            Microsoft.Reporting.WinForms.ReportParameter PCNameParameter = new Microsoft.Reporting.WinForms.ReportParameter("pcname", System.Environment.MachineName.ToString());
            Microsoft.Reporting.WinForms.ReportParameter CusNameParameter = new Microsoft.Reporting.WinForms.ReportParameter("customer", cusname);

            double _headerh = 2.0;
            double _paperw = 2.2;
            LocalReport rpt = new LocalReport();
            if (PrinterSetting.SlipPaperSize == SlipPrinterPaperSize.p2_2inch)
            {
                _paperw = 2.2;
                rpt.ReportPath = "r001.rdlc";

            }
            else
            {
                _paperw = 3.5;
                rpt.ReportPath = "r002.rdlc";
            }
            // Every parameter name here must be declared in the chosen rdlc, or SetParameters
            // throws.
            Microsoft.Reporting.WinForms.ReportParameter[] _params = new Microsoft.Reporting.WinForms.ReportParameter[] { LogoParameter,SalesTypeParameter, VoucherNoParameter, TransDateParameter, CusNameParameter, PCNameParameter, UserParameter };
            rpt.SetParameters(_params);
            dsReport.SalesDetailsDataTable dtb = new dsReport.SalesDetailsDataTable();

            foreach (JObject row in data)
            {
                string number = row["code"].ToString();
                double price = Double.Parse(row["agentprice"].ToString());
                double amt = Double.Parse(row["agentamount"].ToString());
               
                // Values are added in the table's column order: code, price, amount.
                dtb.Rows.Add(number, price, amt);
            }

            if (dtb.Rows.Count > 0)
            {
                _headerh= _headerh + (0.25 * dtb.Rows.Count);
            }
            

            _headerh = _headerh + 3.5;

            PrinterUtility.MyPageHeight = _headerh;
            PrinterUtility.MyPageWidth = _paperw;
            // The data source name has to match the dataset name inside the report definition.
            ReportDataSource er = new ReportDataSource("SalesDetails", dtb);
            rpt.DataSources.Add(er);
            PrinterUtility.PrintReport(rpt, _paperw,_headerh);

        }

        /// <summary>
        /// Sends every dgvCurrent row as one batch. The save button stays disabled while the
        /// request runs. For an agent customer the chosen member is used as the agent id, and an
        /// "ALL" choice (id 0) falls back to the agent itself. An agent with no members stops the
        /// save with a prompt.
        /// </summary>
        private async Task SaveByBatch()
        {
            try
            {
                string cusname = cboCustomer.Text;

                cmdSave.Enabled = false;
                ParameterSales2DSave parameter = new ParameterSales2DSave();
                int user = int.Parse(cboCustomer.SelectedValue.ToString());
                int ausr = 0;
                if (checkIsAgent(user))
                {
                    if (cboAgentMember.Items.Count > 0)
                    {
                        ausr = int.Parse(cboAgentMember.SelectedValue.ToString());
                        if (ausr == 0)
                        {
                            ausr = user;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Choose Agent's  Customer!");
                        this.ActiveControl = cboAgentMember;
                        cmdSave.Enabled = true;
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                parameter.unkid = unkid;
                parameter.userunkid = user;
                parameter.period = period;
                parameter.dimension = dimension;
                parameter.operation = "Add";
                parameter.agentunit = customer.CustomerUnit;
                parameter.agentunkid = ausr;
                parameter.mainunit = Globals.UNIT;
                parameter.MBA = Globals.MBA;
                parameter.username = User.UserName;
                parameter.pcname = System.Environment.MachineName.ToString();
                Guid sID = new Guid();
                parameter.SessionID = sID.ToString();
                parameter.transtype = 43;
                parameter.transio = (int)TransactionIO.INWARD;

                int x = 0;
                var sdata = new GridDataToSave[dgvCurrent.Rows.Count];
                foreach (DataGridViewRow row in dgvCurrent.Rows)
                {

                    sdata[x] = new GridDataToSave();
                    sdata[x].code = row.Cells["colCurrentCode"].Value.ToString();
                    // Price and amount are read back from the grid's formatted text, so the values
                    // sent are the whole-number figures AddCurrentList displayed.
                    sdata[x].price = double.Parse(row.Cells["colCurrentPrice"].Value.ToString());
                    sdata[x].amount = double.Parse(row.Cells["colCurrentAmount"].Value.ToString());
                    sdata[x].commission = double.Parse(row.Cells["colCurrentCommission"].Value.ToString());
                    sdata[x].factor = double.Parse(row.Cells["colCurrentFactor"].Value.ToString());
                    
                    
                    x++;
                }

                // The rows go as a JSON string nested inside the outer JSON parameter.
                parameter.postdata = JsonConvert.SerializeObject(sdata);

                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "d32/SaveByBatchForAn";
                           
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();                

                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));               
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // A failure status throws before ClearForNewSave, so the keyed rows stay in the
                // grid and can be sent again.
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // This endpoint answers with lower-case "result" and "success", unlike the
                    // "Result"/"Success" pair the other calls check.
                    if (ret["result"].ToString() == "success")
                    {
                        if (chkPrintVoucher.Checked)
                        {
                            string refno = ret["refno"].ToString();
                            // The print is started but not awaited, so the form is cleared while
                            // the voucher data is still being fetched.
                            Task pp = PrepareForPrint(refno, cusname);
                        }

                        ClearForNewSave();
                    }
                    else
                    {
                            if (chkPrintVoucher.Checked)
                            {
                                string refno = ret["refno"].ToString();
                                Task pp = PrepareForPrint(refno, cusname);
                            }
                                
                            ClearForNewSave();

                        // Any other result also prints and clears, then shows the "data" array the
                        // server returned in a dialog.
                        JArray jarr = JArray.Parse(ret["data"].ToString());
                        frmSaveResultDialog diag = new frmSaveResultDialog();
                        diag.myArray = jarr;
                        diag.ShowDialog();
                    }
                    // Reloads the ledger without awaiting, so the totals catch up with the new
                    // batch.
                    Task loadadminLists = LoadAdminLists();
                    cmdSave.Enabled = true;

                    Sounds.PlaySave();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

                cmdSave.Enabled = true;
            }
        }

        /// <summary>
        /// CheckPrice gates the row. On success the total is recalculated over the whole grid and
        /// the code box is emptied for the next code; the price text is kept, so the next code
        /// reuses the last price unless it is changed.
        /// </summary>
        private void SaveToCurrentList()
        {
            if (CheckPrice())
            {
                AddCurrentList();
                
                txtCurrentTotal.Text = GetSumAmountCurrentList().ToString("#,##0");

                txtCode.Text = "";
                txtCode.Focus();
            }
            else
            {
                MessageBox.Show("your amount is less then min amount!");
                txtPrice.SelectAll();
                txtPrice.Focus();
            }

        }

        private void ShowCustomerInfo()
        {
            // Shows the customer's unit and opens the code box for input.
            lblUserUnit.Text = "Unit:" + customer.CustomerUnit.ToString();

            txtCode.Enabled = true;
            txtCode.Text = "";
            txtCode.Focus();
        }

        /// <summary>
        /// Sends the limit text exactly as typed, group separators included. On a "Success" result
        /// the ledger is reloaded, so the percent labels are recalculated against the new limit.
        /// </summary>
        private async Task UpdateLimit()
        {
            try
            {
                
                JObject parameter = JObject.FromObject(new
                {
                    d32limit = txtLimit.Text
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = "";


                url = Globals.BaseURL + "config/d32limitUpdateForAn";

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    if (ret["Result"].ToString() == "Success")
                    {
                        Task li = LoadAdminLists();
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
        /// Scans UserListData for a row with this id whose usertypeunkid is Agent. A parse error on
        /// any row is swallowed and returns false, as does an id that is not in the list.
        /// </summary>
        private bool checkIsAgent(int unkid)
        {
            bool Isagent = false;
            try
            {
                int cunkid = 0;
                int curtype = 0;
                foreach (JObject row in UserListData)
                {
                    cunkid = int.Parse(row["unkid"].ToString());
                    if (cunkid == unkid)
                    {
                        curtype = int.Parse(row["usertypeunkid"].ToString());
                        if (curtype == (int)UserType.Agent)
                        {
                            Isagent = true;
                            break;
                        }
                    }                  
                }

            }
            catch (Exception)
            {

                
            }
            return Isagent;
        }

        private void cmdLstRefresh_Click(object sender, EventArgs e)
        {
            // Started without awaiting; errors are shown by LoadSalesList itself.
            Task TaskLoadSalesList = LoadSalesList();
        }

        /// <summary>
        /// IsLoading is set before ClearForNewSave and before the combo load, so neither the
        /// binding nor the focus changes load a customer. Admin and Owner users do not see the
        /// commission and factor columns. The customer load and the period load then run side by
        /// side without being awaited.
        /// </summary>
        private void frmD2Sales_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);

            lblTotalPercent.Text = "";
            lblPercent.Text = "";
            lblCountDownTimer.Text = "";

            General.SetLogoPic(picLogo);
            IsLoading = true;
            lblTitle.Text = Globals.Dimension4Desc;
            this.Text = Globals.Dimension4Desc;
            // The limit is shown with group separators; LoadLedgerListGrid and LoadAdminLists
            // parse it back.
            txtLimit.Text = string.Format("{0:#,0}", Globals.D32LIMIT);
            if (User.UserType == UserType.Admin || User.UserType == UserType.Owner)
            {
                dgvCurrent.Columns["colCurrentCommission"].Visible = false;
                dgvCurrent.Columns["colCurrentFactor"].Visible = false;
            }
            else
            {
                dgvCurrent.Columns["colCurrentCommission"].Visible = true;
                dgvCurrent.Columns["colCurrentFactor"].Visible = true;
            }
            
            ClearForNewSave();
            cboAgentCustomer.Visible = false;
            cboAgentMember.Visible = false;
            Task task = LoadComboCustomerForAdmin();
            Task gpi = GetPeriodInfo();

        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            // On Enter or Tab the code is uppercased, stripped of spaces and passed through
            // GetReplaceCode, then checked. A valid code moves on to the price box; an invalid one
            // is selected again.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                txtCode.Text = D3Utility.GetReplaceCode(txtCode.Text.ToUpper().Replace(" ", ""));
                string code = txtCode.Text;
                if (D3Utility.CheckValidCode(code))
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
                // Stops the key from being passed on as a character.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Empties the placeholder and enables the price box before focusing it, since
        /// ClearForNewSave leaves it disabled.
        /// </summary>
        private void txtPriceFocus()
        {
            if(txtPrice.Text == "Price")
            {
                txtPrice.Text = "";
            }
            txtPrice.Enabled = true;
            txtPrice.Focus();
        }

        private void txtPrice_Enter(object sender, EventArgs e)
        {
            if (txtPrice.Text == "Price")
            {
                txtPrice.Text = "";
            }
            // The price box takes the code box's enabled state each time it gets focus, so it
            // cannot be used while code entry is locked.
            txtPrice.Enabled = txtCode.Enabled;
            txtPrice.SelectAll();
        }

        /// <summary>
        /// Acts on Enter only. An empty price, or a slash form refused by CheckPriceValidCode,
        /// simply selects the box again. A total that fails CheckAvalAmount plays a sound and shows
        /// a message. Otherwise the entry is added to the current list.
        /// </summary>
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txtPrice.Text != "")
                {
                    if(CheckPriceValidCode())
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
                        txtPrice.Focus();
                        txtPrice.SelectAll();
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

        private void cboCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Selections are ignored while loading and for id 0.
                if (!IsLoading)
                {
                    if (cboCustomer.Items.Count > 0)
                    {
                        int id = int.Parse(cboCustomer.SelectedValue.ToString());
                        if (id != 0)
                        {
                            if (checkIsAgent(id))
                            {
                                // An agent also gets the member combo filled and shown so a member
                                // can be picked for the save.
                                LoadAgentMemberCombo(id);
                                cboAgentMember.Visible = true;
                            }
                            else
                            {
                                cboAgentMember.Visible = false;
                            }
                            
                            // A fresh Customer replaces the old one, so fields InitCustomer leaves
                            // alone do not carry over from the previous customer.
                            customer = new Customer();
                            LockControl(false);
                            // Keeps the list tab's customer filter in step with the entry
                            // customer.
                            cboLstCustomer.SelectedValue = id;
                            GetCustomerData(id);
                        }
                    }
                }
            }
            catch (Exception)
            {

                
            }
            

        }

        /// <summary>
        /// Writes the current customer's commission and factor into every row already keyed.
        /// </summary>
        private void UpdateCommissionInCurrentList()
        {
            foreach (DataGridViewRow row2 in dgvCurrent.Rows)
            {
                row2.Cells["colCurrentCommission"].Value = customer.Commission;
                row2.Cells["colCurrentFactor"].Value = customer.Factor;
            }
        }

    }
}
