// Part of the server stand-in (see Program.cs): users (list, record, save, login id checks) and birth customers.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Store
    {
        /// <summary>Birth customers: BirthCustomerDataToSave rows {userunkid, agentunkid}.</summary>
        public List<JObject> Births = new List<JObject>();
    }

    public partial class Api
    {
        private static readonly string[] UserTypeNames = { "", "Customer", "Agent", "Admin", "Cover", "Owner", "SharedPartner", "LedgerCustomer" };

        /// <summary>The users one may see: an owner all, an admin all but owners, anyone else his members.</summary>
        private IEnumerable<JObject> UsersOf(int viewer)
        {
            int t = I(store.User(viewer)?["usertypeunkid"]);
            return store.Users.Where(u => t == 5 || (t == 3 ? I(u["usertypeunkid"]) != 5 : I(u["Tuserunkid"]) == viewer));
        }

        private double BalanceOf(int user) { return D(Bal6(user, 0)["Balance"]); }

        private string NameOf(int user) { return (string)store.User(user)?["username"] ?? ""; }

        [Call("user/getUserListForAn")]
        public object UserList(Body b)
        {
            return Ok(new
            {
                Data = UsersOf(b.UserId()).Select(u => new
                {
                    unkid = u["unkid"], username = u["username"], loginid = u["loginid"], phoneno = u["phoneno"],
                    usertype = UserTypeNames[I(u["usertypeunkid"])], agentname = NameOf(I(u["Tuserunkid"])), Balance = BalanceOf(I(u["unkid"]))
                })
            });
        }

        /// <summary>A user row with every key frmUser reads; a new user gets zeros, times of 00:00:00 and type Customer.</summary>
        private JObject FullUser(JObject u)
        {
            var row = new JObject { ["unkid"] = 0, ["usertypeunkid"] = 1, ["username"] = "", ["loginid"] = "", ["password"] = "", ["phoneno"] = "" };
            foreach (string k in "Tuserunkid saruserunkid ctype TD2 TD3 D2AHC D2BHC D3HC D3hfactor D2ARStatus D3RStatus D2SStatus D3SStatus D3NTutStatus D3NRStatus D3NSStatus D4SalesLimit D4Break D4Commission D4OnlineCommission D4Factor D4Per D4HotBreak D4SarPer D4RStatus D4SStatus D3NSarPer D2sarper sarper D2ATimeStatus D2BTimeStatus D2ABTimeStatus D2BBTimeStatus D3TimeStatus D2AgentOverAll D3AgentOverAll".Split(' '))
                row[k] = 0;
            foreach (string k in "D2ATime D2BTime D2ABTime D2BBTime D3Time".Split(' '))
                row[k] = "00:00:00";
            if (u == null)
                foreach (var p in ((JObject)store.Users[0]).Properties().Where(p => p.Value.Type == JTokenType.Integer || p.Value.Type == JTokenType.Float))
                    row[p.Name] = row[p.Name] ?? 0;
            row.Merge(u);
            row.Remove("CanDoClosing");
            row.Remove("CanDoCashReceivedPayment");
            return row;
        }

        [Call("user/getUserInfoForAn")]
        public object UserInfo(Body b)
        {
            int id = b.Int("Unkid");
            JObject u = store.User(id);
            if (id != 0 && u == null)
                return Fail("NotFound");
            return Ok(new
            {
                Data = new[] { FullUser(u) },
                UserBalance = id == 0 ? 0 : BalanceOf(id),
                UserTypeData = Enumerable.Range(1, 7).Select(i => new { unkid = i, description = UserTypeNames[i] }),
                UserComboData = Combo(store.Users.Where(x => I(x["usertypeunkid"]) == 2), "All")
            });
        }

        private static readonly Dictionary<string, string> SavedAs = new Dictionary<string, string>
        {
            ["agent"] = "Tuserunkid", ["tut"] = "ctype", ["D2prize"] = "TD2", ["D3prize"] = "TD3", ["D3newcommission"] = "d3newcommission"
        };

        /// <summary>Adds (Operation "Add") or updates a user under the row's key names; an agent's new user is his member.</summary>
        [Call("user/SaveForAn")]
        public object SaveUser(Body b)
        {
            string login = b.Str("loginid");
            int id = b.Int("unkid");
            if (login == "" || store.Users.Any(x => (string)x["loginid"] == login && I(x["unkid"]) != id))
                return Fail("Invalid");
            JObject u = b.Str("Operation") == "Add" ? null : store.User(id);
            if (u == null)
            {
                u = FullUser(null);
                u["unkid"] = store.NextId();
                u["lockstatus"] = 0;
                u["CanDoClosing"] = 0;
                u["CanDoCashReceivedPayment"] = 0;
                store.Users.Add(u);
            }
            foreach (var p in b.Raw.Properties().Where(p => p.Name != "unkid" && p.Name != "Operation" && p.Name != "cashinname"))
            {
                string k = SavedAs.ContainsKey(p.Name) ? SavedAs[p.Name] : p.Name;
                double d;
                u[k] = k.EndsWith("Time") || k == "phoneno" || k == "loginid" || k == "password" || k == "username" || !double.TryParse(p.Value.ToString(), out d) ? p.Value : (JToken)d;
            }
            JObject by = store.Users.FirstOrDefault(x => (string)x["username"] == b.Str("cashinname"));
            if (I(by?["usertypeunkid"]) == 2 && I(u["Tuserunkid"]) == 0)
                u["Tuserunkid"] = by["unkid"];
            return Ok(new { unkid = u["unkid"] });
        }

        /// <summary>Result "true" when another user has the login id.</summary>
        [Call("user/checkUserLoginIDForAn")]
        public object CheckLoginId(Body b)
        {
            bool taken = store.Users.Any(x => (string)x["loginid"] == b.Str("Username") && I(x["unkid"]) != b.Int("Unkid"));
            return new { Result = taken ? "true" : "false" };
        }

        /// <summary>The agent's login id with the next free number after it.</summary>
        [Call("user/getAgentUserLoginIDForAn")]
        public object AgentLoginId(Body b)
        {
            JObject a = store.User(b.Int("Unkid"));
            if (a == null)
                return Fail("NotFound");
            int n = 1;
            while (store.Users.Any(u => (string)u["loginid"] == (string)a["loginid"] + n))
                n++;
            return Ok(new { LoginId = (string)a["loginid"] + n });
        }

        [Call("user/getCoverCustomerListWithSelect")]
        public object CoverCombo(Body b) { return Combo(store.Users.Where(u => I(u["usertypeunkid"]) == 4), "Select Cover"); }

        [Call("user/getBirthCustomerListForAn")]
        public object BirthList(Body b)
        {
            var mine = UsersOf(b.UserId()).ToList();
            return Ok(new
            {
                Data = store.Births.Where(x => mine.Any(u => I(u["unkid"]) == I(x["userunkid"])))
                    .Select(x => new { userunkid = x["userunkid"], username = NameOf(I(x["userunkid"])), agentunkid = x["agentunkid"], agentname = NameOf(I(x["agentunkid"])) }),
                Customers = Combo(mine.Where(u => new[] { 1, 7 }.Contains(I(u["usertypeunkid"])) && !store.Births.Any(x => I(x["userunkid"]) == I(u["unkid"])))),
                Agents = Combo(store.User(b.UserId()) is JObject me && I(me["usertypeunkid"]) == 2 ? new[] { me } : mine.Where(u => I(u["usertypeunkid"]) == 2), "")
            });
        }

        [Call("user/saveBirthCustomerForAn")]
        public object SaveBirth(Body b)
        {
            if (store.User(b.Int("userunkid")) == null)
                return Fail("Invalid");
            store.Births.RemoveAll(x => I(x["userunkid"]) == b.Int("userunkid"));
            store.Births.Add(new JObject { ["userunkid"] = b.Int("userunkid"), ["agentunkid"] = b.Int("agentunkid") });
            return Ok();
        }

        [Call("user/deleteBirthCustomerForAn")]
        public object DeleteBirth(Body b)
        {
            return store.Births.RemoveAll(x => I(x["userunkid"]) == b.Int("userunkid")) > 0 ? Ok() : Fail("NotFound");
        }
    }
}
