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
            initPGCodes(8);
        }

        public HR2ConfigDict(string[] input, ObviBexer printer)
        {
            initPGCodes(8);
            this.printer = printer;
            int count = readPGLayout(input, 8);
            InitialFeed = getInitialFeed(input[count + 14]);
            LabelGap = "0";
        }
    }
}
