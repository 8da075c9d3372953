/*
 * Holds the network and wireless settings for an ST series printer as text values and turns them
 * into escape-sequence command strings. Each setting has a numeric key from 1 to 32, and
 * getFieldValue maps a key to its stored string. Both builders use that lookup: getSingleCommand
 * wraps one key and its value, and getAllCommands writes every value in key order. The field
 * initializers supply the defaults, the 32-argument constructor replaces all of them at once, and
 * the properties change them one at a time. No method validates, pads or escapes a value, so what
 * is stored is exactly what gets sent.
 */
namespace obviBex.APICommand
{
    /// <summary>
    /// 封装ST系列打印机设定指令
    /// </summary>
    class STWANInfo
    {
        private string dhcp_bootp            = "0";
        private string wreserve              = "";
        /// <summary>
        /// Address defaults are twelve digits with no dots, three per octet. A value assigned in
        /// any other form, dotted or shorter, is sent unchanged.
        /// </summary>
        private string ip_address            = "192168001001";
        private string subnet_mask           = "255255255000";
        private string default_gateway       = "000000000000";
        private string protocol_raw_setting  = "3";
        /// <summary>
        /// Widths differ between fields: the socket timeout default has four digits and the FTP and
        /// LPD defaults have three. A setter keeps whatever length it is given, so keeping the
        /// width is the caller's job.
        /// </summary>
        private string socket_timeout        = "0060";
        private string ftp_timeout           = "030";
        private string lpd_timeout           = "030";
        private string wlan_mode             = "1";
        private string ssid                  = "TELRIVIA_PRINTER";
        private string channel               = "06";
        private string network_authentication= "0";
        private string wep_key_setting       = "0";
        /// <summary>
        /// The four WEP keys and the EAP credentials default to empty, yet each still takes a slot
        /// in the full command. With the defaults, the text runs ",0,,,,,1" from WEP_KEY_SETTING
        /// through WEPKEY_INDEX.
        /// </summary>
        private string wep_key1              = "";
        private string wep_key2              = "";
        private string wep_key3              = "";
        private string wep_key4              = "";
        private string wepkey_index          = "1";
        /// <summary>
        /// The 802.1x field is declared, and taken by the constructor, before the plain 802.1
        /// field. Its key is 21 and the plain one's is 20, so in the full command the plain 802.1
        /// value comes first.
        /// </summary>
        private string ieee8021x_authentication = "1";
        private string ieee8021_authentication = "0";
        private string wpa_wpa2_authentication = "0";
        private string wpa_wpa2_encryption   = "0";
        private string advanced_key_shared   = "telrivia_printer";
        private string eap_username          = "";
        private string eap_password          = "";
        private string eap_password_secret_key = "";
        private string ttls_internal_authentication = "0";
        private string ttls_server_authentication   = "0";
        private string pear_server_authentication   = "0";
        private string pac_file_auto         = "0";
        /// <summary>
        /// No constant is named after this field; it is the value getFieldValue returns for
        /// FAST_ROAMING.
        /// </summary>
        private string advance_authentication = "0";

