/*
 * Adds a second set of option codes to the setting lists that the base class builds, and keeps two
 * lists of its own. The base constructor runs first and fills each inherited list with two-digit
 * keys. This constructor then adds one-digit keys such as "0" and "1", so both sets sit side by
 * side in the same dictionaries. The six extra string settings are plain get/set pairs with empty
 * defaults.
 */
using System.Collections.Generic;

namespace obviBex
{
    class MBPrinterRegCmd:PrinterRegCmd
    {
        public string BackFeed {
            get { return backFeed; }
            set { backFeed = value; }
        }
        public string LabelPitchOffset {
            get { return labelPitchOffset; }
            set { labelPitchOffset = value; }
        }
        public string TearOffOffset {
            get { return tearOffOffset; }
            set { tearOffOffset = value; }
        }
        public string DispenserOffset {
            get { return dispenserOffset; }
            set { dispenserOffset = value; }
        }
        public string AutoPowerOff {
            get { return autoPowerOff; }
            set { autoPowerOff = value; }
        }
        public string PrintOperationMode {
            get { return printOperationMode; }
            set { printOperationMode = value; }
        }

        /// <summary>
        /// These fields start empty and change only through their properties. Nothing in this class
        /// checks them against the lists.
        /// </summary>
        private string backFeed = "";
        private string labelPitchOffset = "";
        private string tearOffOffset = "";
        private string dispenserOffset = "";
        private string autoPowerOff = "";
        private string printOperationMode = "";
        /// <summary>
        /// These two lists are private and have no getter, unlike the inherited lists, which are
        /// exposed through properties.
        /// </summary>
        private Dictionary<string, string> backFeedList = new Dictionary<string, string>();
        private Dictionary<string, string> printOperationModeList = new Dictionary<string, string>();

        public MBPrinterRegCmd() : base() {
            // Dictionary.Add throws on a key that is already present. "1" and "2" differ from the
            // base keys "01" and "02", so these calls succeed, and PrintSpeedList ends with 13
            // entries: 11 from the base plus 2.
            PrintSpeedList.Add("1", "Max. 75mm/sec");
            PrintSpeedList.Add("2", "Max. 103mm/sec");

            // DarknessLevelList grows from the base's five keys "01" to "05" to ten, because "1"
            // to "5" are distinct strings.
            DarknessLevelList.Add("1", "Lightest");
            DarknessLevelList.Add("2", "Light");
            DarknessLevelList.Add("3", "Normal");
            DarknessLevelList.Add("4", "Dark");
            DarknessLevelList.Add("5", "Darkest");

            backFeedList.Add("1", "Motion 1 (Head Position)");
            backFeedList.Add("2", "Motion 2 (Dispensing position)");
            backFeedList.Add("3", "No backfeed");

            ZeroSlashList.Add("0", "Disable");
            ZeroSlashList.Add("1", "Enable");

            KanjiCodeList.Add("0", "JIS code");
            KanjiCodeList.Add("1", "Shift JIS code");

            InitialFeedList.Add("0", "Disable");
            InitialFeedList.Add("1", "Enable");

            ProportionalPitchList.Add("0", "Release of proportional pitch");
            ProportionalPitchList.Add("1", "Designation of proportional pitch");

            // PrintModeList grows from the base's 2 entries ("00", "01") to 7.
            PrintModeList.Add("0", "Label print mode");
            PrintModeList.Add("1", "Journal print mode");
            PrintModeList.Add("2", "2-color label print mode");
            PrintModeList.Add("3", "2-color journal print mode");
            PrintModeList.Add("4", "Linerless print mode");

            printOperationModeList.Add("0", "Tear-off");
            printOperationModeList.Add("1", "Continuous");

            // SensorTypeList ends with the base's four two-digit keys plus "0" and "1", six
            // entries in all.
            SensorTypeList.Add("0", "Reflective sensor(I-Mark)");
            SensorTypeList.Add("1", "See-thru sensor(Gap)");
        }
    }
}
