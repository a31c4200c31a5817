// Part of the server stand-in (see Program.cs): sign-in.
using System;
using Newtonsoft.Json.Linq;

namespace jalbeRix.Server
{
    public partial class Api
    {
        /// <summary>LoginUser {loginid, password}: the user row, the system settings and a session token.</summary>
        [Call("user/loginForAn")]
        public object Login(Body b)
        {
            JObject u = store.Users.Find(x => (string)x["loginid"] == b.Str("loginid") && (string)x["password"] == b.Str("password"));
            if (u == null)
                return Fail("Invalid");
            if ((int)u["lockstatus"] == 1)
                return Fail("Locked");
            store.Log.Add("login " + u["unkid"]);
            return Ok(new { Data = new[] { u }, Config = store.Config, Token = Guid.NewGuid().ToString("N"), vc = "1" });
        }
    }
}
