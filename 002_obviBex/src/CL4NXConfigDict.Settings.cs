/*
 * Holds one section of a printer configuration: a set of string-to-string code tables and a large
 * flat set of string properties. Each get method looks its code up in one table through the shared
 * lookup helper. That helper turns any failure into console output and an empty string instead of
 * an exception, so a caller converting many codes in a row is not stopped by one bad code. The
 * tables start empty when the object is built, and a lookup made before they are filled returns ""
 * for every code. The properties are plain storage with no validation or conversion, so values
 * that look numeric stay text.
 */
using System;
using System.Collections.Generic;

namespace obviBex
{
    /// <summary>
    /// The CL4NX settings section: the option tables init() fills, their lookups, and one string
    /// property per reply key that setPrinterSettings assigns (raw value unless a lookup turns it
    /// into display text). Properties the reply does not contain stay null.
    /// </summary>
    partial class CL4NXConfigDict
    {
        /// <summary>
        /// Every table is created empty here. A get call made before the tables are filled finds no
        /// key, goes through lookup's catch and returns "" instead of failing on a null reference.
        /// </summary>
        protected Dictionary<string, string> printResolutionDict = new Dictionary<string, string>();
        protected Dictionary<string, string> headCheckDict = new Dictionary<string, string>();
        protected Dictionary<string, string> appModeDict = new Dictionary<string, string>();
        protected Dictionary<string, string> appModeAutoDict = new Dictionary<string, string>();
        protected Dictionary<string, string> rePrintDict = new Dictionary<string, string>();
        protected Dictionary<string, string> allQtyDict = new Dictionary<string, string>();
        protected Dictionary<string, string> pEND_TYPEDict = new Dictionary<string, string>();
        protected Dictionary<string, string> mEDIA_CHECKDict = new Dictionary<string, string>();
        protected Dictionary<string, string> AUTO_MEASUREDict = new Dictionary<string, string>();
        protected Dictionary<string, string> aUTO_ONLINEDict = new Dictionary<string, string>();
        protected Dictionary<string, string> oNLINE_FEEDDict = new Dictionary<string, string>();
        protected Dictionary<string, string> iGNORE_CRLFDict = new Dictionary<string, string>();
        protected Dictionary<string, string> bYTECOMMANDDict = new Dictionary<string, string>();
        protected Dictionary<string, string> rB_NENDDict = new Dictionary<string, string>();
        protected Dictionary<string, string> pRIORITYDict = new Dictionary<string, string>();
        protected Dictionary<string, string> pRINT_AREADict = new Dictionary<string, string>();
        protected Dictionary<string, string> hEX_DUMP_MODEDict = new Dictionary<string, string>();
        protected Dictionary<string, string> cALENDAR_CHECKDict = new Dictionary<string, string>();
        /// <summary>
        /// Kept private, unlike the other tables, and handed out through LanguageSettingDict. That
        /// getter returns this same instance, so callers can change its entries and
        /// getLanguageSetting will see the change.
        /// </summary>
        private Dictionary<string, string> languageSettingDict = new Dictionary<string, string>();

        /// <summary>Language codes ("0" to "29") and their names.</summary>
        public Dictionary<string, string> LanguageSettingDict { get { return languageSettingDict; } }

        /// <summary>
        /// Index of the last "03" (ETX) token, or -1; the same rule as CommonUtilities.getETX.
        /// </summary>
        private int getETX(string[] input)
        {
            return CommonUtilities.getETX(input);
        }

        /// <summary>
        /// Same behaviour as the base lookups: an unknown or null code is logged and gives "".
        /// </summary>
        private string lookup(Dictionary<string, string> dict, string data, string name)
        {
            // The indexer throws on a missing key and on a null key, and a null dict throws as
            // well; the catch takes all three and falls through to the "" return. Example:
            // getReprint("9") with no "9" in rePrintDict prints "data : 9", then "Exception :
            // getReprint : " followed by the indexer's message, and returns "". An entry whose
            // text is itself "" cannot be told apart from a miss by the return value.
            try
            {
                return dict[data];
            }
            catch (Exception e)
            {
                // Skipped for a null code, so only the exception line is written in that case.
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception : " + name + " : " + e.Message);
            }
            return "";
        }

