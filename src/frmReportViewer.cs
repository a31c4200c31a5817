/*
 * A maximized form that fills its window with a report viewer control and sets the form's icon
 * when it loads.
 */
using System;
using System.Windows.Forms;

namespace jalbeRix
{
    public partial class frmReportViewer : Form
    {
        public frmReportViewer()
        {
            InitializeComponent();
        }

        private void frmReportViewer_Load(object sender, EventArgs e)
        {
            General.SetFormIcon(this);
        }
    }
}
