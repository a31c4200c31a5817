// Part of the server stand-in (see Program.cs): the admin 2D lists of frmD2Sales and frmD2SalesCover.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Api
    {
        /// <summary>ParameterHotList {dimension, period}: the hot codes of the dimension with what they sold.</summary>
        [Call("d2/getHotListForAdminForAn")]
        public object Hot2D(Body b) { return Hot(b.Period(), b.Int("dimension")); }

        /// <summary>ParameterAdminList {dimension, periodtype, period, limit}: ledger, over and hot lists with the limit.</summary>
        [Call("d2/getAdminListsForAn")]
        public object AdminLists2D(Body b)
        {
            int period = b.Period();
            double limit = b.Dbl("limit");
            return new { LedgerData = Ledger(period), OverData = Over(period, limit), HotData = Hot(period, b.Int("dimension")), Limit = limit };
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
            return store.Sales.Where(s => (int)s["period"] == b.Period())
                .Where(s => usr == 0 || (member == 0 ? ((int)s["userunkid"] == usr || (int)s["agentunkid"] == usr) : (int)s["userunkid"] == member))
                .Where(s => code == "" || (string)s["code"] == code)
                .OrderBy(s => (string)s["refno"]).ThenBy(s => (int)s["unkid"]).ToList();
        }
    }
}
