/*
 * Holds one text value per WLAN setting and builds the printer command that sets one of them by
 * its key number. getSingleCommand wraps the key, a comma and the value from getFieldValue between
 * ESC "A" ESC "WZ" and ESC "Z". The properties are the only state, so a value has to be assigned
 * before its command is built, or the command carries an empty value.
 */
namespace obviBex
{
    /// <summary>
    /// WLAN settings of the CG series, sent one at a time like STWANInfo:
    /// ESC "A" ESC "WZ" key "," value ESC "Z". The key numbers are the ones CTInterfaceConf uses
    /// (1 DHCP mode ... 25 password key).
    /// </summary>
    class CGWLANInfo
    {
        /// <summary>
        /// Each property is read by exactly one key of getFieldValue, numbered in this declaration
        /// order from 1 (Dhcp_mode) to 25 (Password_key).
        /// </summary>
        public string Dhcp_mode { get; set; }
        public string Rarp_mode { get; set; }
        public string Ip_address { get; set; }
        public string Subnet_mask { get; set; }
        public string Default_gateway { get; set; }
        public string Socket_timeout { get; set; }
        public string Ftp_timeout { get; set; }
        public string Lpd_timeout { get; set; }
        public string Wlan_LAN_mode { get; set; }
        public string SsID { get; set; }
        public string Channel { get; set; }
        public string Security_type { get; set; }
        public string Wlan_authentication { get; set; }
        public string Wep_key1 { get; set; }
        public string Wep_key2 { get; set; }
        public string Wep_key3 { get; set; }
        public string Wep_key4 { get; set; }
        public string WepKey_index { get; set; }
        public string Authentication { get; set; }
        public string Encryption { get; set; }
        public string PreShared_key { get; set; }
        public string Eap_authentication { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Password_key { get; set; }

        public CGWLANInfo()
        {
        }

        /// <summary>
        /// One setting as a command. The key is written as decimal text; an unset value or an
        /// unknown key sends an empty value.
        /// </summary>
        public string getSingleCommand(int key)
        {
            string command = "";
            command += (char)27 + "A";
            command += (char)27 + "WZ";
            // The int is appended as its decimal text, so key 10 adds the two characters "10", not
            // one byte of value 10.
            command += key;
            command += ",";
            // getFieldValue never returns null, so a comma is always followed by the value or by
            // nothing: key 10 with SsID "NET1" gives ESC "A" ESC "WZ" "10,NET1" ESC "Z".
            command += getFieldValue(key);
            command += (char)27 + "Z";
            return command;
        }

        private string getFieldValue(int key)
        {
            // Keys outside 1 to 25, zero and negatives included, match no case and leave value
            // null, which the return turns into "".
            string value = null;
            switch (key)
            {
                case 1: value = Dhcp_mode; break;
                case 2: value = Rarp_mode; break;
                case 3: value = Ip_address; break;
                case 4: value = Subnet_mask; break;
                case 5: value = Default_gateway; break;
                case 6: value = Socket_timeout; break;
                case 7: value = Ftp_timeout; break;
                case 8: value = Lpd_timeout; break;
                case 9: value = Wlan_LAN_mode; break;
                case 10: value = SsID; break;
                case 11: value = Channel; break;
                case 12: value = Security_type; break;
                case 13: value = Wlan_authentication; break;
                case 14: value = Wep_key1; break;
                case 15: value = Wep_key2; break;
                case 16: value = Wep_key3; break;
                case 17: value = Wep_key4; break;
                case 18: value = WepKey_index; break;
                case 19: value = Authentication; break;
                case 20: value = Encryption; break;
                case 21: value = PreShared_key; break;
                case 22: value = Eap_authentication; break;
                case 23: value = UserName; break;
                case 24: value = Password; break;
                case 25: value = Password_key; break;
            }
            return value ?? "";
        }
    }
}
