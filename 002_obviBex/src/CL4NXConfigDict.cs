/*
 * Turns a printer's configuration reply into named settings on the ConfigDict base class. Each
 * input element is passed through Conversion.HexToInt and cast to one character. The text between
 * the positions returned by getSTX and getETX is split into key:value lines, or matched by regular
 * expressions in ProcessPB_CY. Each pair then goes through setPrinterSettings, a large switch that
 * stores the value in a base-class property, sometimes through a decoding helper. The constructors
 * call init first, which reshapes the base lookup tables to this printer's codes. The model string
 * stored by a constructor is read again after every setting to refresh resolution and dot density.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataConversion;
using System.Text.RegularExpressions;

namespace obviBex
{
    partial class CL4NXConfigDict:ConfigDict
    {
        /// <summary>
        /// Model text that getPrintRes and getDensity scan for a resolution code. It stays empty
        /// unless the two-argument constructor sets it, and an empty model falls through to the
        /// 203dpi / "0" defaults in both helpers.
        /// </summary>
        string model = "";
        protected Dictionary<string, string> buorate = new Dictionary<string, string>();
       
        /// <summary>
        /// Builds only the lookup tables. No settings are parsed, so every setting property keeps
        /// whatever base_init or the base class left in it.
        /// </summary>
        public CL4NXConfigDict()
        {
            init();
        }

        /// <summary>
        /// The model is assigned before constructData runs because setPrinterSettings reads it
        /// after every key. If the order were swapped, every resolution and density computed during
        /// parsing would come from the empty default instead of this model.
        /// </summary>
        public CL4NXConfigDict(string[] input,string model)
        {
            this.model = model;
            constructData(input);
        }

        /// <summary>
        /// Leaves model empty, so PrintResolution ends up as "203dpi 8 dots/mm" and HeadDotDensity
        /// as "0" once any setting line has been processed.
        /// </summary>
        public CL4NXConfigDict(string[] input)
        {
            constructData(input);
        }

        /// <summary>
        /// Full parse path used by the array-taking constructors: rebuild the tables, decode the
        /// framed bytes to text, normalise line endings, dispatch every key:value line, then set
        /// the fixed range texts.
        /// </summary>
        private void constructData(string[] input)
        {            
            // The lookup tables must be rebuilt before any line is decoded, so init runs first
            // even though the default constructor calls it separately.
            init();
			// getSTX and getETX come from the base class. The loop below reads from the stx index
			// inclusive up to etx exclusive, so the element at stx is decoded too, unlike
			// ProcessPB_CY which starts at stx+1. If etx is not greater than stx, the loop does
			// nothing and no settings are applied.
			int stx = getSTX(input);
			int etx = getETX(input);
			string data = "";
			for (int i = stx; i < etx; ++i)
			{
				// Each array element is turned into an integer by Conversion.HexToInt and cast to
				// a single char. Repeated string concatenation builds the whole reply text one
				// character at a time.
				data += (char)Conversion.HexToInt(input[i]);
			}

			// NUL characters become '.' so they cannot silently split or hide text inside a key or
			// value once the reply is treated as a string.
			data = data.Replace('\0', '.');
			// CRLF pairs are collapsed to LF so that splitting on '\n' leaves no trailing '\r' on
			// values. A lone '\r' without a following '\n' is left in place.
			data = data.Replace("\r\n", "\n");
			// Dispatches every line to setPrinterSettings. Later lines with the same key overwrite
			// earlier ones, because each case simply assigns.
			getKeyValue(data,'\n');
			// These range texts are fixed strings set after parsing. They do not depend on the
			// model, DensityFactor or any parsed value, and they overwrite anything the lines may
			// have set.
			LabelHeight_Range = "1~20000 (dots)";
			LabelWidth_Range = "1~832 (dots)";
			VerticalOffset_Range = "0~792 (dots)";
			HorizontalOffset_Range = "0~792 (dots)";
			PitchOffset_Range = "5~200 (dots)";
			TearOffset_Range = "5~200 (dots)";
			CutterOffset_Range = "5~200 (dots)";
			DispenserOffset_Range = "5~200 (dots)";
			// Computed last, after all settings from the reply have been stored, using the
			// base-class helper with the argument -1.
			GapSize_range = getGapSize_range(-1);
        }

        /// <summary>
        /// Reshapes the base tables to this printer's code format: the two-character keys that
        /// base_init puts in are removed and single-character (or short numeric) keys are added.
        /// Dictionary.Add throws ArgumentException when a key already exists, so every Add here
        /// relies on base_init leaving that key absent. A stray duplicate would abort init and,
        /// through it, the constructor.
        /// </summary>
        private void init()
        {
            // Must run first: it supplies the dictionaries that the Remove and Add calls below
            // modify. Dictionary.Remove on a key that is not present simply returns false, so the
            // removals are harmless if base_init lacks a key.
            base_init();

            // Pattern for every table below: drop the base codes such as "00" and "01", then add
            // this printer's codes such as "0" and "1". A reply value of "0" then matches a key
            // directly.
            printMethodDict.Remove("00");
            printMethodDict.Remove("01");
            printMethodDict.Add("0", "Thermal Transfer");
			printMethodDict.Add("1", "Direct Thermal");

            printResolutionDict.Remove("00");
            printResolutionDict.Remove("01");
            printResolutionDict.Remove("02");
            printResolutionDict.Add("0", "203dpi 8 dots/mm");
            printResolutionDict.Add("1", "305dpi 12 dots/mm");
            printResolutionDict.Add("2", "600dpi 23.6dots/mm");

            headDotDensityDict.Remove("00");
            headDotDensityDict.Remove("01");
            headDotDensityDict.Remove("02");
            headDotDensityDict.Add("0", "8 dot/mm");
            headDotDensityDict.Add("1", "12 dot/mm");
            headDotDensityDict.Add("2", "24 dot/mm");

            // The base speed codes are removed in full, including "10" and "0A", before the new
            // list is added.
            printSpeedDict.Remove("00");
            printSpeedDict.Remove("01");
            printSpeedDict.Remove("02");
            printSpeedDict.Remove("03");
            printSpeedDict.Remove("04");
            printSpeedDict.Remove("05");
            printSpeedDict.Remove("06");
            // Removing "10" here is required: the new table reuses "10" as a key, and Add("10",
            // ...) would throw if the base entry were still present.
            printSpeedDict.Remove("10");
            printSpeedDict.Remove("0A");
            // Speed keys are plain decimal text from "10" down to "2". There is no "1" or "0", so
            // a reply speed outside 2..10 has no entry here.
            printSpeedDict.Add("10", "10(inch/sec) 250(mm/sec)");
            printSpeedDict.Add("9", "9(inch/sec) 225(mm/sec)");
            printSpeedDict.Add("8", "8(inch/sec) 200(mm/sec)");
            printSpeedDict.Add("7", "7(inch/sec) 175(mm/sec)");
            printSpeedDict.Add("6", "6(inch/sec) 150(mm/sec)");
            printSpeedDict.Add("5", "5(inch/sec) 125(mm/sec)");
            printSpeedDict.Add("4", "4(inch/sec) 100(mm/sec)");
            printSpeedDict.Add("3", "3(inch/sec) 75(mm/sec)");
            printSpeedDict.Add("2", "2(inch/sec) 50(mm/sec)");

            // Base printing-mode codes "00" to "04" are replaced by "0" to "5". The extra key "5"
            // has no base counterpart.
            printingModeDict.Remove("00");
            printingModeDict.Remove("01");
            printingModeDict.Remove("02");
            printingModeDict.Remove("03");
            printingModeDict.Remove("04");		
			printingModeDict.Add("0","Continuous");
			printingModeDict.Add("1", "Tear off");
			printingModeDict.Add("2", "Dispenser");
			printingModeDict.Add("3", "Cutter");
			printingModeDict.Add("4", "Linerless");
			printingModeDict.Add("5", "Cut while printing");

            // The key digit does not follow the motion number in the label. For example, key "0"
            // is labelled Motion 3 and key "3" Motion 4, so labels cannot be derived
            // arithmetically from the code.
            cutterMotionDict.Remove("00");
            cutterMotionDict.Remove("01");
            cutterMotionDict.Remove("02");
			cutterMotionDict.Add("1", "Motion 1 (Thermal head position)");
			cutterMotionDict.Add("0", "Motion 3 (No backfeed)");
			cutterMotionDict.Add("2", "Motion 2 (Cutter position)");
			cutterMotionDict.Add("3", "Motion 4 (Cut while printing)");

            // Same mapping style as the cutter table: key "0" is Motion 3, "1" is Motion 1 and "2"
            // is Motion 2.
            dispenserMotionDict.Remove("00");
            dispenserMotionDict.Remove("01");
            dispenserMotionDict.Add("0", "Motion 3(No backfeed)");
			dispenserMotionDict.Add("1", "Motion 1 (Thermal head  position)");
			dispenserMotionDict.Add("2", "Motion 2 (Dispenser position)");

            // Only keys "0" and "2" exist here. A reply value of "1" finds no label in this table.
            linerLessDict.Remove("00");
            linerLessDict.Remove("01");
			linerLessDict.Add("0", "Motion 3 (No backfeed)");
			linerLessDict.Add("2", "Motion 2 (Dispenser position)");
			
            // The three base darkness keys are removed and six letter keys "A" to "F" are added,
            // each mapped to itself.
            printDarknessDict.Remove("41");
            printDarknessDict.Remove("42");
            printDarknessDict.Remove("43");
			printDarknessDict.Add("C", "C");
			printDarknessDict.Add("B", "B");
			printDarknessDict.Add("A", "A");
			printDarknessDict.Add("D", "D");
			printDarknessDict.Add("E", "E");
			printDarknessDict.Add("F", "F");

            // Removes base levels "01" to "05" and adds "1" to "10". The keys are decimal text, so
            // "10" is a two-character key and "01" no longer matches anything.
            printDarknessLvlDict.Remove("01");
            printDarknessLvlDict.Remove("02");
            printDarknessLvlDict.Remove("03");
            printDarknessLvlDict.Remove("04");
            printDarknessLvlDict.Remove("05");
			printDarknessLvlDict.Add("5", "Level 5");
			printDarknessLvlDict.Add("4", "Level 4");
			printDarknessLvlDict.Add("3", "Level 3");
			printDarknessLvlDict.Add("2", "Level 2");
			printDarknessLvlDict.Add("1", "Level 1");
			printDarknessLvlDict.Add("6", "Level 6");
			printDarknessLvlDict.Add("7", "Level 7");
			printDarknessLvlDict.Add("8", "Level 8");
			printDarknessLvlDict.Add("9", "Level 9");
			printDarknessLvlDict.Add("10", "Level 10");

            // Sensor codes become "0" to "2". The same words, GAP and I-MARK, appear with swapped
            // codes in pEND_TYPEDict further down, so the two tables must not be shared.
            sensorTypeDict.Remove("00");
            sensorTypeDict.Remove("01");
            sensorTypeDict.Remove("02");
			sensorTypeDict.Add("0", "Disable sensor");
			sensorTypeDict.Add("1", "GAP");
			sensorTypeDict.Add("2", "I-MARK");

            zeroSlashDict.Remove("00");
            zeroSlashDict.Remove("01");
			zeroSlashDict.Add("0", "Disabled");
			zeroSlashDict.Add("1", "Enabled");

            // Six character-code options keyed "0" to "5" replace the base's two entries.
            kanjiCodeDict.Remove("00");
            kanjiCodeDict.Remove("01");
			kanjiCodeDict.Add("0", "JIS code");
			kanjiCodeDict.Add("1", "Shift JIS code");
			kanjiCodeDict.Add("2", "Unicode");
			kanjiCodeDict.Add("3", "GB18030");
			kanjiCodeDict.Add("4", "BIG5");
			kanjiCodeDict.Add("5", "KCS5601");

            labelSpecDict.Remove("00");
            labelSpecDict.Remove("01");
			labelSpecDict.Add("0", "Check one page");
			labelSpecDict.Add("1", "Specify start and end");
			labelSpecDict.Add("2", "Specify number of pages");

            initialFeedDict.Remove("00");
            initialFeedDict.Remove("01");
			initialFeedDict.Add("0", "Disabled");
			initialFeedDict.Add("1", "Enabled");

            propitionalPitchDict.Remove("00");
            propitionalPitchDict.Remove("01");
			propitionalPitchDict.Add("0", "Fixed pitch");
			propitionalPitchDict.Add("1", "Proportional pitch");

			// allQtyDict gets Add calls with no Remove before them, so this relies on base_init
			// leaving it without "0" and "1". The same holds for every table filled from here to
			// the end of init.
			allQtyDict.Add("0","Disable");
			allQtyDict.Add("1","Enable");

            // Buzzer codes "0" to "3" run from off to large volume.
            buzzerSoundDict.Remove("00");
            buzzerSoundDict.Remove("01");
			buzzerSoundDict.Add("0", "OFF/Buzzer off");
			buzzerSoundDict.Add("1", "Volume low");
			buzzerSoundDict.Add("2", "Volume medium");
			buzzerSoundDict.Add("3", "Volume large");
			// The table named InterfacePriorityDict is filled with "Region/City" keys, each mapped
			// to the same text plus a UTC offset in parentheses. The TIMEZONE case passes the raw
			// reply value to getInterfaceSpec.
			InterfacePriorityDict.Add("Africa/Addis Ababa","Africa/Addis Ababa (+03:00)");
			InterfacePriorityDict.Add("Africa/Algiers","Africa/Algiers (+01:00)");
			InterfacePriorityDict.Add("Africa/Cairo","Africa/Cairo (+02:00)");
			InterfacePriorityDict.Add("Africa/Cape Town","Africa/Cape Town (+02:00)");
			InterfacePriorityDict.Add("Africa/Casablanca","Africa/Casablanca (+00:00)");
			InterfacePriorityDict.Add("Africa/Khartoum","Africa/Khartoum (+03:00)");
			InterfacePriorityDict.Add("Africa/Lagos","Africa/Lagos (+01:00)");
			InterfacePriorityDict.Add("Africa/Tripoli","Africa/Tripoli (+02:00)");
			InterfacePriorityDict.Add("Africa/Tunis","Africa/Tunis (+01:00)");
			InterfacePriorityDict.Add("Asia/Baghdad","Asia/Baghdad (+03:00)");
			InterfacePriorityDict.Add("Asia/Bangkok","Asia/Bangkok (+07:00)");
			InterfacePriorityDict.Add("Asia/Beirut","Asia/Beirut (+02:00)");
			InterfacePriorityDict.Add("Asia/Brunei","Asia/Brunei (+08:00)");
			InterfacePriorityDict.Add("Asia/Calcutta","Asia/Calcutta (+05:30)");
			InterfacePriorityDict.Add("Asia/Dhaka","Asia/Dhaka (+06:00)");
			InterfacePriorityDict.Add("Asia/Dubai","Asia/Dubai (+04:00)");
			// Several keys contain spaces, such as "Asia/Hong Kong". Keys are matched by exact
			// ordinal string comparison, so a value with an underscore or different casing would
			// not find this entry.
			InterfacePriorityDict.Add("Asia/Hong Kong","Asia/Hong Kong (+08:00)");
			InterfacePriorityDict.Add("Asia/Hovd","Asia/Hovd (+07:00)");
			InterfacePriorityDict.Add("Asia/Irkutsk","Asia/Irkutsk (+09:00)");
			InterfacePriorityDict.Add("Asia/Jakarta","Asia/Jakarta (+07:00)");
			InterfacePriorityDict.Add("Asia/Jerusalem","Asia/Jerusalem (+02:00)");
			InterfacePriorityDict.Add("Asia/Kabul","Asia/Kabul (+04:30)");
			InterfacePriorityDict.Add("Asia/Karachi","Asia/Karachi (+05:00)");
			InterfacePriorityDict.Add("Asia/Krasnoyarsk","Asia/Krasnoyarsk (+08:00)");
			InterfacePriorityDict.Add("Asia/Kuala Lumpur","Asia/Kuala Lumpur (+08:00)");
			InterfacePriorityDict.Add("Asia/Kuwait","Asia/Kuwait (+03:00)");
			InterfacePriorityDict.Add("Asia/Magadan","Asia/Magadan (+12:00)");
			InterfacePriorityDict.Add("Asia/Makassar","Asia/Makassar (+08:00)");
			InterfacePriorityDict.Add("Asia/Manila","Asia/Manila (+08:00)");
			InterfacePriorityDict.Add("Asia/Novosibirsk","Asia/Novosibirsk (+07:00)");
			InterfacePriorityDict.Add("Asia/Oral","Asia/Oral (+05:00)");
			InterfacePriorityDict.Add("Asia/Phnom Penh","Asia/Phnom Penh (+07:00)");
			InterfacePriorityDict.Add("Asia/Pontianak","Asia/Pontianak (+07:00)");
			InterfacePriorityDict.Add("Asia/Rangoon","Asia/Rangoon (+06:30)");
			InterfacePriorityDict.Add("Asia/Riyadh","Asia/Riyadh (+03:00)");
			InterfacePriorityDict.Add("Asia/Saigon","Asia/Saigon (+07:00)");
			InterfacePriorityDict.Add("Asia/Seoul","Asia/Seoul (+09:00)");
			InterfacePriorityDict.Add("Asia/Shanghai","Asia/Shanghai (+08:00)");
			InterfacePriorityDict.Add("Asia/Singapore","Asia/Singapore (+08:00)");
			InterfacePriorityDict.Add("Asia/Taipei","Asia/Taipei (+08:00)");
			InterfacePriorityDict.Add("Asia/Tehran","Asia/Tehran (+03:30)");
			InterfacePriorityDict.Add("Asia/Tokyo","Asia/Tokyo (+09:00)");
			InterfacePriorityDict.Add("Asia/Ulaanbaatar","Asia/Ulaanbaatar (+08:00)");
			InterfacePriorityDict.Add("Asia/Vientiane","Asia/Vientiane (+07:00)");
			InterfacePriorityDict.Add("Asia/Vladivostok","Asia/Vladivostok (+11:00)");
			InterfacePriorityDict.Add("Asia/Yakutsk","Asia/Yakutsk (+10:00)");
			InterfacePriorityDict.Add("Asia/Yekaterinburg","Asia/Yekaterinburg (+06:00)");
			InterfacePriorityDict.Add("Australia/Adelaide","Australia/Adelaide (+09:30)");
			InterfacePriorityDict.Add("Australia/Brisbane","Australia/Brisbane (+10:00)");
			InterfacePriorityDict.Add("Australia/Canberra","Australia/Canberra (+10:00)");
			InterfacePriorityDict.Add("Australia/Darwin","Australia/Darwin (+09:30)");
			InterfacePriorityDict.Add("Australia/Eucla","Australia/Eucla (+08:45)");
			InterfacePriorityDict.Add("Australia/Hobart","Australia/Hobart (+10:00)");
			InterfacePriorityDict.Add("Australia/Melbourne","Australia/Melbourne (+10:00)");
			InterfacePriorityDict.Add("Australia/Perth","Australia/Perth (+08:00)");
			InterfacePriorityDict.Add("Australia/Sydney","Australia/Sydney (+10:00)");
			InterfacePriorityDict.Add("Caribbean/Havana","Caribbean/Havana (-05:00)");
			InterfacePriorityDict.Add("Caribbean/Kingston","Caribbean/Kingston (-05:00)");
			InterfacePriorityDict.Add("Caribbean/Nassau","Caribbean/Nassau (-05:00)");
			InterfacePriorityDict.Add("Caribbean/Port-au-Prince","Caribbean/Port-au-Prince (-05:00)");
			InterfacePriorityDict.Add("Caribbean/San Juan","Caribbean/San Juan (-04:00)");
			InterfacePriorityDict.Add("Caribbean/Santo Domingo","Caribbean/Santo Domingo (-04:00)");
			InterfacePriorityDict.Add("Central America/Belmopan","Central America/Belmopan (-06:00)");
			InterfacePriorityDict.Add("Central America/Guatemala","Central America/Guatemala (-06:00)");
			InterfacePriorityDict.Add("Central America/Managua","Central America/Managua (-06:00)");
			InterfacePriorityDict.Add("Central America/Panama","Central America/Panama (-05:00)");
			InterfacePriorityDict.Add("Central America/San Jose","Central America/San Jose (-06:00)");
			InterfacePriorityDict.Add("Central America/San Salvador","Central America/San Salvador (-06:00)");
			InterfacePriorityDict.Add("Central America/Tegucigalpa","Central America/Tegucigalpa (-06:00)");
			InterfacePriorityDict.Add("Europe/Amsterdam","Europe/Amsterdam (+01:00)");
			InterfacePriorityDict.Add("Europe/Andorra","Europe/Andorra (+01:00)");
			InterfacePriorityDict.Add("Europe/Athens","Europe/Athens (+02:00)");
			InterfacePriorityDict.Add("Europe/Belfast","Europe/Belfast (+00:00)");
			InterfacePriorityDict.Add("Europe/Belgrade","Europe/Belgrade (+01:00)");
			InterfacePriorityDict.Add("Europe/Berlin","Europe/Berlin (+01:00)");
			InterfacePriorityDict.Add("Europe/Bratislava","Europe/Bratislava (+01:00)");
			InterfacePriorityDict.Add("Europe/Brussels","Europe/Brussels (+01:00)");
			InterfacePriorityDict.Add("Europe/Bucharest","Europe/Bucharest (+02:00)");
			InterfacePriorityDict.Add("Europe/Budapest","Europe/Budapest (+01:00)");
			InterfacePriorityDict.Add("Europe/Busingen","Europe/Busingen (+01:00)");
			InterfacePriorityDict.Add("Europe/Chisinau","Europe/Chisinau (+02:00)");
			InterfacePriorityDict.Add("Europe/Copenhagen","Europe/Copenhagen (+01:00)");
			InterfacePriorityDict.Add("Europe/Dublin","Europe/Dublin (+00:00)");
			InterfacePriorityDict.Add("Europe/Gibraltar","Europe/Gibraltar (+01:00)");
			InterfacePriorityDict.Add("Europe/Guernsey","Europe/Guernsey (+00:00)");
			InterfacePriorityDict.Add("Europe/Helsinki","Europe/Helsinki (+02:00)");
			InterfacePriorityDict.Add("Europe/Isle_of_Man","Europe/Isle_of_Man (+00:00)");
			InterfacePriorityDict.Add("Europe/Istanbul","Europe/Istanbul (+02:00)");
			InterfacePriorityDict.Add("Europe/Jersey","Europe/Jersey (+00:00)");
			InterfacePriorityDict.Add("Europe/Kaliningrad","Europe/Kaliningrad (+03:00)");
			InterfacePriorityDict.Add("Europe/Kiev","Europe/Kiev (+02:00)");
			InterfacePriorityDict.Add("Europe/Lisbon","Europe/Lisbon (+00:00)");
			InterfacePriorityDict.Add("Europe/London","Europe/London (+00:00)");
			InterfacePriorityDict.Add("Europe/Luxembourg","Europe/Luxembourg (+01:00)");
			InterfacePriorityDict.Add("Europe/Madrid","Europe/Madrid (+01:00)");
			InterfacePriorityDict.Add("Europe/Malta","Europe/Malta (+01:00)");
			InterfacePriorityDict.Add("Europe/Mariehamn","Europe/Mariehamn (+02:00)");
			InterfacePriorityDict.Add("Europe/Minsk","Europe/Minsk (+03:00)");
			InterfacePriorityDict.Add("Europe/Monaco","Europe/Monaco (+01:00)");
			InterfacePriorityDict.Add("Europe/Moscow","Europe/Moscow (+04:00)");
			InterfacePriorityDict.Add("Europe/Nicosia","Europe/Nicosia (+02:00)");
			InterfacePriorityDict.Add("Europe/Oslo","Europe/Oslo (+01:00)");
			InterfacePriorityDict.Add("Europe/Paris","Europe/Paris (+01:00)");
			InterfacePriorityDict.Add("Europe/Podgorica","Europe/Podgorica (+01:00)");
			InterfacePriorityDict.Add("Europe/Prague","Europe/Prague (+01:00)");
			InterfacePriorityDict.Add("Europe/Reykjavik","Europe/Reykjavik (+00:00)");
			InterfacePriorityDict.Add("Europe/Riga","Europe/Riga (+02:00)");
			InterfacePriorityDict.Add("Europe/Rome","Europe/Rome (+01:00)");
			InterfacePriorityDict.Add("Europe/Samara","Europe/Samara (+04:00)");
			InterfacePriorityDict.Add("Europe/San_Marino","Europe/San_Marino (+01:00)");
			InterfacePriorityDict.Add("Europe/Sarajevo","Europe/Sarajevo (+01:00)");
			InterfacePriorityDict.Add("Europe/Simferopol","Europe/Simferopol (+02:00)");
			InterfacePriorityDict.Add("Europe/Skopje","Europe/Skopje (+01:00)");
			InterfacePriorityDict.Add("Europe/Sofia","Europe/Sofia (+02:00)");
			InterfacePriorityDict.Add("Europe/Stockholm","Europe/Stockholm (+01:00)");
			InterfacePriorityDict.Add("Europe/Tallinn","Europe/Tallinn (+02:00)");
			InterfacePriorityDict.Add("Europe/Tirane","Europe/Tirane (+01:00)");
			InterfacePriorityDict.Add("Europe/Tiraspol","Europe/Tiraspol (+02:00)");
			InterfacePriorityDict.Add("Europe/Torshavn","Europe/Torshavn (+00:00)");
			InterfacePriorityDict.Add("Europe/Uzhgorod","Europe/Uzhgorod (+02:00)");
			InterfacePriorityDict.Add("Europe/Vaduz","Europe/Vaduz (+01:00)");
			InterfacePriorityDict.Add("Europe/Vatican","Europe/Vatican (+01:00)");
			InterfacePriorityDict.Add("Europe/Vienna","Europe/Vienna (+01:00)");
			InterfacePriorityDict.Add("Europe/Vilnius","Europe/Vilnius (+02:00)");
			InterfacePriorityDict.Add("Europe/Volgograd","Europe/Volgograd (+04:00)");
			InterfacePriorityDict.Add("Europe/Warsaw","Europe/Warsaw (+01:00)");
			InterfacePriorityDict.Add("Europe/Zagreb","Europe/Zagreb (+01:00)");
			InterfacePriorityDict.Add("Europe/Zaporozhye","Europe/Zaporozhye (+02:00)");
			InterfacePriorityDict.Add("Europe/Zurich","Europe/Zurich (+01:00)");
			InterfacePriorityDict.Add("North America/Alaska","North America/Alaska (-09:00)");
			InterfacePriorityDict.Add("North America/Aleutian","North America/Aleutian (-10:00)");
			InterfacePriorityDict.Add("North America/Arizona","North America/Arizona (-07:00)");
			InterfacePriorityDict.Add("North America/Central","North America/Central (-06:00)");
			InterfacePriorityDict.Add("North America/Danmarkshavn","North America/Danmarkshavn (+00:00)");
			InterfacePriorityDict.Add("North America/East-Indiana","North America/East-Indiana (-05:00)");
			InterfacePriorityDict.Add("North America/Eastern","North America/Eastern (-05:00)");
			InterfacePriorityDict.Add("North America/Edmonton","North America/Edmonton (-07:00)");
			InterfacePriorityDict.Add("North America/Halifax","North America/Halifax (-04:00)");
			InterfacePriorityDict.Add("North America/Hawaii","North America/Hawaii (-10:00)");
			InterfacePriorityDict.Add("North America/Indiana-Starke","North America/Indiana-Starke (-06:00)");
			InterfacePriorityDict.Add("North America/Ittoqqortoormiit","North America/Ittoqqortoormiit (-01:00)");
			InterfacePriorityDict.Add("North America/Mexico City","North America/Mexico City (-06:00)");
			InterfacePriorityDict.Add("North America/Michigan","North America/Michigan (-05:00)");
			InterfacePriorityDict.Add("North America/Montreal","North America/Montreal (-05:00)");
			InterfacePriorityDict.Add("North America/Mountain","North America/Mountain (-07:00)");
			InterfacePriorityDict.Add("North America/Nuuk","North America/Nuuk (-03:00)");
			InterfacePriorityDict.Add("North America/Pacific","North America/Pacific (-08:00)");
			InterfacePriorityDict.Add("North America/Qaanaaq","North America/Qaanaaq (-04:00)");
			InterfacePriorityDict.Add("North America/Samoa","North America/Samoa (-11:00)");
			InterfacePriorityDict.Add("North America/St Johns","North America/St Johns (-03:30)");
			InterfacePriorityDict.Add("North America/Toronto","North America/Toronto (-05:00)");
			InterfacePriorityDict.Add("North America/Vancouver","North America/Vancouver (-08:00)");
			InterfacePriorityDict.Add("North America/Winnipeg","North America/Winnipeg (-06:00)");
			InterfacePriorityDict.Add("Pacific/Auckland","Pacific/Auckland (+12:00)");
			InterfacePriorityDict.Add("Pacific/Port Moresby","Pacific/Port Moresby (+10:00)");
			InterfacePriorityDict.Add("South America/Asuncion","South America/Asuncion (-04:00)");
			InterfacePriorityDict.Add("South America/Bogota","South America/Bogota (-05:00)");
			InterfacePriorityDict.Add("South America/Buenos Aires","South America/Buenos Aires (-03:00)");
			InterfacePriorityDict.Add("South America/Caracas","South America/Caracas (-04:30)");
			InterfacePriorityDict.Add("South America/Guayaquil","South America/Guayaquil (-05:00)");
			InterfacePriorityDict.Add("South America/La Paz","South America/La Paz (-04:00)");
			InterfacePriorityDict.Add("South America/Lima","South America/Lima (-05:00)");
			InterfacePriorityDict.Add("South America/Manaus","South America/Manaus (-04:00)");
			InterfacePriorityDict.Add("South America/Montevideo","South America/Montevideo (-03:00)");
			InterfacePriorityDict.Add("South America/Port of Spain","South America/Port of Spain (-04:00)");
			InterfacePriorityDict.Add("South America/Santiago","South America/Santiago (-04:00)");
			InterfacePriorityDict.Add("South America/Sao_Paulo","South America/Sao_Paulo (-03:00)");
			// Language codes are decimal text from "0" to "29". Two-digit codes such as "10" are
			// distinct keys, not prefixes of "1".
			LanguageSettingDict.Add("0", "English");
			LanguageSettingDict.Add("1", "German");
			LanguageSettingDict.Add("2", "French");
			LanguageSettingDict.Add("3", "Spanish");
			LanguageSettingDict.Add("4", "Italian");
			LanguageSettingDict.Add("5", "Portuguese");
			LanguageSettingDict.Add("6", "Czech");
			LanguageSettingDict.Add("7", "Danish");
			LanguageSettingDict.Add("8", "Dutch");
			LanguageSettingDict.Add("9", "Finnish");
			LanguageSettingDict.Add("10", "Greek");
			LanguageSettingDict.Add("11", "Hungarian");
			LanguageSettingDict.Add("12", "Norwegian");
			LanguageSettingDict.Add("13", "Polish");
			LanguageSettingDict.Add("14", "Romanian");
			LanguageSettingDict.Add("15", "Russian");
			LanguageSettingDict.Add("16", "Slovakian");
			LanguageSettingDict.Add("17", "Swedish");
			LanguageSettingDict.Add("18", "Turkish");
			LanguageSettingDict.Add("19", "Chinese (Simplified)");
			LanguageSettingDict.Add("20", "Chinese(Traditional)");
			LanguageSettingDict.Add("21", "Korean");
			LanguageSettingDict.Add("22", "Japanese");
			LanguageSettingDict.Add("23", "Arabic");
			LanguageSettingDict.Add("24", "Thai");
			LanguageSettingDict.Add("25", "Vietnamese");
			LanguageSettingDict.Add("26", "Farsi");
			LanguageSettingDict.Add("27", "Indonesian");
			LanguageSettingDict.Add("28", "Hindi");
			LanguageSettingDict.Add("29", "Bulgaria");

			
			/////////////CL4NX Only
			appModeDict.Add("00", "AUTO");
			// Application-mode keys are two-letter codes plus "00" for automatic selection. The
			// same six pairs are added to appModeAutoDict below, keeping the two tables identical.
			appModeDict.Add("SB", "SBPL");
			appModeDict.Add("SZ", "SZPL");
			appModeDict.Add("SI", "SIPL");
			appModeDict.Add("SD", "SDPL");
			appModeDict.Add("ST", "STCL");
			// A separate copy with the same entries as appModeDict, used for the APP_MODE_AUTO
			// setting.
			appModeAutoDict.Add("00", "AUTO");
			appModeAutoDict.Add("SB", "SBPL");
			appModeAutoDict.Add("SZ", "SZPL");
			appModeAutoDict.Add("SI", "SIPL");
			appModeAutoDict.Add("SD", "SDPL");
			appModeAutoDict.Add("ST", "STCL");
			// The tables from here on are two-state "0"/"1" tables, except headCheckDict, which
			// has a third state "2".
			rePrintDict.Add("0","Disable");
			rePrintDict.Add("1","Enable");
			headCheckDict.Add("0", "Disable");
			headCheckDict.Add("1", "Normal range");
			headCheckDict.Add("2", "Barcode range");
			// Here "0" is I-MARK and "1" is GAP, the reverse order of the sensor table.
			pEND_TYPEDict.Add("0", "I-MARK");
			pEND_TYPEDict.Add("1", "GAP");
			rB_NENDDict.Add("0", "Disable");
			rB_NENDDict.Add("1", "Enable");
			pRIORITYDict.Add("0", "Prioritize command");
			pRIORITYDict.Add("1", "Prioritize LCD setting");
			pRINT_AREADict.Add("0", "Normal");
			pRINT_AREADict.Add("1", "Move");
			hEX_DUMP_MODEDict.Add("0", "Disable");
			hEX_DUMP_MODEDict.Add("1", "Enable");
			cALENDAR_CHECKDict.Add("0", "Disable");
			cALENDAR_CHECKDict.Add("1", "Enable");
			mEDIA_CHECKDict.Add("0", "Disable");
			mEDIA_CHECKDict.Add("1", "Enable");
			aUTO_ONLINEDict.Add("0", "Disable");
			aUTO_ONLINEDict.Add("1", "Enable");
			oNLINE_FEEDDict.Add("0", "Disable");
			oNLINE_FEEDDict.Add("1", "Enable");
			// For this option, "1" means CR/LF is removed and "0" means it is kept.
			iGNORE_CRLFDict.Add("0", "Do not remove CR/LF");
			iGNORE_CRLFDict.Add("1", "Remove CR/LF");
			bYTECOMMANDDict.Add("0", "Disable");
			bYTECOMMANDDict.Add("1", "Enable");
			AUTO_MEASUREDict.Add("0", "Disable");
			AUTO_MEASUREDict.Add("1", "Enable");
			
        }

        /// <summary>
        /// Returns a maximum dimension scaled by DensityFactor. flag 1 selects the height limits;
        /// any other flag value, including 0 or 2, selects the width limits.
        /// </summary>
        private double getMaximumRange(int flag)
        {
            int r = 0;
            // Height limits by density: 8 gives 20000, 12 gives 18000, and any other DensityFactor
            // gives 9600.
            if (flag == 1)
            {
                if (DensityFactor == 8)
                {
                    r = 20000;
                }
                else if (DensityFactor == 12)
                {
                    r = 18000;
                }
                else
                {
                    r = 9600;
                }
            }
            else
            {
                // Width limits by density: 8 gives 832, 12 gives 1248, and anything else gives
                // 2496.
                if (DensityFactor == 8)
                {
                    r = 832;
                }
                else if (DensityFactor == 12)
                {
                    r = 1248;
                }
                else
                {
                    r = 2496;
                }
            }
            // The chosen limit is multiplied by DensityFactor. For example, with DensityFactor 8
            // and flag 1: 20000 * 8 = 160000.0, and with flag 0: 832 * 8 = 6656.0.
            return Convert.ToDouble(r) * DensityFactor;
        }
        /// <summary>
        /// Returns the reply text unchanged. Concatenating null onto an empty string yields "", so
        /// a null input comes back as an empty string rather than null. The sibling getters down to
        /// getLabelGap behave the same way.
        /// </summary>
        private string getLabelHeight(string data)
        {
            string labelHeight = "";
            try
            {
                labelHeight += data;
            }
            catch (Exception)
            {

            }
            
            return labelHeight;
        }

        /// <summary>
        /// Pass-through like getLabelHeight. The LABELV case stores its result in LabelHeight, and
        /// LABELH stores getLabelHeight's result in LabelWidth; since both return their input
        /// as-is, each value lands unchanged.
        /// </summary>
        private string getLabelWidth(string data)
        {
            string labelHeight = "";
            try
            {
                labelHeight += data;
            }
            catch (Exception)
            {

            }
           
            return labelHeight;
        }

        private string getVerticalStart(string data)
        {
            string labelHeight = "";
            try
            {
                labelHeight += data;
            }
            catch (Exception)
            {

            }
           
            return labelHeight;
        }

        private string getHorizontalStart(string data)
        {
            string labelHeight = "";
			
            try
            {
                labelHeight += data;
            }
            catch (Exception)
            {
               
            }
			
            return labelHeight;
        }

        /// <summary>
        /// Same pass-through as the other offset getters. Its catch block writes the input to the
        /// console when the input is non-null.
        /// </summary>
        private string getTearOffset(string data)
        {
            string labelHeight = "";
			
            try
            {
                labelHeight += data;
            }
            catch (Exception)
            {
                if (data != null)
                {
                    Console.WriteLine("data : " + data);
                }
            }
            
            return labelHeight;
        }

        private string getLabelPitchOffset(string data)
        {
            string labelHeight = "";
            try
            {
                labelHeight += data;
            }
            catch (Exception)
            {

            }
            
            return labelHeight;
        }

        private string getCutterOffset(string data)
        {
            string labelHeight = "";
            try
            {
                labelHeight += data;
            }
            catch (Exception)
            {

            }
            
            return labelHeight;
        }

        private string getDispenserOffset(string data)
        {
            string labelHeight = "";
            try
            {
                labelHeight += data;
            }
            catch (Exception)
            {

            }          
            return labelHeight;
        }

        private string getLabelGap(string data)
        {
            string labelHeight = "";
            try
            {
                labelHeight += data;
            }
            catch (Exception)
            {

            }
            
            return labelHeight;
        }

        /// <summary>
        /// Maps a model string to a resolution label by searching it for a three-digit code. The
        /// resulting labels match the values in printResolutionDict built by init.
        /// </summary>
        private string getPrintRes(string data)
        {
            string printResolution = "";
            try
            {
                // Deletes every character outside A-Z and 0-9, including lowercase letters. For
                // example, "x-412B" becomes "412B". A null model makes Regex.Replace throw
                // ArgumentNullException, which the catch absorbs, so the method then returns "".
                data = Regex.Replace(data, @"[^A-Z0-9]+", String.Empty);
                // The codes are tested in order 408, 412, 424, and the first match wins. A cleaned
                // model containing both "408" and "412" is reported as 203dpi.
                if (data.Contains("408"))
                {
                    data = "203dpi 8 dots/mm";
                }
                else if (data.Contains("412"))
                {
                    data = "305dpi 12 dots/mm";
                }
                else if (data.Contains("424"))
                {
                    data = "600dpi 23.6dots/mm";
                }
                else
                {
                    // Any model without one of the three codes, including the empty default, falls
                    // back to 203dpi.
                    data = "203dpi 8 dots/mm";
                }
                printResolution += data;
            }
            catch (Exception)
            {
            }
            return printResolution;
        }

        /// <summary>
        /// Same matching as getPrintRes, but returns the headDotDensityDict key ("0", "1" or "2")
        /// instead of a label. For example, "x-424" becomes "424" and returns "2". Keeping both
        /// helpers' code lists in step keeps resolution and density consistent.
        /// </summary>
        private string getDensity(string data)
        {
            string printResolution = "";
            try
            {
                data = Regex.Replace(data, @"[^A-Z0-9]+", String.Empty);
                if (data.Contains("408"))
                {
                    data = "0";
                }
                else if (data.Contains("412"))
                {
                    data = "1";
                }
                else if (data.Contains("424"))
                {
                    data = "2";
                }
                else
                {
                    // Unrecognised or empty models default to "0", in step with the 203dpi
                    // fallback in getPrintRes.
                    data = "0";
                }
                printResolution += data;
            }
            catch (Exception)
            {
            }
            return printResolution;
        }

        /// <summary>
        /// Returns its input unchanged. The OPTIONTIME case assigns the value directly instead of
        /// calling this helper.
        /// </summary>
        private string getOptionStandBy(string data)
        {
            string standBy = "";
            try
            {
                standBy += data;
            }
            catch (Exception)
            {
            }
            return standBy;
        }

        /// <summary>
        /// Central dispatch for one setting. The key must match a case label exactly and
        /// case-sensitively; unknown keys are ignored. Keys from prefixed groups arrive as
        /// "XX_NAME", built by getKeyValue or ProcessPB_CY. The statements after the switch run for
        /// every call, matched or not.
        /// </summary>
        private void setPrinterSettings(string key, string value)
        {
            switch (key)
            {
                case "SPEED":
                    PrintSpeed = getPrintSpeed(value);
                    break;
                case "CONCENTRATION":
                    PrintDarkness = getPrintDarkness(value);
                    break;
                case "LEVEL":
                    PrintDarknessLvl = getPrintDarknessLvl(value);
                    break;
                case "SENSOR":
                    SensorType = getSensorType(value);
                    break;
                case "PRINT":
                    PrintingMode = getPrintingMode(value);
                    break;
                // The decoded value goes to ZeroSlash and the raw code is kept separately in
                // SB_ZEROSLASH. SB_KANJI and SB_PROPORTIONAL follow the same two-property pattern.
                case "SB_ZEROSLASH":
                    ZeroSlash = getZeroSlash(value);
					SB_ZEROSLASH=value;
                    break;
                // The raw code for this key is stored in SB_SB_KANJI, while the decoded text goes
                // to KanjiCode.
                case "SB_KANJI":
                    KanjiCode = getKanjiCode(value);
                    SB_SB_KANJI = value;
                    break;
                case "SB_PROPORTIONAL":
                    ProportionPitch = getProportionalPitch(value);
					SB_PROPORTIONAL=value;
                    break;
                case "BUZZER":
                    BuzzerSound = getBuzzerSound(value);
                    break;
                case "FEED":
                    InitialFeed = getInitialFeed(value);
                    break;
                case "NONSEPA":
                    Linerless = getLinerless(value);
                    break;
                case "PEEL":
                    DispensingMotion = getDispensingMotion(value);
                    break;
                case "CUTTER":
                    CutterMotion = getCutterMotion(value);
                    break;
                case "TYPE":
                    PrintMethod = getPrintMethod(value);
                    break;
                case "POWER_SAVE":
                    PowerSaving = value;
                    break;

				//-------------------- MENU SETTINGS -------------------------------

				case "LABELV":
					// LABELV fills LabelHeight and LABELH fills LabelWidth. The getter names do
					// not matter here because both return the value unchanged.
					LabelHeight=getLabelWidth(value);
                    break;
                case "LABELH":
					LabelWidth=getLabelHeight(value);
                    break;
                case "BASEV":
                    VerticalStart = getVerticalStart(value);
                    break;
                case "BASEH":
                    HorizontalStart = getHorizontalStart(value);
                    break;
                case "TEAR_OFFSET":
                    TearOffset = getTearOffset(value);
                    break;
                case "CUT_OFFSET":
                    CutterOffset = getCutterOffset(value);
                    break;
                case "DISP_OFFSET":
                    DispenserOffset = getDispenserOffset(value);
                    break;
                case "PITCHOFFSET":
                    LabelPitchOffset = getLabelPitchOffset(value);
                    break;
                // The value is stored raw. getOptionStandBy is not involved in this path.
                case "OPTIONTIME":
                    OptionStandBy = value;
                    break;

				//-------------------- OPTIONS -------------------------------

                case "HEADCHECK_MODE":
                    // HEADCHECK_MODE decodes into LabelSpec. The separate HEADCHECK key below
                    // decodes into HeadCheck, and HEADCHECK_PAGE is stored raw.
                    LabelSpec = getLabelSpec(value);
                    break;

                // The time-zone value is decoded by getInterfaceSpec into InterfacePriority, the
                // property tied to the region/city table filled in init.
                case "TIMEZONE":
                    InterfacePriority = getInterfaceSpec(value);
                    break;
                case "LANGUAGE":
                    LanguageSetting = getLanguageSetting(value);
                    break;
				case "APP_MODE":
					AppMode = getAppMode(value);
					break;
				case "APP_MODE_AUTO":
					AppModeAuto = getAppModeAuto(value);
					break;
				case "REPRINT":
					Reprint = getReprint(value);
					break;
				case "ALL_QTY":
					AllQty = getAllQty(value);
					break;
				case "PASSWORD":
					Password = value;
					break;
				case "HEADCHECK":
                    HeadCheck = getHeadCheck(value);
					break;
				case "HEADCHECK_PAGE":
					  HeadCheckPage=value;
					  break;
				case "PEND_TYPE":
					  PEND_TYPE = getPEND_TYPE(value);
					  break;
				case "EJECT_CUT":
					  EJECT_CUT = value;
					  break;
				case "MEDIA_CHECK":
					  MEDIA_CHECK = getMEDIA_CHECK(value);
					  break;
				case "AUTO_MEASURE":
					  AUTO_MEASURE = getAUTO_MEASURE(value);
					  break;
				case "AUTO_ONLINE":
					   AUTO_ONLINE = getAUTO_ONLINE(value);
					   break;
				case "ONLINE_FEED":
					   ONLINE_FEED = getONLINE_FEED(value);
					   break;
				case "IGNORE_CRLF":
					   IGNORE_CRLF = getIGNORE_CRLF(value);
					   break;
				case "BYTECOMMAND":
					   BYTECOMMAND = getBYTECOMMAND(value);
					   break;
				case "IMLVL_RL":
					   IMLVL_RL = value;
					   break;
				case "GAPLVL_RL":
					   GAPLVL_RL = value;
					   break;
				case "GAPLVL_LE":
					   GAPLVL_LE = value;
					   break;
				case "GAP_SL":
					   GAP_SL = value;
					   break;
                case "RB_NEND":
					   RB_NEND = getRB_NEND(value);
					   break;
                case "PRIORITY":
					   PRIORITY = getPRIORITY(value);
					   break;
                case "PRINT_AREA":
					   PRINT_AREA = getPRINT_AREA(value);
					   break;
                case "HEX_DUMP_MODE":
					   HEX_DUMP_MODE = getHEX_DUMP_MODE(value);
					   break;
                case "CALENDAR_CHECK":
					   CALENDAR_CHECK = getCALENDAR_CHECK(value);
					   break;

				//-------------------- BLUETOOTH SETTINGS -------------------------------

				case "IR_BOURATE":
                    // From this group onward almost every case stores the reply text raw, with no
                    // table lookup. Values therefore keep whatever characters the reply carried,
                    // including '.' for any NUL bytes.
                    IR_BouRate = value;
                    break;
                case "IR_DATABIT":
                    IR_DataBit = value;
                    break;
                case "IR_PARITYBIT":
                    IR_ParityBit = value;
                    break;
                case "IR_STOPBIT":
                    IR_StopBit = value;
                    break;
                case "IR_CONTROL":
                    IR_Control = value;
                    break;
                case "IR_STATUS5_BCC":
                    IR_Status5BCC = value;
                    break;
                case "IB_BLUETOOTH":
                    IB_Bluetooth = value;
                    break;
                case "IB_PINCODE":
                    IB_PinCode = value;
                    break;
                case "IB_BLUELEVEL":
                    IB_BlueLevel = value;
                    break;
                case "IB_ISI":
                    IB_Isi = value;
                    break;
                case "IB_ISW":
                    IB_Isw = value;
                    break;
                case "IB_PSI":
                    IB_Psi = value;
                    break;
                case "IB_PSW":
                    IB_Psw = value;
                    break;
                case "IB_PROTOCOL":
                    IB_Protocol = value;
                    break;
                case "IB_DEVICENAME":
                    IB_DeviceName = value;
                    break;
                case "IB_CRC":
                    IB_CRCMode = value;
                    break;
				case "IB_BLUEADDRESS":
                    IB_BLUEADDRESS = value;
                    break;
				case "IB_BLUEVERSION":
                    IB_BLUEVERSION = value;
                    break;
				case "IB_PAIRING1":
                    IB_PAIRING1 = value;
                    break;
				case "IB_PAIRING2":
                    IB_PAIRING2 = value;
                    break;
				case "IB_PAIRING3":
                    IB_PAIRING3 = value;
                    break;
				case "IB_PAIRING4":
                    IB_PAIRING4 = value;
                    break;
				case "IB_PAIRING5":
                    IB_PAIRING5 = value;
                    break; 
				case "IB_PAIRING6":
                    IB_PAIRING6 = value;
                    break;
				case "IB_PAIRING7":
                    IB_PAIRING7 = value;
                    break;
				case "IB_PAIRING8":
                    IB_PAIRING8 = value;
                    break;
				case "IB_PAIRING9":
                    IB_PAIRING9 = value;
                    break;
				case "IB_PAIRING10":
                    IB_PAIRING10 = value;
                    break;
				case "IB_SPP_TIME":
                    IB_SPP_TIME = value;
                    break;
				case "IB_LMP_TIME":
                    IB_LMP_TIME = value;
                    break;
				case "IB_PAIRING_INFO1":
                    IB_PAIRING_INFO1 = value;
                    break;
				case "IB_PAIRING_INFO2":
                    IB_PAIRING_INFO2 = value;
                    break;
				case "IB_PAIRING_INFO3":
                    IB_PAIRING_INFO3 = value;
                    break;
				case "IB_PAIRING_INFO4":
                    IB_PAIRING_INFO4 = value;
                    break;
				case "IB_PAIRING_INFO5":
                    IB_PAIRING_INFO5 = value;
                    break;
				case "IB_PAIRING_INFO6":
                    IB_PAIRING_INFO6 = value;
                    break;
				case "IB_PAIRING_INFO7":
                    IB_PAIRING_INFO7 = value;
                    break;
				case "IB_PAIRING_INFO8":
                    IB_PAIRING_INFO8 = value;
                    break;
				case "IB_PAIRING_INFO9":
                    IB_PAIRING_INFO9 = value;
                    break;
				case "IB_PAIRING_INFO10":
                    IB_PAIRING_INFO10 = value;
                    break;


				//-------------------- LAN SETTINGS -------------------------------

				case "IL_IPv4_ADDRESS":
					// Keys here mix cases, such as "IL_IPv4_ADDRESS" and "IL_DHCPv4". They only
					// match when the identifier prefix and the reply key reproduce that exact
					// casing.
					IL_Ipv4_Address = value;
					break;
				case "IL_IPv4_SUBNETMASK":
					IL_Ipv4_SubMask = value;
					break;
				case "IL_IPv4_DEFGATEWAY":
					IL_Ipv4_DefGateway = value;
					break;
				case "IL_PROTOCOL":
					IL_Protocol = value;
					break;
				case "IL_IPv6_ADDSET":
					IL_Ipv6_Addset = value;
					break;
				case "IL_STATUS5_BCC":
					IL_Status5BCC = value;
					break;
				case "IL_MACADDRESS":
                    IL_MacAddress = value;
                    break;
				case "IL_IPv4_DNSPrimaryIPAddress":
                    IL_IPv4_DNSPrimaryIPAddress = value;
                    break;
				case "IL_IPv4_DNSSecondaryIPAddress":
                    IL_IPv4_DNSSecondaryIPAddress = value;
                    break;
				case "IL_LPD":
                    IL_LPD = value;
                    break;
				case "IL_FTP":
                    IL_FTP = value;
                    break;
				case "IL_DHCPv4":
                    IL_DHCPv4 = value;
                    break;
				case "IL_IPv6_ADDRESS":
                    IL_IPv6_ADDRESS = value;
                    break;
				case "IL_IPv6_ROUTER":
                    IL_IPv6_ROUTER = value;
                    break;
				case "IL_IPv6_PREFIX":
                    IL_IPv6_PREFIX = value;
                    break;
				case "IL_IPv6_DNSPrimaryIPAddress":
                    IL_IPv6_DNSPrimaryIPAddress = value;
                    break;
			   
				case "IL_KEEPALIVETIME":
                    IL_KEEPALIVETIME = value;
                    break;
				case "IL_KEEPALIVECOUNT":
                    IL_KEEPALIVECOUNT = value;
                    break;
				case "IL_SOCKET_CANCEL":
                    IL_SOCKET_CANCEL = value;
                    break;
				case "IL_PORT1":
                    IL_PORT1 = value;
                    break;
				case "IL_PORT2":
                    IL_PORT2 = value;
                    break;
				case "IL_PORT3":
                    IL_PORT3 = value;
                    break;
				case "IL_SNTP_ENABLED":
                    IL_SNTP_ENABLED = value;
                    break;
				case "IL_NTP_IPv4_ADD":
                    IL_NTP_IPv4_ADD = value;
                    break;
				case "IL_SNTP_ERROR":
                    IL_SNTP_ERROR = value;
                    break;
				case "IL_SNMP":
                    IL_SNMP = value;
                    break;

				case "IL_SNMP_R_COMMUNITY_NAME":
                    IL_SNMP_R_COMMUNITY_NAME = value;
                    break;
				case "IL_SNMP_R_USER_NAME":
                    IL_SNMP_R_USER_NAME = value;
                    break;
				case "IL_SNMP_R_SECURITY":
                    IL_SNMP_R_SECURITY = value;
                    break;
				case "IL_SNMP_R_AUTHPROTCOL":
                    IL_SNMP_R_AUTHPROTCOL = value;
                    break;
				case "IL_SNMP_R_AUTHPASS":
                    IL_SNMP_R_AUTHPASS = value;
                    break;
				case "IL_SNMP_R_PRIVPROTCOL":
                    IL_SNMP_R_PRIVPROTCOL = value;
                    break;
				case "IL_SNMP_R_PRIVPASS":
                    IL_SNMP_R_PRIVPASS = value;
                    break;

				case "IL_SNMP_RW_COMMUNITY_NAME":
                    IL_SNMP_RW_COMMUNITY_NAME = value;
                    break;
				case "IL_SNMP_RW_USER_NAME":
                    IL_SNMP_RW_USER_NAME = value;
                    break;
				case "IL_SNMP_RW_SECURITY":
                    IL_SNMP_RW_SECURITY = value;
                    break;
				case "IL_SNMP_RW_AUTHPROTCOL":
                    IL_SNMP_RW_AUTHPROTCOL = value;
                    break;
				case "IL_SNMP_RW_AUTHPASS":
                    IL_SNMP_RW_AUTHPASS = value;
                    break;
				case "IL_SNMP_RW_PRIVPROTCOL":
                    IL_SNMP_RW_PRIVPROTCOL = value;
                    break;
				case "IL_SNMP_RW_PRIVPASS":
                    IL_SNMP_RW_PRIVPASS = value;
                    break;
                case "IL_SNMP_TRAP":
                    IL_SNMP_TRAP = value;
                    break;
                case "IL_SNMP_TRAP_VERSION":
                    IL_SNMP_TRAP_VERSION = value;
                    break;
                case "IL_SNMP_TRAP_DESTINATIONS":
                    IL_SNMP_TRAP_DESTINATIONS = value;
                    break;
                case "IL_SNMP_TRAP_IPVERSION":
                    IL_SNMP_TRAP_IPVERSION = value;
                    break;
                case "IL_SNMP_TRAP_DESTINATION1v4":
                    IL_SNMP_TRAP_DESTINATION1v4 = value;
                    break;
                case "IL_SNMP_TRAP_DESTINATION1v6":
                    IL_SNMP_TRAP_DESTINATION1v6 = value;
                    break;
                case "IL_SNMP_TRAP_DESTINATION2v4":
                    IL_SNMP_TRAP_DESTINATION2v4 = value;
                    break;
                case "IL_SNMP_TRAP_DESTINATION2v6":
                    IL_SNMP_TRAP_DESTINATION2v6 = value;
                    break;
                case "IL_SNMP_TRAP_DESTINATION3v4":
                    IL_SNMP_TRAP_DESTINATION3v4 = value;
                    break;
                case "IL_SNMP_TRAP_DESTINATION3v6":
                    IL_SNMP_TRAP_DESTINATION3v6 = value;
                    break;
                case "IL_SNMP_TRAP_COMMUNITY":
                    IL_SNMP_TRAP_COMMUNITY = value;
                    break;
                case "IL_SNMP_TRAP_USER":
                    IL_SNMP_TRAP_USER = value;
                    break;
                case "IL_SNMP_TRAP_ENGINEID":
                    IL_SNMP_TRAP_ENGINEID = value;
                    break;
                case "IL_SNMP_TRAP_SECURITY":
                    IL_SNMP_TRAP_SECURITY = value;
                    break;
                case "IL_SNMP_TRAP_AUTHPROTCOL":
                    IL_SNMP_TRAP_AUTHPROTCOL = value;
                    break;
                case "IL_SNMP_TRAP_AUTHPASS":
                    IL_SNMP_TRAP_AUTHPASS = value;
                    break;
                case "IL_SNMP_TRAP_PRIVPROTCOL":
                    IL_SNMP_TRAP_PRIVPROTCOL = value;
                    break;
                case "IL_SNMP_TRAP_PRIVPASS":
                    IL_SNMP_TRAP_PRIVPASS = value;
                    break;

                //-------------------- IEEE1284 SETTINGS -------------------------------

                case "II_ACK_TIMING":
                    // The key "II_P&P_1284" contains '&', and the property name drops it.
                    II_Ack_Timing = value;
                    break;
                case "II_PROTOCOL":
                    II_Protocol = value;
                    break;
                case "II_P&P_1284":
                    II_PP_1284 = value;
                    break;
                case "II_STATUS5_BCC":
                    II_STATUS5_BCC = value;
                    break;

				//-------------------- WI-FI SETTINGS -------------------------------

				case "IW_WLANMODE":
                    // Wi-Fi values are stored as received. Note that IW_WEPKEYINDEX is stored in
                    // the property IW_WebKeyIndex.
                    IW_Wlanmode = value;
                    break;
                case "IW_CHANNEL":
                    IW_Channel = value;
                    break;
                case "IW_ESSID":
                    IW_ESSID = value;
                    break;
                case "IW_HIDEESSID":
                    IW_HIDEESSID = value;
                    break;
                case "IW_FTPJOBTIMEOUT":
                    IW_FTPJOBTIMEOUT = value;
                    break;
                case "IW_LPDDISCTIMEOUT":
                    IW_LPDDISCTIMEOUT = value;
                    break;
                case "IW_EAP_ANON":
                    IW_EAP_ANON = value;
                    break;
                case "IW_EAP_VERIFY":
                    IW_EAP_VERIFY = value;
                    break;
                case "IW_WLANNETWORKSECINF":
                    IW_WlanNetworkSecInf = value;
                    break;
                case "IW_WEPKEY1":
                    IW_WepKey1 = value;
                    break;
                case "IW_WEPKEY2":
                    IW_WepKey2 = value;
                    break;
                case "IW_WEPKEY3":
                    IW_WepKey3 = value;
                    break;
                case "IW_WEPKEY4":
                    IW_WepKey4 = value;
                    break;
                case "IW_WEPAUTH":
                    IW_WepAuth = value;
                    break;
                case "IW_WEPKEYINDEX":
                    IW_WebKeyIndex = value;
                    break;
                case "IW_WPAAUTH":
                    IW_WpaAuth = value;
                    break;
                case "IW_WPAPSKMODE":
                    IW_WpaPskMode = value;
                    break;
                case "IW_PSK":
                    IW_PSK = value;
                    break;
                case "IW_EAP_USERNAME":
                    IW_Eap_Username = value;
                    break;
                case "IW_EAP_PASSWORD":
                    IW_Eap_Password = value;
                    break;
                case "IW_EAP_PRIVATEKEY":
                    IW_Eap_PrivateKey = value;
                    break;
                case "IW_EAPMODE":
                    IW_EAPMODE = value;
                    break;
                case "IW_INNER_FAST":
                    IW_INNER_FAST = value;
                    break;
                case "IW_INNER_PEAP":
                    IW_INNER_PEAP = value;
                    break;
                case "IW_INNER_TTLS":
                    IW_INNER_TTLS = value;
                    break;
                case "IW_EAP_AUTO_PAC":
                    IW_EAP_AUTO_PAC = value;
                    break;
                case "IW_FWversion":
                    IW_FWversion = value;
                    break;

                //-------------------- USB SETTINGS -------------------------------

                case "IU_PROTOCOL":
                    // The USB group holds only a protocol value and a status setting, both stored
                    // raw.
                    IU_Protocol = value;
                    break;
                case "IU_STATUS5_BCC":
                    IU_Status5BCC = value;
                    break;

                //-------------------- MEMO SWITCH -------------------------------

                case "CB_PRTCLN":
                    // Counter and interval values for this group are kept as strings; nothing here
                    // parses them as numbers.
                    CB_PRTCLN= value;
                    break;
                case "CB_PRTCLN_ITV_COUNT":
                    CB_PRTCLN_ITV_COUNT= value;
                    break;
                case "CB_PRTCLN_COUNT":
                    CB_PRTCLN_COUNT= value;
                    break;
                case "CB_HDCHG":
                    CB_HDCHG = value;
                    break;
                case "CB_HDCHG_ITV_COUNT":
                    CB_HDCHG_ITV_COUNT = value;
                    break;
                case "CB_HDCHG_COUNT":
                    CB_HDCHG_COUNT = value;
                    break;
                case "CB_CUTUNT":
                    CB_CUTUNT = value;
                    break;
                case "CB_CUTUNT_COUNT":
                    CB_CUTUNT_COUNT = value;
                    break;
                case "CB_CUTUNT_ITV_COUNT":
                    CB_CUTUNT_ITV_COUNT = value;
                    break;
                case "CB_ROLLER":
                    CB_ROLLER = value;
                    break;
                case "CB_ROLLER_ITV_COUNT":
                    CB_ROLLER_ITV_COUNT = value;
                    break;
                case "CB_ROLLER_COUNT":
                    CB_ROLLER_COUNT = value;
                    break;

				//-------------------- RFID SETTINGS -------------------------------

				case "IF_RFID_LIFE_COUNT_SUCCESS":
                    // The RFID counters are kept as received text, so the success, failure and
                    // total values are not checked against each other.
                    IF_RFID_LIFE_COUNT_SUCCESS = value;
                    break;
                case "IF_RFID_LIFE_COUNT_FAILURE":
                    IF_RFID_LIFE_COUNT_FAILURE = value;
                    break;
                case "IF_RFID_LIFE_COUNT_TOTAL":
                    IF_RFID_LIFE_COUNT_TOTAL = value;
                    break;
                case "IF_RFID_COUNT_SUCCESS":
                    IF_RFID_COUNT_SUCCESS = value;
                    break;
                case "IF_RFID_COUNT_FAILURE":
                    IF_RFID_COUNT_FAILURE = value;
                    break;
                case "IF_RFID_COUNT_TOTAL":
                    IF_RFID_COUNT_TOTAL = value;
                    break;
				case "IF_CLEAR_RFID_COUNT":
					 IF_CLEAR_RFID_COUNT = value;
                    break;
				case "IF_READER_MODEL":
					 IF_READER_MODEL = value;
                    break;
				case "IF_READER_VERSION":
					 IF_READER_VERSION = value;
                    break;
				case "IF_RFID_PITCH":
					 IF_RFID_PITCH = value;
                    break;
				case "IF_RFID_LABEL_DATA":
					 IF_RFID_LABEL_DATA = value;
                    break;
				case "IF_MAX_RETRY_LABEL":
					 IF_MAX_RETRY_LABEL = value;
                    break;
				case "IF_MAX_RETRY_COUNT":
					 IF_MAX_RETRY_COUNT = value;
                    break;
				case "IF_RFID_VERIFY":
					 IF_RFID_VERIFY = value;
                    break;
				case "IF_RFID_ERROR_SLASH":
					 IF_RFID_ERROR_SLASH = value;
                    break;
				case "IF_RFID_TAG_OFFSET":
					 IF_RFID_TAG_OFFSET = value;
                    break;
				// Case labels containing parentheses or '-' must match the reply key exactly. The
				// property names drop those characters, for example IF_ANTENNA_POWERWRITE.
				case "IF_ANTENNA_POWER(WRITE)":
					 IF_ANTENNA_POWERWRITE = value;
                    break;
				case "IF_ANTENNA_POWER(READ)":
					 IF_ANTENNA_POWERREAD = value;
                    break;
				case "IF_RFID_ERROR_OUTPUT":
					 IF_RFID_ERROR_OUTPUT = value;
                    break;
				case "IF_LENGTH_OF_PULSE":
					 IF_LENGTH_OF_PULSE = value;
                    break;
				case "IF_MCS_SERIALIZE":
					 IF_MCS_SERIALIZE = value;
                    break;
				case "IF_TAG_CHIP_MAKER":
					 IF_TAG_CHIP_MAKER = value;
                    break;
				// The key "IF_PRE-ENCODED_TAG" maps to IF_PREENCODED_TAG.
				case "IF_PRE-ENCODED_TAG":
					 IF_PREENCODED_TAG = value;
                    break;
				case "IF_MCS_PREFIX_DIGIT":
					 IF_MCS_PREFIX_DIGIT = value;
                    break;
				case "IF_ASSIGN_PREFIX":
					 IF_ASSIGN_PREFIX = value;
                    break;
				case "IF_INPUT_PREFIX":
					 IF_INPUT_PREFIX = value;
                    break;
				case "IF_LOG_RFID_DATA":
					 IF_LOG_RFID_DATA = value;
                    break;
				case "IF_DATA_TO_RECORD":
					 IF_DATA_TO_RECORD = value;
                    break;

				//-------------------- I/O SETTINGS -------------------------------

				case "IE_EXTSIG":
					 // The I/O signal settings are all plain string assignments.
					 IE_EXTSIG = value;
                    break;
				case "IE_EXTMODE":
					 IE_EXTMODE = value;
                    break;
				case "IE_EXTRETRY":
					 IE_EXTRETRY = value;
                    break;
				case "IE_EXTPRTSTAT":
					 IE_EXTPRTSTAT = value;
                    break;
				case "IE_EXTREISUU":
					 IE_EXTREISUU = value;
                    break;
				case "IE_EXTPAPEREND":
					 IE_EXTPAPEREND = value;
                    break;
				case "IE_EXTRBNEND":
					 IE_EXTRBNEND = value;
                    break;
				case "IE_EXTMCNERR":
					 IE_EXTMCNERR = value;
                    break;
				case "IE_EXTPRNCOMP":
					 IE_EXTPRNCOMP = value;
                    break;
				case "IE_EXTOFFLINE":
					 IE_EXTOFFLINE = value;
                    break;
				case "IE_EXTRBNNEAR":
					 IE_EXTRBNNEAR = value;
                    break;
				case "IE_EXTRDISPCOMP":
					 IE_EXTRDISPCOMP = value;
                    break;
				case "IE_EXT_9PIN":
					 IE_EXT_9PIN = value;
                    break;

				//-------------------- SBPL COMMANDS -------------------------------

				case "SB_STDCODE":
					 // The SB-prefixed command codes are stored raw. SB_ZEROSLASH, SB_KANJI and
					 // SB_PROPORTIONAL are handled earlier in the switch with decoding.
					 SB_STDCODE = value;
                    break;
				case "SB_SHOTAI":
					 SB_SHOTAI = value;
                    break;
				case "SB_CMDERR":
					 SB_CMDERR = value;
                    break;
				case "SB_STXCODE":
					 SB_STXCODE = value;
                    break;
				case "SB_ETXCODE":
					 SB_ETXCODE = value;
                    break;
				case "SB_ESCCODE":
					 SB_ESCCODE = value;
                    break;
				case "SB_ENQCODE":
					 SB_ENQCODE = value;
                    break;
				case "SB_CANCODE":
					 SB_CANCODE = value;
                    break;
				case "SB_NULLCODE":
					 SB_NULLCODE = value;
                    break;
				case "SB_OFFLINECODE":
					 SB_OFFLINECODE = value;
                    break;
				case "SB_EUROCODE":
					 SB_EUROCODE = value;
                    break;
                case "SB_CODE_PAGE":
                    SB_CODE_PAGE = value;
                    break;
				// The reply key "SB_KNJ_MODE" is stored in the property SB_KANJI_MODE.
				case "SB_KNJ_MODE":
					 SB_KANJI_MODE = value;
                    break;

				//-------------------- SZPL COMMANDS -------------------------------
				
				case "SZ_PITCH_OFFSET":
					// The SZ-prefixed settings are stored raw.
					SZ_PITCH_OFFSET = value;
                    break;
				case "SZ_SHIFT_OFFSET":
					 SZ_SHIFT_OFFSET = value;
                    break;
				case "SZ_PROTOCOL":
					 SZ_PROTOCOL = value;
                    break;
				case "SZ_CMD_HEAD":
					 SZ_CMD_HEAD = value;
                    break;
				case "SZ_CTR_HEAD":
					 SZ_CTR_HEAD = value;
                    break;
				case "SZ_DELIMITER":
					 SZ_DELIMITER = value;
                    break;
				case "SZ_DATE_FORM":
					 SZ_DATE_FORM = value;
                    break;

				//-------------------- SIPL COMMANDS -------------------------------
                   
				case "SI_ZEROSLASH":
					 // The SI group has two raw values.
					 SI_ZEROSLASH = value;
                    break;
				case "SI_EUROCODE":
					 SI_EUROCODE = value;
                    break;

				//-------------------- SDPL COMMANDS -------------------------------

				case "SD_CONTROL_CODE":
					 // The SD group holds control-code values, stored raw.
					 SD_CONTROL_CODE = value;
                    break;
				case "SD_SOHCODE":
					 SD_SOHCODE = value;
                    break;
				case "SD_STXCODE":
					 SD_STXCODE = value;
                    break;
				case "SD_CRCODE":
					 SD_CRCODE = value;
                    break;
				case "SD_CNTCODE":
					 SD_CNTCODE = value;
                    break;
	   
				//-------------------- STCL COMMANDS -------------------------------

				case "ST_CONTROL_CODE":
					 // The ST group is the last in the switch. Any key not listed above falls out
					 // of the switch without effect.
					 ST_CONTROL_CODE = value;
                    break;
				case "ST_CMD_HEAD1":
					 ST_CMD_HEAD1 = value;
                    break;
				case "ST_CMD_HEAD2":
					 ST_CMD_HEAD2 = value;
                    break;
				case "ST_CMD_HEAD3":
					 ST_CMD_HEAD3 = value;
                    break;
				case "ST_EUROCODE":
					 ST_EUROCODE = value;
                    break;
				case "ST_ZEROSLASH":
					 ST_ZEROSLASH = value;
                    break;
            }
            // Runs after every key, even unmatched ones, so PrintResolution always reflects the
            // model string and never a reply value. With the empty default model it becomes
            // "203dpi 8 dots/mm".
            PrintResolution = getPrintRes(model);
            // Recomputed on every call alongside the resolution, so it stays in step with
            // PrintResolution.
            HeadDotDensity = getDensity(model);
            // Reset to "0" after every key, so any value a reply line might supply for the gap is
            // overwritten.
            LabelGap = "0";
        }

        /// <summary>
        /// Splits the decoded reply into lines on the given delimiter and turns each line
        /// containing ':' into a key and value for setPrinterSettings. Lines without ':' are
        /// skipped.
        /// </summary>
        private void getKeyValue(string val, char delimeter)
        {
            // Declared outside the loop on purpose: the group prefix found on a line with a
            // comma-separated key carries over to later lines whose keys have no comma. For
            // example, after "1,IL,PROTOCOL:1" a following "LPD:0" is dispatched as IL_LPD. A
            // comma key with no known group resets the prefix to "".
            string sIdentifier = "";
            // String.Split never returns null and always yields at least one element, so the
            // checks below only guard against an empty reply.
            string[] entries = val.Split(delimeter);
            
			
            if (entries != null && entries.Length > 0)
            {
                foreach (string settings in entries)
                {
                    // Each line has its own try, so one line that throws is skipped while the
                    // remaining lines are still applied.
                    try
                    {
                        if (settings.Contains(":"))
                        {
                            String key = "", value = "";
                            // Every ':' splits the line. A line that passed the Contains check
                            // always yields at least two pieces, so sTemp[1] exists.
                            string[] sTemp = settings.Split(new char[] { ':' });

                            if (sTemp != null && sTemp.Length > 0)
                            {
                                // The first piece is the key. It may be a comma-separated header
                                // such as "1,SB,KANJI".
                                key = sTemp[0];

                                // For a comma key, the group comes from getIdentifier and the key
                                // itself is the last comma piece. For example, "1,SB,KANJI" gives
                                // identifier "SB" and key "KANJI".
                                if (key.Contains(","))
                                {
                                    // getIdentifier needs the group code surrounded by commas. In
                                    // "SB,KANJI" the code has no leading comma, so it returns ""
                                    // and clears the carried prefix.
                                    sIdentifier = getIdentifier(key);
                                    string[] sKey = key.Split(new char[] { ',' });
                                    if (sKey != null && sKey.Length > 0)
                                    {
                                        // Only the text after the final comma is kept, so any
                                        // earlier fields in the header are dropped.
                                        key = sKey[sKey.Length - 1];
                                    }
                                }
                                // Whenever a prefix is active, whether from this line or carried
                                // over, it is joined with '_'. For example, "SB" and "KANJI"
                                // become "SB_KANJI", the form the switch expects.
                                if (!sIdentifier.Equals(""))
                                {
                                    key = sIdentifier + "_" + key;
                                }
                                // With more than two pieces the value itself contained ':' and is
                                // rebuilt by rejoining pieces 1..n with ':'. For example,
                                // "T:12:30:00" gives value "12:30:00".
                                if (sTemp.Length > 2)
                                {
                                    for (int i = 1; i < sTemp.Length; i++)
                                    {
                                        // An empty accumulated value takes the next piece without
                                        // a separator, so leading empty pieces vanish. For
                                        // example, "K::x" splits into "K", "", "x": the first step
                                        // stores "", the next stores "x", and the result is "x"
                                        // rather than ":x".
                                        if (string.IsNullOrEmpty(value))
                                        {
                                            value = sTemp[i];
                                        }
                                        else
                                        {
                                            value = value + ":" + sTemp[i];
                                        }
                                    }
                                }
                                else
                                {
                                    // The plain single-colon case. An empty value after the colon
                                    // is passed on as "".
                                    value = sTemp[1];
                                }

                                // The key is still case-sensitive here; no trimming or
                                // upper-casing happens before the switch.
                                setPrinterSettings(key, value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Process the "PB" commands results from printer for CL4NX printer
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public void ProcessPB_CY(string[] input)
        {
            // Fewer than three elements return at once, leaving every setting as it was.
            if (input.Length < 3)
            {
                return;
            }

			/* To avoid unhandled exception error, introduction of try-catch method */
			try
			{

            // Unlike constructData, this path neither calls init nor clears previous values. Keys
            // missing from this reply keep whatever an earlier parse stored.
            int stx = getSTX(input);
            int etx = getETX(input);

            StringBuilder sb = new StringBuilder();

            // Starts at stx+1, so the element at the stx position is not decoded. Each element is
            // converted by Conversion.HexToInt and cast to a char.
            for (int i = stx+1; i < etx; ++i)
            {
            	sb.Append(((char) Conversion.HexToInt(input[i])));
            }
            // NULs become '.' as in constructData. CR and LF are kept here and dealt with by the
            // patterns and the Replace calls below.
            sb = sb.Replace('\0', '.');
            
            String regexValue;
            String value;
            string sIdentifier = "";

            // Matches a comma, a two-character word code, a comma, a run of digits, a comma, then
            // everything up to the next comma. A value containing a comma is therefore cut at that
            // comma.
            String regex1 = ",(\\w{2}),(\\d+),([^,]*)";
            // The key is a run with no comma, colon, CR or LF, followed by ':'. The value runs to
            // the end of the line because '.' does not match '\n', but it can keep a trailing
            // '\r'. The greedy value keeps later colons, so "T:1:2" gives key "T" and value "1:2".
            String regex2 = "([^,:\\r\\n]+):(.*)";
            
			// Matches do not overlap. The comma that ends one group is not consumed, so it can
			// open the next ",XX,n," header.
			MatchCollection matches1 = Regex.Matches(sb.ToString(), regex1);

            foreach (Match match in matches1)
            {
                if (match.Success && match.Groups.Count > 3)
                {
                    // Unlike getKeyValue, every key in this block gets the two-character code as
                    // its prefix. There is no carry-over between blocks and no check against
                    // getIdentifier's list.
                    sIdentifier = match.Groups[1].Value;

                    // A digit run beyond the Int32 range makes Convert.ToInt32 throw
                    // OverflowException. The outer catch absorbs it, stopping the rest of the
                    // parse but keeping settings already applied.
                    int instanceCount = Convert.ToInt32(match.Groups[2].Value);
                    // This text can hold several key:value lines. For example,
                    // ",IL,2,PROTOCOL:1\r\nLPD:0" yields "PROTOCOL:1\r\nLPD:0", which is
                    // dispatched as IL_PROTOCOL "1" and IL_LPD "0".
                    var matchingStr = match.Groups[3].Value;
                    
                    MatchCollection matches2 = Regex.Matches(matchingStr, regex2);

                    foreach (Match subMatch in matches2)
                    {
                        if (subMatch.Success && subMatch.Groups.Count > 2)
                        {
                            // Stripping CR and LF removes the '\r' that the value pattern can
                            // capture before a line break.
                            regexValue = subMatch.Groups[1].Value.Replace("\r","").Replace("\n","");
                            value = subMatch.Groups[2].Value.Replace("\r", "").Replace("\n", "");

                            // The key is built exactly as in getKeyValue, "XX_NAME", so both paths
                            // reach the same switch cases.
                            var key1 = sIdentifier + "_" + regexValue;
                            // Each call also recomputes resolution and density from the model and
                            // resets LabelGap, as with the other parse path.
                            setPrinterSettings(key1, value);
                        }
                    }
                }
            }
			}
			catch
			{
			}
        }

        /// <summary>
        /// Finds which known group code appears inside a comma-separated key. It returns "" when
        /// none does, and getKeyValue treats that as "no prefix".
        /// </summary>
        private string getIdentifier(string key)
        {
            // Only these fourteen two-letter codes are recognised. A header carrying any other
            // code yields "" and its key goes to the switch without a prefix.
            string[] identifierList = new string[] { "CB", "II", "IR", "IL", "IU", "IW", "IB", "IE", "IF", "SB", "SZ", "SI", "SD", "ST" };
            string identifierVal = "";
            foreach (string sIdentifier in identifierList)
            {
                // The code must appear with a comma on each side, anywhere in the key. For
                // example, "1,IW,ESSID" contains ",IW," and yields "IW". The list is scanned in
                // order and the first hit wins, which matters only if a key holds two codes.
                if (key.Contains("," + sIdentifier + "," ))
                {
                    identifierVal = sIdentifier;
                    break;
                }
            }
            // Either one of the listed codes or "". Callers compare against "" to decide whether
            // to prefix the key.
            return identifierVal;
        }
    }
}
