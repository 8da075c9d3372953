using System;
using System.Collections.Generic;

namespace obviBex
{
    /// <summary>
    /// Decoder for the GY configuration reply. The fields after the "02" token are laid out as
    /// the GY PG command writes them (GYPGCmd.getCommand); pitch and tear offsets are two bytes.
    /// </summary>
    class GYConfigDict : ConfigDict
    {
        private ObviBexer printer;

        public GYConfigDict()
        {
            init();
        }

        public GYConfigDict(string[] input, ObviBexer printer)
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
            PrintDarkness = getPrintDarkness(input[count + 7]);
            PrintDarknessLvl = printDarknessLvlDict.ContainsKey(input[count + 8]) ? printDarknessLvlDict[input[count + 8]] : "";
            SensorType = getSensorType(input[count + 9]);
            ZeroSlash = getZeroSlash(input[count + 10]);
            KanjiCode = getKanjiCode(input[count + 11]);
            ProportionPitch = getProportionalPitch(input[count + 14]);
            LabelHeight = getPGSize(input[count + 15] + input[count + 16]);
            LabelWidth = getPGSize(input[count + 17] + input[count + 18]);
            VerticalStart = getPGSize(input[count + 19] + input[count + 20]);
            HorizontalStart = getPGSize(input[count + 21] + input[count + 22]);
            LabelPitchOffset = getPGSize(input[count + 23] + input[count + 24]);
            TearOffset = getPGSize(input[count + 25] + input[count + 26]);
            BuzzerSound = getBuzzerSound(input[count + 30]);
            LabelGap = "0";
            setPGRanges();
        }

        private void init()
        {
            base_init();
            initPGCodes();
            addPGSpeeds(16);
        }
    }
}
