namespace jalbeRix
{
    /// <summary>An agent's statement: his members, with their own rates in the D/Tut lists.</summary>
    public class frmStatementForAgent : frmStatement
    {
        public frmStatementForAgent()
        {
            ViewType = 1;
        }
    }
}