        /// <summary>
        /// Each getter passes its own name as the label, so a console line shows which lookup
        /// missed. None of them checks its input before the lookup.
        /// </summary>
        public string getAppMode(string data) { return lookup(appModeDict, data, "getAppMode"); }
        public string getAppModeAuto(string data) { return lookup(appModeAutoDict, data, "getAppModeAuto"); }
        public string getReprint(string data) { return lookup(rePrintDict, data, "getReprint"); }
        public string getAllQty(string data) { return lookup(allQtyDict, data, "getAllQty"); }
        public string getHeadCheck(string data) { return lookup(headCheckDict, data, "getHeadCheck"); }
        public string getLabelSpec(string data) { return lookup(labelSpecDict, data, "getLabelSpec"); }
        public string getInterfaceSpec(string data) { return lookup(InterfacePriorityDict, data, "getInterfaceSpec"); }
        /// <summary>
        /// Goes through the LanguageSettingDict property, which returns the same private table that
        /// init() fills.
        /// </summary>
        public string getLanguageSetting(string data) { return lookup(LanguageSettingDict, data, "getLanguageSetting"); }
        public string getPEND_TYPE(string data) { return lookup(pEND_TYPEDict, data, "getPEND_TYPE"); }
        public string getMEDIA_CHECK(string data) { return lookup(mEDIA_CHECKDict, data, "getMEDIA_CHECK"); }
        public string getAUTO_MEASURE(string data) { return lookup(AUTO_MEASUREDict, data, "getAUTO_MEASURE"); }
        public string getAUTO_ONLINE(string data) { return lookup(aUTO_ONLINEDict, data, "getAUTO_ONLINE"); }
        public string getONLINE_FEED(string data) { return lookup(oNLINE_FEEDDict, data, "getONLINE_FEED"); }
        public string getIGNORE_CRLF(string data) { return lookup(iGNORE_CRLFDict, data, "getIGNORE_CRLF"); }
        public string getBYTECOMMAND(string data) { return lookup(bYTECOMMANDDict, data, "getBYTECOMMAND"); }
        public string getRB_NEND(string data) { return lookup(rB_NENDDict, data, "getRB_NEND"); }
        public string getPRIORITY(string data) { return lookup(pRIORITYDict, data, "getPRIORITY"); }
        public string getPRINT_AREA(string data) { return lookup(pRINT_AREADict, data, "getPRINT_AREA"); }
        public string getHEX_DUMP_MODE(string data) { return lookup(hEX_DUMP_MODEDict, data, "getHEX_DUMP_MODE"); }
        public string getCALENDAR_CHECK(string data) { return lookup(cALENDAR_CHECKDict, data, "getCALENDAR_CHECK"); }

        /// <summary>
        /// Like every property below, this is an auto-implemented string with no check on
        /// assignment. A value meant as a number is still text, so a reader must handle null and
        /// parse it before comparing or doing arithmetic.
        /// </summary>
        public string AUTO_MEASURE { get; set; }
        public string AUTO_ONLINE { get; set; }

        /// <summary>
        /// AllQty, AppMode, AppModeAuto and BYTECOMMAND share names with tables and getters in this
        /// section. The properties only store whatever string they are given and keep no link to
        /// those tables.
        /// </summary>
        public string AllQty { get; set; }
        public string AppMode { get; set; }
        public string AppModeAuto { get; set; }
        public string BYTECOMMAND { get; set; }

        public string CALENDAR_CHECK { get; set; }

