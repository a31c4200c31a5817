// Part of the server stand-in (see Program.cs): the HTTP loop and the routing of each call path to
// the method that carries its [Call] attribute in Calls/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class CallAttribute : Attribute
    {
        public CallAttribute(string path) { Path = path; }
        public string Path { get; }
    }

    public class ApiServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, MethodInfo> calls = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly Api api;

        public ApiServer(string prefix, Store store)
        {
            Prefix = prefix.EndsWith("/") ? prefix : prefix + "/";
            Store = store;
            api = new Api(store);
            listener.Prefixes.Add(Prefix);
            foreach (MethodInfo m in typeof(Api).GetMethods())
                foreach (CallAttribute c in m.GetCustomAttributes<CallAttribute>())
                    calls.Add(c.Path, m); // a path written twice fails here
        }

        public string Prefix { get; }
        public Store Store { get; }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        public void Stop()
        {
            listener.Close();
        }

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
            string reply;
            try
            {
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                reply = Handle(ctx.Request.Url.AbsolutePath, body);
            }
            catch (Exception ex)
            {
                reply = JsonConvert.SerializeObject(new { Result = "Error", Message = ex.Message });
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        /// <summary>Answers one call: the path below the prefix (a doubled '/' is one) and its JSON body.</summary>
        public string Handle(string path, string body)
        {
            string basePath = new Uri(Prefix).AbsolutePath;
            if (path.StartsWith(basePath))
                path = path.Substring(basePath.Length);
            path = string.Join("/", path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
            MethodInfo m;
            if (!calls.TryGetValue(path, out m))
                return JsonConvert.SerializeObject(new { Result = "NotFound", Message = path });
            JObject json = string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);
            object result;
            lock (Store)
                result = m.Invoke(api, new object[] { new Body(json) });
            return result as string ?? JsonConvert.SerializeObject(result);
        }
    }

    /// <summary>A call's body, read case-insensitively under any of the names its callers use.</summary>
    public class Body
    {
        private readonly JObject json;

        public Body(JObject json) { this.json = json; }

        public JObject Raw { get { return json; } }

        public JToken Get(params string[] names)
        {
            foreach (string n in names)
            {
                JProperty p = json.Properties().FirstOrDefault(x => string.Equals(x.Name, n, StringComparison.OrdinalIgnoreCase));
                if (p != null && p.Value.Type != JTokenType.Null)
                    return p.Value;
            }
            return null;
        }

        public string Str(params string[] names) { return Get(names)?.ToString() ?? ""; }

        public int Int(params string[] names)
        {
            double d;
            return double.TryParse(Str(names).Replace(",", ""), out d) ? (int)d : 0;
        }

        public double Dbl(params string[] names)
        {
            double d;
            return double.TryParse(Str(names).Replace(",", ""), out d) ? d : 0;
        }

        /// <summary>The current user's id under each name the callers send it.</summary>
        public int UserId()
        {
            return Int("userunkid", "UserUnkId", "UUnkid", "UserId", "userid", "uunkid", "ouserunkid", "user", "sellerunkid", "loginuserunkid", "AgentUnkid", "user_unkid");
        }

        public int Period() { return Int("period", "period_id", "periodunkid", "peroid"); }
    }

    /// <summary>The calls; each file in Calls/ adds those of one part of the program.</summary>
    public partial class Api
    {
        private readonly Store store;

        public Api(Store store) { this.store = store; }

        private static object Ok(object payload = null)
        {
            JObject o = payload == null ? new JObject() : JObject.FromObject(payload);
            o.AddFirst(new JProperty("Result", "Success"));
            return o;
        }

        private static object Fail(string result) { return new { Result = result }; }
    }
}
