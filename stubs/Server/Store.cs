// Part of the server stand-in (see Program.cs): the in-memory store, loaded from seed.json.
// Rows are kept as JSON objects with the key names that the client reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    /// <summary>Each part of the program may add its own rows in a file of its own in Calls/.</summary>
    public partial class Store
    {
        public JObject Config = new JObject();
        public List<JObject> Users = new List<JObject>();
        public List<JObject> Periods = new List<JObject>();
        public List<JObject> Sales = new List<JObject>();
        public List<JObject> Cash = new List<JObject>();
        /// <summary>Codes with a rule per dimension: "hot", "block" and "fblock" rows {kind, dimension, code, amount}.</summary>
        public List<JObject> Codes = new List<JObject>();
        public Dictionary<string, string> Texts = new Dictionary<string, string>();
        /// <summary>What the server was asked to do that leaves no other trace (logouts, processes).</summary>
        public List<string> Log = new List<string>();

        private int nextId = 1000;

        public int NextId() { return ++nextId; }

        /// <summary>
        /// Reads the seed: its users and settings as they stand, and one open period for today for
        /// each period row (dimension, periodtype, start and end as times of day); its pay-type
        /// accounts and top-up/withdraw requests as they stand too.
        /// </summary>
        public static Store Load(string path)
        {
            JObject seed = JObject.Parse(File.ReadAllText(path));
            Store s = new Store();
            s.Config = (JObject)seed["Config"];
            s.Users = seed["Users"].Children<JObject>().ToList();
            s.PayTypes = seed["PayTypes"].Children<JObject>().ToList();
            s.TopUps = seed["TopUps"].Children<JObject>().ToList();
            DateTime today = DateTime.Today;
            foreach (JObject p in seed["Periods"].Children<JObject>())
            {
                JObject period = (JObject)p.DeepClone();
                period["unkid"] = s.NextId();
                period["description"] = (string)p["description"] + " " + today.ToString("dd/MM/yyyy");
                period["startdate"] = today;
                period["starttime"] = today + TimeSpan.Parse((string)p["start"]);
                period["endtime"] = today + TimeSpan.Parse((string)p["end"]);
                period["adminendtime"] = today + TimeSpan.Parse((string)p["adminend"]);
                period["status"] = 0;
                period["suspend"] = 0;
                period["isover"] = 0;
                period.Remove("start");
                period.Remove("end");
                period.Remove("adminend");
                s.Periods.Add(period);
            }
            return s;
        }

        public JObject User(int unkid)
        {
            return Users.FirstOrDefault(u => (int)u["unkid"] == unkid);
        }

        public JObject Period(int unkid)
        {
            return Periods.FirstOrDefault(p => (int)p["unkid"] == unkid);
        }

        /// <summary>The newest period of a dimension and period type that is not closed.</summary>
        public JObject OpenPeriod(int dimension, int periodtype)
        {
            return Periods.Where(p => (int)p["dimension"] == dimension && (int)p["periodtype"] == periodtype && (int)p["status"] == 0)
                .OrderByDescending(p => (int)p["unkid"]).FirstOrDefault();
        }
    }
}
