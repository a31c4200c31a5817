// Part of the server stand-in (see Program.cs): the admin/ calls — user combos and locks, the
// emergency processes, the sales browsers, the D (winning number) and Tut (its other digit
// orders) lists of a closed period, and the edits of a slip after the period is processed.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Store
    {
        /// <summary>Users locked and periods suspended by the emergency process, for its restore.</summary>
        public List<int> EmergencyLocked = new List<int>();
    }

    public partial class Api
    {
        // usertypeunkid: 1 Customer, 2 Agent, 3 Admin, 4 Cover, 5 Owner, 6 SharedPartner, 7 LedgerCustomer.
        private static int Type(JObject u) { return (int)u["usertypeunkid"]; }

        private static object Combo(JObject u) { return new { unkid = (int)u["unkid"], username = (string)u["username"] }; }

        private static List<object> Combos(IEnumerable<JObject> users, string placeholder = null)
        {
            List<object> l = users.Select(Combo).ToList();
            if (placeholder != null)
                l.Insert(0, new { unkid = 0, username = placeholder });
            return l;
        }

        /// <summary>The admin's own customers: agents and the customers that have no agent.</summary>
        private IEnumerable<JObject> AdminCustomers()
        {
            return store.Users.Where(u => Type(u) == 2 || ((Type(u) == 1 || Type(u) == 7) && (int)u["Tuserunkid"] == 0));
        }

        private string UserName(int unkid) { return (string)store.User(unkid)?["username"] ?? ""; }

        [Call("admin/getAgentComboForOwnerForAn")]
        public object AgentComboForOwner(Body b) { return Combos(store.Users.Where(u => Type(u) != 5)); }

        [Call("admin/getAgentComboForAdminForAn")]
        public object AgentComboForAdmin(Body b) { return Combos(store.Users.Where(u => Type(u) != 5 && Type(u) != 3)); }

        [Call("admin/getAdminComboCustomer")]
        public object AdminComboCustomer(Body b)
        {
            return Ok(new { UserListData = store.Users, Entry = Combos(AdminCustomers(), "Select Agent"), List = Combos(AdminCustomers(), "All Agent") });
        }

        [Call("admin/getAdminComboCustomerListWithSelect")]
        public object AdminComboWithSelect(Body b) { return Combos(AdminCustomers(), "Select Agent"); }

        [Call("admin/getAdminComboCustomerListWithAll")]
        public object AdminComboWithAll(Body b) { return Combos(AdminCustomers(), "All Agent"); }

        /// <summary>A GET without identity: every agent's member.</summary>
        [Call("admin/getAgentComboCustomerListWithAll")]
        public object AgentComboWithAll(Body b) { return Combos(store.Users.Where(u => (int)u["Tuserunkid"] > 0), "All Member"); }

        [Call("admin/getAgentComboCustomerListWithSelect")]
        public object AgentComboWithSelect(Body b)
        {
            int agent = b.Int("Userunkid", "ouserunkid");
            return Combos(store.Users.Where(u => (int)u["Tuserunkid"] == agent), "Select Member");
        }

        [Call("admin/updateLogoutStatus")]
        public object UpdateLogoutStatus(Body b)
        {
            store.Log.Add("logout " + b.UserId() + (b.Get("user") == null ? "" : " by " + b.Str("user")));
            return Ok();
        }

        private object SetLock(IEnumerable<JObject> users, int status, string what, Body b)
        {
            foreach (JObject u in users.ToList())
                u["lockstatus"] = status;
            store.Log.Add(what + " by " + b.Str("user", "CommandType"));
            return Ok();
        }

        /// <summary>Owners and admins keep their access, so that someone can unlock the others.</summary>
        private IEnumerable<JObject> Lockable() { return store.Users.Where(u => Type(u) != 5 && Type(u) != 3); }

        [Call("admin/updateAllUserLockStatus")]
        public object LockAll(Body b) { return SetLock(Lockable(), 1, "lock all", b); }

        [Call("admin/updateAllUserUnLockStatus")]
        public object UnlockAll(Body b) { return SetLock(store.Users, 0, "unlock all", b); }

        [Call("admin/updateUserLockStatus")]
        public object LockUser(Body b) { return SetLock(store.Users.Where(u => (int)u["unkid"] == b.Int("uunkid")), 1, "lock " + b.Int("uunkid"), b); }

        [Call("admin/updateUserUnLockStatus")]
        public object UnlockUser(Body b) { return SetLock(store.Users.Where(u => (int)u["unkid"] == b.Int("uunkid")), 0, "unlock " + b.Int("uunkid"), b); }

        /// <summary>Emergency: every open period suspended and every unlocked member locked.</summary>
        [Call("admin/RunEmergencyProcess")]
        public object RunEmergency(Body b)
        {
            foreach (JObject p in store.Periods.Where(p => (int)p["status"] == 0))
                p["suspend"] = 1;
            List<JObject> users = Lockable().Where(u => (int)u["lockstatus"] == 0).ToList();
            store.EmergencyLocked.AddRange(users.Select(u => (int)u["unkid"]));
            return SetLock(users, 1, "emergency from " + b.Str("MachineName"), b);
        }

        [Call("admin/RunEmergencyRestoreProcess")]
        public object RestoreEmergency(Body b)
        {
            foreach (JObject p in store.Periods)
                p["suspend"] = 0;
            List<JObject> users = store.Users.Where(u => store.EmergencyLocked.Contains((int)u["unkid"])).ToList();
            store.EmergencyLocked.Clear();
            return SetLock(users, 0, "emergency restore", b);
        }

        [Call("admin/ShowSystemProcessList")]
        public object ShowSystemProcessList(Body b) { return Ok(new { Data = store.Processes }); }

        [Call("admin/DeleteOldDataForAn")]
        public object DeleteOldData(Body b)
        {
            DateTime before = DateTime.Today.AddDays(-b.Int("day"));
            int n = store.Sales.RemoveAll(r => (DateTime)r["transdate"] < before);
            store.Log.Add("delete " + n + " sales before " + before.ToString("yyyy-MM-dd") + " by " + b.Str("user"));
            return Ok();
        }

        /// <summary>The rows of a user (as the buyer or as his agent), or every row for id 0.</summary>
        private static bool OfOrAll(JObject r, int user) { return user == 0 || Of(r, user); }

        /// <summary>sales browser: {dimensionunkid (0 all, 1 2D, 7/8 2D A/B sessions, 9 2D new channel, 3-5, 6 3D all), periodtype, fdate, ldate, userunkid}.</summary>
        private object SalesList(Body b, int within)
        {
            int di = b.Int("dimensionunkid"), pt = b.Int("periodtype"), user = b.Int("userunkid");
            DateTime from = DateTime.Parse(b.Str("fdate")), to = DateTime.Parse(b.Str("ldate"));
            Func<JObject, bool> inCategory = r =>
            {
                int d = (int)r["dimension"], t = (int)r["periodtype"];
                switch (di)
                {
                    case 0: return true;
                    case 1: return d <= 2;
                    case 6: return d >= 3;
                    case 7: return d == 1 && t <= 2 && (pt == 0 || t == pt);
                    case 8: return d == 2 && (pt == 0 || t == pt);
                    case 9: return d == 1 && t >= 3 && (pt == 0 || t == pt);
                    default: return d == di;
                }
            };
            var rows = store.Sales.Where(r => inCategory(r) && OfOrAll(r, user) && OfOrAll(r, within)
                    && ((DateTime)r["transdate"]).Date >= from && ((DateTime)r["transdate"]).Date <= to)
                .Select(r => new
                {
                    unkid = (int)r["unkid"], rowid = r["rowid"], userunkid = (int)r["userunkid"], agentunkid = (int)r["agentunkid"],
                    periodunkid = (int)r["period"], dimensionunkid = (int)r["dimension"], periodtype = (int)r["periodtype"],
                    refno = (string)r["refno"], username = UserName((int)r["userunkid"]), code = (string)r["code"],
                    price = (double)r["price"], amount = (double)r["amount"], factor = r["factor"], commission = r["commission"],
                    transdate = (DateTime)r["transdate"], modifiedby = r["createdby"], modifieddate = r["modifieddate"] ?? r["transdate"], pcname = r["pcname"]
                })
                .OrderBy(r => r.username).ThenBy(r => r.dimensionunkid).ThenBy(r => r.refno).ThenBy(r => r.unkid);
            return Ok(new { Data = rows });
        }

        [Call("admin/getSalesListForAn")]
        public object SalesListForAdmin(Body b) { return SalesList(b, 0); }

        [Call("admin/getSalesListForAgentForAn")]
        public object SalesListForAgent(Body b) { return SalesList(b, b.Int("fuserunkid")); }

        private static readonly Dictionary<int, string> RatePrefix = new Dictionary<int, string> { { 1, "D2A" }, { 2, "D2B" }, { 3, "D3" }, { 4, "D32" }, { 5, "D3" }, { 6, "D3N" } };

        /// <summary>Rows as the D/Tut/code lists show them, each buyer's rows together; afactor/acommission are his agent's rates.</summary>
        private object HitRows(IEnumerable<JObject> rows)
        {
            return Ok(new
            {
                Data = rows.Select(r =>
                {
                    JObject agent = store.User((int)r["agentunkid"]);
                    string rate = RatePrefix[(int)r["dimension"]];
                    return new
                    {
                        refno = (string)r["refno"], username = UserName((int)r["userunkid"]), code = (string)r["code"], transdate = (DateTime)r["transdate"],
                        price = (double)r["price"], amount = (double)r["amount"], factor = r["factor"], commission = r["commission"],
                        afactor = agent?[rate + "Factor"] ?? r["factor"], acommission = agent?[rate + "Commission"] ?? r["commission"], unkid = (int)r["unkid"]
                    };
                }).OrderBy(r => r.username).ThenBy(r => r.refno).ThenBy(r => r.unkid)
            });
        }

        /// <summary>The sales of a closed period whose numbers hold its winning number: exactly (D) or in another digit order (Tut).</summary>
        private object WinList(Body b, bool exact)
        {
            JObject p = store.Period(b.Period());
            string win = (string)p?["winno"] ?? "";
            JObject viewer = store.User(b.UserId());
            int user = viewer == null || Type(viewer) == 3 || Type(viewer) == 5 ? 0 : b.UserId();
            string sorted = new string(win.OrderBy(c => c).ToArray());
            return HitRows(store.Sales.Where(r => win != "" && (int)r["period"] == b.Period() && OfOrAll(r, user)
                && Numbers((int)r["dimension"], (string)r["code"]).Any(n => exact ? n == win : n != win && new string(n.OrderBy(c => c).ToArray()) == sorted)));
        }

        [Call("admin/getDListForAn")]
        public object DList(Body b) { return WinList(b, true); }

        [Call("admin/getTutListForAn")]
        public object TutList(Body b) { return WinList(b, false); }

        [Call("admin/getCodeListForAdminForAn")]
        public object CodeList(Body b)
        {
            return HitRows(store.Sales.Where(r => (int)r["period"] == b.Period() && (string)r["code"] == b.Str("code")));
        }

        /// <summary>Dimension and day (and period type, user when given) of the sales: {dimension, periodtype, TransDate, userid}.</summary>
        private IEnumerable<JObject> DaySales(Body b, int dim, int user)
        {
            DateTime day = DateTime.Parse(b.Str("TransDate"));
            int pt = b.Int("periodtype");
            return store.Sales.Where(r => (int)r["dimension"] == dim && ((DateTime)r["transdate"]).Date == day && (pt == 0 || (int)r["periodtype"] == pt) && OfOrAll(r, user));
        }

        [Call("admin/getLedgerNumberViewListByCustomer")]
        public object LedgerByCustomer(Body b)
        {
            int dim = b.Int("dimension"), user = b.Int("Userunkid", "userid");
            DateTime day = DateTime.Parse(b.Str("TransDate"));
            return Ok(new
            {
                Data = Enumerable.Range(0, dim <= 2 ? 100 : 1000).Select(i => new { n = i.ToString(dim <= 2 ? "00" : "000"), price = 0d })
                    .Concat(DaySales(b, dim, user).SelectMany(r => Numbers(dim, (string)r["code"]).Select(n => new { n, price = (double)r["price"] })))
                    .GroupBy(x => x.n).OrderBy(g => g.Key).Select(g => new { code = g.Key, adminamount = g.Sum(x => x.price) }),
                PeriodData = store.Periods.Where(p => (int)p["dimension"] == dim && ((DateTime)p["startdate"]).Date == day).Select(p => new { description = p["description"] }),
                UserData = store.Users.Where(u => (int)u["unkid"] == user)
            });
        }

        /// <summary>Per buyer of the day: sales (price), what he owes after commission (amount), and that less his cash paid in.</summary>
        [Call("admin/getCustomerSalesAmountListForAn")]
        public object CustomerSalesAmountList(Body b)
        {
            return Ok(new
            {
                Data = DaySales(b, b.Int("adminUserunkid"), b.Int("userUnkid")).GroupBy(r => (int)r["userunkid"]).Select(g =>
                {
                    double cash = g.Sum(r => (double)r["amount"]);
                    return new
                    {
                        username = UserName(g.Key), salesamount = g.Sum(r => (double)r["price"]), salesamountcash = cash,
                        balancecash = cash - store.Cash.Where(c => (int)c["userunkid"] == g.Key).Sum(c => (double)c["amount"])
                    };
                }).OrderBy(r => r.username)
            });
        }

        /// <summary>A slip after processing: {userunkid, refno, period}.</summary>
        private List<JObject> Slip(Body b)
        {
            return store.Sales.Where(r => (int)r["period"] == b.Period() && (string)r["refno"] == b.Str("refno") && (int)r["userunkid"] == b.Int("userunkid")).ToList();
        }

        private object EditRows(Body b, string key)
        {
            JObject user = store.User(b.Int("userunkid"));
            return Ok(new JObject
            {
                [key] = JArray.FromObject(Slip(b).OrderBy(r => (int)r["unkid"]).Select(r => new
                {
                    rowid = r["rowid"], unkid = (int)r["unkid"], code = (string)r["code"], dimensionunkid = (int)r["dimension"],
                    price = (double)r["price"], amount = (double)r["amount"], commission = (double)r["commission"], factor = (int)(double)r["factor"],
                    transdate = ((DateTime)r["transdate"]).ToString("yyyy-MM-dd"), transtime = ((DateTime)r["transdate"]).ToString("HH:mm:ss"),
                    transtype = (int)r["transtype"], transio = (int)r["transio"], agentunit = (int?)user?["unit"] ?? 1,
                    mainunit = (int)store.Config["UNIT"], agentunkid = (int)r["agentunkid"]
                }))
            });
        }

        [Call("admin/getEditListForAdminForAn")]
        public object EditListAfterProcess(Body b) { return EditRows(b, "data"); }

        [Call("admin/DeleteTransactionAfterProcessForAn")]
        public object DeleteAfterProcess(Body b)
        {
            store.Sales.RemoveAll(r => (int)r["unkid"] == b.Int("unkid"));
            store.Log.Add("delete line " + b.Int("unkid") + " of slip " + b.Str("refno") + " by " + b.Str("user"));
            return EditRows(b, "Data");
        }

        [Call("admin/DeleteVoucherAfterProcessForAn")]
        public object DeleteVoucherAfterProcess(Body b)
        {
            List<JObject> slip = Slip(b);
            store.Sales.RemoveAll(slip.Contains);
            store.Log.Add("delete slip " + b.Str("refno") + " by " + b.Str("user"));
            return EditRows(b, "Data");
        }

        /// <summary>New code and price of a line; its amount keeps its ratio to the price.</summary>
        [Call("admin/EditTransactionAfterProcessForAn")]
        public object EditAfterProcess(Body b)
        {
            JObject r = store.Sales.FirstOrDefault(x => (int)x["unkid"] == b.Int("unkid"));
            if (r == null)
                return Fail("NotFound");
            double price = b.Dbl("price"), old = (double)r["price"];
            r["amount"] = old == 0 ? price : (double)r["amount"] * price / old;
            r["price"] = price;
            r["code"] = b.Str("code");
            store.Log.Add("edit line " + r["unkid"] + " " + b.Str("b4code") + "-" + b.Str("b4price") + " to " + r["code"] + "-" + price + " by " + b.Str("user"));
            return EditRows(b, "Data");
        }

        /// <summary>The slip moves to newu, or to his member newau; the agent of a row is its buyer's agent.</summary>
        [Call("admin/ChangeAgentAfterProcessForAn")]
        public object ChangeAgentAfterProcess(Body b)
        {
            JObject to = store.User(b.Int("newau") > 0 ? b.Int("newau") : b.Int("newu"));
            List<JObject> slip = Slip(b);
            if (to == null || slip.Count == 0)
                return Fail("NotFound");
            foreach (JObject r in slip)
            {
                r["userunkid"] = to["unkid"];
                r["agentunkid"] = to["Tuserunkid"];
            }
            store.Log.Add("move slip " + b.Str("refno") + " from " + b.Str("oldusername") + " to " + to["username"] + " by " + b.Str("user"));
            return Ok();
        }

        /// <summary>The slip moves to the period of the same dimension and day with the new period type.</summary>
        [Call("admin/ChangePeriodForAn")]
        public object ChangePeriodAfterProcess(Body b)
        {
            JObject from = store.Period(b.Period());
            int pt = b.Int("newperiodtype");
            JObject to = from == null ? null : store.Periods.FirstOrDefault(p => (int)p["dimension"] == (int)from["dimension"]
                && (int)p["periodtype"] == pt && ((DateTime)p["startdate"]).Date == ((DateTime)from["startdate"]).Date);
            List<JObject> slip = Slip(b);
            if (to == null || slip.Count == 0)
                return Fail("NotFound");
            foreach (JObject r in slip)
            {
                r["period"] = to["unkid"];
                r["periodtype"] = pt;
            }
            store.Log.Add("move slip " + b.Str("refno") + " to period " + to["unkid"] + " by " + b.Str("user"));
            return Ok();
        }
    }
}
