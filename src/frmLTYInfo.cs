using System.Windows.Forms;

namespace jalbeRix
{
    /// <summary>Edits the draw information of a dimension and period type.</summary>
    public class frmLTYInfo : frmTextEdit
    {
        public DialogResult ShowDialog(int dimension, int periodType)
        {
            textType = "LTY" + dimension + periodType;
            Text = "Draw Info";
            return ShowDialog();
        }
    }
}
