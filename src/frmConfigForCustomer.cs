namespace jalbeRix
{
    /// <summary>A customer's own slip and SMS settings: the same screen as an agent's.</summary>
    public class frmConfigForCustomer : frmConfigForAgent
    {
        public frmConfigForCustomer()
        {
            Text = "Customer Settings";
        }
    }
}
