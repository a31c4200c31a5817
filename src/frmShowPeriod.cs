/*
 * Lists the periods and the closing runs already made, and closes a chosen period with a winning
 * number. On load, the period list and the run list are fetched at the same time through
 * General.PostForList, and each one fills its own grid. The close button checks the number against
 * the period's dimension and asks for confirmation. It then posts the close request and shows the
 * returned hit count and amount. After a successful close, both lists are reloaded one after the
 * other.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    /// <summary>
    /// Closing: a period is closed with its winning number, after which the server works out the
    /// hits. The processes run so far are listed below the periods.
    /// </summary>
    public partial class frmShowPeriod : Form
    {
        public frmShowPeriod()
        {
            InitializeComponent();
        }

        private void frmShowPeriod_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            // Neither task is awaited, so the two requests run together and the grids fill in
            // whichever order the replies arrive; each method catches its own errors.
            Task t = LoadList();
            Task t2 = LoadProcessList();
        }

        private async Task LoadList()
        {
            try
            {
                JObject ret = JObject.Parse(await General.PostForList("config/getPeriodListForAn", new { dimension = 0 }));
                // The grid is cleared before the result is checked, so a reply that is not
                // "Success" leaves the period grid empty.
                dgvPeriod.Rows.Clear();
                if (ret["Result"].ToString() == "Success")
                {
                    foreach (JToken p in JArray.Parse(ret["Data"].ToString()))
                    {
                        // A status of "1" gets one label and any other value gets the other; a
                        // reply without a winno key leaves the last cell blank.
                        dgvPeriod.Rows.Add(p["unkid"].ToString(), p["dimension"].ToString(), p["description"].ToString(),
                            DateTime.Parse(p["endtime"].ToString()).ToString("dd/MM/yyyy hh:mm tt"),
                            p["status"].ToString() == "1" ? "ပိတ်" : "ဖွင့်", p["winno"] == null ? "" : p["winno"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async Task LoadProcessList()
        {
            try
            {
                JObject ret = JObject.Parse(await General.PostForList("admin/ShowSystemProcessList", new { uunkid = User.Userunkid }));
                dgvProcess.Rows.Clear();
                if (ret["Result"].ToString() == "Success")
                {
                    foreach (JToken p in JArray.Parse(ret["Data"].ToString()))
                        dgvProcess.Rows.Add(p["description"].ToString(), p["winno"].ToString(),
                            DateTime.Parse(p["rundate"].ToString()).ToString("dd/MM/yyyy hh:mm tt"), p["runby"].ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private async void cmdProcess_Click(object sender, EventArgs e)
        {
            if (dgvPeriod.CurrentRow == null)
                return;
            // 2D periods (dimensions 1 and 2) win with two digits, the 3D ones with three.
            int digits = int.Parse(dgvPeriod.CurrentRow.Cells[colDimension.Index].Value.ToString()) <= 2 ? 2 : 3;
            string winno = txtWinNo.Text.Trim();
            // For example, with dimension 1, "07" passes, while "7", "7.5" and "-7" are rejected.
            // The '-' and '.' checks block signed or decimal text that General.IsNumeric might
            // accept.
            if (winno.Length != digits || !General.IsNumeric(winno) || winno.IndexOf("-") >= 0 || winno.IndexOf(".") >= 0)
            {
                MessageBox.Show("Invlid Value");
                txtWinNo.Focus();
                return;
            }
            if (MessageBox.Show("စာရင်းပိတ်ရန်သေချာပါသလား", "", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            try
            {
                // The button stays disabled while the request is in flight, so a second click
                // cannot send a second close for the same period.
                cmdProcess.Enabled = false;
                JObject ret = JObject.Parse(await General.PostForList("admin/RunClosingProcessForAn", new
                {
                    period = int.Parse(dgvPeriod.CurrentRow.Cells[colUnkid.Index].Value.ToString()),
                    winno,
                    user = User.UserName,
                    host = Environment.MachineName
                }));
                // If the result is not "Success", nothing is shown, and the entered number and the
                // grids are left as they were.
                if (ret["Result"].ToString() == "Success")
                {
                    // HitAmount is parsed as a double and grouped with no decimals, so 12500.4
                    // shows as "12,500".
                    lblResult.Text = "Hit: " + ret["HitCount"] + "  " + double.Parse(ret["HitAmount"].ToString()).ToString("#,##0");
                    txtWinNo.Text = "";
                    await LoadList();
                    await LoadProcessList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This runs on success, on a failed result and on an exception alike, so the
                // button always comes back.
                cmdProcess.Enabled = true;
            }
        }

        /// <summary>
        /// The two loads are awaited in turn here, unlike on form load.
        /// </summary>
        private async void cmdRefresh_Click(object sender, EventArgs e)
        {
            await LoadList();
            await LoadProcessList();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