        /// <summary>
        /// Keys run from 1 to 32 with no gaps, and getAllCommands walks them by counting up to
        /// FAST_ROAMING. Any key above FAST_ROAMING would be left out of the full command, and a
        /// key with no case in getFieldValue would be sent empty.
        /// </summary>
        internal const int DHCP_BOOTP            = 1;
        internal const int WRESERVE              = 2;
        internal const int IP_ADDRESS            = 3;
        internal const int SUBNET_MASK           = 4;
        internal const int DEFAULT_GATEWAY       = 5;
        internal const int PROTOCOL_RAW_SETTING  = 6;
        internal const int SOCKET_TIMEOUT        = 7;
        internal const int FTP_TIMEOUT           = 8;
        internal const int LPD_TIMEOUT           = 9;
        internal const int WLAN_MODE             = 10;
        internal const int SSID                  = 11;
        internal const int CHANNEL               = 12;
        internal const int NETWORK_AUTHENTICATION= 13;
        internal const int WEP_KEY_SETTING       = 14;
        internal const int WEP_KEY1              = 15;
        internal const int WEP_KEY2              = 16;
        internal const int WEP_KEY3              = 17;
        internal const int WEP_KEY4              = 18;
        internal const int WEPKEY_INDEX          = 19;
        internal const int IEEE8021_AUTHENTICATION = 20;
        internal const int IEEE8021x_AUTHENTICATION = 21;
        internal const int WPA_WPA2_AUTHENTICATION = 22;
        internal const int WPA_WPA2_ENCRYPTION   = 23;
        internal const int ADVANCED_KEY_SHARED   = 24;
        internal const int EAP_USERNAME          = 25;
        internal const int EAP_PASSWORD          = 26;
        internal const int EAP_PASSWORD_SECRET_KEY = 27;
        internal const int TTLS_INTERNAL_AUTHENTICATION = 28;
        internal const int TTLS_SERVER_AUTHENTICATION   = 29;
        internal const int PEAR_SERVER_AUTHENTICATION   = 30;
        internal const int PAC_FILE_AUTO         = 31;
        internal const int FAST_ROAMING          = 32;
        /// <summary>
        /// Keeps every field at its initializer default, so the settings can be filled in
        /// afterwards through the properties.
        /// </summary>
        public STWANInfo()
        {
        }
        /// <summary>
        /// Replaces all 32 settings at once, by position. Parameters follow the field declaration
        /// order, not the key numbers, so ieee8021x_authentication comes before
        /// ieee8021_authentication. The last argument, advance_authentication, is the value sent
        /// under key 32 and read back through Fast_roaming. No argument is checked, and a null is
        /// stored as given; string concatenation later turns it into an empty field.
        /// </summary>
        public STWANInfo(
            string dhcp_bootp            
        ,string wreserve
        ,string ip_address 
        ,string subnet_mask 
        ,string default_gateway 
        ,string protocol_raw_setting 
        ,string socket_timeout 
        ,string ftp_timeout 
        ,string lpd_timeout 
        ,string wlan_mode            
        ,string ssid  
        ,string channel               
        ,string network_authentication
        ,string wep_key_setting       
        ,string wep_key1              
        ,string wep_key2              
        ,string wep_key3              
        ,string wep_key4              
        ,string wepkey_index          
        ,string ieee8021x_authentication
        ,string ieee8021_authentication
        ,string wpa_wpa2_authentication
        ,string wpa_wpa2_encryption   
        ,string advanced_key_shared   
        ,string eap_username          
        ,string eap_password          
        ,string eap_password_secret_key
        ,string ttls_internal_authentication
        ,string ttls_server_authentication  
        ,string pear_server_authentication  
        ,string pac_file_auto         
        ,string advance_authentication)
        {
            this.dhcp_bootp            =dhcp_bootp;
            this.wreserve              =wreserve;
            this.ip_address            =ip_address;
            this.subnet_mask           =subnet_mask;
            this.default_gateway       =default_gateway;
            this.protocol_raw_setting  =protocol_raw_setting;
            this.socket_timeout        =socket_timeout;
            this.ftp_timeout           =ftp_timeout;
            this.lpd_timeout           =lpd_timeout;
          
            this.wlan_mode             =wlan_mode;
            this.ssid                  =ssid;
            this.channel               =channel;
            this.network_authentication=network_authentication;
            this.wep_key_setting       =wep_key_setting;
            this.wep_key1              =wep_key1;
            this.wep_key2              =wep_key2;
            this.wep_key3              =wep_key3;
            this.wep_key4              =wep_key4;
            this.wepkey_index          =wepkey_index;
            this.ieee8021x_authentication=ieee8021x_authentication;
            this.ieee8021_authentication =ieee8021_authentication;
            this.wpa_wpa2_authentication =wpa_wpa2_authentication;
            this.wpa_wpa2_encryption   =wpa_wpa2_encryption;
            this.advanced_key_shared   =advanced_key_shared;
            this.eap_username          =eap_username;
            this.eap_password          =eap_password;
            this.eap_password_secret_key=eap_password_secret_key;
            this.ttls_internal_authentication = ttls_internal_authentication;
            this.ttls_server_authentication   = ttls_server_authentication;
            this.pear_server_authentication   = pear_server_authentication;
            this.pac_file_auto         = pac_file_auto;
            this.advance_authentication= advance_authentication;
        }

