using System;
using System.Collections.Generic;
using System.Globalization;

namespace obviBex.APICommand.PGCommands
{
    /// <summary>
    /// SBPL command letters used to frame a PG command: ESC A ... ESC Z around ESC P G.
    /// </summary>
    class Command
    {
        public const char ESC = (char)0x1B;
        public const string A = "A";
        public const string P = "P";
        public const string G = "G";
        public const string Z = "Z";
    }

    /// <summary>
    /// Base of the per-model PG (printer configuration) command builders. Every field holds the
    /// printer code of one setting as hex text ("00", "0A", "00C8" ...), the same tokens the
    /// configuration reply carries, and getByteValue turns each one back into the raw bytes of
    /// its slot.
    /// </summary>
    class PGCommand
    {
        protected string printMethod = "";
        protected string printResolution = "";
        protected string printSpeed = "";
        protected string printingMode = "";
        protected string cutterOperation = "";
        protected string dispenserOperation = "";
        protected string linerLess = "";
        protected string printDarkness = "";
        protected string darknessLevel = "";
        protected string sensorType = "";
        protected string zeroSlash = "";
        protected string kanjiCode = "";
        protected string initialFeed = "";
        protected string characterPitch = "";
        protected string labelHeight = "";
        protected string labelWidth = "";
        protected string verticalStart = "";
        protected string horizontalStart = "";
        protected string pitchOffset = "";
        protected string tearOffset = "";
        protected string cutterOffset = "";
        protected string dispenserOffset = "";
        protected string labelGap = "";
        protected string buzzer = "";
        protected string optionStandBy = "";
        protected string powerSaving = "";
        protected string mediaType = "";
        protected string compatibleMode = "";
        protected string backFeed = "";
        protected string printMovement = "";

        // These properties are the same storage as the fields above, so a setter changes the
        // command that getCommand builds.
        public string BackFeed { get { return backFeed; } set { backFeed = value; } }
        public string PrintMovement { get { return printMovement; } set { printMovement = value; } }
        public string ZeroSlash { get { return zeroSlash; } set { zeroSlash = value; } }
        public string KanjiCode { get { return kanjiCode; } set { kanjiCode = value; } }
        public string PrintingMode { get { return printingMode; } set { printingMode = value; } }
        public string InitialFeed { get { return initialFeed; } set { initialFeed = value; } }
        public string LabelGap { get { return labelGap; } set { labelGap = value; } }
        public string OptionStandBy { get { return optionStandBy; } set { optionStandBy = value; } }
        public string PowerSaving { get { return powerSaving; } set { powerSaving = value; } }

        /// <summary>
        /// Reverse lookup: the code whose display text equals displayValue, or "" when the table
        /// has no such text (getByteValue then sends zero).
        /// </summary>
        protected string setKey(Dictionary<string, string> dict, string displayValue)
        {
            if (dict == null || displayValue == null)
            {
                return "";
            }
            foreach (KeyValuePair<string, string> pair in dict)
            {
                if (pair.Value.Equals(displayValue))
                {
                    return pair.Key;
                }
            }
            return "";
        }

        /// <summary>
        /// The value as width raw bytes, high byte first. Text of exactly 2 * width hex digits
        /// (the codes, and the setters' IntToHex output) is read as hex; any other text (the
        /// constructors' decimal dot counts such as "400" or "82.4", single digits) is read as a
        /// decimal number, truncated. Null or empty gives zero bytes. For example ("0A", 1) gives
        /// (char)0x0A, ("00C8", 2) gives (char)0x00 (char)0xC8 and ("400", 2) gives 0x01 0x90.
        /// </summary>
        protected string getByteValue(string value, int width)
        {
            long number = 0;
            if (!string.IsNullOrEmpty(value))
            {
                value = value.Trim();
                if (value.Length != 2 * width
                    || !long.TryParse(value, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out number))
                {
                    double d;
                    number = double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out d) ? (long)d : 0;
                }
            }

            string result = "";
            for (int i = width - 1; i >= 0; i--)
            {
                result += (char)((number >> (8 * i)) & 0xFF);
            }
            return result;
        }
    }
}
