using System;
using System.Collections.Generic;

namespace obviBex
{
    /// <summary>
    /// Decoder for the HR2 configuration reply. The fields after the "02" token are laid out as
    /// the HR2 PG command writes them (HR2PGCmd.getCommand), the S84 layout.
    /// </summary>
    class HR2ConfigDict : ConfigDict
    {
        private ObviBexer printer;

        public HR2ConfigDict()
        {
            init();
        }

        public HR2ConfigDict(string[] input, ObviBexer printer)
        {
            init();
            this.printer = printer;
            int count = getSTX(input);
            PrintMethod = getPrintMethod(input[count + 1]);
            setPGDensity(input[count + 2]);
            PrintResolution = HeadDotDensity;
            PrintSpeed = getPrintSpeed(input[count + 3]);
            PrintingMode = getPrintingMode(input[count + 4]);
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
            BuzzerSound = getBuzzerSound(input[count + 30]);
            LabelGap = "0";
            setPGRanges();
        }

        private void init()
        {
            base_init();
            initPGCodes();
            addPGSpeeds(8);
        }
    }
}
