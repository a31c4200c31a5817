/*
 * Shows a 10-by-10 read-only grid of two-digit codes and their amounts, fetched from a web service
 * for one period, and puts the total, the largest amount and their ratio in the window title. A
 * caller sets PeriodType and SarLedgerOnly, then calls ShowDialog(dimension, period), which sets a
 * title, stores the period and starts a load before opening the modal window. The Load handler and
 * RefreshList each reset the title to the plain morning or evening text and load again. Every load
 * posts the period through the shared Globals.httpClient, rebuilds the grid rows and rewrites the
 * title from the sums.
 */
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frm2DLedger : Form
    {
        /// <summary>
        /// Returns 1 when the dialog closes with OK and 0 otherwise. Dimension 1 picks morning
        /// titles keyed by PeriodType 1 to 8, and any other dimension picks evening titles for
        /// PeriodType 1 or 2. Any other type gets the plain title.
        /// </summary>
        public int ShowDialog(int dimension, int period)
        {
            Dimension = dimension;
            #region Set Type 
            if (Dimension == 1) //morning
            {
                if (PeriodType == 1)
                {
                    this.Text = Globals.PeriodType11Desc + " Ledger";
                }
                else if (PeriodType == 2)
                {
                    this.Text = Globals.PeriodType12Desc + " Ledger";
                }
                else if (PeriodType == 3)
                {
                    this.Text = Globals.PeriodType13Desc + " Ledger";
                }
                else if (PeriodType == 4)
                {
                    this.Text = Globals.PeriodType14Desc + " Ledger";
                }
                else if (PeriodType == 5)
                {
                    this.Text = Globals.PeriodType15Desc + " Ledger";
                }
                else if (PeriodType == 6)
                {
                    this.Text = Globals.PeriodType16Desc + " Ledger";
                }
                else if (PeriodType == 7)
                {
                    this.Text = Globals.PeriodType17Desc + " Ledger";
                }
                else if (PeriodType == 8)
                {
                    this.Text = Globals.PeriodType18Desc + " Ledger";
                }
                else
                {
                    this.Text = "2D Morning / နှစ်လုံး မနက်ပိုင်း Ledger";
                }
            }
            else //evening
            {
                if (PeriodType == 1)
                {
                    this.Text = Globals.PeriodType21Desc + " Ledger";
                }
                else if (PeriodType == 2)
                {
                    this.Text = Globals.PeriodType22Desc + " Ledger";
                }
                else
                {
                    this.Text = "2D Evening / နှစ်လုံး ညနေပိုင်း Ledger";
                }
            }
            // Period is stored before either load runs, since LoadLedgerNumberList sends it in the
            // request.
            Period = period;
            #endregion
            // This load is not awaited. The modal ShowDialog below raises Load, which sets the
            // plain title and loads once more, so the list is fetched twice per opening.
            LoadLedgerNumberList();
            if (this.ShowDialog() == DialogResult.OK)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 1 means morning; every other value is treated as evening in titles.
        /// </summary>
        public int Dimension = 0;
        public int Period = 0;
        /// <summary>
        /// Read only by ShowDialog(int, int), so it must be set before that call to affect the
        /// first title.
        /// </summary>
        public int PeriodType = 0;
        /// <summary>
        /// 0 selects the full ledger endpoint; any other value selects the other endpoint.
        /// </summary>
        public int SarLedgerOnly = 0;
        public frm2DLedger()
        {
            InitializeComponent();
        }

        private void frm2DLedger_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            if (Dimension == 1) //morning
            {
                this.Text = "2D Morning / နှစ်လုံး မနက်ပိုင်း Ledger";
            }
            else //evening
            {
                this.Text = "2D Evening / နှစ်လုံး ညနေပိုင်း Ledger";
            }
            LoadLedgerNumberList();
        }
        /// <summary>
        /// Does the same steps as the Load handler, so a window that is already open can be
        /// reloaded.
        /// </summary>
        public void RefreshList()
        {
            if (Dimension == 1) //morning
            {
                this.Text = "2D Morning / နှစ်လုံး မနက်ပိုင်း Ledger";
            }
            else //evening
            {
                this.Text = "2D Evening / နှစ်လုံး ညနေပိုင်း Ledger";
            }
            LoadLedgerNumberList();

        }
        /// <summary>
        /// Any failure here (network, non-success status, unreadable JSON) is caught and its
        /// message shown in a message box, leaving the grid as it was.
        /// </summary>
        private async System.Threading.Tasks.Task LoadLedgerNumberList()
        {
            try
            {
                ParameterLedgerList parameter = new ParameterLedgerList();
                parameter.period = Period;
                var para = JsonConvert.SerializeObject(parameter);
                var data = new StringContent(para, Encoding.UTF8, "application/json");
                string url = "";
                if (SarLedgerOnly == 0)
                {
                    url = Globals.BaseURL + "d2/getLedgerNumberViewByAdminForAn";
                }
                else
                {
                    url = Globals.BaseURL + "d2/getLedgerNumberViewListSarOnlyByAdmin";
                }
                // The Accept header is reset on the shared client each time, so the change applies
                // to every other request sent through Globals.httpClient.
                Globals.httpClient.DefaultRequestHeaders.Accept.Clear();
                Globals.httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                // .Result blocks the calling thread until the server answers; only the body read
                // after it is awaited.
                HttpResponseMessage response = Globals.httpClient.PostAsync(url, data).Result;
                // A non-success status throws here and goes to the catch, so the
                // IsSuccessStatusCode check below is true whenever it is reached.
                response.EnsureSuccessStatusCode();
                string resp = await response.Content.ReadAsStringAsync();

                if (response.IsSuccessStatusCode)
                {
                    List<LedgerGridDetail> GridDetails = JsonConvert.DeserializeObject<List<LedgerGridDetail>>(resp);
                    // An empty list clears the grid and leaves the title as it was.
                    dgv.Rows.Clear();
                    if (GridDetails.Count > 0)
                    {
                        dgv.Visible = false;
                        int i = 0;
                        int j = 0;
                        double TAmt = 0;
                        double MaxAmt = 0;
                        string code = "";
                        string val = "";
                        string col = "";
                        // Always ten rows, one for each second digit of a code.
                        dgv.Rows.Add(10);
                        foreach (LedgerGridDetail rowdata in GridDetails)
                        {
                            for (i = 0; i < 10; i++)
                            {
                                DataGridViewRow row = new DataGridViewRow();
                                row = dgv.Rows[i];
                                for (j = 0; j < 10; j++)
                                {
                                    // The code is built as column digit then row digit, so code
                                    // "37" lands in row 7, cells colf3 and col3. Each record is
                                    // compared against all 100 cells. A code that matches none is
                                    // neither shown nor counted, and a repeated code overwrites
                                    // its cell but adds to the total each time.
                                    code = j.ToString() + i.ToString();
                                    col = "colf" + j.ToString();
                                    val = "col" + j.ToString();
                                    if (code == rowdata.code)
                                    {
                                        row.Cells[col].Value = rowdata.code;
                                        row.Cells[val].Value = rowdata.amount.ToString("#,##0");
                                        row.Cells[col].Style.BackColor = System.Drawing.Color.FromArgb(214, 249, 211);
                                        row.Cells[val].Style.BackColor = System.Drawing.Color.FromArgb(251, 255, 249);
                                        TAmt += double.Parse(rowdata.amount.ToString());
                                        if (MaxAmt < double.Parse(rowdata.amount.ToString()))
                                            MaxAmt = double.Parse(rowdata.amount.ToString());
                                    }
                                }
                            }
                        }
                        string strPercent = "";
                        // This is the total divided by the largest amount, rounded to two places:
                        // a total of 5,000 and a max of 2,000 give "2.5 %". With no positive
                        // amount this part stays empty.
                        if (MaxAmt > 0) strPercent = Math.Round((TAmt / MaxAmt), 2).ToString() + " %"; else strPercent = "";
                        if (Dimension == 1) //morning
                        {
                            this.Text = "2D Morning / နှစ်လုံး မနက်ပိုင်း Ledger" + " | " + strPercent + " | Max : " + MaxAmt.ToString("#,###") + " | Total : " + TAmt.ToString("#,###");
                        }
                        else //evening
                        {
                            this.Text = "2D Evening / နှစ်လုံး ညနေပိုင်း Ledger" + " | " + strPercent + " | Max : " + MaxAmt.ToString("#,###") + " | Total : " + TAmt.ToString("#,###");
                        }
                        // The grid was hidden before filling and is shown again only after every
                        // cell is set and the selection cleared.
                        dgv.ClearSelection();
                        dgv.Refresh();
                        dgv.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
