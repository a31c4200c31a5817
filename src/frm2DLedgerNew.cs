/*
 * Shows a read-only grid of two-digit codes 00–99 with amounts fetched from a web endpoint for one
 * period. Callers set PeriodType and SarLedgerOnly first. They then either call
 * ShowDialog(dimension, period), which sets the title and Period and opens the form modally, or
 * show it modelessly with Dimension and Period already set, in which case Load sets the title.
 * RefreshList reloads later. Each path starts LoadLedgerNumberList without awaiting it; that
 * method posts the period and lays the returned codes into four column pairs of 25 rows.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace jalbeRix
{
    public partial class frm2DLedgerNew : Form
    {
        /// <summary>
        /// Dimension 1 selects morning titles; any other value selects evening ones.
        /// </summary>
        public int Dimension = 0;
        public int Period = 0;
        /// <summary>
        /// Read only by ShowDialog to pick the title, so it must be set before that call.
        /// </summary>
        public int PeriodType = 0;
        /// <summary>
        /// Zero selects the full ledger endpoint; any other value selects the other endpoint.
        /// </summary>
        public int SarLedgerOnly = 0;

        public frm2DLedgerNew()
        {
            InitializeComponent();
        }

        private void frm2DLedger_Load(object sender, System.EventArgs e)
        {
            General.SetFormIcon(this);
            // ShowDialog has already set the period's title.
            if (!Modal)
            {
                if (Dimension == 1)
                    this.Text = "2D Morning / နှစ်လုံး မနက်ပိုင်း Ledger";
                else
                    this.Text = "2D Evening / နှစ်လုံး ညနေပိုင်း Ledger";
            }

            // Load also runs when ShowDialog opens the form, so on that path the list is requested
            // both there and here.
            Task c = LoadLedgerNumberList();
        }

        public int ShowDialog(int dimension, int period)
        {
            Dimension = dimension;
            if (Dimension == 1)
            {
                // Only dimension 1 has eight period-type descriptions; a PeriodType outside 1–8
                // falls back to the fixed morning title.
                if(PeriodType==1)
                    this.Text = Globals.PeriodType11Desc + " Ledger";
                else if (PeriodType == 2)
                    this.Text = Globals.PeriodType12Desc + " Ledger";
                else if (PeriodType == 3)
                    this.Text = Globals.PeriodType13Desc + " Ledger";
                else if (PeriodType == 4)
                    this.Text = Globals.PeriodType14Desc + " Ledger";
                else if (PeriodType == 5)
                    this.Text = Globals.PeriodType15Desc + " Ledger";
                else if (PeriodType == 6)
                    this.Text = Globals.PeriodType16Desc + " Ledger";
                else if (PeriodType == 7)
                    this.Text = Globals.PeriodType17Desc + " Ledger";
                else if (PeriodType == 8)
                    this.Text = Globals.PeriodType18Desc + " Ledger";
                else
                    this.Text = "2D Morning / နှစ်လုံး မနက်ပိုင်း Ledger";
            }
            else
            {
                // Other dimensions know only period types 1 and 2.
                if (PeriodType == 1)
                    this.Text = Globals.PeriodType21Desc + " Ledger";
                else if (PeriodType == 2)
                    this.Text = Globals.PeriodType22Desc + " Ledger";
                else
                    this.Text = "2D Evening / နှစ်လုံး ညနေပိုင်း Ledger";
            }

            Period = period;
            Task c = LoadLedgerNumberList();

            // Blocks until the form closes; only an OK result maps to 1.
            if (base.ShowDialog() == DialogResult.OK)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// Replaces any period-type title with the plain morning or evening text, then refetches
        /// with the current Period and SarLedgerOnly.
        /// </summary>
        public void RefreshList()
        {
            if (Dimension == 1)
                this.Text = "2D Morning / နှစ်လုံး မနက်ပိုင်း Ledger";
            else
                this.Text = "2D Evening / နှစ်လုံး ညနေပိုင်း Ledger";

            Task c = LoadLedgerNumberList();
        }

        private async Task LoadLedgerNumberList()
        {
            try
            {
                ParameterLedgerList parameter = new ParameterLedgerList
                {
                    period = Period
                };

                string para = JsonConvert.SerializeObject(parameter);
                StringContent data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = "";

                if (SarLedgerOnly == 0)
                    url = Globals.BaseURL + "d2/getLedgerNumberViewByAdminForAn";
                else
                    url = Globals.BaseURL + "d2/getLedgerNumberViewListSarOnlyByAdmin";

                // The shared client's Accept header is cleared and set again on each call so that
                // it asks only for JSON.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = await Globals.httpClient.PostAsync(url, data);
                // A non-success status throws here and goes to the catch, so the grid keeps its
                // old rows.
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // Rows are cleared before the empty check, so an empty response leaves an
                    // empty grid.
                    dgv.Rows.Clear();
                    if (GridDetails.Count > 0)
                    {
                        dgv.Visible = false;
                        
                        int i = 0, j = 0;
                        string code = "", val="",col="";

                        // 25 rows times four column pairs give exactly the 100 cells for codes 00
                        // to 99.
                        dgv.Rows.Add(25);
                        var c = 0;
                        foreach (LedgerGridDetail rowdata in GridDetails)
                        {
                            // c walks the codes column by column: pair i, row j holds code i*25+j,
                            // so code "57" lands in colf2/col2, row 7. Each detail scans all 100
                            // cells and fills only the one whose two-digit text matches, so a code
                            // that is not two digits fills nothing.
                            c = 0;
                            for (i = 0; i < 4; i++)
                            {
                                for (j = 0; j < 25; j++)
                                {
                                    DataGridViewRow row = new DataGridViewRow();
                                    row = dgv.Rows[j];
                                    code = c.ToString("00");
                                    col = ("colf" + i.ToString());
                                    val = ("col" + i.ToString());

                                    if (code == rowdata.code)
                                    {
                                        row.Cells[col].Value = rowdata.code;
                                        // Amounts get thousands separators, e.g. 1234567 becomes
                                        // "1,234,567"; cells with no matching code stay blank and
                                        // unstyled.
                                        row.Cells[val].Value = rowdata.amount.ToString("#,##0");
                                        row.Cells[col].Style.BackColor = Color.FromArgb(210, 235, 241);
                                        row.Cells[val].Style.BackColor = Color.FromArgb(251, 255, 249);
                                    }
                                    c++;
                                }
                            }
                            
                        }

                        dgv.ClearSelection();
                        dgv.Refresh();
                        dgv.Visible = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Network, status and JSON errors all end here as a message box.
                MessageBox.Show(e.Message);
            }
        }
    }
}
