// Part of the server stand-in (see Program.cs): the admin 2D lists of frmD2Sales and frmD2SalesCover.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Api
    {
        private IEnumerable<JObject> PeriodSales(int period)
        {
            return store.Sales.Where(s => (int)s["period"] == period);
        }

        /// <summary>Sum of the amounts sold per code in the period, codes in order.</summary>
        private List<JObject> Ledger2D(int period)
        {
            return PeriodSales(period).GroupBy(s => (string)s["code"]).OrderBy(g => g.Key)
                .Select(g => new JObject { ["code"] = g.Key, ["amount"] = g.Sum(s => (double)s["amount"]) }).ToList();
        }

        /// <summary>ParameterOverList {period, limit}: what each code has sold beyond the limit.</summary>
        [Call("d2/getOverListForAdminForAn")]
        public object Over2D(Body b)
        {
            double limit = b.Dbl("limit");
            return Ledger2D(b.Period()).Where(l => (double)l["amount"] > limit)
                .Select(l => new JObject { ["code"] = l["code"], ["amount"] = (double)l["amount"] - limit }).ToList();
        }

        /// <summary>ParameterHotList {dimension, period}: the hot codes of the dimension with what they sold.</summary>
        [Call("d2/getHotListForAdminForAn")]
        public object Hot2D(Body b)
        {
            int dim = b.Int("dimension");
            List<JObject> ledger = Ledger2D(b.Period());
            return store.Codes.Where(c => (string)c["kind"] == "hot" && (int)c["dimension"] == dim)
                .Select(c => new JObject { ["code"] = c["code"], ["amount"] = ledger.Where(l => (string)l["code"] == (string)c["code"]).Sum(l => (double)l["amount"]) }).ToList();
        }

        /// <summary>ParameterAdminList {dimension, periodtype, period, limit}: ledger, over and hot lists with the limit.</summary>
        [Call("d2/getAdminListsForAn")]
        public object AdminLists2D(Body b)
        {
            return new { LedgerData = Ledger2D(b.Period()), OverData = Over2D(b), HotData = Hot2D(b), Limit = b.Dbl("limit") };
        }

        /// <summary>
        /// {userunkid (agent, 0 all), agentunkid (member, 0 all), period, code}: the period's sales of
        /// the agent and its members, by slip.
        /// </summary>
        [Call("d2/getListForAdminForAn")]
        public object List2DAdmin(Body b)
        {
            int usr = b.Int("userunkid"), member = b.Int("agentunkid");
            string code = b.Str("code");
            return PeriodSales(b.Period())
                .Where(s => usr == 0 || (member == 0 ? ((int)s["userunkid"] == usr || (int)s["agentunkid"] == usr) : (int)s["userunkid"] == member))
                .Where(s => code == "" || (string)s["code"] == code)
                .OrderBy(s => (string)s["refno"]).ThenBy(s => (int)s["unkid"]).ToList();
        }
    }
}
