// Stand-in for the servers obviBex reaches over TCP (used by Program.cs, and by the tests that start
// their own): a small loopback server, one line-based conversation per connection (SMTP), or one
// HTTP request answered by a function of the request (also as an HTTP proxy: the request line then
// carries the whole URL). What it received is kept in Received.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ServerStandIn
{
    public sealed class Listener : IDisposable
    {
        readonly TcpListener listener;
        public readonly List<string> Received = new List<string>();

        Listener(string ip, int port, Action<Listener, NetworkStream> serve)
        {
            listener = new TcpListener(IPAddress.Parse(ip), port);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient c = listener.AcceptTcpClient();
                        new Thread(() => { using (c) try { serve(this, c.GetStream()); } catch (Exception) { } }) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() { listener.Stop(); }

        void Keep(string s) { lock (Received) Received.Add(s); }

        public string[] All { get { lock (Received) return Received.ToArray(); } }

        /// <summary>An SMTP server taking every message; Received holds each message's DATA, and
        /// folder (when given) each message as a file of its own.</summary>
        public static Listener Smtp(string ip, int port, string folder = null)
        {
            return new Listener(ip, port, (l, s) =>
            {
                StreamReader r = new StreamReader(s, Encoding.ASCII);
                Action<string> say = t => { byte[] b = Encoding.ASCII.GetBytes(t + "\r\n"); s.Write(b, 0, b.Length); };
                say("220 t2 SMTP");
                string line;
                while ((line = r.ReadLine()) != null)
                {
                    string cmd = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    if (cmd == "EHLO" || cmd == "HELO") say("250 t2");
                    else if (cmd == "DATA")
                    {
                        say("354 go on");
                        StringBuilder data = new StringBuilder();
                        while ((line = r.ReadLine()) != null && line != ".") data.Append(line).Append("\n");
                        l.Keep(data.ToString());
                        if (folder != null)
                            File.WriteAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".eml"), data.ToString());
                        say("250 queued");
                    }
                    else if (cmd == "QUIT") { say("221 bye"); return; }
                    else say("250 ok");
                }
            });
        }

        /// <summary>An HTTP server: answer(request line, body) gives the content type and the body,
        /// or null for 404 Not Found.</summary>
        public static Listener Http(string ip, int port, Func<string, string, Tuple<string, string>> answer)
        {
            return new Listener(ip, port, (l, s) =>
            {
                StreamReader r = new StreamReader(s, Encoding.UTF8);
                string request = r.ReadLine(), line;
                int length = 0;
                while (!string.IsNullOrEmpty(line = r.ReadLine()))
                    if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(line.Substring(15).Trim());
                char[] body = new char[length];
                for (int n = 0; n < length;) n += r.Read(body, n, length - n);
                l.Keep(request + "\n" + new string(body));
                Tuple<string, string> a = answer(request, new string(body)) ?? Tuple.Create("text/plain", (string)null);
                byte[] content = Encoding.UTF8.GetBytes(a.Item2 ?? "Not found\n");
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + (a.Item2 == null ? "404 Not Found" : "200 OK") + "\r\nContent-Type: " + a.Item1 + "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
                s.Write(head, 0, head.Length);
                s.Write(content, 0, content.Length);
            });
        }
    }
}
