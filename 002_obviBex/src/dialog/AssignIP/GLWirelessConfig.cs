/*
 * Holds the settings for one wireless interface, for editing in a property grid. Most settings are
 * plain strings, plus an integer interface number. The public static arrays supply the accepted
 * values. SetDefaultCfg fills most fields from entries of those arrays, and the Profile property
 * gets its dropdown from profiekeys through SCprofiekeys. The setters store whatever they receive
 * without checking it against the lists, so ProfileIdx is the only member that maps a stored value
 * back to its position in a list.
 */
namespace obviBex.dialog.AssignIP
{
    using System;
    using System.ComponentModel;

    public class GLWirelessConfig
    {
        /// <summary>
        /// Interface number. SetDefaultCfg sets it to 2, and the Ifnum property is hidden from the
        /// grid.
        /// </summary>
        private int ifnum;
        private string defkey;
        private string ssid;
        private string key1;
        private string key2;
        private string key3;
        private string key4;
        private string auth;
        private string txpwr;
        private string profile;
        private string antenna;
        private string pmm;
        private string opts;
        private string encryption;
        private string wpa;
        private string passphrase;
        private string eap;
        private string country;
        private string eapuser;
        private string eappassword;

        public static string[] antennalist = new string[] { "Primary", "Auxiliary" };
        public static string[] authlist = new string[] { "Open", "Shared" };
        public static string[] cipherlist = new string[] { "Disable", "TKIP", "AES", "TKIP+AES" };
        /// <summary>
        /// Matched by position with countrylistdisp. Both arrays hold 12 entries, so
        /// countrylistdisp[i] is the display text for code countrylist[i]; for example, index 1
        /// pairs "USI" with "USA Indoor".
        /// </summary>
        public static string[] countrylist = new string[] { "US", "USI", "GB", "GBI", "NL", "NLI", "FR", "FRI", "DE", "DEI", "IT", "ITI" };
        public static string[] countrylistdisp = new string[] { "USA", "USA Indoor", "Great Britain", "Great Britain Indoor", "Netherlands", "Netherlands Indoor", "France,", "France, Indoor", "Germany", "Germany Indoor", "Italy", "Italy Indoor" };
        public static string[] eaplist = new string[] { "None", "LEAP", "PEAP", "TTLS" };
        public static string[] ppmlist = new string[] { "On", "Off" };
        /// <summary>
        /// Matched by position with profiekeysShow, and each holds 7 entries. Profile and
        /// ProfileIdx work only with these profiekeys strings, not with the display text.
        /// </summary>
        public static string[] profiekeys = new string[] { "802.11b only", "mixed 802.11b,g", "mixed 802.11b,g w/o 5.5, 11 Mbps", "802.11g only", "test 802.11g only", "802.11b only w/o 5.5, 11 Mbps", "mixed 802.11b, g with 5.5, 11 Mbps" };
        public static string[] profiekeysShow = new string[] { "802.11b only", "Mixed 802.11b/g", "Mixed 802.11b/g w/o 5.5 & 11 Mbps", "802.11g only", "Test 802.11g only", "802.11b only w/o 5.5 & 11 Mbps", "Mixed 802.11b/g with 5.5 & 11 Mbps" };
        public static string[] wpalist = new string[] { "Disable", "Personal", "Enterprise" };

        /// <summary>
        /// Overwrites most fields with defaults: antenna "Primary", pmm "Off", profile "mixed
        /// 802.11b,g", ssid "default", auth "Open", wpa "Disable", eap "None", country "US" and
        /// encryption "TKIP". It does not touch key1 to key4, txpwr or passphrase, so those keep
        /// their current values, which are null on a new instance.
        /// </summary>
        public void SetDefaultCfg()
        {
            this.ifnum = 2;
            this.antenna = antennalist[0];
            this.pmm = ppmlist[1];
            // The default key is stored as the string "0", not as a number, which matches the
            // string type of the Defkey property.
            this.defkey = "0";
            this.opts = "intnl";
            this.profile = profiekeys[1];
            this.ssid = "default";
            this.auth = authlist[0];
            this.wpa = wpalist[0];
            this.eap = eaplist[0];
            this.country = countrylist[0];
            // Encryption defaults to index 1, "TKIP", rather than "Disable", even though wpa is
            // set to "Disable" two lines earlier.
            this.encryption = cipherlist[1];
            // EAP credentials start as empty strings rather than null, unlike passphrase and the
            // four keys.
            this.eapuser = "";
            this.eappassword = "";
        }

