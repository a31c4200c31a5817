// Part of the server stand-in (see Program.cs): what the main menus read on load — the slip and
// SMS settings with the server's clock, and the open period of each channel.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Api
    {
        [Call("config/getPrinterAndSMSSettingForAn")]
        public object PrinterAndSMSSetting(Body b)
        {
            JObject r = store.PrinterRow(b.UserId(), b.Str("MachineName", "devicename"));
            return Ok(new { ServerDate = DateTime.Today, ServerTime = DateTime.Now, SlipData = new[] { r }, SMSData = new[] { r } });
        }

        /// <summary>The open period of each channel as [] or [{unkid, starttime, endtime, adminendtime}].</summary>
        [Call("config/getPeriodData")]
        [Call("config/getPeriodDataForCustomerForAndroid")]
        public object PeriodData(Body b)
        {
            Func<int, int, object> open = (dim, pt) => new[] { store.OpenPeriod(dim, pt) }.Where(p => p != null)
                .Select(p => new { unkid = (int)p["unkid"], starttime = p["starttime"], endtime = p["endtime"], adminendtime = p["adminendtime"] });
            return Ok(new
            {
                D2AData = open(1, 1), D2ABData = open(1, 2), D2BData = open(2, 1), D2BBData = open(2, 2),
                D3Data = open(3, 1), D32Data = open(4, 1), D33Data = open(5, 1), D3NData = open(6, 1),
                D211Data = open(1, 3), D212Data = open(1, 4), D213Data = open(1, 5), D214Data = open(1, 6), D215Data = open(1, 7), D216Data = open(1, 8)
            });
        }
    }
}
