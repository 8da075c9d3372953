/*
 * Decodes a printer settings reply for the S84 and LT models into the properties of ConfigDict.
 * The constructor builds the common tables, finds the "02" token, and reads print method and head
 * density. post_init then narrows the tables by model and density before the remaining fields are
 * looked up. Sizes are hex dot counts divided by DensityFactor, and the range texts use fixed dot
 * limits chosen by that factor.
 */
using System;
using System.Collections.Generic;
using DataConversion;

namespace obviBex
{
    /// <summary>
    /// Depends on the order set in its constructor: printer and HeadDotDensity must be set before
    /// post_init, and post_init before the fields whose tables it changes.
    /// </summary>
    class S84ConfigDict : ConfigDict
    {
        /// <summary>
        /// Supplies Model, which post_init dereferences. It is null after the parameterless
        /// constructor.
        /// </summary>
        private ObviBexer printer;

        /// <summary>
        /// Builds only the common tables. post_init cannot be called on this instance because
        /// printer is never set.
        /// </summary>
        public S84ConfigDict()
        {
            init();
        }

        /// <summary>
        /// Offsets count from the "02" token. Tokens 13 and 24 to 28 are not decoded, and a reply
        /// too short for offset 30 throws IndexOutOfRangeException.
        /// </summary>
        public S84ConfigDict(String[] input, ObviBexer printer)
        {
            init();
            // Must precede post_init, which reads printer.Model.
            this.printer = printer;
            int count = getSTX(input);
            PrintMethod = getPrintMethod(input[count + 1]);
            // Also sets DensityFactor to density / 2 (4, 6 or 12), which the size and range
            // helpers below divide by.
            HeadDotDensity = getHeadDotDensity(input[count + 2]);
            // Runs after the density is known, because the speed table depends on it, and before
            // PrintSpeed, so that the speed is looked up in the narrowed table.
            post_init();
            PrintSpeed = getPrintSpeed(input[count + 3]);
            PrintingMode = getPrintingMode(input[count + 4]);
            CutterMotion = getCutterMotion(input[count + 5]);
            DispensingMotion = getDispensingMotion(input[count + 6]);
            Linerless = getLinerless(input[count + 7]);
            PrintDarkness = getPrintDarkness(input[count + 8]);
            PrintDarknessLvl = getPrintDarknessLvl(input[count + 9]);
            SensorType = getSensorType(input[count + 10]);
            ZeroSlash = getZeroSlash(input[count + 11]);
            KanjiCode = getKanjiCode(input[count + 12]);
            // Offset 13 is skipped between the kanji code and initial feed.
            InitialFeed = getInitialFeed(input[count + 14]);
            ProportionPitch = getProportionalPitch(input[count + 15]);
            LabelHeight = getLabelHeight(input[count + 16] + input[count + 17]);
            LabelWidth = getLabelWidth(input[count + 18] + input[count + 19]);
            VerticalStart = getVerticalStart(input[count + 20] + input[count + 21]);
            HorizontalStart = getHorizontalStart(input[count + 22] + input[count + 23]);
            // The gap is a single token, unlike the two-token sizes above.
            LabelGap = getLabelGap(input[count + 29]);
            BuzzerSound = getBuzzerSound(input[count + 30]);
            // Flag 1 gives the height limit and anything else the width limit. With 24 dots/mm,
            // DensityFactor is 12, so the height range is 18000 / 12, which is "1500".
            LabelHeight_Range = getLabelHeight_Range(getMaximumRange(1));
            LabelWidth_Range = getLabelWidth_Range(getMaximumRange(2));
            // A fixed 792 dots instead of one scaled by density: with DensityFactor 4 the text is
            // "0 ~ 197".
            VerticalOffset_Range = getVerticalOffset_Range(792);
            HorizontalOffset_Range = getHorizontalOffset_Range(792);
            PitchOffset_Range = getPitchOffset_Range(-1);
            TearOffset_Range = getTearOffset_Range(-1);
            CutterOffset_Range = getCutterOffset_Range(-1);
            DispenserOffset_Range = getDispenserOffset_Range(-1);
            GapSize_range = getGapSize_range(getGapSizeMaximum());
        }