        /// <summary>
        /// Four stems, each with a plain value, a _COUNT and an _ITV_COUNT. The counts are strings
        /// like the rest, so comparing or summing them needs parsing first.
        /// </summary>
        public string CB_CUTUNT { get; set; }
        public string CB_CUTUNT_COUNT { get; set; }
        public string CB_CUTUNT_ITV_COUNT { get; set; }
        public string CB_HDCHG { get; set; }
        public string CB_HDCHG_COUNT { get; set; }
        public string CB_HDCHG_ITV_COUNT { get; set; }
        public string CB_PRTCLN { get; set; }
        public string CB_PRTCLN_COUNT { get; set; }
        public string CB_PRTCLN_ITV_COUNT { get; set; }
        public string CB_ROLLER { get; set; }
        public string CB_ROLLER_COUNT { get; set; }
        public string CB_ROLLER_ITV_COUNT { get; set; }

        public string EJECT_CUT { get; set; }

        public string GAPLVL_LE { get; set; }
        public string GAPLVL_RL { get; set; }

        public string GAP_SL { get; set; }

        public string HEX_DUMP_MODE { get; set; }

        /// <summary>
        /// HeadCheck has a matching table read through getHeadCheck; HeadCheckPage has no table of
        /// its own in this section.
        /// </summary>
        public string HeadCheck { get; set; }
        public string HeadCheckPage { get; set; }

        public string IB_BLUEADDRESS { get; set; }
        public string IB_BLUEVERSION { get; set; }
        public string IB_BlueLevel { get; set; }
        public string IB_Bluetooth { get; set; }
        public string IB_CRCMode { get; set; }
        public string IB_DeviceName { get; set; }
        public string IB_Isi { get; set; }
        public string IB_Isw { get; set; }
        public string IB_LMP_TIME { get; set; }
        /// <summary>
        /// Ten pairing slots and ten matching _INFO slots, numbered 1 to 10 but declared in text
        /// order, so 10 sits right after 1. Code that walks them by number should pick each one by
        /// its number, not by the order in which they are declared.
        /// </summary>
        public string IB_PAIRING1 { get; set; }
        public string IB_PAIRING10 { get; set; }
        public string IB_PAIRING2 { get; set; }
        public string IB_PAIRING3 { get; set; }
        public string IB_PAIRING4 { get; set; }
        public string IB_PAIRING5 { get; set; }
        public string IB_PAIRING6 { get; set; }
        public string IB_PAIRING7 { get; set; }
        public string IB_PAIRING8 { get; set; }
        public string IB_PAIRING9 { get; set; }
        public string IB_PAIRING_INFO1 { get; set; }
        public string IB_PAIRING_INFO10 { get; set; }
        public string IB_PAIRING_INFO2 { get; set; }
        public string IB_PAIRING_INFO3 { get; set; }
        public string IB_PAIRING_INFO4 { get; set; }
        public string IB_PAIRING_INFO5 { get; set; }
        public string IB_PAIRING_INFO6 { get; set; }
        public string IB_PAIRING_INFO7 { get; set; }
        public string IB_PAIRING_INFO8 { get; set; }
        public string IB_PAIRING_INFO9 { get; set; }
        public string IB_PinCode { get; set; }
        public string IB_Protocol { get; set; }
        public string IB_Psi { get; set; }
        public string IB_Psw { get; set; }
        public string IB_SPP_TIME { get; set; }

        /// <summary>
        /// Thirteen separate IE_ values. Every name but IE_EXT_9PIN runs straight from IE_EXT into
        /// the rest of the name with no underscore.
        /// </summary>
        public string IE_EXTMCNERR { get; set; }
        public string IE_EXTMODE { get; set; }
        public string IE_EXTOFFLINE { get; set; }
        public string IE_EXTPAPEREND { get; set; }
        public string IE_EXTPRNCOMP { get; set; }
        public string IE_EXTPRTSTAT { get; set; }
        public string IE_EXTRBNEND { get; set; }
        public string IE_EXTRBNNEAR { get; set; }
        public string IE_EXTRDISPCOMP { get; set; }
        public string IE_EXTREISUU { get; set; }
        public string IE_EXTRETRY { get; set; }
        public string IE_EXTSIG { get; set; }
        public string IE_EXT_9PIN { get; set; }

