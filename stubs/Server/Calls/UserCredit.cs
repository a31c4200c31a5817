// Part of the server stand-in (see Program.cs): cash paid, received and deposited, balances,
// statements, pay-type accounts and the top-up/withdraw requests they approve.
// A Store.Cash row: {unkid, userunkid, amount (positive = money received from the user), refno,
// slipno, transdate, transtype 1 paid/2 received/3 deposit, transio, remark, createdby, createddate, pcname}.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Store
    {
        /// <summary>Pay-type accounts {unkid, paytype, accname, accno, status}.</summary>
        public List<JObject> PayTypes = new List<JObject>();
        /// <summary>Top-up (transtype 1) and withdraw (2) requests {rowid, userunkid, amount, transid, accunkid, transtype, remark, status 0 new/1 approved/2 cancelled, transdate}.</summary>
        public List<JObject> TopUps = new List<JObject>();
    }

    public partial class Api
    {
        private JObject AddCash(int user, double amount, int transtype, string remark, string by, string refno = "", string slipno = "", string pcname = "")
        {
            var c = new JObject
            {
                ["unkid"] = store.NextId(), ["userunkid"] = user, ["amount"] = transtype == 1 ? -amount : amount, ["refno"] = refno, ["slipno"] = slipno,
                ["transdate"] = DateTime.Today.ToString("yyyy-MM-dd"), ["transtype"] = transtype, ["transio"] = transtype == 1 ? 2 : 1, ["remark"] = remark,
                ["createdby"] = by, ["createddate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["pcname"] = pcname
            };
            store.Cash.Add(c);
            return c;
        }

        /// <summary>ParameterUserReceivedSave: the amount as typed; paid (1) is stored as money going out.</summary>
        [Call("usercredit/SaveForAn")]
        public object SaveCash(Body b)
        {
            int user = b.Int("userunkid"), type = b.Int("transtype");
            if (store.User(user) == null || b.Dbl("amount") <= 0 || type < 1 || type > 3)
                return Fail("Invalid");
            JObject c = AddCash(user, b.Dbl("amount"), type, b.Str("remark"), b.Str("username"), b.Str("refno"), b.Str("slipno"), b.Str("pcname"));
            if (b.Str("transdate") != "")
                c["transdate"] = b.Str("transdate");
            return Ok(new { unkid = c["unkid"], Balance = BalanceOf(user) });
        }

        private IEnumerable<JObject> CashOf(int viewer, string from, string to)
        {
            var ids = UsersOf(viewer).Select(u => I(u["unkid"])).ToList();
            return store.Cash.Where(c => ids.Contains(I(c["userunkid"])) && string.CompareOrdinal((string)c["transdate"], from) >= 0 && string.CompareOrdinal((string)c["transdate"], to) <= 0);
        }

        private JObject CashRow(JObject c)
        {
            var r = (JObject)c.DeepClone();
            r["username"] = NameOf(I(c["userunkid"]));
            return r;
        }

        /// <summary>The cash book: type is the combo index (0 or -1 all, else transtype), amount 0 any.</summary>
        [Call("usercredit/getCashbookListForAdmin")]
        [Call("usercredit/getCashbookListForAgent")]
        public object Cashbook(Body b)
        {
            int cust = b.Int("customerunkid"), type = b.Int("type");
            double amt = b.Dbl("amount");
            string by = b.Str("createdby");
            return Ok(new
            {
                Data = CashOf(b.UserId(), b.Str("fromdate"), b.Str("todate"))
                    .Where(c => (cust == 0 || I(c["userunkid"]) == cust) && (type <= 0 || I(c["transtype"]) == type) && (amt == 0 || Math.Abs(D(c["amount"])) == amt) && (by == "" || (string)c["createdby"] == by))
                    .Select(CashRow)
            });
        }

        [Call("usercredit/getUserReceivedListForAn")]
        public object ReceivedList(Body b) { return Ok(new { Data = CashOf(b.UserId(), b.Str("fromdate"), b.Str("todate")).Where(c => I(c["transtype"]) != 3).Select(CashRow) }); }

        [Call("usercredit/getUserDepositListForAn")]
        public object DepositList(Body b) { return Ok(new { Data = CashOf(b.UserId(), b.Str("fromdate"), b.Str("todate")).Where(c => I(c["transtype"]) == 3).Select(CashRow) }); }

        [Call("usercredit/getUserBalanceListForAn")]
        public object BalanceList(Body b)
        {
            return Ok(new
            {
                Data = UsersOf(b.UserId()).Where(u => new[] { 1, 2, 7 }.Contains(I(u["usertypeunkid"])))
                    .Select(u => new { unkid = u["unkid"], username = u["username"], usertype = UserTypeNames[I(u["usertypeunkid"])], crlimit = D(u["crlimit"]), Balance = BalanceOf(I(u["unkid"])) })
            });
        }

        /// <summary>Per period of the day and user: sales, commission, prize on the winning number and on its "tut" numbers, net, balance.</summary>
        [Call("usercredit/getStatementForAn")]
        public object Statement(Body b)
        {
            int viewer = b.UserId();
            JObject me = store.User(viewer);
            var users = new[] { 1, 7 }.Contains(I(me?["usertypeunkid"])) ? new List<JObject> { me }
                : UsersOf(viewer).Where(u => new[] { 1, 2, 7 }.Contains(I(u["usertypeunkid"])) && (I(me?["usertypeunkid"]) == 2 || I(u["Tuserunkid"]) == 0)).ToList();
            var rows = new JArray();
            foreach (JObject p in store.Periods.Where(p => T(p["startdate"]).ToString("yyyy-MM-dd") == b.Str("transdate")))
            {
                int period = I(p["unkid"]), dim = I(p["dimension"]);
                string win = (string)p["winno"] ?? "";
                var tuts = win != "" && dim > 2 ? D3Utility.GetTutCode(win) : new string[0];
                foreach (JObject u in users)
                {
                    int id = I(u["unkid"]);
                    var sales = SalesOf(period).Where(s => Of(s, id)).ToList();
                    if (sales.Count == 0)
                        continue;
                    double amount = sales.Sum(s => D(s["amount"])), com = sales.Sum(s => D(s["amount"]) * D(s["commission"]) / 100);
                    double hit = sales.Where(s => win != "" && Numbers(dim, (string)s["code"]).Contains(win)).Sum(s => D(s["price"]) * D(s["factor"]));
                    double tut = sales.Sum(s => Numbers(dim, (string)s["code"]).Count(tuts.Contains) * D(s["price"]) * D(store.User(I(s["userunkid"]))?["TD3"]));
                    rows.Add(new JObject
                    {
                        ["period"] = period, ["perioddesc"] = p["description"], ["dimension"] = dim, ["periodtype"] = p["periodtype"], ["status"] = p["status"],
                        ["userunkid"] = id, ["username"] = u["username"], ["salesamount"] = amount, ["commission"] = com, ["hitamount"] = hit, ["tutamount"] = tut,
                        ["netamount"] = amount - com - hit - tut, ["balance"] = BalanceOf(id)
                    });
                }
            }
            return Ok(new { Data = rows });
        }

        [Call("usercredit/getStatementSlipListForAn")]
        public object StatementSlips(Body b)
        {
            int id = b.UserId();
            return Ok(new
            {
                Data = SalesOf(b.Period()).Where(s => Of(s, id)).GroupBy(s => I(s["userunkid"]) + "/" + s["refno"]).Select(g => new
                {
                    refno = g.First()["refno"], rowid = g.First()["rowid"], userunkid = g.First()["userunkid"], agentunkid = g.First()["agentunkid"],
                    username = NameOf(I(g.First()["userunkid"])), transdate = g.First()["transdate"], amount = g.Sum(s => D(s["amount"]))
                })
            });
        }

        [Call("usercredit/getPayTypeListForAn")]
        public object PayTypeList(Body b) { return Ok(new { Data = store.PayTypes }); }

        [Call("usercredit/getPayTypeForAn")]
        public object PayType(Body b) { return Ok(new { Data = store.PayTypes.Where(p => I(p["unkid"]) == b.Int("unkid")) }); }

        [Call("usercredit/savePayTypeForAn")]
        public object SavePayType(Body b)
        {
            JObject p = store.PayTypes.FirstOrDefault(x => I(x["unkid"]) == b.Int("unkid"));
            if (p == null || b.Str("accno") == "")
                return Fail("Invalid");
            p["paytype"] = b.Str("paytype");
            p["accname"] = b.Str("accname");
            p["accno"] = b.Str("accno");
            p["status"] = b.Int("status");
            return Ok();
        }

        /// <summary>Top-up (transtype 1) or withdraw (2) requests with their account.</summary>
        [Call("usercredit/getTopUpListForAn")]
        public object TopUpList(Body b)
        {
            return Ok(new
            {
                Data = store.TopUps.Where(t => I(t["transtype"]) == b.Int("transtype")).Select(t =>
                {
                    JObject acc = store.PayTypes.FirstOrDefault(p => I(p["unkid"]) == I(t["accunkid"])) ?? new JObject();
                    return new { rowid = t["rowid"], userunkid = t["userunkid"], username = NameOf(I(t["userunkid"])), amount = t["amount"], transid = t["transid"], accno = acc["accno"], paytype = acc["paytype"], accname = acc["accname"], remark = t["remark"], status = t["status"], transdate = t["transdate"] };
                })
            });
        }

        /// <summary>Approving a new request books it as cash (a top-up received, a withdraw paid); cancelling only marks it.</summary>
        [Call("usercredit/approveTopUpForAn")]
        [Call("usercredit/cancelTopUpForAn")]
        public object DecideTopUp(Body b)
        {
            JObject t = store.TopUps.FirstOrDefault(x => (string)x["rowid"] == b.Str("rowid") && I(x["status"]) == 0);
            if (t == null)
                return Fail("Invalid");
            t["status"] = b.Int("status");
            if (I(t["status"]) == 1)
                AddCash(I(t["userunkid"]), D(t["amount"]), I(t["transtype"]) == 1 ? 2 : 1, (string)t["transid"], b.Str("user"));
            return Ok();
        }
    }
}