        /// <summary>
        /// Call once per base_init: the Add to sensorTypeDict throws on a second run because "03"
        /// would already exist.
        /// </summary>
        public void post_init()
        {
            this.printSpeedDict.Clear();
            // LT models get five speeds "00" to "04". Their cutter and linerless tables are
            // emptied, so those two fields decode to "".
            if (printer.Model.Equals(ObviBexer.LTSeries))
            {
                this.printSpeedDict.Add("00", "2(inch/sec) 50(mm/sec)");
                this.printSpeedDict.Add("01", "3(inch/sec) 75(mm/sec)");
                this.printSpeedDict.Add("02", "4(inch/sec) 100(mm/sec)");
                this.printSpeedDict.Add("03", "5(inch/sec) 125(mm/sec)");
                this.printSpeedDict.Add("04", "6(inch/sec) 150(mm/sec)");
                
                // Emptied tables make getCutterMotion and getLinerless return "" after logging.
                this.cutterMotionDict.Clear();
                this.linerLessDict.Clear();

            }
            else
            {
                // Among the head density texts, "24" appears only in the 24 dots/mm one. If
                // HeadDotDensity is "", the code falls to the "04" to "18" table.
                if (HeadDotDensity.Contains("24"))
                {
                    this.printSpeedDict.Add("00", "2(inch/sec) 50(mm/sec)");
                    this.printSpeedDict.Add("01", "2.5(inch/sec) 63(mm/sec)");
                    this.printSpeedDict.Add("02", "3(inch/sec) 75(mm/sec)");
                    this.printSpeedDict.Add("03", "3.5(inch/sec) 88(mm/sec)");
                    this.printSpeedDict.Add("04", "4(inch/sec) 100(mm/sec)");
                    this.printSpeedDict.Add("05", "4.5(inch/sec) 113(mm/sec)");
                    this.printSpeedDict.Add("06", "5(inch/sec) 125(mm/sec)");
                    this.printSpeedDict.Add("07", "5.5(inch/sec) 138(mm/sec)");
                    this.printSpeedDict.Add("08", "6(inch/sec) 150(mm/sec)");
                }
                else
                {
                    this.printSpeedDict.Add("04", "4(inch/sec) 100(mm/sec)");
                    this.printSpeedDict.Add("05", "4.5(inch/sec) 113(mm/sec)");
                    this.printSpeedDict.Add("06", "5(inch/sec) 125(mm/sec)");
                    this.printSpeedDict.Add("07", "5.5(inch/sec) 138(mm/sec)");
                    this.printSpeedDict.Add("08", "6(inch/sec) 150(mm/sec)");
                    this.printSpeedDict.Add("09", "6.5(inch/sec) 163(mm/sec)");
                    this.printSpeedDict.Add("0A", "7(inch/sec) 175(mm/sec)");
                    this.printSpeedDict.Add("0B", "7.5(inch/sec) 188(mm/sec)");
                    this.printSpeedDict.Add("0C", "8(inch/sec) 200(mm/sec)");
                    this.printSpeedDict.Add("0D", "8.5(inch/sec) 213(mm/sec)");
                    this.printSpeedDict.Add("0E", "9(inch/sec) 225(mm/sec)");
                    this.printSpeedDict.Add("0F", "9.5(inch/sec) 238(mm/sec)");
                    this.printSpeedDict.Add("10", "10(inch/sec) 250(mm/sec)");
                    this.printSpeedDict.Add("11", "10.5(inch/sec) 263(mm/sec)");
                    this.printSpeedDict.Add("12", "11(inch/sec) 275(mm/sec)");
                    this.printSpeedDict.Add("13", "11.5(inch/sec) 288(mm/sec)");
                    this.printSpeedDict.Add("14", "12(inch/sec) 300(mm/sec)");
                    this.printSpeedDict.Add("15", "12.5(inch/sec) 313(mm/sec)");
                    this.printSpeedDict.Add("16", "13(inch/sec) 325(mm/sec)");
                    this.printSpeedDict.Add("17", "13.5(inch/sec) 338(mm/sec)");
                    this.printSpeedDict.Add("18", "14(inch/sec) 350(mm/sec)");
                }
            }
                
            // "8" appears only in the 8 dots/mm text, so only S84 at that density gets speeds "19"
            // to "1C". The else branch above ends at "18", so there are no duplicate keys.
            if (printer.Model.Equals(ObviBexer.S84Series) && (HeadDotDensity.Contains("8")))
            {
                this.printSpeedDict.Add("19", "14.5(inch/sec) 363(mm/sec)");
                this.printSpeedDict.Add("1A", "15(inch/sec) 375(mm/sec)");
                this.printSpeedDict.Add("1B", "15.5(inch/sec) 388(mm/sec)");
                this.printSpeedDict.Add("1C", "16(inch/sec) 400(mm/sec)");
            }

            // Only Continuous and Dispenser remain, so the other mode codes decode to "".
            this.printingModeDict.Clear();
            this.printingModeDict.Add("00", "Continuous");
            this.printingModeDict.Add("03", "Dispenser");

            // Leaves darkness codes "41" and "42".
            this.printDarknessDict.Remove("43");
            if (printer.Model.Equals(ObviBexer.S84Series))
            {
                // Adds to base_codes' three sensor types without clearing them.
                this.sensorTypeDict.Add("03", "Bottom I-mark sensor");
            }
        }

