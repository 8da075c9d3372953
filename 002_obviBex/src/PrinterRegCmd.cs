/*
 * Holds printer settings as strings, alongside dictionaries that map each selectable setting's
 * code to its display text. The constructor fills every dictionary with two-digit string keys.
 * Read-only properties expose the dictionaries by reference, so callers and subclasses can read
 * them and add further entries after construction. The string settings are plain get/set pairs
 * with empty defaults and are not tied to the dictionaries in this class.
 */
using System.Collections.Generic;

namespace obviBex
{
    class PrinterRegCmd : CommandClass
    {
        /// <summary>
        /// Each setting property just stores the string it is given. There is no check against the
        /// matching list, so a value that is not a key there is kept as well.
        /// </summary>
        public string PrintMode
        {
            get { return printMode; }
            set { printMode = value; }
        }
        public string PrintSpeed
        {
            get { return printSpeed; }
            set { printSpeed = value; }
        }
        public string OperationMode
        {
            get { return operationMode; }
            set { operationMode = value; }
        }
        public string CuttingMotion
        {
            get { return cuttingMotion; }
            set { cuttingMotion = value; }
        }
        public string DispensingMotion
        {
            get { return dispensingMotion; }
            set { dispensingMotion = value; }
        }
        public string LinerlessMotion
        {
            get { return linerlessMotion; }
            set { linerlessMotion = value; }
        }
        public string PrintDarkness
        {
            get { return printDarkness; }
            set { printDarkness = value; }
        }
        public string DarknessLevel
        {
            get { return darknessLevel; }
            set { darknessLevel = value; }
        }
        public string SensorType
        {
            get { return sensorType; }
            set { sensorType = value; }
        }
        public string ZeroSlash
        {
            get { return zeroSlash; }
            set { zeroSlash = value; }
        }
        public string KanjiCode
        {
            get { return kanjiCode; }
            set { kanjiCode = value; }
        }
        public string InitialFeed
        {
            get { return initialFeed; }
            set { initialFeed = value; }
        }
        public string ProportionalPitch
        {
            get { return proportionalPitch; }
            set { proportionalPitch = value; }
        }
        public string LabelHeight
        {
            get { return labelHeight; }
            set { labelHeight = value; }
        }
        public string LabelWidth
        {
            get { return labelWidth; }
            set { labelWidth = value; }
        }
        public string VerticalStart
        {
            get { return verticalStart; }
            set { verticalStart = value; }
        }
        public string HorizontalStart
        {
            get { return horizontalStart; }
            set { horizontalStart = value; }
        }
        public string BuzzerSound
        {
            get { return buzzerSound; }
            set { buzzerSound = value; }
        }

        /// <summary>
        /// All settings start as empty strings rather than null, so readers get "" until a value is
        /// assigned.
        /// </summary>
        private string printMode = "";
        private string printSpeed = "";
        private string operationMode = "";
        private string cuttingMotion = "";
        private string dispensingMotion = "";
        private string linerlessMotion = "";
        private string printDarkness = "";
        private string darknessLevel = "";
        private string sensorType = "";
        private string zeroSlash = "";
        private string kanjiCode = "";
        private string initialFeed = "";
        private string proportionalPitch = "";
        private string labelHeight = "";
        private string labelWidth = "";
        private string verticalStart = "";
        private string horizontalStart = "";
        private string buzzerSound = "";
        /// <summary>
        /// There is one dictionary per selectable setting, keyed by code string. LabelHeight,
        /// LabelWidth, VerticalStart and HorizontalStart have no list, so they hold free values.
        /// </summary>
        private Dictionary<string, string> printModeList = new Dictionary<string, string>();
        private Dictionary<string, string> printSpeedList = new Dictionary<string, string>();
        private Dictionary<string, string> operationModeList = new Dictionary<string, string>();
        private Dictionary<string, string> cuttingMotionList = new Dictionary<string, string>();
        private Dictionary<string, string> dispensingMotionList = new Dictionary<string, string>();
        /// <summary>
        /// The field name differs from its property, LinerlessMotionList; both refer to this one
        /// dictionary.
        /// </summary>
        private Dictionary<string, string> linerMotionList = new Dictionary<string, string>();
        private Dictionary<string, string> printDarknessList = new Dictionary<string, string>();
        private Dictionary<string, string> darknessLevelList = new Dictionary<string, string>();
        private Dictionary<string, string> sensorTypeList = new Dictionary<string, string>();
        private Dictionary<string, string> zeroSlashList = new Dictionary<string, string>();
        private Dictionary<string, string> kanjiCodeList = new Dictionary<string, string>();
        private Dictionary<string, string> initialFeedList = new Dictionary<string, string>();
        private Dictionary<string, string> proportionalPitchList = new Dictionary<string, string>();
        private Dictionary<string, string> buzzerSoundList = new Dictionary<string, string>();

