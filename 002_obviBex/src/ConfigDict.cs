using System;
using System.Collections.Generic;

namespace obviBex
{
    /// <summary>
    /// Base for decoding a printer configuration reply. Each get method maps one reply token to
    /// display text, and each *_Range method builds the allowed-value text from densityFactor. The
    /// dictionaries are null until base_init runs, so any lookup before then throws and is caught
    /// as a miss.
    /// </summary>
    public class ConfigDict
    {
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

        /// <summary>
        /// The number taken from the first two characters of the head dot density text;
        /// densityFactor is half of it.
        /// </summary>
        protected double density;
        /// <summary>
        /// Divisor for every dot-to-size conversion below. It stays 0 until getHeadDotDensity
        /// succeeds, and dividing a double by 0 gives Infinity or NaN rather than throwing.
        /// </summary>
        protected double densityFactor;
        protected double verticalOffsetRange;
        protected double horizontalOffsetRange;
        protected double pitchOffsetRange;
        protected double tearOffsetRange;
        protected double cutterOffsetRange;
        protected double dispenserOffsetRange;
        protected double labelGapRange;
        protected double gapSizeRange;

        /// <summary>
        /// Must run before any get method. It replaces every table with an empty one, so anything a
        /// subclass added earlier is lost.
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
        }

        public float DensityFactor
        {
            get { return (float)densityFactor; }
            set { densityFactor = value; }
        }

        /// <summary>
        /// Returns the index of the first token equal to "02", or -1 if there is none. Callers add
        /// fixed offsets to this index, so with -1 the fields are read starting from input[0].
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
        /// Unknown keys, and a null key, throw inside the try. They are logged and give "", so a
        /// caller cannot tell a miss from a real empty value. All the plain lookup methods below
        /// share this behaviour.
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
        /// <summary>
        /// Besides the lookup, this sets density and densityFactor from the first two characters of
        /// the text. For example, text starting "24" gives density 24 and factor 12. Text shorter
        /// than two characters, or not numeric, throws and is caught. In that case "" is returned
        /// and the earlier factor is kept.
        /// </summary>
        public string getHeadDotDensity(string data)
        {
            try
            {
                // Index lookup rather than TryGetValue, so a missing key goes straight to the
                // catch block.
                string value = headDotDensityDict[data];
                this.density = Convert.ToDouble(value.Substring(0, 2));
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

        /// <summary>
        /// Gives the numeric level only when the darkness token maps to "Other". The token itself
        /// is then read as hex, so "1F" gives "31". A token mapping to any other text gives ""
        /// without an exception.
        /// </summary>
        public string getPrintDarknessLvl(string data)
        {
            try
            {
                if(printDarknessDict[data].Equals("Other"))
                {
                    // Base 16 parse. A token that is not valid hex throws here and is caught.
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
        /// Pass-through in this class. Subclasses declare their own private method with the same
        /// name, and the subclass constructor binds to that one instead.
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
        /// Maximum dots divided by the factor. For example, 18000 / 12 gives "1500". With factor 0
        /// the text is "Infinity".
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
        /// <summary>
        /// The offset runs from 0 to one less than the whole units that fit. For example, 792 dots
        /// at factor 12 gives floor(66) - 1, so the text is "0 ~ 65".
        /// </summary>
        protected string getVerticalOffset_Range(double data)
        {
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
        /// <summary>
        /// The data argument is ignored. The bound comes from LabelHeight, which must be set and
        /// non-null first, or Equals throws. For example, LabelHeight "100" at factor 12 gives
        /// floor(200) * 12, so the text is "-2400 ~ 2400". An empty height keeps the previous
        /// value, and a zero value keeps the default 16-bit text.
        /// </summary>
        protected string getPitchOffset_Range(double data)
        {
            string str = "-32768 ~ 32767";
            if (!LabelHeight.Equals(""))
                pitchOffsetRange = Convert.ToDouble(LabelHeight);
            if(pitchOffsetRange != 0)
            {
                str = "-" + Math.Floor(pitchOffsetRange * 2) * densityFactor + " ~ ";
                str += Math.Floor(pitchOffsetRange * 2) * densityFactor;
            }
            return str;
        }
        public string TearOffset_Range { get; set; }
        /// <summary>
        /// Same rules as the pitch offset, including the unused argument and the LabelHeight
        /// precondition, but a " (mm)" suffix is added. The default text is kept while
        /// pitchOffsetRange is 0, so this must run after getPitchOffset_Range.
        /// </summary>
        protected string getTearOffset_Range(double data)
        {
            string str = "-32768 ~ 32767";
            if (!LabelHeight.Equals(""))
                tearOffsetRange = Convert.ToDouble(LabelHeight);
            if (pitchOffsetRange != 0)
            {
                str = "-" + Math.Floor(tearOffsetRange * 2) * densityFactor + " ~ ";
                str += Math.Floor(tearOffsetRange * 2) * densityFactor + " (mm)";
            }
            return str;
        }
        public string CutterOffset_Range { get; set; }
        /// <summary>
        /// Same pattern as the tear offset: the bound comes from LabelHeight, and the default text
        /// is kept while pitchOffsetRange is 0.
        /// </summary>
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
        /// <summary>
        /// Same pattern as the tear offset: the bound comes from LabelHeight, and the default text
        /// is kept while pitchOffsetRange is 0.
        /// </summary>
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
        /// Same formula as the offsets. For example, 96 dots at factor 12 gives "0 ~ 7".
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
