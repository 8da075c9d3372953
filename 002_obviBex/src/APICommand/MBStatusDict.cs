using System;
using DataConversion;
using obviBex.Resources.MultiLanguage;

namespace obviBex.APICommand
{
    /// <summary>
    /// Status reader for the MB200i/MB400i. Their ENQ reply has the same place for the status
    /// byte as the base reader (three items after STX), but these battery printers report
    /// battery warnings where other printers report ribbon and label near end, and have their
    /// own error codes (buffer overflow, cover open, non-lock).
    /// </summary>
    class MBStatusDict : StatusRequestDict
    {
        /// <summary>
        /// base(input) runs first; its text is replaced by the MB reading when an STX is found.
        /// </summary>
        public MBStatusDict(string[] input) : base(input)
        {
            int i = getSTX(input);
            if (i != -1)
            {
                status = getStatus(input[i + 3]);
            }
        }

        private string getStatus(string data)
        {
            char c = Convert.ToChar(Conversion.HexToInt(data));
            // As in the base reader, the online letters come in groups of five (no error,
            // battery near end, buffer near full, both, pause).
            string[] detail = new string[] {
                LanguageStrings.STATUS_NO_ERROR,
                LanguageStrings.STATUS_BATTERY_NEAR_END,
                LanguageStrings.STATUS_BUFFER_NEAR_FULL,
                LanguageStrings.STATUS_BATTERY_NEAR_END_BUFFER_NEAR_FULL,
                LanguageStrings.STATUS_PRINTER_PAUSE };

            if (c >= '0' && c <= '4')
                return LanguageStrings.OFFLINE_STATE + " : " + detail[c - '0'];
            if (c >= 'A' && c <= 'E')
                return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_WAIT_TO_RECEIVE + " : " + detail[c - 'A'];
            if (c >= 'G' && c <= 'K')
                return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_PRINTING + " : " + detail[c - 'G'];
            if (c >= 'M' && c <= 'Q')
                return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_STANDBY + " : " + detail[c - 'M'];
            if (c >= 'S' && c <= 'W')
                return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_ANALYZING + " : " + detail[c - 'S'];

            switch (c)
            {
                case 'a':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_BUFFER_OVERFLOW;
                case 'b':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_HEAD_OPEN;
                case 'c':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_PAPER_END;
                case 'e':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_MEDIA_ERROR;
                case 'f':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_SENSOR_ERROR;
                case 'g':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_HEAD_ERROR;
                case 'h':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_COVER_OPEN;
                case 'k':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_OTHER_ERRORS;
                case 'l':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_NONLOCK_ERROR;
                case 'q':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_BATTER_ERROR;
                default:
                    return UNEXPECTED_VALUE;
            }
        }
    }
}
