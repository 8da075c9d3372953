namespace obviBex
{
    /// <summary>
    /// Base of the printer reply decoders (StatusRequestDict, CTLANInfo, VersionDict,
    /// PrinterRegCmd). Replies arrive as arrays of hex byte strings ("02", "41", ...). The control
    /// characters are strings so that they can be joined with command text.
    /// </summary>
    public class CommandClass
    {
        /// <summary>
        /// Text a decoder returns for a code it does not know; callers test for it with StartsWith
        /// or Contains.
        /// </summary>
        public const string UNEXPECTED_VALUE = "Unexpected value";

        public static string ESC = ((char)0x1B).ToString();
        public static string ENQ = ((char)0x05).ToString();
        public static string DC2 = ((char)0x12).ToString();

        /// <summary>
        /// Index of the first item equal to "02" (STX), or -1 when there is none.
        /// </summary>
        protected int getSTX(string[] data)
        {
            int b = 0;
            foreach (string x in data)
            {
                if (x.Equals("02"))
                    return b;
                b += 1;
            }
            return -1;
        }
    }
}
