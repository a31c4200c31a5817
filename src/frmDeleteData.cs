using System.Windows.Forms;

namespace jalbeRix
{
    /// <summary>Asks before old data is deleted; OK lets frmConfig delete it.</summary>
    public partial class frmDeleteData : Form
    {
        public frmDeleteData()
        {
            InitializeComponent();
        }
    }
}
