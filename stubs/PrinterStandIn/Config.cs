// Stand-in printer configuration: the initial settings of a new printer, in the codes obviBex's own
// decoders read (ConfigDict and its subclasses for the PG record, CL4NXConfigDict for the CL4NX
// KEY:VALUE settings, the CT interface decoders CTOnboardLAN, CTIEEEInfo, CTBluetoothInfo), and the
// CL4NX settings rendering (DC2 "PC" and "PB" replies).
using System;
using System.Collections.Generic;
using System.Text;

namespace PrinterStandIn
{
    static class Config
    {
        // The PG record (bytes 1..31 after STX of the SOH "PG" reply, the layout the PG commands
        // write): print method, head density, speed, printing mode, cutter, dispenser, liner-less,
        // darkness, darkness level, sensor, zero slash, kanji, -, initial feed, pitch, label height
        // (2), width (2), vertical start (2), horizontal start (2), option stand-by, power saving,
        // pitch/tear/cutter offsets, label gap (S84) or dispenser offset (CW4), buzzer, label gap (CW4).
        public const int PG_LENGTH = 31;
        public const int PG_DENSITY = 2;    // head density: a property of the head, not written

        // CL4NX sections, in the order of CL4NXConfigDict.getIdentifier; the interface sections are
        // also in the DC2 "PB" reply.
        public static readonly string[] NxSections = { "CB", "II", "IR", "IL", "IU", "IW", "IB", "IE", "IF", "SB", "SZ", "SI", "SD", "ST" };
        public static readonly string[] NxInterfaceSections = { "IR", "IB", "IL", "II", "IU", "IW", "IE" };

        const string NxGeneral =
            "SPEED=6;CONCENTRATION=A;LEVEL=5;SENSOR=1;PRINT=0;BUZZER=1;FEED=0;NONSEPA=0;PEEL=1;CUTTER=1;TYPE=0;" +
            "POWER_SAVE=0;LABELV=1218;LABELH=832;BASEV=0;BASEH=0;TEAR_OFFSET=0;CUT_OFFSET=0;DISP_OFFSET=0;" +
            "PITCHOFFSET=0;OPTIONTIME=0;HEADCHECK_MODE=0;TIMEZONE=Asia/Tokyo;LANGUAGE=0;APP_MODE=00;APP_MODE_AUTO=00;REPRINT=0;" +
            "ALL_QTY=0;PASSWORD=0000;HEADCHECK=0;HEADCHECK_PAGE=0;PEND_TYPE=0;EJECT_CUT=0;MEDIA_CHECK=0;AUTO_MEASURE=0;" +
            "AUTO_ONLINE=1;ONLINE_FEED=0;IGNORE_CRLF=0;BYTECOMMAND=0;IMLVL_RL=0;GAPLVL_RL=0;GAPLVL_LE=0;GAP_SL=0;" +
            "RB_NEND=0;PRIORITY=0;PRINT_AREA=0;HEX_DUMP_MODE=0;CALENDAR_CHECK=0";

