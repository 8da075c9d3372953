/*
 * Decodes a printer version reply into five trimmed text fields: OS, printer firmware, interface
 * type, font and font download. The array-taking constructor finds the start marker with getSTX,
 * then reads fixed-length runs of adjacent elements after it through getInput. Each element is
 * turned into one character, so the five fields together span 50 elements after the marker.
 */
#region

using System;
using DataConversion;

#endregion

namespace obviBex
{
    internal class VersionDict : CommandClass
    {
        private string fontDownload = "";
        private string interfaceType = "";
        private string os = "";
        private string printerFirmware = "";
        private string font = "";

        public string Os
        {
            get { return os; }
            set { os = value; }
        }

        public string PrinterFirmware
        {
            get { return printerFirmware; }
            set { printerFirmware = value; }
        }

        public string InterfaceType
        {
            get { return interfaceType; }
            set { interfaceType = value; }
        }

        public string Font
        {
            get { return font; }
            set { font = value; }
        }

        public string FontDownload
        {
            get { return fontDownload; }
            set { fontDownload = value; }
        }

        public VersionDict()
        {
        }

        /// <summary>
        /// The fields sit back to back after the marker. For example, if getSTX returns 5, Os reads
        /// input[6..16], PrinterFirmware input[17..25], InterfaceType input[26..35], Font
        /// input[36..45] and FontDownload input[46..55].
        /// </summary>
        public VersionDict(string[] input)
        {
            var iSTX = getSTX(input);
            Os = getInput(input, iSTX + 1, 11);
            PrinterFirmware = getInput(input, iSTX + 12, 9);
            InterfaceType = getInput(input, iSTX + 21, 10);
            Font = getInput(input, iSTX + 31, 10);
            FontDownload = getInput(input, iSTX + 41, 10);
        }

        /// <summary>
        /// Builds a string of len characters from input[startIdx] onward. Each element goes through
        /// Conversion.HexToInt and the result is cast to a char. Any exception, such as an index
        /// past the end of a short reply, is logged and stops the loop. The characters gathered so
        /// far are kept, and the result is trimmed to drop padding spaces.
        /// </summary>
        protected string getInput(string[] input, int startIdx, int len)
        {
            var output = "";


            try
            {
                for (var i = startIdx; i < startIdx + len; i++)
                    output = output + Convert.ToChar(Conversion.HexToInt(input[i]));
            }
            catch (Exception e)
            {
                Console.WriteLine("getInput exception :" + e);
            }
            return output.Trim();
        }
    }
}
