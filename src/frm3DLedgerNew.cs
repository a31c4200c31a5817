/*
 * Shows a read-only ledger of the codes 000 to 999 with their amounts. On load the form sets its
 * icon and calls RefreshList. RefreshList sets the title from Dimension and starts
 * LoadLedgerNumberList. That method fetches rows through frm3DLedger.GetLedger(Dimension, Period)
 * and places each one into the grid. Callers set Dimension and Period before the form loads or
 * before calling RefreshList again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frm3DLedgerNew : Form
    {
        public int Dimension = 3;
        public int Period = 0;
        public int SarLedgerOnly = 0;

        public frm3DLedgerNew()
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
            this.Text = frm3DLedger.LedgerTitle(Dimension);
            // Not awaited, so the grid fills later; LoadLedgerNumberList reports its own errors in
            // a message box.
            Task c = LoadLedgerNumberList();
        }

        /// <summary>
        /// Four column pairs of 250 rows, 000 to 999 top to bottom then left to right: code n sits
        /// in row n % 250 of pair n / 250.
        /// </summary>
        private async Task LoadLedgerNumberList()
        {
            try
            {
                List<LedgerGridDetail> GridDetails = await frm3DLedger.GetLedger(Dimension, Period);
                // Rebuilding all 250 rows blanks every cell, so codes missing from a new fetch
                // leave no stale values.
                dgv.Rows.Clear();
                dgv.Rows.Add(250);
                foreach (LedgerGridDetail rowdata in GridDetails)
                {
                    int n;
                    // Only three-character codes that parse as integers are placed; others are
                    // silently skipped.
                    if (rowdata.code.Length != 3 || !int.TryParse(rowdata.code, out n))
                        continue;
                    // Code 743 goes to row 743 % 250 = 243, pair 743 / 250 = 2, which is
                    // colf2/col2.
                    DataGridViewRow row = dgv.Rows[n % 250];
                    row.Cells["colf" + (n / 250)].Value = rowdata.code;
                    row.Cells["col" + (n / 250)].Value = rowdata.amount.ToString("#,##0");
                    // Only code cells that received data are tinted, so empty slots stay unshaded.
                    row.Cells["colf" + (n / 250)].Style.BackColor = Color.FromArgb(210, 235, 241);
                }
                dgv.ClearSelection();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