        /// <summary>
        /// Builds one command that carries every setting. The frame is ESC "A", ESC "WZ", then "F",
        /// then each value in key order 1 to 32 with a comma before it, then ESC "Z". An empty
        /// value still gets its comma, so each value's position after "F" equals its key: with the
        /// defaults the text begins "F,0,," because DHCP_BOOTP is "0" and WRESERVE is empty.
        /// Nothing escapes a comma inside a value, so such a value adds an extra separator to the
        /// text.
        /// </summary>
        public string getAllCommands()
        {
            string command="";
            command+=(char)27+"A";//begin上位设备再发送设定前，必须发送该指令
            // ESC "WZ" introduces the settings body here just as in getSingleCommand; the two
            // builders differ only in what follows it.
            command+=(char)27+"WZ";
            // Where getSingleCommand writes a key number, the full form writes "F" and lets the
            // position of each value identify its setting.
            command+="F";

            // Every key from 1 (DHCP_BOOTP) through 32 (FAST_ROAMING) is sent.
            for (int i = 1; i <= FAST_ROAMING; i++)
            {
                // The comma goes before each value rather than after, so the result reads
                // "F,v1,...,v32" with no trailing comma ahead of the end sequence.
                command += ",";
                command += this.getFieldValue(i);
            }
            // The end sequence follows the thirty-second value directly.
            command+=(char)27+"Z";
            return command;
        }

        /// <summary>
        /// Builds a command for one setting. The key is appended as a decimal integer with no
        /// padding, so SSID (11) with the default value gives "11,TELRIVIA_PRINTER". A key outside
        /// 1..32 still produces "key," followed by an empty value.
        /// </summary>
        public string getSingleCommand(int key)
        {
            string command = "";
            command += (char)27 + "A";//begin上位设备再发送设定前，必须发送该指令
            command += (char)27 + "WZ";//指令定义
            command += key;
            command += ",";
            // The value comes from the same lookup getAllCommands uses, so both builders send
            // identical text for a given key.
            command += this.getFieldValue(key);
            command += (char)27 + "Z";//end设定结束指令
            return command; 
        }
        #region Properties
        /// <summary>
        /// DHCPBOOTP参数，"0":DHCP"1":BOOTP
        /// </summary>
        public string Dhcp_bootp
        {
            // Like every setter in this region, this stores the string exactly as given, with no
            // check of length, characters or null. The builders send it verbatim the next time a
            // command is built, so changes take effect only in commands built after the
            // assignment.
            set { dhcp_bootp = value; }
            get { return dhcp_bootp; }
        }

        /// <summary>
        /// 保留字
        /// </summary>
        public string Wreserve
        {
            set { wreserve = value; }
            get { return wreserve; }
        }

        /// <summary>
        /// IP地址设定
        /// </summary>
        public string Ip_address
        {
            set { ip_address = value; }
            get { return ip_address; }
        }

        /// <summary>
        /// 子网掩码设定
        /// </summary>
        public string Subnet_mask
        {
            set { subnet_mask = value; }
            get { return subnet_mask; }
        }

        /// <summary>
        /// 网关地址设定
        /// </summary>
        public string Default_gateway
        {
            set { default_gateway = value; }
            get { return default_gateway; }
        }

        /// <summary>
        /// 通信协议设定，具体参照说明书。
        /// </summary>
        public string Protocol_raw_setting
        {
            set { protocol_raw_setting = value; }
            get { return protocol_raw_setting; }
        }

        /// <summary>
        /// Socket的Timeout时间
        /// </summary>
        public string Socket_timeout
        {
            set { socket_timeout = value; }
            get { return socket_timeout; }
        }

