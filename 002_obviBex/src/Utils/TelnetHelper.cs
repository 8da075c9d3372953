using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using log4net;

namespace obviBex.Utils
{
    /// <summary>
    /// A small telnet client (TCP port 23) for the menu and shell interfaces of network print
    /// servers. Option negotiation is refused (WONT/DONT), so the server talks plain NVT text.
    /// Reads wait until the received text reaches a prompt; a read that gets nothing for
    /// READ_TIMEOUT ms throws a SocketException, and a cancelled BackgroundWorker throws
    /// "BKW: Thread Aborted", which the callers recognise.
    /// </summary>
    class TelnetHelper
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public enum SearchMode
        {
            /// <summary>The text received so far ends with the prompt.</summary>
            eEndWidth,
            /// <summary>The last, unfinished line is exactly the prompt.</summary>
            eEqual
        }

        public const int TELNET_PORT = 23;
        private const int CONNECT_TIMEOUT = 5000;
        private const int READ_TIMEOUT = 10000;
        /// <summary>How often a read wakes up to look at the BackgroundWorker.</summary>
        private const int POLL_INTERVAL = 200;

        private const byte IAC = 255, DONT = 254, DO = 253, WONT = 252, WILL = 251, SB = 250, SE = 240;

        /// <summary>
        /// Connects to the host's telnet port. Returns null when the host does not answer.
        /// </summary>
        public static Socket TelnetConnector(string host)
        {
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                IAsyncResult ar = s.BeginConnect(host, TELNET_PORT, null, null);
                if (ar.AsyncWaitHandle.WaitOne(CONNECT_TIMEOUT) && s.Connected)
                {
                    s.EndConnect(ar);
                    return s;
                }
            }
            catch (Exception ex)
            {
                log.Debug("TelnetConnector " + host + ": " + ex.Message);
            }
            s.Close();
            return null;
        }

        /// <summary>Sends the text followed by CR LF.</summary>
        public static void WriteLine(ref Socket s, string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text + "\r\n");
            s.Send(data);
        }

        public static bool ReadTillString(ref Socket s, string end, SearchMode mode)
        {
            BackgroundWorker bkw = null;
            return ReadTillString(ref s, end, mode, null, ref bkw);
        }

        public static bool ReadTillString(ref Socket s, string end, SearchMode mode, List<string> lines)
        {
            BackgroundWorker bkw = null;
            return ReadTillString(ref s, end, mode, lines, ref bkw);
        }

        public static bool ReadTillString(ref Socket s, string end, SearchMode mode, ref BackgroundWorker bkw)
        {
            return ReadTillString(ref s, end, mode, null, ref bkw);
        }

        /// <summary>
        /// Reads until the prompt end arrives. The text read is added to lines (when given), one
        /// entry per line without CR/LF; the prompt line is the last entry.
        /// </summary>
        public static bool ReadTillString(ref Socket s, string end, SearchMode mode, List<string> lines, ref BackgroundWorker bkw)
        {
            StringBuilder text = new StringBuilder();
            byte[] buffer = new byte[1024];
            DateTime lastData = DateTime.Now;
            bool found = false;

            while (!found)
            {
                if (bkw != null && bkw.CancellationPending)
                    throw new Exception("BKW: Thread Aborted");

                if (!s.Poll(POLL_INTERVAL * 1000, SelectMode.SelectRead))
                {
                    if ((DateTime.Now - lastData).TotalMilliseconds > READ_TIMEOUT)
                        throw new SocketException((int)SocketError.TimedOut);
                    continue;
                }

                int n = s.Receive(buffer);
                if (n <= 0)
                    throw new SocketException((int)SocketError.ConnectionReset);
                lastData = DateTime.Now;
                AppendData(s, buffer, n, text);

                string all = text.ToString();
                if (mode == SearchMode.eEndWidth)
                {
                    found = all.EndsWith(end);
                }
                else
                {
                    int nl = all.LastIndexOf('\n');
                    found = all.Substring(nl + 1) == end;
                }
            }

            if (lines != null)
            {
                foreach (string line in text.ToString().Split('\n'))
                {
                    lines.Add(line.TrimEnd('\r', '\0'));
                }
            }
            return found;
        }

        /// <summary>
        /// Adds the received bytes to text, answering and removing telnet commands.
        /// </summary>
        private static void AppendData(Socket s, byte[] buffer, int n, StringBuilder text)
        {
            for (int i = 0; i < n; i++)
            {
                byte b = buffer[i];
                if (b != IAC)
                {
                    if (b != 0)
                        text.Append((char)b);
                    continue;
                }
                if (i + 1 >= n)
                    break;
                byte cmd = buffer[++i];
                if (cmd == IAC)
                {
                    text.Append((char)IAC);
                }
                else if ((cmd == DO || cmd == DONT || cmd == WILL || cmd == WONT) && i + 1 < n)
                {
                    byte option = buffer[++i];
                    if (cmd == DO)
                        s.Send(new byte[] { IAC, WONT, option });
                    else if (cmd == WILL)
                        s.Send(new byte[] { IAC, DONT, option });
                }
                else if (cmd == SB)
                {
                    // Subnegotiation runs up to IAC SE.
                    while (i + 1 < n && !(buffer[i] == IAC && buffer[i + 1] == SE))
                        i++;
                    i++;
                }
            }
        }
    }
}
