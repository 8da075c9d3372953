/*
 * Reads a printer's status over the network in one of two ways and turns it into display text.
 * UDPStatusCheck sends a fixed datagram to a port (19541 unless one is given), takes the first
 * line of the reply after a 10-byte header, and maps it through a table of LanguageStrings texts.
 * SNMPStatusCheck issues SNMP gets through SNMPHelper, pulls a text value from each reply at
 * computed offsets, and joins the non-empty parts into title-cased text. The table is static and
 * is built on the first UDPStatusTranslate call.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using obviBex.Resources.MultiLanguage;

namespace obviBex.APICommand.StatusCommands
{
    class PrinterStatusChk
    {
        /// <summary>
        /// Keys are raw status strings as the UDP check returns them. Values prefix the status with
        /// the online, error or offline label; for example, the paper-end key maps to the error
        /// label, " : ", then the paper-end text.
        /// </summary>
        private static Dictionary<string, string> ESeriesStatusTranslate;
        private static void initESeriesStatusTranslate()
        {
            ESeriesStatusTranslate = new Dictionary<string, string>();
            ESeriesStatusTranslate.Add(LanguageStrings.STATUS_ONLINE, LanguageStrings.ONLINE_STATE);
            ESeriesStatusTranslate.Add(LanguageStrings.AssignIP_Ready, LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.AssignIP_Ready);
            ESeriesStatusTranslate.Add(LanguageStrings.STATUS_PRINTING, LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_PRINTING);
            ESeriesStatusTranslate.Add(LanguageStrings.STATUS_HEAD_OPEN, LanguageStrings.STATUS_ERROR + " : " + LanguageStrings.STATUS_HEAD_OPEN);
            ESeriesStatusTranslate.Add(LanguageStrings.STATUS_PAPER_END, LanguageStrings.STATUS_ERROR + " : " + LanguageStrings.STATUS_PAPER_END);
            ESeriesStatusTranslate.Add(LanguageStrings.STATUS_OFFLINE, LanguageStrings.OFFLINE_STATE);
        }

        public static string UDPStatusTranslate(string input)
        {
            if (ESeriesStatusTranslate == null)
            {
                initESeriesStatusTranslate();
            }

            // Input that matches no key is returned unchanged, so an unknown reply still reaches
            // the user as raw text.
            if (ESeriesStatusTranslate.ContainsKey(input))
            {
                return ESeriesStatusTranslate[input];
            }
            return input;
        }

        public static string UDPStatusCheck(string ip)
        {
            return UDPStatusCheck(ip, 19541);
        }

        public static string UDPStatusCheck(System.String ip, int port)
        {
            Socket clientSocket = null;
            System.Net.EndPoint IPPort;

            String result = "";

            try
            {
                // A malformed ip makes IPAddress.Parse throw, and the catch turns that into the
                // not-connected text; the socket already exists by then, so finally still closes
                // it.
                clientSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);
                IPEndPoint iep = new IPEndPoint(IPAddress.Parse(ip), port);

                String sIPAddress = "";
                sIPAddress += '\0';
                sIPAddress += '\u0001';
                sIPAddress += '\0';
                sIPAddress += '\u0001';
                sIPAddress += "GET STATUS:prn1";

                string allData = sIPAddress.ToString();
                byte[] sIPBytes = Encoding.ASCII.GetBytes(allData);

                //Fixed size of 510 bytes
                byte[] sgBuffer = new byte[510];

                //Copy data
                Array.Copy(sIPBytes, sgBuffer, sIPBytes.Length);

                // The rest of the 510-byte buffer stays zero, so the datagram is always 510 bytes
                // whatever the command length.
                clientSocket.SendTo(sgBuffer, iep);

                byte[] buffer = new byte[128];
                IPPort = new IPEndPoint(IPAddress.Parse(ip), port);
                // A reply that does not arrive within 1000 ms makes ReceiveFrom throw, which is
                // reported as not connected; at most 128 bytes are read.
                clientSocket.ReceiveTimeout = 1000;

                int count = clientSocket.ReceiveFrom(buffer, ref IPPort);
                // The first 10 bytes are skipped as a header; a reply of 10 bytes or fewer leaves
                // result empty. For a 30-byte reply, 20 characters are decoded from offset 10 and
                // cut at the first CRLF. With no CRLF, IndexOf gives -1, Substring throws, and the
                // result becomes the not-connected text.
                if (count > 10)
                {
                    result = Encoding.ASCII.GetString(buffer, 10, count - 10);
                    int index = result.IndexOf("\r\n");
                    result = result.Substring(0, index);
                }
            }
            catch (Exception)
            {
                result = LanguageStrings.STATUS_NOT_CONNECTED;
            }
            finally
            {
                if (clientSocket != null)
                {
                    if (clientSocket.Connected)
                    {
                        clientSocket.Disconnect(false);
                    }
                    clientSocket.Close();
                    clientSocket = null;
                }
            }

            return UDPStatusTranslate(result);
        }

        public static string SNMPStatusCheck(string host)
        {
            SNMPHelper sh = new SNMPHelper();
            byte[] rb = new byte[1024];

            string result = "";
            string[] StatusChk = new string[3];

            #region "prnnm"

            int sTIDLen, sPDULen, sPDUIdx, sReqIdLen;            	// the length(offset) information of received packet
            string sName;                                           // name of received string.

            // A first byte of 0xFF counts as no reply; this exception, like any indexing error
            // below, is not caught here and reaches the caller.
            rb = sh.get("get", host, "public", "1.3.6.1.2.1.1.5.0"); 				// "prnnm";
            if (rb[0] == 0xFF) throw new Exception("No response from " + host);

            // Single-byte lengths give the offsets. With sTIDLen 6 (from rb[6]) and sReqIdLen 1
            // (from rb[29]), sPDULen comes from rb[32] and the text starts at rb[33].
            sTIDLen = Convert.ToInt16(rb[6]);
            sReqIdLen = Convert.ToInt16(rb[23 + sTIDLen]);
            sPDULen = Convert.ToInt16(rb[25 + sTIDLen + sReqIdLen]);
            sPDUIdx = 25 + sTIDLen + sReqIdLen + 1;
            sName = Encoding.ASCII.GetString(rb, sPDUIdx, sPDULen);
            result = string.Format("  Name : {0}", sName);
            #endregion

            #region "prnsts"
            // The same offset arithmetic repeats for each OID, and the trimmed values fill
            // StatusChk[0], [1] and [2] in this order.
            rb = sh.get("get", host, "public", "1.3.6.1.2.1.43.16.5.1.2.1.1"); 				// "prnsts";
            if (rb[0] == 0xFF) throw new Exception("No response from " + host);

            sTIDLen = Convert.ToInt16(rb[6]);
            sReqIdLen = Convert.ToInt16(rb[23 + sTIDLen]);
            sPDULen = Convert.ToInt16(rb[25 + sTIDLen + sReqIdLen]);
            sPDUIdx = 25 + sTIDLen + sReqIdLen + 1;
            sName = Encoding.ASCII.GetString(rb, sPDUIdx, sPDULen);
            StatusChk[0] = sName.Trim();
            result += string.Format("  Status : {0}", sName.Trim());

            rb = sh.get("get", host, "public", "1.3.6.1.2.1.43.16.5.1.2.1.5"); 				// "prnbsy";
            if (rb[0] == 0xFF) throw new Exception("No response from " + host);

            sTIDLen = Convert.ToInt16(rb[6]);
            sReqIdLen = Convert.ToInt16(rb[23 + sTIDLen]);
            sPDULen = Convert.ToInt16(rb[25 + sTIDLen + sReqIdLen]);
            sPDUIdx = 25 + sTIDLen + sReqIdLen + 1;
            sName = Encoding.ASCII.GetString(rb, sPDUIdx, sPDULen);
            StatusChk[1] = sName.Trim();
            result += string.Format(" - {0}", sName.Trim());
            #endregion

            #region "prnsyssts"
            rb = sh.get("get", host, "public", "1.3.6.1.2.1.43.18.1.1.8.1.1");   // prnsyssts (Device ststus string)
            if (rb[0] == 0xFF) throw new Exception("No response from " + host);
            sTIDLen = Convert.ToInt16(rb[6]);
            sReqIdLen = Convert.ToInt16(rb[23 + sTIDLen]);
            sPDULen = Convert.ToInt16(rb[25 + sTIDLen + sReqIdLen]);
            sPDUIdx = 25 + sTIDLen + sReqIdLen + 1;
            sName = Encoding.ASCII.GetString(rb, sPDUIdx, sPDULen);
            StatusChk[2] = sName.Trim();
            result += string.Format(" : {0}", sName.Trim());
            #endregion

            // The returned text comes from StatusChk alone. The device string [2] goes first
            // unless it is empty or equal to [0], then [0] and [1] follow, joined by " : ". So
            // {"IDLE", "READY", "IDLE"} gives "IDLE : READY".
            result = "";
            if (StatusChk[2].Length > 0 && StatusChk[0] != StatusChk[2])
            {
                result += StatusChk[2];
            }

            if (StatusChk[0].Length > 0)
            {
                if (result.Length > 0) { result += " : "; }
                result += StatusChk[0];
            }

            if (StatusChk[1].Length > 0)
            {
                if (result.Length > 0) { result += " : "; }
                result += StatusChk[1];
            }
            // Lowercasing first matters because ToTitleCase leaves all-uppercase words as they
            // are; "IDLE : READY" becomes "Idle : Ready".
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(result.ToLower());
        }
    }
}
