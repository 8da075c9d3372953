/*
 * Turns the settings a label printer reports into dialog display text, and holds the allowed-range
 * strings shown beside them. The reply is split into two-character tokens, and fields are read at
 * fixed offsets after the "02" token that getSTX finds. Each coded field is looked up in a code
 * table filled by base_init. Size fields are divided by densityFactor, which getHeadDotDensity or
 * setPGDensity sets. The range texts depend on densityFactor and on LabelHeight, so a subclass
 * decodes density and sizes before it builds the ranges. Model subclasses adjust the tables after
 * base_init, then decode with these get methods.
 */
using System;
using System.Collections.Generic;

namespace obviBex
{
    public class ConfigDict
    {
        /// <summary>
        /// Code tables, each mapping a two-character hex token to its display text. They stay null
        /// until base_init runs, so a get method called earlier hits a null table. Its exception is
        /// caught and it returns "".
        /// </summary>
        protected Dictionary<string, string> printMethodDict = null;
        protected Dictionary<string, string> headDotDensityDict = null;
        protected Dictionary<string, string> printSpeedDict = null;
        protected Dictionary<string, string> printingModeDict = null;
        protected Dictionary<string, string> cutterMotionDict = null;
        protected Dictionary<string, string> dispenserMotionDict = null;
        protected Dictionary<string, string> linerLessDict = null;
        protected Dictionary<string, string> printDarknessDict = null;
        protected Dictionary<string, string> printDarknessLvlDict = null;
        protected Dictionary<string, string> sensorTypeDict = null;
        protected Dictionary<string, string> zeroSlashDict = null;
        protected Dictionary<string, string> kanjiCodeDict = null;
        protected Dictionary<string, string> initialFeedDict = null;
        protected Dictionary<string, string> propitionalPitchDict = null;
        protected Dictionary<string, string> labelHeightDict = null;
        protected Dictionary<string, string> labelWidthDict = null;
        protected Dictionary<string, string> verticalStartDict = null;
        protected Dictionary<string, string> horizontalStartDict = null;
        protected Dictionary<string, string> pitchOffsetDict = null;
        protected Dictionary<string, string> tearOffsetDict = null;
        protected Dictionary<string, string> cutterOffsetDict = null;
        protected Dictionary<string, string> dispenserOffsetDict = null;
        protected Dictionary<string, string> labelGapDict = null;
        protected Dictionary<string, string> gapSizeDict = null;
        protected Dictionary<string, string> buzzerSoundDict = null;
        protected Dictionary<string, string> printMovementDict = null;
        protected Dictionary<string, string> labelSpecDict = null;
        protected Dictionary<string, string> controlCodeDict = null;
        protected Dictionary<string, string> backFeedDict = null;
        protected Dictionary<string, string> interfacePriorityDict = null;

        /// <summary>
        /// The dots-per-mm number read from the start of the head density text: 8, 12 or 24.
        /// </summary>
        protected double density;
        /// <summary>
        /// The divisor that turns dot counts into the shown units. getHeadDotDensity sets it to
        /// density / 2, and setPGDensity then overwrites it with 8, 12 or 24.
        /// </summary>
        protected double densityFactor;
        /// <summary>
        /// The last argument each range method got, or the LabelHeight value the offset range
        /// methods copied. These fields persist between calls.
        /// </summary>
        protected double verticalOffsetRange;
        protected double horizontalOffsetRange;
        protected double pitchOffsetRange;
        protected double tearOffsetRange;
        protected double cutterOffsetRange;
        protected double dispenserOffsetRange;
        protected double labelGapRange;
        protected double gapSizeRange;

