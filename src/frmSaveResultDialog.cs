/*
 * Lists the rows that a caller puts into myArray before showing the form, and shows the sum of
 * their prices as a total. Load turns the JSON array into SaveResult objects, fills the read-only
 * grid and writes the formatted total.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix
{
    public partial class frmSaveResultDialog : Form
    {
        /// <summary>
        /// The rows of a batch save that the server refused, each a SaveResult (code and price).
        /// </summary>
        public JArray myArray = new JArray();

        public frmSaveResultDialog()
        {
            InitializeComponent();
        }

        private void frmSaveResultDialog_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
            double total = 0;
            dgvResult.Rows.Clear();
            // myArray goes through its JSON text to become a typed list. An empty array gives no
            // rows and a total of 0.
            foreach (SaveResult row in JsonConvert.DeserializeObject<List<SaveResult>>(myArray.ToString()))
            {
                dgvResult.Rows.Add(row.code, row.price, row.priceorg);
                total += row.price;
            }
            // For example, prices of 1500 and 2500 add up to 4000, which is shown as "4,000".
            txtTotal.Text = total.ToString("#,##0");
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
