// Part of the server stand-in (see Program.cs): the D32 (dimension 4) and D33 (dimension 5) sales
// calls (d32/…), on the rules of Sales.cs.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Api
    {
        [Call("d32/getCurrentPeriodForAn")]
        public object D32CurrentPeriod(Body b) { return FindPeriod(b.Int("dimension"), 0, Now(b)); }

        [Call("d32/getInitFormDataForCustomer")]
        public object D32InitCustomer(Body b) { return CustomerInit(b.Int("dimension"), 0, b.Int("Userunkid")); }

        /// <summary>3D2 lines checked one by one and not booked yet: their slip's batch books them.</summary>
        private readonly List<JObject> typed = new List<JObject>();

        /// <summary>
        /// Sent under the signed-in user's id with the customer's name, before the batch of the same
        /// lines: the line's check for that customer, against the booked sales and his lines typed
        /// before it. The line is kept aside; data lists the slip's typed lines.
        /// </summary>
        [Call("d32/SaveForAn")]
        public object D32Save(Body b)
        {
            JObject c = store.Users.FirstOrDefault(u => (string)u["username"] == b.Str("customer"));
            int user = c != null ? I(c["unkid"]) : b.Int("userunkid"), n = store.Sales.Count;
            store.Sales.AddRange(typed);
            JObject o = (JObject)SaveOne(b, user, b.Int("agentunkid"));
            typed.AddRange(store.Sales.Skip(n + typed.Count));
            store.Sales.RemoveRange(n, store.Sales.Count - n);
            o["data"] = Slip(b.Period(), user, (string)o["RefNo"], typed);
            return o;
        }

        /// <summary>The slip as its grid sends it, a line removed there left out; the customer's typed lines are dropped.</summary>
        [Call("d32/SaveByBatchForAn")]
        public object D32SaveBatch(Body b)
        {
            typed.RemoveAll(s => I(s["userunkid"]) == b.Int("userunkid") && I(s["period"]) == b.Period());
            return SaveSlip3D(b, b.Int("userunkid"), b.Int("agentunkid"));
        }

        [Call("d32/SaveByBatchForAnD33")]
        public object D33SaveBatch(Body b) { return SaveSlip3D(b, b.Int("userunkid"), b.Int("agentunkid")); }

        [Call("d32/getDataForPrintForAn")]
        public object D32Print(Body b) { return Print(b); }

        [Call("d32/getAgentLists")]
        public object D32AgentLists(Body b) { return Lists(b, true); }

        [Call("d32/getCustomerLists")]
        public object D32CustomerLists(Body b) { return Lists(b, false); }

        [Call("d32/getLedgerListForAdmin")]
        public object D33LedgerList(Body b) { return Ok(new { Data = Ledger(b.Period()) }); }

        [Call("d32/getListForAdminForAn")]
        public object D32ListForAdmin(Body b)
        {
            int user = b.Int("userunkid"), member = b.Int("agentunkid");
            return List(b.Period(), s => user == 0 || (member == 0 ? Of(s, user) : I(s["userunkid"]) == member || I(s["userunkid"]) == user && I(s["agentunkid"]) == member), b.Str("code"));
        }

        [Call("d32/getListForAgentForAn")]
        public object D32ListForAgent(Body b)
        {
            int user = b.Int("userunkid"), agent = b.Int("LoginPerson");
            return List(b.Period(), s => user > 0 ? I(s["userunkid"]) == user : Of(s, agent), b.Str("code"));
        }

        [Call("d32/getHitListForAdminForAn")]
        public object D32HitList(Body b) { return Hits(b.Period()); }

        [Call("d32/getLedgerListByAdminForAn")]
        public object D32LedgerList(Body b) { return Ledger(b.Period()); }

        [Call("d32/getLedgerNumberViewByAdminForAn")]
        public object D32LedgerNumberView(Body b) { return Ledger(b.Period()); }

        [Call("d32/getOverListForAdminForAn")]
        public object D32OverList(Body b) { return Over(b.Period(), b.Dbl("limit")); }

        [Call("d32/getNewRefNoForAn")]
        public object D32NewRefNo(Body b) { return NextRefNo(b.Period()); }

        [Call("d32/getCodeAvalAmountForAn")]
        public object D32CodeAvalAmount(Body b) { return CodeAvalAmount(b); }
    }
}
