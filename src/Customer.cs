/*
 * Holds one customer's rates, limits, balances and contact flags as plain settable properties,
 * with no validation or logic. Every number starts at zero and callers fill values in after
 * construction.
 */
namespace jalbeRix
{
    public class Customer
    {
        public int Unkid { get; set; }
        public double Factor { get; set; }
        public double Commission { get; set; }
        public int CustomerUnit { get; set; }
        public int CustomerMBA { get; set; }
        public double CustomerLimit { get; set; }
        public double CreditLimit { get; set; }
        public double CustomerPercent { get; set; }
        public double CustomerHotPercent { get; set; }
        public double CustomerHotBreak { get; set; }
        public int AgentUnkid { get; set; }
        public int DebitUser { get; set; }
        /// <summary>
        /// PhoneNo is the only reference-typed property, and the constructor does not set it, so it
        /// stays null until assigned.
        /// </summary>
        public string PhoneNo { get; set; }
        public int SendSMS { get; set; }
        public int PrintVoucher { get; set; }
        public double CustomerBalance { get; set; }
        public double CustomerSalesAmount { get; set; }
        public double CustomerD2SalesLimit { get; set; }
        public double CustomerD3SalesLimit { get; set; }
        public double Atai { get; set; }
        public double Atwal { get; set; }
        public double Apar { get; set; }
        public double D3NewCommission { get; set; }
        public double BD2Break { get; set; }
        public double BD3Break { get; set; }

        /// <summary>
        /// Properties the constructor omits, such as CreditLimit, Atai and D3NewCommission, are
        /// also zero, because C# gives numeric properties a default of zero.
        /// </summary>
        public Customer()
        {
            // Initialize numerical properties to 0
            Unkid = 0;
            Factor = 0.0;
            Commission = 0.0;
            CustomerUnit = 0;
            CustomerLimit = 0.0;
            CustomerPercent = 0.0;
            CustomerBalance = 0.0;
            CustomerSalesAmount = 0.0;
            CustomerD2SalesLimit = 0.0;
            CustomerD3SalesLimit = 0.0;
            DebitUser = 0;
            SendSMS = 0;
            PrintVoucher = 0;
            AgentUnkid = 0;
            BD2Break = 0.0;
            BD3Break = 0.0;
        }
    }
}