        /// <summary>
        /// Must run before any get method. It replaces every table with a new one holding the
        /// common two-digit codes (base_codes), so anything a subclass added earlier is lost.
        /// </summary>
        public void base_init()
        {
            printMethodDict = new Dictionary<string, string>();
            headDotDensityDict = new Dictionary<string, string>();
            printSpeedDict = new Dictionary<string, string>();
            printingModeDict = new Dictionary<string, string>();
            cutterMotionDict = new Dictionary<string, string>();
            dispenserMotionDict = new Dictionary<string, string>();
            linerLessDict = new Dictionary<string, string>();
            printDarknessDict = new Dictionary<string, string>();
            printDarknessLvlDict = new Dictionary<string, string>();
            sensorTypeDict = new Dictionary<string, string>();
            zeroSlashDict = new Dictionary<string, string>();
            kanjiCodeDict = new Dictionary<string, string>();
            initialFeedDict = new Dictionary<string, string>();
            propitionalPitchDict = new Dictionary<string, string>();
            labelHeightDict = new Dictionary<string, string>();
            labelWidthDict = new Dictionary<string, string>();
            verticalStartDict = new Dictionary<string, string>();
            horizontalStartDict = new Dictionary<string, string>();
            pitchOffsetDict = new Dictionary<string, string>();
            tearOffsetDict = new Dictionary<string, string>();
            cutterOffsetDict = new Dictionary<string, string>();
            dispenserOffsetDict = new Dictionary<string, string>();
            labelGapDict = new Dictionary<string, string>();
            gapSizeDict = new Dictionary<string, string>();
            buzzerSoundDict = new Dictionary<string, string>();
            printMovementDict = new Dictionary<string, string>();
            labelSpecDict = new Dictionary<string, string>();
            controlCodeDict = new Dictionary<string, string>();
            backFeedDict = new Dictionary<string, string>();
            interfacePriorityDict = new Dictionary<string, string>();
            // The tables must exist before base_codes adds to them, because Add on a null table
            // would throw.
            base_codes();
        }

        /// <summary>
        /// The codes common to the models: exactly the keys the subclasses remove or extend
        /// (CL4NXConfigDict.init removes them to use one-digit codes; S84 and S84ex add to or
        /// replace some tables in post_init).
        /// </summary>
        private void base_codes()
        {
            printMethodDict.Add("00", "Thermal transfer");
            printMethodDict.Add("01", "Direct thermal");
            headDotDensityDict.Add("00", "8 dots/mm (203 dpi)");
            headDotDensityDict.Add("01", "12 dots/mm (305 dpi)");
            headDotDensityDict.Add("02", "24 dots/mm (609 dpi)");
            printSpeedDict.Add("00", "2(inch/sec) 50(mm/sec)");
            printSpeedDict.Add("01", "2.5(inch/sec) 63(mm/sec)");
            printSpeedDict.Add("02", "3(inch/sec) 75(mm/sec)");
            printSpeedDict.Add("03", "3.5(inch/sec) 88(mm/sec)");
            printSpeedDict.Add("04", "4(inch/sec) 100(mm/sec)");
            printSpeedDict.Add("05", "4.5(inch/sec) 113(mm/sec)");
            printSpeedDict.Add("06", "5(inch/sec) 125(mm/sec)");
            // Keys are hex, so "0A" (ten) comes before "10" (sixteen). The table has gaps, and any
            // code not listed decodes to "".
            printSpeedDict.Add("0A", "7(inch/sec) 175(mm/sec)");
            printSpeedDict.Add("10", "10(inch/sec) 250(mm/sec)");
            printingModeDict.Add("00", "Continuous");
            printingModeDict.Add("01", "Tear off");
            printingModeDict.Add("02", "Cutter");
            printingModeDict.Add("03", "Dispenser");
            printingModeDict.Add("04", "Linerless");
            cutterMotionDict.Add("00", "Motion 1 (Thermal head position)");
            cutterMotionDict.Add("01", "Motion 2 (Cutter position)");
            cutterMotionDict.Add("02", "Motion 3 (No backfeed)");
            dispenserMotionDict.Add("00", "Motion 1 (Thermal head position)");
            dispenserMotionDict.Add("01", "Motion 2 (Dispenser position)");
            linerLessDict.Add("00", "Motion 1 (Thermal head position)");
            linerLessDict.Add("01", "Motion 2 (Dispenser position)");
            printDarknessDict.Add("41", "A");
            printDarknessDict.Add("42", "B");
            printDarknessDict.Add("43", "C");
            // i.ToString("X2") pads to two hex digits, so the keys are "01" to "05".
            for (int i = 1; i <= 5; i++)
            {
                printDarknessLvlDict.Add(i.ToString("X2"), "Level " + i);
            }
            sensorTypeDict.Add("00", "Reflective sensor");
            sensorTypeDict.Add("01", "Transmissive sensor");
            sensorTypeDict.Add("02", "Ignore sensor");
            zeroSlashDict.Add("00", "Disabled");
            zeroSlashDict.Add("01", "Enabled");
            kanjiCodeDict.Add("00", "JIS code");
            kanjiCodeDict.Add("01", "Shift JIS code");
            labelSpecDict.Add("00", "Label (gap)");
            labelSpecDict.Add("01", "Label (I-mark)");
            initialFeedDict.Add("00", "Disabled");
            initialFeedDict.Add("01", "Enabled");
            propitionalPitchDict.Add("00", "Fixed pitch");
            propitionalPitchDict.Add("01", "Proportional pitch");
            buzzerSoundDict.Add("00", "None");
            buzzerSoundDict.Add("01", "On");
        }

