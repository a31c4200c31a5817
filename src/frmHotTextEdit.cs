namespace jalbeRix
{
    /// <summary>Edits the hot-number notice that runs on the users' screens.</summary>
    public class frmHotTextEdit : frmTextEdit
    {
        public frmHotTextEdit()
        {
            textType = "HotText";
            Text = "HotText";
        }
    }
}
