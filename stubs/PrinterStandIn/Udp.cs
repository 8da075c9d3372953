// Stand-in for the printer network card's UDP port 19541:
// - "\x01LA" (TELRIVIALanFinder broadcast; TELRIVIA cards): the 59-byte record, MAC at 1, IPv4 at 8,
//   mask at 13, gateway at 18, name at 23 (32 bytes, NUL-padded);
// - "\x01PS" (the print-server search of stubs/jccapi32 for SolraTia.Discovery; Silex cards): one
//   62-byte record MAC, IP, IP, name (32), type (16);
// - the 510-byte command frames 00 01 00 01 + text of UDPNetCfg, SilexLanFinder and
//   PrinterStatusChk.UDPStatusCheck, answered with a 10-byte header and CRLF-ended text lines:
//   "GET NETCFG" (broadcast: Silex cards only; unicast: every card) -> NAME= MAC= IP= MASK= GW=
//   DHCP= TYPE= STATUS= lines; "SET NETCFG MAC=..;IP=..;MASK=..;GW=..;DHCP=ON|OFF" (only the card
//   with that MAC; the values apply at the next reboot) -> "OK"; "REBOOT NETSERVER" and
//   "REBOOT PRINTER" -> "OK", then the card restarts on its new address; "GET STATUS:prn1" -> the
//   status text.
// The broadcast socket binds to 255.255.255.255 port 19541 (SO_REUSEADDR): run only inside a
// private network namespace.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace PrinterStandIn
{
    class Udp : IService
    {
        public const int PORT = 19541;
        readonly Printer p;
        readonly UdpPair udp;

        public Udp(Printer p)
        {
            this.p = p;
            udp = new UdpPair(p, PORT, Answer);
        }

        public void Start() { udp.Start(); }
        public void Stop() { udp.Stop(); }

        byte[] Mac()
        {
            string[] parts = p.Mac.Split('-', ':');
            byte[] b = new byte[6];
            for (int i = 0; i < 6; i++) b[i] = Convert.ToByte(parts[i], 16);
            return b;
        }

        static byte[] Text(string s, int n)
        {
            byte[] b = new byte[n];
            Encoding.ASCII.GetBytes(s, 0, Math.Min(s.Length, n), b, 0);
            return b;
        }

        static byte[] Ip(string ip)
        {
            IPAddress a;
            return IPAddress.TryParse(ip, out a) ? a.GetAddressBytes() : new byte[4];
        }

        byte[] Answer(byte[] q, bool broadcast)
        {
            if (q.Length == 3 && q[0] == 1 && q[1] == 'L' && q[2] == 'A')
            {
                if (p.Model.Nic != Nic.Telrivia) return null;
                byte[] a = new byte[59];
                Mac().CopyTo(a, 1);
                Ip(p.Get("ip")).CopyTo(a, 8);
                Ip(p.Get("mask")).CopyTo(a, 13);
                Ip(p.Get("gateway")).CopyTo(a, 18);
                Text(p.Name, 32).CopyTo(a, 23);
                return a;
            }
            if (q.Length == 3 && q[0] == 1 && q[1] == 'P' && q[2] == 'S')
            {
                if (p.Model.Nic != Nic.Silex) return null;
                List<byte> r = new List<byte>();
                r.AddRange(Mac());
                r.AddRange(Ip(p.Get("ip")));
                r.AddRange(Ip(p.Get("ip")));
                r.AddRange(Text(p.Name, 32));
                r.AddRange(Text(CardType, 16));
                return r.ToArray();
            }
            if (q.Length < 5 || q[0] != 0 || q[1] != 1) return null;
            int end = Array.IndexOf(q, (byte)0, 4);
            string cmd = Encoding.ASCII.GetString(q, 4, (end < 0 ? q.Length : end) - 4).Trim();

            if (cmd == "GET NETCFG")
            {
                if (broadcast && p.Model.Nic != Nic.Silex) return null;
                return Reply(NetConfig());
            }
            if (cmd.StartsWith("SET NETCFG "))
            {
                Dictionary<string, string> v = new Dictionary<string, string>();
                foreach (string part in cmd.Substring(11).Split(';'))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0) v[part.Substring(0, eq).Trim().ToUpperInvariant()] = part.Substring(eq + 1).Trim();
                }
                string mac;
                if (!v.TryGetValue("MAC", out mac) || Norm(mac) != Norm(p.Mac)) return null;
                Config.Pending(p);
                if (v.ContainsKey("IP") && v["IP"].Length > 0) p.Set("pending.ip", v["IP"]);
                if (v.ContainsKey("MASK") && v["MASK"].Length > 0) p.Set("pending.mask", v["MASK"]);
                if (v.ContainsKey("GW")) p.Set("pending.gateway", v["GW"].Length > 0 ? v["GW"] : "0.0.0.0");
                if (v.ContainsKey("DHCP")) p.Set("pending.dhcp", v["DHCP"].ToUpperInvariant() == "ON" ? "ON" : "OFF");
                p.Log("network settings stored, applied at the next reboot: " + p.Get("pending.ip"));
                return Reply("OK\r\n");
            }
            if (broadcast) return null;
            if (cmd == "REBOOT NETSERVER")
            {
                p.RebootNetwork();
                return Reply("OK\r\n");
            }
            if (cmd == "REBOOT PRINTER")
            {
                p.Restart();
                p.RebootNetwork();
                return Reply("OK\r\n");
            }
            if (cmd.StartsWith("GET STATUS"))
                return Reply(StatusLine() + "\r\n");
            return null;
        }

        static string Norm(string mac)
        {
            return mac.Replace('-', ':').ToUpperInvariant();
        }

        string CardType
        {
            get
            {
                switch (p.Model.Nic)
                {
                    case Nic.Telrivia: return "TELRIVIA Network Card";
                    case Nic.GL: return "GL Network Card";
                    case Nic.MB: return "MB Network Card";
                    default: return "SILEX Network Card";
                }
            }
        }

        string NetConfig()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("NAME=").Append(p.Name).Append("\r\n");
            sb.Append("MAC=").Append(p.Mac.Replace('-', ':')).Append("\r\n");
            sb.Append("IP=").Append(p.Get("ip")).Append("\r\n");
            sb.Append("MASK=").Append(p.Get("mask")).Append("\r\n");
            sb.Append("GW=").Append(p.Get("gateway")).Append("\r\n");
            sb.Append("DHCP=").Append(p.Get("dhcp")).Append("\r\n");
            sb.Append("TYPE=").Append(CardType).Append("\r\n");
            sb.Append("STATUS=").Append(StatusLine()).Append("\r\n");
            return sb.ToString();
        }

        // "Online", "Printing", "Offline" or the error ("Head Open", "Paper End" ...).
        string StatusLine()
        {
            string mode, alert;
            string status = new Sbpl(p).StatusText(out mode, out alert);
            string text = status == "ERROR" ? alert : (mode == "PRINTING" ? "PRINTING" : status);
            return System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToTitleCase(text.ToLowerInvariant());
        }

        static byte[] Reply(string text)
        {
            byte[] t = Encoding.ASCII.GetBytes(text);
            byte[] r = new byte[10 + t.Length];
            r[1] = 0x01;
            r[3] = 0x02;
            t.CopyTo(r, 10);
            return r;
        }
    }
}
