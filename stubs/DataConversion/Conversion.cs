// Stands in for the outside library DataConversion (class Conversion): hex text <-> numbers.
using System;

namespace DataConversion
{
    public static class Conversion
    {
        // Any number of hex digits; bad input throws (FormatException/OverflowException).
        public static int HexToInt(string hex)
        {
            return Convert.ToInt32(hex, 16);
        }

        public static uint HexToUInt(string hex)
        {
            return Convert.ToUInt32(hex, 16);
        }

        // bytes is the field width: 2 x bytes upper-case hex digits, zero-padded ("02", "00CB").
        public static string IntToHex(int value, int bytes)
        {
            return value.ToString("X" + (2 * bytes));
        }
    }
}
