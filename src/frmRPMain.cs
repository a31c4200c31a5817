/*
 * Lists top-up and withdraw requests, payment accounts and a filtered cashbook report, all fetched
 * from a web service by JSON POST. On load the form fills the customer filter, then the request
 * grid, then the account grid. Right-clicking a pending request copies its values into the Sel
 * fields, which SetTopUpStatus reads after a confirmation prompt to approve or cancel the request
 * and reload. Switching tabs moves the shared request panel between the first two tab pages, and
 * RefreshTopUpList uses the current tab to choose the transaction type. A reply counts as
 * successful only when its Result field reads "Success"; exceptions in the async loaders are shown
 * in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace jalbeRix
{
    public partial class frmRPMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// The Sel fields are written by dgvTrans_CellMouseDown from the right-clicked row and read
        /// by SetTopUpStatus. They keep the last row's values until another row is right-clicked.
        /// </summary>
        private int SelUserunkid = 0;
        private string SelUserName = "";
        private double SelAmount = 0;
        private string SelTransID = "";
        private string SelAccNo = "";
        private string SelRowID = "";
        private string SelPayType = "";
        private string SelAccName = "";
        private string SelRemark = "";

        public frmRPMain()
        {
            InitializeComponent();
        }

        private async void frmRPMain_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            // Index 0 is selected up front, so LoadCBList sends type 0 unless the user picks
            // another type.
            cboCBType.SelectedIndex = 0;
            try
            {
                JObject ret = await Post("user/getUserListForAn", new { userunkid = User.Userunkid });
                if (ret["Result"].ToString() == "Success")
                {
                    List<ComboUser> users = JsonConvert.DeserializeObject<List<ComboUser>>(ret["Data"].ToString());
                    // The "All" entry with unkid 0 goes first, so selecting it makes LoadCBList
                    // send customerunkid 0.
                    users.Insert(0, new ComboUser { unkid = 0, username = "All" });
                    cboCBCustomer.DataSource = users;
                    cboCBCustomer.ValueMember = "unkid";
                    cboCBCustomer.DisplayMember = "username";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // These run after the customer list, one after the other, and each catches its own
            // exceptions.
            await RefreshTopUpList();
            await RefreshPayTypeList();
        }

        /// <summary>
        /// Serializes the parameter object to a JSON body, posts it to BaseURL plus path on the
        /// shared client and parses the reply. The HTTP status is not checked, so a non-JSON body
        /// throws from JObject.Parse into the caller's catch.
        /// </summary>
        private async Task<JObject> Post(string path, object parameter)
        {
            var data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
            var response = await Globals.httpClient.PostAsync(Globals.BaseURL + path, data);
            return JObject.Parse(await response.Content.ReadAsStringAsync());
        }

        /// <summary>The top-up requests (first tab) or the withdraw requests (second tab).</summary>
        private async Task RefreshTopUpList()
        {
            try
            {
                // Tab index 0 sends transtype 1; any other index sends 2.
                JObject ret = await Post("usercredit/getTopUpListForAn", new { transtype = tabControl1.SelectedIndex == 0 ? 1 : 2, userunkid = User.Userunkid });
                if (ret["Result"].ToString() == "Success")
                {
                    // The grid is cleared only after a Success reply; on any other result the old
                    // rows stay.
                    dgvTrans.Rows.Clear();
                    double tot = 0;
                    foreach (JObject r in JArray.Parse(ret["Data"].ToString()))
                    {
                        double amt = double.Parse(r["amount"].ToString());
                        int status = int.Parse(r["status"].ToString());
                        // Only status 1 rows are summed. For example, rows of 1000 (status 1), 500
                        // (status 0) and 200 (status 1) give a total of 1,200.
                        if (status == 1) tot += amt;
                        // Values must follow the grid's column order. The raw status number stored
                        // here is parsed again in dgvTrans_CellMouseDown.
                        int i = dgvTrans.Rows.Add(r["rowid"].ToString(), r["userunkid"].ToString(), status, r["transdate"].ToString(), r["username"].ToString(), amt,
                            r["transid"].ToString(), r["paytype"].ToString(), r["accname"].ToString(), r["accno"].ToString(), r["remark"].ToString());
                        // Status 0 rows are black, status 1 rows blue, and every other status red.
                        dgvTrans.Rows[i].DefaultCellStyle.ForeColor = status == 0 ? Color.Black : status == 1 ? Color.Blue : Color.Red;
                    }
                    // "#,##0" shows "0" when no row has status 1.
                    txtTTotal.Text = tot.ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async Task RefreshPayTypeList()
        {
            try
            {
                JObject ret = await Post("usercredit/getPayTypeListForAn", new { userunkid = User.Userunkid });
                if (ret["Result"].ToString() == "Success")
                {
                    dgvAcc.Rows.Clear();
                    foreach (JObject r in JArray.Parse(ret["Data"].ToString()))
                    {
                        // Only a status of exactly "1" displays as Yes.
                        dgvAcc.Rows.Add(r["unkid"].ToString(), r["paytype"].ToString(), r["accname"].ToString(), r["accno"].ToString(), r["status"].ToString() == "1" ? "Yes" : "No");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>status 1 approves the right-clicked request (booked as cash), 2 cancels it.</summary>
        private async Task SetTopUpStatus(int status)
        {
            // Builds the prompt from the Sel fields; an amount of 15000 shows as "15,000". Any
            // answer other than Yes aborts before a request is sent.
            if (MessageBox.Show(SelUserName + " : " + SelAmount.ToString("#,##0") + " (" + SelPayType + " " + SelAccNo + ")", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // Status 1 posts to the approve endpoint and any other value to the cancel
                // endpoint. The status and the acting user's name are sent with the row id.
                JObject ret = await Post(status == 1 ? "usercredit/approveTopUpForAn" : "usercredit/cancelTopUpForAn", new { rowid = SelRowID, status, user = User.UserName });
                if (ret["Result"].ToString() == "Success")
                {
                    MessageBox.Show("Updated Successfully!");
                }
                // Reloads whether or not the reply was Success, so the grid reflects the server
                // state either way.
                await RefreshTopUpList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void approvedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The returned task is discarded; request failures are caught inside SetTopUpStatus.
            _ = SetTopUpStatus(1);
        }

        private void cancelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _ = SetTopUpStatus(2);
        }

        private void cmdCBSearch_Click(object sender, EventArgs e)
        {
            _ = LoadCBList();
        }

        #region Report Sec

        private async Task LoadCBList()
        {

            try
            {
                // uid stays 0 when nothing is selected, the same value as the "All" entry.
                int uid = 0;
                if (cboCBCustomer.SelectedValue != null) 
                {
                    uid = int.Parse(cboCBCustomer.SelectedValue.ToString());
                }
                // Created-by is taken from the combo's free text, not its selected item.
                string cby = cboCBCreatedBy.Text;
                long amt = 0;
                // An empty amount, or one General.IsNumeric rejects, becomes 0.
                if (txtCBAmount.Text == "") {
                    amt = 0;
                } else {
                    if (General.IsNumeric(txtCBAmount.Text) == false) {
                        amt = 0;
                    } else {
                        amt = long.Parse(txtCBAmount.Text);
                    }
                }
                int tp = cboCBType.SelectedIndex;
                // Only the date part is sent, as yyyy-MM-dd; the time of day is dropped.
                string fd = dtpCBFromDate.Value.Date.ToString("yyyy-MM-dd");
                string td = dtpCBToDate.Value.Date.ToString("yyyy-MM-dd");

                JObject parameter = JObject.FromObject(new
                {
                    fromdate = fd,
                    todate = td,
                    customerunkid = uid,
                    amount = amt,
                    type = tp,
                    createdby = cby,
                    userunkid = User.Userunkid
                });

                string para = JsonConvert.SerializeObject(parameter);

                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = "";
                // Agent users query the agent endpoint; every other user type queries the admin
                // endpoint.
                if (User.UserType == UserType.Agent) {
                    url = Globals.BaseURL + "usercredit/getCashbookListForAgent";
                } else {
                    url = Globals.BaseURL + "usercredit/getCashbookListForAdmin";
                }
                // This changes the default headers on the shared client, so the JSON Accept header
                // also applies to every later request, including those made by Post.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = await Globals.httpClient.PostAsync(url, data);
                // A non-2xx status throws here and is shown by the catch, so the
                // IsSuccessStatusCode check below only sees success.
                response.EnsureSuccessStatusCode();

                var resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // On a non-Success result the grid is left unchanged.
                    if (ret["Result"].ToString() == "Success")
                    {
                        JArray jarr = JArray.Parse(ret["Data"].ToString());
                        LoadCBListGrid(jarr);
                    } else {
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void LoadCBListGrid(JArray data)
        {
            dgvCBList.Rows.Clear();
            // The grid is hidden while rows are added and shown again once the total is set.
            dgvCBList.Visible = false;
            int i = 0;
            double amt = 0;
            double tot = 0;
            int n = 0;
            int k = 0;
            foreach (JObject jobj in data)
            {
                i += 1;
                n += 1;
                // k alternates with the row count: rows 1, 3, 5 get the light shade and rows 2, 4,
                // 6 the darker pink.
                k = n % 2;
                DataGridViewRow drow = new DataGridViewRow();
                dgvCBList.Rows.Add();
                int rno = 0;
                // rno, the row count after the add, is used both to reach the last row and as the
                // 1-based serial number.
                rno = dgvCBList.Rows.Count;
                drow = dgvCBList.Rows[rno - 1];
                if (k == 1)
                {
                    drow.DefaultCellStyle.BackColor = Color.FromArgb(250, 241, 247);
                }
                else
                {
                    drow.DefaultCellStyle.BackColor = Color.FromArgb(243, 203, 216);
                }
                amt = double.Parse(jobj["amount"].ToString());
                tot += amt;
                // Negative amounts are red; zero and positive amounts are blue.
                if (amt < 0)
                {
                    drow.Cells["CBAmount"].Style.ForeColor = Color.Red;
                }
                else
                {
                    drow.Cells["CBAmount"].Style.ForeColor = Color.Blue;
                }
                drow.Cells["CBSrNo"].Value = rno;
                drow.Cells["CBTransDate"].Value = jobj["transdate"].ToString();
                // "#,###" turns -2500 into "-2,500" but formats 0 as an empty string; the total
                // below behaves the same way.
                drow.Cells["CBAmount"].Value = amt.ToString("#,###");
                drow.Cells["CBRemark"].Value = jobj["remark"].ToString();
                drow.Cells["CBCreatedby"].Value = jobj["createdby"].ToString();
                drow.Cells["CBCreatedDate"].Value = jobj["createddate"].ToString();
                drow.Cells["CBUserName"].Value = jobj["username"].ToString();
                drow.Cells["CBPCName"].Value = jobj["pcname"].ToString();
                drow.Cells["CBUserUnkid"].Value = jobj["userunkid"].ToString();
                drow.Cells["CBUnkid"].Value = jobj["unkid"].ToString();
            }
            dgvCBList.ClearSelection();
            dgvCBList.Refresh();
            dgvCBList.Visible = true;
            txtCBTotal.Text = tot.ToString("#,###");
            // The total uses the same colour rule as the rows, so a net of 0 shows blue.
            if (tot < 0)
            {
                txtCBTotal.ForeColor = Color.Red;
            }
            else
            {
                txtCBTotal.ForeColor = Color.Blue;
            }
        }
        #endregion

        private void dgvAcc_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        private void dgvAcc_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Negative row indexes come from the header row and are ignored.
            if (e.RowIndex < 0) return;
            int Accunkid = int.Parse(dgvAcc.Rows[e.RowIndex].Cells["colAccUnkid"].Value.ToString());
            frmPayType frm = new frmPayType();
            frm.ShowDialog(Accunkid);
            // The account refresh starts after the dialog call returns; its task is kept in r and
            // not awaited.
            var r = RefreshPayTypeList();
        }

        private void dgvTrans_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right-button presses on a data row with a row id select a request.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (dgvTrans.Rows.Count <= 0 || e.RowIndex < 0) return;
                if (dgvTrans.Rows[e.RowIndex].Cells["colTRowID"].Value == null) return;
                if (!string.IsNullOrEmpty(dgvTrans.Rows[e.RowIndex].Cells["colTRowID"].Value.ToString()))
                {
                    SelUserunkid = int.Parse(dgvTrans.Rows[e.RowIndex].Cells["colTUserUnkid"].Value.ToString());
                    SelUserName = dgvTrans.Rows[e.RowIndex].Cells["colTUserName"].Value.ToString();
                    SelAmount = double.Parse(dgvTrans.Rows[e.RowIndex].Cells["colTAmount"].Value.ToString());
                    SelTransID = dgvTrans.Rows[e.RowIndex].Cells["colTTransID"].Value.ToString();
                    SelAccNo = dgvTrans.Rows[e.RowIndex].Cells["colTAccNo"].Value.ToString();
                    SelRowID = dgvTrans.Rows[e.RowIndex].Cells["colTRowID"].Value.ToString();
                    SelPayType = dgvTrans.Rows[e.RowIndex].Cells["colTPayType"].Value.ToString();
                    SelAccName = dgvTrans.Rows[e.RowIndex].Cells["colAccountName"].Value.ToString();
                    SelRemark = dgvTrans.Rows[e.RowIndex].Cells["colTRemark"].Value.ToString();
                    int status = int.Parse(dgvTrans.Rows[e.RowIndex].Cells["colTStatus"].Value.ToString());

                    // Only pending requests (status 0) open the menu with both items enabled.
                    // Approved or cancelled rows have the menu detached, so right-clicking them
                    // offers nothing.
                    if (status == 0)
                    {
                        this.approvedToolStripMenuItem.Enabled = true;
                        this.cancelToolStripMenuItem.Enabled = true;
                        this.dgvTrans.ContextMenuStrip = this.contextMenuStrip1;
                        this.contextMenuStrip1.Show();
                    } else {
                        this.dgvTrans.ContextMenuStrip = null;
                        this.approvedToolStripMenuItem.Enabled = false;
                        this.cancelToolStripMenuItem.Enabled = false;
                        this.contextMenuStrip1.Hide();
                    }
                }
            }
        }

        private void dgvTrans_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // panel3 holds the request grid and is re-parented to the active tab. Rows are cleared
            // first so the previous tab's rows do not show while the reload is pending.
            if (tabControl1.SelectedIndex == 0)
            {
                tabPage1.Controls.Add(panel3);
                dgvTrans.BackgroundColor = Color.FromArgb(218, 254, 227);
                dgvTrans.Rows.Clear();
                txtTTotal.Visible = true;
                lblTTotal.Visible = true;
                var r = RefreshTopUpList();
            } else if (tabControl1.SelectedIndex == 1) {
                tabPage3.Controls.Add(panel3);
                dgvTrans.BackgroundColor = Color.FromArgb(254, 218, 221);
                dgvTrans.Rows.Clear();
                txtTTotal.Visible = true;
                lblTTotal.Visible = true;
                var r = RefreshTopUpList();
            } else {
                // The other tabs do not use the top-up total, so it is hidden there.
                txtTTotal.Visible = false;
                lblTTotal.Visible = false;
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Designer components are released only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
