namespace jalbeRix
{
    /// <summary>One code of a ledger list as the server sends it.</summary>
    public class LedgerGridDetail
    {
        public string code { get; set; }
        public double amount { get; set; }
    }

    /// <summary>One sales line of a slip list as the server sends it.</summary>
    public class LstGridDetail
    {
        public int unkid { get; set; }
        public string rowid { get; set; }
        public string refno { get; set; }
        public string code { get; set; }
        public double price { get; set; }
        public double amount { get; set; }
        public double adminprice { get; set; }
        public double adminamount { get; set; }
        public double commission { get; set; }
        public double factor { get; set; }
        public string username { get; set; }
        public int userunkid { get; set; }
        public int agentunkid { get; set; }
        public string transdate { get; set; }
        public string createdby { get; set; }
    }
}