        /// <summary>
        /// FTP的Timeout时间
        /// </summary>
        public string Ftp_timeout
        {
            set { ftp_timeout = value; }
            get { return ftp_timeout; }
        }

        /// <summary>
        /// LPD的Timeout时间
        /// </summary>
        public string Lpd_timeout
        {
            set { lpd_timeout = value; }
            get { return lpd_timeout; }
        }

        /// <summary>
        /// 运行模式设定0：Infrastructure,1：Ad-hoc
        /// </summary>
        public string Wlan_mode
        {
            set { wlan_mode = value; }
            get { return wlan_mode; }
        }

        /// <summary>
        /// SSID文字列
        /// </summary>
        public string Ssid
        {
            set { ssid = value; }
            get { return ssid; }
        }

        /// <summary>
        /// 使用通道设定
        /// </summary>
        public string Channel
        {
            set { channel = value; }
            get { return channel; }
        }

        /// <summary>
        /// Network验证设定
        /// </summary>
        public string Network_authentication
        {
            set { network_authentication = value; }
            get { return network_authentication; }
        }

        /// <summary>
        /// WEP钥匙设定方式
        /// </summary>
        public string Wep_key_setting
        {
            set { wep_key_setting = value; }
            get { return wep_key_setting; }
        }

        /// <summary>
        /// WEP钥匙1
        /// </summary>
        public string Wep_key1
        {
            set { wep_key1 = value; }
            get { return wep_key1; }
        }

        /// <summary>
        /// WEP钥匙2
        /// </summary>
        public string Wep_key2
        {
            set { wep_key2 = value; }
            get { return wep_key2; }
        }

        /// <summary>
        /// WEP钥匙3
        /// </summary>
        public string Wep_key3
        {
            set { wep_key3 = value; }
            get { return wep_key3; }
        }

        /// <summary>
        /// WEP钥匙4
        /// </summary>
        public string Wep_key4
        {
            set { wep_key4 = value; }
            get { return wep_key4; }
        }

        /// <summary>
        /// 使用WEP通信时的钥匙编号
        /// </summary>
        public string Wepkey_index
        {
            set { wepkey_index = value; }
            get { return wepkey_index; }
        }

        /// <summary>
        /// IEEE802.1认证设定
        /// </summary>
        public string Ieee8021_authentication
        {
            // Backs the value sent under key 20. The 802.1x property below backs key 21, even
            // though its field is declared first.
            set { ieee8021_authentication = value; }
            get { return ieee8021_authentication; }
        }

        /// <summary>
        /// IEEE802.1x认证设定
        /// </summary>
        public string Ieee8021x_authentication
        {
            set { ieee8021x_authentication = value; }
            get { return ieee8021x_authentication; }
        }

        /// <summary>
        /// WPA/WPA2认证设定
        /// </summary>
        public string Wpa_wpa2_authentication
        {
            set { wpa_wpa2_authentication = value; }
            get { return wpa_wpa2_authentication; }
        }

        /// <summary>
        /// WPA/WPA2加密方式设定
        /// </summary>
        public string Wpa_wpa2_encryption
        {
            set { wpa_wpa2_encryption = value; }
            get { return wpa_wpa2_encryption; }
        }

        /// <summary>
        /// 密钥共享身份认证设定
        /// </summary>
        public string Advanced_key_shared
        {
            set { advanced_key_shared = value; }
            get { return advanced_key_shared; }
        }

        /// <summary>
        /// EAP密码的密钥
        /// </summary>
        public string Eap_password_secret_key
        {
            set { eap_password_secret_key = value; }
            get { return eap_password_secret_key; }
        }

        /// <summary>
        /// EAP用户名
        /// </summary>
        public string Eap_username
        {
            set { eap_username = value; }
            get { return eap_username; }
        }

        /// <summary>
        /// EAP密码
        /// </summary>
        public string Eap_password
        {
            set { eap_password = value; }
            get { return eap_password; }
        }

        /// <summary>
        /// TTLS内部认证方式
        /// </summary>
        public string Ttls_internal_authentication
        {
            set { ttls_internal_authentication = value; }
            get { return ttls_internal_authentication; }
        }

