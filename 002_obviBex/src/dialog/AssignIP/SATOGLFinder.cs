using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using log4net;

namespace obviBex.dialog.AssignIP
{
    /// <summary>
    /// Finder for GL printers (network card MAC 00:08:96), over SNMP like PrinterInfo.
    ///
    /// Sends: one SNMPv1 GetRequest by UDP broadcast to port 161 of the broadcast address set in
    ///   AutoDiscoverySetup (default 255.255.255.255): community "public", request id 1, one
    ///   binding for sysName 1.3.6.1.2.1.1.5.0 (the 40 bytes of SysNameQuery below).
    /// Reads back: any unicast reply until the timeout ends; only the sender's address is used.
    ///   Each sender is then asked by PrinterInfo.ProcessSNMPRequest with unicast SNMPv1 GETs
    ///   (sysName, prtGeneralSerialNumber 1.3.6.1.2.1.43.5.1.1.17.1 = the MAC as 12 hex characters,
    ///   hrDeviceDescr 1.3.6.1.2.1.25.3.2.1.3.1 = printer type, prtConsoleDisplayBufferText
    ///   1.3.6.1.2.1.43.16.5.1.2.1.1 and .5 = status and mode, ifNumber and ifPhysAddress/ifDescr
    ///   rows), replies read the way PrinterInfo.RequestFromPrinter reads them. Only printers whose
    ///   MAC starts with 00:08:96 are kept.
    /// </summary>
    public class SATOGLFinder
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// One entry per GL printer found by the last Discover, indexed by eResultIdx (IP, name,
        /// MAC, type, status, mode, NIC type, signal strength).
        /// </summary>
        public static List<String[]> ResultList = new List<string[]>();

        private static readonly object sync = new object();

        private static readonly byte[] SysNameQuery = {
            0x30, 0x26, 0x02, 0x01, 0x00, 0x04, 0x06, 0x70, 0x75, 0x62, 0x6C, 0x69, 0x63,
            0xA0, 0x19, 0x02, 0x01, 0x01, 0x02, 0x01, 0x00, 0x02, 0x01, 0x00,
            0x30, 0x0E, 0x30, 0x0C, 0x06, 0x08, 0x2B, 0x06, 0x01, 0x02, 0x01, 0x01, 0x05, 0x00, 0x05, 0x00 };

        public static int Discover(int timeoutMs)
        {
            List<string[]> found = new List<string[]>();
            try
            {
                List<IPAddress> senders = new List<IPAddress>();
                AutoDiscoverySetup.BroadcastQuery(SysNameQuery, 161, timeoutMs, senders);
                List<IPAddress> ips = new List<IPAddress>();
                foreach (IPAddress ip in senders)
                {
                    if (!ips.Contains(ip))
                        ips.Add(ip);
                }
                // PrinterInfo keeps its state in statics, so one query runs at a time.
                lock (sync)
                {
                    PrinterInfo.ProcessSNMPRequest(ips);
                    foreach (string[] prn in PrinterInfo.ResultList)
                    {
                        if (prn[(int)eResultIdx.eMAC].ToUpper().StartsWith(TELRIVIAConstant.GL_NETWORK_CARD_MAC_PREFIX.Replace('-', ':')))
                            found.Add(prn);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("SATOGLFinder.Discover: " + ex.Message);
            }
            ResultList = found;
            return found.Count;
        }
    }
}
