/*
 * Decodes a printer status token into a localized text line. The input constructor finds an index
 * with the inherited getSTX and reads the token three places after it. That token becomes a
 * character through Conversion.HexToInt and Convert.ToChar, and the character is mapped to a
 * combination of state and condition texts from LanguageStrings. The result sits in the protected
 * status field, which derived classes can overwrite after this constructor runs. Static fields at
 * the end give fixed connection-state labels.
 */
using System;
using DataConversion;
using obviBex.Resources.MultiLanguage;


namespace obviBex
{
    public class StatusRequestDict : CommandClass
    {
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// Protected so that a derived class's constructor can replace it. It stays "" when no
        /// decoding happens.
        /// </summary>
        protected string status = "";

        /// <summary>
        /// Leaves status empty; no reply is parsed.
        /// </summary>
        public StatusRequestDict() : base()
        {
        }

        public StatusRequestDict(string[] input) :base()
        {
            // A getSTX result of -1 counts as not found. Status then stays "", and only the index
            // is written to the console.
            int i = getSTX(input);
            if (i != -1)
            {
                 // For i = 5 the token read is input[8]. If i + 3 is past the end of the array,
                 // the indexer throws IndexOutOfRangeException.
                 status = getStatus(input[i + 3]);
            }
            else{
                Console.WriteLine("idx : " + i);
            }

        }

        private string getStatus(string data)
        {
            // The token's numeric value becomes a character code. For example, a HexToInt result
            // of 0x41 (65) gives 'A', the online, waiting-to-receive, no-error case.
            char c = Convert.ToChar(Conversion.HexToInt(data));
            switch (c)
            {
                // Digits '0' to '4' are offline states. Their conditions run in a fixed order: no
                // error, ribbon/label near end, buffer near full, both of these, and printer
                // pause.
                case '0':
                    return LanguageStrings.OFFLINE_STATE + " : " + LanguageStrings.STATUS_NO_ERROR;
                case '1':
                    return LanguageStrings.OFFLINE_STATE + " : " + LanguageStrings.STATUS_RIBBON_LABEL_NEAR_END;
                case '2':
                    return LanguageStrings.OFFLINE_STATE + " : " + LanguageStrings.STATUS_BUFFER_NEAR_FULL;
                case '3':
                    return LanguageStrings.OFFLINE_STATE + " : " + LanguageStrings.STATUS_RIBBON_LABEL_NEAR_END_BUFFER_NEAR_FULL;
                case '4':
                    return LanguageStrings.OFFLINE_STATE + " : " + LanguageStrings.STATUS_PRINTER_PAUSE;
                // Online codes come in groups of five letters: 'A' to 'E' for waiting to receive,
                // 'G' to 'K' for printing, 'M' to 'Q' for standby, and 'S' to 'W' for analyzing.
                // Within a group, the letter's position picks the condition in the same order as
                // the offline digits. Only 'A' adds an explicit no-error text; 'G', 'M' and 'S'
                // end after the state.
                case 'A':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_WAIT_TO_RECEIVE + " : " + LanguageStrings.STATUS_NO_ERROR;
                case 'B':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_WAIT_TO_RECEIVE + " : " + LanguageStrings.STATUS_RIBBON_LABEL_NEAR_END;
                case 'C':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_WAIT_TO_RECEIVE + " : " + LanguageStrings.STATUS_BUFFER_NEAR_FULL;
                case 'D':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_WAIT_TO_RECEIVE + " : " + LanguageStrings.STATUS_RIBBON_LABEL_NEAR_END_BUFFER_NEAR_FULL;
                case 'E':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_WAIT_TO_RECEIVE + " : " + LanguageStrings.STATUS_PRINTER_PAUSE;
                case 'G':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_PRINTING;
                case 'H':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_PRINTING + " : " + LanguageStrings.STATUS_RIBBON_LABEL_NEAR_END;
                case 'I':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_PRINTING + " : " + LanguageStrings.STATUS_BUFFER_NEAR_FULL;
                case 'J':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_PRINTING + " : " + LanguageStrings.STATUS_RIBBON_LABEL_NEAR_END_BUFFER_NEAR_FULL;
                case 'K':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_PRINTING + " : " + LanguageStrings.STATUS_PRINTER_PAUSE;
                case 'M':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_STANDBY;
                case 'N':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_STANDBY + " : " + LanguageStrings.STATUS_RIBBON_LABEL_NEAR_END;
                case 'O':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_STANDBY + " : " + LanguageStrings.STATUS_BUFFER_NEAR_FULL;
                case 'P':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_STANDBY + " : " + LanguageStrings.STATUS_RIBBON_LABEL_NEAR_END_BUFFER_NEAR_FULL;
                case 'Q':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_STANDBY + " : " + LanguageStrings.STATUS_PRINTER_PAUSE;
                case 'S':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_ANALYZING;
                case 'T':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_ANALYZING + " : " + LanguageStrings.STATUS_RIBBON_LABEL_NEAR_END;
                case 'U':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_ANALYZING + " : " + LanguageStrings.STATUS_BUFFER_NEAR_FULL;
                case 'V':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_ANALYZING + " : " + LanguageStrings.STATUS_RIBBON_LABEL_NEAR_END_BUFFER_NEAR_FULL;
                case 'W':
                    return LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_ANALYZING + " : " + LanguageStrings.STATUS_PRINTER_PAUSE;
                
                // Lowercase letters report error detection. The codes run 'b' to 'k', then 'o' and
                // 'q'; other lowercase letters, and uppercase letters between groups such as 'F',
                // 'L' and 'R', reach the default.
                case 'b':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_HEAD_OPEN;
                case 'c':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_PAPER_END;
                case 'd':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_RIBBON_END;
                case 'e':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_MEDIA_ERROR;
                case 'f':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_SENSOR_ERROR;
                case 'g':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_HEAD_ERROR;
                case 'h':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_CUTTER_OPEN_ERROR;
                case 'i':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_CARD_ERROR;
                case 'j':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_CUTTER_ERROR;
                case 'k':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_OTHER_ERRORS;
                case 'o':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_OTHER_IC_TAG_ERROR;
                case 'q':
                    return LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_BATTER_ERROR;


                // Any character not listed above gives the inherited UNEXPECTED_VALUE.
                default:
                    return UNEXPECTED_VALUE;
            }
        }

        /// <summary>
        /// These statics are set once, when the class is first initialized, so they keep the
        /// LanguageStrings values of that moment. They are not readonly, so any code can reassign
        /// them.
        /// </summary>
        public static string ONLINE = LanguageStrings.STATUS_ONLINE;
        public static string OFFLINE = LanguageStrings.STATUS_OFFLINE;
        public static string ERROR = LanguageStrings.STATUS_ERROR;
        public static string NOT_CONNECTED = LanguageStrings.STATUS_NOT_CONNECTED;
        /// <summary>
        /// This label is a literal and does not come from LanguageStrings.
        /// </summary>
        public static string SNMP_DISABLED = "Online: SNMP Disabled";


    }
}
