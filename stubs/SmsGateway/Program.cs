// Stand-in for the SMS gateway server (the web service the program's client in
// Jalvodex_SMS.jawalbProxy talks to). One account, its balance, its sender names and the messages
// it accepted live in memory. The README names it among the stand-ins; the protocol is what
// src/JawalbProxy.cs and src/Super.Gateway.cs send and read.
// mono SmsGateway.exe [--port 8123] [--user sms] [--password sms123] [--balance 1000]
//      [--senders Name1,Name2] [--update-seconds 150] [--lose-reply N]
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace SmsGateway
{
    class Program
    {
        static string User = "sms";
        static string Password = "sms123";
        static int Balance = 1000;
        static List<string> Senders = new List<string>(new string[] { "SMSBusiness" });
        static string UpdateSeconds = "150";
        static int LoseReply = 0;
        static bool Registered = true;
        static int SendCount = 0;
        static int LastId = 0;
        static string LastReply = "";
        static HashSet<string> Accepted = new HashSet<string>();

        static void Main(string[] args)
        {
            int port = 8123;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--port": port = int.Parse(v); break;
                    case "--user": User = v; break;
                    case "--password": Password = v; break;
                    case "--balance": Balance = int.Parse(v); break;
                    case "--senders": Senders = new List<string>(v.Split(',')); break;
                    case "--update-seconds": UpdateSeconds = v; break;
                    case "--lose-reply": LoseReply = int.Parse(v); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return;
                }
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("SMS gateway stand-in listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext c = listener.GetContext();
                try
                {
                    string command = c.Request.Url.AbsolutePath.Trim('/');
                    string raw = c.Request.RawUrl;
                    Dictionary<string, List<string>> q = ParseQuery(raw.IndexOf('?') < 0 ? "" : raw.Substring(raw.IndexOf('?') + 1));
                    string reply = Handle(command, q);
                    if (reply == null)
                    {
                        // --lose-reply: the send was processed, but its reply never leaves. (Mono's
                        // Abort still writes the headers, so they promise a body that never comes.)
                        c.Response.ContentLength64 = 100;
                        c.Response.Abort();
                        continue;
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    c.Response.ContentType = command == "update" || command == "services" ? "text/html; charset=utf-8" : "text/plain; charset=utf-8";
                    c.Response.ContentLength64 = bytes.Length;
                    c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    c.Response.Close();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    c.Response.Abort();
                }
            }
        }

        static Dictionary<string, List<string>> ParseQuery(string query)
        {
            Dictionary<string, List<string>> q = new Dictionary<string, List<string>>();
            foreach (string pair in query.Split('&'))
            {
                if (pair.Length == 0) continue;
                int i = pair.IndexOf('=');
                string name = Uri.UnescapeDataString((i < 0 ? pair : pair.Substring(0, i)).Replace('+', ' '));
                string value = i < 0 ? "" : Uri.UnescapeDataString(pair.Substring(i + 1).Replace('+', ' '));
                if (!q.ContainsKey(name)) q[name] = new List<string>();
                q[name].Add(value);
            }
            return q;
        }

        static string One(Dictionary<string, List<string>> q, string name)
        {
            return q.ContainsKey(name) ? q[name][0] : null;
        }

        static string Handle(string command, Dictionary<string, List<string>> q)
        {
            switch (command)
            {
                case "ping": return "OK";
                case "update": return "<html><head><title>asdcvbhnycsdxzesxxxx" + UpdateSeconds + "</title></head><body>SMS Business</body></html>";
                case "services": return "<html><head><title>Online services</title></head><body><h1>Online services</h1><ul><li>Buy balance</li><li>Register a sender name</li></ul></body></html>";
            }
            if (One(q, "user") != User || One(q, "pass") != Password) return "ERR wrong user or password";
            if (!Registered) return "ERR account not registered";
            switch (command)
            {
                case "balance": return Balance.ToString();
                case "senders": return string.Join("\n", Senders.ToArray());
                case "status": return Accepted.Contains(One(q, "id") ?? "") ? "Delivered" : "ERR unknown message";
                case "last": return LastReply;
                case "unregister": Registered = false; return "OK";
                case "send": return Send(q);
            }
            return "ERR unknown command";
        }

        static string Send(Dictionary<string, List<string>> q)
        {
            string from = One(q, "from");
            string msg = One(q, "msg") ?? "";
            bool unicode = One(q, "unicode") == "1";
            List<string> to = q.ContainsKey("to") ? q["to"] : new List<string>();
            List<string> names = q.ContainsKey("names") ? q["names"] : null;
            string prefix = One(q, "prefix");
            StringBuilder reply = new StringBuilder();
            for (int i = 0; i < to.Count; i++)
            {
                string body = prefix != null && names != null && i < names.Count ? prefix + " " + names[i] + " " + msg : msg;
                int length = body.Replace("\r\n", "\n").Length;
                int parts = unicode ? (length <= 70 ? 1 : (length + 66) / 67) : (length <= 160 ? 1 : (length + 152) / 153);
                string id;
                if (to[i].Length < 8 || !IsDigits(to[i])) id = "0-bad-number";
                else if (!Senders.Contains(from)) id = "0-unknown-sender";
                else if (Balance < parts) id = "0-low-balance";
                else
                {
                    id = "1" + (++LastId).ToString("D9");
                    Accepted.Add(id);
                    Balance -= parts;
                    Console.WriteLine(from + " -> " + to[i] + " (" + parts + " part(s)): " + body);
                }
                reply.Append(to[i] + " " + id + "\n");
            }
            reply.Append("BALANCE " + Balance);
            LastReply = reply.ToString();
            SendCount++;
            return SendCount == LoseReply ? null : LastReply;
        }

        static bool IsDigits(string s)
        {
            foreach (char ch in s)
            {
                if (ch < '0' || ch > '9') return false;
            }
            return true;
        }
    }
}