        /// <summary>
        /// Builds the common tables. Model-specific changes wait for post_init, which needs the
        /// density first.
        /// </summary>
        private void init()
        {
            base_init();
        }

        /// <summary>
        /// Maximum label size in dots by DensityFactor, checked for 8 and 12 with every other value
        /// falling through. The caller divides the result by DensityFactor for display.
        /// </summary>
        private double getMaximumRange(int flag)
        {
            double data = 0;
            if(flag == 1)
            {
                if(this.DensityFactor == 8)
                {
                    data = 20000;
                }
                else if(this.DensityFactor == 12)
                {
                    data = 18000;
                }
                else
                {
                    data = 9600;
                }
            }
            else
            {
                if(this.DensityFactor == 8)
                {
                    data = 832;
                }
                else if(this.DensityFactor == 12)
                {
                    data = 1248;
                }
                else
                {
                    data = 2496;
                }
            }
            return data;
        }

        /// <summary>
        /// Maximum gap in dots. getGapSize_range turns it into floor(max / DensityFactor) - 1.
        /// </summary>
        private double getGapSizeMaximum()
        {
            if (this.DensityFactor == 8)
            {
                return 64;
            }
            else if(this.DensityFactor == 12)
            {
                return 96;
            }
            else
            {
                return 192;
            }
        }

        /// <summary>
        /// Hides the base pass-through of the same name, and the constructor calls this one: 400
        /// dots with DensityFactor 4 gives "100". On failure it logs and returns "", and
        /// getPitchOffset_Range then keeps its previous range.
        /// </summary>
        private string getLabelHeight(string data)
        {
            string str = "";
            try
            {
                // Appending the number to "" converts it to text. A conversion exception leaves
                // str as "".
                str += (double)(DataConversion.Conversion.HexToInt(data) / this.DensityFactor);
            }
            catch(Exception ex)
            {
                Console.WriteLine("Exception : getLabelHeight : " + ex);
                if (data != null)
                    Console.WriteLine("data : " + data);
            }
            return str;
        }

        private string getLabelWidth(string data)
        {
            string str = "";
            try
            {
                str += (double)(DataConversion.Conversion.HexToInt(data) / this.DensityFactor);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception : getLabelWidth : " + ex);
                if (data != null)
                    Console.WriteLine("data : " + data);
            }
            return str;
        }

        private string getVerticalStart(string data)
        {
            string str = "";
            try
            {
                str += (double)(DataConversion.Conversion.HexToInt(data) / this.DensityFactor);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception : getVerticalStart : " + ex);
                if (data != null)
                    Console.WriteLine("data : " + data); 
            }
            return str;
        }

        private string getHorizontalStart(string data)
        {
            string str = "";
            try
            {
                str += (double)(DataConversion.Conversion.HexToInt(data) / this.DensityFactor);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception : getHorizontalStart : " + ex);
                if (data != null)
                    Console.WriteLine("data : " + data);
            }
            return str;
        }

        /// <summary>
        /// Same conversion as the size helpers, applied to a single token: with DensityFactor 6,
        /// the token "0C" gives "2" if HexToInt reads it as 12.
        /// </summary>
        private string getLabelGap(string data)
        {
            string str = "";
            try
            {
                str += (double)(DataConversion.Conversion.HexToInt(data) / this.DensityFactor);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception : getLabelGap : " + ex);
                if (data != null)
                    Console.WriteLine("data : " + data);
            }
            return str;
        }
    }
}
