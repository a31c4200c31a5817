// Part of the server stand-in (see Program.cs): the system settings (config/), the texts, notices,
// winning numbers, draw information and F-block numbers that the settings screens change.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Store
    {
        /// <summary>System default values set by datatype (D2ABreak, D2AHotPer, D32Cor, D331Factor…).</summary>
        public JObject Cache = new JObject();
        /// <summary>The own slip and SMS settings of agents and customers: {userunkid, machinename, slippapersize, slipheader, slipfooter, smsipaddress, smsport}.</summary>
        public List<JObject> Printers = new List<JObject>();
        public List<JObject> Notices = new List<JObject>();

        /// <summary>The keys of a slip and SMS settings row and the system settings they default to.</summary>
        public static readonly Dictionary<string, string> PrinterKeys = new Dictionary<string, string>
        {
            { "slippapersize", "SlipPaperSize" }, { "slipheader", "SlipHeader" }, { "slipfooter", "SlipFooter" }, { "smsipaddress", "SMSIPAddress" }, { "smsport", "SMSPort" }
        };

        /// <summary>The slip and SMS settings of a user on a machine: his own row, else one from the system settings.</summary>
        public JObject PrinterRow(int user, string machine)
        {
            JObject row = Printers.FirstOrDefault(p => (int)p["userunkid"] == user && (string)p["machinename"] == machine);
            if (row != null)
                return row;
            row = new JObject { ["userunkid"] = user, ["machinename"] = machine };
            foreach (var k in PrinterKeys)
                row[k.Key] = Config[k.Value];
            return row;
        }
    }

    public partial class Api
    {
        private object SetNumber(string key, Body b, params string[] names)
        {
            double d;
            if (!double.TryParse(b.Str(names).Replace(",", ""), out d))
                return Fail("Invalid");
            store.Config[key] = d;
            return Ok();
        }

        private object SetConfig(string key, JToken value)
        {
            store.Config[key] = value;
            return Ok();
        }

        [Call("config/d2alimitUpdateForAn")] public object D2ALimit(Body b) { return SetNumber("D2ALIMIT", b, "limit01", "limit"); }
        [Call("config/d2ablimitUpdateForAn")] public object D2ABLimit(Body b) { return SetNumber("D2ABLIMIT", b, "limit01", "limit"); }
        [Call("config/d211limitUpdateForAn")] public object D211Limit(Body b) { return SetNumber("D211LIMIT", b, "limit01", "limit"); }
        [Call("config/d212limitUpdateForAn")] public object D212Limit(Body b) { return SetNumber("D212LIMIT", b, "limit01", "limit"); }
        [Call("config/d213limitUpdateForAn")] public object D213Limit(Body b) { return SetNumber("D213LIMIT", b, "limit01", "limit"); }
        [Call("config/d214limitUpdateForAn")] public object D214Limit(Body b) { return SetNumber("D214LIMIT", b, "limit01", "limit"); }
        [Call("config/d215limitUpdateForAn")] public object D215Limit(Body b) { return SetNumber("D215LIMIT", b, "limit01", "limit"); }
        [Call("config/d216limitUpdateForAn")] public object D216Limit(Body b) { return SetNumber("D216LIMIT", b, "limit01", "limit"); }
        [Call("config/d2blimitUpdateForAn")] public object D2BLimit(Body b) { return SetNumber("D2BLIMIT", b, "limit01", "limit"); }
        [Call("config/d2bblimitUpdateForAn")] public object D2BBLimit(Body b) { return SetNumber("D2BBLIMIT", b, "limit01", "limit"); }
        /// <summary>The 2D forms send this one when their dimension is 3, and then set Globals.D3LIMIT.</summary>
        [Call("config/d2limitUpdateForAn")] public object D2Limit(Body b) { return SetNumber("D3LIMIT", b, "limit01", "limit"); }
        [Call("config/d3limitUpdateForAn")] public object D3Limit(Body b) { return SetNumber("D3LIMIT", b, "limit01", "limit"); }
        [Call("config/d32limitUpdateForAn")] public object D32Limit(Body b) { return SetNumber("D32LIMIT", b, "limit", "d32limit"); }

        [Call("config/d2cUpdateForAn")] public object D2ACommission(Body b) { return SetNumber("D2ACommission", b, "status"); }
        [Call("config/d2fUpdateForAn")] public object D2AFactor(Body b) { return SetNumber("D2AFactor", b, "status"); }
        [Call("config/d2ocUpdateForAn")] public object D2AOnlineCommission(Body b) { return SetNumber("D2OnlineCommission", b, "status"); }
        [Call("config/d2bcUpdateForAn")] public object D2BCommission(Body b) { return SetNumber("D2BCommission", b, "status"); }
        [Call("config/d2bfUpdateForAn")] public object D2BFactor(Body b) { return SetNumber("D2BFactor", b, "status"); }
        [Call("config/d2bocUpdateForAn")] public object D2BOnlineCommission(Body b) { return SetNumber("D2BOnlineCommission", b, "status"); }
        [Call("config/d21cUpdateForAn")] public object D21Commission(Body b) { return SetNumber("D21Commission", b, "status"); }
        [Call("config/d21fUpdateForAn")] public object D21Factor(Body b) { return SetNumber("D21Factor", b, "status"); }
        [Call("config/d21ocUpdateForAn")] public object D21OnlineCommission(Body b) { return SetNumber("D21OnlineCommission", b, "status"); }
        [Call("config/d3cUpdateForAn")] public object D3Commission(Body b) { return SetNumber("D3Commission", b, "status"); }
        [Call("config/d3fUpdateForAn")] public object D3Factor(Body b) { return SetNumber("D3Factor", b, "status"); }
        [Call("config/d3ocUpdateForAn")] public object D3OnlineCommission(Body b) { return SetNumber("D3OnlineCommission", b, "status"); }

        [Call("config/update2DOverAllBreakControl")] public object D2OverAllBreak(Body b) { return SetConfig("D2LimitOverAllBreak", b.Int("status")); }
        [Call("config/update3DOverAllBreakControl")] public object D3OverAllBreak(Body b) { return SetConfig("D3LimitOverAllBreak", b.Int("status")); }
        [Call("config/update3D2OverAllBreakControl")] public object D32OverAllBreak(Body b) { return SetConfig("D32LimitOverAllBreak", b.Int("status")); }
        [Call("config/update3DNOverAllBreakControl")] public object D3NOverAllBreak(Body b) { return SetConfig("D3NLimitOverAllBreak", b.Int("status")); }
        [Call("config/updateHotBreakLimitControl")] public object HotBreakLimit(Body b) { return SetConfig("HotBreakLimitStatus", b.Int("status")); }
        [Call("config/updateSelfRegistrationControl")] public object SelfRegistration(Body b) { return SetConfig("UseUserSelfRegistration", b.Int("status")); }
        [Call("config/updateHotControl")] public object HotControl(Body b) { return SetConfig("HotControl", b.Int("status")); }
        [Call("config/update3DHotControl")] public object D3HotControl(Body b) { return SetConfig("D3HotControl", b.Int("status")); }
        [Call("config/update3DOpenBreakControl")] public object OpenBreak(Body b) { return SetConfig("OpenBreak", b.Int("status")); }
        [Call("config/updateMultiUserControl")] public object MultiUser(Body b) { return SetConfig("AllowMultiUser", b.Int("status")); }
        [Call("config/updateSMSUserNameHeadingStatus")] public object SMSUserNameHeading(Body b) { return SetConfig("SMSUserNameHeadingStatus", b.Int("status")); }

        [Call("config/updateDimension4DescForAn")] public object Dimension4Desc(Body b) { return SetConfig("Dimension4Desc", b.Str("dimension4Desc")); }
        [Call("config/update3DNewChannelDescForAn")] public object D3NewChannelDesc(Body b) { return SetConfig("D3NewChannelDesc", b.Str("_desc")); }
        [Call("config/update4DChannelDescForAn")] public object D4ChannelDesc(Body b) { return SetConfig("D4ChannelDesc", b.Str("_desc")); }

        [Call("config/updatePeriodTypeDescForAn")]
        public object PeriodTypeDesc(Body b)
        {
            string[] keys = { "11Desc", "11Desc2", "12Desc", "12Desc2", "21Desc", "21Desc2", "22Desc", "22Desc2" };
            string[] names = { "period1B1Desc", "period1B12Desc", "period1B2Desc", "period1B22Desc", "period2B1Desc", "period2B12Desc", "period2B2Desc", "period2B22Desc" };
            for (int i = 0; i < keys.Length; i++)
                store.Config["PeriodType" + keys[i]] = b.Str(names[i]);
            return Ok();
        }

        [Call("config/updatePeriodTypeDescForAn2")]
        public object PeriodTypeDesc2(Body b)
        {
            string[] keys = { "13Desc", "13Desc2", "14Desc", "15Desc", "16Desc", "17Desc", "18Desc" };
            string[] names = { "period1S1Desc", "period1S12Desc", "period1S2Desc", "period1S24Desc", "period2S2Desc", "period2S15Desc", "period2S23Desc" };
            for (int i = 0; i < keys.Length; i++)
                store.Config["PeriodType" + keys[i]] = b.Str(names[i]);
            return Ok();
        }

        /// <summary>{D2ALIMIT, D2BLIMIT, D3LIMIT, D32LIMIT, D32Commission, D32Factor, UNIT, MBA, NumberOfDecimalPlace}: all numbers or nothing is kept.</summary>
        [Call("config/saveConfigForAn")]
        public object SaveConfig(Body b)
        {
            string[] keys = { "D2ALIMIT", "D2BLIMIT", "D3LIMIT", "D32LIMIT", "D32Commission", "D32Factor", "UNIT", "MBA", "NumberOfDecimalPlace" };
            double d;
            if (keys.Any(k => !double.TryParse(b.Str(k).Replace(",", ""), out d)))
                return Fail("Invalid");
            foreach (string k in keys)
                store.Config[k] = b.Dbl(k);
            return Ok();
        }

        [Call("config/getConfigDataForAn")] public object ConfigData(Body b) { return Ok(new { Data = store.Config }); }
        [Call("config/getSystemCacheDataForAn")] public object CacheData(Body b) { return Ok(new { Data = store.Cache }); }

        [Call("config/UpdateSystemCacheDataByTypeForAn")]
        [Call("config/UpdateUserD33DataForAn")]
        public object CacheValue(Body b)
        {
            if (b.Str("datatype") == "")
                return Fail("Invalid");
            store.Cache[b.Str("datatype")] = b.Dbl("value");
            return Ok();
        }

        [Call("config/resetPwdForAn")]
        public object ResetPassword(Body b)
        {
            JObject u = store.User(b.Int("memberID"));
            if (u == null || b.Str("newPassword") == "")
                return Fail("Invalid");
            u["password"] = b.Str("newPassword");
            return Ok();
        }

        [Call("config/updatePrintVoucherStatus")]
        public object PrintVoucher(Body b)
        {
            JObject u = store.User(b.UserId());
            if (u == null)
                return Fail("Invalid");
            u["printvoucher"] = b.Int("status");
            return Ok();
        }

        /// <summary>An owner's or admin's change is the system's (Config); anyone else's is his own on that machine.</summary>
        private object SetPrinter(Body b, params string[] keys)
        {
            int type = store.User(b.UserId())?.Value<int>("usertypeunkid") ?? 0;
            bool system = type == 5 || type == 3;
            JObject row = store.PrinterRow(b.UserId(), b.Str("machinename"));
            if (!system && !store.Printers.Contains(row))
                store.Printers.Add(row);
            foreach (string k in keys)
            {
                if (system) store.Config[Store.PrinterKeys[k]] = b.Get(k);
                else row[k] = b.Get(k);
            }
            return Ok();
        }

        /// <summary>{userunkid, machinename, slippapersize (1-4), slipheader, slipfooter}.</summary>
        [Call("config/updateSlipSettingForAn")]
        public object SlipSetting(Body b)
        {
            return b.Int("slippapersize") < 1 || b.Int("slippapersize") > 4 ? Fail("Invalid") : SetPrinter(b, "slippapersize", "slipheader", "slipfooter");
        }

        /// <summary>{userunkid, machinename, smsipaddress, smsport}.</summary>
        [Call("config/updateSMSSettingForAn")] public object SMSSetting(Body b) { return SetPrinter(b, "smsipaddress", "smsport"); }

        /// <summary>{type: EULA, EULA2, HotText, HelpText, ContactText, LTY (+dimension, periodtype)} → Text.</summary>
        [Call("config/getTextForAn")]
        public object GetText(Body b)
        {
            string text;
            store.Texts.TryGetValue(b.Str("type"), out text);
            return Ok(new { Text = text ?? "" });
        }

        [Call("config/saveTextForAn")]
        public object SaveText(Body b)
        {
            if (b.Str("type") == "")
                return Fail("Invalid");
            store.Texts[b.Str("type")] = b.Str("text");
            return Ok();
        }

        /// <summary>{title, message, user, host}: a notice to every user.</summary>
        [Call("config/sendNotiForAn")]
        public object SendNoti(Body b)
        {
            if (b.Str("message") == "")
                return Fail("Invalid");
            store.Notices.Add(new JObject { ["unkid"] = store.NextId(), ["title"] = b.Str("title"), ["message"] = b.Str("message"), ["createdby"] = b.Str("user"), ["createdate"] = DateTime.Now });
            return Ok();
        }

        /// <summary>The newest period of a dimension and period type, closed or not.</summary>
        private JObject LastPeriod(Body b)
        {
            return store.Periods.Where(p => (int)p["dimension"] == b.Int("dimension") && (int)p["periodtype"] == b.Int("periodtype"))
                .OrderByDescending(p => (int)p["unkid"]).FirstOrDefault();
        }

        [Call("config/getWinNumberForAn")]
        public object GetWinNumber(Body b)
        {
            JObject p = LastPeriod(b);
            return p == null ? Fail("NoPeriod") : Ok(new { Period = p["unkid"], PeriodDesc = p["description"], Number = (string)p["winno"] ?? "" });
        }

        /// <summary>{dimension, periodtype, number}: 2 digits for 2D, 3 for 3D.</summary>
        [Call("config/saveWinNumberForAn")]
        public object SaveWinNumber(Body b)
        {
            JObject p = LastPeriod(b);
            string n = b.Str("number");
            if (p == null || n.Length != (b.Int("dimension") <= 2 ? 2 : 3) || !n.All(char.IsDigit))
                return Fail("Invalid");
            p["winno"] = n;
            return Ok();
        }

        /// <summary>
        /// {dimension, date}: runs again the result process of that dimension's periods of the date that
        /// have a winning number: each period's hit amount is the sum of its sales of that number.
        /// </summary>
        [Call("config/processReRunForAn")]
        public object ProcessReRun(Body b)
        {
            if (store.User(b.UserId())?.Value<int>("usertypeunkid") != 5)
                return Fail("Denied");
            DateTime date = DateTime.Parse(b.Str("date")).Date;
            List<JObject> periods = store.Periods.Where(p => (int)p["dimension"] == b.Int("dimension") && ((DateTime)p["startdate"]).Date == date && p["winno"] != null).ToList();
            foreach (JObject p in periods)
            {
                p["hitamount"] = store.Sales.Where(s => (int)s["period"] == (int)p["unkid"] && (string)s["code"] == (string)p["winno"]).Sum(s => (double)s["amount"]);
                p["processed"] = 1;
                store.Log.Add("rerun " + p["unkid"]);
            }
            return periods.Count == 0 ? Fail("NoPeriod") : Ok(new { Count = periods.Count });
        }

        [Call("config/getFBlockListForAn")]
        public object FBlockList(Body b)
        {
            return new JArray(store.Codes.Where(c => (string)c["kind"] == "fblock" && (int)c["dimension"] == b.Int("dimension")).OrderBy(c => (string)c["code"])
                .Select(c => new JObject { ["code"] = c["code"], ["amount"] = c["amount"] }));
        }

        /// <summary>{dimension, code, amount}: a code whose sales the saves refuse beyond the amount (0 = all).</summary>
        [Call("config/saveFBlockForAn")]
        public object SaveFBlock(Body b)
        {
            string code = b.Str("code");
            if (code.Length != (b.Int("dimension") <= 2 ? 2 : 3) || !code.All(char.IsDigit))
                return Fail("Invalid");
            store.Codes.RemoveAll(c => (string)c["kind"] == "fblock" && (int)c["dimension"] == b.Int("dimension") && (string)c["code"] == code);
            store.Codes.Add(new JObject { ["kind"] = "fblock", ["dimension"] = b.Int("dimension"), ["code"] = code, ["amount"] = b.Dbl("amount") });
            return Ok();
        }

        [Call("config/deleteFBlockForAn")]
        public object DeleteFBlock(Body b)
        {
            int n = store.Codes.RemoveAll(c => (string)c["kind"] == "fblock" && (int)c["dimension"] == b.Int("dimension") && (string)c["code"] == b.Str("code"));
            return n == 0 ? Fail("NotFound") : Ok();
        }
    }
}
