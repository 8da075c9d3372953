using System;
using DataConversion;

namespace obviBex
{
    /// <summary>
    /// Version reply of the MB200i/MB400i. Unlike the CT layout of VersionDict, the firmware
    /// text starts right after STX and runs to ETX ("16..." for the MB200i, "27..." for the
    /// MB400i); the reply may come in two packets joined by the caller.
    /// </summary>
    internal class MBVersionDict : VersionDict
    {
        public MBVersionDict(string[] input)
        {
            int iSTX = getSTX(input);
            int len = input.Length - (iSTX + 1);
            for (int i = iSTX + 1; i < input.Length; i++)
            {
                if (input[i] == "03")
                {
                    len = i - (iSTX + 1);
                    break;
                }
            }
            PrinterFirmware = getInput(input, iSTX + 1, len).Trim('(', ')', ' ', '\0');
        }
    }
}
