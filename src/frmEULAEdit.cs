namespace jalbeRix
{
    /// <summary>Edits the user agreement that a user accepts.</summary>
    public class frmEULAEdit : frmTextEdit
    {
        public frmEULAEdit()
        {
            textType = "EULA";
            Text = "EULA";
        }
    }
}
