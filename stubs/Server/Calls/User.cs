// Part of the server stand-in (see Program.cs): user/getRecordForAn, the record of the customer
// chosen on a sales form with his balances in the period and the next slip number.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Api
    {
        /// <summary>Cash paid in less sales of the period; the room left under the credit limit (-1: no limit).</summary>
        private double[] RecordBalance(JObject u, int period, bool asAgent)
        {
            int id = (int)u["unkid"];
            double balance = store.Cash.Where(c => (int)c["userunkid"] == id).Sum(c => (double)c["amount"]);
            double sales = store.Sales.Where(r => (int)r["period"] == period && ((int)r["userunkid"] == id || asAgent && (int)r["agentunkid"] == id)).Sum(r => (double)r["amount"]);
            double limit = (double)u["crlimit"];
            return new[] { balance, sales, limit <= 0 ? -1 : limit + balance - sales };
        }

        [Call("user/getRecordForAn")]
        public object RecordForSales(Body b)
        {
            JObject u = store.User(b.Int("unkid", "userid", "user", "sellerunkid"));
            if (u == null)
                return Fail("NotFound");
            int period = b.Period();
            JObject agent = store.User((int)u["Tuserunkid"]) ?? u;
            double[] own = RecordBalance(u, period, (int)u["usertypeunkid"] == 2), ag = RecordBalance(agent, period, true);
            JObject p = store.Period(period);
            int refno = store.Sales.Where(r => (int)r["period"] == period && (int)r["userunkid"] == (int)u["unkid"])
                .Select(r => { int n; return int.TryParse((string)r["refno"], out n) ? n : 0; }).DefaultIfEmpty(0).Max() + 1;
            return Ok(new
            {
                Data = new[] { u },
                Balance = own[0], SalesAmount = own[1], UserAvalBalance = own[2],
                AgentBalance = ag[0], AgentSalesAmount = ag[1], AgentAvalBalance = ag[2],
                PeriodData = new { PeriodStatus = (int?)p?["status"] ?? 0, PeriodSuspend = (int?)p?["suspend"] ?? 0, PeriodIsOver = (int?)p?["isover"] ?? 0 },
                RefNo = refno.ToString()
            });
        }
    }
}