        // PINCODE and the SNMP names and passwords are kept as the printer sends them: each character
        // c as the two hex digits of 255 - c (CommonUtilities.CL4NXDecode), "CFCFCFCF" is "0000".
        static readonly string[][] NxSectionDefaults =
        {
            new[] { "IR", "BOURATE=3;DATABIT=1;PARITYBIT=0;STOPBIT=0;CONTROL=1;STATUS5_BCC=0" },
            new[] { "IB", "BLUETOOTH=0;PINCODE=CFCFCFCF;BLUELEVEL=0;ISI=0;ISW=0;PSI=0;PSW=0;PROTOCOL=1;DEVICENAME=CL4NX;CRC=0;BLUEADDRESS=000000000000;BLUEVERSION=1.00" },
            new[] { "IL", "IPv4_ADDRESS=;IPv4_SUBNETMASK=;IPv4_DEFGATEWAY=;PROTOCOL=1;IPv6_ADDSET=0;STATUS5_BCC=0;MACADDRESS=;DHCPv4=0;LPD=1;FTP=1;" +
                          "PORT1=1024;PORT2=1025;PORT3=9100;KEEPALIVETIME=0;KEEPALIVECOUNT=0;SOCKET_CANCEL=0;SNTP_ENABLED=0;NTP_IPv4_ADD=0.0.0.0;" +
                          "SNMP=1;SNMP_R_COMMUNITY_NAME=8F8A9D93969C;SNMP_RW_COMMUNITY_NAME=8F8D96899E8B9A;SNMP_TRAP=0;SNMP_R_USER_NAME=;" +
                          "SNMP_R_AUTHPASS=;SNMP_R_PRIVPASS=;SNMP_RW_USER_NAME=;SNMP_RW_AUTHPASS=;SNMP_TRAP_COMMUNITY=8F8A9D93969C;SNMP_TRAP_USER=;" +
                          "SNMP_TRAP_AUTHPASS=;SNMP_TRAP_PRIVPASS=" },
            new[] { "II", "ACK_TIMING=0;PROTOCOL=1;STATUS5_BCC=0" },
            new[] { "IU", "PROTOCOL=1;STATUS5_BCC=0" },
            new[] { "IW", "WLANMODE=0;CHANNEL=1;ESSID=;HIDEESSID=0;FTPJOBTIMEOUT=0;LPDDISCTIMEOUT=0;WLANNETWORKSECINF=0;WEPAUTH=0;WEPKEYINDEX=1;" +
                          "WPAAUTH=0;WPAPSKMODE=0;EAPMODE=0;INNER_FAST=0;INNER_PEAP=0;INNER_TTLS=0;EAP_AUTO_PAC=0;FWversion=1.00" },
            new[] { "IE", "EXTSIG=0;EXTMODE=0;EXTRETRY=0;EXTPRTSTAT=0;EXTREISUU=0;EXTPAPEREND=0;EXTRBNEND=0;EXTMCNERR=0;EXTPRNCOMP=0;EXTOFFLINE=0;EXTRBNNEAR=0;EXTRDISPCOMP=0;EXT_9PIN=0" },
            new[] { "CB", "PRTCLN=0;PRTCLN_ITV_COUNT=0;PRTCLN_COUNT=0;HDCHG=0;HDCHG_ITV_COUNT=0;HDCHG_COUNT=0;CUTUNT=0;CUTUNT_COUNT=0;CUTUNT_ITV_COUNT=0;ROLLER=0;ROLLER_ITV_COUNT=0;ROLLER_COUNT=0" },
            new[] { "IF", "RFID_PITCH=0;MAX_RETRY_LABEL=0;MAX_RETRY_COUNT=0;RFID_VERIFY=0;RFID_ERROR_SLASH=0;RFID_TAG_OFFSET=0;RFID_ERROR_OUTPUT=0;" +
                          "RFID_LABEL_DATA=0;ANTENNA_POWER(WRITE)=240;ANTENNA_POWER(READ)=240;LENGTH_OF_PULSE=0;MCS_SERIALIZE=0;TAG_CHIP_MAKER=0;" +
                          "PRE-ENCODED_TAG=0;MCS_PREFIX_DIGIT=0;ASSIGN_PREFIX=0;INPUT_PREFIX=0;LOG_RFID_DATA=0;DATA_TO_RECORD=1;READER_MODEL=UHF;" +
                          "READER_VERSION=1.00;RFID_LIFE_COUNT_SUCCESS=0;RFID_LIFE_COUNT_FAILURE=0;RFID_LIFE_COUNT_TOTAL=0;RFID_COUNT_SUCCESS=0;" +
                          "RFID_COUNT_FAILURE=0;RFID_COUNT_TOTAL=0" },
            new[] { "SB", "STDCODE=0;SHOTAI=0;CMDERR=0;STXCODE=123;ETXCODE=125;ESCCODE=94;ENQCODE=64;CANCODE=33;NULLCODE=126;OFFLINECODE=93;" +
                          "EUROCODE=213;CODE_PAGE=0;KNJ_MODE=0;ZEROSLASH=0;KANJI=0;PROPORTIONAL=0" },
            new[] { "SZ", "PITCH_OFFSET=0;SHIFT_OFFSET=0;PROTOCOL=0;CMD_HEAD=94;CTR_HEAD=126;DELIMITER=44;DATE_FORM=0" },
            new[] { "SI", "ZEROSLASH=0;EUROCODE=213" },
            new[] { "SD", "CONTROL_CODE=0;SOHCODE=1;STXCODE=2;CRCODE=13;CNTCODE=0" },
            new[] { "ST", "CONTROL_CODE=0;CMD_HEAD1=94;CMD_HEAD2=126;CMD_HEAD3=95;EUROCODE=213;ZEROSLASH=0" },
            new[] { "CY", "REGION=US" },
        };

