// Part of the server stand-in (see Program.cs): the 3D sales calls (d3/…), on the rules of Sales.cs.
using System;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Api
    {
        [Call("d3/getCurrentPeriodForAn")]
        public object D3CurrentPeriod(Body b) { return FindPeriod(b.Int("dimension"), 0, Now(b)); }

        [Call("d3/getInitFormDataForAgent")]
        public object D3InitAgent(Body b)
        {
            int dim = b.Int("dimension"), agent = b.Int("agentunkid");
            JObject pd = FindPeriod(dim, 0, DateTime.Now, false, Staff(store.User(agent)));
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
                ["ActiveUser"] = ActiveUsers(period, s => Of(s, agent)),
                ["Limit"] = ChannelLimit(dim, 0),
                ["EntryComboData"] = Combo(Members(agent), "Select Member"),
            };
        }

        [Call("d3/getInitFormDataForCustomer")]
        public object D3InitCustomer(Body b) { return CustomerInit(b.Int("dimension"), 0, b.Int("agentuserunkid", "userunkid")); }

        [Call("d3/SaveForAgentForAn")]
        public object D3SaveForAgent(Body b) { return SaveOne(b, b.Int("userunkid"), b.Int("agentunkid")); }

        /// <summary>A 3D slip saved at once: lower-case result, refno, the saved lines and the refused ones.</summary>
        private JObject SaveSlip3D(Body b, int user, int agent)
        {
            JObject o = SaveMany(b, user, agent, Rows(b, "postdata"));
            o["result"] = ((JArray)o["Refused"]).Count == 0 ? "success" : "fail";
            return o;
        }

        [Call("d3/SaveByBatchForAgentForAn")]
        public object D3SaveBatch(Body b) { return SaveSlip3D(b, b.Int("userunkid"), b.Int("agentunkid")); }

        [Call("d3/SaveForSMSForAn")]
        public object D3SaveSMS(Body b) { return SaveSlip2D(b, b.Int("userunkid"), b.Int("agentunkid"), Rows(b, "jdata"), true); }

        [Call("d3/getDataForPrintForAn")]
        public object D3Print(Body b) { return Print(b); }

        [Call("d3/getAgentLists")]
        public object D3AgentLists(Body b) { return Lists(b, true); }

        [Call("d3/getCustomerLists")]
        public object D3CustomerLists(Body b) { return Lists(b, false); }

        [Call("d3/getListForAgentForAn")]
        public object D3ListForAgent(Body b)
        {
            int user = b.Int("loginuserunkid", "user"), agent = b.Int("aguserunkid", "agent");
            return List(b.Period(), s => user > 0 ? I(s["userunkid"]) == user : agent == 0 || Of(s, agent), b.Str("code"));
        }

        [Call("d3/getHotListForAdminForAn")]
        public object D3HotList(Body b) { return Hot(b.Period(), b.Int("dimension")); }

        [Call("d3/getLedgerListByAdminForAn")]
        public object D3LedgerList(Body b) { return Ledger(b.Period()); }

        [Call("d3/getLedgerNumberViewByAdminForAn")]
        public object D3LedgerNumberView(Body b) { return Ledger(b.Period()); }

        [Call("d3/getOverListForAdminForAn")]
        public object D3OverList(Body b) { return Over(b.Period(), b.Dbl("limit")); }

        [Call("d3/getNewRefNoForAn")]
        public object D3NewRefNo(Body b) { return NextRefNo(b.Period()); }

        [Call("d3/getCodeAvalAmountForAn")]
        public object D3CodeAvalAmount(Body b) { return CodeAvalAmount(b); }
    }
}
