// Stand-in for the SMS gateway, a device on the network that the program asks to send a text
// (SMSSetting: GET http://IP:Port/?phone=…&text=…). It sends nothing: it logs the phone and the
// text of each request to stdout and to a file. The server program starts it at the seed's
// SMSIPAddress and SMSPort.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace jalbeRix.Server
{
    public class SmsGateway
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string logFile;

        /// <summary>Each request as {phone, text}, in order.</summary>
        public readonly List<KeyValuePair<string, string>> Sent = new List<KeyValuePair<string, string>>();

        public SmsGateway(string prefix, string logFile)
        {
            listener.Prefixes.Add(prefix);
            this.logFile = logFile;
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        public void Stop() { listener.Close(); }

        private void OnContext(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            try
            {
                ctx = listener.EndGetContext(ar);
                listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                return; // stopped
            }
            // The text is percent-encoded UTF-8; a '+' stays a '+'.
            Dictionary<string, string> q = ctx.Request.Url.Query.TrimStart('?').Split('&').Select(p => p.Split(new[] { '=' }, 2))
                .GroupBy(p => p[0]).ToDictionary(g => g.Key, g => Uri.UnescapeDataString(g.First().Length > 1 ? g.First()[1] : ""));
            string phone, text;
            q.TryGetValue("phone", out phone);
            q.TryGetValue("text", out text);
            string line = DateTime.Now.ToString("s") + " SMS to " + phone + ":" + Environment.NewLine + text + Environment.NewLine;
            lock (Sent)
            {
                Sent.Add(new KeyValuePair<string, string>(phone, text));
                Console.Write(line);
                File.AppendAllText(logFile, line);
            }
            byte[] bytes = Encoding.UTF8.GetBytes("OK");
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }
}
