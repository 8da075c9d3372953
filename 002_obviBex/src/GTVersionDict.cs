/*
 * Decodes a firmware version and a font version from a printer reply held as an array of string
 * elements. The constructor finds the STX element with CommonUtilities.getSTX. It joins the 16
 * elements after STX into one hex-digit string for the firmware version, and the next 8 elements
 * for the font version. Each pair of hex digits then becomes one character. If the reply is too
 * short for a block, that version stays empty.
 */
using System;
using DataConversion;

namespace obviBex
{
    class GTVersionDict
    {
        private string printerFirmwareVersion = "";
        private string fontVersion = "";

        public string PrinterFirmwareVersion
        {
            get
            {
                return printerFirmwareVersion;
            }
            set
            {
                printerFirmwareVersion = value;
            }
        }
        public string FontVersion
        {
            get
            {
                return fontVersion;
            }
            set
            {
                fontVersion = value;
            }
        }

        public GTVersionDict(string[] input)
        {
            string data = "";

            int currentPosition = CommonUtilities.getSTX(input);

            // The guard makes sure that the last element read, at currentPosition + 16, exists.
            if ((currentPosition + 16) < input.Length)
            {
                for (int ctr = 0; ctr < 16; ctr++)
                {
                    data += input[currentPosition + 1 + ctr];
                }
            }

            PrinterFirmwareVersion = getPrinterFirmwareVersion(data);

            // data is cleared, so the font version is decoded from the 8 elements that follow the
            // firmware elements.
            data = "";
            // The font block reads positions currentPosition + 17 through currentPosition + 24, so
            // the last of these must exist.
            if ((currentPosition + 16 + 8) < input.Length)
            {
                for (int ctr = 0; ctr < 8; ctr++)
                {
                    data += input[currentPosition + 17 + ctr];
                }
            }

            FontVersion = getFontVersion(data);

        }

        private string getPrinterFirmwareVersion(string data)
        {
            string pfVersion = "";

            // The loop consumes two characters per step, so a pair worth 65 becomes 'A'. An
            // odd-length data string makes the final Substring throw ArgumentOutOfRangeException.
            for (int ctr = 0; ctr < data.Length; ctr = ctr + 2)
            {
                pfVersion = pfVersion + Convert.ToChar(Conversion.HexToInt(data.Substring(ctr, 2)));
            }

            return pfVersion;
        }

        /// <summary>
        /// Uses the same pairwise decoding as getPrinterFirmwareVersion.
        /// </summary>
        private string getFontVersion(string data)
        {
            string fVersion = "";

            for (int ctr = 0; ctr < data.Length; ctr = ctr + 2)
            {
                fVersion = fVersion + Convert.ToChar(Conversion.HexToInt(data.Substring(ctr, 2)));
            }

            return fVersion;
        }


    }
}
