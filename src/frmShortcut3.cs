/*
 * Shows the same shortcut table built from D3Utility's rules. The constructor replaces Keys before
 * Load can read it, and the overrides send both lookups to D3Utility.
 */
namespace jalbeRix
{
    public partial class frmShortcut3 : frmShortcut
    {
        public frmShortcut3()
        {
            Keys = new[] { "/", "+", "123+", "123/", "1X", "1B", "*", "12*", "1*3", "*23", "123K", "1234K" };
            Text = "Shortcut 3D";
        }

        protected override string GetCode(string key)
        {
            return D3Utility.GetReplaceCode(key);
        }

        protected override string GetDesc(string code)
        {
            return D3Utility.GetDesc(code);
        }
    }
}