        /// <summary>
        /// base_init plus the codes the PG layout decoders (CW4, GY, HR2) use beyond base_codes.
        /// Their speed codes run from "00" to lastSpeedCode: code n is 2 + n/2 inch/sec, as in the
        /// S84 tables ("04" is 4(inch/sec) 100(mm/sec)).
        /// </summary>
        protected void initPGCodes(int lastSpeedCode)
        {
            base_init();
            // Cleared first because base_codes already put "00", "01" and others here, and Add
            // throws on a key that already exists.
            printSpeedDict.Clear();
            for (int n = 0; n <= lastSpeedCode; n++)
            {
                // n / 2.0 keeps the half steps: n = 10 gives ips 7, key "0A" and "7(inch/sec)
                // 175(mm/sec)". Math.Round rounds halves to even, so n = 3 gives 87.5, shown as
                // 88.
                double ips = 2 + n / 2.0;
                printSpeedDict.Add(n.ToString("X2"), ips + "(inch/sec) " + Math.Round(ips * 25) + "(mm/sec)");
            }
            // base_codes stops at "01", so this Add cannot collide. A second initPGCodes call is
            // fine only because it calls base_init again first.
            dispenserMotionDict.Add("02", "Motion 3 (No backfeed)");
            printDarknessDict.Add("44", "D");
            printDarknessDict.Add("45", "E");
            printDarknessDict.Add("46", "F");
            // base_codes' "01" means "On" here, so the table is rebuilt rather than extended.
            buzzerSoundDict.Clear();
            buzzerSoundDict.Add("00", "None");
            buzzerSoundDict.Add("01", "Low");
            buzzerSoundDict.Add("02", "Medium");
            buzzerSoundDict.Add("03", "High");
            printMovementDict.Add("00", "Motion 1 (Thermal head position)");
            printMovementDict.Add("01", "Motion 2 (Dispenser position)");
            printMovementDict.Add("02", "Motion 3 (No backfeed)");
        }

        /// <summary>
        /// Decodes the fields the PG layouts (CW4, GY, HR2) share, at fixed positions after the
        /// "02" token: print method (1), head density (2), speed (3), printing mode (4), dispensing
        /// motion (6), the buzzer (30), and from the darkness token on (darkness): darkness, its
        /// level, sensor, zero slash, kanji code, then proportional pitch at darkness + 7 and the
        /// four sizes of two bytes each from darkness + 8. Then sets the ranges (setPGRanges).
        /// Returns the position of the "02" token. A short array throws IndexOutOfRangeException.
        /// </summary>
        protected int readPGLayout(string[] input, int darkness)
        {
            // If no "02" token is present, count is -1 and every offset shifts to read one token
            // earlier.
            int count = getSTX(input);
            PrintMethod = getPrintMethod(input[count + 1]);
            setPGDensity(input[count + 2]);
            // Copies the text that setPGDensity just decoded, so it is "" for an unknown density
            // code.
            PrintResolution = HeadDotDensity;
            PrintSpeed = getPrintSpeed(input[count + 3]);
            PrintingMode = getPrintingMode(input[count + 4]);
            DispensingMotion = getDispensingMotion(input[count + 6]);
            // darkness is an offset from the "02" token, not an absolute index. The tokens at d +
            // 5 and d + 6 are not read.
            int d = count + darkness;
            PrintDarkness = getPrintDarkness(input[d]);
            // Uses a direct lookup instead of getPrintDarknessLvl, so a known level code gives its
            // "Level n" text and anything else gives "" without logging.
            PrintDarknessLvl = printDarknessLvlDict.ContainsKey(input[d + 1]) ? printDarknessLvlDict[input[d + 1]] : "";
            SensorType = getSensorType(input[d + 2]);
            ZeroSlash = getZeroSlash(input[d + 3]);
            KanjiCode = getKanjiCode(input[d + 4]);
            ProportionPitch = getProportionalPitch(input[d + 7]);
            // Each size is two tokens joined as one hex string and divided by the densityFactor
            // just set by setPGDensity, so density must be decoded before these lines.
            LabelHeight = getPGSize(input[d + 8] + input[d + 9]);
            LabelWidth = getPGSize(input[d + 10] + input[d + 11]);
            VerticalStart = getPGSize(input[d + 12] + input[d + 13]);
            HorizontalStart = getPGSize(input[d + 14] + input[d + 15]);
            // The buzzer sits at a fixed position after "02", independent of darkness.
            BuzzerSound = getBuzzerSound(input[count + 30]);
            setPGRanges();
            return count;
        }

