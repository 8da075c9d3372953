using System;
using DataConversion;

namespace obviBex
{
    /// <summary>
    /// Decoder of the SOH "H1" reply (IEEE1284). After STX: one byte receive mode (00 single
    /// buffer, 01 multi buffer), two bytes ACK length (high byte first), then ETX.
    /// </summary>
    class CTIEEEInfo : CommandClass
    {
        public string ReceiveMode { get; set; }
        public string AckLength { get; set; }

        public CTIEEEInfo(string[] input)
        {
            int i = getSTX(input);
            int mode = Conversion.HexToInt(input[i + 1]);
            ReceiveMode = mode == 1 ? "Multi buffer" : (mode == 0 ? "Single buffer" : UNEXPECTED_VALUE);
            AckLength = (Conversion.HexToInt(input[i + 2]) * 256 + Conversion.HexToInt(input[i + 3])).ToString();
        }
    }
}
