namespace jalbeRix
{
    /// <summary>A customer's own statement, without the credit lists.</summary>
    public class frmStatementForCustomer : frmStatement
    {
        public frmStatementForCustomer()
        {
            ViewType = 2;
        }
    }
}
