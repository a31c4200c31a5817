// Part of the server stand-in (see Program.cs): the hot and block numbers of a dimension
// (frmHot, frmBlock), and the calls of the other dialogs that the sales screens open.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Api
    {
        private bool IsRule(JObject c, Body b)
        {
            return (string)c["kind"] == b.Str("kind") && (int)c["dimension"] == b.Int("dimension");
        }

        /// <summary>{kind: "hot"|"block", dimension}: its codes as CodeAmt rows.</summary>
        [Call("admin/getCodeRuleListForAn")]
        public object CodeRuleList(Body b)
        {
            return store.Codes.Where(c => IsRule(c, b)).OrderBy(c => (string)c["code"])
                .Select(c => new { code = (string)c["code"], amount = (double)c["amount"] }).ToList();
        }

        /// <summary>{kind, dimension, code, amount}: adds the code, or changes its amount.</summary>
        [Call("admin/saveCodeRuleForAn")]
        public object SaveCodeRule(Body b)
        {
            JObject row = store.Codes.FirstOrDefault(c => IsRule(c, b) && (string)c["code"] == b.Str("code"));
            if (row == null)
            {
                row = new JObject { ["kind"] = b.Str("kind"), ["dimension"] = b.Int("dimension"), ["code"] = b.Str("code") };
                store.Codes.Add(row);
            }
            row["amount"] = b.Dbl("amount");
            return Ok();
        }

        /// <summary>{kind, dimension, code}: the code is no longer hot or blocked.</summary>
        [Call("admin/deleteCodeRuleForAn")]
        public object DeleteCodeRule(Body b)
        {
            store.Codes.RemoveAll(c => IsRule(c, b) && (string)c["code"] == b.Str("code"));
            return Ok();
        }
        /// <summary>{period, userunkid}: the user's slips of the period, {refno, transdate, amount}, for reprint and SMS.</summary>
        [Call("admin/getRefNoListForAn")]
        public object RefNoList(Body b)
        {
            return store.Sales.Where(r => (int)r["period"] == b.Period() && (int)r["userunkid"] == b.Int("userunkid"))
                .GroupBy(r => (string)r["refno"])
                .Select(g => new { refno = g.Key, transdate = g.First()["transdate"], amount = g.Sum(r => (double)r["amount"]) }).ToList();
        }

        private List<JObject> SlipLines(Body b)
        {
            return store.Sales.Where(r => (int)r["period"] == b.Period() && (int)r["userunkid"] == b.Int("userunkid") && (string)r["refno"] == b.Str("refno")).ToList();
        }

        /// <summary>{userunkid, refno, period}: the lines of one slip of an open period, for frmEdit.</summary>
        [Call("admin/getEditListForAn")]
        public object EditList(Body b)
        {
            return Ok(new { data = SlipLines(b) });
        }

        /// <summary>
        /// {unkid, code, price}: a line of a slip of an open period gets a new code and price; its
        /// amount keeps its proportion to the price. The slip's lines come back as Data.
        /// </summary>
        [Call("admin/EditTransactionForAn")]
        public object EditTransaction(Body b)
        {
            JObject r = store.Sales.FirstOrDefault(x => (int)x["unkid"] == b.Int("unkid"));
            JObject p = r == null ? null : store.Period((int)r["period"]);
            if (p == null || (int)p["status"] != 0)
                return Fail("Closed");
            if (store.Codes.Any(c => (string)c["kind"] == "block" && (int)c["dimension"] == (int)r["dimension"] && (string)c["code"] == b.Str("code")))
                return Fail("Block");
            double price = b.Dbl("price");
            r["amount"] = (double)r["price"] == 0 ? price : (double)r["amount"] * price / (double)r["price"];
            r["price"] = price;
            r["code"] = b.Str("code");
            return Ok(new { Data = SlipLines(b) });
        }
    }
}
