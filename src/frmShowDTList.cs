/*
 * Shows a read-only grid of records fetched from a web API, grouped by agent, with a dark total
 * row after each agent's block. Callers open the form through either ShowDialog(period, userunkid,
 * type, showtype, code) or ShowCodeSalesList(period, code). Each stores its arguments in fields,
 * starts a loader without awaiting it, then shows the form modally. The loader posts a JSON body
 * to a URL built from Globals.BaseURL and, on a "Success" result, passes the Data array to
 * LoadListGrid. The method returns 1 when the dialog closes with OK and 0 otherwise.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmShowDTList : Form
    {
        public frmShowDTList()
        {
            InitializeComponent();
        }
        private int Period = 0;
        private int Userunkid = 0;
        private string MyType = "";
        /// <summary>
        /// A value of 1 picks the getDListForAn endpoint and any other value picks getTutListForAn.
        /// A value of 2 also hides the code and total boxes at the top of the form.
        /// </summary>
        private int ShowType = 0;
        private string MyCode = "";
        /// <summary>
        /// LoadListGrid reads this only when the logged-in user is an Agent. In that case it
        /// chooses the afactor/acommission fields over factor/commission.
        /// </summary>
        public bool IsCustomer = false;

        private void frmShowDTList_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
        }

        /// <summary>
        /// The fields are set before LoadDList starts, because the loader reads them to build its
        /// request.
        /// </summary>
        public int ShowDialog(int period, int userunkid, string type, int showtype, string code)
        {
            Period = period;
            Userunkid = userunkid;
            ShowType = showtype;
            MyType = type;
            MyCode = code;

            Task task = LoadDList();

            if (this.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// ShowType and Userunkid are left unchanged here. On a fresh form ShowType is still 0, so
        /// LoadListGrid shows the code box and the total box.
        /// </summary>
        public int ShowCodeSalesList(int period, string code)
        {
            Period = period;
            MyCode = code;
            Task task = LoadCodeList();
            if (this.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return 1;
            }
            return 0;
        }


        private async Task LoadDList()
        {
            try
            {

                // The anonymous property names become the JSON keys exactly as written, such as
                // {"Period":3,"userunkid":7,"type":"..."}. Note the capital P here, while
                // LoadCodeList sends a lowercase "period".
                var parameter = JObject.FromObject(
                    new
                    {
                        Period = this.Period,
                        userunkid = this.Userunkid,
                        type = this.MyType
                    });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = "";
                if(ShowType == 1)
                {
                    url = Globals.BaseURL + "admin/getDListForAn";
                }
                else
                {
                    url = Globals.BaseURL + "admin/getTutListForAn";
                }

                // The Accept headers are cleared and set again on the shared Globals.httpClient.
                // This changes them for every later request made through that client.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                // .Result blocks the calling thread until the response arrives, so the form is not
                // shown before the request finishes.
                var response = Globals.httpClient.PostAsync(url, data).Result;

                // A non-2xx status throws here, and the catch block shows the error in a message
                // box.
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    // Any Result value other than "Success" leaves the grid untouched. A missing
                    // key gives a null token, whose ToString throws into the catch.
                    if (ret["Result"].ToString() == "Success")
                    {
                        // Data is parsed again from its string form, so it must hold a JSON array
                        // of objects.
                        JArray jarr = JArray.Parse(ret["Data"].ToString());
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

        private async Task LoadCodeList()
        {
            try
            {
                var parameter = JObject.FromObject(new { period = Period, code = MyCode });

                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                var url = "";
                url = Globals.BaseURL + "admin/getCodeListForAdminForAn";

                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                var response = Globals.httpClient.PostAsync(url, data).Result;

                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    JObject ret = JObject.Parse(resp);
                    if (ret["Result"].ToString() == "Success")
                    {
                        JArray jarr = JArray.Parse(ret["Data"].ToString());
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
        /// Relies on the items being ordered by username, because a group ends whenever the
        /// username differs from the previous item. For example, prices A:100, A:200, B:50 give two
        /// A rows, a total row "A" with 300, one B row numbered 1, and a total row "B" with 50. The
        /// header total then shows 350. The grid is hidden while it is filled.
        /// </summary>
        private void LoadListGrid(JArray data)
        {
            dgvSL.Rows.Clear();
            dgvSL.Visible = false;
            int i = 0;
            double d_tot_amt = 0;
            int qty = 0;
            double tot_amt = 0;
            double tot = 0;
            int rowcount = 0;
            int count = 0;
            int cnt = 0;
            string phseshid = "";
            string reason = "";
            string Agent = "";
            string prevAgent = "";

            foreach (JObject item in data)
            {
                i++;
                count++;
                // count is never reset, so the two shades keep alternating across agent groups,
                // while i restarts at each group.
                cnt = count % 2;
                phseshid = item["refno"].ToString();

                Agent = item["username"].ToString();
                // The prevAgent check stops a total row from being written before the first item.
                if(Agent != prevAgent && prevAgent != "")
                {
                    AddLstGridRefNoTotalRow(prevAgent, qty, d_tot_amt);
                    qty = 0;
                    d_tot_amt = 0;
                    // The serial number restarts at 1 because the current item is the first row of
                    // the new group.
                    i = 1;

                }
                prevAgent = item["username"].ToString();
               
                reason = item["refno"].ToString();

                DataGridViewRow row = new DataGridViewRow();
                dgvSL.Rows.Add();
                int rowindex = 0;
                rowindex = (dgvSL.Rows.Count);
                row = dgvSL.Rows[(rowindex - 1)];

                if (cnt == 1)
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(216, 236, 217);
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(238, 248, 238);
                }


                row.Cells["colSLSrNo"].Value = i;

                row.Cells["colSLCode"].Value = item["code"].ToString();  
                row.Cells["colSLDate"].Value = item["transdate"].ToString();
                row.Cells["colSLRefNo"].Value = item["refno"].ToString();
                row.Cells["colSLAgent"].Value = item["username"].ToString();
                // double.Parse uses the current culture, so the JSON number text must match that
                // culture's decimal separator.
                row.Cells["colSLPrice"].Value = double.Parse(item["price"].ToString()).ToString("#,##0");
                row.Cells["colSLAmount"].Value = double.Parse(item["amount"].ToString()).ToString("#,##0");

                if (User.UserType == UserType.Agent)
                {
                    if (IsCustomer)
                    {
                        row.Cells["colSLFactor"].Value = item["afactor"].ToString();
                        row.Cells["colSLCommission"].Value = item["acommission"].ToString();
                    }
                    else
                    {
                        row.Cells["colSLFactor"].Value = item["factor"].ToString();
                        row.Cells["colSLCommission"].Value = item["commission"].ToString();
                    }
                }
                else {
                    row.Cells["colSLFactor"].Value = item["factor"].ToString();
                    row.Cells["colSLCommission"].Value = item["commission"].ToString();
                }
                


                row.Cells["colSLUnkid"].Value = item["unkid"].ToString();
                // Group and grand totals add up price, not amount. tot_amt collects amounts but is
                // never displayed.
                tot_amt += double.Parse(item["amount"].ToString());
                qty += 1;
                d_tot_amt += double.Parse(item["price"].ToString());
                tot += double.Parse(item["price"].ToString());
                rowcount += 1;


            }
            // Closes the last group. With an empty array this still adds a single total row with
            // an empty agent and "0".
            AddLstGridRefNoTotalRow(prevAgent, qty, d_tot_amt);

            dgvSL.Refresh();
            dgvSL.Visible = true;
            // For ShowType 2 the header boxes are hidden. Otherwise they show the requested code
            // and the grand total of prices.
            if (ShowType == 2)
            {
                lblCode.Visible = false;
                lblCodeTotal.Visible = false;
                txtCode.Visible = false;
                txtCodeTotal.Visible = false;
            }
            else
            {
                lblCode.Visible = true;
                lblCodeTotal.Visible = true;
                txtCode.Visible = true;
                txtCodeTotal.Visible = true;
                txtCode.Text = MyCode;
                txtCodeTotal.Text = tot.ToString("#,##0");
            }
            
        }
        
        /// <summary>
        /// The first argument receives the agent name and is written into the Slip# column. The
        /// total is written into the rate column with "#,##0", so 1234567 shows as "1,234,567".
        /// </summary>
        private void AddLstGridRefNoTotalRow(string refno, int qty, double amount)
        {
            DataGridViewRow row = new DataGridViewRow();
            dgvSL.Rows.Add();
            int rowindex = 0;
            // AllowUserToAddRows is false, so there is no placeholder new-row, and the row just
            // added is the last one.
            rowindex = (dgvSL.Rows.Count);
            row = dgvSL.Rows[(rowindex - 1)];

            row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(45, 87, 47);
            row.DefaultCellStyle.ForeColor = System.Drawing.Color.White;

            row.Cells["colSLRefNo"].Value = refno;
            row.Cells["colSLCode"].Value = "Total : ";
            row.Cells["colSLPrice"].Value = amount.ToString("#,##0");

        }
    }

}
