// Part of the server stand-in (see Program.cs): the 2D calls of the agent and customer sales
// forms that no other part answers, on the rules of Sales.cs.
using System;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Api
    {
        /// <summary>An agent's 2D sales screen: the period, his members' ledger, hot and block lists, the member combo.</summary>
        [Call("d2/getInitFormDataForAgent")]
        public object D2InitAgent(Body b)
        {
            int dim = b.Int("dimension"), agent = b.Int("agentunkid");
            string nc = b.Str("NewChannel");
            JObject pd = FindPeriod(dim, b.Int("PeriodType"), DateTime.Now, nc == "1" || nc.ToLower() == "true", Staff(store.User(agent)));
            int period = I(pd["period"]);
            return new JObject
            {
                ["PeriodData"] = pd,
                ["CurrentTime"] = DateTime.Now,
                ["RefNo"] = NextRefNo(period),
                ["AgentAvalBalance"] = Bal6(agent, period)["UserAvalBalance"],
                ["LedgerData"] = Ledger(period, s => Of(s, agent)),
                ["HotData"] = Hot(period, dim),
                ["BlockData"] = CodeList(dim, "block", "fblock"),
                ["UserListData"] = new JArray(Members(agent)),
                ["Limit"] = ChannelLimit(dim, I(pd["periodtype"])),
                ["EntryComboData"] = Combo(Members(agent), "Select Member"),
            };
        }

        [Call("d2/getAgentLists")]
        public object D2AgentLists(Body b) { return Lists(b, true); }

        [Call("d2/getCustomerLists")]
        public object D2CustomerLists(Body b) { return Lists(b, false); }

        [Call("d2/getOverListForAdminForAn")]
        public object D2OverList(Body b) { return Over(b.Period(), b.Dbl("limit")); }
    }
}
