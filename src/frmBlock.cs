namespace jalbeRix
{
    /// <summary>The blocked numbers: a code without an amount, which a save then refuses.</summary>
    public partial class frmBlock : frmHot
    {
        public frmBlock()
        {
            kind = "block";
            Text = "Block";
            txtAmount.Visible = false;
            colAmount.Visible = false;
        }
    }
}
