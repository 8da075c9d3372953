/*
 * Holds the shared fixed values: ASCII control characters for the protocol, two Win32 keyboard
 * message IDs, network card MAC prefixes with display labels, a UDP port, an embedded resource
 * name prefix, interface labels, firmware version prefixes, LAN style labels, firmware conversion
 * paths and a graphic type enum. Every member is a compile-time const except AllFWPrefixs, a
 * static readonly array built from the version constants when the type is first initialized.
 */
using System;

namespace obviBex
{
    internal class TELRIVIAConstant
    {
        //
        // Summary:
        //     TELRIVIA Protocol
        internal const Char SOH = (char)0x01;
        /// <summary>
        /// These are the standard ASCII control codes: STX 0x02 and ETX 0x03 are start and end of
        /// text, EOT 0x04 is end of transmission, ESC 0x1B is escape, ENQ 0x05 is enquiry and NUL
        /// 0x00 is the null character.
        /// </summary>
        internal const Char STX = (char)0x02;
        internal const Char ETX = (char)0x03;
        internal const Char EOT = (char)0x04;
        internal const Char ESC = (char)0x1B;
        internal const Char ENQ = (char)0x05;
        internal const Char NUL = (char)0x00;
        /// <summary>
        /// START_TX and END_TX are the printable letters 'A' and 'Z', not control codes, so they
        /// can also occur as ordinary data characters.
        /// </summary>
        internal const Char START_TX = 'A';
        internal const Char END_TX = 'Z';
        /// <summary>
        /// ACK 0x06 and NAK 0x15 are the ASCII acknowledge and negative acknowledge codes.
        /// </summary>
        internal const Char ACK = (char)0x06;
        internal const Char NAK = (char)0x15;

        //
        // Summary:
        //     Keyboard Event
        internal const int WM_KEYDOWN = 0x0100;
        /// <summary>
        /// WM_KEYDOWN 0x0100 and WM_SYSKEYDOWN 0x0104 are Win32 window message IDs, so comparisons
        /// against them are made on a message's int ID.
        /// </summary>
        internal const int WM_SYSKEYDOWN = 0x0104;
        /// <summary>
        /// DC2 0x12 is the ASCII Device Control 2 code and is typed char, unlike the two int
        /// message IDs above it.
        /// </summary>
        internal const Char DC2 = (char)0x12;

        //
        // Summary:
        //     ASCII
        internal const char CR = '\r';
        internal const char LF = '\n';
        /// <summary>
        /// CAN 0x18 is the ASCII cancel code.
        /// </summary>
        internal const char CAN = (char)0x18;

        //
        // Summary:
        //     Mac Prefix
        internal const String SILEX_NETWORK_CARD_MAC_PREFIX = "00-80-92";
        /// <summary>
        /// Prefixes are the first three MAC octets as uppercase hex pairs joined by hyphens, so a
        /// comparison only matches a MAC written in that same form, for example
        /// "00-10-C6-12-34-56".
        /// </summary>
        internal const String MB_NETWORK_CARD_MAC_PREFIX = "00-10-C6";
        internal const String TELRIVIA_NETWORK_CARD_MAC_PREFIX = "00-19-98";
        internal const String GL_NETWORK_CARD_MAC_PREFIX = "00-08-96";
        /// <summary>
        /// These are label strings and are not tied to the prefixes by any code shown here.
        /// </summary>
        internal const String SILEX_TYPE = "SILEX Network Card";
        internal const String TELRIVIA_TYPE = "TELRIVIA Network Card";
        internal const String MB_TYPE = "MB Network Card";

        //
        // Summary:
        //     Silex Status Check UDP Port
        internal const int SILEX_STATUSCHK_UDP_PORT = 19541;

        //
        // Summary:
        //     Resource
        internal const string RESOURCE_PATH = "obviBex.Resources.images.";

        //
        // Summary:
        //     Module Printer Interface
        internal const string LAN_INTERFACE = "LAN INTERFACE";
        /// <summary>
        /// These are display labels, and only LPT_INTERFACE's name differs from its text ("PARALLEL
        /// INTERFACE").
        /// </summary>
        internal const string SERIAL_INTERFACE = "SERIAL INTERFACE";
        internal const string LPT_INTERFACE = "PARALLEL INTERFACE";
        internal const string USB_INTERFACE = "USB INTERFACE";


        //
        // Summary:
        //     FW Version Prompt. CL Type
        internal const string Enhance_VERSION = "05";
        /// <summary>
        /// Several prefixes nest: CL_VERSION "05.00" begins with Enhance_VERSION "05", and "05" is
        /// not among the AllFWPrefixs entries. OKIT400_VERSION, OKIT410_VERSION and D5_VERSION are
        /// all "15", so a version string alone cannot tell those three apart. S84exSeries_Version
        /// "61" is a prefix of S86exSeries_Version "61.0".
        /// </summary>
        internal const string STYPE_VERSION = "05.A4";
        internal const string CL_VERSION = "05.00";
        internal const string LE8_VERSION = "05.E";
        internal const string GZ_VERSION = "05.G0";
        // New Version Code for Uniquely Identifying Firmware Versions
        internal const string LM_VERSION_CODE = "1E";
        /// <summary>
        /// STYPE_VERSION_CODE "1YA" and GZ_VERSION_CODE "1YG" both begin with CL_VERSION_CODE "1Y",
        /// so a starts-with test against "1Y" also matches them. Only LM_VERSION_CODE and
        /// CL_VERSION_CODE go into AllFWPrefixs.
        /// </summary>
        internal const string CL_VERSION_CODE = "1Y";
        internal const string STYPE_VERSION_CODE = "1YA";
        internal const string GZ_VERSION_CODE = "1YG";

