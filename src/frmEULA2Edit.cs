namespace jalbeRix
{
    /// <summary>Edits the second user agreement.</summary>
    public class frmEULA2Edit : frmTextEdit
    {
        public frmEULA2Edit()
        {
            textType = "EULA2";
            Text = "EULA2";
        }
    }
}
