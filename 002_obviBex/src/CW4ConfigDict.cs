using System;
using System.Collections.Generic;

namespace obviBex
{
    /// <summary>
    /// Decoder for the CW4 configuration reply. The fields after the "02" token are laid out as
    /// the CW4 PG command writes them (CW4PGCmd.getCommand), one token per byte.
    /// </summary>
    class CW4ConfigDict : ConfigDict
    {
        private ObviBexer printer;

        public CW4ConfigDict()
        {
            init();
        }

        /// <summary>
        /// A short array throws IndexOutOfRangeException, which the caller handles.
        /// </summary>
        public CW4ConfigDict(string[] input, ObviBexer printer)
        {
            init();
            this.printer = printer;
            int count = getSTX(input);
            PrintMethod = getPrintMethod(input[count + 1]);
            setPGDensity(input[count + 2]);
            PrintResolution = HeadDotDensity;
            PrintSpeed = getPrintSpeed(input[count + 3]);
            PrintingMode = getPrintingMode(input[count + 4]);
            CutterMotion = getCutterMotion(input[count + 5]);
            DispensingMotion = getDispensingMotion(input[count + 6]);
            PrintDarkness = getPrintDarkness(input[count + 8]);
            PrintDarknessLvl = printDarknessLvlDict.ContainsKey(input[count + 9]) ? printDarknessLvlDict[input[count + 9]] : "";
            SensorType = getSensorType(input[count + 10]);
            ZeroSlash = getZeroSlash(input[count + 11]);
            KanjiCode = getKanjiCode(input[count + 12]);
            InitialFeed = getInitialFeed(input[count + 14]);
            ProportionPitch = getProportionalPitch(input[count + 15]);
            LabelHeight = getPGSize(input[count + 16] + input[count + 17]);
            LabelWidth = getPGSize(input[count + 18] + input[count + 19]);
            VerticalStart = getPGSize(input[count + 20] + input[count + 21]);
            HorizontalStart = getPGSize(input[count + 22] + input[count + 23]);
            // Stand-by and power saving are plain numbers (minutes), not dots.
            OptionStandBy = DataConversion.Conversion.HexToInt(input[count + 24]).ToString();
            PowerSaving = DataConversion.Conversion.HexToInt(input[count + 25]).ToString();
            LabelPitchOffset = getPGSize(input[count + 26]);
            TearOffset = getPGSize(input[count + 27]);
            CutterOffset = getPGSize(input[count + 28]);
            DispenserOffset = getPGSize(input[count + 29]);
            BuzzerSound = getBuzzerSound(input[count + 30]);
            LabelGap = getPGSize(input[count + 31]);
            setPGRanges();
        }

        private void init()
        {
            base_init();
            initPGCodes();
            addPGSpeeds(8);
            backFeedDict.Add("00", "Enabled");
            backFeedDict.Add("01", "Disabled");
            controlCodeDict.Add("00", "Standard code");
            controlCodeDict.Add("01", "Non-standard code");
            labelSpecDict.Add("02", "Continuous paper");
            interfacePriorityDict.Add("00", "Auto");
            interfacePriorityDict.Add("01", "Serial");
            interfacePriorityDict.Add("02", "USB");
            interfacePriorityDict.Add("03", "LAN");
        }
    }
}
