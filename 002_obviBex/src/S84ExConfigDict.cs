/*
 * Parses a printer's configuration reply, given as an array of hex string fields, into readable
 * settings. It also builds the lookup tables and numeric limits used to show them. The data
 * constructor finds the start marker with getSTX and reads each field at a fixed offset from it.
 * It calls post_init to rebuild the code-to-text tables once the head dot density is known, then
 * turns dot counts into display values by dividing by DensityFactor. Maximum ranges depend on both
 * the printer model and DensityFactor. The dimension and power-saving helpers log conversion
 * failures to the console and return an empty string.
 */
using DataConversion;
using System;

namespace obviBex
{
    class S84exConfigDict : ConfigDict
    {
        /// <summary>
        /// Printer whose Model decides the extra speed entries and the maximum ranges; only the
        /// data constructor assigns it, so post_init and getMaximumRange need an instance built
        /// that way.
        /// </summary>
        private ObviBexer printer;

        /// <summary>
        /// Runs only the base initialisation, so printer stays null on an instance built here.
        /// </summary>
        public S84exConfigDict() 
        {
            init();
        }

        public S84exConfigDict(String[] input, ObviBexer printer)
        {
            init();
            this.printer = printer;
            // Every field below is read at a fixed offset from the index getSTX returns, so input
            // must hold at least iStart + 31 entries or indexing throws.
            int iStart = getSTX(input);
            this.PrintMethod = getPrintMethod(input[iStart + 1]);
            this.HeadDotDensity = getHeadDotDensity(input[iStart + 2]);
            // post_init must run here: its tables depend on HeadDotDensity and printer, both set
            // just above, and the speed and other coded fields below are read only after the
            // tables are rebuilt.
            post_init();
            this.PrintSpeed = getPrintSpeed(input[iStart + 3]);
            this.PrintingMode = getPrintingMode(input[iStart + 4]);
            this.DispensingMotion = getDispensingMotion(input[iStart + 6]);
            this.PrintDarkness = getPrintDarkness(input[iStart + 8]);
            this.PrintDarknessLvl = getPrintDarknessLvl(input[iStart + 9]);
            this.SensorType = getSensorType(input[iStart + 10]);
            this.ZeroSlash = getZeroSlash(input[iStart + 11]);
            this.KanjiCode = getKanjiCode(input[iStart + 12]);
            this.InitialFeed = getInitialFeed(input[iStart + 14]);
            this.ProportionPitch = getProportionalPitch(input[iStart + 15]);
            // Two adjacent entries are joined into one hex string before conversion, e.g. "03" +
            // "20" becomes "0320".
            this.LabelHeight = getLabelHeight(input[iStart + 16] + input[iStart + 17]);
            this.LabelWidth = getLabelWidth(input[iStart + 18] + input[iStart + 19]);
            this.VerticalStart= getVerticalStart(input[iStart + 20] + input[iStart + 21]);
            this.HorizontalStart = getHorizontalStart(input[iStart + 22] + input[iStart + 23]);
            this.PowerSaving = getPowerSaving(input[iStart + 25]);
            this.BuzzerSound = getBuzzerSound(input[iStart + 30]);
            // Flag 1 asks for the label height maximum, any other flag for the width maximum.
            this.LabelHeight_Range = getLabelHeight_Range(getMaximumRange(1));
            this.LabelWidth_Range = getLabelWidth_Range(getMaximumRange(2));
            // Both start offsets share the fixed maximum 99 * 8 = 792, whatever the density.
            this.VerticalOffset_Range = getVerticalOffset_Range(99 * 8);
            this.HorizontalOffset_Range = getHorizontalOffset_Range(99 * 8);
            this.PitchOffset_Range = getPitchOffset_Range(-1);
            this.TearOffset_Range = getTearOffset_Range(-1);
            this.CutterOffset_Range = getCutterOffset_Range(-1);
            this.DispenserOffset_Range = getDispenserOffset_Range(-1);
            this.GapSize_range = getGapSize_range(getGapSizeMaximum());
        }

