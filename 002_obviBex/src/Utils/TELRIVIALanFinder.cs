using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using log4net;
using obviBex.dialog.AssignIP;

namespace obviBex.Utils
{
    /// <summary>
    /// Broadcast finder for TELRIVIA network cards (the TH2 scan of Ralnevan.Communication.Network,
    /// without its name filter).
    ///
    /// Sends: the 3 bytes 01 4C 41 ("\x01LA") by UDP broadcast to port 19541 of the broadcast
    ///   address set in AutoDiscoverySetup (default 255.255.255.255), from an ephemeral port of the
    ///   local interface chosen there (default any).
    /// Reads back: every unicast reply to that port until the timeout ends; a reply must be at
    ///   least 59 bytes: bytes 1-6 MAC, 8-11 IPv4 address, 13-16 subnet mask, 18-21 gateway,
    ///   23-54 name (32 ASCII bytes, NUL-padded); bytes 0, 7, 12, 17, 22 and 55-58 are not read.
    ///   Shorter replies are ignored; a second reply with the same MAC replaces nothing.
    /// </summary>
    public class TELRIVIALanFinder
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const int PORT = 19541;
        private const int MSG_SIZE = 59;

        /// <summary>Printers found by the last Discover, MAC in colon form.</summary>
        public static List<IPConfig> Results = new List<IPConfig>();

        /// <summary>
        /// Broadcasts the query, collects replies for timeoutMs and returns how many printers
        /// answered.
        /// </summary>
        public static int Discover(int timeoutMs)
        {
            List<IPConfig> found = new List<IPConfig>();
            try
            {
                foreach (byte[] reply in AutoDiscoverySetup.BroadcastQuery(new byte[] { 0x01, (byte)'L', (byte)'A' }, PORT, timeoutMs, null))
                {
                    if (reply.Length < MSG_SIZE)
                        continue;
                    IPConfig cfg = new IPConfig();
                    cfg.MAC = BitConverter.ToString(reply, 1, 6).Replace('-', ':');
                    cfg.IP = new IPAddress(new byte[] { reply[8], reply[9], reply[10], reply[11] }).ToString();
                    cfg.Mask = new IPAddress(new byte[] { reply[13], reply[14], reply[15], reply[16] }).ToString();
                    cfg.Gateway = new IPAddress(new byte[] { reply[18], reply[19], reply[20], reply[21] }).ToString();
                    cfg.Name = Encoding.ASCII.GetString(reply, 23, 32).Trim(' ', '\0');
                    cfg.Info = TELRIVIAConstant.TELRIVIA_TYPE;
                    cfg.IF = "TELRIVIA";
                    if (!found.Exists(delegate(IPConfig c) { return c.MAC == cfg.MAC; }))
                        found.Add(cfg);
                }
            }
            catch (Exception ex)
            {
                log.Error("TELRIVIALanFinder.Discover: " + ex.Message);
            }
            Results = found;
            return found.Count;
        }
    }
}