        public string Antenna
        {
            get
            {
                return this.antenna;
            }
            set
            {
                this.antenna = value;
            }
        }

        public string Auth
        {
            get
            {
                return this.auth;
            }
            set
            {
                this.auth = value;
            }
        }

        public string Country
        {
            get
            {
                return this.country;
            }
            set
            {
                this.country = value;
            }
        }

        public string Defkey
        {
            get
            {
                return this.defkey;
            }
            set
            {
                this.defkey = value;
            }
        }

        public string Eap
        {
            get
            {
                return this.eap;
            }
            set
            {
                this.eap = value;
            }
        }

        public string EapPassword
        {
            get
            {
                return this.eappassword;
            }
            set
            {
                this.eappassword = value;
            }
        }

        public string EapUser
        {
            get
            {
                return this.eapuser;
            }
            set
            {
                this.eapuser = value;
            }
        }

        public string Encryption
        {
            get
            {
                return this.encryption;
            }
            set
            {
                this.encryption = value;
            }
        }

        public string Opts
        {
            get
            {
                return this.opts;
            }
            set
            {
                this.opts = value;
            }
        }

        public string Passphrase
        {
            get
            {
                return this.passphrase;
            }
            set
            {
                this.passphrase = value;
            }
        }

        public string Pmm
        {
            get
            {
                return this.pmm;
            }
            set
            {
                this.pmm = value;
            }
        }

        /// <summary>
        /// Category groups this property under that heading in the grid. The TypeConverter makes
        /// the grid offer the profiekeys values as a dropdown.
        /// </summary>
        [Category("Wireless Profile Settings"), TypeConverter(typeof(SCprofiekeys))]
        public string Profile
        {
            get
            {
                return this.profile;
            }
            set
            {
                this.profile = value;
            }
        }

        /// <summary>
        /// Read-only value derived from Profile, so it is kept out of the grid.
        /// </summary>
        [Browsable(false)]
        public int ProfileIdx
        {
            get
            {
                // Looks for an exact, case-sensitive match in profiekeys. After SetDefaultCfg this
                // returns 1. A display string such as "Mixed 802.11b/g" from profiekeysShow, or a
                // null profile, returns -1.
                return Array.IndexOf<string>(profiekeys, this.profile);
            }
        }

        /// <summary>
        /// Browsable(false) keeps the interface number out of the grid, so it can be set only from
        /// code.
        /// </summary>
        [Browsable(false)]
        public int Ifnum
        {
            get
            {
                return this.ifnum;
            }
            set
            {
                this.ifnum = value;
            }
        }

        /// <summary>
        /// The four key setters, like all the others here, accept any string, including null,
        /// without checking its length or format.
        /// </summary>
        public string Key1
        {
            get
            {
                return this.key1;
            }
            set
            {
                this.key1 = value;
            }
        }

        public string Key2
        {
            get
            {
                return this.key2;
            }
            set
            {
                this.key2 = value;
            }
        }

        public string Key3
        {
            get
            {
                return this.key3;
            }
            set
            {
                this.key3 = value;
            }
        }

        public string Key4
        {
            get
            {
                return this.key4;
            }
            set
            {
                this.key4 = value;
            }
        }

        public string SSID
        {
            get
            {
                return this.ssid;
            }
            set
            {
                this.ssid = value;
            }
        }

        public string Txpwr
        {
            get
            {
                return this.txpwr;
            }
            set
            {
                this.txpwr = value;
            }
        }

        public string Wpa
        {
            get
            {
                return this.wpa;
            }
            set
            {
                this.wpa = value;
            }
        }
    }
}
