using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using log4net;

namespace obviBex.dialog.AssignIP
{
    /// <summary>
    /// Broadcast finder for Silex print servers (MAC 00:80:92, the cards SilexConfig and the UDP
    /// status check talk to). It uses the print server's UDP command frame on port 19541, the one
    /// PrinterStatusChk.UDPStatusCheck sends ("GET STATUS:prn1").
    ///
    /// Sends: one 510-byte UDP datagram by broadcast to port 19541 of the broadcast address set in
    ///   AutoDiscoverySetup (default 255.255.255.255): bytes 00 01 00 01, the ASCII text
    ///   "GET NETCFG", then zeros.
    /// Reads back: every unicast reply until the timeout ends. Bytes 0-9 are a header that is not
    ///   read; from byte 10 comes ASCII text, lines "KEY=value" ended by CRLF:
    ///   NAME (print server name), MAC (00:80:92:xx:xx:xx), IP, MASK, GW, DHCP (ON/OFF),
    ///   TYPE (card type, shown as Info) and STATUS (printer status text, e.g. "Online").
    ///   Missing keys stay empty; a missing IP is taken from the sender's address. Replies without
    ///   a MAC are ignored.
    /// </summary>
    public class SilexLanFinder
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>Print servers found by the last Discover, MAC in colon form.</summary>
        public static List<IPConfig> Results = new List<IPConfig>();

        public static int Discover(int timeoutMs)
        {
            List<IPConfig> found = new List<IPConfig>();
            try
            {
                List<IPAddress> senders = new List<IPAddress>();
                List<byte[]> replies = AutoDiscoverySetup.BroadcastQuery(UDPNetCfg.BuildFrame(UDPNetCfg.CMD_GET), UDPNetCfg.PORT, timeoutMs, senders);
                for (int i = 0; i < replies.Count; i++)
                {
                    Dictionary<string, string> values = UDPNetCfg.ParseReply(replies[i]);
                    if (!values.ContainsKey("MAC"))
                        continue;
                    IPConfig cfg = UDPNetCfg.ToIPConfig(values);
                    if (cfg.IP.Length == 0)
                        cfg.IP = senders[i].ToString();
                    if (cfg.Info.Length == 0)
                        cfg.Info = TELRIVIAConstant.SILEX_TYPE;
                    cfg.IF = "Silex";
                    if (!found.Exists(delegate(IPConfig c) { return c.MAC == cfg.MAC; }))
                        found.Add(cfg);
                }
            }
            catch (Exception ex)
            {
                log.Error("SilexLanFinder.Discover: " + ex.Message);
            }
            Results = found;
            return found.Count;
        }
    }
}
