using System;
using System.Threading.Tasks;

namespace jalbeRix
{
    /// <summary>The SMS gateway on the network, whose address the server's settings give.</summary>
    public static class SMSSetting
    {
        public static string IPAddress;
        public static string Port;

        /// <summary>The gateway's send address, to which "phone=…&amp;text=…" is appended.</summary>
        public static string SMSURL()
        {
            return "http://" + IPAddress + ":" + Port + "/?";
        }

        public static async Task SendSMS(string phone, string message)
        {
            await Globals.httpClient.GetAsync(SMSURL() + "phone=" + phone + "&text=" + Uri.EscapeDataString(message));
        }
    }
}