        /// <summary>
        /// Clears and refills the tables that map the hex codes found in the reply to display text,
        /// using the current HeadDotDensity and printer model.
        /// </summary>
        public void post_init()
        {
            printSpeedDict.Clear();

            // Branches test substrings in order, so any density text containing "8" takes this
            // branch; if none of "8", "12" or "24" appears, the speed table is left empty.
            if (HeadDotDensity.Contains("8"))
            {
                //100mm/sec is 4.0 inch/sec
                printSpeedDict.Add("04", "4(inch/sec) 100(mm/sec)");
                printSpeedDict.Add("06", "5(inch/sec) 125(mm/sec)");
                printSpeedDict.Add("08", "6(inch/sec) 150(mm/sec)");
                printSpeedDict.Add("0A", "7(inch/sec) 175(mm/sec)");
                printSpeedDict.Add("0C", "8(inch/sec) 200(mm/sec)");
                printSpeedDict.Add("0E", "9(inch/sec) 225(mm/sec)");
                printSpeedDict.Add("10", "10(inch/sec) 250(mm/sec)");
                printSpeedDict.Add("12", "11(inch/sec) 275(mm/sec)");
                printSpeedDict.Add("14", "12(inch/sec) 300(mm/sec)");
                printSpeedDict.Add("16", "13(inch/sec) 325(mm/sec)");
                printSpeedDict.Add("18", "14(inch/sec) 350(mm/sec)");

                // Only the S84EX series adds the two highest speeds, 1A and 1C, at this density.
                if (printer.Model.Equals(ObviBexer.S84EXSeries))
                {
                    printSpeedDict.Add("1A", "15(inch/sec) 375(mm/sec)");
                    printSpeedDict.Add("1C", "16(inch/sec) 400(mm/sec)");
                }
            }

            else if (HeadDotDensity.Contains("12"))
            {
                //100mm/sec is 4.0 inch/sec
                printSpeedDict.Add("04", "4(inch/sec) 100(mm/sec)");
                printSpeedDict.Add("06", "5(inch/sec) 125(mm/sec)");
                printSpeedDict.Add("08", "6(inch/sec) 150(mm/sec)");
                printSpeedDict.Add("0A", "7(inch/sec) 175(mm/sec)");
                printSpeedDict.Add("0C", "8(inch/sec) 200(mm/sec)");
                printSpeedDict.Add("0E", "9(inch/sec) 225(mm/sec)");
                printSpeedDict.Add("10", "10(inch/sec) 250(mm/sec)");
                printSpeedDict.Add("12", "11(inch/sec) 275(mm/sec)");

                // At this density the S84EX series also gets codes 16 and 18.
                if (printer.Model.Equals(ObviBexer.S84EXSeries))
                {
                    printSpeedDict.Add("16", "13(inch/sec) 325(mm/sec)");
                    printSpeedDict.Add("18", "14(inch/sec) 350(mm/sec)");
                }
            }

            else if (HeadDotDensity.Contains("24"))
            {
                printSpeedDict.Add("00", "2(inch/sec) 50(mm/sec)");
                printSpeedDict.Add("04", "4(inch/sec) 100(mm/sec)");
                printSpeedDict.Add("06", "5(inch/sec) 125(mm/sec)");
                printSpeedDict.Add("08", "6(inch/sec) 150(mm/sec)");
            }

            kanjiCodeDict.Clear();
            kanjiCodeDict.Add("02", "UTF-16");
            kanjiCodeDict.Add("03", "UTF-8");

            printingModeDict.Clear();
            printingModeDict.Add("00", "Continuous");
            printingModeDict.Add("03", "Dispense");
            printingModeDict.Add("04", "NONSEPA");

            dispenserMotionDict.Clear();
            dispenserMotionDict.Add("00", "Motion 1 (at head place)");
            dispenserMotionDict.Add("01", "Motion 2 (at dispense place)");
            dispenserMotionDict.Add("02", "No backfeed");

            printDarknessDict.Add("44", "D");
            printDarknessDict.Add("45", "E");
            printDarknessDict.Add("46", "F");

            printDarknessLvlDict.Add("06", "Level 6");
            printDarknessLvlDict.Add("07", "Level 7");
            printDarknessLvlDict.Add("08", "Level 8");
            printDarknessLvlDict.Add("09", "Level 9");
            printDarknessLvlDict.Add("0A", "Level 10");

            sensorTypeDict.Clear();
            sensorTypeDict.Add("00", "Reflective sensor");
            sensorTypeDict.Add("01", "Transmissive sensor ");
            sensorTypeDict.Add("02", "Ignore sensor");

            buzzerSoundDict.Clear();
            buzzerSoundDict.Add("00", "None");
            buzzerSoundDict.Add("01", "Low");
            buzzerSoundDict.Add("02", "Medium");
            buzzerSoundDict.Add("03", "High");

        }

