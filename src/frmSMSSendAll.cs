/*
 * Lets a user pick an agent, a category and a date range, fetches that agent's sales records from
 * the server, and builds a text message from the slips the user ticks. ShowDialog binds the agent,
 * category and period combos with isLoading raised so their change handlers stay quiet, then
 * starts GetCustomerInfo and LoadSalesList before the form opens. LoadSalesList posts the filters
 * as JSON and hands the returned rows to LoadSalesListGrid. That method fills the detail grid,
 * inserts a total row after each slip group, and adds one row per group to the slip list. Ticking
 * slips runs PrepareSMS, which scans the detail grid for those slip numbers and writes the message
 * into txtSMS. From there button7 copies it, and button2 passes it to frmSelectSMSApps with the
 * phone number GetCustomerInfo stored.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using jalbeRix.View;

namespace jalbeRix
{
    public partial class frmSMSSendAll : Form
    {
        /// <summary>
        /// Raised while combos are being bound or rebound; every guarded handler checks it and does
        /// nothing while it is true, so DataSource changes don't trigger reloads.
        /// </summary>
        bool isLoading = false;

        int period = 0;
        int dimension = 0;
        int PeriodType = 0;
        string Header = "";

        /// <summary>
        /// Agent list deserialized by LoadAgentCombo and bound to cboLstCustomer, whose ValueMember
        /// unkid is the id sent to the server.
        /// </summary>
        List<ComboUser> comboSMSUsers;

        HttpClient client;

        /// <summary>
        /// Filled in by GetCustomerInfo for the selected agent; button2_Click reads its PhoneNo.
        /// </summary>
        Customer customer = new Customer();

        public frmSMSSendAll()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Takes the agent list as JSON and the id of the agent to preselect. The combos must be
        /// bound before the agent is selected and the loads are started, because GetCustomerInfo
        /// and LoadSalesList read the selected values of cboLstCustomer, cboSLDimension and
        /// cboSLPeriodType.
        /// </summary>
        public DialogResult ShowDialog(JArray AgentArr, int agent)
        {
            isLoading = true;
            this.LoadAgentCombo(AgentArr);
            isLoading = true;
            client = Globals.httpClient;

            period = 0;
            dimension = 1;
            PeriodType = 0;

            // Clearing the designer items first lets the combo be bound instead; with IncludeAll,
            // index 0 is the ALL entry, so the first load sends dimensionunkid 0.
            cboSLDimension.Items.Clear();
            cboSLDimension.DataSource = GetDimensionComboForSalesBrowser(true);
            cboSLDimension.ValueMember = "unkid";
            cboSLDimension.DisplayMember = "description";
            cboSLDimension.SelectedIndex = 0;

            cboSLPeriodType.Items.Clear();
            cboSLPeriodType.DataSource = GetPeriodTypeComboForSalesBrowser(true);
            cboSLPeriodType.ValueMember = "unkid";
            cboSLPeriodType.DisplayMember = "description";
            cboSLPeriodType.SelectedIndex = 0;
            // Hidden until cboSLDimension_SelectedIndexChanged picks category 7, 8 or 9; meanwhile
            // index 0 means periodtype 0 is sent.
            cboSLPeriodType.Visible = false;

            // isLoading is still true, so this selection's handler skips GetCustomerInfo: it is
            // started here, not awaited, as the handler does.
            cboLstCustomer.SelectedValue = agent;
            var rst0 = GetCustomerInfo();

            // Started without await like GetCustomerInfo; it uses the dates the pickers hold at
            // this point.
            var rslt1 = this.LoadSalesList();
            
            // Lowered before the modal loop starts, so selection changes the user makes from here
            // on reach the handlers.
            isLoading = false;
            return base.ShowDialog();
        }
        /// <summary>
        /// Builds the category list in the order ALL (0), 7, 8, 9, 1, 3, 4, 5, 6. Each entry's
        /// unkid is what LoadSalesList sends as dimensionunkid and what the category handler
        /// switches on.
        /// </summary>
        private List<comboItem> GetDimensionComboForSalesBrowser(bool IncludeAll = false)
        {
            List<comboItem> arr = new List<comboItem>();
            comboItem item = new comboItem();
            if (IncludeAll)
            {
                item = new comboItem();
                item.unkid = 0;
                item.description = "ALL";
                arr.Add(item);
            }

            item = new comboItem();
            item.unkid = 7;
            item.description = Globals.PeriodType11Desc2;
            arr.Add(item);
            item = new comboItem();
            item.unkid = 8;
            item.description = Globals.PeriodType12Desc2;
            arr.Add(item);
            item = new comboItem();
            item.unkid = 9;
            item.description = Globals.PeriodType13Desc2;
            arr.Add(item);
            item = new comboItem();
            item.unkid = 1;
            item.description = "နှစ်လုံး (အားလုံး)";
            arr.Add(item);

            item = new comboItem();
            item.unkid = 3;
            item.description = "သုံးလုံး";
            arr.Add(item);

            item = new comboItem();
            item.unkid = 4;
            item.description = "သုံးလုံးအဆလျှော့";
            arr.Add(item);

            item = new comboItem();
            item.unkid = 5;
            item.description = "သုံးလုံး ထိုင်/တွဲ/ပါ";
            arr.Add(item);

            item = new comboItem();
            item.unkid = 6;
            item.description = "သုံးလုံး (အားလုံး)";
            arr.Add(item);

            return arr;
        }
        /// <summary>
        /// Period list used when category 7 or 8 is chosen: the optional ALL (0), then morning (1)
        /// and evening (2).
        /// </summary>
        private List<comboItem> GetPeriodTypeComboForSalesBrowser(bool IncludeAll = false)
        {
            List<comboItem> arr = new List<comboItem>();
            comboItem item = new comboItem();
            if (IncludeAll)
            {
                item = new comboItem();
                item.unkid = 0;
                item.description = "ALL";
                arr.Add(item);
            }
            item = new comboItem();
            item.unkid = 1;
            item.description = "မနက်";
            arr.Add(item);
            item = new comboItem();
            item.unkid = 2;
            item.description = "ညနေ";
            arr.Add(item);
            return arr;
        }
        /// <summary>
        /// Period list used for category 9. After the optional ALL (0) it holds ids 3 to 8,
        /// described by Globals.PeriodType13Desc to PeriodType18Desc.
        /// </summary>
        private List<comboItem> GetPeriodTypeNewChannelComboForSalesBrowser(bool IncludeAll = false)
        {
            List<comboItem> arr = new List<comboItem>();
            comboItem item = new comboItem();
            if (IncludeAll)
            {
                item = new comboItem();
                item.unkid = 0;
                item.description = "ALL";
                arr.Add(item);
            }
            item = new comboItem();
            item.unkid = 3;
            item.description = Globals.PeriodType13Desc;
            arr.Add(item);
            item = new comboItem();
            item.unkid = 4;
            item.description = Globals.PeriodType14Desc;
            arr.Add(item);
            item = new comboItem();
            item.unkid = 5;
            item.description = Globals.PeriodType15Desc;
            arr.Add(item);
            item = new comboItem();
            item.unkid = 6;
            item.description = Globals.PeriodType16Desc;
            arr.Add(item);
            item = new comboItem();
            item.unkid = 7;
            item.description = Globals.PeriodType17Desc;
            arr.Add(item);
            item = new comboItem();
            item.unkid = 8;
            item.description = Globals.PeriodType18Desc;
            arr.Add(item);
            return arr;
        }
        private void LoadAgentCombo(JArray AgentArray)
        {
            // Round-trips the JArray through its JSON text to get typed ComboUser objects. Binding
            // the list fires SelectedIndexChanged, which isLoading suppresses when this is called
            // from ShowDialog.
            this.comboSMSUsers = JsonConvert.DeserializeObject<List<ComboUser>>(AgentArray.ToString());
            this.cboLstCustomer.DataSource = this.comboSMSUsers;
            this.cboLstCustomer.ValueMember = "unkid";
            this.cboLstCustomer.DisplayMember = "username";
        }

        private void frmSMSSendAll_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
        }

        /// <summary>
        /// When the user picks another agent, refreshes the stored customer data and the sales
        /// list, and empties the message, since its slips belonged to the previous agent.
        /// </summary>
        private void cboLstCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                var rst1 = GetCustomerInfo();
                var rst2 = LoadSalesList();
                txtSMS.Text = "";
            }
        }

        /// <summary>
        /// Posts the selected agent id to user/getRecordForAn and copies the reply into customer.
        /// With no agent selected, SelectedValue is null and the resulting exception lands in the
        /// outer catch, which shows its message.
        /// </summary>
        private async Task GetCustomerInfo()
        {
            try
            {
                ParameterUnkid parameter = new ParameterUnkid();
                parameter.unkid = int.Parse(cboLstCustomer.SelectedValue.ToString());
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = Globals.BaseURL + "user/getRecordForAn";
                var response = await Globals.httpClient.PostAsync(url, data);
                // The outer await has already returned the response, so reading the body with
                // .Result waits only for the content.
                string result = response.Content.ReadAsStringAsync().Result;
                try
                {
                    JObject ret = JObject.Parse(result);
                    if (ret["Result"].ToString() == "Success")
                    {
                        JArray jret = JArray.Parse(ret["Data"].ToString());
                        // Balance and SalesAmount sit at the top level of the reply, while the
                        // remaining fields come from each element of Data; if Data holds several
                        // elements, the last one's values are kept.
                        customer.CustomerBalance = double.Parse(ret["Balance"].ToString());
                        customer.CustomerSalesAmount = double.Parse(ret["SalesAmount"].ToString());
                        foreach (JObject jdata in jret)
                        {
                            customer.Commission = double.Parse(jdata["D3Commission"].ToString());
                            customer.Factor = double.Parse(jdata["D3Factor"].ToString());
                            customer.CustomerLimit = double.Parse(jdata["D3Break"].ToString());
                            customer.CustomerUnit = int.Parse(jdata["unit"].ToString());
                            customer.CustomerPercent = int.Parse(jdata["D3Per"].ToString());
                            customer.DebitUser = int.Parse(jdata["debituser"].ToString());
                            customer.SendSMS = int.Parse(jdata["sendsms"].ToString());
                            customer.PrintVoucher = int.Parse(jdata["printvoucher"].ToString());
                            customer.PhoneNo = jdata["phoneno"].ToString();
                            // An agent account is its own agent, so its unkid is used; any other
                            // user type takes the agent id from Tuserunkid.
                            int curtype = int.Parse(jdata["usertypeunkid"].ToString());
                            if (curtype == (int)UserType.Agent)
                            {
                                customer.AgentUnkid = int.Parse(jdata["unkid"].ToString());
                            }
                            else
                            {
                                customer.AgentUnkid = int.Parse(jdata["Tuserunkid"].ToString());
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A reply missing a field or holding a non-numeric value fails while parsing
                    // and is shown here without closing the form.
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Sends the current filters to the server and redraws both grids from the returned rows.
        /// When the reply's Result is not Success nothing is redrawn, and the grids keep their
        /// previous contents.
        /// </summary>
        private async Task LoadSalesList()
        {
            try
            {
                // Each SelectedValue is parsed as an int; an unbound or empty combo makes the
                // parse throw, which the catch turns into a message box.
                int di = int.Parse(cboSLDimension.SelectedValue.ToString());
                int u = int.Parse(cboLstCustomer.SelectedValue.ToString());
                // Read even when cboSLPeriodType is hidden; its index 0 entry then supplies
                // periodtype 0.
                int pt = int.Parse(cboSLPeriodType.SelectedValue.ToString());
                string cod = "";
                string prc = "";
                // Dates are sent as yyyy-MM-dd with the time part dropped. fuserunkid is the
                // logged-in user, userunkid is the agent chosen in the combo, and code and price
                // go out as empty strings.
                var parameter = JObject.FromObject(new
                {
                    dimensionunkid = di,
                    periodtype = pt,
                    fdate = this.dtpSLFromDate.Value.Date.ToString("yyyy-MM-dd"),
                    ldate = this.dtpSLToDate.Value.Date.ToString("yyyy-MM-dd"),
                    userunkid = u,
                    fuserunkid = User.Userunkid,
                    code = cod,
                    price = prc
                });
                string para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = "";
                // The endpoint depends on the logged-in user's type, not on the agent selected in
                // the combo.
                if (User.UserType == UserType.Agent)
                {
                    url = Globals.BaseURL + "admin/getSalesListForAgentForAn";
                }
                else
                {
                    url = Globals.BaseURL + "admin/getSalesListForAn";
                }
                // These default headers belong to the shared Globals.httpClient, so the Accept
                // header stays set for every later request made through it.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // PostAsync is waited on with .Result, so the request completes on the calling
                // thread and only the body read is awaited. EnsureSuccessStatusCode turns a
                // non-success status into an exception that the catch below shows.
                System.Net.Http.HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    if (ret["Result"].ToString() == "Success")
                    {
                        JArray jarr = JArray.Parse(ret["Data"].ToString());
                        LoadSalesListGrid(jarr);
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
        /// Rebuilds both grids from the sales rows. Rows are grouped into consecutive runs that
        /// share the same refno, username and dimensionunkid, so the server's ordering decides the
        /// groups. After each run, a total row goes into dgvSL and a matching row into dgvSlipList.
        /// </summary>
        private void LoadSalesListGrid(JArray data)
        {
            dgvSL.Rows.Clear();
            // Both grids stay hidden while rows are added and are shown again at the end.
            dgvSL.Visible = false;

            dgvSlipList.Visible = false;
            dgvSlipList.Rows.Clear();
            int qty = 0;
            double amt = 0;
            int totqty = 0;
            double totamt = 0;
            double totalprice = 0;
            int refqty = 0;
            int rowcount = 0;
            int oditrecord = 0;

            string preusername = "";
            string prerefno = "";
            int preDimensionUnkid = 0;

            string curusername = "";
            string currefno = "";
            int curDimensionUnkid = 0;
            foreach (JObject jdata in data)
            {
                qty += 1;
                rowcount += 1;
                // Row shading alternates by position among detail rows only; total rows don't
                // shift the pattern.
                oditrecord = rowcount % 2;
                // Seeding the previous values from the first record keeps that record from closing
                // an empty group.
                if (rowcount == 1)
                {
                    preusername = jdata["username"].ToString();
                    prerefno = jdata["refno"].ToString();
                    preDimensionUnkid = int.Parse(jdata["dimensionunkid"].ToString());
                }
                curusername = jdata["username"].ToString();
                currefno = jdata["refno"].ToString();
                curDimensionUnkid = int.Parse(jdata["dimensionunkid"].ToString());
                // Together these seven branches cover every case except all three keys matching,
                // so a change in any one of refno, username or dimensionunkid closes the group.
                // For records (A, R1, 3), (A, R1, 3), (A, R2, 3), (B, R2, 3), the third record
                // closes R1 with two rows and the fourth closes R2 with one. The final call after
                // the loop then closes the last R2 group, so R2 appears twice in the slip list.
                if ((currefno != prerefno) && (curusername != preusername) && (curDimensionUnkid != preDimensionUnkid))
                {
                    this.AddLstGridRefNoTotalRow(prerefno, refqty, totamt);
                    this.AddSlipListRow(prerefno, refqty, totamt);
                    // refqty and totamt restart for the new group, and qty becomes 1 because it
                    // was already incremented for the current record.
                    refqty = 0;
                    totamt = 0;
                    qty = 1;
                }
                else if ((currefno != prerefno) && (curusername == preusername) && (curDimensionUnkid == preDimensionUnkid))
                {
                    this.AddLstGridRefNoTotalRow(prerefno, refqty, totamt);
                    this.AddSlipListRow(prerefno, refqty, totamt);
                    refqty = 0;
                    totamt = 0;
                    qty = 1;
                }
                else if ((currefno != prerefno) && (curusername != preusername) && (curDimensionUnkid == preDimensionUnkid))
                {
                    this.AddLstGridRefNoTotalRow(prerefno, refqty, totamt);
                    this.AddSlipListRow(prerefno, refqty, totamt);
                    refqty = 0;
                    totamt = 0;
                    qty = 1;
                }
                else if ((currefno == prerefno) && (curusername != preusername) && (curDimensionUnkid != preDimensionUnkid))
                {
                    this.AddLstGridRefNoTotalRow(prerefno, refqty, totamt);
                    this.AddSlipListRow(prerefno, refqty, totamt);
                    refqty = 0;
                    totamt = 0;
                    qty = 1;
                }
                else if ((currefno == prerefno) && (curusername != preusername) && (curDimensionUnkid == preDimensionUnkid))
                {
                    this.AddLstGridRefNoTotalRow(prerefno, refqty, totamt);
                    this.AddSlipListRow(prerefno, refqty, totamt);
                    refqty = 0;
                    totamt = 0;
                    qty = 1;
                }
                else if ((currefno != prerefno) && (curusername == preusername) && (curDimensionUnkid != preDimensionUnkid))
                {
                    this.AddLstGridRefNoTotalRow(prerefno, refqty, totamt);
                    this.AddSlipListRow(prerefno, refqty, totamt);
                    refqty = 0;
                    totamt = 0;
                    qty = 1;
                }
                else if ((currefno == prerefno) && (curusername == preusername) && (curDimensionUnkid != preDimensionUnkid))
                {
                    this.AddLstGridRefNoTotalRow(prerefno, refqty, totamt);
                    this.AddSlipListRow(prerefno, refqty, totamt);
                    refqty = 0;
                    totamt = 0;
                    qty = 1;
                }
                // Remembered after the comparison so the next record is compared with this one.
                preusername = jdata["username"].ToString();
                prerefno = jdata["refno"].ToString();
                preDimensionUnkid = int.Parse(jdata["dimensionunkid"].ToString());

                DataGridViewRow newRow = new DataGridViewRow();
                // Rows.Add appends an empty row, which is then fetched by index as the last row so
                // its cells can be filled.
                dgvSL.Rows.Add();

                int newRowPos = 0;
                newRowPos = dgvSL.Rows.Count;
                newRow = dgvSL.Rows[newRowPos - 1];


                if (oditrecord == 1)
                {
                    newRow.DefaultCellStyle.BackColor = Color.FromArgb(213, 255, 218);
                }
                else
                {
                    newRow.DefaultCellStyle.BackColor = Color.FromArgb(158, 240, 185);
                }

                // Category text comes from dimensionunkid, and for 1 and 2 from periodtype too. A
                // dimensionunkid other than 1 to 5, or a periodtype outside 1 to 8 under
                // dimensionunkid 1, leaves the cell empty.
                if (jdata["dimensionunkid"].ToString() == "1")
                {
                    if (jdata["periodtype"].ToString() == "1")
                    {
                        newRow.Cells["colSLDimension"].Value = Globals.PeriodType11Desc;
                    }
                    else if (jdata["periodtype"].ToString() == "2")
                    {
                        newRow.Cells["colSLDimension"].Value = Globals.PeriodType12Desc;
                    }
                    else if (jdata["periodtype"].ToString() == "3")
                    {
                        newRow.Cells["colSLDimension"].Value = Globals.PeriodType13Desc;
                    }
                    else if (jdata["periodtype"].ToString() == "4")
                    {
                        newRow.Cells["colSLDimension"].Value = Globals.PeriodType14Desc;
                    }
                    else if (jdata["periodtype"].ToString() == "5")
                    {
                        newRow.Cells["colSLDimension"].Value = Globals.PeriodType15Desc;
                    }
                    else if (jdata["periodtype"].ToString() == "6")
                    {
                        newRow.Cells["colSLDimension"].Value = Globals.PeriodType16Desc;
                    }
                    else if (jdata["periodtype"].ToString() == "7")
                    {
                        newRow.Cells["colSLDimension"].Value = Globals.PeriodType17Desc;
                    }
                    else if (jdata["periodtype"].ToString() == "8")
                    {
                        newRow.Cells["colSLDimension"].Value = Globals.PeriodType18Desc;
                    }
                }
                else if (jdata["dimensionunkid"].ToString() == "2")
                {
                    // Under dimensionunkid 2, any periodtype other than 1 gets PeriodType22Desc.
                    if (jdata["periodtype"].ToString() == "1")
                    {
                        newRow.Cells["colSLDimension"].Value = Globals.PeriodType21Desc;
                    }
                    else
                    {
                        newRow.Cells["colSLDimension"].Value = Globals.PeriodType22Desc;
                    }
                }
                else if (jdata["dimensionunkid"].ToString() == "3")
                {
                    newRow.Cells["colSLDimension"].Value = "သုံးလုံး";
                }
                else if (jdata["dimensionunkid"].ToString() == "4")
                {
                    newRow.Cells["colSLDimension"].Value = "သုံးလုံး အဆလျှော့ ";
                }
                else if (jdata["dimensionunkid"].ToString() == "5")
                {
                    newRow.Cells["colSLDimension"].Value = "သုံးလုံး ထိုင်/ပါ/တွဲ ";
                }
                int ddc = int.Parse(jdata["dimensionunkid"].ToString());
                // DateTime.Parse uses the current culture; text it cannot read throws out of the
                // grid fill into LoadSalesList's catch.
                string trandate = DateTime.Parse(jdata["transdate"].ToString()).ToString("dd/MM/yyyy");
                // Number within the current slip group, starting again at 1 after each total row.
                newRow.Cells["colSLSrNo"].Value = qty;
                // The shown code is formatted by D2Utility for dimensions below 3 and by D3Utility
                // for 3 and 4; from 5 upward the raw code is shown. The raw code also goes into
                // the hidden colSLCode, which PrepareSMS reads.
                if (ddc < 3)
                {
                    newRow.Cells["colSLCodeDesc"].Value = D2Utility.GetDesc(jdata["code"].ToString());
                }
                else if (ddc == 3 || ddc == 4)
                {
                    newRow.Cells["colSLCodeDesc"].Value = D3Utility.GetDesc(jdata["code"].ToString());
                }
                else
                {
                    newRow.Cells["colSLCodeDesc"].Value = jdata["code"].ToString();
                }
                newRow.Cells["colSLCode"].Value = jdata["code"].ToString();
                newRow.Cells["colSLDate"].Value = trandate;
                newRow.Cells["colSLRefNo"].Value = jdata["refno"].ToString();
                newRow.Cells["colSLAgent"].Value = jdata["username"].ToString();
                newRow.Cells["colSLPrice"].Value = jdata["price"].ToString();
                newRow.Cells["colSLAmount"].Value = jdata["amount"].ToString();
                newRow.Cells["colSLFactor"].Value = jdata["factor"].ToString();
                newRow.Cells["colSLCommission"].Value = jdata["commission"].ToString();
                newRow.Cells["colSLUnkid"].Value = jdata["unkid"].ToString();
                newRow.Cells["colSLUserUnkid"].Value = jdata["userunkid"].ToString();
                newRow.Cells["colSLRowid"].Value = jdata["rowid"].ToString();
                newRow.Cells["colSLAgentUnkid"].Value = jdata["agentunkid"].ToString();
                newRow.Cells["colSLPeriodUnkid"].Value = jdata["periodunkid"].ToString();
                newRow.Cells["colSLDimensionUnkid"].Value = jdata["dimensionunkid"].ToString();
                newRow.Cells["colSLCreatedBy"].Value = jdata["modifiedby"].ToString();
                newRow.Cells["colSLCreatedDate"].Value = DateTime.Parse(jdata["modifieddate"].ToString()).ToString("dd/MM/yyyy HH:mm:ss");
                newRow.Cells["colSLPCName"].Value = jdata["pcname"].ToString();

                // totamt is the current group's amount and is reset at each total row, while amt
                // keeps running over all records and ends up in txtLstTotal.
                totamt += double.Parse(jdata["amount"].ToString());

                totqty += 1;
                refqty += 1;
                amt += double.Parse(jdata["amount"].ToString());
                totalprice += double.Parse(jdata["price"].ToString());
            }
            // Closes the last group. With an empty data array the loop never runs, so this still
            // adds one total row and one slip row with an empty slip number and amount 0.
            this.AddLstGridRefNoTotalRow(prerefno, refqty, totamt);
            this.AddSlipListRow(prerefno, refqty, totamt);
            dgvSL.Refresh();
            dgvSL.Visible = true;
            dgvSlipList.Visible = true;
            txtLstTotal.Text = amt.ToString("#,##0");
        }
        /// <summary>
        /// Appends the dark blue total row for a slip group. Its agent cell is an empty string,
        /// which is how PrepareSMS tells total rows from sale rows, and its hidden code cell holds
        /// the Total label.
        /// </summary>
        private void AddLstGridRefNoTotalRow(string refno, int qty, double amount)
        {
            DataGridViewRow newRow = new DataGridViewRow();
            dgvSL.Rows.Add();

            int newRowPos = 0;
            newRowPos = dgvSL.Rows.Count;
            newRow = dgvSL.Rows[newRowPos - 1];

            newRow.DefaultCellStyle.BackColor = Color.FromArgb(10, 20, 199);
            newRow.DefaultCellStyle.ForeColor = Color.FromArgb(255, 255, 255);
            newRow.Cells["colSLAgent"].Value = "";
            newRow.Cells["colSLRefNo"].Value = refno;
            newRow.Cells["colSLCode"].Value = "Total : ";
            newRow.Cells["colSLAmount"].Value = amount;
            newRow.Cells["colSLPeriodUnkid"].Value = 0;
            newRow.Cells["colSLDimensionUnkid"].Value = 0;

        }
        /// <summary>
        /// Adds one row per slip group to dgvSlipList, and its check cell starts empty. The same
        /// refno can appear in more than one row when its records were split into separate groups.
        /// </summary>
        private void AddSlipListRow(string refno, int qty, double amount)
        {
            DataGridViewRow newRow = new DataGridViewRow();

            dgvSlipList.Rows.Add();

            int newRowPos = 0;
            newRowPos = dgvSlipList.Rows.Count;
            newRow = dgvSlipList.Rows[newRowPos - 1];
            newRow.DefaultCellStyle.BackColor = Color.FromArgb(172, 232, 165);
            newRow.Cells["colSlipNo"].Value = refno;
            newRow.Cells["colSlipAmount"].Value = amount;
        }

        /// <summary>
        /// Reloads the list when this checkbox changes outside loading; LoadSalesList does not read
        /// the checkbox itself.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                var rslt1 = LoadSalesList();
            }
        }


        /// <summary>
        /// Setting each check cell raises CellValueChanged, so outside loading PrepareSMS also runs
        /// once per row.
        /// </summary>
        private void CheckAll(bool flag)
        {
            foreach (DataGridViewRow rw in dgvSlipList.Rows)
            {
                rw.Cells["colSlipCheck"].Value = flag;
            }
        }


        /// <summary>
        /// Ticks or clears every slip, then rebuilds the message once more from the final state.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                this.CheckAll(chkAll.Checked);
                this.PrepareSMS();
            }
        }

        /// <summary>
        /// Rebuilds txtSMS from every ticked slip. For each one it scans all of dgvSL for rows with
        /// that slip number and a non-empty agent, and writes one code-price line per row with any
        /// minus sign removed from the price. For example, sale rows with codes 12 and 45 priced
        /// 500 and -200 give a # followed by 12-500 and 45-200, each ending in a line break, then a
        /// closing #.
        /// </summary>
        private void PrepareSMS()
        {
            string code = "";
            string num = "";
            string slipno = "";
            string output = "";
            string strArr = "";
            double samt = 0;
            double ramt = 0;
            double tamt = 0;
            this.txtSMS.Text = "";
            foreach (DataGridViewRow rw in dgvSlipList.Rows)
            {
                // Convert.ToBoolean treats the empty value of a never-ticked cell as false.
                if (Convert.ToBoolean(rw.Cells["colSlipCheck"].Value))
                {
                    slipno = rw.Cells["colSlipNo"].Value.ToString();
                    strArr = "";
                    tamt = 0;
                    foreach (DataGridViewRow lrw in dgvSL.Rows)
                    {
                        string lrslipno = "";
                        string lragent = "";

                        lrslipno = lrw.Cells["colSLRefNo"].Value.ToString();
                        // Total rows share the slip number, so the empty agent check is what keeps
                        // them out of the message.
                        lragent = lrw.Cells["colSLAgent"].Value.ToString();
                        if (lrslipno == slipno && lragent != "")
                        {
                            code = lrw.Cells["colSLCode"].Value.ToString();
                            num = lrw.Cells["colSLPrice"].Value.ToString().Replace("-", "");
                            samt = double.Parse(lrw.Cells["colSLAmount"].Value.ToString());
                            strArr += code + "-" + num + Environment.NewLine;
                            tamt = tamt + samt;
                            ramt = ramt + samt;
                        }
                    }
                    // Slips are appended in slip-list order; a slip number listed and ticked twice
                    // contributes its matching rows twice.
                    output += strArr;
                }
            }
            // With nothing ticked, or only slips without matching sale rows, the box is left empty
            // rather than holding just the two # marks.
            if (output.Length > 0)
            {
                this.txtSMS.Text = "#" + output + "#";
            }
            else
            {
                this.txtSMS.Text = "";
            }
        }

        /// <summary>
        /// A checkbox cell keeps its new state in edit mode until committed. Committing on the
        /// click raises CellValueChanged straight away, so the message follows each tick.
        /// </summary>
        private void dgvSlipList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            this.dgvSlipList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvSlipList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!isLoading)
            {
                // Only changes to the check column of a data row rebuild the message; RowIndex -1
                // is the header.
                if (e.ColumnIndex == dgvSlipList.Columns["colSlipCheck"].Index && e.RowIndex != -1)
                {
                    this.PrepareSMS();
                }
            }
        }

        private void dgvSlipList_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Copies the whole message to the clipboard by selecting all of txtSMS and calling its
        /// Copy, after clearing whatever the clipboard held.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            txtSMS.Focus();
            txtSMS.SelectAll();
            txtSMS.Copy();
        }

        /// <summary>
        /// Rebuilds the message; unlike the other handlers, it has no isLoading guard.
        /// </summary>
        private void chkOriginal_CheckedChanged(object sender, EventArgs e)
        {
            this.PrepareSMS();
        }

        /// <summary>
        /// Reloads the sales list with the filters currently shown, including changed dates, since
        /// the date pickers have no handler of their own.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var rst2 = LoadSalesList();
        }

        private void txtSMS_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Picks which period list applies to the chosen category. Categories 7 and 8 use the
        /// morning/evening list and 9 uses the list with ids 3–8. The combo goes back to "ALL"
        /// first, so a category that hides it sends periodtype 0 to LoadSalesList.
        /// </summary>
        private void cboSLDimension_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                cboSLPeriodType.SelectedIndex = 0;
                int di = int.Parse(cboSLDimension.SelectedValue.ToString());
                if (di == 0)
                {
                    cboSLPeriodType.Visible = false;
                }
                else if (di == 1)
                {
                    cboSLPeriodType.Visible = false;
                }
                else if (di == 7 || di == 8)
                {
                    // isLoading is raised while the period list is rebound, so any guarded handler
                    // that fires during the swap does nothing. It is lowered again before
                    // LoadSalesList runs below.
                    isLoading = true;
                    cboSLPeriodType.Visible = true;
                    cboSLPeriodType.DataSource = GetPeriodTypeComboForSalesBrowser(true);
                    cboSLPeriodType.ValueMember = "unkid";
                    cboSLPeriodType.DisplayMember = "description";
                    cboSLPeriodType.SelectedIndex = 0;
                    isLoading = false;
                }
                else if (di == 9)
                {
                    isLoading = true;
                    cboSLPeriodType.Visible = true;
                    cboSLPeriodType.DataSource = GetPeriodTypeNewChannelComboForSalesBrowser(true);
                    cboSLPeriodType.ValueMember = "unkid";
                    cboSLPeriodType.DisplayMember = "description";
                    cboSLPeriodType.SelectedIndex = 0;
                    isLoading = false;
                }
                else if (di == 3 || di == 4)
                {
                    cboSLPeriodType.Visible = false;
                }
                else
                {
                    cboSLPeriodType.Visible = false;
                }
                // Reloads for every category, whether or not the period combo is shown.
                var rst2 = LoadSalesList();
            }
        }

        /// <summary>
        /// Puts a non-empty message on the clipboard, then opens frmSelectSMSApps modally with the
        /// message and the agent's phone number. The window opens even when the message is empty.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string msg = this.txtSMS.Text;
            if (!string.IsNullOrEmpty(msg))
            {
                Clipboard.SetText(msg);
            }
            frmSelectSMSApps fss = new frmSelectSMSApps();
            // PhoneNo is whatever GetCustomerInfo last stored for the selected agent.
            fss.MyPhoneNumber = customer.PhoneNo;
            fss.MyMessage = msg;
            fss.ShowDialog();
        }

    }
}