        /// <summary>
        /// The three IF_RFID_COUNT_ values and the three IF_RFID_LIFE_COUNT_ values are independent
        /// strings. Nothing here keeps a TOTAL equal to its SUCCESS plus FAILURE.
        /// </summary>
        public string IF_ANTENNA_POWERREAD { get; set; }
        public string IF_ANTENNA_POWERWRITE { get; set; }
        public string IF_ASSIGN_PREFIX { get; set; }
        public string IF_CLEAR_RFID_COUNT { get; set; }
        public string IF_DATA_TO_RECORD { get; set; }
        public string IF_INPUT_PREFIX { get; set; }
        public string IF_LENGTH_OF_PULSE { get; set; }
        public string IF_LOG_RFID_DATA { get; set; }
        public string IF_MAX_RETRY_COUNT { get; set; }
        public string IF_MAX_RETRY_LABEL { get; set; }
        public string IF_MCS_PREFIX_DIGIT { get; set; }
        public string IF_MCS_SERIALIZE { get; set; }
        public string IF_PREENCODED_TAG { get; set; }
        public string IF_READER_MODEL { get; set; }
        public string IF_READER_VERSION { get; set; }
        public string IF_RFID_COUNT_FAILURE { get; set; }
        public string IF_RFID_COUNT_SUCCESS { get; set; }
        public string IF_RFID_COUNT_TOTAL { get; set; }
        public string IF_RFID_ERROR_OUTPUT { get; set; }
        public string IF_RFID_ERROR_SLASH { get; set; }
        public string IF_RFID_LABEL_DATA { get; set; }
        public string IF_RFID_LIFE_COUNT_FAILURE { get; set; }
        public string IF_RFID_LIFE_COUNT_SUCCESS { get; set; }
        public string IF_RFID_LIFE_COUNT_TOTAL { get; set; }
        public string IF_RFID_PITCH { get; set; }
        public string IF_RFID_TAG_OFFSET { get; set; }
        public string IF_RFID_VERIFY { get; set; }
        public string IF_TAG_CHIP_MAKER { get; set; }

        public string IGNORE_CRLF { get; set; }

        public string II_Ack_Timing { get; set; }
        public string II_PP_1284 { get; set; }
        public string II_Protocol { get; set; }
        public string II_STATUS5_BCC { get; set; }

