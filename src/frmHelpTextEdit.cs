namespace jalbeRix
{
    /// <summary>Edits the help text of the users' screens.</summary>
    public class frmHelpTextEdit : frmTextEdit
    {
        public frmHelpTextEdit()
        {
            textType = "HelpText";
            Text = "HelpText";
        }
    }
}