        /// <summary>
        /// The getters return the dictionaries themselves, not copies. Anything added or removed
        /// through them changes the lists that every holder of this object sees.
        /// </summary>
        public Dictionary<string, string> PrintModeList { get { return printModeList; } }
        public Dictionary<string, string> PrintSpeedList { get { return printSpeedList; } }
        public Dictionary<string, string> OperationModeList { get { return operationModeList; } }
        public Dictionary<string, string> CuttingMotionList { get { return cuttingMotionList; } }
        public Dictionary<string, string> DispensingMotionList { get { return dispensingMotionList; } }
        public Dictionary<string, string> LinerlessMotionList { get { return linerMotionList; } }
        public Dictionary<string, string> PrintDarknessList { get { return printDarknessList; } }
        public Dictionary<string, string> DarknessLevelList { get { return darknessLevelList; } }
        public Dictionary<string, string> SensorTypeList { get { return sensorTypeList; } }
        public Dictionary<string, string> ZeroSlashList { get { return zeroSlashList; } }
        public Dictionary<string, string> KanjiCodeList { get { return kanjiCodeList; } }
        public Dictionary<string, string> InitialFeedList { get { return initialFeedList; } }
        public Dictionary<string, string> ProportionalPitchList { get { return proportionalPitchList; } }
        public Dictionary<string, string> BuzzerSoundList { get { return buzzerSoundList; } }

        /// <summary>
        /// All keys here are two-digit strings. Dictionary.Add throws ArgumentException on a
        /// repeated key, so any entry added later, including by a subclass constructor, must use a
        /// key not listed here.
        /// </summary>
        public PrinterRegCmd() {

            printModeList.Add("00", "Thermal Transfer");
            printModeList.Add("01", "Direct thermal");

            // Speeds step by one inch per second: key "00" is 2 inch/s and key "10" is 12 inch/s.
            // That makes 11 entries, and the speed is the key's number plus 2.
            printSpeedList.Add("00", "2 inch/s");
            printSpeedList.Add("01", "3 inch/s");
            printSpeedList.Add("02", "4 inch/s");
            printSpeedList.Add("03", "5 inch/s");
            printSpeedList.Add("04", "6 inch/s");
            printSpeedList.Add("05", "7 inch/s");
            printSpeedList.Add("06", "8 inch/s");
            printSpeedList.Add("07", "9 inch/s");
            printSpeedList.Add("08", "10 inch/s");
            printSpeedList.Add("09", "11 inch/s");
            printSpeedList.Add("10", "12 inch/s");

            // Five operation modes, "00" to "04". The three motion lists that follow each cover
            // one of these modes.
            operationModeList.Add("00", "Continuous");
            operationModeList.Add("01", "Tear off");
            operationModeList.Add("02", "Cutter");
            operationModeList.Add("03", "Dispenser");
            operationModeList.Add("04", "Linerless");

            cuttingMotionList.Add("00", "Motion 1 (Head position)");
            cuttingMotionList.Add("01", "Motion 2 (Cutter position)");
            cuttingMotionList.Add("02", "No backfeed");

            dispensingMotionList.Add("00", "Motion 1 (Head position)");
            dispensingMotionList.Add("01", "Motion 2 (Head position)");
            dispensingMotionList.Add("02", "No backfeed");

            linerMotionList.Add("00", "Motion 2 (Cutter position)");
            linerMotionList.Add("01", "No backfeed");

            // Darkness keys start at "41", not "00". "41" maps to "A" and so on up to "46", which
            // maps to "F", six entries in all.
            printDarknessList.Add("41", "A");
            printDarknessList.Add("42", "B");
            printDarknessList.Add("43", "C");
            printDarknessList.Add("44", "D");
            printDarknessList.Add("45", "E");
            printDarknessList.Add("46", "F");

            // Darkness levels map "01" to "05" onto levels 1 to 5; there is no "00" key.
            darknessLevelList.Add("01", "Darkness 1");
            darknessLevelList.Add("02", "Darkness 2");
            darknessLevelList.Add("03", "Darkness 3");
            darknessLevelList.Add("04", "Darkness 4");
            darknessLevelList.Add("05", "Darkness 5");

            // Key "03" is a second reflective sensor, placed after the see-through and
            // sensor-ignoring entries.
            sensorTypeList.Add("00", "Reflective sensor 1");
            sensorTypeList.Add("01", "See-thru sensor");
            sensorTypeList.Add("02", "Sensor-ignoring type");
            sensorTypeList.Add("03", "Reflective sensor 2");

            zeroSlashList.Add("00", "Disable");
            zeroSlashList.Add("01", "Enable");

            kanjiCodeList.Add("00", "JIS Code");
            kanjiCodeList.Add("01", "Shift JIS Code");

            initialFeedList.Add("00", "Disable");
            initialFeedList.Add("01", "Enable");

            proportionalPitchList.Add("00", "Fixed pitch");
            proportionalPitchList.Add("01", "Proportional pitch");

            // Note the order: "00" means the buzzer sounds ("Yes") and "01" means it does not.
            buzzerSoundList.Add("00", "Yes");
            buzzerSoundList.Add("01", "No");
        }
    }
}