        public string IL_DHCPv4 { get; set; }
        public string IL_FTP { get; set; }
        public string IL_IPv4_DNSPrimaryIPAddress { get; set; }
        public string IL_IPv4_DNSSecondaryIPAddress { get; set; }
        public string IL_IPv6_ADDRESS { get; set; }
        public string IL_IPv6_DNSPrimaryIPAddress { get; set; }
        public string IL_IPv6_PREFIX { get; set; }
        public string IL_IPv6_ROUTER { get; set; }
        public string IL_Ipv4_Address { get; set; }
        public string IL_Ipv4_DefGateway { get; set; }
        public string IL_Ipv4_SubMask { get; set; }
        public string IL_Ipv6_Addset { get; set; }
        public string IL_KEEPALIVECOUNT { get; set; }
        public string IL_KEEPALIVETIME { get; set; }
        public string IL_LPD { get; set; }
        public string IL_MacAddress { get; set; }
        public string IL_NTP_IPv4_ADD { get; set; }
        public string IL_PORT1 { get; set; }
        public string IL_PORT2 { get; set; }
        public string IL_PORT3 { get; set; }
        public string IL_Protocol { get; set; }
        public string IL_SNMP { get; set; }
        /// <summary>
        /// The R and RW sets each have seven members ending in COMMUNITY_NAME and USER_NAME, while
        /// the TRAP set uses COMMUNITY and USER. Names such as AUTHPROTCOL are spelled as they
        /// stand, so code that builds these names from parts or refers to them by name must match
        /// them exactly.
        /// </summary>
        public string IL_SNMP_RW_AUTHPASS { get; set; }
        public string IL_SNMP_RW_AUTHPROTCOL { get; set; }
        public string IL_SNMP_RW_COMMUNITY_NAME { get; set; }
        public string IL_SNMP_RW_PRIVPASS { get; set; }
        public string IL_SNMP_RW_PRIVPROTCOL { get; set; }
        public string IL_SNMP_RW_SECURITY { get; set; }
        public string IL_SNMP_RW_USER_NAME { get; set; }
        public string IL_SNMP_R_AUTHPASS { get; set; }
        public string IL_SNMP_R_AUTHPROTCOL { get; set; }
        public string IL_SNMP_R_COMMUNITY_NAME { get; set; }
        public string IL_SNMP_R_PRIVPASS { get; set; }
        public string IL_SNMP_R_PRIVPROTCOL { get; set; }
        public string IL_SNMP_R_SECURITY { get; set; }
        public string IL_SNMP_R_USER_NAME { get; set; }
        public string IL_SNMP_TRAP { get; set; }
        public string IL_SNMP_TRAP_AUTHPASS { get; set; }
        public string IL_SNMP_TRAP_AUTHPROTCOL { get; set; }
        public string IL_SNMP_TRAP_COMMUNITY { get; set; }
        /// <summary>
        /// Three destinations, each with a v4 and a v6 variant, alongside the separate
        /// IL_SNMP_TRAP_DESTINATIONS value. Setting one does not touch the others.
        /// </summary>
        public string IL_SNMP_TRAP_DESTINATION1v4 { get; set; }
        public string IL_SNMP_TRAP_DESTINATION1v6 { get; set; }
        public string IL_SNMP_TRAP_DESTINATION2v4 { get; set; }
        public string IL_SNMP_TRAP_DESTINATION2v6 { get; set; }
        public string IL_SNMP_TRAP_DESTINATION3v4 { get; set; }
        public string IL_SNMP_TRAP_DESTINATION3v6 { get; set; }
        public string IL_SNMP_TRAP_DESTINATIONS { get; set; }
        public string IL_SNMP_TRAP_ENGINEID { get; set; }
        public string IL_SNMP_TRAP_IPVERSION { get; set; }
        public string IL_SNMP_TRAP_PRIVPASS { get; set; }
        public string IL_SNMP_TRAP_PRIVPROTCOL { get; set; }
        public string IL_SNMP_TRAP_SECURITY { get; set; }
        public string IL_SNMP_TRAP_USER { get; set; }
        public string IL_SNMP_TRAP_VERSION { get; set; }
        public string IL_SNTP_ENABLED { get; set; }
        public string IL_SNTP_ERROR { get; set; }
        public string IL_SOCKET_CANCEL { get; set; }
        /// <summary>
        /// IL_Status5BCC, IR_Status5BCC, IU_Status5BCC and II_STATUS5_BCC are four separate values
        /// whose names differ in casing. Nothing here keeps them in step.
        /// </summary>
        public string IL_Status5BCC { get; set; }

        public string IMLVL_RL { get; set; }

        public string IR_BouRate { get; set; }
        public string IR_Control { get; set; }
        public string IR_DataBit { get; set; }
        public string IR_ParityBit { get; set; }
        public string IR_Status5BCC { get; set; }
        public string IR_StopBit { get; set; }

        public string IU_Protocol { get; set; }
        public string IU_Status5BCC { get; set; }