        /// <summary>
        /// Sets densityFactor (dots per mm) from the head density code of the PG layout.
        /// </summary>
        protected void setPGDensity(string code)
        {
            // getHeadDotDensity also sets densityFactor to density / 2. The assignments below must
            // come after it so that they win.
            HeadDotDensity = getHeadDotDensity(code);
            // An unknown code falls through to 8, while HeadDotDensity becomes "".
            if ("01".Equals(code)) densityFactor = 12;
            else if ("02".Equals(code)) densityFactor = 24;
            else densityFactor = 8;
        }

        /// <summary>
        /// A dot count sent as hex, in the units the dialogs show (dots / densityFactor). A bad
        /// token gives "".
        /// </summary>
        protected string getPGSize(string hex)
        {
            try
            {
                // With densityFactor 8, a value of 800 dots gives "100". If the conversion throws,
                // the caller gets "" and not a number.
                return (DataConversion.Conversion.HexToInt(hex) / densityFactor).ToString();
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception : getPGSize : " + e);
            }
            return "";
        }

        /// <summary>
        /// The allowed-value texts for the PG layout decoders, with the S84 limits: height 20000,
        /// 18000 or 9600 dots and width 832, 1248 or 2496 dots for 8, 12 or 24 dots/mm, and 99 mm
        /// for the start offsets. LabelHeight must be set first.
        /// </summary>
        protected void setPGRanges()
        {
            // Limits in dots for 8, 12 or any other factor. The range getters divide them by
            // densityFactor: 20000 / 8 gives a height range of "2500".
            double height = densityFactor == 8 ? 20000 : (densityFactor == 12 ? 18000 : 9600);
            double width = densityFactor == 8 ? 832 : (densityFactor == 12 ? 1248 : 2496);
            LabelHeight_Range = getLabelHeight_Range(height);
            LabelWidth_Range = getLabelWidth_Range(width);
            // 99 * 8 = 792, and getVerticalOffset_Range turns that into floor(792 / 8) - 1 = 98,
            // giving "0 ~ 98".
            VerticalOffset_Range = getVerticalOffset_Range(99 * densityFactor);
            HorizontalOffset_Range = getHorizontalOffset_Range(99 * densityFactor);
            // The -1 is ignored. These four ranges are computed from LabelHeight and
            // densityFactor.
            PitchOffset_Range = getPitchOffset_Range(-1);
            TearOffset_Range = getTearOffset_Range(-1);
            CutterOffset_Range = getCutterOffset_Range(-1);
            DispenserOffset_Range = getDispenserOffset_Range(-1);
            // With factor 8 this is 64, so the gap range becomes floor(64 / 8) - 1 = 7, giving "0
            // ~ 7".
            GapSize_range = getGapSize_range(8 * densityFactor);
        }