        // XL Type
        internal const string XL_VERSION = "07";

        // M10e Type
        internal const string M10E_VERSION = "10";

        // M84pro Type
        internal const string M84PRO_VERSION = "11";

        // GT Type
        internal const string GT_VERSION = "13";

        // OKIT400 Type
        internal const string OKIT400_VERSION = "15";

        // OKIT410 Type
        internal const string OKIT410_VERSION = "15";

        // D5 Type
        internal const string D5_VERSION = "15";

        // MB200i Type
        internal const string MB200I_VERSION = "16";

        // S84 Type
        internal const string S84_VERSION = "17";

        // LT Type
        internal const string LT_VERSION = "18";

        // CT Type
        internal const string CT_VERSION = "25";

        // LM-131:2 or LM-212:2
        internal const string LM_1_VERSION = "26";

        // MB400i Type
        internal const string MB400I_VERSION = "27";
        
        // GL Type
        internal const string GL_Version = "28";

        // DR308e Type
        internal const string DR308e_Version = "30";

        // CG2 Type
        internal const string CG2_Version = "32";

        // LM-425
        internal const string LM_2_VERSION = "33";

        // TG3 Series
        internal const string TG3_Series = "34";

        // CG4 Type
        internal const string CG4_Version = "39";

        // CL6 Plus
        internal const string CL6Plus_Version = "52";

        // GY412 Type
        internal const string GY412_Version = "42";

        // CL4NX Type
        internal const string CL4NXSeries_Version = "1.0";

        // CZ4 Series
        internal const string CZ4Series_Version = "60";

        // HR2 Series
        internal const string HR2Series_Version = "41";

        // CW4 Series
        internal const string CW4Series_Version = "58";

        // S84 EX Series, CI & UK Series
        internal const string S84exSeries_Version = "61";

        // S86 EX Series, CI Series
        internal const string S86exSeries_Version = "61.0";

        //
        // Summary:
        //     Lan Style Code
        internal const string STYLE_CODE_DEFAULT = "Default";
        internal const string STYLE_CODE_STANDARD = "Standard";
        internal const string STYLE_CODE_EXTENDED = "Extended";
        internal const string STYLE_CODE_DOUBLE_BYTE = "Double Byte";

        // Firmware Values for CL type
        internal const string CLFirmwareVersion = "05.00.09.00";
        internal const string CLMotToBin = "\\firmware_conversion\\CL\\MotToBin\\CL_M2B.mot";
        internal const string CLBinToMot = "\\firmware_conversion\\CL\\BinToMot\\CL_B2M.bin";

        // Firmware Values for S84 type
        internal const string S84FirmwareVersion = "17.00.01.01";
        internal const string S84MotToBin = "\\firmware_conversion\\S84\\MotToBin\\S84_M2B.mot";
        internal const string S84BinToMot = "\\firmware_conversion\\S84\\BinToMot\\S84_B2M.bin";

        // Firmware Values for LT type
        internal const string LTFirmwareVersion = "18.00.00.08";
        internal const string LTMotToBin = "\\firmware_conversion\\LT\\MotToBin\\LT_M2B.mot";
        internal const string LTBinToMot = "\\firmware_conversion\\LT\\BinToMot\\LT_B2M.bin";

        // Firmware Values for M84pro type
        internal const string M84FirmwareVersion = "11.00.04.02";
        internal const string M84MotToBin = "\\firmware_conversion\\M84\\MotToBin\\M84_M2B.mot";
        internal const string M84BinToMot = "\\firmware_conversion\\M84\\BinToMot\\M84_B2M.bin";

        //All fw prefixes of printer
        internal static readonly string[] AllFWPrefixs = new string[]{
                        STYPE_VERSION,      
                        CL_VERSION,
                        LM_VERSION_CODE,
                        CL_VERSION_CODE,
                        XL_VERSION,
                        M10E_VERSION,
                        M84PRO_VERSION,
                        GT_VERSION,
                        OKIT400_VERSION,
                        OKIT410_VERSION,
                        D5_VERSION,
                        MB200I_VERSION,
                        S84_VERSION,
                        LT_VERSION,
                        CT_VERSION,
                        LM_1_VERSION,
                        MB400I_VERSION,
                        GL_Version,
                        DR308e_Version,
                        CG2_Version,
                        LM_2_VERSION,
                        TG3_Series,
                        CG4_Version,
                        GZ_VERSION,
                        LE8_VERSION,
                        CL6Plus_Version,
                        GY412_Version,
                        CZ4Series_Version,
                        HR2Series_Version,
                        CW4Series_Version,
                        CL4NXSeries_Version,
                        S84exSeries_Version,
                        S86exSeries_Version  };

        /// <summary>
        /// Members take the default int values 0 to 3 in declaration order, so reordering them
        /// changes any stored or compared numeric value.
        /// </summary>
        internal enum GraphicTypes
        {
            TELRIVIAGraphic,
            BMP,
            PCX,
            FD
        }
    }
}