        public static void Defaults(Printer p)
        {
            if (p.Get("pg").Length == 0)
            {
                int dens = p.Get("dpi") == "305" ? 1 : (p.Get("dpi") == "609" ? 2 : 0);
                int f = dens == 1 ? 12 : (dens == 2 ? 24 : 8);
                int height = 50 * f, width = 100 * f, gap = 3 * f;
                byte[] r = new byte[PG_LENGTH + 1];
                r[1] = 0x00; r[2] = (byte)dens; r[3] = 0x06; r[8] = 0x41; r[9] = 0x03;
                r[16] = (byte)(height >> 8); r[17] = (byte)height;
                r[18] = (byte)(width >> 8); r[19] = (byte)width;
                r[29] = (byte)gap; r[30] = 0x01; r[31] = (byte)gap;
                byte[] rec = new byte[PG_LENGTH];
                Array.Copy(r, 1, rec, 0, PG_LENGTH);
                p.Set("pg", Hex(rec));
            }
            if (p.Model.Layout == VersionLayout.Nx && p.Get("nx.SPEED").Length == 0)
            {
                foreach (string kv in NxGeneral.Split(';')) SetNx(p, "", kv);
                foreach (string[] s in NxSectionDefaults)
                    foreach (string kv in s[1].Split(';')) SetNx(p, s[0], kv);
            }
            if (p.Get("ct.serial").Length == 0)
            {
                p.Set("ct.serial", "30001");            // baud, data bits, parity, stop bits, flow control (indexes)
                p.Set("ct.bluetooth", "0000,0,0,0,0,0,0," + p.Name);   // PIN, auth, mode, ISI, ISW, PSI, PSW, name
                p.Set("ct.lanmode", "1");
                p.Set("ct.ieee", "1010");               // receive mode (0 multi, 1 single), ACK length
                p.Set("ct.usb", "1");
                p.Set("ct.rarp", "0");
            }
        }

        static void SetNx(Printer p, string section, string kv)
        {
            int eq = kv.IndexOf('=');
            string key = kv.Substring(0, eq);
            p.Set("nx." + (section.Length > 0 ? section + "_" : "") + key, kv.Substring(eq + 1));
        }

        public static string Hex(byte[] b)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte x in b) sb.Append(x.ToString("X2"));
            return sb.ToString();
        }

        public static byte[] Unhex(string s)
        {
            byte[] b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(s.Substring(2 * i, 2), 16);
            return b;
        }

        // ---- CL4NX settings --------------------------------------------------------------------

        // The settings of one section ("" for the general ones) as KEY -> value, the live address
        // values filled in.
        public static List<KeyValuePair<string, string>> NxSection(Printer p, string section)
        {
            List<KeyValuePair<string, string>> r = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, string> kv in p.WithPrefix("nx."))
            {
                string full = kv.Key.Substring(3);
                string sec = SectionOf(full);
                if (sec != section) continue;
                string key = sec.Length > 0 ? full.Substring(3) : full;
                r.Add(new KeyValuePair<string, string>(key, NxValue(p, full, kv.Value)));
            }
            return r;
        }

        static string NxValue(Printer p, string full, string value)
        {
            string pending = p.Get("pending.ip");
            switch (full)
            {
                case "IL_IPv4_ADDRESS": return pending.Length > 0 ? pending : p.Get("ip");
                case "IL_IPv4_SUBNETMASK": return pending.Length > 0 ? p.Get("pending.mask") : p.Get("mask");
                case "IL_IPv4_DEFGATEWAY": return pending.Length > 0 ? p.Get("pending.gateway") : p.Get("gateway");
                case "IL_DHCPv4": return (pending.Length > 0 ? p.Get("pending.dhcp") : p.Get("dhcp")) == "ON" ? "1" : "0";
                case "IL_MACADDRESS": return p.Mac.Replace('-', ':');
                default: return value;
            }
        }

        static string SectionOf(string full)
        {
            if (full.Length > 3 && full[2] == '_')
            {
                string s = full.Substring(0, 2);
                if (Array.IndexOf(NxSections, s) >= 0 || s == "CY") return s;
            }
            return "";
        }

        // One setting written by DC2 "PA" (section XX, KEY:VALUE). The address settings take
        // effect when the printer restarts.
        public static void SetNxSetting(Printer p, string section, string key, string value)
        {
            string full = (section.Length > 0 ? section + "_" : "") + key;
            switch (full)
            {
                case "IL_IPv4_ADDRESS": Pending(p); p.Set("pending.ip", value); return;
                case "IL_IPv4_SUBNETMASK": Pending(p); p.Set("pending.mask", value); return;
                case "IL_IPv4_DEFGATEWAY": Pending(p); p.Set("pending.gateway", value); return;
                case "IL_DHCPv4": Pending(p); p.Set("pending.dhcp", value == "1" ? "ON" : "OFF"); return;
            }
            p.Set("nx." + full, value);
        }

        // Starts a pending address change from the current values.
        public static void Pending(Printer p)
        {
            if (p.Get("pending.ip").Length > 0) return;
            p.Set("pending.ip", p.Get("ip"));
            p.Set("pending.mask", p.Get("mask"));
            p.Set("pending.gateway", p.Get("gateway"));
            p.Set("pending.dhcp", p.Get("dhcp"));
        }
    }
}
