/*
 * Reads and writes a device's wireless LAN settings by driving its numbered telnet menus.
 * GetWirelessSetting logs in, walks the wireless, WEP/802.1x and WPA menus, and parses each "n :
 * Name : Value" line into this instance's fields. The caller then fills newconfig with the wanted
 * values. SetWirelessSetting logs in again, writes only the items that differ from newconfig (plus
 * every secret that newconfig supplies), and ends with TelnetExitSave so the device saves. Each
 * setting change follows the same sequence: send the item number, wait for the ")? " value prompt,
 * send the value, then wait for the menu to be listed again; list settings are sent as their
 * 0-based array index plus one.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.ComponentModel;
using System.Windows.Forms;
using obviBex.Utils;

namespace obviBex.dialog.AssignIP
{
    /// <summary> Silex Wireless Configuration </summary>
    public class SilexConfig
    {
        /// <summary>
        /// These arrays map between the text the device shows and 0-based indices. Parsing uses
        /// Array.IndexOf on the shown text, which gives -1 for an unknown value. Setting sends
        /// index + 1 as the menu choice; for example "AES" is index 1 and is sent as "2".
        /// </summary>
        public static readonly string[] WPA_Modes = new string[] { "PSK", "802.1x" };
        public static readonly string[] WPA_Encs = new string[] { "TKIP", "AES" };
        public static readonly string[] x802_AuthModes = new string[] { "LEAP", "EAP-TLS" };
        public static readonly string[] x802_AiroEncModes = new string[] { "WEP", "CKIP", "CKIP+MIC" };
        /// <summary>
        /// The order must match the device's menu, because NetworkAuthIdx + 1 is sent as the
        /// choice; for example "WPA" is index 2 and is sent as "3".
        /// </summary>
        public static readonly string[] NetworkAuthList = new string[] { "Open System", "Shared Key", "WPA" };
        /// <summary>
        /// Suffix of the prompt that ends every full menu listing. Most reads wait for it before
        /// the next command is written, which keeps each command in step with the menu the device
        /// is showing.
        /// </summary>
        private const string defEND = "99)? ";  //as const, lets make sure nobody updates this string!
        //
        public string SSID;
        /// <summary>
        /// Parsed with int.Parse from the "Channel" menu line, and written back with ToString.
        /// </summary>
        public int Channel;
        public string NetworkAuth;

        /// <summary>
        /// Set to true only when the device shows "ENABLE". It is sent as "2" for true and "1" for
        /// false.
        /// </summary>
        public bool UseWEP;
        public int KeyIndex;

        /// <summary>
        /// Read from text such as "128bit" after "bit" is stripped. It is sent as "1" only when the
        /// value is exactly 64; any other value is sent as "2".
        /// </summary>
        public int KeySize; // 64 or 128
        /// <summary>
        /// These keys are never read from the device. They only carry new values in newconfig, and
        /// any non-empty key is written, whatever the device currently holds.
        /// </summary>
        public string WEPKey1, WEPKey2, WEPKey3, WEPKey4;
        //
        public string x802_username, x802_password;
        /// <summary>
        /// Index into x802_AuthModes, or -1 when the device shows text that is not in the list.
        /// </summary>
        public int x802_AuthMode;
        public int x802_AiroEncMode;
        /// <summary>
        /// These flags are parsed as true from "ENABLE" or "YES" and are sent as "2" for true and
        /// "1" for false.
        /// </summary>
        public bool x802_EnableAuth;
        public bool x802_UseWepKey, x802_UseAironet;
        //
        // wpa settings
        // 
        public int WPA_Mode; // "PSK","802.1x"
        public int WPA_Enc; // "TKIP", "AES"
        /// <summary>
        /// Read from the UserName line in the WPA menus. WPA_PSKKey is never read back and is
        /// written only when it is non-empty in newconfig.
        /// </summary>
        public string WPA_802xUsername;
        public string WPA_PSKKey;
        /// <summary>
        /// Holds the target values, while this instance holds what GetWirelessSetting read. Every
        /// change test dereferences newconfig, so it must be assigned before HasChanges or
        /// SetWirelessSetting is called, otherwise a NullReferenceException follows.
        /// </summary>
        public SilexConfig newconfig;

        public bool HasChanges()
        {
            // Returns true when any compared field differs, or when newconfig carries any WEP key.
            // The 802.1x and WPA fields are checked through Reqx802Setup and Req_WPASetup, which
            // also count a supplied password or PSK as a change.
            return (
                    newconfig.Channel != Channel ||
                    newconfig.SSID != SSID ||
                    newconfig.NetworkAuth != NetworkAuth ||
                    newconfig.UseWEP != UseWEP ||
                    KeyIndex != newconfig.KeyIndex ||
                    KeySize != newconfig.KeySize ||
                    WPA_Mode != newconfig.WPA_Mode ||
                    WPA_Enc != newconfig.WPA_Enc ||
                    WPA_802xUsername != newconfig.WPA_802xUsername ||
                    !String.IsNullOrEmpty(newconfig.WEPKey1) ||
                    !String.IsNullOrEmpty(newconfig.WEPKey2) ||
                    !String.IsNullOrEmpty(newconfig.WEPKey3) ||
                    !String.IsNullOrEmpty(newconfig.WEPKey4) ||
                    Reqx802Setup() ||
                    Req_WPASetup()
                )
                ? true
                : false;
        }

        public int NetworkAuthIdx
        {
            get
            {
                // Array.IndexOf gives -1 when NetworkAuth is null or not in the list; for example
                // "Shared Key" gives 1.
                return Array.IndexOf(NetworkAuthList, NetworkAuth);
            }
        }
        /// <summary> default constructor </summary>
        public SilexConfig()
        {

        }
        #region set
        /// <summary>
        /// Climbs out of the menu tree with repeated "99" commands until it reaches a menu with "99
        /// : Exit", then picks "Save and Exit" if that option is offered. Every path that leaves
        /// the method returns true, including cancellation.
        /// </summary>
        private bool TelnetExitSave(ref Socket ns, ref List<string> lines, ref BackgroundWorker bkw)
        {
            bool bSAVED = false;
            // Each pass sends "99" and then looks at the lines read before that write, which
            // describe the menu the "99" was sent to.
            while (!bkw.CancellationPending)
            {
                TelnetHelper.WriteLine(ref ns, "99");
                // If the last read produced no lines, the loop stops without saving.
                if (lines.Count <= 0) // done
                    break;
                foreach (string l in lines)
                {
                    // A "99 : Exit" entry marks the top menu, so the "99" just sent asked to exit.
                    if (l.Contains("99 : Exit"))
                    {
                        lines.Clear();
                        // Reads the exit menu that the "99" produced, so the save option can be
                        // found in its lines.
                        TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines);
                        if (lines.Count > 0)
                        {
                            foreach (string m in lines)
                            {
                                // The sequence is: choose "2", wait for the next menu, then send
                                // "99" to leave it.
                                if (m.Contains("2 : Save and Exit"))
                                {
                                    TelnetHelper.WriteLine(ref ns, "2");
                                    TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth);
                                    TelnetHelper.WriteLine(ref ns, "99");
                                    bSAVED = true;
                                    return bSAVED;
                                }
                            }
                        }
                        // If the exit menu lists no save option, the method still reports true.
                        bSAVED = true;
                        return bSAVED;
                    }
                }
                // This menu had no exit entry, so the "99" only went up one level. That parent
                // menu is read here, and the next pass sends "99" from it.
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines);
            }
            // Reached when cancellation is requested or when a read returns no lines.
            return true;
        }
        /// <summary>
        /// Opens a new session and sends only the differences between this instance and newconfig.
        /// The session visits the main wireless items first, then submenu 4 (WEP, with 802.1x under
        /// its item 8), then submenu 5 (WPA), and finally saves. It returns false only when the
        /// connection or the login fails.
        /// </summary>
        public bool SetWirelessSetting(string host, ref BackgroundWorker bkw)
        {
            Socket ns = null;
            try
            {
                ns = TelnetHelper.TelnetConnector(host);
                if (ns == null)
                    return false;
                List<string> lines = new List<string>();

                // TelnetLogin has already written the number of the wireless menu; the read below
                // consumes that menu's listing before items 1 to 3 are used.
                if (!TelnetLogin(ref ns, ref lines, ref bkw))
                    return false;
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                // Items 1 to 3 of the wireless menu are SSID, channel and network authentication,
                // each written only when it differs.
                if (newconfig.SSID != SSID ||
                    newconfig.Channel != Channel ||
                    newconfig.NetworkAuthIdx != NetworkAuthIdx
                )
                {
                    if (newconfig.SSID != SSID)
                    {
                        TelnetHelper.WriteLine(ref ns, "1");
                        TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                        TelnetHelper.WriteLine(ref ns, newconfig.SSID);
                        lines.Clear();
                        TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                    }
                    if (newconfig.Channel != Channel)
                    {
                        TelnetHelper.WriteLine(ref ns, "2");
                        TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                        TelnetHelper.WriteLine(ref ns, newconfig.Channel.ToString());
                        lines.Clear();
                        TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                    }
                    if (newconfig.NetworkAuthIdx != NetworkAuthIdx)
                    {
                        TelnetHelper.WriteLine(ref ns, "3");
                        TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                        // The 0-based index is turned into a 1-based menu choice; for example
                        // "Open System" (0) is sent as "1".
                        TelnetHelper.WriteLine(ref ns, (newconfig.NetworkAuthIdx + 1).ToString());
                        lines.Clear();
                        TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                    }
                }
                // Submenu 4 is entered when any WEP field changes, when any key is supplied, or
                // when 802.1x needs setting, because the 802.1x menu is item 8 inside submenu 4.
                if (newconfig.UseWEP != UseWEP ||
                    newconfig.KeyIndex != KeyIndex ||
                    newconfig.KeySize != KeySize ||
                    !String.IsNullOrEmpty(newconfig.WEPKey1) ||
                    !String.IsNullOrEmpty(newconfig.WEPKey2) ||
                    !String.IsNullOrEmpty(newconfig.WEPKey3) ||
                    !String.IsNullOrEmpty(newconfig.WEPKey4) ||
                    Reqx802Setup()
                    )
                {
                    TelnetHelper.WriteLine(ref ns, "4"); // wireless LAN configration
                    lines.Clear();
                    TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                    if (newconfig.UseWEP != UseWEP)
                    {
                        TelnetHelper.WriteLine(ref ns, "1");
                        TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                        TelnetHelper.WriteLine(ref ns, newconfig.UseWEP ? "2" : "1");
                        lines.Clear();
                        TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);

                    }
                    // The key index is written only when the new configuration enables WEP.
                    if (newconfig.UseWEP && newconfig.KeyIndex != KeyIndex)
                    {
                        TelnetHelper.WriteLine(ref ns, "2");
                        TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                        TelnetHelper.WriteLine(ref ns, newconfig.KeyIndex.ToString());
                        lines.Clear();
                        TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                    }
                    if (newconfig.KeySize != KeySize)
                    {
                        TelnetHelper.WriteLine(ref ns, "3");
                        TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                        // For example, a KeySize of 128 is sent as "2".
                        TelnetHelper.WriteLine(ref ns, (newconfig.KeySize == 64) ? "1" : "2");
                        lines.Clear();
                        TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                    }
                    // Items 4 to 7 take keys 1 to 4. Because the current keys are unknown, each
                    // non-empty key is written.
                    if (!String.IsNullOrEmpty(newconfig.WEPKey1))
                    {
                        TelnetHelper.WriteLine(ref ns, "4");
                        TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                        TelnetHelper.WriteLine(ref ns, newconfig.WEPKey1);
                        lines.Clear();
                        TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                    }
                    if (!String.IsNullOrEmpty(newconfig.WEPKey2))
                    {
                        TelnetHelper.WriteLine(ref ns, "5");
                        TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                        TelnetHelper.WriteLine(ref ns, newconfig.WEPKey2);
                        lines.Clear();
                        TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                    }
                    if (!String.IsNullOrEmpty(newconfig.WEPKey3))
                    {
                        TelnetHelper.WriteLine(ref ns, "6");
                        TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                        TelnetHelper.WriteLine(ref ns, newconfig.WEPKey3);
                        lines.Clear();
                        TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                    }
                    if (!String.IsNullOrEmpty(newconfig.WEPKey4))
                    {
                        TelnetHelper.WriteLine(ref ns, "7");
                        TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                        TelnetHelper.WriteLine(ref ns, newconfig.WEPKey4);
                        lines.Clear();
                        TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                    }
                    if (Reqx802Setup())
                    {
                        // DoSetup_x802 enters item 8 and returns to submenu 4 before the "99"
                        // below.
                        DoSetup_x802(ref ns, ref lines, ref bkw);
                    }
                    // Leaving submenu 4 waits for the ")? " text rather than for defEND.
                    TelnetHelper.WriteLine(ref ns, "99"); // exit
                    lines.Clear();
                    TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                }
                // WPA settings live in submenu 5 of the wireless menu, which is reached again
                // after submenu 4 has been left.
                if (Req_WPASetup())
                {
                    Do_WPASetup(ref ns, ref lines, ref bkw);
                }
                // Its return value is ignored. The session is back at the wireless menu, and
                // TelnetExitSave climbs from there.
                TelnetExitSave(ref ns, ref lines, ref bkw);
            }
            catch (Exception ex)
            {
                //1.1.2.8H only show if its not the background worker thread aborting 
                if (ex.Message != "BKW: Thread Aborted")
                {
                    MessageBox.Show(obviBex.Resources.MultiLanguage.LanguageStrings.SilexWLANSetting_WirelessConfigurationErrorSetting + " : " + ex.Message);
                }
            }
            finally
            {
                // Runs on every path, including early returns and caught exceptions, so the socket
                // is closed whenever it is still connected.
                if (ns != null)
                {
                    if (ns.Connected)
                    {
                        ns.Close();
                    }
                    ns = null;
                }
            }
            return true;
        }
        /// <summary>
        /// Enters submenu 5 and writes each changed WPA item. Mode and encryption indices are sent
        /// as 1-based choices. The final "99" returns to the wireless menu.
        /// </summary>
        private void Do_WPASetup(ref Socket ns, ref List<string> lines, ref BackgroundWorker bkw)
        {
            TelnetHelper.WriteLine(ref ns, "5");
            lines.Clear();
            TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            if (newconfig.WPA_Mode != WPA_Mode)
            {
                TelnetHelper.WriteLine(ref ns, "1");
                TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                // For example, WPA_Mode 1 ("802.1x") is sent as "2".
                TelnetHelper.WriteLine(ref ns, (newconfig.WPA_Mode + 1).ToString());
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            }
            if (newconfig.WPA_Enc != WPA_Enc)
            {
                TelnetHelper.WriteLine(ref ns, "2");
                TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                TelnetHelper.WriteLine(ref ns, (newconfig.WPA_Enc + 1).ToString());
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            }
            // The user name is set through item 4 and then its choice "2". The value is sent in
            // double quotes, and an extra "99" leaves that nested level.
            if (newconfig.WPA_802xUsername != WPA_802xUsername)
            {
                TelnetHelper.WriteLine(ref ns, "4");
                TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                TelnetHelper.WriteLine(ref ns, "2");
                TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                TelnetHelper.WriteLine(ref ns, "\"" + newconfig.WPA_802xUsername + "\"");
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                //
                TelnetHelper.WriteLine(ref ns, "99");
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            }

            // The PSK is set through item 3 and then its choice "1", sent without quotes, followed
            // by an extra "99" to leave that nested level.
            if (!String.IsNullOrEmpty(newconfig.WPA_PSKKey))
            {
                TelnetHelper.WriteLine(ref ns, "3");
                TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                TelnetHelper.WriteLine(ref ns, "1");
                TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                TelnetHelper.WriteLine(ref ns, newconfig.WPA_PSKKey);
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                //
                TelnetHelper.WriteLine(ref ns, "99");
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            }


            // Leaves submenu 5 and returns to the wireless menu.
            TelnetHelper.WriteLine(ref ns, "99");
            lines.Clear();
            TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
        }
        /// <summary>
        /// Returns true when a WPA field differs or when newconfig carries a PSK; the PSK alone is
        /// enough, because it is never read back.
        /// </summary>
        private bool Req_WPASetup()
        {
            return
                (newconfig.WPA_802xUsername != WPA_802xUsername ||
                    newconfig.WPA_Mode != WPA_Mode ||
                    newconfig.WPA_Enc != WPA_Enc ||
                    !String.IsNullOrEmpty(newconfig.WPA_PSKKey));
        }
        /// <summary>
        /// Enters item 8 of submenu 4 and writes the changed 802.1x items in the order 1, 5, 6, 2,
        /// 7, 3, 4, with each value prompt awaited before the value is sent.
        /// </summary>
        private void DoSetup_x802(ref Socket ns, ref List<string> lines, ref BackgroundWorker bkw)
        {
            // 802.1x setup
            TelnetHelper.WriteLine(ref ns, "8");
            lines.Clear();
            // Unlike the other menu entries, this one waits only for the ")? " text.
            TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            if (newconfig.x802_EnableAuth != x802_EnableAuth)
            {
                TelnetHelper.WriteLine(ref ns, "1");
                TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                TelnetHelper.WriteLine(ref ns, newconfig.x802_EnableAuth ? "2" : "1");
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            }
            if (newconfig.x802_UseWepKey != x802_UseWepKey)
            {
                TelnetHelper.WriteLine(ref ns, "5");
                TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                TelnetHelper.WriteLine(ref ns, newconfig.x802_UseWepKey ? "2" : "1");
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            }
            if (newconfig.x802_UseAironet != x802_UseAironet)
            {
                TelnetHelper.WriteLine(ref ns, "6");
                TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                TelnetHelper.WriteLine(ref ns, newconfig.x802_UseAironet ? "2" : "1");
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            }
            if (newconfig.x802_AuthMode != x802_AuthMode)
            {
                TelnetHelper.WriteLine(ref ns, "2");
                TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                // For example, "EAP-TLS" is index 1 and is sent as "2".
                TelnetHelper.WriteLine(ref ns, "" + (newconfig.x802_AuthMode + 1).ToString());
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            }
            if (newconfig.x802_AiroEncMode != x802_AiroEncMode)
            {
                TelnetHelper.WriteLine(ref ns, "7");
                TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                TelnetHelper.WriteLine(ref ns, "" + (newconfig.x802_AiroEncMode + 1).ToString());
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            }
            if (newconfig.x802_username != x802_username)
            {
                TelnetHelper.WriteLine(ref ns, "3");
                TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                // The user name is trimmed and sent in double quotes. The password below is
                // trimmed and sent without quotes.
                TelnetHelper.WriteLine(ref ns, "\"" + newconfig.x802_username.Trim() + "\"");
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);

            }
            if (!String.IsNullOrEmpty(newconfig.x802_password))
            {
                TelnetHelper.WriteLine(ref ns, "4");
                TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, ref bkw);
                TelnetHelper.WriteLine(ref ns, newconfig.x802_password.Trim());
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            }
            // Leaves the 802.1x menu and returns to submenu 4.
            TelnetHelper.WriteLine(ref ns, "99");
            lines.Clear();
            TelnetHelper.ReadTillString(ref ns, ")? ", TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
        }
        private bool Reqx802Setup()
        {

            // A non-empty password counts as a change on its own, because the password is never
            // read from the device.
            return newconfig.x802_AiroEncMode != x802_AiroEncMode ||
                    newconfig.x802_AuthMode != x802_AuthMode ||
                    newconfig.x802_EnableAuth != x802_EnableAuth ||
                    newconfig.x802_username != x802_username ||
                    !String.IsNullOrEmpty(newconfig.x802_password) ||
                    newconfig.x802_UseAironet != x802_UseAironet ||
                    newconfig.x802_UseWepKey != x802_UseWepKey;
        }
        #endregion
        /// <summary> Get the config from the selected printer</summary>
        /// <param name="host"> host we send to </param>
        /// <returns> bool success</returns>
        public bool GetWirelessSetting(string host, ref BackgroundWorker bkw)
        {
            // Failures are thrown as exceptions so the catch block shows a message and the method
            // returns false. Fields are filled only from lines that are present, so the method
            // does not reset any value the device does not list.
            Socket ns = null;
            try
            {
                ns = TelnetHelper.TelnetConnector(host);
                if (ns == null)
                    throw new Exception(obviBex.Resources.MultiLanguage.LanguageStrings.SilexWLANSetting_UnableToCreateTelnetConn);
                List<string> lines = new List<string>();

                if (!TelnetLogin(ref ns, ref lines, ref bkw))
                    throw new Exception(obviBex.Resources.MultiLanguage.LanguageStrings.SilexWLANSetting_UnableToCreateTelnetConn);
                //
                // here lets get CFG 1
                // 1. wireless LAN configration
                // 2-3. as expected to be ignored (lan configuration & tcp/ip config)
                lines.Clear();
                // This read captures the wireless menu that TelnetLogin selected, and that listing
                // holds SSID, channel and authentication.
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                ParseWLanCFG1(ref lines);
                //                
                TelnetHelper.WriteLine(ref ns, "4");
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw); // skip
                ParseWLanCFG2(ref ns, ref lines, ref bkw);
                TelnetHelper.WriteLine(ref ns, "99");
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw); // skip
                //
                TelnetHelper.WriteLine(ref ns, "5");
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
                ParseWLanCFG3(ref ns, ref lines, ref bkw);
                TelnetHelper.WriteLine(ref ns, "99");
                lines.Clear();
                TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw); // skip
            }
            catch (Exception ex)
            {
                //1.1.2.8H only show if its not the background worker thread aborting 
                if (ex.Message != "BKW: Thread Aborted")
                {
                    System.Windows.Forms.MessageBox.Show(obviBex.Resources.MultiLanguage.LanguageStrings.SilexWLANSetting_WirelessConfigurationErrorRetri + " : " + ex.Message);
                }
                // Any failure, including a FormatException from int.Parse, lands here and makes
                // the method return false.
                return false;
            }
            finally
            {
                if (ns != null)
                {
                    if (ns.Connected)
                    {
                        ns.Close();
                    }
                    ns = null;
                }
            }
            return true;
        }
        /// <summary>
        /// Logs in as "root" and answers the password prompt with an empty line. It then reads the
        /// main menu, finds the number of the "Configure Wireless Lan" entry and writes it. It
        /// returns false only when that entry is not found; the reply to the selection is left for
        /// the caller to read.
        /// </summary>
        private bool TelnetLogin(ref Socket ns, ref List<string> lines, ref BackgroundWorker bkw)
        {
            TelnetHelper.ReadTillString(ref ns, "login: ", TelnetHelper.SearchMode.eEqual, ref bkw);
            TelnetHelper.WriteLine(ref ns, "root");
            TelnetHelper.ReadTillString(ref ns, "Password:", TelnetHelper.SearchMode.eEndWidth, ref bkw);
            TelnetHelper.WriteLine(ref ns, "");
            lines.Clear();
            //
            TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            string num = GetWLConfigNum(ref lines);
            if (String.IsNullOrEmpty(num))
                return false;
            TelnetHelper.WriteLine(ref ns, num);
            return true;
        }

        /// <summary>
        /// Fills LineItems from menu lines of the form "n : Name : Value". For example, "3 :
        /// Network Authentication : WPA" gives the key "NetworkAuthentication" and the value "WPA".
        /// It always returns true.
        /// </summary>
        private bool Parse2Dir(ref List<string> lines, ref Dictionary<string, string> LineItems)
        {
            bool bstarted = false;
            foreach (string l in lines)
            {
                // Parsing starts at the first line whose trimmed text begins with "1 :", which
                // skips the menu title, and it then runs to the last line.
                if (bstarted || l.Trim().StartsWith("1 :"))
                {
                    bstarted = true;
                    var idx1 = l.IndexOf(':');
                    var idx2 = l.LastIndexOf(':');
                    // A line needs at least two colons. Only the text between the first and second
                    // colon and between the second and third colon is used, so any further colons
                    // in a value cut it short.
                    if (idx1 != -1 && idx2 != -1 && idx1 != idx2)
                    {
                        string[] c = l.Split(new char[] { ':' });
                        if (c.Length >= 3)
                        {
                            // Spaces are removed from the key so multi-word labels match fixed
                            // keys. Dictionary.Add throws ArgumentException when the same key
                            // appears twice.
                            LineItems.Add(c[1].Trim().Replace(" ", ""), c[2].Trim());
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Updates SSID, Channel and NetworkAuth only for keys that are present, with quotes and
        /// spaces stripped from the SSID. It returns false when the SSID is empty, although
        /// GetWirelessSetting does not check the result.
        /// </summary>
        private bool ParseWLanCFG1(ref List<string> lines)
        {
            Dictionary<string, string> items = new Dictionary<string, string>();
            Parse2Dir(ref lines, ref items);
            if (items.ContainsKey("SSID"))
            {
                this.SSID = items["SSID"].Trim(new char[] { '\"', ' ' });
            }
            if (items.ContainsKey("Channel"))
            {
                // int.Parse throws FormatException for non-numeric text, and GetWirelessSetting
                // catches it.
                this.Channel = int.Parse(items["Channel"]);
            }
            if (items.ContainsKey("NetworkAuthentication"))
            {
                this.NetworkAuth = items["NetworkAuthentication"];
            }
            return (String.IsNullOrEmpty(SSID)) ? false : true;
        }
        /// <summary>
        /// Parses the WEP fields from the submenu 4 listing, then enters item 8 to parse the 802.1x
        /// fields and sends "99" back. This leaves the session in submenu 4 for the caller's own
        /// "99".
        /// </summary>
        private bool ParseWLanCFG2(ref Socket ns, ref List<string> lines, ref BackgroundWorker bkw)
        {
            Dictionary<string, string> items = new Dictionary<string, string>();
            Parse2Dir(ref lines, ref items);
            if (items.ContainsKey("UseWEP"))
            {
                this.UseWEP = items["UseWEP"].Trim(new char[] { '\"', ' ' }) == "ENABLE";
            }
            if (items.ContainsKey("KeyIndex"))
            {
                this.KeyIndex = int.Parse(items["KeyIndex"]);
            }
            if (items.ContainsKey("KeySize"))
            {
                // For example, "128bit" becomes 128.
                this.KeySize = int.Parse(items["KeySize"].Replace("bit", ""));
            }
            //
            // we now do the X.802 STUFFS
            TelnetHelper.WriteLine(ref ns, "8");
            lines.Clear();
            TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            ParseWLanCFG2_1(ref lines);
            TelnetHelper.WriteLine(ref ns, "99");
            lines.Clear();
            TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            //
            return true;
        }
        /// <summary>
        /// Maps the 802.1x listing onto the x802_ fields. Mode texts become indices into the static
        /// arrays (-1 when unknown), and flags become true only for "ENABLE" or "YES".
        /// </summary>
        private bool ParseWLanCFG2_1(ref List<string> lines)
        {
            Dictionary<string, string> items = new Dictionary<string, string>();
            Parse2Dir(ref lines, ref items);
            if (items.ContainsKey("802.1xAuthentication"))
            {
                this.x802_EnableAuth = items["802.1xAuthentication"].Trim(new char[] { '\"', ' ' }) == "ENABLE";
            }
            if (items.ContainsKey("AuthenticationMode"))
            {
                this.x802_AuthMode = Array.IndexOf(x802_AuthModes, items["AuthenticationMode"].Trim());
            }
            if (items.ContainsKey("UserName"))
            {
                this.x802_username = items["UserName"].Trim(new char[] { '\"', ' ' });
            }
            if (items.ContainsKey("ProvideWEPKey"))
            {
                this.x802_UseWepKey = items["ProvideWEPKey"].Trim(new char[] { '\"', ' ' }) == "YES";
            }
            if (items.ContainsKey("AironetExtensions"))
            {
                this.x802_UseAironet = items["AironetExtensions"].Trim(new char[] { '\"', ' ' }) == "YES";
            }
            if (items.ContainsKey("ExtensionEncryptionMode"))
            {
                this.x802_AiroEncMode = Array.IndexOf(x802_AiroEncModes, items["ExtensionEncryptionMode"].Trim());
            }
            return true;
        }
        /// <summary>
        /// Parses the submenu 5 listing, then writes item 4 and parses the reply into the same
        /// dictionary, so WPA fields can be taken from either level. The "99" at the end returns to
        /// submenu 5 for the caller's own "99".
        /// </summary>
        private bool ParseWLanCFG3(ref Socket ns, ref List<string> lines, ref BackgroundWorker bkw)
        {
            Dictionary<string, string> items = new Dictionary<string, string>();
            Parse2Dir(ref lines, ref items);
            //
            TelnetHelper.WriteLine(ref ns, "4");
            TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
            Parse2Dir(ref lines, ref items);
            if (items.ContainsKey("WPAMode"))
            {
                WPA_Mode = Array.IndexOf(WPA_Modes, items["WPAMode"].Trim());
            }
            if (items.ContainsKey("Encryption"))
            {
                WPA_Enc = Array.IndexOf(WPA_Encs, items["Encryption"].Trim());
            }
            if (items.ContainsKey("UserName"))
            {
                WPA_802xUsername = items["UserName"].Trim(new char[] { '\"', ' ' });
            }
            //
            TelnetHelper.WriteLine(ref ns, "99");
            lines.Clear();
            TelnetHelper.ReadTillString(ref ns, defEND, TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);

            return true;
        }
        /// <summary>
        /// Returns the text before the first colon of the first line containing "Configure Wireless
        /// Lan"; for example "6 : Configure Wireless Lan" gives "6". It returns an empty string
        /// when no such line exists, which makes TelnetLogin fail.
        /// </summary>
        private string GetWLConfigNum(ref List<string> lines)
        {
            string sOut = "";
            //            
            foreach (string l in lines)
            {
                if (l.Contains("Configure Wireless Lan"))
                {
                    string[] c = l.Split(new char[] { ':' });
                    sOut = c[0].Trim();
                    break;
                }
            }
            return sOut;

        }
    }
}
