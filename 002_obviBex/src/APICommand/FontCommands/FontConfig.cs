using System;
using DataConversion;

namespace obviBex.APICommand.FontCommands
{
    /// <summary>
    /// One stored entry (font, logo or format) of a memory slot, as decoded by FontMemory.
    /// </summary>
    public class FontConfig
    {
        /// <summary>Name field of the entry (bytes 4-35 of the stored header), NUL-trimmed.</summary>
        public string FontID = "";
        /// <summary>Recall parameter / registration number (bytes 0-1 of the stored header).</summary>
        public string FontType = "";
        /// <summary>Size in bytes (bytes 68-71 of the stored header, big-endian), as decimal text.</summary>
        public string TotalSize = "";
        /// <summary>Two-character kind marker (bytes 2-3): "\0\0" empty, "\0\x01" logo, "\0\x02"
        /// font in internal flash, "\0\x03" TrueType font on a card.</summary>
        public string Type = "";

        /// <summary>
        /// Turns hex byte strings of a reply into text: len characters, taking data[start],
        /// data[start + step], ... each as one character. A reply that ends early gives the
        /// characters read so far.
        /// </summary>
        public static string getInput(string[] data, int start, int len, int step)
        {
            string output = "";
            try
            {
                for (int i = 0; i < len; i++)
                {
                    output += Convert.ToChar(Conversion.HexToInt(data[start + i * step]));
                }
            }
            catch (Exception)
            {
            }
            return output;
        }
    }
}
