/*
 * Finds label printers on LAN, USB and serial links, works out each one's model and firmware from
 * its reply bytes, and sends command strings over whichever link the printer's InterfaceType
 * string names. Every discovery method builds ObviBexer objects and queues one thread-pool worker
 * per candidate. It then blocks on an AutoResetEvent. The workers and the skip paths count down a
 * shared one-element list under lock(_syncEvent), and whoever reaches zero sets the event. Replies
 * are handled as arrays of hex strings, one per byte, in which STX is "02" and ETX is "03".
 * getSTX, getETX and the version-dictionary classes pull firmware text out of these arrays, and
 * prefix chains map that text to model constants. The rest covers status queries, tree-node
 * duplicate checks, image lookup, registry and Start-menu scans, and string and byte conversions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Net;
using System.Net.Sockets;
using log4net;
using System.Windows.Forms;
using obviBex.Utils;
using DataConversion;
using System.Threading;
using System.Net.NetworkInformation;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Collections;
using obviBex.dialog;
using System.IO.Ports;
using System.IO;
using Microsoft.Win32;
using System.Web.Security;
using obviBex.APICommand.StatusCommands;
using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    class CommonUtilities
    {
        /// <summary>
        /// One logger for the whole class, named after the declaring type. Most failures here are
        /// written to it at Debug level, then either swallowed or rethrown as a plain Exception.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Matches only strings made wholly of digits. An empty string fails because + needs at
        /// least one digit. The pattern is built once and reused by IsInteger, so it is not
        /// recompiled on each call.
        /// </summary>
        private static Regex _isNumber = new Regex("^\\d+$");

        /// <summary>
        /// Status query sent by GetStatusTypeByENQ and used as getENQStatus's default: ENQ, then
        /// STX, 0x01, 0x05, five '0' characters and ETX. It is a public static field and is not
        /// readonly, so any assignment to it changes every later status query that uses it.
        /// </summary>
        public static string ENQ05Cmd = CommandClass.ENQ + (char)0x02 + (char)0x01 + (char)0x05 + "00000" + (char)0x03;

        /// <summary>
        /// Win32 IP Helper call that resolves an IPv4 address to a hardware address. The target
        /// goes in as an int, the source as 0, and the length of the six-byte output buffer is
        /// passed by reference.
        /// </summary>
        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        public static extern int SendARP(int DestIP, int SrcIP, [Out] byte[] pMacAddr, ref int PhyAddrLen);

        /// <summary>
        /// True only when the whole string is one or more digits. There is no sign, space or
        /// decimal point, so "-5" and "3.0" fail. In .NET, \d also matches non-ASCII Unicode
        /// digits, and a null argument makes Regex.Match throw.
        /// </summary>
        public static bool IsInteger(string theValue)
        {
            Match m = _isNumber.Match(theValue);
            return m.Success;
        }

        /// <summary>
        /// Resolves this host's own name and walks every address returned. Each pass overwrites
        /// localIP, so the result is the last address in the list, whether IPv4 or IPv6, or "" when
        /// the list is empty.
        /// </summary>
        public static String getLocalIPAddress()
        {            
            string strHostName = Dns.GetHostName();
            String localIP="";
            IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);

            foreach (IPAddress addr in ipEntry.AddressList)
            {
                localIP = addr.ToString();
            }

            return localIP;
        }

        /// <summary>
        /// Asks the OS ARP layer for a host's hardware address and formats the six bytes as
        /// dash-separated hex pairs, such as "00-1A-2B-3C-4D-5E". That is the same dash form the
        /// discovery methods store. A string that IPAddress.Parse cannot read is logged, and "" is
        /// returned.
        /// </summary>
        public static String getMACAddress(String ipAddress)
        {
            string mac = "";
            try
            {
                Byte[] macAddr = new Byte[6];
                Int32 len = macAddr.Length;
                IPAddress destIp = IPAddress.Parse(ipAddress);

                Int32 IpInt = BitConverter.ToInt32(destIp.GetAddressBytes(), 0);
                SendARP(IpInt, 0, macAddr, ref len);
                mac = BitConverter.ToString(macAddr, 0, 6);
            }
            catch (Exception e)
            {
                log.Error("Failed to retrieve MAC address : " + e);
            }
            return mac;
        }

        /* Discover available TELRIVIA printers in the network */
        public static List<ObviBexer> getDiscoverObviBexer()
        {
            // Collects newly seen LAN printers. Results whose IP is already in Main.ExistingIPs
            // are counted off at once. Every other result gets a firmware probe on the thread
            // pool, which fills valueSet under lock(valueSet). The list is returned only after the
            // shared counter has reached zero.
            List<ObviBexer> valueSet = new List<ObviBexer>();
            // The return value only gates the work: zero or less skips straight to the debug line
            // and an empty list. The 5000 is passed to the finder unchanged.
            int discResult = obviBex.Utils.TELRIVIALanFinder.Discover(5000);

            // A one-element list used as a counter that the workers can change through the state
            // array, which a plain int local could not do. Every decrement happens under
            // lock(_syncEvent), so the test for zero and the Set happen together.
            List<int> nullResult = new List<int>(1);
            // Starts unsignalled. WaitOne below returns only after some thread takes the counter
            // to zero and calls Set.
            AutoResetEvent _syncEvent = new AutoResetEvent(false);

            if (discResult > 0)
            {
                List<IPConfig > result = obviBex.Utils.TELRIVIALanFinder.Results;
                // The counter starts at the full result count, because skipped and probed entries
                // both count down. With 4 results of which 1 is already known, this loop takes off
                // 1 and three workers take off the other 3; the last one to finish calls Set.
                nullResult.Add(result.Count);
                for (int i = 0; i < result.Count; i++)
                {
                    // Known addresses are not probed, but they must still decrement the counter.
                    // Otherwise the count could not reach zero and WaitOne would not return.
                    if (Main.ExistingIPs.Contains(result[i].IP))
                    {
                        lock (_syncEvent)
                        {
                            // If every result is already known, this loop itself brings the count
                            // to zero and sets the event, so WaitOne returns at once.
                            if (--nullResult[0] == 0)
                                _syncEvent.Set();
                        }
                    }
                    else
                    {
                        ObviBexer sp = new ObviBexer();
                        string name = (result[i].Name);
                        // Shortens two long series names. The search text has two spaces before
                        // "Series", so only that exact spacing matches. The short forms no longer
                        // end in "Series", so ThreadLanGetFirmware sends them to the network probe
                        // instead of classifying them by name.
                        name = name.Replace("S8600-ex  Series", "S86-ex");
                        name = name.Replace("S8400-ex  Series", "S84-ex");
                        sp.PsName = name;
                        sp.MacAddr = result[i].MAC;
                        // The finder reports colon-separated MACs. Other code, such as the prefix
                        // tests in getENQStatusNewMethod and ThreadLanGetFirmware, compares
                        // dash-separated forms, so the colons become dashes here.
                        sp.MacAddr = sp.MacAddr.Replace(':', '-');
                        sp.IpAddr = result[i].IP;
                        sp.InterfaceType = "LAN INTERFACE";

                        //Get Printer Firmware
                        ThreadPool.QueueUserWorkItem(ThreadLanGetFirmware, new object[] { sp, valueSet, _syncEvent, nullResult });
                    }
                }
                // No timeout is given, so this returns only after every result has been counted
                // off. ThreadLanGetFirmware decrements in its finally block, so a probe that
                // throws still counts.
                _syncEvent.WaitOne();
            }
            else
            {
                log.Debug("SATOLANDiscovery returns null");
            }

            return valueSet;
        }

        /// <summary>
        /// Worker for one LAN result. The state array must hold, in order, the printer, the shared
        /// result list, the event and the counter list. It classifies the printer by name or probes
        /// it, and adds it to the list when a model or firmware was found, or when the
        /// AddUnknownPrinters preference allows.
        /// </summary>
        private static void ThreadLanGetFirmware(object state)
        {
            object[] dataArr = (object[])state;

            ObviBexer sp = (ObviBexer)dataArr[0];
            List<ObviBexer> valueSet = (List<ObviBexer>)dataArr[1];
            AutoResetEvent _syncEvent = (AutoResetEvent)dataArr[2];
            List<int> nullResult = (List<int>)dataArr[3];

            try
            {
                // Read before any probe. When true, printers whose firmware cannot be read are
                // still listed instead of being dropped.
                bool AddUnknownPrinters = Preferences.loadPreferences().AddUnknownPrinters;

                // Names starting with "CL4NX" are listed with no network probe and no firmware
                // version.
                if (sp.PsName.StartsWith("CL4NX"))
                {
                    sp.Model = ObviBexer.CL4NXSeries;
                    lock (valueSet)
                    {
                        valueSet.Add(sp);
                    }
                }
                else if (sp.PsName.EndsWith("Series"))
                {

                    // Names ending in "Series" are classified only by their prefix, tested in the
                    // order written. Anything unmatched becomes UNKNOWN but is still added,
                    // whatever AddUnknownPrinters says.
                    if (sp.PsName.StartsWith("CT"))
                    {
                        sp.Model = ObviBexer.CTSeries;
                    }
                    else if (sp.PsName.StartsWith("CG4"))
                    {
                        sp.Model = ObviBexer.CG4Series;

                    }
                    else if (sp.PsName.StartsWith("CG2"))
                    {
                        sp.Model = ObviBexer.CG2Series;
                    }
                    else if(sp.PsName.StartsWith("TH2"))
                    {
                        sp.Model = ObviBexer.TH2Series;
                    }
                    else if (sp.PsName.StartsWith("CZ4"))
                    {
                        sp.Model = ObviBexer.CZ4Series;
                    }
                    else if (sp.PsName.StartsWith("CW"))
                    {
                        sp.Model = ObviBexer.CW4Series;
                    }
                    else if (sp.PsName.StartsWith("S84") && sp.PsName.Contains("ex"))
                    {
                        sp.Model = ObviBexer.S84EXSeries;
                    }
                    else if (sp.PsName.StartsWith("S86") && sp.PsName.Contains("ex"))
                    {
                        sp.Model = ObviBexer.S86EXSeries;
                    }
                    else
                    {
                        sp.Model = ObviBexer.UNKNOWN;
                    }

                    lock (valueSet)
                    {
                        valueSet.Add(sp);
                    }

                }
                else
                {
                    // Other names need a live probe. The discovery loops never set Port, so the
                    // probe uses whatever port a new ObviBexer carries. A value that int.Parse
                    // cannot read throws, and the catch below then leaves this printer out.
                    ObviBexer spt = getFirmwareVersion(sp.IpAddr, int.Parse(sp.Port));
                    sp.FirmwareVersion = spt.FirmwareVersion;
                    sp.Model = spt.Model;

                    // A non-empty firmware string is the only test of success. The Model returned
                    // by the probe is copied as is, even when it is UNKNOWN.
                    if (sp.FirmwareVersion != null && !sp.FirmwareVersion.Equals(""))
                    {
                        lock (valueSet)
                        {
                            valueSet.Add(sp);
                        }
                    }
                    else
                    {
                        // Printers whose MAC starts with "00-80-92" get a second probe on port
                        // 1024 after a 150 ms pause. If that also fails and unknown printers are
                        // allowed, Port is set to "9100" before listing, so later commands use
                        // 9100 rather than 1024.
                        if (sp.MacAddr.StartsWith("00-80-92"))
                        {
                            sp.Port = "1024";
                            Thread.Sleep(150);
                            ObviBexer sptt = getFirmwareVersion(sp.IpAddr, int.Parse(sp.Port));
                            sp.FirmwareVersion = sptt.FirmwareVersion;
                            sp.Model = sptt.Model;
                            if (!string.IsNullOrEmpty(sp.FirmwareVersion))
                            {
                                lock (valueSet)
                                {
                                    valueSet.Add(sp);
                                }
                            }
                            else if (AddUnknownPrinters)
                            {
                                sp.Port = "9100";
                                lock (valueSet)
                                {
                                    valueSet.Add(sp);
                                }
                            }
                        }
                        else if (AddUnknownPrinters)
                        {
                            // Any other MAC with no firmware is listed only under
                            // AddUnknownPrinters, and keeps the port the first probe used.
                            lock (valueSet)
                            {
                                valueSet.Add(sp);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A reply the parsers cannot read (a short SB text, say) leaves this printer out.
                log.Debug("[" + sp.IpAddr + "] Failed to get the firmware version: " + ex);
            }
            finally
            {
                // Runs whether the probe succeeded, failed or threw. A failed printer still counts
                // itself off, so the waiting discovery call can return.
                lock (_syncEvent)
                {
                    if (--nullResult[0] == 0)
                        _syncEvent.Set();
                }
            }
        }

        /// <summary>
        /// Uses the same counter-and-event pattern with the finder under dialog.AssignIP. Besides
        /// known addresses, it counts off without probing any result whose MAC does not start with
        /// "00:80:92:". Names are kept exactly as reported.
        /// </summary>
        public static List<ObviBexer> getDiscoverSilexPrinter()
        {
            List<ObviBexer> valueSet = new List<ObviBexer>();
            int discResult = obviBex.dialog.AssignIP.SilexLanFinder.Discover(5000);

            List<int> nullResult = new List<int>(1);
            AutoResetEvent _syncEvent = new AutoResetEvent(false);

            if (discResult > 0)
            {
                List<IPConfig> result = obviBex.dialog.AssignIP.SilexLanFinder.Results;
                nullResult.Add(result.Count);
                for (int i = 0; i < result.Count; i++)
                {
                    // The prefix is tested in colon form, because the swap to dashes happens only
                    // further down, for the entries that pass.
                    if (Main.ExistingIPs.Contains(result[i].IP) || (!result[i].MAC.StartsWith("00:80:92:")))
                    {
                        lock (_syncEvent)
                        {
                            if (--nullResult[0] == 0)
                                _syncEvent.Set();
                        }
                    }
                    else
                    {
                        ObviBexer sp = new ObviBexer();
                        sp.PsName = result[i].Name;
                        sp.MacAddr = result[i].MAC;
                        sp.MacAddr = sp.MacAddr.Replace(':', '-');
                        sp.IpAddr = result[i].IP;
                        sp.InterfaceType = "LAN INTERFACE";

                        //Get Printer Firmware
                        ThreadPool.QueueUserWorkItem(ThreadLanGetFirmware, new object[] { sp, valueSet, _syncEvent, nullResult });
                    }
                }
                _syncEvent.WaitOne();
            }
            else
            {
                log.Debug("SilexLANDiscovery returns null");
            }

            return valueSet;
        }

        /// <summary>
        /// Lists USB-attached printers from two sources. USBHelper's active devices get a model
        /// guessed from the device name and are then queried. The port names from
        /// com.GetUSBPrinters() are all taken as TH2Series on a serial setting with a fixed
        /// firmware string. Both kinds go through ThreadUSBGetFirmware.
        /// </summary>
        public static List<ObviBexer> getDiscoverUSBPrinters()
        {
            List<ObviBexer> valueSet = new List<ObviBexer>();
            UsbInfo[] usbList = USBHelper.GetActiveDeviceNames();
            AEPLib.Communication com = new AEPLib.Communication();

            string[] usbListPrinter = com.GetUSBPrinters();

            List<int> nullResult = new List<int>(1);
            AutoResetEvent _syncEvent = new AutoResetEvent(false);

            if (usbList.Length > 0 || usbListPrinter.Length > 0)
            {
                // Every entry of both arrays queues exactly one worker and none is skipped, so the
                // sum is exactly the number of decrements to wait for. For example, 2 devices and
                // 1 port name start the counter at 3.
                nullResult.Add(usbList.Length + usbListPrinter.Length);
                if (usbList.Length > 0)
                {
                    for (int i = 0; i < usbList.Length; i++)
                    {
                        ObviBexer sp = new ObviBexer();
                        // The name shown is the device name cut at the first '[', with no
                        // trimming. "Label Printer [USB001]" becomes "Label Printer " with its
                        // trailing space.
                        sp.PsName = GetFirstPart(usbList[i].Name, '[');
                        // AddPrinter.GetGenericModel supplies the starting model, which also
                        // becomes PsType. ThreadUSBGetFirmware's query may later replace it.
                        sp.Model = AddPrinter.GetGenericModel(usbList[i].Name);
                        sp.PsType = sp.Model;
                        sp.Port = usbList[i].PortID;
                        sp.InterfaceType = "USB INTERFACE";

                        //Get Printer Firmware
                        ThreadPool.QueueUserWorkItem(ThreadUSBGetFirmware, new object[] { sp, valueSet, _syncEvent, nullResult });
                    }
                }
                if (usbListPrinter.Length > 0)
                {
                    //Window API not getting TH2 series correctly, have to get it manually
                    for (int j = 0; j < usbListPrinter.Length; j++)
                    {
                        ObviBexer sp = new ObviBexer();
                        SerialCommSetting scomm = new SerialCommSetting();

                        // These entries are not queried here: model, name and firmware are fixed.
                        // The port name is also put into a new SerialCommSetting so that the
                        // serial senders can open it. ThreadUSBGetFirmware skips its query for
                        // TH2Series and lists any model that is not UNKNOWN, so every one of these
                        // entries ends up in the result.
                        sp.PsName = "TH Printer";
                        sp.Model = ObviBexer.TH2Series;
                        sp.PsType = ObviBexer.TH2Series;
                        sp.SerialCommSetting = scomm;

                        sp.Port = usbListPrinter[j];
                        scomm.PortName = usbListPrinter[j];
                        sp.FirmwareVersion = "40.00.01.00A";
                        sp.InterfaceType = "SERIAL INTERFACE";

                        ThreadPool.QueueUserWorkItem(ThreadUSBGetFirmware, new object[] { sp, valueSet, _syncEvent, nullResult });
                    }
                }

                // The branch guard ensures that at least one worker was queued, so some worker
                // will take the counter to zero and set the event.
                _syncEvent.WaitOne();
            }
            else
            {
                log.Debug("TelriviaGLDiscovery returns null");
            }

            return valueSet;
        }


        /// <summary>
        /// Runs the GL finder, whose results are string arrays instead of IPConfig objects. Going
        /// by how they are copied below, index 0 is the IP, 1 the name, 2 the MAC and 3 the type.
        /// Unknown addresses are probed by ThreadGetFirmware.
        /// </summary>
        public static List<ObviBexer> getDiscoverGLPrinter()
        {
            List<ObviBexer> valueSet = new List<ObviBexer>();
            int discResult = obviBex.dialog.AssignIP.SATOGLFinder.Discover(5000);

            List<int> nullResult = new List<int>(1);
            AutoResetEvent _syncEvent = new AutoResetEvent(false);

            if (discResult > 0)
            {
                List<String[]> result = obviBex.dialog.AssignIP.SATOGLFinder.ResultList;
                nullResult.Add(result.Count);
                for (int i = 0; i < result.Count; i++)
                {
                    if (Main.ExistingIPs.Contains(result[i][0]))
                    {
                        lock (_syncEvent)
                        {
                            if (--nullResult[0] == 0)
                                _syncEvent.Set();
                        }
                    }
                    else
                    {
                        ObviBexer sp = new ObviBexer();
                        // Leading and trailing spaces and NULs are removed from the type and name.
                        // The MAC and IP are used as given, apart from the dash swap.
                        sp.PsType = result[i][3].Trim(' ', '\0');
                        sp.PsName = result[i][1].Trim(' ', '\0');
                        sp.MacAddr = result[i][2];
                        sp.MacAddr = sp.MacAddr.Replace(':', '-');
                        sp.IpAddr = result[i][0];
                        sp.InterfaceType = "LAN INTERFACE";

                        //Get Printer Firmware
                        ThreadPool.QueueUserWorkItem(ThreadGetFirmware, new object[] { sp, valueSet, _syncEvent, nullResult });
                    }
                }
                // WaitOne is skipped when the finder reports success but the list is empty. No
                // decrement would happen then, so the event would never be set.
                if (result.Count > 0)
                {
                    _syncEvent.WaitOne();
                }
            }
            else
            {
                log.Debug("TelriviaGLDiscovery returns null");
            }

            return valueSet;
        }

        /// <summary>
        /// Worker for one USB or TH entry, with the same state array layout as
        /// ThreadLanGetFirmware. Entries other than TH2Series are queried through GetUSBPrinterFW.
        /// Any model other than UNKNOWN is listed, and an UNKNOWN one is listed only when
        /// AddUnknownPrinters is set.
        /// </summary>
        private static void ThreadUSBGetFirmware(object state)
        {
            object[] dataArr = (object[])state;

            ObviBexer sp = (ObviBexer)dataArr[0];
            List<ObviBexer> valueSet = (List<ObviBexer>)dataArr[1];
            AutoResetEvent _syncEvent = (AutoResetEvent)dataArr[2];
            List<int> nullResult = (List<int>)dataArr[3];

            bool AddUnknownPrinters = Preferences.loadPreferences().AddUnknownPrinters;

            if (!sp.Model.Equals(ObviBexer.TH2Series))
            {
                //Use Command to find out the firmware version for USB
                sp = GetUSBPrinterFW(sp);

                // On ports that USBHelper.IsPortLPT accepts, a recognised model replaces the
                // device name as PsName.
                if (USBHelper.IsPortLPT(sp.Port) && !sp.Model.Equals(ObviBexer.UNKNOWN))    //Use LPT20X_1/LPT20X_2 driver
                {
                    sp.PsName = sp.Model;
                }
            }

            // A model kept from GetGenericModel also counts as recognised, because GetUSBPrinterFW
            // returns the printer unchanged when its query fails or gets a short reply.
            if (!sp.Model.Equals(ObviBexer.UNKNOWN))    // if check using TELRIVIA CMD
            {
                lock (valueSet)
                {
                    valueSet.Add(sp);
                }
            }
            else
            {
                if (AddUnknownPrinters)
                {
                    lock (valueSet)
                    {
                        valueSet.Add(sp);
                    }
                }
            }
            // The count is taken off only after the list was updated, so the discovery call cannot
            // return before this printer is in valueSet.
            lock (_syncEvent)
            {
                if (--nullResult[0] == 0)
                    _syncEvent.Set();
            }
        }

        /* Get models and firmware for USB printers */
        public static ObviBexer GetUSBPrinterFW(ObviBexer printer)
        {
            // Reads a USB printer's version into Model and FirmwareVersion. Two query strings are
            // prepared, one ending "SB" and one ending "SY"; the models listed below start with
            // the SY form. One model is read through its own API object instead. Any failure is
            // logged, and the printer is returned as it stands.
            string sCommand = CommandClass.ENQ + (char)0x01 + "SB";

            string sCommand2 = CommandClass.ENQ + ((char)0x01) + "SY";

            // For these models SY becomes the first query, so the two strings sent below may be
            // identical.
            if (printer.Model.Equals(ObviBexer.M84xxSESeries) ||
                        printer.Model.Equals(ObviBexer.CLSERIES) ||
                            printer.Model.Equals(ObviBexer.LMSeries) ||
                                printer.Model.Equals(ObviBexer.GZSeries) ||
                                printer.Model.Equals(ObviBexer.M59Series))
            {
                sCommand = sCommand2;
            }

            try
            {
                // This model is read through ObviBexerNX.getPrinterInfo, and only MAIN_FWVer is
                // copied back. InterfaceType is set before the ObviBexerNX is built from the
                // printer.
                if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                {
                    printer.InterfaceType = "USB INTERFACE";
                    obviBex.APICommand.ObviBexerNX tprint = new obviBex.APICommand.ObviBexerNX(printer);
                    tprint = tprint.getPrinterInfo();
                    printer.FirmwareVersion = tprint.MAIN_FWVer;
                }
                else
                {
                    string[] datastr = USBHelper.SendUSBCmd(printer.Port, sCommand, true);

                    if (datastr != null && datastr.Length > 3) //Some version of SY Printers reply only 2 bytes
                    {
                        string[] datastr2 = null;
                        // CheckForSYVer looks for an upper-case letter two positions after the
                        // STX. When it finds one, the SY query is sent as well, and its reply, if
                        // longer than 3 elements, is parsed instead of the first reply. A reply of
                        // 3 elements or fewer leaves Model and FirmwareVersion as they were.
                        if (CheckForSYVer(datastr))
                        {
                            datastr2 = USBHelper.SendUSBCmd(printer.Port, sCommand2, true);
                        }

                        if (datastr2 != null && datastr2.Length > 3)
                        {
                            printer = getObviBexer(datastr2, printer);
                        }
                        else
                        {
                            printer = getObviBexer(datastr, printer);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Debug("GetUSBPrinterFW: error :" + ex.Message);
            }

            return printer;
        }

        /* This function checks if SY exists in the command response */
        private static bool CheckForSYVer(string[] data)
        {
            // Finds the first element equal to the hex text for 2 (STX), then tests whether the
            // element two places later, decoded from hex, is an upper-case letter. For example, if
            // the elements decode to STX, '1', 'Y', the STX is at index 0 and index 2 holds 'Y',
            // so the result is true. With no STX the result is false.
            int i = 0;

            // The empty-bodied loop only moves i forward. Afterwards i holds the STX index, or
            // data.Length when there is no STX.
            for (; (i < data.Length && data[i] != Conversion.IntToHex(2, 1)); i++) ;

            if (i < data.Length && Char.IsUpper(Convert.ToChar(Conversion.HexToInt(data[i + 2]))))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Worker for one GL-finder result, with the same state array layout as the LAN worker. It
        /// sets Model to GLSeries and takes the firmware first from the TCP probe, then, if that
        /// gives nothing, from the printer's web page. The printer is listed when either gives a
        /// version, or when AddUnknownPrinters is set.
        /// </summary>
        public static void ThreadGetFirmware(object state)
        {
            object[] dataArr = (object[])state;

            ObviBexer sp = (ObviBexer)dataArr[0];
            List<ObviBexer> valueSet = (List<ObviBexer>)dataArr[1];
            AutoResetEvent _syncEvent = (AutoResetEvent)dataArr[2];
            List<int> nullResult = (List<int>)dataArr[3];

            string GLProtocol = "";
            bool AddUnknownPrinters = Preferences.loadPreferences().AddUnknownPrinters;

            // Probes on sp.Port as a new ObviBexer carries it. Only FirmwareVersion is kept from
            // the probe; the Model it found is overwritten with GLSeries on the next line.
            ObviBexer sptt = getFirmwareVersion(sp.IpAddr, int.Parse(sp.Port));
            sp.FirmwareVersion = sptt.FirmwareVersion;

            sp.Model = ObviBexer.GLSeries;

            if ((sp.FirmwareVersion != null) && (!sp.FirmwareVersion.Equals("")))
            {
                lock (valueSet)
                {
                    valueSet.Add(sp);
                }
            }
            else
            {
                // The web page is fetched only when the TCP reply gave no version.
                // GLGetFirmwareWeb returns "" on any failure, so this branch never throws.
                sp.FirmwareVersion = GLGetFirmwareWeb(sp.IpAddr, out GLProtocol);

                if ((sp.FirmwareVersion != null) && (!sp.FirmwareVersion.Equals("")))
                {
                    lock (valueSet)
                    {
                        valueSet.Add(sp);
                    }
                }
                else
                {
                    if (AddUnknownPrinters)
                    {
                        lock (valueSet)
                        {
                            valueSet.Add(sp);
                        }
                    }
                }
            }

            lock (_syncEvent)
            {
                if (--nullResult[0] == 0)
                    _syncEvent.Set();
            }        
        }

        /// <summary>
        /// Fetches the printerCfg.html page from the printer's web server and takes the version
        /// from the first "Ver" match up to the next line feed, cut before a '(' that is not the
        /// first character. For example, "Ver.1.2.3 (build)\n" gives "1.2.3". protocol is filled
        /// from a "Comm. Protocol " line, but only when a version matched. An empty address or any
        /// failure gives "" for both.
        /// </summary>
        public static string GLGetFirmwareWeb(string IpAddr, out string protocol)
        {
            string result = "";
            protocol = "";
            if (!string.IsNullOrEmpty(IpAddr))
            {
                string data = "";

                try
                {
                    data = GetWebRequest("http://" + IpAddr + "/printerCfg.html");
                    // The '.' after "Ver" matches any single character, so a dot or a space both
                    // work there. The group stops at the first '\n', so a page with "\r\n" line
                    // ends leaves a trailing '\r', which Trim removes.
                    Match m = Regex.Match(data, @"Ver.([^\n]*)(?:\n)", RegexOptions.Singleline);
                    if (m.Success && m.Groups.Count > 1)
                    {
                        result = m.Groups[1].Value.Trim();
                        int index = result.IndexOf('(');
                        // The test is index > 0 and not >= 0 because the Substring keeps one
                        // character less than the index, dropping the space in the example. A '('
                        // at position 0 would give a length of -1, and Substring would throw.
                        if (index > 0)
                        {
                            result = result.Substring(0, index - 1).Trim();
                        }

                        m = Regex.Match(data, @"Comm. Protocol ([^\n]*)(?:\n)", RegexOptions.Singleline);
                        if (m.Success && m.Groups.Count > 1)
                        {
                            protocol = m.Groups[1].Value.Trim();
                        }
                    }
                }
                catch (Exception e)
                {
                    log.Error("Fail to get Web FW Version GL : " + e.Message);
                }
            }
            return result;
        }

        /*Discover TELRIVIA printers in the network*/
        public static List<ObviBexer> getDiscoverPrinter()
        {
            // Discovers printers through SolraTia.Discovery, whose results are strings joined by
            // the separator in _sep. Only entries that split into exactly four fields, with field
            // 2 starting "00-80-92", are probed. Unlike the other discovery methods, this one does
            // not consult Main.ExistingIPs.
            List<ObviBexer> valueSet = new List<ObviBexer>();
            List<int> nullResult = new List<int>(1);
            AutoResetEvent _syncEvent = new AutoResetEvent(false);
            // StartSocket runs before Discover. StopSocket runs after the wait, on both the result
            // and the no-result branch.
            SolraTia.Discovery.StartSocket();
            string seperator = SolraTia.Discovery._sep;

            string[] discResult = SolraTia.Discovery.Discover();

            if (discResult != null && discResult.Length > 0)
            {
                // Matching entries are counted in a separate first pass, before any worker starts.
                // If the count instead grew as each worker was queued, an early worker could take
                // it to zero and call Set before the rest were queued.
                nullResult.Add(0);

                for (int i = 0; i < discResult.Length; i++)
                {
                    // Going by the assignments below, the fields are name, type, MAC (already
                    // dash-separated) and IP.
                    string[] dataArr = SplitByString(discResult[i], seperator);
                    if (dataArr != null && dataArr.Length == 4)
                    {
                        if (dataArr[2].StartsWith("00-80-92")) // check MAC addr
                        {
                            nullResult[0]++;
                        }
                    }
                }

                for (int i = 0; i < discResult.Length; i++)
                {
                    string[] dataArrr = SplitByString(discResult[i], seperator);
                    if (dataArrr != null && dataArrr.Length == 4)
                    {
                        if (dataArrr[2].StartsWith("00-80-92")) // check MAC addr
                        {
                            ObviBexer sp = new ObviBexer();

                            sp.PsType = dataArrr[1].Trim(' ', '\0');
                            sp.PsName = dataArrr[0].Trim(' ', '\0');
                            sp.MacAddr = dataArrr[2];
                            sp.IpAddr = dataArrr[3];
                            sp.InterfaceType = "LAN INTERFACE";
                            //Get Printer Firmware
                            ThreadPool.QueueUserWorkItem(ThreadLanGetFirmware, new object[] { sp, valueSet, _syncEvent, nullResult });
                        }
                    }
                }
                _syncEvent.WaitOne();
            }
            else
            {
                log.Debug("SolraTia returns null");
            }

            SolraTia.Discovery.StopSocket();

            return valueSet;
        }

        /*Set command for PG printers */
        public static string setPGCommand(ObviBexer printer, String sbpl)
        {
            // Sends a command string on the printer's interface and returns a message for the
            // user. LAN uses the string itself; the other interfaces use a byte copy made by
            // String2ByteArray. For LPT and USB the reply is ignored and a fixed success text is
            // returned. A null printer or an unknown interface gives "".
            string result = "";
            if (printer != null)
            {
                // String2ByteArray converts each char with Convert.ToByte, so a char above 0xFF
                // throws OverflowException here, before any interface is chosen, even for LAN,
                // which does not use the copy.
                byte[] sbplBin = String2ByteArray(sbpl);

                if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    result = setLANPGCommand(printer, sbpl);
                }
                else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                {
                    result = setSerialPGCommand(printer, sbplBin);
                }
                else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                {
                    sendLPTSBPL(printer, sbplBin, false);
                    result = "Command sent successfully.";
                }
                else if (printer.InterfaceType.Equals("USB INTERFACE"))
                {
                    sendUSBSBPL(printer, sbplBin, false);
                    result = "Command sent successfully.";
                }
            }
            return result;
        }

        /*Set PG command to network printers */
        public static string setLANPGCommand(ObviBexer printer, string sbpl)
        {
            // Sends a string to a LAN printer over a TcpClient after a 120 ms ping, and reads no
            // reply. Errors are logged and turned into the failure message instead of being
            // thrown, so callers have to read the returned text to know the outcome.
            string result = "Operation completed successfully.";
            // Parsed before the try, so a Port that is not a number throws straight to the caller
            // instead of producing the failure message.
            int port = int.Parse(printer.Port);
            TcpClient client = null;
            try
            {
                Ping pingSender = new Ping();
                PingReply reply = pingSender.Send(printer.IpAddr, 120);

                // Only these two ping statuses stop the send. Any other status that is not Success
                // still goes on to connect.
                if (reply.Status == IPStatus.DestinationUnreachable ||
                                                        reply.Status == IPStatus.TimedOut)
                {
                    result = "IP address : " + printer.IpAddr + " unreachable.";
                }
                else
                {
                    client = new TcpClient();
                    client.Connect(printer.IpAddr, port);
                    Stream stream = client.GetStream();
                    stream.ReadTimeout = 100;
                    // Each char becomes two UTF-16 little-endian bytes, and only the even-index
                    // (low) bytes are kept, so each char is sent as its low 8 bits. "AB" encodes
                    // to 41 00 42 00 and goes out as 41 42. A char above 0xFF loses its high byte.
                    UnicodeEncoding uniCode = new UnicodeEncoding();
                    Byte[] b = uniCode.GetBytes(sbpl);

                    Byte[] sendBytes = new Byte[b.Length / 2];

                    // binarydata exists only for the debug log line. It holds the bytes as hex
                    // separated by spaces.
                    string binarydata = "";
                    int j = 0;
                    for (int i = 0; i < b.Length; i++, i++)
                    {
                        sendBytes[j] = b[i];
                        binarydata += Conversion.IntToHex(sendBytes[j], 1) + " ";
                        j++;
                    }

                    log.Debug("Raw PG Command is : " + binarydata);
                    stream.Write(sendBytes, 0, sendBytes.Length);
                    stream.Flush();
                }
            }
            catch (Exception ex)
            {
                result = "Failed to update the printer. Please check log file for more details";
                log.Debug("Error while sending PG command : " + ex);
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
            return result;
        }

        /*Set PG command to Serial printers */
        public static string setSerialPGCommand(ObviBexer printer, string sbpl)
        {
            // Writes the string through a new SerialComm opened from the printer's
            // SerialCommSetting, then closes it. On failure the error is logged and a new
            // Exception carrying only the generic text is thrown, so callers see neither the
            // original type nor its stack.
            string result = "Operation completed successfully.";

            try
            {
                SerialComm comm = new SerialComm();
                comm.init(printer.SerialCommSetting);
                comm.write(sbpl);
                comm.close();

            }
            catch (Exception ex)
            {
                result = "Failed to update the printer. Please check log file for more details";
                log.Debug("Error while sending PG command : " + ex); throw new Exception(result);
            }
            return result;
        }

        /*Set PG command to Serial printers */
        public static string setSerialPGCommand(ObviBexer printer, byte[] sbpl)
        {
            // Byte-array form of the serial write, with the same success text and the same
            // rethrow.
            string result = "Operation completed successfully.";

            try
            {
                SerialComm comm = new SerialComm();
                comm.init(printer.SerialCommSetting);
                comm.write(sbpl);
                comm.close();

            }
            catch (Exception ex)
            {
                result = "Failed to update the printer. Please check log file for more details";
                log.Debug("Error while sending PG command : " + ex); throw new Exception(result);
            }
            return result;
        }

        /// <summary>
        /// Passes the bytes to LPTAccess.WriteLPT on printer.Port and returns whatever it gives
        /// back; flag is forwarded unchanged. Any failure is logged in full and replaced by a plain
        /// Exception with a generic message.
        /// </summary>
        public static string[] sendLPTSBPL(ObviBexer printer, byte[] sbpl, bool flag)
        {
            string[] datastr = null;
            try
            {
                datastr = LPTAccess.WriteLPT(printer.Port, sbpl, flag);
            }
            catch (Exception ex)
            {
                string result = "Failed to update the printer. Please check log file for more details";
                log.Debug("Error while sending PG command : " + ex); throw new Exception(result);
            }
            return datastr;
        }


        /// <summary>
        /// Same as the byte form above, with a timeout passed through to WriteLPT.
        /// </summary>
        public static string[] sendLPTSBPL(ObviBexer printer, byte[] sbpl, bool flag, int timeout)
        {
            string[] datastr = null;
            try
            {
                datastr = LPTAccess.WriteLPT(printer.Port, sbpl, flag, timeout);
            }
            catch (Exception ex)
            {
                string result = "Failed to update the printer. Please check log file for more details";
                log.Debug("Error while sending PG command : " + ex); throw new Exception(result);
            }
            return datastr;
        }


        /// <summary>
        /// String form of the LPT write, with the same error handling.
        /// </summary>
        public static string[] sendLPTSBPL(ObviBexer printer, string sbpl, bool flag)
        {
            string[] datastr = null;
            try
            {
                datastr = LPTAccess.WriteLPT(printer.Port, sbpl, flag);
            }
            catch (Exception ex)
            {
                string result = "Failed to update the printer. Please check log file for more details";
                log.Debug("Error while sending PG command : " + ex); throw new Exception(result);
            }
            return datastr;
        }

        /// <summary>
        /// String form with a timeout passed through to WriteLPT.
        /// </summary>
        public static string[] sendLPTSBPL(ObviBexer printer, string sbpl, bool flag, int timeout)
        {
            string[] datastr = null;
            try
            {
                datastr = LPTAccess.WriteLPT(printer.Port, sbpl, flag, timeout);
            }
            catch (Exception ex)
            {
                string result = "Failed to update the printer. Please check log file for more details";
                log.Debug("Error while sending PG command : " + ex); throw new Exception(result);
            }
            return datastr;
        }

        /// <summary>
        /// Forwards to USBHelper.SendUSBCmd on printer.Port, with isDirect as the third argument,
        /// and returns the reply array as given. Failures become a plain Exception with the generic
        /// message.
        /// </summary>
        public static string[] sendUSBSBPL(ObviBexer printer, string sbpl, bool isDirect)
        {
            string[] datastr = null;
            try
            {
                datastr = USBHelper.SendUSBCmd(printer.Port, sbpl, isDirect);
            }
            catch (Exception ex)
            {
                string result = "Failed to update the printer. Please check log file for more details";
                log.Debug("Error while sending PG command : " + ex); throw new Exception(result);
            }
            return datastr;
        }

        /// <summary>
        /// String form with a timeout passed through to SendUSBCmd.
        /// </summary>
        public static string[] sendUSBSBPL(ObviBexer printer, string sbpl, bool flag, int timeout)
        {
            string[] datastr = null;
            try
            {
                datastr = USBHelper.SendUSBCmd(printer.Port, sbpl, flag, timeout);
            }
            catch (Exception ex)
            {
                string result = "Failed to update the printer. Please check log file for more details";
                log.Debug("Error while sending PG command : " + ex); throw new Exception(result);
            }
            return datastr;
        }

        /// <summary>
        /// Byte form without a timeout. setPGCommand and getENQStatus use it.
        /// </summary>
        public static string[] sendUSBSBPL(ObviBexer printer, byte[] sbpl, bool flag)
        {
            string[] datastr = null;
            try
            {
                datastr = USBHelper.SendUSBCmd(printer.Port, sbpl, flag);
            }
            catch (Exception ex)
            {
                string result = "Failed to update the printer. Please check log file for more details";
                log.Debug("Error while sending PG command : " + ex); throw new Exception(result);
            }
            return datastr;
        }

        /// <summary>
        /// The only USB overload that looks at the model: for CL4NXSeries it passes an extra 512 to
        /// SendUSBCmd.
        /// </summary>
        public static string[] sendUSBSBPL(ObviBexer printer, byte[] sbpl, bool flag, int timeout)
        {
            string[] datastr = null;
            try
            {
                if (printer.Model == ObviBexer.CL4NXSeries)
                {
                    datastr = USBHelper.SendUSBCmd(printer.Port, sbpl, flag, timeout, 512);
                }
                else
                {
                    datastr = USBHelper.SendUSBCmd(printer.Port, sbpl, flag, timeout);
                }
            }
            catch (Exception ex)
            {
                string result = "Failed to update the printer. Please check log file for more details";
                log.Debug("Error while sending PG command : " + ex); throw new Exception(result);
            }
            return datastr;
        }

        /* Sends an SBPL command to the printer and returns reply */
        public static string[] sendSerialSBPLCommand(ObviBexer printer, string sbpl, bool hasReply)
        {
            // Uses a default timeout of 2500 for the reply wait.
            return sendSerialSBPLCommand(printer, sbpl, hasReply, 2500);
        }

        /* Sends an SBPL command to the printer and returns reply */
        public static string[] sendSerialSBPLCommand(ObviBexer printer, string sbpl, bool hasReply, int timeout)
        {
            // Writes to a serial printer and, when hasReply is set, polls SerialComm.DataBuffer
            // for the answer. After the write it waits a fixed 1000 ms, polls every 50 ms until
            // DataBuffer is non-null or timeout ms have passed, then waits for its length to
            // settle. The timeout covers only the polling, so with the default 2500 the longest
            // wait before settling is about 3.5 s.
            string[] datastr = null;
            string result = "Operation completed successfully.";
            SerialComm comm = new SerialComm();
            try
            {
                comm.init(printer.SerialCommSetting);
                comm.write(sbpl);

                if (hasReply)
                {
                    // A timeout of zero or less means 1800000 ms, which is 30 minutes.
                    if (timeout <= 0)
                        timeout = 1800000;

                    System.Threading.Thread.Sleep(1000);

                    DateTime StartTimeTPP = DateTime.Now;   // Start TimeMout
                    while( comm.DataBuffer == null)
                    {
                        if ((DateTime.Now - StartTimeTPP).TotalMilliseconds > timeout)
                            break;
                        System.Threading.Thread.Sleep(50);
                    }

                    // Settle loop: the length is compared across 3 ms sleeps until two reads
                    // agree. Lengths of 10, 24 and 24 stop the loop after the third read. When the
                    // poll above timed out, DataBuffer is still null and null is returned.
                    if (comm.DataBuffer != null)
                    {
                        int pre;
                        do
                        {
                            pre = comm.DataBuffer.Length;
                            System.Threading.Thread.Sleep(3);
                        }
                        while (pre != comm.DataBuffer.Length);
                    }

                    datastr = comm.DataBuffer;
                }
                comm.close();
            }
            catch (Exception ex)
            {
                result = "Failed to write to the printer on serial port.";
                log.Debug("Error while sending serial command : " + ex);
                comm.close();
                // The original exception goes only to the debug log. Callers get the generic
                // serial failure text, after the port has been closed.
                throw new Exception(result);
            }
            return datastr;
        }

        /* Sends an SBPL command to the printer and returns reply */
        public static string[] sendSerialSBPLCommand(ObviBexer printer, byte[] sbpl, bool hasReply)
        {
            return sendSerialSBPLCommand(printer, sbpl, hasReply, 2500);
        }

        /* Sends an SBPL command to the printer and returns reply */
        public static string[] sendSerialSBPLCommand(ObviBexer printer, byte[] sbpl, bool hasReply, int timeout)
        {
            // Byte-array form of the serial exchange. It waits 500 ms instead of 1000 after the
            // write, and it returns DataBuffer as soon as it is non-null, without waiting for its
            // length to settle.
            string[] datastr = null;
            string result = "Operation completed successfully.";
            SerialComm comm = new SerialComm();
            try
            {
                comm.init(printer.SerialCommSetting);
                comm.write(sbpl);

                if (hasReply)
                {
                    if (timeout <= 0)
                        timeout = 1800000;

                    System.Threading.Thread.Sleep(500);

                    DateTime StartTimeTPP = DateTime.Now;   // Start TimeMout
                    while (comm.DataBuffer == null)
                    {
                        if ((DateTime.Now - StartTimeTPP).TotalMilliseconds > timeout)
                            break;
                        System.Threading.Thread.Sleep(50);
                    }
                    datastr = comm.DataBuffer;
                }
                comm.close();
            }
            catch (Exception ex)
            {
                result = "Failed to write to the printer on serial port.";
                log.Debug("Error while sending serial command : " + ex);
                comm.close();
                throw new Exception(result);
            }
            return datastr;
        }


        /* Generic command sender , use this for all commands */
        public static string[] GenericSendSBPL(ObviBexer printer, string cmd, bool flag)
        {
            return GenericSendSBPL(printer, cmd, flag, 2500);
        }

        /// <summary>
        /// Dispatches on printer.InterfaceType, which must be one of the four exact strings. Any
        /// other value, including different letter case, returns null just like an exchange with no
        /// reply. For LAN and serial, flag means a reply is expected; for LPT and USB it is
        /// forwarded as those helpers' own flag.
        /// </summary>
        public static string[] GenericSendSBPL(ObviBexer printer, string cmd, bool flag, int timeout)
        {
            if (printer.InterfaceType.Equals("LAN INTERFACE"))
            {
                return sendSBPL(printer, cmd, flag, timeout);
            }
            else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
            {
                return sendSerialSBPLCommand(printer, cmd, flag, timeout);
            }
            else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
            {
                return sendLPTSBPL(printer, cmd, flag, timeout);
            }
            else if (printer.InterfaceType.Equals("USB INTERFACE"))
            {
                return sendUSBSBPL(printer, cmd, flag, timeout);
            }

            return null;
        }
        public static string[] GenericSendSBPL(ObviBexer printer, byte[] cmd, bool flag)
        {
            return GenericSendSBPL(printer, cmd, flag, 2500);
        }

        /// <summary>
        /// Byte-array form of the same dispatch. Here a string command never goes through ASCII
        /// encoding on the LAN path.
        /// </summary>
        public static string[] GenericSendSBPL(ObviBexer printer, byte[] cmd, bool flag, int timeout)
        {
            if (printer.InterfaceType.Equals("LAN INTERFACE"))
            {
                return sendSBPL(printer, cmd, flag, timeout);
            }
            else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
            {
                return sendSerialSBPLCommand(printer, cmd, flag, timeout);
            }
            else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
            {
                return sendLPTSBPL(printer, cmd, flag, timeout);
            }
            else if (printer.InterfaceType.Equals("USB INTERFACE"))
            {
                return sendUSBSBPL(printer, cmd, flag, timeout);
            }

            return null;
        }


        /* Change a printer to USB Mode */
        public static bool ChangeUSBMode(ObviBexer printer)
        {
            // Builds ESC A, ESC DI0, ESC Z and sends it on the printer's interface without waiting
            // for a reply. This method and the four Change...Mode methods below differ only in the
            // digit after DI (0 to 4). The result is false only for a null printer; an unknown
            // InterfaceType sends nothing but still returns true.
            try
            {
                if (printer != null)
                {
                    string sbpl = CommandClass.ESC + "A";
                    sbpl += CommandClass.ESC + "DI0";
                    sbpl += CommandClass.ESC + "Z";

                    // For non-standard protocol printers the whole command is re-mapped.
                    if (!printer.StandardProtocol)
                        sbpl = SBPLNonStandConf(sbpl, printer);
                    // Of the five mode changes, only this one pings first. An unreachable or
                    // timed-out LAN printer raises the localized unreachable message instead of a
                    // connect attempt.
                    if (printer.InterfaceType.Equals("LAN INTERFACE"))
                    {
                        Ping pingSender = new Ping();
                        PingReply reply = pingSender.Send(printer.IpAddr, 120);

                        if (reply.Status != IPStatus.DestinationUnreachable &&
                            reply.Status != IPStatus.TimedOut)
                        {
                            sendSBPL(printer, sbpl, false);
                        }
                        else
                        {
                            throw new Exception(obviBex.Resources.MultiLanguage.LanguageStrings.SendFileHelper_IPAddrUnreachable);
                        }
                    }
                    else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                    {
                        sendSerialSBPLCommand(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                    {
                        sendLPTSBPL(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("USB INTERFACE"))
                    {
                        sendUSBSBPL(printer, sbpl, false);
                    }

                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                // The rethrow keeps only the message, so a SocketException or IOException reaches
                // the caller as a plain Exception.
                throw new Exception(e.Message);
            }

        }

        /* Change a printer to LAN/Serial Mode */
        public static bool ChangeLANSerialIEEEMode(ObviBexer printer)
        {
            // Same as ChangeUSBMode with DI1 and no ping. Whether a LAN printer is reachable is
            // left to sendSBPL's connect attempts, which return null rather than throw when they
            // all fail.
            try
            {
                if (printer != null)
                {
                    string sbpl = CommandClass.ESC + "A";
                    sbpl += CommandClass.ESC + "DI1";
                    sbpl += CommandClass.ESC + "Z";

                    if (!printer.StandardProtocol)
                        sbpl = SBPLNonStandConf(sbpl, printer);
                    if (printer.InterfaceType.Equals("LAN INTERFACE"))
                    {
                        sendSBPL(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                    {
                        sendSerialSBPLCommand(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                    {
                        sendLPTSBPL(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("USB INTERFACE"))
                    {
                        sendUSBSBPL(printer, sbpl, false);
                    }

                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /* Change a printer to Keypad Mode */
        public static bool ChangeKeypadMode(ObviBexer printer)
        {
            // The DI2 variant of the same sequence.
            try
            {
                if (printer != null)
                {
                    string sbpl = CommandClass.ESC + "A";
                    sbpl += CommandClass.ESC + "DI2";
                    sbpl += CommandClass.ESC + "Z";

                    if (!printer.StandardProtocol)
                        sbpl = SBPLNonStandConf(sbpl, printer);
                    if (printer.InterfaceType.Equals("LAN INTERFACE"))
                    {
                        sendSBPL(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                    {
                        sendSerialSBPLCommand(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                    {
                        sendLPTSBPL(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("USB INTERFACE"))
                    {
                        sendUSBSBPL(printer, sbpl, false);
                    }

                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /* Change a printer to Scanner-Keyboard Mode */
        public static bool ChangeScannerKeyboardMode(ObviBexer printer)
        {
            // The DI3 variant of the same sequence.
            try
            {
                if (printer != null)
                {
                    string sbpl = CommandClass.ESC + "A";
                    sbpl += CommandClass.ESC + "DI3";
                    sbpl += CommandClass.ESC + "Z";

                    if (!printer.StandardProtocol)
                        sbpl = SBPLNonStandConf(sbpl, printer);
                    if (printer.InterfaceType.Equals("LAN INTERFACE"))
                    {
                        sendSBPL(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                    {
                        sendSerialSBPLCommand(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                    {
                        sendLPTSBPL(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("USB INTERFACE"))
                    {
                        sendUSBSBPL(printer, sbpl, false);
                    }

                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /* Change a printer to Automatic Mode */
        public static bool ChangeAutoMode(ObviBexer printer)
        {
            // The DI4 variant of the same sequence.
            try
            {
                if (printer != null)
                {
                    string sbpl = CommandClass.ESC + "A";
                    sbpl += CommandClass.ESC + "DI4";
                    sbpl += CommandClass.ESC + "Z";

                    if (!printer.StandardProtocol)
                        sbpl = SBPLNonStandConf(sbpl, printer);
                    if (printer.InterfaceType.Equals("LAN INTERFACE"))
                    {
                        sendSBPL(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                    {
                        sendSerialSBPLCommand(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                    {
                        sendLPTSBPL(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("USB INTERFACE"))
                    {
                        sendUSBSBPL(printer, sbpl, false);
                    }

                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

        }

        /* Send test print to printer */
        /* for CT & TG */
        public static void sendTestPrintCT(int flag, ObviBexer printer)
        {
            // Sends ESC A, ESC TP,<flag>, ESC Z. There is a comma after TP, whereas the testPrint
            // helpers write TP and the flag with no separator: flag 1 gives "TP,1" here and "TP1"
            // there. A null printer or an unknown interface does nothing.
            try
            {
                if (printer != null)
                {
                    string sbpl = CommandClass.ESC + "A";
                    sbpl += CommandClass.ESC + "TP," + flag;
                    sbpl += CommandClass.ESC + "Z";

                    if (!printer.StandardProtocol)
                        sbpl = SBPLNonStandConf(sbpl, printer);
                    if (printer.InterfaceType.Equals("LAN INTERFACE"))
                    {
                        sendSBPL(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                    {
                        sendSerialSBPLCommand(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                    {
                        sendLPTSBPL(printer, sbpl, false);
                    }
                    else if (printer.InterfaceType.Equals("USB INTERFACE"))
                    {
                        sendUSBSBPL(printer, sbpl, false);
                    }

                }

            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /* Sends a test print command to the printer */
        public static void sendTestPrint(int flag, ObviBexer printer)
        {
            // Chooses the test-print helper by interface; each helper builds TP<flag> with no
            // comma. Exceptions are rethrown with only their message, and a null printer or
            // unknown interface does nothing.
            try
            {
                if (printer != null)
                {
                    if (printer.InterfaceType.Equals("LAN INTERFACE"))
                    {
                        testPrintLAN(printer, flag);
                    }
                    else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                    {
                        testPrintSerial(printer, flag);
                    }
                    else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                    {
                        testPrintLPT(printer, flag);
                    }
                    else if (printer.InterfaceType.Equals("USB INTERFACE"))
                    {
                        testPrintUSB(printer, flag);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /* Sends a test print command to the printer using SBPL */
        private static void testPrintSerial(ObviBexer printer, int flag)
        {
            // Opens its own SerialComm instead of going through sendSerialSBPLCommand, and waits
            // for no reply. The command is remapped for non-standard protocol printers before it
            // is written.
            try
            {
                Utils.SerialComm comm = new Utils.SerialComm();
                comm.init(printer.SerialCommSetting);

                string sbpl = CommandClass.ESC + "A";
                sbpl += CommandClass.ESC + "TP" + flag;
                sbpl += CommandClass.ESC + "Z";

                if (!printer.StandardProtocol)
                    sbpl = SBPLNonStandConf(sbpl, printer);
                comm.write(sbpl);
                comm.close();
            }
            catch (Exception e)
            {
                log.Debug("Failed to send test command with serial: " + e);
                throw new Exception(e.Message);
            }
        }

        /* Sends a test print command to LPT printer */
        private static void testPrintLPT(ObviBexer printer, int flag)
        {
            // Writes straight through LPTAccess.WriteLPT with no reply expected. Failures are
            // logged and rethrown with only their message.
            try
            {
                string sbpl = CommandClass.ESC + "A";
                sbpl += CommandClass.ESC + "TP" + flag;
                sbpl += CommandClass.ESC + "Z";

                if (!printer.StandardProtocol)
                    sbpl = SBPLNonStandConf(sbpl, printer);
                LPTAccess.WriteLPT(printer.Port, sbpl, false);

            }
            catch (Exception e)
            {
                log.Debug("Failed to send test command with serial: " + e);
                throw new Exception(e.Message);
            }
        }

        /* Sends a test command to USB printer */
        private static void testPrintUSB(ObviBexer printer, int flag)
        {
            // Goes through sendUSBSBPL, which already replaces errors with a generic message. The
            // rethrow here therefore carries that generic text.
            try
            {
                string sbpl = CommandClass.ESC + "A";
                sbpl += CommandClass.ESC + "TP" + flag;
                sbpl += CommandClass.ESC + "Z";

                if (!printer.StandardProtocol)
                    sbpl = SBPLNonStandConf(sbpl, printer);
                sendUSBSBPL(printer, sbpl, false);
            }
            catch (Exception e)
            {
                log.Debug("Failed to send test command with serial: " + e);
                throw new Exception(e.Message);
            }
        }

        /* Sends a test print command to the printer using SBPL */
        private static void testPrintLAN(ObviBexer printer, int flag)
        {
            // Uses its own TcpClient instead of sendSBPL, so printer.INFLock is not taken here.
            // The port is parsed before the try, so a Port that is not a number throws uncaught
            // and unlogged.
            int port = int.Parse(printer.Port);
            TcpClient client = null;
            try
            {
                Ping pingSender = new Ping();
                PingReply reply = pingSender.Send(printer.IpAddr, 120);

                if (reply.Status == IPStatus.DestinationUnreachable ||
                                                        reply.Status == IPStatus.TimedOut)
                {
                    throw new Exception("IP address unreachable.");
                }
                client = new TcpClient();
                client.Connect(printer.IpAddr, port);
                Stream stream = client.GetStream();
                stream.ReadTimeout = 100;

                string sbpl = CommandClass.ESC + "A";
                sbpl += CommandClass.ESC + "TP" + flag;
                sbpl += CommandClass.ESC + "Z";

                if (!printer.StandardProtocol)
                    sbpl = SBPLNonStandConf(sbpl, printer);
                // ASCIIEncoding turns any char above 0x7F into '?', so substitutes from
                // SBPLNonStandConf must be ASCII to arrive intact.
                ASCIIEncoding asen = new ASCIIEncoding();
                byte[] writebytes = asen.GetBytes(sbpl);

                stream.Write(writebytes, 0, writebytes.Length);
                stream.Flush();
            }
            catch (Exception e)
            {
                log.Debug("Failed to send test command with LAN: " + e);
                throw new Exception(e.Message);
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }


        /* Sends a test print command to the printer using SBPL */
        public static void testPrintCL4NX(ObviBexer printer, int flag)
        {
            // Same TP<flag> command, but sent through the shared helpers: LAN via sendSBPL, serial
            // via the string form of setSerialPGCommand, LPT via WriteLPT directly, and USB via
            // sendUSBSBPL. An unknown interface sends nothing.
            try
            {

                string sbpl = CommandClass.ESC + "A";
                sbpl += CommandClass.ESC + "TP" + flag.ToString();
                sbpl += CommandClass.ESC + "Z";

                if (!printer.StandardProtocol)
                    sbpl = SBPLNonStandConf(sbpl, printer);

                if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    sendSBPL(printer, sbpl, false);
                }
                else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                {
                    setSerialPGCommand(printer, sbpl);
                }
                else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                {
                    LPTAccess.WriteLPT(printer.Port, sbpl, false);
                }
                else if (printer.InterfaceType.Equals("USB INTERFACE"))
                {
                    sendUSBSBPL(printer, sbpl, false);
                }

            }
            catch (Exception e)
            {
                log.Debug("Failed to send test command for CL4NX: " + e);
                throw new Exception(e.Message);
            }
        }

        /* Sends an SBPL command to the printer and returns reply */
        public static string[] sendSBPL(ObviBexer printer, string sbpl, bool isDirect)
        {
            // String form with the default timeout of 2500. isDirect here becomes the hasReply
            // flag of the overloads below.
            return sendSBPL(printer, sbpl, isDirect, 2500);
        }

        public static string[] sendSBPL(ObviBexer printer, byte[] sbpl, bool hasReply)
        {
            return sendSBPL(printer, sbpl, hasReply, 2500);
        }

        /// <summary>
        /// Encodes to ASCII before sending, so chars above 0x7F go out as '?' (0x3F). Callers that
        /// need raw bytes above 0x7F must use the byte[] overload.
        /// </summary>
        public static string[] sendSBPL(ObviBexer printer, string sbpl, bool hasReply, int timeout)
        {
            byte[] wBytes = System.Text.Encoding.ASCII.GetBytes(sbpl);
            return sendSBPL(printer, wBytes, hasReply, timeout);
        }

        /* Sends an SBPL command to the printer and returns reply */
        public static string[] sendSBPL(ObviBexer printer, byte[] sbpl, bool hasReply, int timeout)
        {
            // Main LAN send path. It holds printer.INFLock for the whole exchange, connects,
            // sends, and when hasReply reads the reply into a 1 MiB buffer in 256-byte requests.
            // Failing to get the lock or to connect returns null without an error, as does a send
            // with no reply expected. A failure inside the receive becomes "No Reply from
            // printer".
            Socket sockobj = null;
            string[] result = null;
            bool locked = false;

            try
            {
                // Waits up to 2000 ms for the printer's lock. If another caller holds it longer,
                // this call gives up and returns null without sending anything.
                locked = printer.INFLock.WaitOne(2000, false);
                if (!locked)
                {
                    return result;
                }

                int port = int.Parse(printer.Port);  
            
                // The do-while runs the connect with retry at 3, 2, 1 and 0 in the test, so there
                // are at most four attempts, 12 ms apart, each passing 500 to EXsocket.Connect.
                int retry = 3;
                do
                {
                    sockobj = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    if (Utils.MyClassExtensions.EXsocket.Connect(sockobj, printer.IpAddr, port, 500))  
                        break;

                    Thread.Sleep(12);

                } while (retry-- > 0 && !sockobj.Connected);

                if( !sockobj.Connected)
                {
                    return result;
                }

                sockobj.SendTimeout = 500;
                // As on the serial port, a timeout of zero or less means 30 minutes.
                if (timeout <= 0)
                    timeout = 1800000;
                sockobj.ReceiveTimeout = timeout;

                retry = 3;
                int w = 0;
                do
                {
                    w = sockobj.Send(sbpl, SocketFlags.None);
                } while (retry-- > 0 && w != sbpl.Length);
                // If the byte count is still short after the last attempt, an exception naming the
                // printer address is thrown. The catch below passes its message on.
                if (w != sbpl.Length)
                {
                    throw new Exception("Fail to send data over TCP/IP to printer: " + printer.IpAddr);
                }

                if (!hasReply)
                {
                    return result;
                }

                // The buffer is 1 << 20 = 1,048,576 bytes. Reading stops when a call returns fewer
                // than 256 bytes, taken as the end of the reply, or when another 256 would not
                // fit. A 300-byte reply reads as 256 + 44. A reply of exactly 512 bytes makes a
                // third call for data that may never come, bounded by timeout.
                byte[] Byte512 = new byte[1 << 20];
                int rt = 0, trunk = 256, total = 0;

                do
                {
                    rt = Utils.MyClassExtensions.EXsocket.Receive(sockobj, Byte512, total, trunk, SocketFlags.None, timeout);    // Timeout measured internally to EXsocket

                    total += rt;
                    Thread.Sleep(3);

                }
                while (total + trunk <= Byte512.Length && rt == trunk);

                List<byte> datavalue = new List<byte>();
                Utils.MyClassExtensions.EXList.AddRange(datavalue, Byte512, total);

                byte[] datavalue2 = datavalue.ToArray();

                Utils.MyClassExtensions.EXbyte.GetBinaryString(datavalue2);

                // The array holds one hex string per received byte, so its length equals the byte
                // count.
                result = ByteAHexStringA(datavalue2);

            }
            catch (Exception e)
            {
                // Errors are sorted by the name of the method where the exception was thrown.
                // Anything thrown inside Receive becomes "No Reply from printer"; everything else
                // keeps its message but not its type.
                if (e.TargetSite.Name=="Receive")
                {
                    log.Debug("[" + printer.IpAddr + "] Failed to read reply: " + e);
                    throw new Exception("No Reply from printer");
                }
                else
                {
                    log.Debug("[" + printer.IpAddr + "] Failed to send SBPL command with LAN: " + e);
                    throw new Exception(e.Message);
                }
            }
            finally
            {
                if (sockobj != null)
                {
                    try
                    {
                        // Disconnect, Shutdown and Close are tried in that order. Any exception
                        // ends the cleanup and is swallowed, so cleanup cannot replace the error
                        // already thrown. The lock is released after the socket.
                        sockobj.Disconnect(false);
                        sockobj.Shutdown(SocketShutdown.Both);
                        sockobj.Close();
                    }
                    catch { }
                }
                // Released on every exit path once the lock has been taken.
                if (locked)
                    printer.INFLock.Set();
            }
            return result;
        }

        /// <summary>
        /// Sends bytes over a TcpClient with its own ping and read logic. Every model except CG2,
        /// CG4 and CZ4 is pinged first, and any status other than Success aborts. With hasReply,
        /// the read timeout is the given timeout, or 30 minutes when it is zero or less. Each byte
        /// read becomes one hex string.
        /// </summary>
        public static string[] sendSBPL_NotWorkForCl4Nx(ObviBexer printer, byte[] sbpl, bool hasReply, int timeout)
        {
            string[] result = null;
            int port = int.Parse(printer.Port);
            TcpClient client = null;
            int bufferSize = 1024;
            try
            {
                if (!printer.Model.Equals(ObviBexer.CG2Series) && !printer.Model.Equals(ObviBexer.CG4Series) && !printer.Model.Equals(ObviBexer.CZ4Series))
                {
                    Ping pingSender = new Ping();
                    PingReply reply = pingSender.Send(printer.IpAddr, 120);
                    if (reply.Status != IPStatus.Success)
                    {
                        throw new Exception("IP address unreachable.");
                    }
                }

                client = new TcpClient();
                client.Connect(printer.IpAddr, port);

                Stream stream = client.GetStream();


                stream.Write(sbpl, 0, sbpl.Length);
                stream.Flush();

                if (hasReply)
                {
                    if (timeout > 0)
                    {
                        stream.ReadTimeout = timeout;
                    }
                    else
                    {
                        stream.ReadTimeout = 1800000;
                    }

                    // read response 
                    int l = 0;
                    byte[] response = new byte[256];
                    List<byte> responsedata = new List<byte>();
                    l = stream.Read(response, 0, response.Length);
                    byte[] responseTemp = new byte[l];
                    Array.Copy(response, responseTemp, l);
                    responsedata.AddRange(responseTemp);
                    while (l == bufferSize)
                    {
                        response = new byte[bufferSize];
                        l = stream.Read(response, 0, response.Length);
                        responseTemp = new byte[l];
                        Array.Copy(response, responseTemp, l);
                        responsedata.AddRange(responseTemp);

                        System.Threading.Thread.Sleep(3);
                    }

                    responseTemp = responsedata.ToArray();
                    result = new string[responseTemp.Length];
                    for (int i = 0; i < responseTemp.Length; i++)
                    {
                        result[i] = Conversion.IntToHex(responseTemp[i], 1);
                    }
                }
            }
            catch (Exception e)
            {
                // As in sendSBPL, errors are sorted by the throwing method's name, here "Read",
                // and a read failure becomes "No Reply from printer".
                if (e.TargetSite.Name == "Read")
                {
                    log.Debug("[" + printer.IpAddr + "] Failed to read reply: " + e);
                    throw new Exception("No Reply from printer");
                }
                else
                {
                    log.Debug("[" + printer.IpAddr + "] Failed to send SBPL command with LAN: " + e);
                    throw new Exception(e.Message);
                }
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
            return result;
        }

        /* Sends an SBPL command to the printer and returns reply */
        public static string[] sendCL_DL_Cmd(ObviBexer printer, List<string> sbpl, bool hasReply, int timeout)
        {
            // Sends two ASCII strings, sbpl[0] and then sbpl[1], over one connection, pausing
            // timeout ms between them; the same timeout then serves as the read timeout. The list
            // must hold at least two items. Only DestinationUnreachable from the ping aborts.
            string[] result = null;
            int port = int.Parse(printer.Port);
            TcpClient client = null;

            try
            {
                Ping pingSender = new Ping();
                PingReply reply = pingSender.Send(printer.IpAddr, 120);

                if (reply.Status == IPStatus.DestinationUnreachable)
                {
                    throw new Exception("IP address unreachable.");
                }
                client = new TcpClient();

                client.Connect(printer.IpAddr, port);

                Stream stream = client.GetStream();
                ASCIIEncoding asen = new ASCIIEncoding();
                byte[] writebytes = asen.GetBytes(sbpl[0]);


                stream.Write(writebytes, 0, writebytes.Length);
                stream.Flush();
                // timeout is used as a sleep here, so 3000 pauses 3 s after the first part. A
                // negative value other than -1 makes Thread.Sleep throw.
                System.Threading.Thread.Sleep(timeout);
                writebytes = asen.GetBytes(sbpl[1]);

                stream.Write(writebytes, 0, writebytes.Length);
                stream.Flush();

                if (hasReply)
                {
                    if (timeout > 0)
                    {
                        stream.ReadTimeout = timeout;
                    }
                    // read response 
                    byte[] response = new byte[100];
                    int readcounter = 0;
                    // A single Read into 100 bytes: a longer reply is cut at 100, and a reply
                    // split across packets returns only its first part.
                    readcounter = stream.Read(response, 0, response.Length);
                    result = new string[readcounter];
                    for (int i = 0; i < readcounter; i++)
                    {
                        result[i] = Conversion.IntToHex(response[i], 1);
                    }
                }
            }
            catch (Exception e)
            {
                log.Debug("Failed to send CL Download Command command with LAN: " + e);
                throw new Exception(e.Message);
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
            return result;
        }

        /* Gets printer model and firmware for LAN printers */
        public static ObviBexer getObviBexerByLAN_MARK(ObviBexer printer)
        {
            // Identifies a LAN printer by sending a version query and reading until a reply of an
            // accepted length arrives, then hands the bytes to getObviBexer. An UNKNOWN result
            // raises "Unable to detect Printer". IOException and SocketException keep their types
            // but only their message or error code; other errors are wrapped with the full
            // exception text.
            int port = int.Parse(printer.Port);
            TcpClient client = null;

            // Set before the query, so that the follow-up queries made by getObviBexer and
            // getSOHReturnData go over LAN.
            printer.InterfaceType = "LAN INTERFACE";
            try
            {

                Ping pingSender = new Ping();
                PingReply reply = pingSender.Send(printer.IpAddr, 120);
                if (reply.Status == IPStatus.DestinationUnreachable)
                {
                    throw new Exception("IP address unreachable.");
                }

                string sCommand = CommandClass.ENQ + ((char)0x01) + "SB";

                if (printer.Model.Equals(ObviBexer.M84xxSESeries) ||
                    printer.Model.Equals(ObviBexer.M84PROSeries) ||
                    printer.Model.Equals(ObviBexer.CL6Series) ||
                    printer.Model.Equals(ObviBexer.CLSERIES) ||
                    printer.Model.Equals(ObviBexer.LMSeries) ||
                    printer.Model.Equals(ObviBexer.M59Series) ||
                    printer.Model.Equals(ObviBexer.LE8Series))
                {
                    sCommand = CommandClass.ENQ + ((char)0x01) + "SY";
                }

                // For this one network-card model string, one more 0x05 char is appended to the
                // query.
                if (printer.Model.Equals("SILEX Network Card"))
                {
                    sCommand += ((char)0x05);
                }
                ASCIIEncoding asen = new ASCIIEncoding();
                byte[] bytes = asen.GetBytes(sCommand);
                byte[] responseBytes = new byte[100];
                string[] datastr = null;
                int len = 0;

                bool keepReading = true;
                string d = "";
                client = new TcpClient();
                client.Connect(printer.IpAddr, port);
                Stream stream = client.GetStream();
                // Each Read waits at most 100 ms. A timeout there surfaces from the stream as an
                // IOException, which the IOException catch below rethrows.
                stream.ReadTimeout = 100;

                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();

                while (keepReading)
                {
                    len = stream.Read(responseBytes, 0, responseBytes.Length);
                    // The printer closed the connection: no more reply can come.
                    if (len == 0)
                        throw new IOException("The printer closed the connection.");
                    // Only a 1-byte reply or one of 33 to 63 bytes ends the loop; other lengths
                    // are dropped and reading goes on. With 1 byte, datastr holds a lone element.
                    if (len == 1 || ((len > 32) && (len < 64)))
                    {
                        keepReading = false;
                        datastr = new string[len];
                        d = "";
                        for (int i = 0; i < len; i++)
                        {
                            datastr[i] = Conversion.IntToHex(responseBytes[i], 1);
                            d += datastr[i] + " ";
                        }

                        // For a 33–63 byte reply, unless the model is M84xxSESeries, the last ETX
                        // must come at least 50 positions after the first STX; otherwise the reply
                        // is dropped and another read follows. With STX at 0 and ETX at 40, 40 <
                        // 50, so reading goes on.
                        if (len != 1)
                        {
                            if (!printer.Model.Equals(ObviBexer.M84xxSESeries))
                            {
                                int stx = getSTX(datastr);
                                int etx = getETX(datastr);
                                if (etx - stx < 50)
                                {
                                    keepReading = true;
                                }
                            }
                        }
                    }
                }

                log.Debug("first packet data from getObviBexerByLAN: " + d);

                // A lone STX means the data follows in a second packet, and the MB network-card
                // models are always read twice. Reading goes on until a packet longer than 24
                // bytes arrives, and that packet is appended to the first.
                if ((datastr.Length == 1 && datastr[0].Equals("02")) ||
                    (printer.Model != null && (printer.Model.Equals("MB Network Card") || printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I))))
                {
                    // Any failure while reading the second packet is swallowed, and the first
                    // reply alone is parsed.
                    try
                    {
                        log.Debug("reading 2nd packet now...");
                        bool gotSecondPacket = false;

                        int len2 = 0;
                        string[] stringdata2 = null;

                        while (!gotSecondPacket)
                        {
                            len2 = stream.Read(responseBytes, 0, 100);
                            if (len2 == 0)
                                throw new IOException("The printer closed the connection.");

                            stringdata2 = new string[len2];
                            string dd = "";
                            for (int i = 0; i < len2; i++)
                            {
                                d = Conversion.IntToHex(responseBytes[i], 1);
                                dd = dd + d + " ";
                                stringdata2[i] = d;
                            }
                            log.Debug("2nd packet is : " + dd);

                            if (len2 > 24)
                            {
                                gotSecondPacket = true;
                            }
                        }
                        // Joins the first reply and the second packet, for example a 1-element STX
                        // and a 40-byte packet into 41 elements with the STX first.
                        string[] datastr1and2 = new string[len + len2];
                        int counter = 0;
                        for (counter = 0; counter < len; counter++)
                        {
                            datastr1and2[counter] = datastr[counter];
                        }
                        int counter2 = len;
                        for (int counter1 = 0; counter1 < len2; counter1++)
                        {
                            datastr1and2[counter2++] = stringdata2[counter1];
                        }

                        datastr = datastr1and2;
                    }
                    catch (Exception) { }
                }
                // Closed and cleared before parsing, so the finally does not close it a second
                // time. Any follow-up query made by getObviBexer opens its own connection.
                client.Close();
                client = null;

                printer = getObviBexer(datastr, printer);

                if (printer.Model == ObviBexer.UNKNOWN)
                {
                    throw new Exception("Unable to detect Printer");
                }
            }
            catch (IOException ex)
            {
                throw new IOException(ex.Message);
            }
            catch (SocketException ex)
            {
                throw new SocketException(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                throw new Exception("Error while getObviBexerByLAN : " + ex);
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
            return printer;
        }

        /// <summary>
        /// Parses the text reply to a DC2 "PC" query. The pattern needs STX, digits and a comma,
        /// then "MODEL:" and the model line, one more line, and "MAIN FW Ver:" with the version.
        /// printerName gets the model text whatever it is, but the return value is CL4NXSeries only
        /// for text starting "CL4NX"; anything else, including no match, gives UNKNOWN.
        /// </summary>
        public static string GetNXModel(string datastr, out string printerName, out string fwversion)
        {
            // '.' matches '\r' but not '\n', so with "\r\n" line ends the captured model text
            // keeps its trailing '\r'.
            string pattern = @"\x02\d+,MODEL:(.+)[\r\n.]*.+[\r\n.]*MAIN\sFW\sVer:(.*)";
            string model = ObviBexer.UNKNOWN;
            printerName = model;
            fwversion = "";
            Match m = Regex.Match(datastr, pattern);
            if (m.Success && m.Groups.Count > 2)
            {
                string printer = m.Groups[1].Value;
                fwversion = m.Groups[2].Value;
                printerName = printer;
                if (printer.StartsWith("CL4NX"))
                {
                    model = ObviBexer.CL4NXSeries;
                }
            }
            return model;
        }

        /// <summary>
        /// Builds a new ObviBexer for the address and port and sends DC2 "PC" through sendSBPL with
        /// a 1500 timeout, so the exchange takes that new object's INFLock. Only replies longer
        /// than 1000 characters are parsed. Shorter ones, or any failure, return the printer with
        /// Model and FirmwareVersion as a new object has them.
        /// </summary>
        public static ObviBexer getFirmwareVersionDC2(string ipAddr, int port)
        {
            ObviBexer printer = new ObviBexer();
            printer.IpAddr = ipAddr;
            printer.Port = port.ToString();

            string sCommand = CommandClass.DC2 + "PC";

            try
            {

                // With sendSBPL, a null reply from a missed lock or failed connect makes
                // HexStringA2String throw; the catch below logs that as a failed check.
                string[] datastr = sendSBPL(printer, sCommand, true, 1500);
                string inData = HexStringA2String(datastr);
                if (inData.Length > 1000)
                {
                    string printername = "";
                    string fwversion = "";
                    printer.Model = GetNXModel(inData, out printername, out fwversion);
                    printer.FirmwareVersion = fwversion;
                }

            }
            catch (Exception)
            {
                log.Debug("[" + printer.IpAddr + "] Printer firmware version check failed.");
            }
            return printer;
        }

        /* Gets the firmware version of a LAN printer using the SY command */
        public static ObviBexer getFirmwareVersionSY(string ipAddress, int port)
        {
            // Connects with a 2000 ms read timeout, sends the query ending "SY" and reads up to
            // three times into 100 bytes, stopping once a read returns more than 36. Only the last
            // read is parsed by getFirmwareData. Errors are logged and leave FirmwareVersion as a
            // new ObviBexer has it; IpAddr and Port are not set on this object.
            ObviBexer printer = new ObviBexer();
            TcpClient client = null;
            try
            {
                client = new TcpClient();
                client.Connect(ipAddress, port);
                Stream stream = client.GetStream();
                stream.ReadTimeout = 2000;
                string sCommand = CommandClass.ENQ + ((char)0x01) + "SY";
                ASCIIEncoding asen = new ASCIIEncoding();
                Byte[] wBytes = asen.GetBytes(sCommand);
                // Bytes already waiting, left over from an earlier exchange, are read and thrown
                // away, so they do not end up in the reply parsed below.
                while (client.Available > 0)
                {
                    Byte[] temp = new Byte[client.Available];
                    stream.Read(temp, 0, temp.Length);
                }
                stream.Write(wBytes, 0, wBytes.Length);
                stream.Flush();

                Byte[] rBytes = new Byte[100];
                int retry = 3;
                int len = 0;
                // Each read refills the buffer from offset 0, so bytes from an earlier short read
                // are overwritten, and len belongs to the last read only.
                while (((retry--) > 0))
                {
                    len = stream.Read(rBytes, 0, 100);
                    if (len > 36)
                    {
                        break;
                    }
                }
                printer.FirmwareVersion = getFirmwareData(rBytes, len).Trim(' ', '\0');

            }
            catch (SocketException ex)
            {
                log.Error("[" + ipAddress + "] Socket exception while getting firmware version : " + ex);
            }
            catch (Exception ex)
            {
                log.Error("[" + ipAddress + "] Error while getting firmware verison : " + ex);
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }

            return printer;

        }

        private static string getFirmwareData(byte[] bb, int length)
        {
            string firmwareVersion = "";
            string[] data = null;
            if (bb != null)
            {
                data = new string[length];

                for (int i = 0; i < length; i++)
                {
                    data[i] = Conversion.IntToHex(bb[i], 1);
                }

                string fw = "";
                for (int i = 0; i < data.Length; i++)
                {
                    fw += Convert.ToChar(Conversion.HexToInt(data[i]));
                }

                if (fw != null)
                {
                    fw = fw.Replace("(", "");
                    fw = fw.Replace(")", "");
                }

                // The specific prefixes are searched before the bare "05.", because "05." would
                // also match inside "05.00." or "05.G0.". Each search runs over the whole text, so
                // the first prefix found anywhere wins.
                int index = fw.IndexOf("05.00.");

                if (index == -1)
                    index = fw.IndexOf("05.G0.");

                if (index == -1)
                    index = fw.IndexOf("26.");

                if (index == -1)
                    index = fw.IndexOf("33.");

                if (index == -1)
                    index = fw.IndexOf("05.");

                if (index == -1)
                {
                    firmwareVersion = "";
                }
                else
                {
                    // Fewer than 12 characters after the match make Substring throw
                    // ArgumentOutOfRangeException, which this method does not catch.
                    firmwareVersion = fw.Substring(index, 12);
                }

            }
            return firmwareVersion.Trim(' ', '\0');
        }

        /* Converts the printer reply data to the printer type */
        public static ObviBexer getObviBexer(string[] data, ObviBexer printer)
        {
            // Fills Model, FirmwareVersion and PsName from a version reply. A null, "" or UNKNOWN
            // model is first guessed from the firmware prefix, and an UNKNOWN guess returns at
            // once with PsName UNKNOWN. The model then picks the parser: GTVersionDict,
            // VersionDict with a per-model choice of field, or MBVersionDict. An empty PsName is
            // mostly filled with the model.
            if (printer.Model == null || printer.Model.Equals(ObviBexer.UNKNOWN) || printer.Model.Equals(""))
            {
                // The old model is passed along so that the guess can keep M59Series, or give the
                // old value back for prefixes it does not know.
                printer.Model = getGuessPrinterModel(data, printer.Model);

                if (printer.Model.Equals(ObviBexer.UNKNOWN))
                {
                    printer.PsName = ObviBexer.UNKNOWN;
                    return printer;
                }
            }

            // These models use the GT-style parser, and only its PrinterFirmwareVersion is kept.
            if (printer.Model.Equals(ObviBexer.GTSeries) ||
                    printer.Model.Equals(ObviBexer.GLSeries) ||
                        printer.Model.Equals(ObviBexer.S84Series) ||
                            printer.Model.Equals(ObviBexer.DR308e) ||
                                printer.Model.Equals(ObviBexer.TG3Series) ||
                                    printer.Model.Equals(ObviBexer.HR2Series) ||
                                        printer.Model.Equals(ObviBexer.S84EXSeries) ||
                                            printer.Model.Equals(ObviBexer.S86EXSeries))
            {
                GTVersionDict tmp = new GTVersionDict(data);
                printer.FirmwareVersion = tmp.PrinterFirmwareVersion;
                if (printer.PsName.Equals(""))
                {
                    printer.PsName = printer.Model;
                }
            }
            else if (printer.Model.Equals(ObviBexer.CL6Series) ||
                printer.Model.Equals(ObviBexer.CLSERIES) ||
                        printer.Model.Equals(ObviBexer.GZSeries) ||
                            printer.Model.Equals(ObviBexer.CTSeries) ||
                                    printer.Model.Equals("TELRIVIA Network Card") ||
                                        printer.Model.Equals("SILEX Network Card") ||
                                            printer.Model.Equals(ObviBexer.LMSeries) ||
                                                printer.Model.Equals(ObviBexer.OKIT400Series) ||
                                                    printer.Model.Equals(ObviBexer.OKIT410Series) ||
                                                        printer.Model.Equals(ObviBexer.M10ESeries) ||
                                                            printer.Model.Equals(ObviBexer.M84PROSeries) ||
                                                                printer.Model.Equals(ObviBexer.M84xxSESeries) ||
                                                                    printer.Model.Equals(ObviBexer.LTSeries) ||
                                                                        printer.Model.Equals(ObviBexer.CG2Series) ||
                                                                            printer.Model.Equals(ObviBexer.CG4Series) ||
                                                                                printer.Model.Equals(ObviBexer.D5Series) ||
                                                                                    printer.Model.Equals(ObviBexer.LE8Series) ||
                                                                                        printer.Model.Equals(ObviBexer.CL6PlusSeries) ||
                                                                                            printer.Model.Equals(ObviBexer.GY412) ||
                                                                                                printer.Model.Equals(ObviBexer.CZ4Series) ||
                                                                                                    printer.Model.Equals(ObviBexer.CW4Series) ||
                                                                                                        printer.Model.Equals(ObviBexer.M59Series))
            {
                // The listed models take the Os field as their version; every other model in this
                // group takes PrinterFirmware. The branches below may still overwrite this value.
                VersionDict tmp = new VersionDict(data);
                if (printer.Model.Equals(ObviBexer.CTSeries))
                {
                    printer.FirmwareVersion = tmp.Os;
                }
                else if (printer.Model.Equals(ObviBexer.OKIT400Series))
                {
                    printer.FirmwareVersion = tmp.Os;
                }
                else if (printer.Model.Equals(ObviBexer.OKIT410Series))
                {
                    printer.FirmwareVersion = tmp.Os;
                }
                else if (printer.Model.Equals(ObviBexer.D5Series))
                {
                    printer.FirmwareVersion = tmp.Os;
                }
                else if (printer.Model.Equals(ObviBexer.M84PROSeries))
                {
                    printer.FirmwareVersion = tmp.Os;
                }
                else if (printer.Model.Equals(ObviBexer.CW4Series))
                {
                    printer.FirmwareVersion = tmp.Os;
                }
                else
                {
                    printer.FirmwareVersion = tmp.PrinterFirmware;
                }

                // For these five models the version is read again through getSOHReturnData, which
                // may send a new query on the printer's own interface. Its result replaces the
                // VersionDict value only when non-empty. All four interface branches make the same
                // call, so any other InterfaceType skips the second read.
                if (printer.Model.Equals(ObviBexer.CLSERIES) ||
                    printer.Model.Equals(ObviBexer.LMSeries) ||
                        printer.Model.Equals(ObviBexer.GZSeries) ||
                            printer.Model.Equals(ObviBexer.LE8Series) ||
                                printer.Model.Equals(ObviBexer.M59Series))

                {
                    ObviBexer tempPrinter = null;
                    if (printer.InterfaceType.Equals("LAN INTERFACE"))
                    {
                        tempPrinter = getSOHReturnData(printer, data);
                    }
                    else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                    {
                        tempPrinter = getSOHReturnData(printer, data);
                    }
                    else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                    {
                        tempPrinter = getSOHReturnData(printer, data);
                    }
                    else if (printer.InterfaceType.Equals("USB INTERFACE"))
                    {
                        tempPrinter = getSOHReturnData(printer, data);
                    }

                    if (tempPrinter != null && tempPrinter.FirmwareVersion != null && !tempPrinter.FirmwareVersion.Equals(""))
                    {
                        printer.FirmwareVersion = tempPrinter.FirmwareVersion;
                    }
                    if (printer.PsName.Equals(""))
                    {
                        printer.PsName = printer.Model;
                    }
                }
                else if (printer.Model.Equals(ObviBexer.CL6PlusSeries) || printer.Model.Equals(ObviBexer.GY412))
                {
                    if (printer.PsName.Equals(""))
                    {
                        printer.PsName = printer.Model;
                    }
                    printer.FirmwareVersion = tmp.Os;
                }
                else if (printer.Model.Equals(ObviBexer.M84xxSESeries))
                {
                    // M84xxSESeries takes the text between the first '(' and the first ')' of the
                    // whole decoded reply; see getFirmwareVersionfromSY.
                    printer.FirmwareVersion = getFirmwareVersionfromSY(data);
                    if (printer.PsName.Equals(""))
                    {
                        printer.PsName = printer.Model;
                    }
                }
                else if (printer.Model.Equals(ObviBexer.M10ESeries))
                {
                    if (printer.PsName.Equals(""))
                    {
                        printer.PsName = printer.Model;
                    }
                }
                else
                {
                    // The remaining models in this group are settled by Os prefix, and most
                    // matches set FirmwareVersion to Os followed by PrinterFirmware: Os "25.00"
                    // and PrinterFirmware "A" give "25.00A". An Os matching none of the tests
                    // makes PsName the model even when a name was already set.
                    if (tmp.Os.StartsWith("25")
                            || tmp.Os.StartsWith("32")
                                || tmp.Os.StartsWith("39")
                                    || tmp.Os.StartsWith("60")
                                        || tmp.Os.StartsWith("58"))
                    {
                        if (printer.PsName.Equals(""))
                        {
                            printer.PsName = printer.Model;
                        }
                        printer.FirmwareVersion = tmp.Os + tmp.PrinterFirmware;
                    }
                    else if (tmp.Os.StartsWith("15") && !tmp.Os.StartsWith("15.00"))
                    {
                        if (printer.PsName.Equals(""))
                        {
                            printer.PsName = printer.Model;
                        }
                        printer.FirmwareVersion = tmp.Os + tmp.PrinterFirmware;
                    }
                    else if (tmp.Os.StartsWith("15"))
                    {
                        if (printer.PsName.Equals(""))
                        {
                            printer.PsName = printer.Model;
                        }
                        printer.FirmwareVersion = tmp.Os + tmp.PrinterFirmware;
                    }
                    else if (tmp.Os.StartsWith("15"))
                    {
                        if (printer.PsName.Equals(""))
                        {
                            printer.PsName = printer.Model;
                        }
                        printer.FirmwareVersion = tmp.Os + tmp.PrinterFirmware;
                    }
                    else if (tmp.Os.Contains("05.A4") || tmp.Os.Contains("18"))
                    {
                        if (printer.PsName.Equals(""))
                        {
                            printer.PsName = printer.Model;
                        }
                        printer.FirmwareVersion = tmp.Os.Replace("(","") + tmp.PrinterFirmware.Replace(")","");
                    }
                    else if (tmp.Os.StartsWith("1Y"))
                    {
                        if (printer.PsName.Equals(""))
                        {
                            printer.PsName = printer.Model;
                        }
                    }
                    else if (tmp.Os.StartsWith("1YG"))
                    {
                        if (printer.PsName.Equals(""))
                        {
                            printer.PsName = printer.Model;
                        }
                    }
                    else
                    {
                        printer.PsName = printer.Model;
                    }
                }
            }
            else if (printer.Model.Equals(ObviBexer.GLSeries) || printer.Model.Equals(ObviBexer.GLSeries))
            {
                GTVersionDict tmp = new GTVersionDict(data);
                printer.FirmwareVersion = tmp.PrinterFirmwareVersion;
                printer.Model = ObviBexer.GTSeries;
                if (printer.PsName.Equals(""))
                {
                    printer.PsName = ObviBexer.GTSeries;
                }

            }
            else if (printer.Model.Equals(ObviBexer.HR2Series))
            {
                GTVersionDict tmp = new GTVersionDict(data);
                printer.FirmwareVersion = tmp.PrinterFirmwareVersion;
                printer.Model = ObviBexer.HR2Series;
                if (printer.PsName.Equals(""))
                {
                    printer.PsName = ObviBexer.HR2Series;
                }

            }
            else if (printer.Model.Equals(ObviBexer.MB200I) ||
                        printer.Model.Equals(ObviBexer.MB400I) ||
                            printer.Model.Equals("MB Network Card"))
            {
                // MBVersionDict supplies the version. Prefix "16" makes the model MB200I and "27"
                // makes it MB400I, which replaces a generic network-card model string with the
                // specific constant. Any other prefix leaves Model as it was.
                MBVersionDict tmp = new MBVersionDict(data);
                printer.FirmwareVersion = tmp.PrinterFirmware;
                if (tmp.PrinterFirmware.StartsWith("16"))
                {
                    if (printer.PsName.Equals(""))
                    {
                        printer.PsName = ObviBexer.MB200I;
                    }
                    printer.Model = ObviBexer.MB200I;
                }
                else if (tmp.PrinterFirmware.StartsWith("27"))
                {
                    printer.Model = ObviBexer.MB400I;
                    if (printer.PsName.Equals(""))
                    {
                        printer.PsName = ObviBexer.MB400I;
                    }
                }
            }
            printer.FirmwareVersion = printer.FirmwareVersion.TrimEnd(' ', '\0');
            return printer;
        }

        /* Guesses the printer model from the firmware prefix
         * found after the STX in the return data.
         */
        private static string getGuessPrinterModel(string[] data, string myModel)
        {
            // Decodes everything after the first STX, drops parentheses and outer spaces and NULs,
            // and maps the leading characters to a model constant. A trailing ETX is still present
            // but does not affect the StartsWith tests. With no STX the result is "". Tests run in
            // the order written, so "<STX>(26.01.00)<ETX>" becomes "26.01.00" plus ETX and maps to
            // LMSeries.
            string modelType = "";
            try
            {
                string dataStr = "";
                int stx = getSTX(data);
                int etx = getETX(data);
                if (stx != -1)
                {
                    for (int i = stx + 1; i < data.Length; i++)
                    {
                        dataStr += Convert.ToChar(Conversion.HexToInt(data[i]));
                    }
                    dataStr = dataStr.Replace("(", "").Trim();
                    dataStr = dataStr.Replace(")", "").Trim(' ', '\0');
                    // Order matters where prefixes overlap: "05.A4"/"1YA" and "05.G0"/"1YG" are
                    // tested before "05.00"/"1Y", and "61.0" is kept out of the plain "61" test.
                    if (dataStr.StartsWith("26") || dataStr.StartsWith("33"))
                    {
                        modelType = ObviBexer.LMSeries;
                    }
                    else if (dataStr.StartsWith("32"))
                    {
                        modelType = ObviBexer.CG2Series;
                    }
                    else if (dataStr.StartsWith("39"))
                    {
                        modelType = ObviBexer.CG4Series;
                    }
                    else if (dataStr.StartsWith("15"))
                    {
                        modelType = ObviBexer.D5Series;
                    }
                    else if (dataStr.StartsWith("25"))
                    {
                        modelType = ObviBexer.CTSeries;
                    }
                    else if (dataStr.StartsWith("58"))
                    {
                        modelType = ObviBexer.CW4Series;
                    }
                    else if (dataStr.StartsWith("05.A4") || dataStr.StartsWith("1YA"))
                    {
                        modelType = ObviBexer.M84xxSESeries;

                    }
                    else if (dataStr.StartsWith("05.G0") || dataStr.StartsWith("1YG"))
                    {
                        modelType = ObviBexer.GZSeries;
                    }
                    else if (dataStr.StartsWith("05.00") || dataStr.StartsWith("1Y"))
                    {
                        // "05.00" and other "1Y" text map to CLSERIES, unless the caller's model
                        // was M59Series, which is kept.
                        if (myModel.Equals(ObviBexer.M59Series))
                        {
                            modelType = ObviBexer.M59Series;
                        }
                        else
                        {
                            modelType = ObviBexer.CLSERIES;
                        }
                    }
                    else if (dataStr.StartsWith("18"))
                    {
                        modelType = ObviBexer.LTSeries;
                    }
                    else if (dataStr.StartsWith("17") && !dataStr.Contains("ex"))
                    {
                        modelType = ObviBexer.S84Series;
                    }
                    else if (dataStr.StartsWith("61") && !dataStr.StartsWith("61.0"))
                    {
                        modelType = ObviBexer.S84EXSeries;
                    }
                    else if (dataStr.StartsWith("61.0"))
                    {
                        modelType = ObviBexer.S86EXSeries;
                    }
                    else if (dataStr.StartsWith("34"))
                    {
                        modelType = ObviBexer.TG3Series;
                    }
                    else if (dataStr.StartsWith("13"))
                    {
                        modelType = ObviBexer.GTSeries;
                    }
                    else if (dataStr.StartsWith("11"))
                    {
                        modelType = ObviBexer.M84PROSeries;
                    }
                    else if (dataStr.StartsWith("10"))
                    {
                        modelType = ObviBexer.M10ESeries;
                    }
                    else if (dataStr.StartsWith("07"))
                    {
                        modelType = ObviBexer.XLSeries;
                    }
                    else if (dataStr.StartsWith("16"))
                    {
                        modelType = ObviBexer.MB200I;
                    }
                    else if (dataStr.StartsWith("27"))
                    {
                        modelType = ObviBexer.MB400I;
                    }
                    else if (dataStr.StartsWith("28"))
                    {
                        modelType = ObviBexer.GLSeries;
                    }
                    else if (dataStr.StartsWith("30"))
                    {
                        modelType = ObviBexer.DR308e;
                    }
                    else if (dataStr.StartsWith("60"))
                    {
                        modelType = ObviBexer.CZ4Series;
                    }
                    else if (dataStr.StartsWith("41"))
                    {
                        modelType = ObviBexer.HR2Series;
                    }
                    else
                    {
                        // getObviBexer calls this only with a null, "" or UNKNOWN model, so an
                        // unknown prefix gives that same empty or UNKNOWN value back.
                        modelType = myModel;
                    }
                }
            }
            catch (Exception e)
            {
                log.Debug("Exception in getGuessPrinterModel : " + e);
            }
            return modelType;
        }

        /*Recieves the reply data and reads the number of characters and returns the count*/
        public static int getDataLengthSTXETX(string[] input)
        {
            // Counts the elements strictly between the first STX and the last ETX: STX at 0 and
            // ETX at 11 give 10. Either marker missing gives -1. An ETX before the STX gives a
            // negative count, such as -4 for STX 5 and ETX 2.
            int stx = getSTX(input);
            int etx = getETX(input);
            if (stx != -1 && etx != -1)
            {
                return etx - stx - 1;
            }
            return -1;
        }

        /*Get the count for the ETX*/
        public static int getETX(string[] input)
        {
            // Searches from the end, so the last "03" is found. Elements are compared as exact
            // strings, so "3" or "0x03" would not match. Unlike getSTX, a null array throws.
            int j = -1;
            string s = "03"; //ETX
            for (int i = input.Length - 1; i >= 0; i--)
            {
                if (s.Equals(input[i]))
                {
                    j = i;
                    break;
                }
            }
            return j;
        }

        /*Get the count for the last STX*/
        public static int getLastSTX(string[] input)
        {
            // Backward search for the last "02". A null array throws.
            int j = -1;
            string s = "02"; //STX
            for (int i = input.Length - 1; i >= 0; i--)
            {
                if (s.Equals(input[i]))
                {
                    j = i;
                    break;
                }
            }
            return j;
        }

        /*Get the count for STX*/
        public static int getSTX(string[] input)
        {
            // Forward search for the first "02". Null input or no match gives -1.
            int j = -1;
            string s = "02"; //STX
            if (input != null)
            {
                for (int i = 0; i < input.Length; i++)
                {
                    if (s.Equals(input[i]))
                    {
                        j = i;
                        break;
                    }
                }
            }
            return j;
        }


        /// <summary>
        /// Same forward search, with the marker text supplied by the caller.
        /// </summary>
        public static int getSTX(string[] input, string STX)
        {
            int j = -1;
            if (input != null)
            {
                for (int i = 0; i < input.Length; i++)
                {
                    if (STX.Equals(input[i]))
                    {
                        j = i;
                        break;
                    }
                }
            }
            return j;
        }

        /* Checks if the file is a package or is framed by STX and ETX */
        public static bool checkSTXETX(string file)
        {
            // Reads the file as text and accepts it if it starts with "PKG", or if its first and
            // last chars encode to bytes 2 and 3 under Encoding.Default. A file shorter than three
            // chars makes Substring throw, which the catch turns into false, as it does for a
            // missing or unreadable file.
            try
            {
                string content = File.ReadAllText(file);
                string first = content.Substring(0, 1);
                string header = content.Substring(0, 3);
                string last = content.Substring(content.Length - 1, 1);
                byte firstByte = Encoding.Default.GetBytes(first)[0];
                byte lastByte = Encoding.Default.GetBytes(last)[0];
                if (header.Equals("PKG"))
                {
                    return true;
                }
                if (firstByte == 2 && lastByte == 3)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }


        /* Sends an SOH$STX$ETX command to the printer and returns reply */
        public static ObviBexer getFirmwareVersion(string ipAddress, int port)
        {
            // Probes a LAN printer directly, with no ping and no INFLock. It sends the query
            // ending "SB", reads until one read exceeds 36 bytes (three reads at most), and hands
            // the hex array to the address-based getSOHReturnData. A connect or read failure
            // leaves responseArray null and returns an UNKNOWN printer carrying the address and
            // port.
            ObviBexer printer = new ObviBexer();
            TcpClient client = null;
            string[] responseArray = null;
            try
            {
                client = new TcpClient();
                client.Connect(ipAddress, port);
                Stream stream = client.GetStream();
                stream.ReadTimeout = 1000;

                string sCommand = CommandClass.ENQ + ((char)0x01) + "SB";

                ASCIIEncoding asen = new ASCIIEncoding();
                byte[] writebytes = asen.GetBytes(sCommand);
                // Bytes already waiting are read and discarded before the query, so a stale reply
                // is not taken for this one.
                while (client.Available > 0)
                {
                    byte[] temp = new byte[client.Available];
                    stream.Read(temp, 0, temp.Length);
                }

                stream.Write(writebytes, 0, writebytes.Length);
                stream.Flush();

                byte[] response = new byte[100];
                int retry = 3;
                int counter = 0;
                // retry-- > 0 lets the body run for retry values 3, 2 and 1, so there are three
                // reads at most. Each refills the buffer from offset 0, and counter keeps only the
                // last length.
                while (((retry--) > 0))
                {
                    counter = stream.Read(response, 0, 100);
                    if (counter > 36)
                    {
                        break;
                    }
                }

                responseArray = new string[counter];
                string l = "";
                for (int i = 0; i < counter; i++)
                {
                    responseArray[i] = Conversion.IntToHex(response[i], 1);
                    l = l + responseArray[i] + " ";
                }
            }
            catch (SocketException ex)
            {
                log.Error("Socket exception while getting firmware version : " + ex);
            }
            catch (Exception ex)
            {
                log.Debug("Error while getting firmware verison : " + ex);
            }
            finally
            {
                if (client != null)
                {
                    if (client.Connected)
                    {
                        client.Client.Close();
                    }
                    client.Close();
                }
            }
            // Parsing happens after the socket is closed. This part lies outside the try, so
            // exceptions from it reach the caller, where ThreadLanGetFirmware logs them and drops
            // the printer.
            if (responseArray != null)
            {
                printer = getSOHReturnData(ipAddress, port, responseArray);
                // A first version with no '.' is taken as unusable, and a second query ending "SY"
                // follows. The SY reply's prefixes are tested first. The 1YG/1YA/61/1E/1Y tests
                // look at the first reply's text and keep its first 12 characters, so a shorter
                // text makes Substring throw.
                if (!printer.FirmwareVersion.Contains(".")) //try second set of command
                {
                    string ver = printer.FirmwareVersion;
                    ObviBexer printert = getFirmwareVersionSY(ipAddress, port);

                    if (printert.FirmwareVersion.StartsWith("26") || printert.FirmwareVersion.StartsWith("33"))
                    {
                        printer.Model = ObviBexer.LMSeries;
                    }
                    else if (printert.FirmwareVersion.StartsWith("05.G0"))
                    {
                        printer.Model = ObviBexer.GZSeries;
                    }
                    else if (printert.FirmwareVersion.StartsWith("05.A4"))
                    {
                        printer.Model = ObviBexer.M84xxSESeries;
                    }
                    else if (printert.FirmwareVersion.StartsWith("05.00"))
                    {
                        printer.Model = ObviBexer.CLSERIES;
                    }
                    else if (ver.StartsWith("1YG"))
                    {
                        printer.Model = ObviBexer.GZSeries;
                        printer.FirmwareVersion = ver.Substring(0, 12).Trim();
                    }
                    else if (ver.StartsWith("1YA"))
                    {
                        printer.Model = ObviBexer.M84xxSESeries;
                        printer.FirmwareVersion = ver.Substring(0, 12).Trim();
                    }
                    else if (ver.StartsWith("61") && !ver.StartsWith("61.0"))
                    {
                        printer.Model = ObviBexer.S84EXSeries;
                        printer.FirmwareVersion = ver.Substring(0, 12).Trim();
                    }
                    else if (ver.StartsWith("61.0"))
                    {
                        printer.Model = ObviBexer.S86EXSeries;
                        printer.FirmwareVersion = ver.Substring(0, 12).Trim();
                    }
                    else if (ver.StartsWith("1E") || ver.StartsWith("1Y"))
                    {
                        printer.Model = ObviBexer.CLSERIES;
                        printer.FirmwareVersion = ver.Substring(0, 12).Trim();
                    }
                    else
                    {
                        string fwver = "";
                        for (int i = 0; i < responseArray.Length; i++)
                        {
                            fwver += Convert.ToChar(Conversion.HexToInt(responseArray[i]));
                        }
                        printer.Model = ObviBexer.UNKNOWN;
                        printer.FirmwareVersion = "";
                    }
                }
            }
            else
            {
                log.Debug("[" + ipAddress + "] return null data");
                printer.Model = ObviBexer.UNKNOWN;
                printer.IpAddr = ipAddress;
                printer.Port = port.ToString();
            }

            return printer;
        }

        /// <summary>
        /// AsyncCallback for a TcpClient.BeginConnect whose state object is the client itself. It
        /// completes the connect when the client still has a socket, and swallows any error from
        /// EndConnect.
        /// </summary>
        public static void ConnectCallback(IAsyncResult ar)
        {
            TcpClient client = ar.AsyncState as TcpClient;
            try
            {
                if (client != null)
                {
                    if (client.Client != null)
                    {
                        client.EndConnect(ar);
                    }
                }
            }
            catch
            {
            }
        }

        public static StatusRequestDict getENQStatusNewMethod(ObviBexer printer)
        {
            // Chooses the status method by MAC prefix. "00-08-96" addresses use SNMP, and
            // "00-80-92" addresses whose model does not start with "MB" use UDP; both of these
            // return only a Status value. Everything else goes through the ENQ exchange in
            // getENQStatus. The MAC must be in the dash form the discovery methods store.
            StatusRequestDict vs = null;
            string MacAddress = printer.MacAddr;
            string IpAddress = printer.IpAddr;
            if (MacAddress.StartsWith("00-08-96"))
            {
                vs = new StatusRequestDict();
                vs.Status = PrinterStatusChk.SNMPStatusCheck(printer.IpAddr);
            }
            else if (MacAddress.StartsWith("00-80-92") && !printer.Model.StartsWith("MB"))
            {
                vs = new StatusRequestDict();
                vs.Status = PrinterStatusChk.UDPStatusCheck(printer.IpAddr);
            }
            else
            {
                return getENQStatus(printer);
            }
            return vs;
        }

        public static string GetStatusTypeByENQ(ObviBexer printer)
        {
            // Works out which status format a LAN printer uses by sending ENQ05Cmd and measuring
            // the reply: more than 26 bytes means "Status4", anything else "Status5". A failed 500
            // ms ping, a socket error (logged as a warning) or a short reply all give "Status5". A
            // 30-byte reply gives "Status4" and a 12-byte reply "Status5".
            string MyStatusType = "Status5";

            Socket sockobj = null;
            int portNumber = int.Parse(printer.Port);

            try
            {
                Ping pingSender = new Ping();
                PingReply reply = pingSender.Send(printer.IpAddr, 500);

                if (reply.Status == IPStatus.Success) 
                {
                    byte[] Status05 = System.Text.Encoding.ASCII.GetBytes(ENQ05Cmd);
                    byte[] Robytes = new byte[128];

                    sockobj = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // ReceiveTimeout bounds the Receive below at 2500 ms. A timeout there throws
                    // SocketException and lands in the warning branch, leaving the default.
                    sockobj.ReceiveTimeout = 2500;
                    sockobj.Connect(printer.IpAddr, portNumber);    // this will block if printer is having PrintEnd install fault and yet no timeout

                    sockobj.Send(Status05);
                    // A single Receive into 128 bytes, so a reply split across packets is measured
                    // by its first part only.
                    int w = sockobj.Receive(Robytes);
                    sockobj.Close();
                    sockobj = null;
                    // setting status type according received data
                    int status5MaxLength = 26;
                    if (w > status5MaxLength)
                    {
                        MyStatusType = "Status4";
                    }
                    else
                    {
                        MyStatusType = "Status5";
                    }
                }
                else
                {
                    MyStatusType = "Status5";
                }
            }
            catch (SocketException)
            {
                log.Warn("GetStatusTypeByENQ Socket Exception for " + printer.IpAddr);

            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                if (sockobj != null)
                {
                    sockobj.Close();
                    sockobj = null;
                }
            }

            return MyStatusType;
        }

        /* Gets ENQ status for the printer */
        public static StatusRequestDict getENQStatus(ObviBexer printer)
        {
            // Sends a status query over USB or LAN and parses the reply into the StatusRequestDict
            // subtype that fits the model. The query defaults to ENQ05Cmd, is shortened to ENQ
            // plus 0x05 for CW4Series and CL4NXSeries, and is rebuilt from StatusType for the
            // S84EX and S86EX models. A model that matches no parsing branch returns null.
            StatusRequestDict status = null;
            Socket sockobj = null;
            // The model's own query; the shared ENQ05Cmd stays as it is for other printers.
            string enqCmd = ENQ05Cmd;
            try
            {
                if (printer.Model.Equals(ObviBexer.CW4Series) ||
                        printer.Model.Equals(ObviBexer.CL4NXSeries) )
                {
                    enqCmd = CommandClass.ENQ + ((char)0x05);
                }

                if (printer.Model.Equals(ObviBexer.S84EXSeries) ||
                    printer.Model.Equals(ObviBexer.S86EXSeries))
                {
                    if (printer.StatusType.Equals("Status5"))
                    {
                        // For "Status5" the long query is rebuilt with the printer's substitutes
                        // for STX, 0x05 and ETX; any other StatusType gets the short ENQ + 0x05
                        // form. The leading ENQ is never remapped. ChangeCharSBPLNonStd returns
                        // the char unchanged for standard-protocol printers.
                        enqCmd = CommandClass.ENQ + ChangeCharSBPLNonStd((char)0x02, printer) + (char)0x01 +
                            ChangeCharSBPLNonStd((char)0x05, printer) + "00000" + ChangeCharSBPLNonStd((char)0x03, printer);
                    }
                    else
                    {
                        enqCmd = CommandClass.ENQ + ChangeCharSBPLNonStd((char)0x05, printer);
                    }
                }

                // ASCII encoding sends any substitute char above 0x7F as '?'.
                byte[] Status05 = System.Text.Encoding.ASCII.GetBytes(enqCmd);
                string[] result = null;
                if (printer.InterfaceType.Equals("USB INTERFACE"))
                {

                    // USB path: no ping and no socket; the reply comes from sendUSBSBPL. Parsing
                    // mirrors the LAN path below, except that the USB list also includes two
                    // models that the LAN list lacks.
                    result = sendUSBSBPL(printer, Status05, true);

                    if (printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB200I))
                    {
                        obviBex.APICommand.MBStatusDict vsmb = new obviBex.APICommand.MBStatusDict(result);
                        status = vsmb;
                    }
                    else if (printer.Model.Equals(ObviBexer.CL6Series) ||
                                printer.Model.Equals(ObviBexer.CLSERIES) ||
                                    printer.Model.Equals(ObviBexer.GZSeries) ||
                                        printer.Model.Equals(ObviBexer.CTSeries) ||
                                            printer.Model.Equals(ObviBexer.CW4Series) ||
                                                printer.Model.Equals(ObviBexer.CG2Series) ||
                                                    printer.Model.Equals(ObviBexer.CG4Series) ||
                                                        printer.Model.Equals(ObviBexer.OKIT400Series) ||
                                                            printer.Model.Equals(ObviBexer.OKIT410Series) ||
                                                                printer.Model.Equals(ObviBexer.LMSeries) ||
                                                                 printer.Model.Equals(ObviBexer.CZ4Series) ||
                                                                    printer.Model.Equals(ObviBexer.M59Series))
                    {
                        StatusRequestDict vscl = new StatusRequestDict(result);
                        status = vscl;
                    }
                    else if (printer.Model.Equals(ObviBexer.GTSeries) || printer.Model.Equals(ObviBexer.S84Series) || printer.Model.Equals(ObviBexer.GLSeries))
                    {
                        // The GT-style parse is tried first. If its Status starts with
                        // CommandClass.UNEXPECTED_VALUE, the same reply is parsed again as a plain
                        // StatusRequestDict.
                        GTStatusDict vsgt = new GTStatusDict(result);
                        status = vsgt;
                        if (status.Status.StartsWith(CommandClass.UNEXPECTED_VALUE))
                        {
                            StatusRequestDict vsgl = new StatusRequestDict(result);
                            status = vsgl;
                        }

                    }
                    else if (printer.Model.Equals(ObviBexer.HR2Series) || printer.Model.Equals(ObviBexer.CL4NXSeries))
                    {
                        GTStatusDict vsgt = new GTStatusDict(result);
                        status = vsgt;
                        if (status.Status.StartsWith(CommandClass.UNEXPECTED_VALUE))
                        {
                            StatusRequestDict vsgl = new StatusRequestDict(result);
                            status = vsgl;
                        }
                    }
                    else if (printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
                    {
                        if (printer.StatusType.Equals("Status5"))
                        {
                            GTStatusDict vsgt = new GTStatusDict(result);
                            status = vsgt;
                            if (status.Status.StartsWith(CommandClass.UNEXPECTED_VALUE))
                            {
                                StatusRequestDict vsgl = new StatusRequestDict(result);
                                status = vsgl;
                            }
                        }
                        else
                        {
                            StatusRequestDict vsgl = new StatusRequestDict(result);
                            status = vsgl;
                        }
                    }
                    return status;
                }

                int port = int.Parse(printer.Port);
                Ping pingSender = new Ping();
                // LAN path: a 500 ms ping must return Success before the socket is opened; any
                // other status aborts with "IP address unreachable.".
                PingReply reply = pingSender.Send(printer.IpAddr, 500);

                if (reply.Status != IPStatus.Success)
                {
                    throw new Exception("IP address unreachable.");
                }
                Status05 = System.Text.Encoding.ASCII.GetBytes(enqCmd);
                byte[] Robytes = new byte[128];
                result = null;

                sockobj = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                sockobj.ReceiveTimeout = 2500;
                sockobj.Connect(printer.IpAddr, port);
                sockobj.Send(Status05);
                int w = sockobj.Receive(Robytes);   //Receive() returns the number of bytes read
                // MB models get one more Receive appended after the first bytes, into the rest of
                // the 128-byte buffer. A failure of that second read, such as a timeout, is
                // ignored.
                if (printer.Model != null)
                {
                    if (printer.Model.Equals("MB Network Card") || printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I))
                    {
                        try
                        {
                            int w2 = sockobj.Receive(Robytes, w, Robytes.Length - w, SocketFlags.None);
                            w += w2;
                        }
                        catch (Exception) { }
                    }
                }
                sockobj.Close();
                sockobj = null;
                // Only the w bytes actually received are converted, so the array length equals the
                // reply length.
                result = new string[w];
                for (int i = 0; i < w; i++)
                {
                    result[i] = Conversion.IntToHex(Robytes[i], 1);
                }

                if (printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB200I))
                {
                    obviBex.APICommand.MBStatusDict vsmb = new obviBex.APICommand.MBStatusDict(result);
                    status = vsmb;
                }
                else if (printer.Model.Equals(ObviBexer.CL6Series) ||
                            printer.Model.Equals(ObviBexer.CLSERIES) ||
                                    printer.Model.Equals(ObviBexer.GZSeries) ||
                                        printer.Model.Equals(ObviBexer.CTSeries) ||
                                            printer.Model.Equals(ObviBexer.CW4Series) ||
                                                printer.Model.Equals(ObviBexer.LMSeries) ||
                                                    printer.Model.Equals(ObviBexer.CG2Series) ||
                                                        printer.Model.Equals(ObviBexer.CG4Series) ||
                                                            printer.Model.Equals(ObviBexer.CZ4Series) ||
                                                                printer.Model.Equals(ObviBexer.M59Series))
                {
                    StatusRequestDict vscl = new StatusRequestDict(result);
                    status = vscl;
                }
                else if (printer.Model.Equals(ObviBexer.GTSeries) || printer.Model.Equals(ObviBexer.S84Series) || printer.Model.Equals(ObviBexer.GLSeries))
                {
                    GTStatusDict vsgt = new GTStatusDict(result);
                    status = vsgt;
                    if (status.Status.StartsWith(CommandClass.UNEXPECTED_VALUE))
                    {
                        StatusRequestDict vsgl = new StatusRequestDict(result);
                        status = vsgl;
                    }
                }
                else if (printer.Model.Equals(ObviBexer.HR2Series) || printer.Model.Equals(ObviBexer.CL4NXSeries))
                {
                    GTStatusDict vsgt = new GTStatusDict(result);
                    status = vsgt;
                    if (status.Status.StartsWith(CommandClass.UNEXPECTED_VALUE))
                    {
                        StatusRequestDict vsgl = new StatusRequestDict(result);
                        status = vsgl;
                    }
                }
                else if (printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
                {
                    if (printer.StatusType.Equals("Status5"))
                    {
                        GTStatusDict vsgt = new GTStatusDict(result);
                        status = vsgt;
                        if (status.Status.StartsWith(CommandClass.UNEXPECTED_VALUE))
                        {
                            StatusRequestDict vsgl = new StatusRequestDict(result);
                            status = vsgl;
                        }
                    }
                    else
                    {
                        StatusRequestDict vsgl = new StatusRequestDict(result);
                        status = vsgl;
                    }
                }
            }
            catch (SocketException ex)
            {
                // SocketException is recreated from its error code alone. Other exceptions keep
                // only their message.
                throw new SocketException(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (sockobj != null)
                {
                    sockobj.Close();
                    sockobj = null;
                }
            }
            return status;
        }

        /// <summary>
        /// Decodes the hex elements that follow the first STX into text for the prefix tests. Null
        /// data gives "".
        /// </summary>
        public static string getDataString(string[] data)
        {
            string firmware = "";
            if (data != null)
            {
                int stx = getSTX(data);
                int etx = getETX(data);
                for (int i = stx + 1; i < (etx - stx); i++)
                {
                    firmware = firmware + Convert.ToChar(Conversion.HexToInt(data[i]));
                }
            }
            return firmware;
        }

        /// <summary>
        /// Classifies a LAN version reply by the prefix of its text, with parentheses and outer
        /// spaces removed. VersionDict models ("25", "58", "32", "39", "60", "15") store Os
        /// followed by PrinterFirmware. The GT-style models ("17", "61", "18", "13", "41", "28",
        /// "30", "34") store PrinterFirmwareVersion. Any other prefix triggers a fresh "SY" query
        /// through getFirmwareVersionSY.
        /// </summary>
        private static ObviBexer getSOHReturnData(string ipAddress, int port, string[] data)
        {
            ObviBexer printer = new ObviBexer();
            printer.IpAddr = ipAddress;
            printer.Port = port.ToString();

            try
            {
                string firmware = getDataString(data);
                firmware = firmware.Replace("(", "");
                firmware = firmware.Replace(")", "");
                firmware = firmware.Trim();
                // Every GT-style and VersionDict branch trims spaces and NULs from the version
                // part it stores.
                if (firmware.StartsWith("25"))
                {
                    VersionDict ctPrinter = new VersionDict(data);
                    printer.FirmwareVersion = ctPrinter.Os + ctPrinter.PrinterFirmware.Trim(' ', '\0');
                    printer.Model = ObviBexer.CTSeries;
                }
                else if (firmware.StartsWith("58"))
                {
                    VersionDict cwPrinter = new VersionDict(data);
                    printer.FirmwareVersion = cwPrinter.Os + cwPrinter.PrinterFirmware.Trim(' ', '\0');
                    printer.Model = ObviBexer.CW4Series;
                }
                else if (firmware.StartsWith("32"))
                {
                    VersionDict cg2Printer = new VersionDict(data);
                    printer.FirmwareVersion = cg2Printer.Os + cg2Printer.PrinterFirmware.Trim(' ', '\0');
                    printer.Model = ObviBexer.CG2Series;
                }
                else if (firmware.StartsWith("39"))
                {
                    VersionDict cg4Printer = new VersionDict(data);
                    printer.FirmwareVersion = cg4Printer.Os + cg4Printer.PrinterFirmware.Trim(' ', '\0');
                    printer.Model = ObviBexer.CG4Series;
                }
                else if (firmware.StartsWith("60"))
                {
                    VersionDict cz4Printer = new VersionDict(data);
                    printer.FirmwareVersion = cz4Printer.Os + cz4Printer.PrinterFirmware.Trim(' ', '\0');
                    printer.Model = ObviBexer.CZ4Series;
                }
                else if (firmware.StartsWith("15"))
                {
                    VersionDict d5Printer = new VersionDict(data);
                    printer.FirmwareVersion = d5Printer.Os + d5Printer.PrinterFirmware.Trim(' ', '\0');
                    printer.Model = ObviBexer.D5Series;
                }
                else if (firmware.StartsWith("17"))
                {
                    GTVersionDict s84ExPrinter = new GTVersionDict(data);
                    printer.Model = ObviBexer.S84Series;
                    printer.FirmwareVersion = s84ExPrinter.PrinterFirmwareVersion.Trim(' ', '\0');
                }
                else if (firmware.StartsWith("61") && !firmware.StartsWith("61.0"))
                {
                    // "61" without a following ".0" is S84EX; "61.0" is taken by the next branch
                    // as S86EX.
                    GTVersionDict s84Printer = new GTVersionDict(data);
                    printer.Model = ObviBexer.S84EXSeries;
                    printer.FirmwareVersion = s84Printer.PrinterFirmwareVersion.Trim(' ', '\0');
                }
                else if (firmware.StartsWith("61.0"))
                {
                    GTVersionDict s86exPrinter = new GTVersionDict(data);
                    printer.Model = ObviBexer.S86EXSeries;
                    printer.FirmwareVersion = s86exPrinter.PrinterFirmwareVersion.Trim(' ', '\0');
                }
                else if (firmware.StartsWith("18"))
                {
                    GTVersionDict ltPrinter = new GTVersionDict(data);
                    printer.Model = ObviBexer.LTSeries;
                    printer.FirmwareVersion = ltPrinter.PrinterFirmwareVersion.Trim(' ', '\0');
                }
                else if (firmware.StartsWith("13"))
                {
                    GTVersionDict gtPrinter = new GTVersionDict(data);
                    printer.Model = ObviBexer.GTSeries;
                    printer.FirmwareVersion = gtPrinter.PrinterFirmwareVersion.Trim(' ', '\0');
                }
                else if (firmware.StartsWith("41"))
                {
                    GTVersionDict hr2Printer = new GTVersionDict(data);
                    printer.Model = ObviBexer.HR2Series;
                    printer.FirmwareVersion = hr2Printer.PrinterFirmwareVersion.Trim(' ', '\0');
                }
                else if (firmware.StartsWith("28"))
                {
                    GTVersionDict glPrinter = new GTVersionDict(data);
                    printer.Model = ObviBexer.GLSeries;
                    printer.FirmwareVersion = glPrinter.PrinterFirmwareVersion.Trim(' ', '\0');
                }
                else if (firmware.StartsWith("30"))
                {
                    GTVersionDict drPrinter = new GTVersionDict(data);
                    printer.FirmwareVersion = drPrinter.PrinterFirmwareVersion.Trim(' ', '\0');
                    printer.Model = ObviBexer.DR308e;
                }
                else if (firmware.StartsWith("34"))
                {
                    GTVersionDict tg3Printer = new GTVersionDict(data);
                    printer.FirmwareVersion = tg3Printer.PrinterFirmwareVersion.Trim(' ', '\0');
                    printer.Model = ObviBexer.TG3Series;
                }
                else
                {
                    // printer is replaced by the object getFirmwareVersionSY returns, and the SY
                    // version's prefix picks the model. The tests after "05.00" fall back to the
                    // first reply's text and keep its first 12 characters.
                    printer = getFirmwareVersionSY(ipAddress, port);

                    if (printer.FirmwareVersion.StartsWith("26") || printer.FirmwareVersion.StartsWith("33"))
                    {
                        printer.Model = ObviBexer.LMSeries;
                    }
                    else if (printer.FirmwareVersion.StartsWith("05.G0"))
                    {
                        printer.Model = ObviBexer.GZSeries;
                    }
                    else if (printer.FirmwareVersion.StartsWith("05.A4"))
                    {
                        printer.Model = ObviBexer.M84xxSESeries;
                    }
                    else if (printer.FirmwareVersion.StartsWith("05.00"))
                    {
                        printer.Model = ObviBexer.CLSERIES;
                    }
                    else if (firmware.StartsWith("1E") || firmware.StartsWith("1Y"))
                    {
                        printer.Model = ObviBexer.CLSERIES;
                        printer.FirmwareVersion = firmware.Substring(0, 12).Trim();
                    }
                    else if (firmware.StartsWith("1YG"))
                    {
                        printer.Model = ObviBexer.GZSeries;
                        printer.FirmwareVersion = firmware.Substring(0, 12).Trim();
                    }
                    else
                    {
                        string fwver = "";
                        for (int i = 0; i < data.Length; i++)
                        {
                            fwver += Convert.ToChar(Conversion.HexToInt(data[i]));
                        }
                        printer.Model = ObviBexer.UNKNOWN;
                        printer.FirmwareVersion = "";
                    }

                    // A CLSERIES result is checked once more over SNMP, and a matching model
                    // string (compared in lower case) turns it into M59Series.
                    if (printer.Model.Equals(ObviBexer.CLSERIES))
                    {
                        String silxModel = SNMPHelper.SilexSNMPGetModel(ipAddress);
                        if (silxModel.ToLower() == "m5900rve")
                        {
                            printer.Model = ObviBexer.M59Series;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Debug("[" + ipAddress + "] Error while getting SOH Return : " + ex);
            }
            return printer;
        }

        /// <summary>
        /// Interface-aware classifier used by getObviBexer. Prefixes "25" and "58" are read from
        /// the reply already in hand. Replies of exactly 38 or more than 56 elements, or text
        /// starting "1Y", "1E" or "05.E", trigger a new "SY" query on the printer's own interface.
        /// Exceptions are logged with the interface named, and the printer is returned as it
        /// stands.
        /// </summary>
        private static ObviBexer getSOHReturnData(ObviBexer printer, string[] data)
        {
            try
            {
                string firmware = getDataString(data);

                // The reply text is used here without removing parentheses, unlike the
                // address-based overload, so only replies whose prefix is not wrapped in '(' match
                // the tests below.
                if (firmware.StartsWith("25"))
                {
                    VersionDict ctPrinter = new VersionDict(data);
                    printer.FirmwareVersion = ctPrinter.Os + ctPrinter.PrinterFirmware.Trim(' ', '\0');
                    printer.Model = ObviBexer.CTSeries;
                }
                else if (firmware.StartsWith("58"))
                {
                    VersionDict cwPrinter = new VersionDict(data);
                    printer.FirmwareVersion = cwPrinter.Os + cwPrinter.PrinterFirmware.Trim(' ', '\0');
                    printer.Model = ObviBexer.CW4Series;
                }
                else if (data.Length == 38 || data.Length > 56 || //All Versions before 2.5.X only have 38 Bytes or More than 56
                            firmware.StartsWith("1Y") //SATOTGPrinter (TG408e) is still 38 but starts with 1Y
                                || firmware.StartsWith("1YG")
                                    || firmware.StartsWith("1YA")
                                        || firmware.StartsWith("1E")
                                            || firmware.StartsWith("05.E")
                                                || (data.Length == 36 && VelrotroDataVersion))
                {
                    // TG408e and TELRIVIA M84xxSE may behave the same.
                    string sbpl = CommandClass.ENQ + ((char)0x01) + "SY";
                    // Each interface has its own sender. An InterfaceType outside the four leaves
                    // data as the original reply, which is then cleaned in the same way.
                    if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                    {
                        data = SerialComm.sendSerialCmd(printer, sbpl, true);
                    }
                    else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                    {
                        data = LPTAccess.WriteLPT(printer.Port, sbpl, true);
                    }
                    else if (printer.InterfaceType.Equals("USB INTERFACE"))
                    {
                        data = USBHelper.SendUSBCmd(printer.Port, sbpl, true);
                    }
                    else if (printer.InterfaceType.Equals("LAN INTERFACE"))
                    {
                        data = sendSBPL(printer, sbpl, true);
                    }
                    byte[] temp = new byte[data.Length];
                    int i = 0;
                    foreach (string s in data)
                    {
                        temp[i++] = ((byte)Conversion.HexToInt(s));
                    }
                    if (data != null)
                    {
                        // Clean up the firmware data
                        printer.FirmwareVersion = getFirmwareData(temp, temp.Length);
                    }
                    // An empty cleaned version falls back to VersionDict's PrinterFirmware field.
                    if (printer.FirmwareVersion.Equals(""))
                    {
                        VersionDict lmPrinter = new VersionDict(data);
                        printer.FirmwareVersion = lmPrinter.PrinterFirmware.Trim(' ', '\0');
                    }
                    if (!printer.Model.Equals(ObviBexer.M59Series))
                    {
                        printer.Model = ObviBexer.CLSERIES;
                    }
                    if (printer.FirmwareVersion.StartsWith("26") || printer.FirmwareVersion.StartsWith("33"))
                    {
                        printer.Model = ObviBexer.LMSeries;
                    }
                    else if (printer.FirmwareVersion.StartsWith("05.G0") || printer.FirmwareVersion.StartsWith("1YG".Replace("1", "")))
                    {
                        // The Replace turns "1YG" into "YG", so this branch also catches versions
                        // starting "YG".
                        printer.Model = ObviBexer.GZSeries;
                    }

                    if (VelrotroDataVersion)
                    {
                        printer.Model = ObviBexer.LE8Series;
                    }
                }
                else if (firmware.StartsWith("05.00"))
                {
                    if (data != null)
                    {
                        // Clean up the firmware data
                        byte[] temp = new byte[data.Length];
                        int i = 0;
                        foreach (string s in data)
                        {
                            temp[i++] = ((byte)Conversion.HexToInt(s));
                        }
                        printer.FirmwareVersion = getFirmwareData(temp, temp.Length);
                    }

                    if (printer.FirmwareVersion.Equals(""))
                    {
                        VersionDict lmPrinter = new VersionDict(data);
                        printer.FirmwareVersion = lmPrinter.PrinterFirmware.Trim(' ', '\0');
                    }
                    if (!printer.Model.Equals(ObviBexer.M59Series))
                    {
                        printer.Model = ObviBexer.CLSERIES;
                    }
                }
                else if (firmware.StartsWith("05.G0"))
                {
                    if (data != null)
                    {
                        // Clean up the firmware data
                        byte[] temp = new byte[data.Length];
                        int i = 0;
                        foreach (string s in data)
                        {
                            temp[i++] = ((byte)Conversion.HexToInt(s));
                        }
                        printer.FirmwareVersion = getFirmwareData(temp, temp.Length);
                    }

                    if (printer.FirmwareVersion.Equals(""))
                    {
                        VersionDict lmPrinter = new VersionDict(data);
                        printer.FirmwareVersion = lmPrinter.PrinterFirmware.Trim(' ', '\0');
                    }
                    printer.Model = ObviBexer.GZSeries;
                }
                else if (data.Length > 50) //P GT has 61 Characters
                {
                    // Any other reply longer than 50 elements is parsed GT-style. Its version
                    // prefix then chooses GLSeries, S84Series, S84EX or S86EX, and the model stays
                    // GTSeries when none of them match.
                    GTVersionDict gtPrinter = new GTVersionDict(data);
                    printer.Model = ObviBexer.GTSeries;
                    printer.FirmwareVersion = gtPrinter.PrinterFirmwareVersion.Trim(' ', '\0');
                    if (printer.FirmwareVersion.StartsWith("28"))
                    {
                        printer.Model = ObviBexer.GLSeries;
                    }
                    else if (printer.FirmwareVersion.StartsWith("17"))
                    {
                        printer.Model = ObviBexer.S84Series;
                    }
                    else if (printer.FirmwareVersion.StartsWith("61") && !printer.FirmwareVersion.StartsWith("61.0"))
                    {
                        printer.Model = ObviBexer.S84EXSeries;
                    }
                    else if (printer.FirmwareVersion.StartsWith("61.0"))
                    {
                        printer.Model = ObviBexer.S86EXSeries;
                    }
                }
                else
                {
                    string fwver = "";
                    for (int i = 0; i < data.Length; i++)
                    {
                        fwver += Convert.ToChar(Conversion.HexToInt(data[i]));
                    }
                    printer.Model = ObviBexer.UNKNOWN;
                    printer.FirmwareVersion = ""; 
                }
            }
            catch (Exception ex)
            {
                if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                {
                    log.Debug("Error while getting SOH (RS232) Return : " + ex);
                }
                else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                {
                    log.Debug("Error while getting SOH (LPT) Return : " + ex);
                }
                else if (printer.InterfaceType.Equals("USB INTERFACE"))
                {
                    log.Debug("Error while getting SOH (USB) Return : " + ex);
                }
                else
                {
                    log.Debug("Error while getting SOH (???) Return : " + ex);
                }
            }
            return printer;
        }

        /* Splits the string into array based on the specified string */
        private static string[] SplitByString(string testString, string split)
        {
            // Splits on a whole separator string, not on single chars, and keeps empty fields. It
            // first records the start of each match, then cuts between them. "a||b||" with "||"
            // records 1 and 4 and gives "a", "b", "". A string with no separator gives a
            // one-element array holding the input.
            int count = 0;
            int pointer = 0;
            // Sized Length + 1, so there is room even if a match were found at every position.
            int[] pointerValues = new int[testString.Length + 1];
            while (pointer < testString.Length)
            {
                int next = testString.IndexOf(split, pointer);
                if (next != -1)
                {
                    pointerValues[count++] = next;
                    pointer = next + split.Length;
                }
                else
                {
                    pointer = testString.Length;
                }
            }
            // count matches always give count + 1 fields, including an empty one when the string
            // ends with the separator.
            string[] values = new string[count + 1];

            if (count == 0)
            {
                values[0] = testString;
            }
            else
            {
                count--;
                values[0] = testString.Substring(0, pointerValues[0]);
                for (int i = 0; i < count; i++)
                {
                    values[i + 1] = testString.Substring(pointerValues[i] + split.Length
                            , pointerValues[i + 1] - pointerValues[i] - split.Length);
                }
                values[count + 1] = testString.Substring(pointerValues[count] + split.Length);
            }
            return values;
        }

        /* Checks if the new printer already exists in node */
        public static string isTreeNodeExist(ObviBexer printer, TreeNode node)
        {
            // Searches the whole tree with name duplicates counted as well as address duplicates.
            return isTreeNodeExist(printer, node, true);
        }

        /// <summary>
        /// Depth-first walk over the children of node. A leaf that is not a globe or folder icon
        /// holds an ObviBexer in Tag and is compared with comparePrinters; a node with children is
        /// searched recursively. The first non-null message ends the walk. The recursion calls the
        /// two-argument overload, so below the first level checkNameDup is always true.
        /// </summary>
        public static string isTreeNodeExist(ObviBexer printer, TreeNode node, bool checkNameDup)
        {
            string result = null;

            try
            {
                IEnumerator childNodes = null;
                if (node != null && node.Nodes != null)
                    childNodes = node.Nodes.GetEnumerator();
                else
                    return result;

                while (childNodes.MoveNext())
                {
                    result = null;

                    TreeNode cur = ((TreeNode)childNodes.Current);

                    // GetNodeCount(true) == 0 means a leaf. An empty folder or globe node is also
                    // a leaf, hence the icon test before the Tag cast.
                    if (cur.GetNodeCount(true) == 0)
                    {
                        if (cur.ImageIndex != Main.TREENODE_GLOBE_ICON && cur.ImageIndex != Main.TREENODE_FOLDER_ICON)
                        {
                            ObviBexer dest = (ObviBexer)cur.Tag;

                            result = comparePrinters(dest, printer, checkNameDup);

                        }
                    }
                    else
                    {
                        // A match deep in the tree comes back here and stops the loop at this
                        // level as well.
                        result = isTreeNodeExist(printer, cur);
                    }

                    if (result != null) break;
                }
            }
            catch (ObjectDisposedException e)
            {
                log.Debug("Runtime Exception : " + e);
                if (printer != null)
                    log.Debug("printer name: " + printer.PsName);
                if (node != null)
                    log.Debug("node: " + node.Text);
            }
            catch (Exception e)
            {
                log.Debug("Error Processing when checking existing node : " + e);
            }

            return result;
        }

        /// <summary>
        /// Same walk as isTreeNodeExist, adding the IpAddr of every LAN printer leaf to one shared
        /// list. An exception stops the walk and leaves whatever was already collected.
        /// </summary>
        public static void GetIPsfrTreeNode(ref List<String> result, TreeNode node)
        {
            try
            {
                IEnumerator childNodes = null;
                if (node != null && node.Nodes != null)
                    childNodes = node.Nodes.GetEnumerator();
                else
                    return;

                while (childNodes.MoveNext())
                {
                    TreeNode cur = ((TreeNode)childNodes.Current);

                    if (cur.GetNodeCount(true) == 0)
                    {
                        if (cur.ImageIndex != Main.TREENODE_GLOBE_ICON && cur.ImageIndex != Main.TREENODE_FOLDER_ICON)
                        {
                            ObviBexer dest = (ObviBexer)cur.Tag;
                            if (dest.InterfaceType == "LAN INTERFACE")
                                result.Add(dest.IpAddr);
                        }
                    }
                    else
                    {
                        GetIPsfrTreeNode( ref result, cur);
                    }
                }
            }
            catch (ObjectDisposedException e)
            {
                log.Debug("Runtime Exception : " + e);
                if (node != null)
                    log.Debug("node: " + node.Text);
            }
            catch (Exception e)
            {
                log.Debug("Error Processing when getting IP from existing node : " + e);
            }
        }

        private static string comparePrinters(ObviBexer printer1, ObviBexer printer2, bool checkNameDup)
        {
            // Returns a localized duplicate message, or null. Printers on the same interface clash
            // on equal IpAddr (LAN) or equal Port (USB); serial and parallel printers are never
            // compared by address. If there was no address clash and checkNameDup is set, names
            // are compared through ToUpper, so "Printer1" and "PRINTER1" clash.
            string result = null;

            if (printer1.InterfaceType.Equals(printer2.InterfaceType))
            {
                if (printer1.InterfaceType.Equals("LAN INTERFACE"))
                {

                    if (printer1.IpAddr.Equals(printer2.IpAddr))
                    {
                        result = LanguageStrings.Main_SameNetwork;
                        result += printer1.IpAddr + LanguageStrings.Main_MacAddress + printer1.MacAddr + LanguageStrings.Main_Already_exist;
                    }
                }
                else if (printer1.InterfaceType.Equals("USB INTERFACE"))
                {
                    if (printer1.Port.Equals(printer2.Port))
                    {
                        result = LanguageStrings.Main_SameUSB;
                        result = result + USBHelper.GetPortDisplay(printer1.Port) + LanguageStrings.Main_Already_exist;
                    }
                }
            }
            // The name test runs only when no address clash was found, so the address message
            // takes priority.
            if (checkNameDup && (result == null))
            {
                if (printer1.PsName.ToUpper().Equals(printer2.PsName.ToUpper()))
                {
                    result = LanguageStrings.AddPrinter_SameName + printer1.PsName + LanguageStrings.Main_Already_exist;
                }
            }
            return result;
        }

        /// <summary>
        /// The folder of the running assembly file, which can differ from the process's current
        /// directory.
        /// </summary>
        public static string getExecutablePath()
        {
            return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        private static List<T> GetKeys<T, U>(Dictionary<T, U> table)
        {
            return new List<T>(table.Keys);
        }

        public static List<U> GetValues<T, U>(Dictionary<T, U> table)
        {
            return new List<U>(table.Values);
        }

        /// <summary>
        /// Copies the entries in the default string-sort order of the keys. Dictionary makes no
        /// documented promise to enumerate in insertion order, so the sorted order of the result is
        /// not guaranteed.
        /// </summary>
        public static Dictionary<string, string> getSortedDict(Dictionary<string, string> dict)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            List<string> keys = GetKeys(dict);
            keys.Sort();
            foreach (string key in keys)
            {
                result.Add(key, dict[key]);
            }
            return result;
        }

        /// <summary>
        /// Reads data from a stream until the end is reached. The
        /// data is returned as a byte array. An IOException is
        /// thrown if any of the underlying IO calls fail.
        /// </summary>
        /// <param name="stream">The stream to read data from</param>
        /// <param name="initialLength">The initial buffer length</param>
        public static byte[] ReadFully(Stream stream, int initialLength)
        {
            // If we've been passed an unhelpful initial length, just
            // use 32K.
            if (initialLength < 1)
            {
                initialLength = 32768;
            }

            // Worked case with initialLength 4 and a 6-byte stream: the first reads fill 4 bytes,
            // ReadByte gets byte 5, the buffer doubles to 8, reading goes on at index 5, and the
            // final copy returns 6 bytes.
            byte[] buffer = new byte[initialLength];
            int read = 0;

            int chunk;
            while ((chunk = stream.Read(buffer, read, buffer.Length - read)) > 0)
            {
                read += chunk;

                // If we've reached the end of our buffer, check to see if there's
                // any more information
                if (read == buffer.Length)
                {
                    // A full buffer does not prove the stream has ended, so one extra byte is read
                    // to find out before deciding whether to grow.
                    int nextByte = stream.ReadByte();

                    // End of stream? If so, we're done
                    if (nextByte == -1)
                    {
                        // Exact fit: the buffer already has exactly the data length, so it is
                        // returned without the shrinking copy.
                        return buffer;
                    }

                    // Nope. Resize the buffer, put in the byte we've just
                    // read, and continue
                    byte[] newBuffer = new byte[buffer.Length * 2];
                    Array.Copy(buffer, newBuffer, buffer.Length);
                    newBuffer[read] = (byte)nextByte;
                    buffer = newBuffer;
                    read++;
                }
            }
            // Buffer is now too big. Shrink it.
            byte[] returnBuffer = new byte[read];
            Array.Copy(buffer, returnBuffer, read);
            return returnBuffer;
        }

        /// <summary>
        /// Trims whitespace, then cuts at the first NUL: "  AB\0CD " becomes "AB\0CD" and then
        /// "AB". The text before the cut is not trimmed again, so "AB \0" gives "AB ".
        /// </summary>
        public static string trim(string str)
        {
            str = str.Trim();
            int index = -1;
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == 0)
                {
                    index = i;
                    break;
                }
            }
            if (index != -1)
            {
                str = str.Substring(0, index);
            }
            return str;
        }

        /// <summary>
        /// Maps a model constant to an embedded GIF under obviBex.Resources.images; several models
        /// share one picture. An unlisted model returns null without touching resources. A missing
        /// resource or bad image is logged and also gives null.
        /// </summary>
        public static Image GetPrinterThumbImgbyModel(String model)
        {
            Image result = null;
            String fileName = "";
            if (model.Equals(ObviBexer.CLSERIES))
            {
                fileName = "printer.cl408e.gif";
            }
            else if (model.Equals(ObviBexer.CL4NXSeries))
            {
                fileName = "printer.CL4NX.gif";
            }
            else if (model.Equals(ObviBexer.M59Series))
            {
                fileName = "printer.M5900RVe.gif";
            }
            else if (model.Equals(ObviBexer.GZSeries))
            {
                fileName = "printer.GZ4e.gif";
            }
            else if (model.Equals(ObviBexer.CG2Series))
            {
                fileName = "printer.CG2.gif";
            }
            else if (model.Equals(ObviBexer.CG4Series))
            {
                fileName = "printer.CG4.gif";
            }
            else if (model.Equals(ObviBexer.GTSeries))
            {
                fileName = "printer.GTPrinter.gif";
            }
            else if (model.Equals(ObviBexer.CL6Series))
            {
                fileName = "printer.cl6xxe.gif";
            }
            else if (model.Equals(ObviBexer.CL6PlusSeries))
            {
                fileName = "printer.cl6xxe.gif";
            }
            else if (model.Equals(ObviBexer.GLSeries))
            {
                fileName = "printer.GLPrinter.gif";
            }
            else if (model.Equals(ObviBexer.CTSeries))
            {
                fileName = "printer.CT4xxi.gif";
            }
            else if (model.Equals(ObviBexer.CW4Series))
            {
                fileName = "printer.CW4.gif";
            }
            else if (model.Equals(ObviBexer.MB200I))
            {
                fileName = "printer.mb200i.gif";
            }
            else if (model.Equals(ObviBexer.MB400I))
            {
                fileName = "printer.mb400i.gif";
            }
            else if (model.Equals(ObviBexer.LMSeries))
            {
                fileName = "printer.LM4xxe.gif";
            }
            else if (model.Equals(ObviBexer.S84Series))
            {
                fileName = "printer.S84.gif";
            }
            else if (model.Equals(ObviBexer.S84EXSeries))
            {
                fileName = "printer.S84ex.gif";
            }
            else if (model.Equals(ObviBexer.S86EXSeries))
            {
                fileName = "printer.S86ex.gif";
            }
            else if (model.Equals(ObviBexer.DR308e))
            {
                fileName = "printer.DR308e.gif";
            }
            else if (model.Equals(ObviBexer.M84xxSESeries))
            {
                fileName = "printer.M84xxSE.gif";
            }
            else if (model.Equals(ObviBexer.M10ESeries))
            {
                fileName = "printer.M10e.gif";
            }
            else if (model.Equals(ObviBexer.M84PROSeries))
            {
                fileName = "printer.M84PRO.gif";
            }
            else if (model.Equals(ObviBexer.LTSeries))
            {
                fileName = "printer.Lt408.gif";
            }
            else if (model.Equals(ObviBexer.D5Series))
            {
                fileName = "printer.D5xxi.gif";
            }
            else if (model.Equals(ObviBexer.TG3Series))
            {
                fileName = "printer.TG3.gif";
            }
            else if (model.Equals(ObviBexer.GY412))
            {
                fileName = "printer.GY412.gif";
            }
            else if (model.Equals(ObviBexer.LE8Series))
            {
                fileName = "printer.LE8.gif";
            }
            else if (model.Equals(ObviBexer.OKIT400Series))
            {
                fileName = "printer.CT4xxi.gif";
            }
            else if (model.Equals(ObviBexer.OKIT410Series))
            {
                fileName = "printer.CT4xxi.gif";
            }
            else if (model.Equals(ObviBexer.TH2Series))
            {
                fileName = "printer.HT.gif";
            }
            else if (model.Equals(ObviBexer.CZ4Series))
            {
                fileName = "printer.CZ4.gif";
            }
            else if (model.Equals(ObviBexer.HR2Series))
            {
                fileName = "printer.HR2.gif";
            }

            // An empty name means the model was not in the chain, so null is returned before any
            // resource lookup.
            if(fileName.Length < 1)
            {
                return result;
            }
            try
            {
                System.Reflection.Assembly _assembly;
                _assembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The resource name is built from the namespace and folder path plus the file
                // name. Renaming the file or moving it to another folder makes
                // GetManifestResourceStream return null, and Image.FromStream then throws into the
                // catch.
                result = Image.FromStream(_assembly.GetManifestResourceStream("obviBex.Resources.images." + fileName));
            }
            catch (Exception e)
            {
                log.Error("Failed to load image : " + e);
            }
            return result;
        }

        /// <summary>
        /// Same lookup for the large logo images, which fewer models have. Unlisted models return
        /// null.
        /// </summary>
        public static Image GetPrinterLogobyModel(String model)
        {
            Image result = null;
            String fileName = "";
            if (model.Equals(ObviBexer.CLSERIES))
            {
                fileName = "CL_big.gif";
            }

            // The chain starts a new if here, so CLSERIES keeps the file set just above, because
            // none of the following tests match it.
            if (model.Equals(ObviBexer.CL4NXSeries))
            {
                fileName = "CL4NX_big.gif";
            }
            else if (model.Equals(ObviBexer.M59Series))
            {
                fileName = "M59_big.gif";
            }
            else if (model.Equals(ObviBexer.GZSeries))
            {
                fileName = "GZ4e_big.gif";
            }
            else if (model.Equals(ObviBexer.CG2Series))
            {
                fileName = "CG2_big.gif";
            }
            else if (model.Equals(ObviBexer.CG4Series))
            {
                fileName = "CG4_big.gif";
            }
            else if (model.Equals(ObviBexer.GTSeries))
            {
                fileName = "GT_big.gif";
            }
            else if (model.Equals(ObviBexer.CL6Series))
            {
                fileName = "CL_big.gif";
            }
            else if (model.Equals(ObviBexer.LMSeries))
            {
                fileName = "LM_big.gif";
            }
            else if (model.Equals(ObviBexer.GLSeries))
            {
                fileName = "gl_big.gif";
            }
            else if (model.Equals(ObviBexer.CTSeries))
            {
                fileName = "CT_big.gif";
            }
            else if (model.Equals(ObviBexer.CW4Series))
            {
                fileName = "CW4_big.gif";
            }
            else if (model.Equals(ObviBexer.MB200I))
            {
                fileName = "MB_big.gif";
            }
            else if (model.Equals(ObviBexer.MB400I))
            {
                fileName = "MB_big.gif";
            }
            else if (model.Equals(ObviBexer.S84Series))
            {
                fileName = "s84_big.gif";
            }
            else if (model.Equals(ObviBexer.S84EXSeries))
            {
                fileName = "s84ex_big.gif";
            }
            else if (model.Equals(ObviBexer.S86EXSeries))
            {
                fileName = "s86ex_big.gif";
            }
            else if (model.Equals(ObviBexer.DR308e))
            {
                fileName = "DR_big.gif";
            }
            else if (model.Equals(ObviBexer.M10ESeries))
            {
                fileName = "M10e_big.gif";
            }
            else if (model.Equals(ObviBexer.M84xxSESeries))
            {
                fileName = "M84SE_big.gif";
            }else if (model.Equals(ObviBexer.M84PROSeries))
            {
                fileName = "M84PRO_big.gif";
            }
            else if (model.Equals(ObviBexer.GY412))
            {
                fileName = "GY_big.gif";
            }
            else if (model.Equals(ObviBexer.CZ4Series))
            {
                fileName = "CZ4_big.gif";
            }
            else if (model.Equals(ObviBexer.HR2Series))
            {
                fileName = "HR2_big.gif";
            }

            if (fileName.Length < 1)
            {
                return result;
            }
            try
            {
                System.Reflection.Assembly _assembly;
                _assembly = System.Reflection.Assembly.GetExecutingAssembly();

                result = Image.FromStream(_assembly.GetManifestResourceStream("obviBex.Resources.images." + fileName));
            }
            catch (Exception e)
            {
                log.Error("Failed to load image : " + e);
            }
            return result;
        }

        /// <summary>
        /// One hex string per byte, in order. A null input gives null instead of throwing.
        /// </summary>
        public static string[] ByteAHexStringA(byte[] bytedata)
        {
            if (bytedata == null)
                return null;
            string [] output = new string[bytedata.Length];
            for (int i = 0; i < bytedata.Length; i++)
            {
                output[i] = Conversion.IntToHex((int)bytedata[i], 1);
                 
            }
            return output;
        }

        /// <summary>
        /// The inverse: each hex element becomes one char in the range 0 to 255. A null array
        /// throws.
        /// </summary>
        public static string HexStringA2String(string[] data)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string s in data)
            {
                sb.Append((char)Conversion.HexToInt(s));

            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes each char c as the hex of 255 - c and lower-cases the result, so 'A' (65) becomes
        /// the hex text of 190. CL4NXDecode reverses this.
        /// </summary>
        public static string CL4NXEncode(string value)
        {
            String sOut = "";
            foreach (char c in value)
            {
                sOut += Conversion.IntToHex(255 - c, 1);
            }
            return sOut.ToLower();
        }

        /// <summary>
        /// Reads two hex digits at a time and maps each value v back to 255 - v, masked to 8 bits,
        /// so the text for 190 gives 'A' again. An input of odd length makes the last Substring
        /// throw.
        /// </summary>
        public static string CL4NXDecode(string value)
        {
            String sOut = "";
            for (int k = 0; k < value.Length; k += 2)
            {
                string s = value.Substring(k, 2);
                sOut += (char)((255 - Conversion.HexToInt(s)) & 255);
            }
            return sOut;
        }

        /// <summary>
        /// Callers apply this to the finished command only when printer.StandardProtocol is false.
        /// The substitutes may be longer than one char, so the result may be longer than the input.
        /// </summary>
        public static string SBPLNonStandConf(string command, ObviBexer printer)
        {
            string newCommand = "";
            for (int i = 0 ; i < command.Length; i++)
            {
                char x = command[i];
                string xs = x.ToString();
                // ESC, STX, ETX, NUL, ENQ and CAN (0x18) are each replaced by the
                // printer's substitute string. Every other character is copied unchanged.
                if (xs.Equals(((char)0x1B).ToString()))
                {
                    newCommand += printer.PCESC;
                }
                else if (xs.Equals(((char)0x02).ToString()))
                {
                    newCommand += printer.PCSTX;
                }
                else if (xs.Equals(((char)0x03).ToString()))
                {
                    newCommand += printer.PCETX;
                }
                else if (xs.Equals(((char)0x00).ToString()))
                {
                    newCommand += printer.PCNUL;
                }
                else if (xs.Equals(((char)0x05).ToString()))
                {
                    newCommand += printer.PCENQ;
                }
                else if (xs.Equals(((char)0x18).ToString()))
                {
                    newCommand += printer.PCCAN;
                }
                else
                {
                    newCommand += xs;
                }
            }
            return newCommand;
        }

        /// <summary>
        /// Single-char form, used to build a query piece by piece. Standard-protocol printers and
        /// chars outside the six mapped ones come back unchanged.
        /// </summary>
        public static char ChangeCharSBPLNonStd(char command, ObviBexer printer)
        {
            if (printer.StandardProtocol)
            {
                return command;
            }
            string changedCommand = "";
            switch( command)
            {
                case ((char)0x1B):
                    changedCommand = printer.PCESC;
                    break;
                case ((char)0x02):
                    changedCommand = printer.PCSTX;
                    break;
                case ((char)0x03):
                    changedCommand = printer.PCETX;
                 break;
                case ((char)0x00):
                    changedCommand = printer.PCNUL;
                break;
                case ((char)0x05):
                    changedCommand = printer.PCENQ;
                break;
                case ((char)0x18):
                    changedCommand = printer.PCCAN;
                break;
                default:
                    return command;
            }
            // char.Parse needs the substitute to be exactly one character, so a longer or empty
            // string throws FormatException, and a null one throws ArgumentNullException.
            // SBPLNonStandConf, by contrast, accepts a substitute of any length.
            return char.Parse(changedCommand);
        }
        /* Gss first part of a string */
        public static string GetFirstPart(string input, char separator)
        {
            // Text before the first separator, or the whole input when there is none. "Name [x]"
            // with '[' gives "Name ", with the space kept.
            string[] parts = input.Split(separator);
            return parts[0];
        }

        /* Get all TELRIVIA Programs from registry */
        public static Dictionary<string, string> GetInstalledTELRIVIAProgramsReg()
        {
            // Reads the machine-wide uninstall list under HKLM. On 64-bit Windows a 32-bit process
            // is redirected to the WOW6432Node view, so which programs appear depends on the
            // process bitness. Keys are display names and values are install folders.
            Dictionary<string, string> dict = new Dictionary<string, string>();
            string sUnInstRegKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(sUnInstRegKey))
            {
                // Only uninstall entries whose Publisher starts with "TELRIVIA" and that have both
                // a display name and an install location are listed. A later duplicate name
                // replaces the earlier one.
                foreach (string sName in rk.GetSubKeyNames())
                {
                    using (RegistryKey subkey = rk.OpenSubKey(sName))
                    {
                        // The values are cast with (string), so a Publisher, DisplayName or
                        // InstallLocation value of another registry type throws
                        // InvalidCastException and ends the whole scan.
                        string s = (string)subkey.GetValue("Publisher");
                        if (!string.IsNullOrEmpty(s))
                        {
                            if (s.StartsWith("TELRIVIA"))
                            {
                                s = (string)subkey.GetValue("DisplayName");
                                if (!string.IsNullOrEmpty(s))
                                {
                                    string invPath = (string)subkey.GetValue("InstallLocation");
                                    if (!string.IsNullOrEmpty(invPath))
                                    {
                                        dict[s] = invPath;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return dict;
        }

        /* Gets all TELRIVIA Programs from the menu */
        public static Dictionary<string, string> GetInstalledTELRIVIAPrograms()
        {
            // Looks for a fixed subfolder under the current user's Start-menu Programs folder, and
            // under the same path with the user name replaced by "All Users". Each root that
            // exists is stored under its own fixed key, then every subfolder is added under its
            // last path segment. A subfolder name present in both roots keeps the all-users path,
            // which is added later.
            Dictionary<string, string> dict = new Dictionary<string, string>();
            string TELRIVIAPathAps = Environment.GetFolderPath(System.Environment.SpecialFolder.Programs) + @"\SATO";
            string TELRIVIAPathAllUser = TELRIVIAPathAps.Replace(Environment.UserName, @"All Users");

            if (Directory.Exists(TELRIVIAPathAps))
            {
                dict["USERSATO"] = TELRIVIAPathAps;
            }
            if (Directory.Exists(TELRIVIAPathAllUser))
            {
                dict["AllUSERSATO"] = TELRIVIAPathAllUser;
            }

            List<string> list = new List<string>();
            if (Directory.Exists(TELRIVIAPathAps))
            {
                list.AddRange(Directory.GetDirectories(TELRIVIAPathAps));
            }
            if (Directory.Exists(TELRIVIAPathAllUser))
            {
                list.AddRange(Directory.GetDirectories(TELRIVIAPathAllUser));
            }
            if (list.Count > 0)
            {
                string[] paths = list.ToArray();
                foreach (string p in paths)
                {
                    int w = 0;
                    // Trailing NUL, backslash and space are removed before taking the last
                    // segment, so "...\Programs\X\App\" gives the key "App".
                    string formatString = p.TrimEnd('\0', '\\', ' ');
                    w = formatString.LastIndexOf('\\');
                    if (w != -1 && w < formatString.Length)
                    {
                        formatString = formatString.Substring(w + 1);
                        // Assigning through the indexer means a duplicate name replaces the
                        // earlier entry instead of throwing.
                        dict[formatString] = p;
                    }
                }
            }
            return dict;
        }


        /* Gets a list of programs in the specified folder */
        public static Dictionary<string, string> GetEXEinFolder(string foldername)
        {
            // Despite the name, collects .lnk shortcut files: first in the folder, then in its bin
            // subfolder, but only when the folder itself had none. Keys are file names without
            // extension. Names containing "uninstall" or a second fixed phrase, in any letter
            // case, are left out. A missing folder makes Directory.GetFiles throw.
            string OTMpath = "*.lnk";
            string[] files = Directory.GetFiles(foldername, OTMpath);
            if (files.Length == 0)
            {
                if (Directory.Exists(foldername + @"\bin"))
                {
                    files = Directory.GetFiles(foldername + @"\bin", OTMpath);
                }
            }
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (string file in files)
            {
                string exeName = System.IO.Path.GetFileNameWithoutExtension(file);
                if (!exeName.ToLower().Contains("uninstall") && !exeName.ToLower().Contains("telrivia all-in-one"))
                {
                    dict[exeName] = file;
                }
            }
            return dict;
        }

        /* returns current version of the AIO program */
        public static string CurrentVersion
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Always false, so every test on it in this class takes its other branch.
        /// </summary>
        public static bool VelrotroDataVersion
        {
            get
            {
                return false;
            }
        }

        public static bool RalmeVexVersion
        {
            get
            {
                return false;
            }
        }

        public static bool OkiDataVersion
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Blocking HTTP GET that returns the body as text. StreamReader's default encoding (UTF-8
        /// with BOM detection) is used, not the charset the response declares. A non-success status
        /// makes GetResponse throw WebException, which reaches the caller.
        /// </summary>
        public static string GetWebRequest(string url)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            Stream stream = res.GetResponseStream();
            StreamReader reader = new StreamReader(stream);
            string strResResult = reader.ReadToEnd();
            reader.Close();
            stream.Close();
            res.Close();
            return strResResult;
        }

        private static string GetHostPart(string url)
        {
            Match m = Regex.Match(url, @"http://([^/]*)/");
            if (m.Success && m.Groups.Count > 1)
            {
                return m.Groups[1].Value;
            }
            return url;
        }

        /* Gets the version of the AIO program installed in the web server */
        public static string GetWebVersion(string targetpage)
        {
            string result = GetWebRequest(targetpage);
            Match m = Regex.Match(result, @"Version (.*)", RegexOptions.Singleline);
            string Version = "";
            if (m.Success && m.Groups.Count > 1)
            {
                Version = m.Groups[1].Value.Substring(0, 8);
            }
            else
            {
                throw new Exception("Page Format Error");
            }
            return Version;
        }

        /* Converts the string to byte array */
        public static byte[] String2ByteArray(string str)
        {
            // One byte per char through Convert.ToByte, so 'A' gives 0x41 and any char above 0xFF
            // throws OverflowException. No text encoding is applied.
            byte[] values = new byte[str.Length];

            for (int i = 0; i < str.Length; i++)
            {
                values[i] = Convert.ToByte(str[i]);
            }
            return values;
        }

        /* Converts the byte array to string */
        public static string ByteArray2String(byte[] bytes)
        {
            // The inverse: each byte becomes the char with the same code, 0 to 255.
            StringBuilder result = new StringBuilder(bytes.Length);

            for (int i = 0; i < bytes.Length; i++)
            {
                result.Append(Convert.ToChar(bytes[i]));
            }

            return result.ToString();
        }

        /* Converts string array to string */
        public static string StringArray2String(string[] str)
        {
            // Parses each element as hex with int.Parse, so {"41","42"} gives "AB". An element
            // that is not hex throws FormatException, and a null array throws.
            string result = "";
            for (int i = 0; i < str.Length; i++)
            {
                result = result + Convert.ToChar(int.Parse(str[i], System.Globalization.NumberStyles.HexNumber));
            }
            return result;
        }

        /* Converts string to string array */
        public static string[] String2StringArray(string str)
        {
            // The inverse, one hex element per char. Chars above 0xFF throw in Convert.ToByte.
            string[] result = new string[str.Length];

            for (int i = 0; i < str.Length; i++)
            {
                result[i] = Conversion.IntToHex(Convert.ToByte(str[i]), 1);
            }

            return result;
        }

        /* Gets firmware version from the str */
        public static string getFirmwareVersionfromSY(string[] input)
        {
            // Decodes the whole reply and returns what lies between the first '(' and the first
            // ')', trimmed: "<STX>(1YA 1.00)<ETX>" gives "1YA 1.00". If either bracket is missing,
            // the whole decoded text is returned with its control chars, since Trim removes only
            // whitespace. A ')' before the first '(' makes Substring throw, and the catch logs it
            // and returns the full text.
            string output = "";
            try
            {
                for (int i = 0; i < input.Length; i++)
                {
                    output = output + Convert.ToChar(Conversion.HexToInt(input[i]));
                }
                int startpoint = output.IndexOf('(');
                int endpoint = output.IndexOf(')');
                if (startpoint != -1 && endpoint != -1)
                {
                    output = output.Substring(startpoint + 1, endpoint - startpoint - 1);
                }
            }
            catch (Exception e)
            {
                log.Debug("getFirmwareVersionfromSY exception :" + e);
            }
            return output.Trim();
        }

        /* Send an email to the recipients */
        public static bool SendEmail(String smtpserver, int smtpport, String sendFrom, String subject, bool useAuth,
            String username, String password, bool usessl, String message_data, String[] sendto)
        {
            // Builds one message and sends it synchronously over SMTP, setting credentials only
            // when useAuth is true. A malformed sender or recipient address throws FormatException
            // from the MailAddress or To.Add calls, which lie outside the try.
            System.Net.Mail.MailMessage email = new System.Net.Mail.MailMessage();
            email.From = new System.Net.Mail.MailAddress(sendFrom);
            email.Subject = subject;
            email.Body = message_data;

            foreach (string receiver in sendto)
            {
                email.To.Add(receiver);
            }

            System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient(smtpserver, smtpport);
            smtp.EnableSsl = usessl;
            if (useAuth)
            {
                smtp.Credentials = new System.Net.NetworkCredential(username, password);
            }

            // Only the send is guarded. Its failures are logged as a warning and reported as
            // false.
            try
            {
                smtp.Send(email);
            }
            catch (Exception ex)
            {
                log.Warn("Fail to send email : " + ex.Message);
                return false;
            }
            return true;
        }

        /* Gets all Firmware prefixs */
        internal static bool IsFWVersionString(string[] data)
        {
            // True when the reply text after the first STX starts with any prefix in the
            // AllFWPrefixs list. stx is an element index but is used as a char index into the
            // decoded text. That works because StringArray2String yields exactly one char per
            // element.
            bool ret = false;
            int stx = getSTX(data);
            if (stx > -1)
            {
                string firmware = StringArray2String(data);

                if (stx + 1 < firmware.Length)
                {
                    // With STX at index 0, the prefix text starts at char 1, just after the STX.
                    string prefix = firmware.Substring(stx + 1);
                    foreach (string pref in TELRIVIAConstant.AllFWPrefixs)
                    {
                        if (prefix.StartsWith(pref))
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /* Returns the printer name formatted ('name (port number)') */
        public static string GetPrnWithPortName(ObviBexer printer)
        {
            // Builds a display label for each interface: "name (IP: address)" for LAN, the serial
            // port name, "LPT" plus Port for parallel, and USBHelper's display form for USB. Any
            // other InterfaceType gives "".
            if (printer.InterfaceType.Equals("LAN INTERFACE"))
            {
                return printer.PsName + " (IP: " + printer.IpAddr + ")";
            }
            else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
            {
                return printer.PsName + " (Port: " + printer.SerialCommSetting.PortName + ")";
            }
            else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
            {
                return printer.PsName + " (Port: LPT" + printer.Port + ")";
            }
            else if (printer.InterfaceType.Equals("USB INTERFACE"))
            {
                return printer.PsName + " (USB Port: " + USBHelper.GetPortDisplay(printer.Port) + ")";
            }
            return "";
        }

        /*  Returns the firmware version from the input data */
        public static string getFWFromData(string[] data)
        {
            // No reply at all (null) reads as no version.
            if (data == null)
                return "";
            // Decodes the reply and, if it contains STX anywhere, removes parentheses and trims
            // spaces and NULs. The text is returned only if it contains a '.'. The STX and any ETX
            // stay in the result, because Trim removes only space and NUL: STX, "(05.00.01)", ETX
            // gives STX + "05.00.01" + ETX.
            string reply = StringArray2String(data);

            int index = reply.IndexOf(((char)0x02).ToString());
            if (index > -1)
            {
                if (reply != null)
                {
                    reply = reply.Replace("(", "");
                    reply = reply.Replace(")", "");
                    reply = reply.Trim(' ', '\0');
                }

                if (reply != null && reply.Contains("."))
                {
                    return reply;
                }
            }

            return "";
        }

        public static ObviBexer DetectPrinterAgain(ObviBexer printer)
        {
            // Reads model and firmware again. One model goes through ObviBexerNX.getPrinterInfo
            // into a new object. Others get an "SB" query, then an "SY" query when no dotted
            // version came back. If neither gives a version, the result is a new object with
            // CLSERIES and an empty version. A usable reply is parsed by getObviBexer into the
            // printer passed in, so the caller's object is changed and returned.
            ObviBexer tempPrinter = new ObviBexer();

            if (printer.Model == ObviBexer.CL4NXSeries)
            {
                obviBex.APICommand.ObviBexerNX pr = new obviBex.APICommand.ObviBexerNX(printer);
                pr = pr.getPrinterInfo();

                tempPrinter.Model = pr.MODELNAME;
                tempPrinter.FirmwareVersion = pr.MAIN_FWVer;
                return tempPrinter;
            }

            String sbpl = CommandClass.ENQ + ((char)0x01) + "SB";
            // true means a reply is expected. The default 2500 timeout applies, and an unknown
            // interface returns null, which getFWFromData treats as no version.
            string[] data = CommonUtilities.GenericSendSBPL(printer, sbpl, true);

            String fwver = CommonUtilities.getFWFromData(data);

            // The "SY" query is sent only when the "SB" reply held no dotted version.
            if (string.IsNullOrEmpty(fwver))
            {
                sbpl = CommandClass.ENQ + ((char)0x01) + "SY";
                data = CommonUtilities.GenericSendSBPL(printer, sbpl, true);
                String fwver2nd = CommonUtilities.getFWFromData(data);
                if (string.IsNullOrEmpty(fwver2nd))
                {
                    //Unable to Get any Data
                    tempPrinter.Model = ObviBexer.CLSERIES;
                    tempPrinter.FirmwareVersion = "";
                }
                else
                {
                    tempPrinter = CommonUtilities.getObviBexer(data, printer);
                }
            }
            else
            {

                tempPrinter = CommonUtilities.getObviBexer(data, printer);
            }
            return tempPrinter;
        }

        /// <summary>
        /// Length in bytes. FileInfo.Length throws FileNotFoundException when the file does not
        /// exist.
        /// </summary>
        public static long GetFileSize(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            return fi.Length;
        }

        /// <summary>
        /// Wraps the settings in two length-prefixed layers. Inner: identifier, the byte count of
        /// settings plus newline, a newline, then the settings. Outer: DC2 "PA," with the inner
        /// byte count, then the inner text. With identifier "X" and settings "AB" on Windows, the
        /// inner text is "X,4,\r\nAB" (8 bytes), so the result is DC2 + "PA,8,X,4,\r\nAB".
        /// </summary>
        public static string BuildCommands(string settingtmp, string identifier)
        {
            string result = "";

            string sCommand1 = identifier + ",{b}{/b},";
            sCommand1 += Environment.NewLine; //[CR][LF] Logo and settings are seperated by CRLF

            // The count is of "settings + newline" even though the newline is written before the
            // settings. The length is the same either way, e.g. 4 for "AB\r\n".
            sCommand1 = sCommand1.Replace("{b}{/b}", Encoding.ASCII.GetBytes(settingtmp + Environment.NewLine).Length.ToString());
            sCommand1 += settingtmp;

            string sCommand = CommandClass.DC2 + "PA,{a}{/a},";
            sCommand = sCommand.Replace("{a}{/a}", Encoding.ASCII.GetBytes(sCommand1).Length.ToString());
            sCommand += sCommand1;

            result = sCommand;
            return result;
        }

        /* Sends a SBPL command */
        public static void SendCommand(string data, ObviBexer printer)
        {
            // Remaps the command for non-standard printers and sends it on the printer's interface
            // without waiting for a reply. Errors are shown to the user in a MessageBox rather
            // than thrown, so callers get no failure signal back.
            bool success = true;
            try
            {
                if (!printer.StandardProtocol)
                    data = SBPLNonStandConf(data, printer);
                if (printer.InterfaceType == "LAN INTERFACE")
                {
                    CommonUtilities.sendSBPL(printer, data, false);

                }
                else if (printer.InterfaceType == "SERIAL INTERFACE")
                {
                    CommonUtilities.sendSerialSBPLCommand(printer, data, false);
                }
                else if (printer.InterfaceType == "PARALLEL INTERFACE")
                {
                    CommonUtilities.sendLPTSBPL(printer, data, false);
                }
                else if (printer.InterfaceType == "USB INTERFACE")
                {
                    CommonUtilities.sendUSBSBPL(printer, data, false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(obviBex.Resources.MultiLanguage.LanguageStrings.Main_Error + " : " + ex.Message);
                success = false;
            }
        }

    }
}
