using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using log4net;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog.AssignIP
{
    /// <summary>
    /// UDP commands to a discovered printer network interface (Silex, GL or TELRIVIA card): read
    /// and set its IP configuration, reboot the card, restart the printer.
    ///
    /// Frame (the one PrinterStatusChk.UDPStatusCheck sends): one 510-byte UDP datagram to port
    ///   19541: bytes 00 01 00 01, the ASCII command text, then zeros.
    /// Reply: a unicast datagram to the sender's port; bytes 0-9 are a header that is not read,
    ///   from byte 10 ASCII text, lines ended by CRLF ("KEY=value" lines for GET NETCFG, one
    ///   "OK" line for success, anything else is a failure).
    /// Commands:
    ///   "GET NETCFG"  unicast to the card; answered like SilexLanFinder's query
    ///                 (NAME, MAC, IP, MASK, GW, DHCP, TYPE, STATUS lines).
    ///   "SET NETCFG MAC=xx:xx:xx:xx:xx:xx;IP=a.b.c.d;MASK=a.b.c.d;GW=a.b.c.d;DHCP=ON|OFF"
    ///                 broadcast (the card's current address may be unreachable); only the card
    ///                 with that MAC acts and answers "OK". The new values apply after a reboot.
    ///   "REBOOT NETSERVER"  unicast; the card answers "OK", then restarts its network server.
    ///   "REBOOT PRINTER"    unicast; the card answers "OK", then restarts the printer.
    /// Each command waits up to 3 s for the reply.
    /// </summary>
    public class UDPNetCfg
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const int PORT = 19541;
        private const int FRAME_SIZE = 510;
        private const int HEADER_SIZE = 10;
        private const int REPLY_TIMEOUT = 3000;

        internal const string CMD_GET = "GET NETCFG";
        internal const string CMD_SET = "SET NETCFG";
        internal const string CMD_REBOOT_NET = "REBOOT NETSERVER";
        internal const string CMD_REBOOT_PRN = "REBOOT PRINTER";

        private IPConfig printer;

        public UDPNetCfg(IPConfig printer)
        {
            this.printer = printer;
        }

        /// <summary>
        /// Reads the card's configuration (unicast GET NETCFG). Returns null when it does not
        /// answer.
        /// </summary>
        public IPConfig GetNetConfig()
        {
            return GetNetConfig(printer.IP);
        }

        /// <summary>Same as GetNetConfig, asked at another address (e.g. after a change).</summary>
        public IPConfig GetNetConfig(string ip)
        {
            byte[] reply = SendCommand(CMD_GET, IPAddress.Parse(ip), false);
            if (reply == null)
                return null;
            Dictionary<string, string> values = ParseReply(reply);
            if (!values.ContainsKey("MAC"))
                return null;
            IPConfig cfg = ToIPConfig(values);
            if (cfg.IP.Length == 0)
                cfg.IP = ip;
            cfg.IF = printer.IF;
            return cfg;
        }

        /// <summary>
        /// Sets the card's address (broadcast SET NETCFG addressed by its MAC). True when the card
        /// answered OK.
        /// </summary>
        public bool SetNetConfig(string ip, string mask, string gateway, bool dhcp)
        {
            string cmd = CMD_SET + " MAC=" + printer.MAC + ";IP=" + ip + ";MASK=" + mask + ";GW=" + gateway +
                         ";DHCP=" + (dhcp ? "ON" : "OFF");
            return IsOK(SendCommand(cmd, AutoDiscoverySetup.BroadcastAddress, true));
        }

        /// <summary>
        /// Reboots the card's network server. With showMessage the outcome is shown to the user.
        /// </summary>
        public bool RebootSilexNetServer(bool showMessage)
        {
            bool ok = IsOK(SendCommand(CMD_REBOOT_NET, IPAddress.Parse(printer.IP), false));
            if (showMessage)
            {
                if (ok)
                    MessageBox.Show(LanguageStrings.UDPAssign_RebootWait, LanguageStrings.UDPAssign_Title,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(LanguageStrings.UDPAssignIPCfg_FailRebootPrinterNetInter, LanguageStrings.UDPAssign_Title,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ok;
        }

        /// <summary>Restarts a GL printer through its card. True when the card answered OK.</summary>
        public bool RebootGLPrinter()
        {
            return IsOK(SendCommand(CMD_REBOOT_PRN, IPAddress.Parse(printer.IP), false));
        }

        /// <summary>Restarts the printer behind a Silex card. True when the card answered OK.</summary>
        public bool RebootSilexPrinter()
        {
            return IsOK(SendCommand(CMD_REBOOT_PRN, IPAddress.Parse(printer.IP), false));
        }

        internal static byte[] BuildFrame(string command)
        {
            byte[] frame = new byte[FRAME_SIZE];
            frame[1] = 0x01;
            frame[3] = 0x01;
            byte[] text = Encoding.ASCII.GetBytes(command);
            Array.Copy(text, 0, frame, 4, Math.Min(text.Length, FRAME_SIZE - 4));
            return frame;
        }

        /// <summary>Text of a reply after its header, split into "KEY=value" pairs.</summary>
        internal static Dictionary<string, string> ParseReply(byte[] reply)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (reply.Length <= HEADER_SIZE)
                return values;
            string text = Encoding.ASCII.GetString(reply, HEADER_SIZE, reply.Length - HEADER_SIZE);
            foreach (string line in text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    values[line.Substring(0, eq).Trim().ToUpper()] = line.Substring(eq + 1).Trim(' ', '\0');
                else
                    values[line.Trim(' ', '\0').ToUpper()] = "";
            }
            return values;
        }

        internal static IPConfig ToIPConfig(Dictionary<string, string> values)
        {
            IPConfig cfg = new IPConfig();
            values.TryGetValue("NAME", out cfg.Name);
            values.TryGetValue("MAC", out cfg.MAC);
            values.TryGetValue("IP", out cfg.IP);
            values.TryGetValue("MASK", out cfg.Mask);
            values.TryGetValue("GW", out cfg.Gateway);
            values.TryGetValue("TYPE", out cfg.Info);
            values.TryGetValue("STATUS", out cfg.Status);
            string dhcp;
            values.TryGetValue("DHCP", out dhcp);
            cfg.DHCP = "ON".Equals(dhcp, StringComparison.OrdinalIgnoreCase);
            cfg.Name = cfg.Name ?? "";
            cfg.MAC = (cfg.MAC ?? "").ToUpper().Replace('-', ':');
            cfg.IP = cfg.IP ?? "";
            cfg.Mask = cfg.Mask ?? "";
            cfg.Gateway = cfg.Gateway ?? "";
            cfg.Info = cfg.Info ?? "";
            cfg.Status = cfg.Status ?? "";
            return cfg;
        }

        private static bool IsOK(byte[] reply)
        {
            if (reply == null)
                return false;
            return ParseReply(reply).ContainsKey("OK");
        }

        /// <summary>
        /// Sends one command frame and returns the first reply, or null on timeout or error.
        /// </summary>
        private static byte[] SendCommand(string command, IPAddress target, bool broadcast)
        {
            Socket sock = null;
            try
            {
                sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                if (broadcast)
                {
                    sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                    sock.Bind(new IPEndPoint(AutoDiscoverySetup.LocalAddress, 0));
                }
                sock.ReceiveTimeout = REPLY_TIMEOUT;
                sock.SendTo(BuildFrame(command), new IPEndPoint(target, PORT));
                byte[] buffer = new byte[FRAME_SIZE];
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int count = sock.ReceiveFrom(buffer, ref from);
                byte[] reply = new byte[count];
                Array.Copy(buffer, reply, count);
                return reply;
            }
            catch (Exception ex)
            {
                log.Debug("UDPNetCfg(" + command + "): " + ex.Message);
                return null;
            }
            finally
            {
                if (sock != null)
                    sock.Close();
            }
        }
    }
}
