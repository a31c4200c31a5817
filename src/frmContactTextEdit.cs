namespace jalbeRix
{
    /// <summary>Edits the contact address shown to the users.</summary>
    public class frmContactTextEdit : frmTextEdit
    {
        public frmContactTextEdit()
        {
            textType = "ContactText";
            Text = "ContactText";
        }
    }
}
