// Part of the server stand-in (see Program.cs): the 2D sales calls (d2/…), on the rules of Sales.cs.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Api
    {
        private static DateTime Now(Body b) { JToken t = b.Get("curtime"); return t == null ? DateTime.Now : T(t); }

        [Call("d2/getPeriodByDateForAn")]
        public object D2PeriodByDate(Body b) { return FindPeriod(b.Int("dimension"), b.Int("periodtype"), Now(b)); }

        /// <summary>A customer's sales screen: the period, his ledger, the hot and block lists, his rates and room.</summary>
        private JObject CustomerInit(int dim, int pt, int user, bool newChannel = false)
        {
            JObject u = store.User(user) ?? new JObject(), pd = FindPeriod(dim, pt, DateTime.Now, newChannel, Staff(u));
            int period = I(pd["period"]);
            string pre = Pre(dim, I(pd["periodtype"]));
            JObject o = new JObject
            {
                ["PeriodData"] = pd,
                ["CurrentTime"] = DateTime.Now,
                ["RefNo"] = NextRefNo(period),
                ["Limit"] = ChannelLimit(dim, I(pd["periodtype"])),
                ["AgentLimit"] = D(store.User(I(u["Tuserunkid"]))?[pre + "Break"]),
                ["HotPer"] = D(u[pre + "Per"]),
                ["LedgerData"] = Ledger(period, s => I(s["userunkid"]) == user),
                ["HotData"] = Hot(period, dim),
                ["BlockData"] = CodeList(dim, "block", "fblock"),
                ["UserData"] = new JArray(u),
            };
            o.Merge(Bal6(user, period));
            return o;
        }

        [Call("d2/getInitFormDataForCustomer")]
        public object D2InitCustomer(Body b)
        {
            string nc = b.Str("NewChannel");
            return CustomerInit(b.Int("dimension"), b.Int("PeriodType"), b.UserId(), nc == "1" || nc.ToLower() == "true");
        }

        [Call("d2/getInitFormDataForAdmin")]
        public object D2InitAdmin(Body b)
        {
            int dim = b.Int("dimension");
            string nc = b.Str("newchannel");
            JObject pd = FindPeriod(dim, b.Int("periodtype"), DateTime.Now, nc == "1" || nc.ToLower() == "true");
            int period = I(pd["period"]);
            double limit = ChannelLimit(dim, I(pd["periodtype"]));
            return new JObject
            {
                ["PeriodData"] = pd,
                ["LedgerData"] = Ledger(period),
                ["OverData"] = Over(period, limit),
                ["HotData"] = Hot(period, dim),
                ["UserListData"] = new JArray(Members(0)),
                ["Limit"] = limit,
                ["CoverEntryComboData"] = Combo(store.Users.Where(u => I(u["usertypeunkid"]) == 4), "Select Cover"),
                ["ListComboData"] = Combo(store.Users.Where(u => I(u["usertypeunkid"]) == 2), "All Agent"),
            };
        }

        [Call("d2/SaveForAn")]
        public object D2Save(Body b) { return SaveOne(b, b.Int("Userunkid"), b.Int("agent")); }

        [Call("d2/SaveForAgentForAn")]
        public object D2SaveForAgent(Body b) { return SaveOne(b, b.Int("userunkid"), b.Int("agentunkid")); }

        /// <summary>The reply of a 2D slip saved at once: lower-case result, the saved lines, the lists and Bal6.</summary>
        private JObject SaveSlip2D(Body b, int user, int agent, JArray rows, bool upper = false)
        {
            JObject o = SaveMany(b, user, agent, rows, upper ? b.Str("refno", "RefNo") : "");
            int period = b.Period(), dim = Dim(period);
            JArray refused = (JArray)o["Refused"];
            o[upper ? "Result" : "result"] = refused.Count == 0 ? (upper ? "Success" : "success") : refused[0]["Result"];
            if (upper)
                o["data"] = Slip(period, user, (string)o["refno"]);
            o["LedgerData"] = Ledger(period, s => I(s["userunkid"]) == user);
            o["HotData"] = Hot(period, dim);
            o["UserData"] = new JArray(store.User(user) ?? new JObject());
            o["Limit"] = ChannelLimit(dim, PType(period));
            o.Merge(Bal6(user, period));
            return o;
        }

        [Call("d2/SaveByBatchForAgentForAn")]
        public object D2SaveBatchAgent(Body b) { return SaveSlip2D(b, b.Int("userunkid"), b.Int("agentunkid"), Rows(b, "postdata")); }

        [Call("d2/SaveByBatchForCusomterForAn")]
        public object D2SaveBatchCustomer(Body b) { return SaveSlip2D(b, b.Int("userunkid"), b.Int("tuserunkid"), Rows(b, "data")); }

        [Call("d2/SaveForSMSForAn")]
        public object D2SaveSMS(Body b) { return SaveSlip2D(b, b.Int("userunkid"), b.Int("agentunkid", "tuserunkid"), Rows(b, "sdata", "data"), true); }

        [Call("d2/SaveForDirectSMSForAn")]
        public object D2DirectSMS(Body b)
        {
            store.Log.Add("sms " + b.Str("PhoneNo") + ": " + b.Str("Msg"));
            return Ok();
        }

        [Call("d2/deleteForAn")]
        public object D2Delete(Body b) { return DeleteLine(b); }

        [Call("d2/getDataForPrintForAn")]
        public object D2Print(Body b) { return Print(b); }

        [Call("d2/getLedgerNumberViewByAdminForAn")]
        public object D2LedgerNumberView(Body b) { return Ledger(b.Period(), null, true); }

        [Call("d2/getLedgerNumberViewListSarOnlyByAdmin")]
        public object D2LedgerSarOnly(Body b) { return Ledger(b.Period(), s => I(store.User(I(s["userunkid"]))?["saruserunkid"]) != 0, true); }

        [Call("d2/getLedgerListByAdminForAn")]
        public object D2LedgerList(Body b) { return Ledger(b.Period()); }

        [Call("d2/getHotListForCustomerForAn")]
        public object D2HotList(Body b) { return Hot(b.Period(), b.Int("dimension")); }

        [Call("d2/getHitListForAdminForAn")]
        public object D2HitList(Body b) { return Hits(b.Period()); }

        [Call("d2/getListForAgentForAn")]
        public object D2ListForAgent(Body b)
        {
            int user = b.Int("sellerunkid"), agent = b.Int("Tuserunkid");
            return List(b.Period(), s => user > 0 ? I(s["userunkid"]) == user : Of(s, agent), b.Str("code"));
        }

        [Call("d2/getListForCustomerForAn")]
        public object D2ListForCustomer(Body b)
        {
            int user = b.UserId();
            return List(b.Period(), s => Of(s, user), b.Str("code", "lstcode"));
        }
    }
}