        // Public views of the code tables (code -> display text). The PG command classes look a
        // display text up in them to get back the code they send.
        public Dictionary<string, string> PrintMethodDict { get { return printMethodDict; } }
        public Dictionary<string, string> PrintSpeedDict { get { return printSpeedDict; } }
        public Dictionary<string, string> PrintingModeDict { get { return printingModeDict; } }
        public Dictionary<string, string> CutterMotionDict { get { return cutterMotionDict; } }
        public Dictionary<string, string> DispensingMotionDict { get { return dispenserMotionDict; } }
        public Dictionary<string, string> LinerLessDict { get { return linerLessDict; } }
        public Dictionary<string, string> PrintDarknessDict { get { return printDarknessDict; } }
        public Dictionary<string, string> PrintDarknessLvldict { get { return printDarknessLvlDict; } }
        public Dictionary<string, string> SensorTypeDict { get { return sensorTypeDict; } }
        public Dictionary<string, string> ZeroSlashDict { get { return zeroSlashDict; } }
        public Dictionary<string, string> KanjiCodeDict { get { return kanjiCodeDict; } }
        public Dictionary<string, string> InitialFeedDict { get { return initialFeedDict; } }
        public Dictionary<string, string> ProportionPitchDict { get { return propitionalPitchDict; } }
        public Dictionary<string, string> BuzzerSoundDict { get { return buzzerSoundDict; } }
        public Dictionary<string, string> PrintMovementDict { get { return printMovementDict; } }
        public Dictionary<string, string> LabelSpecDict { get { return labelSpecDict; } }
        public Dictionary<string, string> ControlCodeDict { get { return controlCodeDict; } }
        public Dictionary<string, string> BackFeedDict { get { return backFeedDict; } }
        public Dictionary<string, string> InterfacePriorityDict { get { return interfacePriorityDict; } }

        // Settings shared by several models. They hold the value as the dialogs show it.
        public string PrintResolution { get; set; }
        public string LabelPitchOffset { get; set; }
        public string TearOffset { get; set; }
        public string CutterOffset { get; set; }
        public string DispenserOffset { get; set; }
        public string OptionStandBy { get; set; }
        public string PowerSaving { get; set; }
        public string InterfacePriority { get; set; }
        public string LabelSpec { get; set; }
        public string LanguageSetting { get; set; }

        /// <summary>
        /// The getter narrows the double field to float. The S84 helpers compare against this float
        /// value.
        /// </summary>
        public float DensityFactor
        {
            get { return (float)densityFactor; }
            set { densityFactor = value; }
        }

        /// <summary>
        /// Returns the index of the first token equal to "02", or -1 if there is none. A null token
        /// throws in Equals.
        /// </summary>
        protected int getSTX(string[] data)
        {
            int b = 0;
            foreach(string x in data)
            {
                if (x.Equals("02"))
                    return b;
                b += 1;
            }
            return -1;
        }

        public string PrintMethod { get; set; }
        /// <summary>
        /// Each table getter follows one pattern: an unknown code (KeyNotFoundException) or a null
        /// code (ArgumentNullException) is caught, logged to the console and returned as "".
        /// </summary>
        public string getPrintMethod(string data)
        {
            try
            {
                return printMethodDict[data];
            }
            catch (Exception e)
            {
                if(data != null)
                    Console.WriteLine("getPrintMethod : " + data);
                Console.WriteLine("Exception : getPrintMethod : "  + e);
            }
            return "";
        }
        public string HeadDotDensity { get; set; }
        public string getHeadDotDensity(string data)
        {
            try
            {
                string value = headDotDensityDict[data];
                // Reads the first two characters of the text as a number: "8 dots/mm…" gives "8 "
                // and parses as 8, "24 dots/mm…" gives 24.
                this.density = Convert.ToDouble(value.Substring(0, 2));
                // The resulting factor is 4, 6 or 12 for the three densities. A code not in the
                // table skips this line and leaves density and densityFactor unchanged.
                densityFactor = this.density / 2;
                return value;
            }
            catch(Exception e)
            {
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception : getHeadDotDensity : " + e);
            }
            return "";
        }
        public string PrintSpeed { get; set; }
        public string getPrintSpeed(string data)
        {
            try
            {
                return printSpeedDict[data];
            }
            catch(Exception e)
            {
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception : getPrintSpeed : " + e);
            }
            return "";
        }
        public string PrintingMode { get; set; }
        public string getPrintingMode(string data)
        {
            try
            {
                return printingModeDict[data];
            }
            catch(Exception e)
            {
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception : getPrintingMode : " + e);
            }
            return "";
        }
        public string CutterMotion { get; set; }
        public string getCutterMotion(string data)
        {
            try
            {
                return cutterMotionDict[data];
            }
            catch(Exception e)
            {
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception : getCutterMotion : " + e);
            }
            return "";
        }
        public string DispensingMotion { get; set; }
        public string getDispensingMotion(string data)
        {
            try
            {
                return dispenserMotionDict[data];
            }
            catch(Exception e)
            {
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception getDispensingMotion : " + e);
            }
            return "";
        }
        public string Linerless { get; set; }
        public string getLinerless(string data)
        {
            try
            {
                return linerLessDict[data];
            }
            catch(Exception e)
            {
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception getLinerLess : " + e);
            }
            return "";
        }
        public string PrintDarkness { get; set; }
        public string getPrintDarkness(string data)
        {
            try
            {
                return printDarknessDict[data];
            }
            catch(Exception e)
            {
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception : getPrintDarkness : " + e);
            }
            return "";
        }
        public string PrintDarknessLvl { get; set; }

