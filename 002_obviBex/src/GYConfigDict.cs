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
            initPGCodes(16);
        }

        public GYConfigDict(string[] input, ObviBexer printer)
        {
            initPGCodes(16);
            this.printer = printer;
            int count = readPGLayout(input, 7);
            CutterMotion = getCutterMotion(input[count + 5]);
            LabelPitchOffset = getPGSize(input[count + 23] + input[count + 24]);
            TearOffset = getPGSize(input[count + 25] + input[count + 26]);
            LabelGap = "0";
        }
    }
}
