/*
 * Turns text read from the printer's web pages into key/value dictionaries, and the static arrays
 * hold the display names for the WLAN settings. ParseWLan reads lines of the form key=value,
 * ParseIP reads input fields and the selected IP option from HTML, and CheckLEAPfunc checks
 * whether any listed EAP mode is LEAP.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace obviBex.dialog
{
    class MBWebWLANCFG
    {
        static public string[] A_eap_modes = {"EAP-MD5", "EAP-TLS", "EAP-PEAP(MSCHAPv2)", "LEAP"};
        static public string[] A_wlan_modes = {"Adhoc","Infrastructure" };
        static public string[] A_security_modes = {"Not Used","WEP","WPA","WPA2","Dynamic WEP" };
        static public string[] A_encrypt_modes = {"TKIP","AES" };
        static public string[] A_wlan_auth_types = { "Open System", "Shared Key" };
        static public string[] A_wpa_auth = {"WPA-PSK","EAP" };

        public static Dictionary<string, string> ParseWLan(string text)
        {
            Dictionary<string, string> dic = new Dictionary<string,string>( );
            // Carriage returns are removed first so that text with either line ending splits into
            // the same lines.
            text = text.Replace("\r", "");
            string[] lines = text.Split('\n');
            
            foreach(string line in lines)
            {
                if (line.Contains("="))
                {
                    // The value is only the text between the first and second '='. Quotes are
                    // removed and it is trimmed, so the line ssid = "abc" gives the entry ssid ->
                    // abc.
                    string[] items = line.Split('=');
                    // When a key occurs twice, the second value goes under the key with "1"
                    // appended. Any later occurrence overwrites that suffixed entry.
                    if (dic.ContainsKey(items[0].Trim()))
                        dic[items[0].Trim()+"1"] = items[1].Replace("\"", "").Trim();
                    else
                        dic[items[0].Trim()] = items[1].Replace("\"", "").Trim();
                }
            }
        
            return dic;
        }

        internal static Dictionary<string, string> ParseIP(string text)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Only inputs whose value is made of digits and dots are matched, so addresses and
            // masks are kept and text fields are skipped.
            MatchCollection matchs = Regex.Matches(text, @"name=""(\w+)"" value=""([\d.]+)"">");
            foreach (Match r in matchs)
            {
                dic[r.Groups[1].Value] = r.Groups[2].Value;
            }

            Match match = Regex.Match(text, @"option value=""\d"" selected>(\w+)");
            if (match.Success)
            {
                // The selected option's text is lowercased and stored under IPAddrSetting.
                dic["IPAddrSetting"] = match.Groups[1].Value.Trim().ToLower();
            }
             return dic;
        }
       
        internal static bool CheckLEAPfunc(string text)
        {
            try
            {
                MatchCollection matchs = Regex.Matches(text,@"var (eap_mode\d) = new tSelect\(\d, ""(.*)""");
                Dictionary<string, string> dic = new Dictionary<string, string>();
                foreach (Match m in matchs)
                {
                    // Maps each eap_modeN variable to its display label, taken from the quoted
                    // second argument of tSelect.
                    dic[m.Groups[1].Value] = m.Groups[2].Value;
                }

                Match match = Regex.Match(text, @"var select_eap_mode = new Array\((.*)\);");
                if (match.Success)
                {
                    string temp = match.Groups[1].Value;
                    string[] arrays = temp.Split(',');
                    foreach (string key in arrays)
                    {
                        // The lookup throws when a listed key was never declared. The catch below
                        // then returns false.
                        if (dic[key.Trim()].ToLower() == "leap")
                        {
                            return true;
                        }
                    }
                }

            }
            catch (System.Exception)
            {
                return false;
            }

            return false;
        }
    }
}