        /// <summary>
        /// TTLS服务器认证方式
        /// </summary>
        public string Ttls_server_authentication
        {
            set { ttls_server_authentication = value; }
            get { return ttls_server_authentication; }
        }

        /// <summary>
        /// PEAP服务器认证方式
        /// </summary>
        public string Pear_server_authentication
        {
            set { pear_server_authentication = value; }
            get { return pear_server_authentication; }
        }

        /// <summary>
        /// PAC方式设定
        /// </summary>
        public string Pac_file_auto
        {
            set { pac_file_auto = value; }
            get { return pac_file_auto; }
        }

        /// <summary>
        /// 自动漫游功能设定
        /// </summary>
        public string Fast_roaming
        {
            // The property and field names differ here. This property changes
            // advance_authentication, which is the constructor's last argument and the last value
            // in the full command.
            set { advance_authentication = value; }
            get { return advance_authentication; }
        }
        #endregion

        /// <summary>
        /// Maps a key constant to its field through a switch. Case order has no effect:
        /// EAP_PASSWORD_SECRET_KEY is listed before EAP_USERNAME, yet the full command still
        /// carries username, password and secret key as keys 25, 26 and 27. The stored reference is
        /// returned as is, so a field that was set to null yields null here, and the builders'
        /// concatenation writes nothing for it.
        /// </summary>
        private string getFieldValue(int key)
        {
            // Starting from an empty string means a key with no matching case returns "" rather
            // than null.
            string value="";
            switch(key)
            {
                case DHCP_BOOTP                          :value=dhcp_bootp;break;
                case WRESERVE                            :value=wreserve;break;
                case IP_ADDRESS                          :value=ip_address;break;
                case SUBNET_MASK                         :value=subnet_mask;break;
                case DEFAULT_GATEWAY                     :value=default_gateway;break;
                case PROTOCOL_RAW_SETTING                :value=protocol_raw_setting;break;
                case SOCKET_TIMEOUT                      :value=socket_timeout;break;
                case FTP_TIMEOUT                         :value=ftp_timeout;break;
                case LPD_TIMEOUT                         :value=lpd_timeout;break;
                case WLAN_MODE                           :value=wlan_mode;break;
                case SSID                                :value=ssid;break;
                case CHANNEL                             :value=channel;break;
                case NETWORK_AUTHENTICATION              :value=network_authentication;break;
                case WEP_KEY_SETTING                     :value=wep_key_setting;break;
                case WEP_KEY1                            :value=wep_key1;break;
                case WEP_KEY2                            :value=wep_key2;break;
                case WEP_KEY3                            :value=wep_key3;break;
                case WEP_KEY4                            :value=wep_key4;break;
                case WEPKEY_INDEX                        :value=wepkey_index;break;
                // Key 20 reads the plain 802.1 field and key 21 reads the 802.1x field, following
                // the constants rather than the field declaration order.
                case IEEE8021_AUTHENTICATION             :value=ieee8021_authentication;break;
                case IEEE8021x_AUTHENTICATION            :value=ieee8021x_authentication;break;
                case WPA_WPA2_AUTHENTICATION             :value=wpa_wpa2_authentication;break;
                case WPA_WPA2_ENCRYPTION                 :value=wpa_wpa2_encryption;break;
                case ADVANCED_KEY_SHARED                 :value=advanced_key_shared;break;
                case EAP_PASSWORD_SECRET_KEY             :value=eap_password_secret_key;break;
                case EAP_USERNAME                        :value=eap_username;break;
                case EAP_PASSWORD                        :value=eap_password;break;
                case TTLS_INTERNAL_AUTHENTICATION        :value=ttls_internal_authentication;break;
                case TTLS_SERVER_AUTHENTICATION          :value=ttls_server_authentication;break;
                case PEAR_SERVER_AUTHENTICATION          :value=pear_server_authentication;break;
                case PAC_FILE_AUTO                       :value=pac_file_auto;break;
                case FAST_ROAMING                        :value=advance_authentication;break;
            }
            return value;
        }
    }
}
