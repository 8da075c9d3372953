/*
 * Decodes a LAN mode reply: the constructor reads the element just after the STX index from getSTX
 * as hex and stores one of three mode texts, or UNEXPECTED_VALUE for any other number.
 */
using System;
using DataConversion;
using log4net;

namespace obviBex
{
    class CTLANInfo : CommandClass
    {
        // Properties
        public string LanMode { get { return lanMode; } set { lanMode = value; } }

        private String lanMode = "";        // String type for lan mode

        public CTLANInfo(String[] input)
        {
            int counter = getSTX(input);
            counter++;

            lanMode = getLanMode(input[counter]);
        }

        private String getLanMode(String str)
        {
            int temp = Conversion.HexToInt(str);
            if (temp == 0) return "Protocol for driver (STATUS4)/cyclic response";
            if (temp == 1) return "Protocol for driver (STATUS4)/ENQ response";
            if (temp == 2) return "STATUS3/ENQ response";

            return UNEXPECTED_VALUE;
        }
    }
}