        public string getPrintDarknessLvl(string data)
        {
            try
            {
                // The result is not "" only when the darkness table maps this same code to
                // "Other". The code is then read as hex and returned in decimal, so "0A" gives
                // "10". A code that maps to any other text returns "" without logging.
                if(printDarknessDict[data].Equals("Other"))
                {
                    return (Convert.ToInt32(data, 16).ToString());
                }
            }
            catch(Exception e)
            {
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception : getPrintDarknessLvl : " + e);
            }
            return "";
        }
        public string SensorType { get; set; }
        public string getSensorType(string data)
        {
            try
            {
                return sensorTypeDict[data];
            }
            catch(Exception e)
            {
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception : getSensorType : " + e);
            }
            return "";
        }
        public string ZeroSlash { get; set; }
        public string getZeroSlash(string data)
        {
            try
            {
                return zeroSlashDict[data];
            }
            catch(Exception e)
            {
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception : getZeroSlash : " + e);
            }
            return "";
        }
        public string KanjiCode { get; set; }
        public string getKanjiCode(string data)
        {
            try
            {
                return kanjiCodeDict[data];
            }
            catch (Exception e)
            {
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception : getKanjiCode : " + e);
            }
            return "";
        }
        public string InitialFeed { get; set; }
        public string getInitialFeed(string data)
        {
            try
            {
                return initialFeedDict[data];
            }
            catch(Exception e)
            {
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception : getInitialFeed : " + e);
            }
            return "";
        }
        public string ProportionPitch { get; set; }
        public string getProportionalPitch(string data)
        {
            try
            {
                return propitionalPitchDict[data];
            }
            catch(Exception e)
            {
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception : getProportionalPitch : " + e);
            }
            return "";
        }
        public string LabelHeight { get; set; }
        /// <summary>
        /// These base versions return the raw token unchanged. S84ConfigDict declares private
        /// methods with the same signatures, and its constructor binds to those instead.
        /// </summary>
        protected string getLabelHeight(string data)
        {
            return data;
        }
        public string LabelWidth { get; set; }
        protected string getLabelWidth(string data)
        {
            return data;
        }
        public string VerticalStart { get; set; }
        protected string getVerticalStart(string data)
        {
            return data;
        }
        public string HorizontalStart { get; set; }
        protected string getHorizontalStart(string data)
        {
            return data;
        }
        public string LabelGap { get; set; }
        protected string getLabelGap(string data)
        {
            return data;
        }
        public string BuzzerSound { get; set; }
        public string getBuzzerSound(string data)
        {
            try
            {
                return buzzerSoundDict[data];
            }
            catch(Exception e)
            {
                if (data != null)
                    Console.WriteLine("data : " + data);
                Console.WriteLine("Exception getBuzzerSound : " + e);
            }
            return "";
        }
        public string LabelHeight_Range { get; set; }
        /// <summary>
        /// A maximum in dots turned into the shown units: 18000 / 12 gives "1500".
        /// </summary>
        protected string getLabelHeight_Range(double data)
        {
            return (data/densityFactor).ToString();
        }
        public string LabelWidth_Range { get; set; }
        protected string getLabelWidth_Range(double data)
        {
            return (data/densityFactor).ToString();
        }
        public string VerticalOffset_Range { get; set; }
        protected string getVerticalOffset_Range(double data)
        {
            // The value is stored, then floored after dividing, minus one: 792 with factor 4 gives
            // 198 - 1, which is "0 ~ 197".
            verticalOffsetRange = data;
            string str = "0 ~ ";
            double val = Math.Floor(verticalOffsetRange / densityFactor) - 1;
            return str + val.ToString();
        }
        public string HorizontalOffset_Range { get; set; }
        protected string getHorizontalOffset_Range(double data)
        {
            horizontalOffsetRange = data;
            string str = "0 ~ ";
            double val = Math.Floor(horizontalOffsetRange / densityFactor) - 1;
            return str + val.ToString();
        }
        public string PitchOffset_Range { get; set; }
        protected string getPitchOffset_Range(double data)
        {
            string str = "-32768 ~ 32767";
            // LabelHeight must be non-null, and numeric when not "". When it is "", the value left
            // from an earlier call is kept, which is 0 on a new object, giving the default text.
            if (!LabelHeight.Equals(""))
                pitchOffsetRange = Convert.ToDouble(LabelHeight);
            if(pitchOffsetRange != 0)
            {
                // The bound is floor(height × 2) × densityFactor: a LabelHeight of "100" with
                // factor 8 gives "-1600 ~ 1600".
                str = "-" + Math.Floor(pitchOffsetRange * 2) * densityFactor + " ~ ";
                str += Math.Floor(pitchOffsetRange * 2) * densityFactor;
            }
            return str;
        }
        public string TearOffset_Range { get; set; }
        protected string getTearOffset_Range(double data)
        {
            string str = "-32768 ~ 32767";
            if (!LabelHeight.Equals(""))
                tearOffsetRange = Convert.ToDouble(LabelHeight);
            // Whether bounds are computed here depends on pitchOffsetRange and not on
            // tearOffsetRange. getPitchOffset_Range therefore has to run first. The cutter and
            // dispenser versions below rely on the same order.
            if (pitchOffsetRange != 0)
            {
                str = "-" + Math.Floor(tearOffsetRange * 2) * densityFactor + " ~ ";
                // Unlike the pitch range, the tear, cutter and dispenser texts end with " (mm)".
                str += Math.Floor(tearOffsetRange * 2) * densityFactor + " (mm)";
            }
            return str;
        }
        public string CutterOffset_Range { get; set; }
        protected string getCutterOffset_Range(double data)
        {
            string str = "-32768 ~ 32767";
            if (!LabelHeight.Equals(""))
                cutterOffsetRange = Convert.ToDouble(LabelHeight);
            if (pitchOffsetRange != 0)
            {
                str = "-" + Math.Floor(cutterOffsetRange * 2) * densityFactor + " ~ ";
                str += Math.Floor(cutterOffsetRange * 2) * densityFactor + " (mm)";
            }
            return str;
        }
        public string DispenserOffset_Range { get; set; }
        protected string getDispenserOffset_Range(double data)
        {
            string str = "-32768 ~ 32767";
            if (!LabelHeight.Equals(""))
                dispenserOffsetRange = Convert.ToDouble(LabelHeight);
            if (pitchOffsetRange != 0)
            {
                str = "-" + Math.Floor(dispenserOffsetRange * 2) * densityFactor + " ~ ";
                str += Math.Floor(dispenserOffsetRange * 2) * densityFactor + " (mm)";
            }
            return str;
        }
        public string GapSize_range { get; set; }

        /// <summary>
        /// Same arithmetic as the vertical offset range: 64 with factor 8 gives "0 ~ 7".
        /// </summary>
        protected string getGapSize_range(double data)
        {
            gapSizeRange = data;
            string str = "0 ~ ";
            double val = Math.Floor(gapSizeRange / densityFactor) - 1;
            return str + val.ToString();
        }
    }
}
