/*
 * Turns a tokenized printer status reply into one readable line. The inherited constructor runs
 * first and sets status from the token three places after the index getSTX returns. This
 * constructor then replaces that value using the tokens 13 and 14 places after the same index,
 * joined as "state : description". Each token is turned into a number by Conversion.HexToInt, and
 * that number into a character that picks the switch case.
 */
using System;
using DataConversion;
using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    class GTStatusDict : StatusRequestDict
    {
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Holds the last decoded description. It starts empty and can also be replaced through
        /// Description.
        /// </summary>
        private string description = "";

        public GTStatusDict(string[] input) : base(input)
        {
            // The base constructor has already run by this point, so status holds its decoding;
            // the assignment below discards that value.
            int idx = getSTX(input);
            // Offset 13 from the getSTX index selects the state token, and the next token the
            // description. For example, getSTX returning 2 reads input[15] and then input[16].
            idx += 13;
            
            status = getStatus(input[idx++]);
            description = getDescription(input[idx]);
            // Combined result: a state of '1' with description '0' gives "Online state : Wait to
            // receive : " followed by the STATUS_NO_ERROR text.
            status = status + " : " + description;
        }

        private string getStatus(string data)
        {
            // Convert.ToChar takes the number as a character code, so a HexToInt result of 0x31
            // (49) becomes '1'. The state texts here are fixed English literals, while the
            // descriptions below come from LanguageStrings.
            char c = Convert.ToChar(Conversion.HexToInt(data));
            switch (c)
            {
                case '0':
                    return "Offline state";
                case '1':
                    return "Online state : Wait to receive";
                case '2':
                    return "Online state : Printing";
                case '3':
                    return "Online state : Standby (Wait to dispense/cut)";
                case '4':
                    return "Online state : Analyzing/Editing";
                case '5':
                    return "Error";
                case '6':
                    return "Printer paused";
                default:
                    // Codes outside '0' to '6' fall back to the inherited UNEXPECTED_VALUE, and
                    // the description is still appended after it.
                    return UNEXPECTED_VALUE;
            }
        }

        private string getDescription(string data)
        {
            // Uses the same decoding as getStatus. Digits '0' to '7' and letters 'A' to 'U' are
            // recognised; lowercase letters, '8' and '9' fall to the default. Some codes share a
            // text: 'E' and '1' both give RIBBON_END, and 'T' and '0' both give NO_ERROR.
            char c = Convert.ToChar(Conversion.HexToInt(data));
            switch (c)
            {
                case '0':
                    return LanguageStrings.STATUS_NO_ERROR;
                case '1':
                    return LanguageStrings.STATUS_RIBBON_END;
                case '2':
                    return LanguageStrings.STATUS_BUFFER_NEAR_FULL;
                case '3':
                    return LanguageStrings.STATUS_RIBBON_END_BUFFER_FULL;
                case '4':
                    return LanguageStrings.STATUS_LABEL_NEAR_END;
                case '5':
                    return LanguageStrings.STATUS_LABEL_RIBBON_END;
                case '6':
                    return LanguageStrings.STATUS_LABEL_END_BUFFER_FULL;
                case '7':
                    return LanguageStrings.STATUS_LABEL_RIBBON_END_BUFFER_FULL;
                case 'A':
                    return LanguageStrings.STATUS_MACHINE_ERROR;
                case 'B':
                    return LanguageStrings.STATUS_FLASH_ROM_ERROR;
                case 'C':
                    return LanguageStrings.STATUS_HEAD_OPEN;
                case 'D':
                    return LanguageStrings.STATUS_PAPER_END;
                case 'E':
                    return LanguageStrings.STATUS_RIBBON_END;
                case 'F':
                    return LanguageStrings.STATUS_SENSOR_ERROR;
                case 'G':
                    return LanguageStrings.STATUS_HEAD_ERROR;
                case 'H':
                    return LanguageStrings.STATUS_CARTRIDGE_ERROR;
                case 'I':
                    return LanguageStrings.STATUS_CARTRIDGE_FULL;
                case 'J':
                    return LanguageStrings.STATUS_CUTTER_ERROR;
                case 'K':
                    return LanguageStrings.STATUS_CALENDAR_ERROR;
                case 'L':
                    return LanguageStrings.STATUS_KANJI_ROM_ERROR;
                case 'M':
                    return LanguageStrings.STATUS_REWIND_FULL;
                case 'N':
                    return LanguageStrings.STATUS_CUTTER_BRACKET_OPEN;
                case 'O':
                    return LanguageStrings.STATUS_RFID_TAG_ERROR;
                case 'P':
                    return LanguageStrings.STATUS_RFID_PROTECT_ERROR;
                case 'Q':
                    return LanguageStrings.STATUS_BBC_ERROR;
                case 'R':
                    return LanguageStrings.STATUS_ITEM_ERROR;
                case 'S':
                    return LanguageStrings.STATUS_MEDIA_ERROR;
                case 'T':
                    return LanguageStrings.STATUS_NO_ERROR;
                case 'U':
                    return LanguageStrings.STATUS_OTHER_ERRORS;
                default:
                    return UNEXPECTED_VALUE;
            }
        }
    }
}
