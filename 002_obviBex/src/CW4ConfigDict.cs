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
            int count = readPGLayout(input, 8);
            CutterMotion = getCutterMotion(input[count + 5]);
            InitialFeed = getInitialFeed(input[count + 14]);
            // Stand-by and power saving are plain numbers (minutes), not dots.
            OptionStandBy = DataConversion.Conversion.HexToInt(input[count + 24]).ToString();
            PowerSaving = DataConversion.Conversion.HexToInt(input[count + 25]).ToString();
            LabelPitchOffset = getPGSize(input[count + 26]);
            TearOffset = getPGSize(input[count + 27]);
            CutterOffset = getPGSize(input[count + 28]);
            DispenserOffset = getPGSize(input[count + 29]);
            LabelGap = getPGSize(input[count + 31]);
        }

        private void init()
        {
            initPGCodes(8);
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
