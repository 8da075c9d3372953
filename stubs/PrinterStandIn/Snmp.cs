// Stand-in for the printer's SNMP agent (SNMPv1 GET and GETNEXT on UDP 161, community "public"):
// the OIDs that dialog/AssignIP/PrinterInfo.cs, SATOGLFinder (a broadcast GET of sysName),
// APICommand/StatusCommands/PrinterStatusChk.SNMPStatusCheck and SNMPHelper.SilexSNMPGetModel ask.
// A reply keeps the request's encoding (one-byte lengths and request id as sent), so the value
// sits where PrinterInfo.RequestFromPrinter and PrinterStatusChk look for it. The socket for
// broadcasts binds to 255.255.255.255 port 161 (SO_REUSEADDR): run only inside a private network
// namespace.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrinterStandIn
{
    class Snmp : IService
    {
        public const int PORT = 161;
        readonly Printer p;
        readonly UdpPair udp;

        public Snmp(Printer p)
        {
            this.p = p;
            udp = new UdpPair(p, PORT, (q, broadcast) => Answer(q));
        }

        public void Start() { udp.Start(); }
        public void Stop() { udp.Stop(); }

        // Values by OID, computed from the printer's state. A byte[] is an OCTET STRING, an int an
        // INTEGER.
        SortedDictionary<string, object> Values()
        {
            string mode, alert;
            string status = new Sbpl(p).StatusText(out mode, out alert);
            string mac = p.Mac.Replace("-", "");
            byte[] macBytes = new byte[6];
            for (int i = 0; i < 6; i++) macBytes[i] = Convert.ToByte(mac.Substring(2 * i, 2), 16);
            bool wlan = p.Get("wlan.mode") == "1";
            SortedDictionary<string, object> v = new SortedDictionary<string, object>(new OidComparer());
            v["1.3.6.1.2.1.1.1.0"] = Str(p.Model.Name + " " + p.Firmware);
            v["1.3.6.1.2.1.1.5.0"] = Str(p.Name);
            v["1.3.6.1.2.1.2.1.0"] = 1;
            v["1.3.6.1.2.1.2.2.1.2.1"] = Str(wlan ? "Wlan" : "Ethernet");
            v["1.3.6.1.2.1.2.2.1.6.1"] = macBytes;
            v["1.3.6.1.2.1.25.3.2.1.3.1"] = Str(p.Name);
            v["1.3.6.1.2.1.43.5.1.1.17.1"] = Str(mac.ToUpperInvariant());
            v["1.3.6.1.2.1.43.16.5.1.2.1.1"] = Str(status);
            v["1.3.6.1.2.1.43.16.5.1.2.1.5"] = Str(mode);
            v["1.3.6.1.2.1.43.18.1.1.8.1.1"] = Str(alert);
            if (wlan) v["1.3.6.1.4.1.10504.2.3.1.1.1.2"] = Str(p.Get("wlan.signal").Length > 0 ? p.Get("wlan.signal") : "100");
            return v;
        }

        static byte[] Str(string s) { return Encoding.ASCII.GetBytes(s ?? ""); }

        byte[] Answer(byte[] q)
        {
            try
            {
                int pos = 0;
                Tlv msg = Tlv.Read(q, ref pos);
                if (msg.Tag != 0x30) return null;
                int i = msg.Start;
                // The version is read but not checked, so a message of any SNMP version is
                // answered as version 1; an SNMPv1 agent discards messages whose version it does
                // not support.
                Tlv version = Tlv.Read(q, ref i);
                Tlv community = Tlv.Read(q, ref i);
                if (Encoding.ASCII.GetString(q, community.Start, community.Length) != "public") return null;
                int pduStart = i;
                Tlv pdu = Tlv.Read(q, ref i);
                // Only GetRequest and GetNextRequest PDUs get a reply here; any other PDU, such as
                // a SetRequest, is dropped without an answer, whereas an SNMPv1 agent answers a
                // SetRequest with a GetResponse that carries an error status.
                if (pdu.Tag != 0xA0 && pdu.Tag != 0xA1) return null;
                int j = pdu.Start;
                int idStart = j;
                Tlv.Read(q, ref j);
                int idEnd = j;
                Tlv.Read(q, ref j);     // error status
                Tlv.Read(q, ref j);     // error index
                Tlv list = Tlv.Read(q, ref j);
                int k = list.Start;
                // Only the first variable binding is read, so the reply carries one binding even
                // when the request lists several, whereas an SNMPv1 agent answers every binding in
                // the request in the same GetResponse.
                Tlv bind = Tlv.Read(q, ref k);
                int m = bind.Start;
                Tlv oidTlv = Tlv.Read(q, ref m);
                string oid = DecodeOid(q, oidTlv.Start, oidTlv.Length);

                SortedDictionary<string, object> values = Values();
                object value = null;
                if (pdu.Tag == 0xA0) values.TryGetValue(oid, out value);
                else
                {
                    OidComparer cmp = new OidComparer();
                    foreach (KeyValuePair<string, object> kv in values)
                        if (cmp.Compare(kv.Key, oid) > 0) { oid = kv.Key; value = kv.Value; break; }
                }

                List<byte> val = new List<byte>();
                if (value is int) val.AddRange(Tlv.Make(0x02, Int((int)value)));
                else if (value is byte[]) val.AddRange(Tlv.Make(0x04, (byte[])value));
                else val.AddRange(new byte[] { 0x05, 0x00 });
                byte errorStatus = (byte)(value == null ? 2 : 0);   // noSuchName

                List<byte> vb = new List<byte>();
                vb.AddRange(Tlv.Make(0x06, EncodeOid(oid)));
                vb.AddRange(val);
                List<byte> body = new List<byte>();
                for (int x = idStart; x < idEnd; x++) body.Add(q[x]);
                body.AddRange(new byte[] { 0x02, 0x01, errorStatus, 0x02, 0x01, (byte)(value == null ? 1 : 0) });
                body.AddRange(Tlv.Make(0x30, Tlv.Make(0x30, vb.ToArray())));
                List<byte> outer = new List<byte>();
                for (int x = msg.Start; x < pduStart; x++) outer.Add(q[x]);
                outer.AddRange(Tlv.Make(0xA2, body.ToArray()));
                return Tlv.Make(0x30, outer.ToArray());
            }
            catch (Exception)
            {
                return null;
            }
        }

        static byte[] Int(int v)
        {
            List<byte> b = new List<byte>();
            do { b.Insert(0, (byte)(v & 0xFF)); v >>= 8; } while (v > 0);
            if ((b[0] & 0x80) != 0) b.Insert(0, 0);
            return b.ToArray();
        }

        static string DecodeOid(byte[] b, int start, int len)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(b[start] / 40).Append('.').Append(b[start] % 40);
            long v = 0;
            for (int i = start + 1; i < start + len; i++)
            {
                v = (v << 7) | (uint)(b[i] & 0x7F);
                if ((b[i] & 0x80) == 0) { sb.Append('.').Append(v); v = 0; }
            }
            return sb.ToString();
        }

        static byte[] EncodeOid(string oid)
        {
            string[] parts = oid.Split('.');
            List<byte> r = new List<byte> { (byte)(40 * int.Parse(parts[0]) + int.Parse(parts[1])) };
            for (int i = 2; i < parts.Length; i++)
            {
                uint v = uint.Parse(parts[i]);
                List<byte> sub = new List<byte> { (byte)(v & 0x7F) };
                v >>= 7;
                while (v > 0) { sub.Insert(0, (byte)(0x80 | (v & 0x7F))); v >>= 7; }
                r.AddRange(sub);
            }
            return r.ToArray();
        }

        class OidComparer : IComparer<string>
        {
            public int Compare(string a, string b)
            {
                string[] x = a.Split('.'), y = b.Split('.');
                for (int i = 0; i < Math.Min(x.Length, y.Length); i++)
                {
                    int c = long.Parse(x[i]).CompareTo(long.Parse(y[i]));
                    if (c != 0) return c;
                }
                return x.Length.CompareTo(y.Length);
            }
        }
    }

    // A BER tag-length-value header.
    struct Tlv
    {
        public int Tag, Start, Length;

        public static Tlv Read(byte[] b, ref int pos)
        {
            Tlv t = new Tlv();
            t.Tag = b[pos++];
            int len = b[pos++];
            if ((len & 0x80) != 0)
            {
                int n = len & 0x7F;
                len = 0;
                for (int i = 0; i < n; i++) len = (len << 8) | b[pos++];
            }
            t.Start = pos;
            t.Length = len;
            pos += len;
            return t;
        }

        // Short-form length when under 128 bytes (the form the obviBex requests use).
        public static byte[] Make(int tag, byte[] content)
        {
            List<byte> r = new List<byte> { (byte)tag };
            int n = content.Length;
            if (n < 128) r.Add((byte)n);
            else if (n < 256) { r.Add(0x81); r.Add((byte)n); }
            else { r.Add(0x82); r.Add((byte)(n >> 8)); r.Add((byte)n); }
            r.AddRange(content);
            return r.ToArray();
        }
    }

    // A UDP service of the printer: one socket on its own address (unicast, and the source of every
    // reply) and one bound to 255.255.255.255 with SO_REUSEADDR, which every printer on the machine
    // shares and which receives only broadcasts.
    class UdpPair
    {
        readonly Printer p;
        readonly int port;
        readonly Func<byte[], bool, byte[]> answer;
        volatile bool stopped;
        Socket own, any;

        public UdpPair(Printer p, int port, Func<byte[], bool, byte[]> answer)
        {
            this.p = p;
            this.port = port;
            this.answer = answer;
        }

        public void Start()
        {
            own = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            own.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            own.Bind(new IPEndPoint(p.Address, port));
            new Thread(() => Loop(own, false)) { IsBackground = true }.Start();
            try
            {
                any = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                any.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                any.Bind(new IPEndPoint(IPAddress.Broadcast, port));
                new Thread(() => Loop(any, true)) { IsBackground = true }.Start();
            }
            catch (Exception e)
            {
                p.Log("UDP " + port + ": no broadcast listener (" + e.Message + ")");
                any = null;
            }
        }

        public void Stop()
        {
            stopped = true;
            if (own != null) own.Close();
            if (any != null) any.Close();
        }

        void Loop(Socket s, bool broadcastOnly)
        {
            byte[] buf = new byte[4096];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n;
                try
                {
                    n = s.ReceiveFrom(buf, ref from);
                }
                catch (Exception)
                {
                    if (stopped) return;
                    Thread.Sleep(50);
                    continue;
                }
                byte[] q = new byte[n];
                Array.Copy(buf, q, n);
                byte[] r;
                try { r = answer(q, broadcastOnly); }
                catch (Exception e) { p.Log("UDP " + port + ": " + e.Message); r = null; }
                if (r == null) continue;
                try { own.SendTo(r, from); }
                catch (Exception) { }
            }
        }
    }
}