        private void init()
        {
            base_init();
        }
        /// <summary>
        /// Picks the height (flag 1) or width (other flags) maximum from the model and
        /// DensityFactor and returns it as a double. Any model other than S86EX goes down the S84EX
        /// path. For S86EX, a DensityFactor other than 8 or 12 leaves the result at 0. For S84EX it
        /// falls through to the last branch, e.g. 9600 for height.
        /// </summary>
        private double getMaximumRange(int flag)
        {
            int iSelect = 0;

            if (flag == 1)
            {
                if (printer.Model.Equals(ObviBexer.S86EXSeries))
                {
                    if (DensityFactor == 8)
                    {
                        iSelect = 19984 / 2;
                    }
                    else if (DensityFactor == 12)
                    {
                        iSelect = 29976 / 2;
                    }
                }
                else // Assume S84EX
                {
                    if (DensityFactor == 8)
                    {
                        iSelect = 20000;
                    }
                    else if (DensityFactor == 12)
                    {
                        iSelect = 18000;
                    }
                    else
                    {
                        iSelect = 9600;
                    }
                }
            }
            else
            {
                if (printer.Model.Equals(ObviBexer.S86EXSeries))
                {
                    if (DensityFactor == 8)
                    {
                        iSelect = 2680 / 2;
                    }
                    else if (DensityFactor == 12)
                    {
                        iSelect = 4020 / 2;
                    }
                }
                else // Assume S84EX
                {
                    if (DensityFactor == 8)
                    {
                        iSelect = 832;
                    }
                    else if (DensityFactor == 12)
                    {
                        iSelect = 1248;
                    }
                    else
                    {
                        iSelect = 2496;
                    }
                }
            }

            return iSelect;
        }

        /// <summary>
        /// Returns 64 when DensityFactor is 8, 96 when it is 12, and 192 for any other value.
        /// </summary>
        private double getGapSizeMaximum()
        {
            if (DensityFactor == 8) return 64;
            else if (DensityFactor == 12) return 96;
            else return 192;// default for DensityFactor == 24
        }

        /// <summary>
        /// Converts the hex field with HexToInt, divides by DensityFactor and appends the quotient
        /// to an empty string. For example, if HexToInt returns 800 and DensityFactor is 8, the
        /// result is "100". On any exception it writes the error, and the input when not null, to
        /// the console and returns "".
        /// </summary>
        private String getLabelHeight(String data)
        {
            String str = "";
            try
            {
                str += ((Conversion.HexToInt(data)) / DensityFactor);
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Exception : getLabelHeight : " + e);
                if(data!=null) System.Console.WriteLine("data : "+data);
            }
            return str;
        }

        /// <summary>
        /// Same conversion and error handling as getLabelHeight, applied to the label width field.
        /// </summary>
        private String getLabelWidth(String data)
        {
            String str = "";
            try
            {
                str += ((Conversion.HexToInt(data)) / DensityFactor);
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Exception : getLabelWidth : " + e);
                if (data != null) System.Console.WriteLine("data : " + data);
            }
            return str;
        }

        /// <summary>
        /// Same conversion and error handling as getLabelHeight, applied to the vertical start
        /// position.
        /// </summary>
        private String getVerticalStart(String data)
        {
            String str = "";
            try
            {
                str += ((Conversion.HexToInt(data)) / DensityFactor);
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Exception : getVerticalStart : " + e);
                if (data != null) System.Console.WriteLine("data : " + data);
            }
            return str;
        }

        /// <summary>
        /// Same conversion and error handling as getLabelHeight, applied to the horizontal start
        /// position.
        /// </summary>
        private String getHorizontalStart(String data)
        {
            String str = "";
            try
            {
                str += ((Conversion.HexToInt(data)) / DensityFactor);
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Exception : getHorizontalStart : " + e);
                if (data != null) System.Console.WriteLine("data : " + data);
            }
            return str;
        }

        /// <summary>
        /// Same conversion and error handling as getLabelHeight, applied to a label gap value.
        /// </summary>
        private String getLabelGap(String data)
        {
            String str = "";
            try
            {
                str += ((Conversion.HexToInt(data)) / DensityFactor);
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Exception : getLabelGap : " + e);
                if (data != null) System.Console.WriteLine("data : " + data);
            }
            return str;
        }

        /// <summary>
        /// Unlike the dimension helpers, returns the converted number without dividing by
        /// DensityFactor; it returns "" on failure.
        /// </summary>
        private String getPowerSaving(String data)
        {
            String str = "";
            try
            {
                str += ((Conversion.HexToInt(data)));
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Exception : getPowerSaving : " + e);
                if (data != null) System.Console.WriteLine("data : " + data);
            }
            return str;
        }
    }
}
