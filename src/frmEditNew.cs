namespace jalbeRix
{
    /// <summary>frmEdit as the agent screens open it: the slip of one of the agent's members.</summary>
    public partial class frmEditNew : frmEdit
    {
        public frmEditNew()
        {
            userCaption = "Member : ";
        }
    }
}
