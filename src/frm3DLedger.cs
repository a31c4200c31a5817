/*
 * Fetches a ledger of three-digit codes and their amounts from the server and shows them in a
 * read-only grid. ShowBeside reuses an open form of this type or creates one, then sets Dimension
 * and Period. It either refreshes a visible form or shows it, and showing a new form runs the Load
 * handler. RefreshList sets the title and starts LoadLedgerNumberList, which gets the rows through
 * GetLedger and spreads them over ten column pairs of 100 rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace jalbeRix
{
    public partial class frm3DLedger : Form
    {
        /// <summary>
        /// Picks both the title and the endpoint. 4 and 5 use d32, and every other value uses d3.
        /// Set it before calling RefreshList or Show.
        /// </summary>
        public int Dimension = 3;
        public int Period = 0;
        public int SarLedgerOnly = 0;
        /// <summary>
        /// When true, LoadLedgerNumberList rewrites the title with the totals after each load.
        /// </summary>
        public bool ShowLedgerInfo = false;

        public frm3DLedger()
        {
            InitializeComponent();
        }

        private void frm3DLedger_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            RefreshList();
        }

        public void RefreshList()
        {
            this.Text = LedgerTitle(Dimension);
            // The task is not awaited, so this returns before the grid is filled. Errors are
            // caught inside LoadLedgerNumberList.
            Task c = LoadLedgerNumberList();
        }

        /// <summary>
        /// 4 (3D2) and 5 (3D3) read the d32 ledger, 3 and 6 the d3 one.
        /// </summary>
        public static string LedgerTitle(int dimension)
        {
            if (dimension == 4)
                return Globals.Dimension4Desc + " Ledger";
            else if (dimension == 5)
                return "သုံးလုံး အထိုင်၊ အပါ၊ အတွဲ Ledger";
            else if (dimension == 6)
                return Globals.D3NewChannelDesc + " Ledger";
            // Any dimension other than 4, 5 or 6 gets this title, including the default 3.
            return "3D / သုံးလုံး Ledger";
        }

        /// <summary>
        /// The sales forms' "Ledger": by Globals.LGFormat this form or frm3DLedgerNew, at the top
        /// edge against the right; an open one is refreshed in place.
        /// </summary>
        public static void ShowBeside(int dimension, int period)
        {
            if (Globals.LGFormat == 0)
            {
                // Subtracting 1220 from the work-area width puts the form, with its 1204-wide
                // client area, at the right edge.
                frm3DLedger f = Application.OpenForms.OfType<frm3DLedger>().FirstOrDefault() ?? new frm3DLedger { DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - 1220, 0) };
                f.Dimension = dimension;
                f.Period = period;
                // A visible form reloads at once, and a new form loads through its Load handler
                // when shown.
                if (f.Visible) f.RefreshList(); else f.Show();
            }
            else
            {
                frm3DLedgerNew f = Application.OpenForms.OfType<frm3DLedgerNew>().FirstOrDefault() ?? new frm3DLedgerNew { DesktopLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - 566, 0) };
                f.Dimension = dimension;
                f.Period = period;
                if (f.Visible) f.RefreshList(); else f.Show();
            }
        }

        public static async Task<List<LedgerGridDetail>> GetLedger(int dimension, int period)
        {
            ParameterLedgerList parameter = new ParameterLedgerList { period = period };
            StringContent data = new StringContent(JsonConvert.SerializeObject(parameter), Encoding.UTF8, "application/json");
            // Only the period goes in the body. The dimension only chooses the URL.
            string url = Globals.BaseURL + (dimension == 4 || dimension == 5 ? "d32/getLedgerNumberViewByAdminForAn" : "d3/getLedgerNumberViewByAdminForAn");
            // The Accept header is reset on the shared client before each call, so repeated calls
            // don't stack duplicate values.
            Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
            Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            var response = await Globals.httpClient.PostAsync(url, data);
            // A non-success status throws here, and LoadLedgerNumberList reports it in a message
            // box.
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<List<LedgerGridDetail>>(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// Ten column pairs, one per hundreds digit, of 100 rows: code 375 sits in row 75 of
        /// colf3/col3. With ShowLedgerInfo the title also shows total/max, the max and the total.
        /// </summary>
        private async Task LoadLedgerNumberList()
        {
            try
            {
                List<LedgerGridDetail> GridDetails = await GetLedger(Dimension, Period);
                dgv.Rows.Clear();
                // Clearing and re-adding the rows leaves one empty row per last-two-digit value
                // (00 to 99), so no values from the previous load remain.
                dgv.Rows.Add(100);
                double TAmt = 0, MaxAmt = 0;
                foreach (LedgerGridDetail rowdata in GridDetails)
                {
                    int n;
                    // Codes that are not exactly three characters or are not numeric are skipped
                    // and count toward neither total.
                    if (rowdata.code.Length != 3 || !int.TryParse(rowdata.code, out n))
                        continue;
                    // For code 375 this is row 75, and the cells go in colf3 and col3.
                    DataGridViewRow row = dgv.Rows[n % 100];
                    row.Cells["colf" + (n / 100)].Value = rowdata.code;
                    row.Cells["col" + (n / 100)].Value = rowdata.amount.ToString("#,##0");
                    row.Cells["colf" + (n / 100)].Style.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                    TAmt += rowdata.amount;
                    if (MaxAmt < rowdata.amount)
                        MaxAmt = rowdata.amount;
                }
                if (ShowLedgerInfo)
                {
                    // Amounts 100 and 300 give 400 / 300 = 1.33, shown as "1.33 %". With no rows
                    // MaxAmt is 0, so the text is empty and "#,###" also prints both numbers as
                    // empty.
                    string strPercent = MaxAmt > 0 ? Math.Round(TAmt / MaxAmt, 2).ToString() + " %" : "";
                    this.Text = LedgerTitle(Dimension) + " | " + strPercent + " | Max : " + MaxAmt.ToString("#,###") + " | Total : " + TAmt.ToString("#,###");
                }
                // Clears the selection the grid applies by default, so no cell shows as
                // highlighted.
                dgv.ClearSelection();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
