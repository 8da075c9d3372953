/*
 * Collects details about network printers by sending hand-built SNMPv1 GET packets over UDP to
 * port 161 and reading each reply at the request's own byte offsets. For each address,
 * ProcessSNMPRequest opens a UdpClient in the static _client field and queries the fixed OIDs. It
 * then reads the interface count and checks up to five interfaces for one whose MAC equals the
 * printer's, reading that interface's network type and, for Wlan, its signal strength. Each
 * printer yields a string array in ResultList and a labelled text block in strResult, and the
 * blocks are joined into strResults. All of this state is static and shared by every call.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Collections.Generic;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog.AssignIP
{
    class PrinterInfo
    {
        private static UdpClient _client = null;
        /// <summary>
        /// These are queried in order into strPrinter[1] to [5], and ListOfOID_infos at the same
        /// index supplies each label, so the last two land under Status and Current Mode.
        /// </summary>
        private static string[] ListOfOIDs = {
											"1.3.6.1.2.1.1.5.0",             //Name String
											"1.3.6.1.2.1.43.5.1.1.17.1",     //MAC Address
											"1.3.6.1.2.1.25.3.2.1.3.1",      //Printer Type
											"1.3.6.1.2.1.43.16.5.1.2.1.1",
											"1.3.6.1.2.1.43.16.5.1.2.1.5",
                                         };

        private static string OIDNoNICIf = "1.3.6.1.2.1.2.1.0";
        private static string[] OIDsNetMAC = {

                                        "1.3.6.1.2.1.2.2.1.6.1",      //NIC#01 MAC Address
									    "1.3.6.1.2.1.2.2.1.6.2",
									    "1.3.6.1.2.1.2.2.1.6.3",
									    "1.3.6.1.2.1.2.2.1.6.4",
									    "1.3.6.1.2.1.2.2.1.6.5",

                                      };

        private static string[] OIDsNetType = {

                                        "1.3.6.1.2.1.2.2.1.2.1",      //NIC#01 Network Type
									    "1.3.6.1.2.1.2.2.1.2.2",
									    "1.3.6.1.2.1.2.2.1.2.3",
									    "1.3.6.1.2.1.2.2.1.2.4",
									    "1.3.6.1.2.1.2.2.1.2.5",
                                      };

        private static string OIDSignalStrength = "1.3.6.1.4.1.10504.2.3.1.1.1.2";

        /// <summary>
        /// The labels are indexed like strPrinter and the ResultList arrays: 0 is the IP, 1–5 are
        /// the ListOfOIDs results, 6 is the network type and 7 is the signal strength.
        /// </summary>
        private static string[] ListOfOID_infos = {  "IP Address",
													"Printer Name",
													"MAC Address",
													"Printer Type",
													"Status",
													"Current Mode",
                                                    "Network Type",
                                                    "Signal Strength"
                                                 };

        private static string strResult = "";
        private static string strResults = "";

        /// <summary>
        /// get Printer result.
        /// </summary>
        public static string ResultString
        {
            get
            {
                return strResult;             //single printer information
            }
        }

        /// <summary>
        /// get Multiple Printer information.
        /// </summary>
        public static string ResultStrings
        {
            get 
            { 
                return strResults;            //multiple printer information.
            }
        }

        public static List<String[]> ResultList = new List<string[]>();

        //IP address list, for each one request
        public static void ProcessSNMPRequest(List<IPAddress> ips)
        {
            strResults = "";     // clear first.
            ResultList.Clear();
            foreach (IPAddress curIp in ips)
            {
                ResultList.Add(ProcessSNMPRequest(curIp));
                strResults += strResult + System.Environment.NewLine;
            }
        }

        //single printer's IP Address.
        private static string[] ProcessSNMPRequest(IPAddress ip)
        {
            // Rid numbers each request so that replies can be matched: 1–5 for the fixed OIDs, 6
            // for the interface count, then one per MAC, type and signal query, at most 21 in all.
            byte Rid = 1;
            int i = 0;

            strResult = "";
            // RequestFromPrinter returns "" once _client has been closed and cleared at the end of
            // this method, so every query for this address has to run before then.
            _client = new UdpClient();

            string[] strPrinter ={
                                    ip.ToString(),   //IP Address
                                    "",  //Printer name
                                    "",  //MAC Address
                                    "",  //Printer Type
                                    "",  //status   
                                    "",  //CurMode
                                    "",  //Net type								
                                    ""   //Sig strength
                                  };

            strResult += (String)ListOfOID_infos.GetValue(i) + " : " + strPrinter[i] + System.Environment.NewLine;
            i++;

            for (int j = 0; j < ListOfOIDs.Length; j++, Rid++)
            {
                String strOID = (String)ListOfOIDs.GetValue(j);
                strPrinter[i] = RequestFromPrinter(Rid, strOID, ip);

                strResult += (String)ListOfOID_infos.GetValue(i) + " : " + strPrinter[i] + System.Environment.NewLine;
                i++;
            }


            // An empty or non-numeric count reply makes Convert.ToInt32 throw, and one interface
            // is assumed. Counts above five are capped to the five OIDs available, and zero or
            // less skips the loop.
            int NoOfNICIf = 1;
            try{
                NoOfNICIf = Convert.ToInt32(RequestFromPrinter(Rid++, OIDNoNICIf, ip));
            }
            catch { }

            NoOfNICIf = NoOfNICIf > 5 ? 5 : NoOfNICIf;
            for (int j = 0; j < NoOfNICIf; j++)
            {
                // The printer MAC is formatted by FormatMAC and the interface MAC by FormatMAC1,
                // so they match only when both give the same colon-separated text. Two empty
                // replies also compare equal, and if several interfaces match, each adds lines and
                // the last one's values are kept.
                if (strPrinter[2] == RequestFromPrinter(Rid++, OIDsNetMAC[j], ip))
                {
                    strPrinter[6] = RequestFromPrinter(Rid++, OIDsNetType[j], ip);
                    strResult += (String)ListOfOID_infos.GetValue(6) + " : " + strPrinter[6] + System.Environment.NewLine;

                    if (strPrinter[6] == "Wlan")
                    {
                        strPrinter[7] = RequestFromPrinter(Rid++, OIDSignalStrength, ip);
                        strResult += (String)ListOfOID_infos.GetValue(7) + " : " + strPrinter[7] + System.Environment.NewLine;
                    }
                }
            }

            try
            {
                if (_client != null)
                {
                    _client.Close();
                }       
            }
            catch (Exception)
            {
            }
            _client = null;

            return strPrinter;
        }


        /// <summary>
        /// retrieve specific information from printer with SNMP protocol. 
        /// </summary>
        private static string RequestFromPrinter(byte Rid, String OID, IPAddress curIP)
        {
            if (_client == null)
                return "";


            SNMP_Struct pkgData = CreatePkgData();
            pkgData.RequestId = Rid;
            pkgData.ObjID = OID;

            // Each Receive waits at most 1000 ms; a timeout throws, the catch below swallows it,
            // and the field comes back as "".
            IPEndPoint remoteEP = new IPEndPoint(curIP, 161);
            _client.Client.ReceiveTimeout = 1000;

            byte[] sent = ConstructPKG(pkgData);
            string result = "";
            try
            {
                _client.Send(sent, sent.Length, remoteEP);
                byte[] rsp = _client.Receive(ref remoteEP);
                // The request id byte sits at offset 17, as in the request. Replies that carry
                // another id belong to earlier requests and are skipped.
                while (rsp.Length > 17 && rsp[17] != Rid)
                {
                    rsp = _client.Receive(ref remoteEP);
                }
                // The reply is read at the request's offsets. The request ends with the value tag
                // and length (0x05 0x00) at sent.Length-2 and -1, and a reply with the same OID
                // and one-byte lengths carries its value tag and length there, with the data
                // starting at sent.Length.
                if (rsp.Length > 0)
                {
                    String tOID = OID.Remove((OID.Length - 2), 2);

                    // The interface MAC OIDs end in a one-digit index, so dropping the last two
                    // characters leaves the table column; a non-zero value length then means raw
                    // bytes to print as hex.
                    if ((tOID == "1.3.6.1.2.1.2.2.1.6") && (rsp[sent.Length - 1] > 0))
                    {
                        result = FormatMAC1(rsp, sent.Length);
                    }
                    else if (rsp[sent.Length - 2] == 4)  //4 for string and 2 for integer
                    {
                        result = Encoding.ASCII.GetString(rsp, sent.Length, rsp.Length - sent.Length);
                    }
                    else if (rsp[sent.Length - 2] == 2)
                    {
                        // Integers are assembled big-endian. For length 2 with bytes 0x01 0x2C, jj
                        // is 1, the first byte shifts by 8 (256) and the second by 0 (44), giving
                        // 300.
                        int resId = 0;

                        int jj = rsp[sent.Length - 1] - 1;
                        int j = sent.Length;
                        int No = 0;

                        while (j < (sent.Length + rsp[sent.Length - 1]))
                        {
                            resId += (int)rsp[j] << (8 * (jj - No));
                            j++;
                            No++;
                        }
                        result = resId.ToString();
                    }

                    // A result of fewer than 10 characters makes Insert throw; the catch then
                    // returns the unformatted text, and an empty result stays empty.
                    if (OID == "1.3.6.1.2.1.43.5.1.1.17.1")
                    {
                        result = FormatMAC(result);
                    }
                }
            }
            catch (Exception)
            {
            }

            return result;

        }

        /// <summary>
        /// The colons go at 2, 5, 8, 11 and 14 because each one shifts the later pairs right by
        /// one; "AABBCCDDEEFF" becomes "AA:BB:CC:DD:EE:FF".
        /// </summary>
        private static string FormatMAC(String data)
        {
            data = data.Insert(2, ":");
            data = data.Insert(5, ":");
            data = data.Insert(8, ":");
            data = data.Insert(11, ":");
            data = data.Insert(14, ":");

            return data;
        }

        /// <summary>
        /// Reads six bytes from idx as two-digit uppercase hex; a shorter reply throws, and the
        /// caller swallows the exception.
        /// </summary>
        private static string FormatMAC1(byte[] data, int idx)
        {
            string result = string.Format("{0:X02}:{1:X02}:{2:X02}:{3:X02}:{4:X02}:{5:X02}",
                data[idx++], data[idx++], data[idx++], data[idx++], data[idx++], data[idx++]);

            return result;
        }

        /// <summary>
        /// SNMP package structure.
        /// </summary>
        private static SNMP_Struct CreatePkgData()
        {
            SNMP_Struct pkgData = new SNMP_Struct();
            pkgData.Version = 1;
            pkgData.Community = "public";
            pkgData.PDUtype = 0xA0;   //0xA0 
            pkgData.RequestId = 0x01;
            pkgData.ErrorStatus = 0x00;
            pkgData.ErrorIdx = 0x00;
            return pkgData;
        }

        /// <summary>
        /// construct package.
        /// </summary>
        private static byte[] ConstructPKG(SNMP_Struct pkgdata)
        {
            // The BER bytes are built as nested sequences whose one-byte lengths start as 0x00
            // placeholders, with their positions kept in lenIdx and filled in once the packet is
            // complete.
            List<byte> SendINFO = new List<byte>();
            List<int> lenIdx = new List<int>();

            String[] preOID = pkgdata.ObjID.Split('.');
            // Len starts as the component count and adds bytes for large components. The OID
            // length byte is Len - 1 because "1.3" shares one byte; "1.3.6.1.2.1.1.5.0" gives Len
            // 9 and length 8.
            int Len = preOID.Length;

            foreach (String curStr in preOID)
            {
                int t = Convert.ToInt32(curStr);

                if (t > 255)
                {
                    Len++;
                }

                if (t > 65535)
                {
                    Len += 2;
                }
            }

            // The fixed header holds the outer sequence, the version (0 for SNMPv1), a six-byte
            // octet string, the GetRequest tag 0xA0, then the request id, error status and error
            // index. The request id lands at offset 17.
            SendINFO.Add(0x30);
            lenIdx.Add(SendINFO.Count);
            SendINFO.Add(0x00);

            SendINFO.Add(0x02);
            SendINFO.Add(0x01);

            SendINFO.Add((byte)(pkgdata.Version - 1));
            SendINFO.Add(0x04);
            SendINFO.Add(0x06);

            SendINFO.Add(112);
            SendINFO.Add(117);
            SendINFO.Add(98);
            SendINFO.Add(108);
            SendINFO.Add(105);
            SendINFO.Add(99);

            SendINFO.Add(0xA0);

            lenIdx.Add(SendINFO.Count);
            SendINFO.Add(0x00);

            SendINFO.Add(0x02);
            SendINFO.Add(0x01);
            SendINFO.Add(pkgdata.RequestId);
            SendINFO.Add(0x02);
            SendINFO.Add(0x01);
            SendINFO.Add(pkgdata.ErrorStatus);
            SendINFO.Add(0x02);
            SendINFO.Add(0x01);
            SendINFO.Add(pkgdata.ErrorIdx);

            SendINFO.Add(0x30);
            lenIdx.Add(SendINFO.Count);
            SendINFO.Add(0x00);

            SendINFO.Add(0x30);
            lenIdx.Add(SendINFO.Count);
            SendINFO.Add(0x00);

            SendINFO.Add(0x06);
            lenIdx.Add(SendINFO.Count);

            SendINFO.Add((byte)(Len - 1));

            // 0x2B encodes the leading "1.3" as 40 × 1 + 3, so the loop starts at the third
            // component and every OID is taken to begin with 1.3.
            SendINFO.Add(0x2b);

            // Each component is split into 7-bit groups, least significant first, with the high
            // bit set on the higher groups, then the groups are added in reverse. For example, 300
            // yields 0x2C and 0x82 and is sent as 0x82 0x2C.
            for (int i = 2; i < preOID.Length; i++)  //change string to hex byte stream
            {
                int ti = Convert.ToInt32(preOID[i]);
                List<byte> s_OID = new List<byte>();

                s_OID.Add((byte)((ti & 0x7F)));

                if (ti > 127)
                {
                    s_OID.Add((byte)((((ti >> 7) & 0x7F) | 0x80)));
                }

                if (ti > 32767)
                {
                    s_OID.Add((byte)((((ti >> 14) & 0x7F) | 0x80)));
                }

                if (ti > 0x7FFFFF)
                {
                    s_OID.Add((byte)((((ti >> 21) & 0x7F) | 0x80)));
                }

                if (ti > 0x7FFFFFFF)
                {
                    s_OID.Add((byte)((((ti >> 28) & 0x7F) | 0x80)));
                }

                for (int j = s_OID.Count - 1; j >= 0; j--)
                {
                    SendINFO.Add(s_OID[j]);
                }
                
            }

            SendINFO.Add(5);
            SendINFO.Add(0);

            // Each length counts the bytes after its own length byte, which is Count - 1 -
            // position; for the outer length at position 1 that is Count - 2. The OID length at
            // lenIdx[4] was written directly and is not patched.
            SendINFO[lenIdx[0]] = (byte)(SendINFO.Count - 2);
            SendINFO[lenIdx[1]] = (byte)(SendINFO.Count - 1 - lenIdx[1]);
            SendINFO[lenIdx[2]] = (byte)(SendINFO.Count - 1 - lenIdx[2]);
            SendINFO[lenIdx[3]] = (byte)(SendINFO.Count - 1 - lenIdx[3]);

            return SendINFO.ToArray();
        }

    }
}
