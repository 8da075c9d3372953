using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using log4net;

namespace obviBex
{
    /// <summary>
    /// Minimal SNMPv1 client: one GET (or GETNEXT) request over UDP port 161.
    /// get() returns the whole response message. The request uses a one-byte request id and
    /// short-form lengths, so a short reply has the fixed layout PrinterStatusChk reads:
    /// community length at [6], OID length at [23 + community length], value length two bytes
    /// after the OID, value right after it. When no answer comes, byte 0 of the result is 0xFF.
    /// </summary>
    public class SNMPHelper
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const int SNMP_PORT = 161;
        private const int TIMEOUT = 2000;

        /// <summary>hrDeviceDescr.1 (HOST-RESOURCES-MIB): the model of the printer behind the
        /// print server.</summary>
        public const string OID_DEVICE_DESCR = "1.3.6.1.2.1.25.3.2.1.3.1";

        private static int requestId = 0;

        /// <summary>
        /// op is "get" for GetRequest, anything else gives GetNextRequest.
        /// </summary>
        public byte[] get(string op, string host, string community, string oid)
        {
            byte[] response = new byte[1024];
            List<byte> varbind = new List<byte>();
            byte[] oidBytes = EncodeOid(oid);
            varbind.Add(0x06);
            varbind.Add((byte)oidBytes.Length);
            varbind.AddRange(oidBytes);
            varbind.Add(0x05);  // NULL value
            varbind.Add(0x00);
            List<byte> list = Wrap(0x30, Wrap(0x30, varbind));

            List<byte> pdu = new List<byte>();
            int id;
            lock (typeof(SNMPHelper))
            {
                requestId = requestId % 127 + 1;
                id = requestId;
            }
            pdu.AddRange(new byte[] { 0x02, 0x01, (byte)id });     // request id
            pdu.AddRange(new byte[] { 0x02, 0x01, 0x00 });         // error status
            pdu.AddRange(new byte[] { 0x02, 0x01, 0x00 });         // error index
            pdu.AddRange(list);

            List<byte> msg = new List<byte>();
            msg.AddRange(new byte[] { 0x02, 0x01, 0x00 });         // version 1
            byte[] comm = Encoding.ASCII.GetBytes(community);
            msg.Add(0x04);
            msg.Add((byte)comm.Length);
            msg.AddRange(comm);
            msg.AddRange(Wrap(op == "get" ? (byte)0xA0 : (byte)0xA1, pdu));
            byte[] packet = Wrap(0x30, msg).ToArray();

            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            try
            {
                sock.ReceiveTimeout = TIMEOUT;
                IPEndPoint iep = new IPEndPoint(IPAddress.Parse(host), SNMP_PORT);
                sock.SendTo(packet, iep);
                EndPoint ep = new IPEndPoint(IPAddress.Any, 0);
                sock.ReceiveFrom(response, ref ep);
            }
            catch (Exception ex)
            {
                log.Debug("SNMP " + op + " " + oid + " to " + host + ": " + ex.Message);
                response[0] = 0xFF;
            }
            finally
            {
                sock.Close();
            }
            return response;
        }

        /// <summary>
        /// Model name of the printer behind a print server at ip, or "" when it does not answer.
        /// </summary>
        public static string SilexSNMPGetModel(string ip)
        {
            try
            {
                byte[] rb = new SNMPHelper().get("get", ip, "public", OID_DEVICE_DESCR);
                if (rb[0] == 0xFF)
                    return "";
                int commLen = rb[6];
                int oidLen = rb[23 + commLen];
                int valueLen = rb[25 + commLen + oidLen];
                return Encoding.ASCII.GetString(rb, 26 + commLen + oidLen, valueLen).Trim(' ', '\0');
            }
            catch (Exception ex)
            {
                log.Debug("SilexSNMPGetModel " + ip + ": " + ex.Message);
                return "";
            }
        }

        private static List<byte> Wrap(byte tag, List<byte> content)
        {
            List<byte> r = new List<byte>();
            r.Add(tag);
            r.Add((byte)content.Count);
            r.AddRange(content);
            return r;
        }

        /// <summary>BER encoding of a dotted OID: 40*x+y, then base-128 sub-identifiers.</summary>
        private static byte[] EncodeOid(string oid)
        {
            string[] parts = oid.Split('.');
            List<byte> r = new List<byte>();
            r.Add((byte)(40 * int.Parse(parts[0]) + int.Parse(parts[1])));
            for (int i = 2; i < parts.Length; i++)
            {
                uint v = uint.Parse(parts[i]);
                List<byte> sub = new List<byte>();
                sub.Insert(0, (byte)(v & 0x7F));
                v >>= 7;
                while (v > 0)
                {
                    sub.Insert(0, (byte)(0x80 | (v & 0x7F)));
                    v >>= 7;
                }
                r.AddRange(sub);
            }
            return r.ToArray();
        }
    }
}
