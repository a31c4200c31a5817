// Part of the server stand-in (see Program.cs): opening, closing and suspending periods, and the
// closing process that records a period's winning number.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Store
    {
        /// <summary>The closing processes run: {unkid, period, dimension, periodtype, winno, rundate, runby}.</summary>
        public List<JObject> Processes = new List<JObject>();
    }

    public partial class Api
    {
        /// <summary>{dimension}: the periods of a dimension, newest first.</summary>
        [Call("config/getPeriodListForAn")]
        public object GetPeriodList(Body b)
        {
            int dimension = b.Int("dimension");
            return Ok(new { Data = store.Periods.Where(p => dimension == 0 || (int)p["dimension"] == dimension).OrderByDescending(p => (int)p["unkid"]) });
        }

        /// <summary>{dimension, periodtype, description, starttime, endtime, adminendtime}: a new open period.</summary>
        [Call("config/openPeriodForAn")]
        public object OpenPeriod(Body b)
        {
            DateTime start = DateTime.Parse(b.Str("starttime"));
            JObject p = new JObject
            {
                ["unkid"] = store.NextId(),
                ["dimension"] = b.Int("dimension"),
                ["periodtype"] = b.Int("periodtype"),
                ["description"] = b.Str("description"),
                ["startdate"] = start.Date,
                ["starttime"] = start,
                ["endtime"] = DateTime.Parse(b.Str("endtime")),
                ["adminendtime"] = DateTime.Parse(b.Str("adminendtime")),
                ["status"] = 0,
                ["suspend"] = 0,
                ["isover"] = 0
            };
            store.Periods.Add(p);
            return Ok(new { period = p["unkid"] });
        }

        /// <summary>{period, status, suspend}: closes (status 1) or reopens a period, suspends or resumes it.</summary>
        [Call("config/changePeriodStatusForAn")]
        public object ChangePeriodStatus(Body b)
        {
            JObject p = store.Period(b.Period());
            if (p == null)
                return Fail("NotFound");
            p["status"] = b.Int("status");
            p["suspend"] = b.Int("suspend");
            return Ok();
        }

        /// <summary>
        /// {period, winno}: the closing of a period. Its winning number is kept (the hit lists read
        /// it), the period is closed and over, and the reply counts the hits.
        /// </summary>
        [Call("admin/RunClosingProcessForAn")]
        public object RunClosingProcess(Body b)
        {
            JObject p = store.Period(b.Period());
            if (p == null)
                return Fail("NotFound");
            string winno = b.Str("winno");
            p["winno"] = winno;
            p["status"] = 1;
            p["isover"] = 1;
            List<JObject> hits = store.Sales.Where(s => (int)s["period"] == (int)p["unkid"] && (string)s["code"] == winno).ToList();
            store.Processes.Add(new JObject
            {
                ["unkid"] = store.NextId(),
                ["period"] = p["unkid"],
                ["dimension"] = p["dimension"],
                ["periodtype"] = p["periodtype"],
                ["description"] = p["description"],
                ["winno"] = winno,
                ["rundate"] = DateTime.Now,
                ["runby"] = b.Str("user")
            });
            return Ok(new { HitCount = hits.Count, HitAmount = hits.Sum(s => (double)s["amount"]) });
        }
    }
}
