/*
 * Shows SMS text in a dialog so the user can copy it to the clipboard or pass it to
 * frmSelectSMSApps, together with a phone number typed into the form. Callers use the ShowDialog
 * overload, which fills the title and the text before the form opens.
 */
using System;
using System.Windows.Forms;
using jalbeRix.View;

namespace jalbeRix
{
    public partial class frmSMSLedger : Form
    {
        int myType = 0;

        public frmSMSLedger()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(string text, int type, string title)
        {
            myType = type;
            this.Text = title;
            lblTitle.Text = title;
            txtSMS.Text = text;
            return this.ShowDialog();
        }

        private void frmSMSLedger_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
        }

        private void cmdCopy_Click(object sender, EventArgs e)
        {
            // Clearing first means that empty text leaves the clipboard empty instead of holding
            // whatever it held before.
            Clipboard.Clear();
            if (txtSMS.Text != "")
            {
                Clipboard.SetText(txtSMS.Text);
            }
        }

        private void cmdSend_Click(object sender, EventArgs e)
        {
            frmSelectSMSApps frmSms = new frmSelectSMSApps();
            frmSms.MyPhoneNumber = txtPhone.Text;
            frmSms.MyMessage = txtSMS.Text;
            frmSms.ShowDialog();
        }
    }
}
