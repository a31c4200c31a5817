// Part of the server stand-in (see Program.cs): the admin 2D lists of frmD2Sales and frmD2SalesCover,
// on the rules of Sales.cs.
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Api
    {
        /// <summary>ParameterHotList {dimension, period}: the hot codes of the dimension.</summary>
        [Call("d2/getHotListForAdminForAn")]
        public object D2HotAdmin(Body b) { return Hot(b.Period(), b.Int("dimension")); }

        /// <summary>ParameterAdminList {dimension, periodtype, period, limit}: ledger, over and hot lists with the channel's limit.</summary>
        [Call("d2/getAdminListsForAn")]
        public object D2AdminLists(Body b)
        {
            int period = b.Period();
            double limit = ChannelLimit(Dim(period), PType(period));
            return new JObject { ["LedgerData"] = Ledger(period), ["OverData"] = Over(period, limit), ["HotData"] = Hot(period, Dim(period)), ["Limit"] = limit };
        }

        /// <summary>
        /// {userunkid (agent, 0 all), agentunkid (member, 0 all), period, code}: the period's sales of
        /// the agent and its members, by slip.
        /// </summary>
        [Call("d2/getListForAdminForAn")]
        public object D2ListAdmin(Body b)
        {
            int usr = b.Int("userunkid"), member = b.Int("agentunkid");
            return List(b.Period(), s => usr == 0 || (member == 0 ? Of(s, usr) : I(s["userunkid"]) == member), b.Str("code"));
        }
    }
}
