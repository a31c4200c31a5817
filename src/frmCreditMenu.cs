/*
 * Shows a menu window whose three buttons each open a different list window, handing every new
 * window the HttpClient this menu holds.
 */
using System;
using System.Net.Http;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmCreditMenu : Form
    {
        /// <summary>
        /// Set by whoever opens this menu; each child window receives this same instance, not a
        /// copy.
        /// </summary>
        public HttpClient client;
        public frmCreditMenu()
        {
            InitializeComponent();
        }

        private void frmCreditMenu_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
        }

        private void cmdBalanceList_Click(object sender, EventArgs e)
        {
            frmUserBalanceList f = new frmUserBalanceList();
            f.client = this.client;
            // Shown modelessly, so repeated clicks open more windows while the menu stays usable.
            f.Show();
        }

        private void cmdReceivedList_Click(object sender, EventArgs e)
        {
            frmUserReceived f = new frmUserReceived();
            f.client = this.client;
            f.Show();
        }

        private void cmdDepositList_Click(object sender, EventArgs e)
        {
            frmUserDeposit f = new frmUserDeposit();
            f.client = this.client;
            f.Show();
        }
    }
}
