using System;
using System.Text;
using DataConversion;

namespace obviBex
{
    /// <summary>
    /// Decoder of the SOH "LA" reply (onboard LAN). After STX the reply is ASCII text: the DHCP
    /// flag, the RARP flag ("1" enabled, "0" disabled), then IP address, subnet mask and default
    /// gateway as 12 digits each ("192168001001"), then ETX.
    /// </summary>
    class CTOnboardLAN : CommandClass
    {
        public string IpAddress { get; set; }
        public string SubnetMask { get; set; }
        public string DefaultGateway { get; set; }
        public string DHCP { get; set; }
        public string RARP { get; set; }

        /// <summary>
        /// A reply shorter than the layout throws, which the caller catches.
        /// </summary>
        public CTOnboardLAN(string[] input)
        {
            string text = GetText(input);
            DHCP = text[0] == '1' ? "Enabled" : "Disabled";
            RARP = text[1] == '1' ? "Enabled" : "Disabled";
            IpAddress = toDotted(text.Substring(2, 12));
            SubnetMask = toDotted(text.Substring(14, 12));
            DefaultGateway = toDotted(text.Substring(26, 12));
        }

        /// <summary>
        /// "192168001001" gives "192.168.1.1".
        /// </summary>
        private static string toDotted(string digits)
        {
            return int.Parse(digits.Substring(0, 3)) + "." + int.Parse(digits.Substring(3, 3)) + "."
                + int.Parse(digits.Substring(6, 3)) + "." + int.Parse(digits.Substring(9, 3));
        }

        /// <summary>
        /// The text between STX and ETX of a reply read as hex byte tokens.
        /// </summary>
        internal static string GetText(string[] input)
        {
            int stx = CommonUtilities.getSTX(input);
            int etx = CommonUtilities.getETX(input);
            if (etx <= stx)
            {
                etx = input.Length;
            }
            StringBuilder sb = new StringBuilder();
            for (int i = stx + 1; i < etx; i++)
            {
                sb.Append((char)Conversion.HexToInt(input[i]));
            }
            return sb.ToString();
        }
    }
}
