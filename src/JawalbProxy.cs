using System;
using System.Configuration;
using System.Net;
using System.Text;

namespace Jalvodex_SMS.jawalbProxy
{
    /// <summary>
    /// The client of the SMS gateway: a plain HTTP GET of Url + command, with the account and
    /// the other values URL-encoded in the query; the reply is UTF-8 text. The gateway and the
    /// account are named in App.config (GatewayUrl, GatewayUser, GatewayPassword).
    /// </summary>
    internal static class Jawalb
    {
        internal static string Url = ConfigurationManager.AppSettings["GatewayUrl"] ?? "http://127.0.0.1:8123/";
        internal static string User = ConfigurationManager.AppSettings["GatewayUser"];
        internal static string Password = ConfigurationManager.AppSettings["GatewayPassword"];

        /// <summary>
        /// Names and values alternate in NameValues; a name may repeat (one "to" per number).
        /// A reply that never comes throws WebException.
        /// </summary>
        internal static string Call(string Command, params string[] NameValues)
        {
            StringBuilder Query = new StringBuilder(Url + Command + "?user=" + Uri.EscapeDataString(User ?? "") + "&pass=" + Uri.EscapeDataString(Password ?? ""));
            for (int i = 0; i + 1 < NameValues.Length; i += 2)
            {
                Query.Append("&" + NameValues[i] + "=" + Uri.EscapeDataString(NameValues[i + 1] ?? ""));
            }
            using (WebClient Client = new WebClient())
            {
                Client.Encoding = Encoding.UTF8;
                return Client.DownloadString(Query.ToString());
            }
        }
    }
}
