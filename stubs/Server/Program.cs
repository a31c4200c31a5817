// Stand-in for the product's own server, which can't be had: a small HTTP JSON server on
// HttpListener that keeps users, periods, settings and sales in memory, loaded from seed.json,
// and answers each call of the client from that store; beside it, the SMS gateway stand-in
// (SmsGateway.cs) at the settings' SMS address.
// Usage: mono Server.exe [prefix] [seed.json]   (prefix default http://127.0.0.1:5080/)
using System;
using System.IO;
using System.Net;

namespace jalbeRix.Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            ApiServer server = new ApiServer(prefix, Store.Load(seed));
            server.Start();
            Console.WriteLine("Listening on " + prefix + " (Ctrl+C ends)");
            string sms = "http://" + server.Store.Config["SMSIPAddress"] + ":" + server.Store.Config["SMSPort"] + "/";
            try
            {
                new SmsGateway(sms, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sms.log")).Start();
                Console.WriteLine("SMS gateway stand-in on " + sms + ", log sms.log");
            }
            catch (HttpListenerException ex)
            {
                Console.WriteLine("SMS gateway stand-in not started on " + sms + ": " + ex.Message);
            }
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
