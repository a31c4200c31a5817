// Part of the server stand-in (see Program.cs): the rules the 2D and 3D sales calls share.
// A sales row holds a code as entered ("12R", "T", "123"…): price per number, amount = price ×
// the numbers the code covers (expanded with the program's own D2Utility / D3Utility).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Api
    {
        private static int I(JToken t) { double d; return t != null && double.TryParse(t.ToString(), out d) ? (int)d : 0; }

        private static double D(JToken t) { double d; return t != null && double.TryParse(t.ToString(), out d) ? d : 0; }

        private static DateTime T(JToken t)
        {
            DateTime d;
            return t?.Type == JTokenType.Date ? (DateTime)t : t != null && DateTime.TryParse(t.ToString(), out d) ? d : DateTime.Today;
        }

        /// <summary>The key prefix of a channel's rates on a user row (D2ABreak, D3Commission…).</summary>
        private static string Pre(int dim, int pt)
        {
            return dim == 1 ? (pt >= 3 ? "D21" : "D2A") : dim == 2 ? "D2B" : dim == 4 || dim == 5 ? "D32" : dim == 6 ? "D3N" : "D3";
        }

        /// <summary>The channel's per-code sales limit in the settings (D2ALIMIT, D213LIMIT, D3LIMIT…).</summary>
        private double ChannelLimit(int dim, int pt)
        {
            string k = dim == 1 ? (pt >= 3 ? "D21" + (pt - 2) : pt == 2 ? "D2AB" : "D2A") : dim == 2 ? (pt == 2 ? "D2BB" : "D2B") : dim == 4 || dim == 5 ? "D32" : "D3";
            return D(store.Config[k + "LIMIT"]);
        }

        /// <summary>The numbers a code covers ("12R" → 12, 21; a D33 pattern "1*" itself); none for a code that is no code.</summary>
        private static List<string> Numbers(int dim, string code)
        {
            if (dim == 5)
                return D3Utility.CheckValidCode33(code) ? new List<string> { code } : new List<string>();
            string[] n;
            try { n = dim <= 2 ? D2Utility.GetDetail(code) : D3Utility.GetDetail(code); }
            catch (Exception) { return new List<string>(); }
            int len = dim <= 2 ? 2 : 3;
            return n.Where(x => x != null && x.Length == len && x.All(char.IsDigit)).ToList();
        }

        private JObject PeriodRow(int unkid) { return store.Period(unkid); }

        private int Dim(int period) { return I(PeriodRow(period)?["dimension"]); }

        private int PType(int period) { return I(PeriodRow(period)?["periodtype"]); }

        /// <summary>The period a sales screen works in: open ("c") or the last one to look at ("a").</summary>
        private JObject FindPeriod(int dim, int pt, DateTime t, bool newChannel = false, bool staff = true)
        {
            var ps = store.Periods.Where(p => I(p["dimension"]) == dim && (dim > 2 || (pt > 0 ? I(p["periodtype"]) == pt : I(p["periodtype"]) >= 3 == newChannel))).ToList();
            JObject c = ps.Where(p => I(p["status"]) == 0 && t <= T(p["adminendtime"]))
                .OrderBy(p => T(p["starttime"]) <= t && t <= T(p["endtime"]) ? 0 : 1).ThenBy(p => I(p["periodtype"])).ThenByDescending(p => I(p["unkid"])).FirstOrDefault();
            if (c != null)
                return PeriodFlat(c, "c", staff);
            JObject a = ps.Where(p => T(p["starttime"]) <= t).OrderByDescending(p => T(p["starttime"])).FirstOrDefault();
            return PeriodFlat(a, a == null ? "n" : "a", staff);
        }

        /// <summary>
        /// PeriodFlat with the flags (PeriodData); a screen with no period still gets every key.
        /// Time is over at the end time, for admins, owners and covers at the admin end time.
        /// </summary>
        private static JObject PeriodFlat(JObject p, string ptype, bool staff = true)
        {
            DateTime now = DateTime.Now;
            p = p ?? new JObject { ["unkid"] = 0, ["description"] = "", ["startdate"] = now.Date, ["starttime"] = now, ["endtime"] = now, ["adminendtime"] = now };
            return new JObject
            {
                ["ptype"] = ptype,
                ["period"] = I(p["unkid"]),
                ["perioddesc"] = p["description"],
                ["periodtype"] = I(p["periodtype"]),
                ["periodtypetype"] = I(p["periodtype"]),
                ["PeriodStartDate"] = T(p["startdate"]),
                ["PeriodEndDate"] = T(p["enddate"] ?? p["startdate"]),
                ["PeriodStartTime"] = T(p["starttime"]),
                ["PeriodEndTime"] = T(p["endtime"]),
                ["PeriodAdminEndTime"] = T(p["adminendtime"]),
                ["PeriodStatus"] = I(p["status"]),
                ["PeriodSuspend"] = I(p["suspend"]),
                ["PeriodIsOver"] = I(p["isover"]) == 1 || (I(p["unkid"]) > 0 && now > T(p[staff ? "adminendtime" : "endtime"])) ? 1 : 0,
            };
        }

        private JObject Flags(int period, bool staff = true) { return PeriodFlat(PeriodRow(period), "c", staff); }

        private static bool Staff(JObject u) { return new[] { 3, 4, 5 }.Contains(I(u?["usertypeunkid"])); }

        /// <summary>Whether the one who enters a slip (by the name the body carries) works to the admin end time.</summary>
        private bool Staff(Body b)
        {
            string name = b.Str("username", "xwho", "entryuser");
            return Staff(store.Users.FirstOrDefault(u => (string)u["username"] == name));
        }

        private static bool Closed(JObject flags)
        {
            return I(flags["period"]) == 0 || I(flags["PeriodStatus"]) == 1 || I(flags["PeriodSuspend"]) == 1 || I(flags["PeriodIsOver"]) == 1;
        }

        private IEnumerable<JObject> SalesOf(int period) { return store.Sales.Where(s => I(s["period"]) == period); }

        private static bool Of(JObject s, int user) { return I(s["userunkid"]) == user || I(s["agentunkid"]) == user; }

        /// <summary>Sums per number of the period's sales that pass the filter; all numbers when full.</summary>
        private SortedDictionary<string, double> Sums(int period, Func<JObject, bool> filter = null, bool full = false)
        {
            int dim = Dim(period);
            var sums = new SortedDictionary<string, double>(StringComparer.Ordinal);
            if (full)
                for (int i = 0; i < (dim <= 2 ? 100 : 1000); i++)
                    sums[i.ToString(dim <= 2 ? "00" : "000")] = 0;
            foreach (JObject s in SalesOf(period).Where(filter ?? (s => true)))
                foreach (string n in Numbers(dim, (string)s["code"]))
                    sums[n] = (sums.ContainsKey(n) ? sums[n] : 0) + D(s["price"]);
            return sums;
        }

        private static JArray CodeAmt(IEnumerable<KeyValuePair<string, double>> sums)
        {
            return new JArray(sums.Select(x => new JObject { ["code"] = x.Key, ["amount"] = x.Value }));
        }

        private JArray Ledger(int period, Func<JObject, bool> filter = null, bool full = false)
        {
            return CodeAmt(Sums(period, filter, full).Where(x => full || x.Value != 0));
        }

        private JArray Over(int period, double limit, Func<JObject, bool> filter = null)
        {
            return CodeAmt(Sums(period, filter).Where(x => limit > 0 && x.Value > limit).Select(x => new KeyValuePair<string, double>(x.Key, x.Value - limit)));
        }

        private JArray CodeList(int dim, params string[] kinds)
        {
            return new JArray(store.Codes.Where(c => kinds.Contains((string)c["kind"]) && I(c["dimension"]) == dim)
                .Select(c => new JObject { ["code"] = c["code"], ["amount"] = D(c["amount"]) }));
        }

        /// <summary>The hot codes of the dimension, and the numbers whose sales pass the channel's hot break.</summary>
        private JArray Hot(int period, int dim = 0)
        {
            dim = dim > 0 ? dim : Dim(period);
            JArray hot = CodeList(dim, "hot");
            double brk = D(store.Config[Pre(dim, PType(period)) + "HotBreak"]);
            foreach (var x in Sums(period).Where(x => brk > 0 && x.Value > brk && !hot.Any(h => (string)h["code"] == x.Key)))
                hot.Add(new JObject { ["code"] = x.Key, ["amount"] = x.Value });
            return hot;
        }

        /// <summary>Winning number (row winno) and for 3D its "tut" numbers: sold amount, prize on it, and the prize of the filtered sales.</summary>
        private JArray Hits(int period, Func<JObject, bool> filter = null)
        {
            JObject p = PeriodRow(period);
            string win = (string)p?["winno"] ?? "";
            int dim = I(p?["dimension"]);
            var hits = new JArray();
            if (win == "")
                return hits;
            var codes = new[] { win }.Concat(dim > 2 ? D3Utility.GetTutCode(win) : new string[0]);
            foreach (string n in codes)
            {
                var rows = SalesOf(period).Where(s => Numbers(dim, (string)s["code"]).Contains(n)).ToList();
                Func<JObject, double> prize = s => D(s["price"]) * (n == win ? D(s["factor"]) : D(store.User(I(s["userunkid"]))?["TD3"]));
                double amount = rows.Where(filter ?? (s => true)).Sum(s => D(s["price"]));
                if (rows.Count > 0)
                    hits.Add(new JObject { ["code"] = n, ["codehit"] = rows.Sum(prize), ["userhit"] = rows.Where(filter ?? (s => true)).Sum(prize), ["amount"] = amount });
            }
            return hits;
        }

        /// <summary>Bal6 of a user and his agent: earlier net sales less cash (Balance), this period's sales, and the room left (-1 = no limit).</summary>
        private JObject Bal6(int user, int period)
        {
            JObject u = store.User(user), o = new JObject();
            JObject a = u == null ? null : store.User(I(u["Tuserunkid"]));
            foreach (var x in new[] { Tuple.Create("", "User", u), Tuple.Create("Agent", "Agent", a) })
            {
                double bal = 0, sales = 0, room = -1;
                if (x.Item3 != null)
                {
                    int id = I(x.Item3["unkid"]);
                    foreach (JObject s in store.Sales.Where(s => Of(s, id)))
                        if (I(s["period"]) == period)
                            sales += D(s["amount"]);
                        else
                            bal += D(s["amount"]) * (1 - D(s["commission"]) / 100);
                    bal -= store.Cash.Where(c => I(c["userunkid"]) == id).Sum(c => D(c["amount"]));
                    double cr = D(x.Item3["crlimit"]);
                    if (I(x.Item3["debituser"]) == 1)
                        room = Math.Max(0, -bal - sales);
                    else if (cr > 0)
                        room = Math.Max(0, cr - bal - sales);
                }
                o[x.Item1 + "Balance"] = bal;
                o[x.Item1 + "SalesAmount"] = sales;
                o[x.Item2 + "AvalBalance"] = room;
            }
            return o;
        }

        /// <summary>The last slip number handed out per period.</summary>
        private readonly Dictionary<int, int> refNos = new Dictionary<int, int>();

        /// <summary>A slip number neither used nor handed out in the period, so no two slips share one.</summary>
        private string NextRefNo(int period)
        {
            int last;
            refNos.TryGetValue(period, out last);
            refNos[period] = Math.Max(last, SalesOf(period).Select(s => I(s["refno"])).DefaultIfEmpty(0).Max()) + 1;
            return refNos[period].ToString();
        }

        private JArray Slip(int period, int user, string refno, IEnumerable<JObject> rows = null)
        {
            return new JArray((rows ?? store.Sales).Where(s => I(s["period"]) == period && I(s["userunkid"]) == user && (string)s["refno"] == refno)
                .Select(s => new JObject { ["unkid"] = s["unkid"], ["code"] = s["code"], ["price"] = s["price"], ["amount"] = s["amount"], ["commission"] = s["commission"], ["factor"] = s["factor"] }));
        }

        /// <summary>
        /// Saves one line of a slip after the rules: a code that is none ("Invalid"), a blocked
        /// code ("FBlock"), a number past the user's break or, with the over-all break on, past
        /// the channel limit ("OverLimit"), more than the user or his agent has left ("NotEnoughAmount").
        /// </summary>
        private string SaveLine(Body b, int user, int agent, int period, string refno, string code, double price, JToken commission = null, JToken factor = null)
        {
            int dim = Dim(period), pt = PType(period);
            JObject u = store.User(user);
            List<string> nums = Numbers(dim, code);
            if (u == null || nums.Count == 0 || price <= 0)
                return "Invalid";
            var blocked = CodeList(dim, "block", "fblock").Select(c => (string)c["code"]).ToList();
            if (blocked.Contains(code) || nums.Any(blocked.Contains))
                return "FBlock";
            string pre = Pre(dim, pt);
            double brk = D(u[pre + "Break"]), limit = ChannelLimit(dim, pt);
            bool overall = I(store.Config[dim <= 2 ? "D2LimitOverAllBreak" : dim == 6 ? "D3NLimitOverAllBreak" : "D3LimitOverAllBreak"]) == 1;
            SortedDictionary<string, double> mine = Sums(period, s => I(s["userunkid"]) == user), all = Sums(period);
            if (nums.Any(n => (brk > 0 && (mine.ContainsKey(n) ? mine[n] : 0) + price > brk) || (overall && limit > 0 && (all.ContainsKey(n) ? all[n] : 0) + price > limit)))
                return "OverLimit";
            double amount = price * nums.Count;
            JObject bal = Bal6(user, period);
            if (new[] { D(bal["UserAvalBalance"]), D(bal["AgentAvalBalance"]) }.Any(r => r != -1 && amount > r))
                return "NotEnoughAmount";
            store.Sales.Add(new JObject
            {
                ["unkid"] = store.NextId(),
                ["rowid"] = Guid.NewGuid().ToString("N"),
                ["refno"] = refno,
                ["period"] = period,
                ["dimension"] = dim,
                ["periodtype"] = pt,
                ["userunkid"] = user,
                ["agentunkid"] = agent,
                ["code"] = code,
                ["price"] = price,
                ["amount"] = amount,
                ["commission"] = commission != null ? D(commission) : D(u[pre + "Commission"]),
                ["factor"] = factor != null ? D(factor) : D(u[pre + "Factor"]),
                ["transdate"] = DateTime.Now,
                ["transtype"] = b.Int("transtype", "TransType"),
                ["transio"] = 1,
                ["pcname"] = b.Str("pcname", "xterminal", "computername", "MachineName"),
                ["createdby"] = b.Str("username", "xwho", "entryuser", "UserName"),
            });
            return "Success";
        }

        /// <summary>A one-line save: the reply the entry screens read before and regardless of Result.</summary>
        private object SaveOne(Body b, int user, int agent)
        {
            int period = b.Period();
            JObject flags = Flags(period, Staff(b));
            string refno = b.Str("refno", "RefNo");
            refno = refno == "" ? NextRefNo(period) : refno;
            string result = Closed(flags) ? "PeriodClosed" : SaveLine(b, user, agent, period, refno, b.Str("code").Trim().ToUpper(), b.Dbl("price"));
            return new JObject
            {
                ["Result"] = result,
                ["PeriodData"] = flags,
                ["UserData"] = new JArray(store.User(user) ?? new JObject()),
                ["BlockData"] = CodeList(Dim(period), "block", "fblock"),
                ["data"] = Slip(period, user, refno),
                ["RefNo"] = refno,
            };
        }

        /// <summary>
        /// A slip saved at once (postdata / data / sdata / jdata, a JSON string of rows): each row
        /// after the rules; the refused ones come back under "data" with their Result.
        /// </summary>
        private JObject SaveMany(Body b, int user, int agent, JArray rows, string refno = "")
        {
            int period = b.Period();
            JObject flags = Flags(period, Staff(b));
            refno = refno == "" ? NextRefNo(period) : refno;
            var refused = new JArray();
            foreach (JObject r in rows)
            {
                string code = ((string)(r["code"] ?? r["D2"]) ?? "").Trim().ToUpper();
                double price = D(r["price"] ?? r["NUM"] ?? r["amount"]);
                string res = Closed(flags) ? "PeriodClosed" : SaveLine(b, user, agent, period, refno, code, price, r["commission"], r["factor"]);
                if (res != "Success")
                    refused.Add(new JObject { ["code"] = code, ["price"] = price, ["amount"] = price * Math.Max(1, Numbers(Dim(period), code).Count), ["Result"] = res });
            }
            JArray saved = Slip(period, user, refno);
            return new JObject
            {
                ["Refused"] = refused,
                ["refno"] = refno,
                ["RefNo"] = refno,
                ["SaveData"] = saved,
                ["data"] = refused.Count > 0 ? refused : saved,
                ["PeriodData"] = flags,
            };
        }

        private static JArray Rows(Body b, params string[] names)
        {
            JToken t = b.Get(names);
            return t == null ? new JArray() : t.Type == JTokenType.Array ? (JArray)t : JArray.Parse(t.ToString());
        }

        /// <summary>The sales of a period as list rows (LstGridDetail), grouped by slip then user.</summary>
        private JArray List(int period, Func<JObject, bool> filter, string code = "")
        {
            int dim = Dim(period);
            code = (code ?? "").Trim();
            return new JArray(SalesOf(period).Where(filter).Where(s => code == "" || (string)s["code"] == code || Numbers(dim, (string)s["code"]).Contains(code))
                .OrderBy(s => I(s["refno"])).ThenBy(s => I(s["userunkid"])).ThenBy(s => I(s["unkid"]))
                .Select(s =>
                {
                    JObject r = (JObject)s.DeepClone();
                    r["username"] = store.User(I(s["userunkid"]))?["username"];
                    r["adminprice"] = s["price"];
                    r["adminamount"] = s["amount"];
                    return r;
                }));
        }

        /// <summary>PrintRow of a voucher: its lines, the agent's figures alike.</summary>
        private JArray Print(Body b)
        {
            int period = b.Period(), user = b.UserId();
            string refno = b.Str("refno");
            var rows = SalesOf(period).Where(s => (string)s["refno"] == refno && I(s["userunkid"]) == user).ToList();
            if (rows.Count == 0)
                rows = SalesOf(period).Where(s => (string)s["refno"] == refno && I(s["agentunkid"]) == user).ToList();
            return new JArray(rows.Select(s => new JObject { ["code"] = s["code"], ["price"] = s["price"], ["amount"] = s["amount"], ["agentprice"] = s["price"], ["agentamount"] = s["amount"] }));
        }

        /// <summary>Members a user sells for: an agent's own members, a customer himself, else every agent and customer.</summary>
        private List<JObject> Members(int user)
        {
            JObject u = store.User(user);
            int type = I(u?["usertypeunkid"]);
            return type == 2 ? store.Users.Where(x => I(x["Tuserunkid"]) == user).ToList()
                : type == 1 || type == 7 ? new List<JObject> { u }
                : store.Users.Where(x => new[] { 1, 2, 7 }.Contains(I(x["usertypeunkid"]))).ToList();
        }

        private static JArray Combo(IEnumerable<JObject> users, string first = null)
        {
            var list = users.Select(u => new JObject { ["unkid"] = u["unkid"], ["username"] = u["username"] });
            return new JArray(first == null ? list : new[] { new JObject { ["unkid"] = 0, ["username"] = first } }.Concat(list));
        }

        private JArray ActiveUsers(int period, Func<JObject, bool> filter)
        {
            return new JArray(SalesOf(period).Where(filter).GroupBy(s => I(s["userunkid"]))
                .Select(g => new JObject { ["unkid"] = g.Key, ["username"] = store.User(g.Key)?["username"], ["Qty"] = (double)g.Select(s => (string)s["refno"]).Distinct().Count(), ["Amount"] = g.Sum(s => D(s["amount"])) }));
        }

        /// <summary>ListsBundle of a sales screen: the agent's (or the user's own) period lists and Bal6.</summary>
        private JObject Lists(Body b, bool forAgent)
        {
            int period = b.Period(), ag = b.Int("ag", "agent"), usr = b.Int("usr", "user", "userunkid");
            int dim = b.Int("dimension") > 0 ? b.Int("dimension") : Dim(period);
            ag = forAgent && ag == 0 ? usr : ag;
            Func<JObject, bool> f = forAgent ? (Func<JObject, bool>)(s => Of(s, ag)) : s => I(s["userunkid"]) == usr;
            JObject o = new JObject
            {
                ["LedgerData"] = Ledger(period, f),
                ["OverData"] = Over(period, b.Dbl("limit"), f),
                ["HotData"] = Hot(period, dim),
                ["BlockData"] = CodeList(dim, "block", "fblock"),
                ["HitData"] = Hits(period, f),
                ["ActiveUser"] = ActiveUsers(period, f),
                ["UserData"] = new JArray(store.User(forAgent ? ag : usr) ?? new JObject()),
                ["AgentData"] = new JArray(store.User(ag) ?? new JObject()),
                ["Limit"] = ChannelLimit(dim, PType(period)),
            };
            o.Merge(Bal6(usr, period));
            return o;
        }

        /// <summary>Removes one saved line and answers the rest of its slip.</summary>
        private object DeleteLine(Body b)
        {
            JObject s = store.Sales.FirstOrDefault(x => I(x["unkid"]) == b.Int("unkid"));
            if (s == null || Closed(Flags(I(s["period"]))))
                return Fail("NotFound");
            store.Sales.Remove(s);
            return Ok(new { data = Slip(I(s["period"]), I(s["userunkid"]), (string)s["refno"]) });
        }

        /// <summary>How much more a user may still buy of a code: his break less what he has.</summary>
        private string CodeAvalAmount(Body b)
        {
            int period = b.Period(), user = b.UserId(), dim = Dim(period);
            double brk = D(store.User(user)?[Pre(dim, PType(period)) + "Break"]);
            var mine = Sums(period, s => I(s["userunkid"]) == user);
            List<string> nums = Numbers(dim, b.Str("code").Trim().ToUpper());
            return nums.Count == 0 ? "0" : nums.Min(n => brk - (mine.ContainsKey(n) ? mine[n] : 0)).ToString();
        }
    }
}