        public string IW_Channel { get; set; }
        public string IW_EAPMODE { get; set; }
        public string IW_EAP_ANON { get; set; }
        public string IW_EAP_AUTO_PAC { get; set; }
        public string IW_EAP_VERIFY { get; set; }
        public string IW_ESSID { get; set; }
        public string IW_Eap_Password { get; set; }
        public string IW_Eap_PrivateKey { get; set; }
        public string IW_Eap_Username { get; set; }
        public string IW_FTPJOBTIMEOUT { get; set; }
        public string IW_FWversion { get; set; }
        public string IW_HIDEESSID { get; set; }
        public string IW_INNER_FAST { get; set; }
        public string IW_INNER_PEAP { get; set; }
        public string IW_INNER_TTLS { get; set; }
        public string IW_LPDDISCTIMEOUT { get; set; }
        public string IW_PSK { get; set; }
        public string IW_WebKeyIndex { get; set; }
        public string IW_WepAuth { get; set; }
        public string IW_WepKey1 { get; set; }
        public string IW_WepKey2 { get; set; }
        public string IW_WepKey3 { get; set; }
        public string IW_WepKey4 { get; set; }
        public string IW_WlanNetworkSecInf { get; set; }
        public string IW_Wlanmode { get; set; }
        public string IW_WpaAuth { get; set; }
        public string IW_WpaPskMode { get; set; }

        /// <summary>
        /// MEDIA_CHECK, ONLINE_FEED, PEND_TYPE, PRINT_AREA, PRIORITY, RB_NEND and Reprint each
        /// share a name with a table and getter above. Each property stores only the string
        /// assigned to it, whether that is a code or looked-up text.
        /// </summary>
        public string MEDIA_CHECK { get; set; }

        public string ONLINE_FEED { get; set; }

        public string PEND_TYPE { get; set; }

        public string PRINT_AREA { get; set; }

        public string PRIORITY { get; set; }
        public string Password { get; set; }

        public string RB_NEND { get; set; }

        public string Reprint { get; set; }

        /// <summary>
        /// EUROCODE and ZEROSLASH recur under SB_, SI_ and ST_, and STXCODE under SB_ and SD_. Each
        /// is its own property, so assigning one leaves the others unchanged.
        /// </summary>
        public string SB_CANCODE { get; set; }
        public string SB_CMDERR { get; set; }
        public string SB_CODE_PAGE { get; set; }
        public string SB_ENQCODE { get; set; }
        public string SB_ESCCODE { get; set; }
        public string SB_ETXCODE { get; set; }
        public string SB_EUROCODE { get; set; }
        public string SB_KANJI_MODE { get; set; }
        public string SB_NULLCODE { get; set; }
        public string SB_OFFLINECODE { get; set; }
        public string SB_PROPORTIONAL { get; set; }
        public string SB_SB_KANJI { get; set; }
        public string SB_SHOTAI { get; set; }
        public string SB_STDCODE { get; set; }
        public string SB_STXCODE { get; set; }
        public string SB_ZEROSLASH { get; set; }

        public string SD_CNTCODE { get; set; }
        public string SD_CONTROL_CODE { get; set; }
        public string SD_CRCODE { get; set; }
        public string SD_SOHCODE { get; set; }
        public string SD_STXCODE { get; set; }

        public string SI_EUROCODE { get; set; }
        public string SI_ZEROSLASH { get; set; }

        public string ST_CMD_HEAD1 { get; set; }
        public string ST_CMD_HEAD2 { get; set; }
        public string ST_CMD_HEAD3 { get; set; }
        public string ST_CONTROL_CODE { get; set; }
        public string ST_EUROCODE { get; set; }
        public string ST_ZEROSLASH { get; set; }

        public string SZ_CMD_HEAD { get; set; }
        public string SZ_CTR_HEAD { get; set; }
        public string SZ_DATE_FORM { get; set; }
        public string SZ_DELIMITER { get; set; }
        public string SZ_PITCH_OFFSET { get; set; }
        public string SZ_PROTOCOL { get; set; }
        public string SZ_SHIFT_OFFSET { get; set; }

        /// <summary>
        /// Declared after the alphabetical run above, not within it. It behaves like every other
        /// property here.
        /// </summary>
        public string CY_WLANRegionCode { get; set; }

        /// <summary>
        /// Separate from IW_INNER_FAST, IW_INNER_PEAP and IW_INNER_TTLS; nothing ties its value to
        /// theirs.
        /// </summary>
        public string IW_INNER_VALUE { get; set; }
    }
}
