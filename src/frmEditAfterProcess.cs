/*
 * Edits the saved lines of one slip after processing. The caller passes slip, period, dimension
 * and agent context to ShowDialog, which stores it in fields, starts LoadList and opens the form
 * modally. LoadList posts that context to the server, and LoadListGrid turns the returned JSON
 * rows into grid rows, keeping their ids and transaction details in hidden columns and summing
 * amounts into the total box. Double-clicking a row runs SetRowData, which copies those hidden
 * values into the my* fields and the code and price into the text boxes; Save, Delete and
 * DeleteVoucher then post those fields and, on Success, rebuild the grid from the reply.
 * ChangeAgent and ChangePeriod post the slip context with a new agent or period type and close the
 * form with OK, which is the only way ShowDialog returns 1.
 */
using System;
using System.Windows.Forms;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace jalbeRix
{
    public partial class frmEditAfterProcess : Form
    {
        /// <summary>
        /// Row-level state filled by SetRowData from the hidden grid columns and sent in every
        /// Save, Delete and DeleteVoucher request. ClearScreen resets only myUnkid, myRowid,
        /// myb4Code and myb4price, so the transaction date, time, type and unit fields keep the
        /// last loaded row's values.
        /// </summary>
        private int myUnkid = 0;
        /// <summary>
        /// Starts as the rowid passed to ShowDialog; LoadListGrid compares each row against it to
        /// preload the matching row, so it must be set before the grid is filled.
        /// </summary>
        private String myRowid = "";
        /// <summary>
        /// Slip dimension: selects the code rules in txtCode_KeyDown and txtCode_KeyPress, and a
        /// value below 3 makes the period-change button visible.
        /// </summary>
        private int myDimension = 0;
        private int myPeriod = 0;
        /// <summary>
        /// Sent as periodtype in the edit requests and as oldperiodtype in ChangePeriod; ShowDialog
        /// also uses it to preselect the other of the first two period types.
        /// </summary>
        private int myPeriodType = 0;
        private int myUserunkid = 0;
        /// <summary>
        /// Code and price of the row as it was loaded, before any edits, sent as b4code and b4price
        /// so each request carries both the loaded and the edited values.
        /// </summary>
        private String myb4Code = "";
        private String myb4price = "";
        private String myTransDate = "";
        private String myTransTime = "";
        private String myRefNo = "";
        private int myTransType = 0;
        private int myTransIO = 1;
        private int myAgentUnit = 0;
        private int myMainUnit = 0;
        /// <summary>
        /// Starts as the agent id given to ShowDialog and is replaced by the loaded row's
        /// agentunkid in SetRowData.
        /// </summary>
        private int myAgentUnkid = 0;
        /// <summary>
        /// Commission and factor are not editable on this form; they come from hidden columns and
        /// are sent back unchanged.
        /// </summary>
        private double myCommission = 0;
        private int myFactor = 0;
        /// <summary>
        /// Scratch values for txtCode_KeyDown: str holds the typed code and res its replaced form.
        /// </summary>
        private String str = "";
        private String res = "";
        /// <summary>
        /// Raw user list from LoadComboCustomer. checkIsAgent reads its unkid and usertypeunkid,
        /// and LoadAgentCustomerCombo reads its Tuserunkid, unkid and username; until that request
        /// succeeds it is empty and both find no matches.
        /// </summary>
        JArray UserListData = new JArray();
        /// <summary>
        /// Agent name given to ShowDialog, sent as oldusername by ChangeAgent next to the newly
        /// chosen name.
        /// </summary>
        string oldUsername = "";
        /// <summary>
        /// True while LoadComboCustomer binds cboCustomer, so cboCustomer_SelectedIndexChanged
        /// ignores the selection changes raised by binding.
        /// </summary>
        private bool IsLoading = false;

        public frmEditAfterProcess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overload that takes the slip context and then calls the parameterless Form.ShowDialog().
        /// It returns 1 when the form closed with DialogResult.OK and 0 otherwise, for example 0
        /// after Exit or the window's close box.
        /// </summary>
        public int ShowDialog(String refno, int period, int dimension, int userunkid, string username, string transdate, String trowid, int agentunkid = 0, int periodtype = 0)
        {
            myUserunkid = userunkid;
            myPeriod = period;
            myDimension = dimension;
            lblRefNo.Text = "Slip # : " + refno;
            lblUserName.Text = "Agent : " + username;
            oldUsername = username;
            myPeriodType = periodtype;
            myRowid = trowid;
            myRefNo = refno;
            myAgentUnkid = agentunkid;
            cboPeriodType.Items.Clear();
            // Setting a list as DataSource replaces the items; ValueMember and DisplayMember then
            // map each comboItem's unkid and description.
            cboPeriodType.DataSource = GetPeriodTypeComboData(false);
            cboPeriodType.ValueMember = "unkid";
            cboPeriodType.DisplayMember = "description";
            // Preselects the other of the first two period types: a slip of type 1 gets 2, and any
            // other type gets 1. cboPeriodType stays hidden, so this preselected value is what
            // ChangePeriod sends as newperiodtype.
            if (periodtype == 1)
            {
                cboPeriodType.SelectedValue = 2;
            }
            else
            {
                cboPeriodType.SelectedValue = 1;
            }
            // The period-change button, hidden by the designer, is shown only for dimensions below
            // 3.
            if (myDimension < 3)
            {
                cmdChangePeriod.Visible = true;
            }
            else
            {
                cmdChangePeriod.Visible = false;
            }


            // LoadList is started but not awaited. Its HTTP post blocks on .Result before it
            // returns here, and the rest may finish after the modal loop below has started; its
            // failures are reported inside LoadList by a message box.
            var c = LoadList();

            if (this.ShowDialog() == DialogResult.OK)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// Runs when the modal form first shows: it sets the icon, hides the member combo until an
        /// agent is picked, and starts the customer request without awaiting it.
        /// </summary>
        private void frmEdit_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);

            cboAgentCustomer.Visible = false;
            var c = LoadComboCustomer();
        }

        /// <summary>
        /// Builds the fixed period-type list with ids 1 to 8 and descriptions from Globals; with
        /// IncludeAll an ALL entry with id 0 goes first. ShowDialog passes false, so its list has
        /// eight items.
        /// </summary>
        private List<comboItem> GetPeriodTypeComboData(bool IncludeAll = false)
        {
            List<comboItem> data = new List<comboItem>();

            comboItem dt = new comboItem();
            if (IncludeAll == true)
            {
                dt = new comboItem();
                dt.unkid = 0;
                dt.description = "ALL";
                data.Add(dt);
            }
            dt = new comboItem();
            dt.unkid = 1;
            dt.description = Globals.PeriodType11Desc2;
            data.Add(dt);
            dt = new comboItem();
            dt.unkid = 2;
            dt.description = Globals.PeriodType12Desc2;
            data.Add(dt);
            dt = new comboItem();
            dt.unkid = 3;
            dt.description = Globals.PeriodType13Desc;
            data.Add(dt);
            dt = new comboItem();
            dt.unkid = 4;
            dt.description = Globals.PeriodType14Desc;
            data.Add(dt);
            dt = new comboItem();
            dt.unkid = 5;
            dt.description = Globals.PeriodType15Desc;
            data.Add(dt);
            dt = new comboItem();
            dt.unkid = 6;
            dt.description = Globals.PeriodType16Desc;
            data.Add(dt);
            dt = new comboItem();
            dt.unkid = 7;
            dt.description = Globals.PeriodType17Desc;
            data.Add(dt);
            dt = new comboItem();
            dt.unkid = 8;
            dt.description = Globals.PeriodType18Desc;
            data.Add(dt);
            return data;
        }

        /// <summary>
        /// Fills cboCustomer from the server and keeps the raw user list in UserListData. A failed
        /// status throws in EnsureSuccessStatusCode and is shown in a message box, and IsLoading is
        /// cleared again after the catch so an exception does not leave selection handling switched
        /// off.
        /// </summary>
        private async System.Threading.Tasks.Task LoadComboCustomer()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    deviceunkid = 0,
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = "";
                url = Globals.BaseURL + "admin/getAdminComboCustomer";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                // The post blocks on .Result, so the calling thread waits for the server before
                // reaching the first await.
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();

                string result = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(result);
                    // UserListData keeps each user's full JSON for later agent checks, while List
                    // is deserialized into ComboUser objects for the combo.
                    UserListData = JArray.Parse(ret["UserListData"].ToString());
                    comboLstUsers = JsonConvert.DeserializeObject<List<ComboUser>>(ret["List"].ToString());
                    foreach (ComboUser row in comboLstUsers)
                    {
                        IsLoading = true;
                        ComboUser cbouser = new ComboUser();
                        cbouser.unkid = row.unkid;
                        // The entry named All Agent is shown as Select Agent and keeps its unkid;
                        // cmdChangeAgent_Click ignores a selection whose value is 0.
                        if (row.username == "All Agent")
                        {
                            cbouser.username = "Select Agent";
                        }
                        else
                        {
                            cbouser.username = row.username;
                        }

                        comboUsers.Add(cbouser);
                    }
                    // Bound while IsLoading is still true, so the SelectedIndexChanged raised by
                    // binding does not open the member combo.
                    cboCustomer.DataSource = comboUsers;
                    cboCustomer.ValueMember = "unkid";
                    cboCustomer.DisplayMember = "username";
                    IsLoading = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            IsLoading = false;
        }
        /// <summary>
        /// Single clicks, including on the action column, do nothing; a row is loaded for editing
        /// only by double-clicking it.
        /// </summary>
        private void dgvCurrent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Loads the double-clicked row into the edit fields; header clicks (row index -1) and the
        /// action column are ignored. Any exception, such as a hidden cell with a missing or
        /// non-numeric value, is swallowed, and the fields set before it stay as set.
        /// </summary>
        private void dgvCurrent_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) { return; }
                if (e.ColumnIndex == dgvLst.Columns["colAction"].Index) { return; }
                SetRowData(e.RowIndex);

                txtCode.SelectAll();
                txtCode.Focus();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Copies one grid row into the my* fields and the text boxes. Each int.Parse and
        /// double.Parse throws on an empty or non-numeric cell, so this depends on LoadListGrid
        /// having filled every hidden column.
        /// </summary>
        private void SetRowData(int RowIndex)
        {
            myUnkid = int.Parse(dgvLst.Rows[RowIndex].Cells["colUnkid"].Value.ToString());
            myRowid = dgvLst.Rows[RowIndex].Cells["colRowid"].Value.ToString();
            myTransDate = dgvLst.Rows[RowIndex].Cells["colTransDate"].Value.ToString();
            myTransTime = dgvLst.Rows[RowIndex].Cells["colTransTime"].Value.ToString();
            myTransType = int.Parse(dgvLst.Rows[RowIndex].Cells["colTransType"].Value.ToString());
            myTransIO = int.Parse(dgvLst.Rows[RowIndex].Cells["colTransIO"].Value.ToString());
            myAgentUnit = int.Parse(dgvLst.Rows[RowIndex].Cells["colAgentUnit"].Value.ToString());
            myMainUnit = int.Parse(dgvLst.Rows[RowIndex].Cells["colMainUnit"].Value.ToString());
            myAgentUnkid = int.Parse(dgvLst.Rows[RowIndex].Cells["colAgentUnkid"].Value.ToString());
            // This replaces the "Slip # : " label with the bare slip number. Save, Delete,
            // DeleteVoucher, ChangeAgent and ChangePeriod send myRefNo as refno.
            lblRefNo.Text = myRefNo;
            txtCode.Text = dgvLst.Rows[RowIndex].Cells["colCode"].Value.ToString();
            txtPrice.Text = dgvLst.Rows[RowIndex].Cells["colPrice"].Value.ToString();
            Double xAmt = 0;
            // A negative stored price is shown as its absolute value without separators: -1500
            // becomes 1500 in txtPrice, while myb4price below keeps the original -1500.
            xAmt = double.Parse(dgvLst.Rows[RowIndex].Cells["colPrice"].Value.ToString());
            if (xAmt < 0)
            {
                txtPrice.Text = (xAmt * (-1)).ToString("###0");
            }


            myb4Code = dgvLst.Rows[RowIndex].Cells["colCode"].Value.ToString();
            myb4price = dgvLst.Rows[RowIndex].Cells["colPrice"].Value.ToString();
            myCommission = double.Parse(dgvLst.Rows[RowIndex].Cells["colCommission"].Value.ToString());
            myFactor = int.Parse(dgvLst.Rows[RowIndex].Cells["colFactor"].Value.ToString());
        }

        /// <summary>
        /// Requests the slip's rows for this user, slip number, period and dimension, and passes
        /// the array under the lowercase data key to LoadListGrid. Only a Result of Success changes
        /// the grid; any other result leaves it as it was.
        /// </summary>
        private async System.Threading.Tasks.Task LoadList()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    userunkid = myUserunkid,
                    refno = myRefNo,
                    period = myPeriod,
                    dimension = myDimension,
                });


                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = Globals.BaseURL + "admin/getEditListForAdminForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();

                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    if (ret["Result"].ToString() == "Success")
                    {
                        JArray jarr = JArray.Parse(ret["data"].ToString());
                        LoadListGrid(jarr);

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
        /// Rebuilds the whole grid from a JSON array. Each object must carry every key read below,
        /// because a missing key makes the indexer return null and ToString throw. The grid is
        /// hidden while rows are added and shown again at the end.
        /// </summary>
        private void LoadListGrid(JArray data)
        {
            dgvLst.Rows.Clear();
            dgvLst.Visible = false;
            int count = 0;
            double totalamt = 0;
            int xi = 0;
            int xx = 0;
            int ms = -1;
            foreach (JObject root in data)
            {
                count += 1;
                xi += 1;
                // Alternates two background colours: odd row numbers (xx is 1) get the first
                // colour and even ones the second.
                xx = xi % 2;
                DataGridViewRow row = new DataGridViewRow();
                dgvLst.Rows.Add();
                int n = 0;
                n = dgvLst.Rows.Count;
                row = dgvLst.Rows[n - 1];
                if (xx == 1)
                {
                    row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 253, 231);
                }
                else
                {
                    row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(239, 237, 215);
                }
                // Remembers the row whose rowid matches myRowid. If several rows match, the last
                // one wins; with no match nothing is preloaded.
                if (myRowid == root["rowid"].ToString())
                {
                    ms = n - 1;
                }
                row.Cells["colSrNo"].Value = count;

                row.Cells["colCode"].Value = root["code"].ToString();
                // The description follows each row's own dimensionunkid, not myDimension: below 3
                // uses D2Utility, 3 and 4 use D3Utility, and any other value shows the raw code.
                int dim = int.Parse(root["dimensionunkid"].ToString());
                if (dim < 3)
                {
                    row.Cells["colCodeDesc"].Value = D2Utility.GetDesc(root["code"].ToString());
                }
                else if (dim == 3 || dim == 4)
                {
                    row.Cells["colCodeDesc"].Value = D3Utility.GetDesc(root["code"].ToString());
                }
                else
                {
                    row.Cells["colCodeDesc"].Value = root["code"].ToString();
                }

                row.Cells["colPrice"].Value = root["price"].ToString();
                row.Cells["colAmount"].Value = root["amount"].ToString();
                row.Cells["colCommission"].Value = root["commission"].ToString();
                row.Cells["colFactor"].Value = root["factor"].ToString();
                row.Cells["colRowid"].Value = root["rowid"].ToString();
                row.Cells["colUnkid"].Value = root["unkid"].ToString();
                row.Cells["colTransDate"].Value = root["transdate"].ToString();
                row.Cells["colTransTime"].Value = root["transtime"].ToString();
                row.Cells["colTransType"].Value = root["transtype"].ToString();
                row.Cells["colTransIO"].Value = root["transio"].ToString();
                row.Cells["colAgentUnit"].Value = root["agentunit"].ToString();
                row.Cells["colMainUnit"].Value = root["mainunit"].ToString();
                row.Cells["colAgentUnkid"].Value = root["agentunkid"].ToString();
                // Totals the amount field of every row, so amounts 1000 and 2500 show as 3,500 in
                // txtCurrentTotal. A non-numeric amount throws and stops the rebuild.
                totalamt += double.Parse(root["amount"].ToString());
                row.Cells["colAction"].Value = "Delete";
            }
            // Save, Delete and DeleteVoucher call this before ClearScreen, so the matched row is
            // reloaded and then partly cleared: its transaction fields stay, while code, price,
            // unkid and rowid are emptied.
            if (ms != -1)
            {
                SetRowData(ms);
            }
            dgvLst.Refresh();
            dgvLst.Visible = true;
            txtCurrentTotal.Text = totalamt.ToString("#,##0");
        }
        /// <summary>
        /// Deletes the row last loaded by SetRowData, identified by myUnkid and myRowid, using mode
        /// Delete and the current text box values. After ClearScreen these are 0 and empty until
        /// another row is loaded. On Success the Data array in the reply replaces the grid.
        /// </summary>
        private async System.Threading.Tasks.Task Delete()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    unkid = myUnkid,
                    userunkid = myUserunkid,
                    dimension = myDimension,
                    period = myPeriod,
                    periodtype = myPeriodType,
                    refno = myRefNo,
                    xDate = myTransDate,
                    xTime = myTransTime,
                    transtype = myTransType,
                    transio = myTransIO,
                    code = txtCode.Text,
                    price = txtPrice.Text,
                    commission = myCommission,
                    factor = myFactor,
                    agentunit = myAgentUnit,
                    mainunit = myMainUnit,
                    agentunkid = myAgentUnkid,
                    rowid = myRowid,
                    b4code = myb4Code,
                    b4price = myb4price,
                    deviceunkid = 0,
                    user = User.UserName,
                    mode = "Delete"
                });


                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = Globals.BaseURL + "admin/DeleteTransactionAfterProcessForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();

                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    if (ret["Result"].ToString() == "Success")
                    {
                        JArray jarr = JArray.Parse(ret["Data"].ToString());
                        LoadListGrid(jarr);
                        ClearScreen();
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
        /// Posts the same fields as Delete, minus deviceunkid, to the voucher delete endpoint and
        /// rebuilds the grid from the Data array in the reply. It runs only after the confirmation
        /// in button2_Click.
        /// </summary>
        private async System.Threading.Tasks.Task DeleteVoucher()
        {
            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    unkid = myUnkid,
                    userunkid = myUserunkid,
                    dimension = myDimension,
                    period = myPeriod,
                    periodtype = myPeriodType,
                    refno = myRefNo,
                    xDate = myTransDate,
                    xTime = myTransTime,
                    transtype = myTransType,
                    transio = myTransIO,
                    code = txtCode.Text,
                    price = txtPrice.Text,
                    commission = myCommission,
                    factor = myFactor,
                    agentunit = myAgentUnit,
                    mainunit = myMainUnit,
                    agentunkid = myAgentUnkid,
                    rowid = myRowid,
                    b4code = myb4Code,
                    b4price = myb4price,
                    user = User.UserName,
                    mode = "Delete"
                });


                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");

                var url = Globals.BaseURL + "admin/DeleteVoucherAfterProcessForAn";
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                response.EnsureSuccessStatusCode();

                string resp = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    if (ret["Result"].ToString() == "Success")
                    {
                        JArray jarr = JArray.Parse(ret["Data"].ToString());
                        LoadListGrid(jarr);
                        ClearScreen();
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
        /// Sends the edited code and price of the loaded row with mode Update. Unlike Delete, it
        /// parses the price with double.Parse, so text such as the Price placeholder or 100/50
        /// throws before any request is made and is shown in a message box.
        /// </summary>
        private async System.Threading.Tasks.Task Save()
        {

            try
            {
                JObject parameter = JObject.FromObject(new
                {
                    unkid = myUnkid,
                    userunkid = myUserunkid,
                    dimension = myDimension,
                    period = myPeriod,
                    periodtype = myPeriodType,
                    refno = myRefNo,
                    xDate = myTransDate,
                    xTime = myTransTime,
                    transtype = myTransType,
                    transio = myTransIO,
                    code = txtCode.Text,
                    price = double.Parse(txtPrice.Text),
                    commission = myCommission,
                    factor = myFactor,
                    agentunit = myAgentUnit,
                    mainunit = myMainUnit,
                    agentunkid = myAgentUnkid,
                    rowid = myRowid,
                    b4code = myb4Code,
                    b4price = myb4price,
                    deviceunkid = 0,
                    user = User.UserName,
                    mode = "Update"
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/EditTransactionAfterProcessForAn";
                // This request is awaited and its status is not checked, so any reply body is
                // parsed as JSON. A body that is not JSON throws and is shown, and a Result other
                // than Success leaves the grid unchanged.
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);

                if (ret["Result"].ToString() == "Success")
                {
                    JArray jarr = JArray.Parse(ret["Data"].ToString());
                    LoadListGrid(jarr);
                    ClearScreen();
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Moves the slip to the user picked in cboCustomer, and also to the member picked in
        /// cboAgentCustomer when that user passes checkIsAgent; otherwise newau is 0. The buttons
        /// are disabled during the request and re-enabled in finally, and on Success the form
        /// closes with OK, so ShowDialog returns 1.
        /// </summary>
        private async System.Threading.Tasks.Task ChangeAgent()
        {

            try
            {
                int newu = int.Parse(cboCustomer.SelectedValue.ToString());
                int newagentunkid = 0;
                if (checkIsAgent(newu))
                {
                    // cboAgentCustomer was filled for this agent by
                    // cboCustomer_SelectedIndexChanged; its first entry, ALL Member, sends 0.
                    newagentunkid = int.Parse(cboAgentCustomer.SelectedValue.ToString());
                }

                this.Cursor = Cursors.WaitCursor;
                cmdSave.Enabled = false;
                cmdPrint.Enabled = false;
                button2.Enabled = false;
                cmdExit.Enabled = false;
                JObject parameter = JObject.FromObject(new
                {
                    userunkid = myUserunkid,
                    newu = newu,
                    newau = newagentunkid,
                    oldusername = oldUsername,
                    username = cboCustomer.Text,
                    dimension = myDimension,
                    period = myPeriod,
                    periodtype = myPeriodType,
                    refno = myRefNo,
                    xDate = myTransDate,
                    xTime = myTransTime,
                    transtype = myTransType,
                    transio = myTransIO,
                    rowid = myRowid,
                    user = User.UserName,
                    mode = "Update"
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/ChangeAgentAfterProcessForAn";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);

                if (ret["Result"].ToString() == "Success")
                {
                    this.Cursor = Cursors.Default;
                    // Setting DialogResult ends the modal loop. Close follows, and the finally
                    // block still runs afterwards.
                    this.DialogResult = DialogResult.OK;
                    this.Close();

                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                cmdSave.Enabled = true;
                cmdPrint.Enabled = true;
                button2.Enabled = true;
                cmdExit.Enabled = true;
            }
        }

        /// <summary>
        /// Moves the slip from myPeriodType to the type selected in cboPeriodType and sends every
        /// period description from Globals with it. Like ChangeAgent, it disables the buttons while
        /// waiting and closes the form with OK on Success.
        /// </summary>
        private async System.Threading.Tasks.Task ChangePeriod()
        {

            try
            {
                this.Cursor = Cursors.WaitCursor;
                cmdSave.Enabled = false;
                cmdPrint.Enabled = false;
                button2.Enabled = false;
                cmdExit.Enabled = false;
                // With no selection, SelectedValue is null and ToString throws; the catch reports
                // this.
                int topt = int.Parse(cboPeriodType.SelectedValue.ToString());
                JObject parameter = JObject.FromObject(new
                {
                    userunkid = myUserunkid,
                    dimension = myDimension,
                    period = myPeriod,
                    oldperiodtype = myPeriodType,
                    newperiodtype = topt,
                    refno = myRefNo,
                    p11 = Globals.PeriodType11Desc,
                    p12 = Globals.PeriodType12Desc,
                    p21 = Globals.PeriodType21Desc,
                    p22 = Globals.PeriodType22Desc,
                    p13 = Globals.PeriodType13Desc,
                    p14 = Globals.PeriodType14Desc,
                    p15 = Globals.PeriodType15Desc,
                    p16 = Globals.PeriodType16Desc,
                    p17 = Globals.PeriodType17Desc,
                    p18 = Globals.PeriodType18Desc,
                    xDate = myTransDate,
                    xTime = myTransTime,
                    transtype = myTransType,
                    transio = myTransIO,
                    rowid = myRowid,
                    user = User.UserName,
                    mode = "Update"
                });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = Globals.BaseURL + "admin/ChangePeriodForAn";
                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                string result = response.Content.ReadAsStringAsync().Result;
                JObject ret = JObject.Parse(result);

                if (ret["Result"].ToString() == "Success")
                {
                    this.Cursor = Cursors.Default;
                    this.DialogResult = DialogResult.OK;
                    this.Close();

                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                cmdSave.Enabled = true;
                cmdPrint.Enabled = true;
                button2.Enabled = true;
                cmdExit.Enabled = true;
            }
        }
        /// <summary>
        /// Starts Save without awaiting it, so the handler returns at once and Save reports its own
        /// errors.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            var c = Save();
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the designer's Price placeholder but keeps a real price, then enables the price
        /// box and moves focus to it.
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
        /// Runs only after a successful Save, Delete or DeleteVoucher: it empties the edit boxes
        /// and the row identity and leaves the other my* fields as they were.
        /// </summary>
        private void ClearScreen()
        {
            myUnkid = 0;
            txtCode.Text = "";
            txtPrice.Text = "";
            myRowid = "";
            myb4Code = "";
            myb4price = "";
        }

        /// <summary>
        /// Checks a code when Return or Tab is pressed, using rules chosen by myDimension.
        /// Dimensions up to 2 use D2Utility, 3 and 4 use D3Utility, 5 uses CheckValidCode33 without
        /// rewriting the text, and any other dimension does nothing. A valid code plays the correct
        /// sound and moves focus to the price box; an invalid one plays the other sound and
        /// reselects the code.
        /// </summary>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (myDimension <= 2)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // Only the dimension 1 and 2 path upper-cases the text before GetReplaceCode
                    // rewrites it.
                    txtCode.Text = txtCode.Text.ToUpper();
                    str = txtCode.Text;

                    res = D2Utility.GetReplaceCode(str);
                    txtCode.Text = res;

                    if (D2Utility.CheckValidCode(res))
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
                    // Suppressing the key press keeps the Enter or Tab from reaching the text box
                    // after the code has been rewritten.
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Insert)
                {
                    // Insert, Home and Pause each fill a fixed two-letter code and go straight to
                    // the price box without running CheckValidCode.
                    txtCode.Text = "EE";
                    Sounds.PlayCorrect();
                    txtPriceFocus();
                }
                else if (e.KeyCode == Keys.Home)
                {
                    txtCode.Text = "EO";
                    Sounds.PlayCorrect();
                    txtPriceFocus();
                }
                else if (e.KeyCode == Keys.Pause)
                {
                    txtCode.Text = "OO";
                    Sounds.PlayCorrect();
                    txtPriceFocus();
                }
                else if (e.KeyCode == Keys.Control)
                {
                    txtCode.Text = "OE";
                    Sounds.PlayCorrect();
                    txtPriceFocus();
                }
            }
            else if (myDimension == 3)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    str = txtCode.Text;

                    res = D3Utility.GetReplaceCode(str);
                    txtCode.Text = res;

                    if (D3Utility.CheckValidCode(res))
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
                    e.SuppressKeyPress = true;
                }
            }
            else if (myDimension == 4)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    str = txtCode.Text;

                    res = D3Utility.GetReplaceCode(str);
                    txtCode.Text = res;

                    if (D3Utility.CheckValidCode(res))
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
                    e.SuppressKeyPress = true;
                }
            }
            else if (myDimension == 5)
            {

                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    str = txtCode.Text;

                    // For dimension 5 the typed text is checked as it stands, and no replacement
                    // is written back.
                    if (D3Utility.CheckValidCode33(str))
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
                    e.SuppressKeyPress = true;
                }

            }
        }

        /// <summary>
        /// Certain typed characters, listed by their character codes, act as a shortcut for Enter:
        /// SendKeys queues an Enter, and its KeyDown runs the check in txtCode_KeyDown. The
        /// character is not marked handled, so it is still added to txtCode and is part of the text
        /// that KeyDown checks. Dimension 5 has no such characters.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myDimension <= 2)
            {
                if (e.KeyChar == 80 || e.KeyChar == 112 || e.KeyChar == 43 || e.KeyChar == 46 ||
                    e.KeyChar == 47 || e.KeyChar == 110 || e.KeyChar == 190 || e.KeyChar == 42 ||
                    e.KeyChar == 97 || e.KeyChar == 65 || e.KeyChar == 66 || e.KeyChar == 98 ||
                    e.KeyChar == 70 || e.KeyChar == 82 || e.KeyChar == 114)
                {
                    SendKeys.Send("{ENTER}");
                }
            }
            else if (myDimension == 3)
            {
                if (e.KeyChar == 82 || e.KeyChar == 114 || e.KeyChar == 47 || e.KeyChar == 43)
                {
                    SendKeys.Send("{ENTER}");
                }
            }
            else if (myDimension == 4)
            {
                if (e.KeyChar == 82 || e.KeyChar == 114 || e.KeyChar == 47 || e.KeyChar == 43)
                {
                    SendKeys.Send("{ENTER}");
                }
            }
        }

        /// <summary>
        /// Closing without setting DialogResult makes ShowDialog return 0.
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtPrice_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns false when the price has a slash after its first character and the code is a
        /// two-character code with equal characters, a two-character code that is not numeric, or
        /// any three-character code. Every other case returns true. For example, code 12 with price
        /// 100/50 passes, 11 with 100/50 fails, and 11 with 100 passes.
        /// </summary>
        private Boolean CheckPriceValidCodeFor2D()
        {
            string xcode = txtCode.Text;
            string s1 = txtPrice.Text;
            int f = s1.IndexOf('/');
            Boolean xValid = true;
            // f is 0 for a leading slash and -1 when there is none; both skip the checks and
            // return true.
            if (f > 0)
            {
                if (xcode.Length == 2)
                {
                    string xcode1 = xcode.Substring(0, 1);
                    string xcode2 = xcode.Substring(1, 1);
                    if (xcode1 == xcode2)
                    {
                        xValid = false;
                    }
                    else
                    {
                        if (General.IsNumeric(xcode.Substring(0, 2)))
                        {
                            xValid = true;
                        }
                        else
                        {
                            xValid = false;
                        }

                    }
                }
                else if (xcode.Length == 3)
                {
                    xValid = false;
                }
            }
            else
            {
                xValid = true;
            }
            return xValid;
        }

        /// <summary>
        /// Works like the 2D check, one character longer. When the price has a slash after its
        /// first character, three equal characters fail, and otherwise the result depends on
        /// General.IsNumeric over only the first two characters; any four-character code fails. For
        /// example, 123 with 100/50 passes and 555 with 100/50 fails.
        /// </summary>
        private Boolean CheckPriceValidCodeFor3D()
        {
            string xcode = txtCode.Text;
            string s1 = txtPrice.Text;
            int f = s1.IndexOf('/');
            Boolean xValid = true;
            if (f > 0)
            {
                if (xcode.Length == 3)
                {
                    string xcode1 = xcode.Substring(0, 1);
                    string xcode2 = xcode.Substring(1, 1);
                    string xcode3 = xcode.Substring(2, 1);
                    if (xcode1 == xcode2 && xcode1 == xcode3)
                    {
                        xValid = false;
                    }
                    else
                    {
                        if (General.IsNumeric(xcode.Substring(0, 2)))
                        {
                            xValid = true;
                        }
                        else
                        {
                            xValid = false;
                        }

                    }
                }
                else if (xcode.Length == 4)
                {
                    xValid = false;
                }
            }
            else
            {
                xValid = true;
            }
            return xValid;
        }

        /// <summary>
        /// The button labelled Delete removes the loaded row after a Yes answer; Delete runs
        /// without being awaited.
        /// </summary>
        private void cmdPrint_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("ဖျက်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var c = Delete();
            }
        }

        /// <summary>
        /// Does nothing when there is no selection or the selected value is 0; any other user id
        /// starts ChangeAgent.
        /// </summary>
        private void cmdChangeAgent_Click(object sender, EventArgs e)
        {

            if (cboCustomer.SelectedValue == null) { return; }
            int membervalid = int.Parse(cboCustomer.SelectedValue.ToString());
            if (membervalid != 0)
            {
                var c = ChangeAgent();
            }
        }

        /// <summary>
        /// Deletes the whole voucher after a Yes answer to the same confirmation used for a single
        /// row.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("ဖျက်ရန်သေချာပါသလား", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var c = DeleteVoucher();
            }

        }
        /// <summary>
        /// comboUsers is the list bound to cboCustomer, built from comboLstUsers with All Agent
        /// relabelled.
        /// </summary>
        List<ComboUser> comboUsers = new List<ComboUser>();
        List<ComboUser> comboLstUsers = new List<ComboUser>();
        /// <summary>
        /// Shows the member combo only when the chosen user passes checkIsAgent, and refills it for
        /// that agent on each change.
        /// </summary>
        private void cboCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoading) { return; }

            int s = int.Parse(cboCustomer.SelectedValue.ToString());
            if (checkIsAgent(s))
            {
                LoadAgentCustomerCombo(s);
                cboAgentCustomer.Visible = true;
            }
            else
            {
                cboAgentCustomer.Visible = false;
            }
        }

        /// <summary>
        /// Looks the unkid up in UserListData and returns true only when a matching entry has
        /// usertypeunkid 2. A missing or non-numeric field is caught and leaves the result false.
        /// </summary>
        private Boolean checkIsAgent(int unkid)
        {
            Boolean res = false;
            try
            {
                int xunkid = 0;
                int usertypeunkid = 0;
                foreach (JObject root in UserListData)
                {
                    xunkid = int.Parse(root["unkid"].ToString());
                    if (xunkid == unkid)
                    {
                        usertypeunkid = int.Parse(root["usertypeunkid"].ToString());
                        if (usertypeunkid == 2)
                        {
                            res = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return res;
        }

        /// <summary>
        /// Builds the member list for one agent: an ALL Member entry with unkid 0 first, then each
        /// UserListData entry whose Tuserunkid equals the agent id, in list order.
        /// </summary>
        private void LoadAgentCustomerCombo(int agentunkid)
        {
            int tunkid = 0;
            List<ComboUser> lstVou = new List<ComboUser>();
            ComboUser dr = new ComboUser();
            dr.unkid = 0;
            dr.username = "ALL Member";
            lstVou.Add(dr);
            foreach (JObject root in UserListData)
            {
                tunkid = int.Parse(root["Tuserunkid"].ToString());
                if (tunkid == agentunkid)
                {
                    dr = new ComboUser();
                    dr.unkid = int.Parse(root["unkid"].ToString());
                    dr.username = root["username"].ToString();
                    lstVou.Add(dr);
                }
            }
            cboAgentCustomer.DataSource = lstVou;
            cboAgentCustomer.ValueMember = "unkid";
            cboAgentCustomer.DisplayMember = "username";
        }
        /// <summary>
        /// Starts ChangePeriod without awaiting it. The button is visible only when ShowDialog
        /// received a dimension below 3.
        /// </summary>
        private void cmdChangePeriod_Click(object sender, EventArgs e)
        {
            var c = ChangePeriod();
        }
    }
}
