/*
 * Reply layouts decoded here:
 *
 * SBPL printers, answer to SOH "EB" (one two-digit hex string per byte):
 *   STX, DATA_LENGTH (32) ASCII digits, ETX. Four 8-digit decimal byte counts in this order:
 *   font area empty, font area total, graphic area empty, graphic area total.
 *   Example: STX "00524288" "01048576" "00262144" "00524288" ETX.
 *
 * CL4NX, ObviBexerNX.Mem_From (text): the byte counts separated by ',' or '/':
 *   "empty,total" (one area, used for fonts and graphics) or
 *   "fontEmpty,fontTotal,graphicEmpty,graphicTotal".
 */
using System;

namespace obviBex.APICommand.FontCommands
{
    /// <summary>
    /// Free and total memory of the printer's font and graphic areas.
    /// </summary>
    public class FreeMemoryDict
    {
        public const int DATA_LENGTH = 32;
        private const int FIELD_LENGTH = 8;

        public string FontEmptyArea = "";
        public string FontTotalArea = "";
        public string GraphicEmptyArea = "";
        public string GraphicTotalArea = "";

        /// <summary>
        /// Decodes the EB reply. A missing or short reply leaves the fields that were not read empty.
        /// </summary>
        public FreeMemoryDict(string[] reply)
        {
            if (reply == null)
            {
                return;
            }
            int stx = CommonUtilities.getSTX(reply);
            if (stx == -1)
            {
                return;
            }
            FontEmptyArea = FontConfig.getInput(reply, stx + 1, FIELD_LENGTH, 1).Trim();
            FontTotalArea = FontConfig.getInput(reply, stx + 1 + FIELD_LENGTH, FIELD_LENGTH, 1).Trim();
            GraphicEmptyArea = FontConfig.getInput(reply, stx + 1 + 2 * FIELD_LENGTH, FIELD_LENGTH, 1).Trim();
            GraphicTotalArea = FontConfig.getInput(reply, stx + 1 + 3 * FIELD_LENGTH, FIELD_LENGTH, 1).Trim();
        }

        /// <summary>
        /// Decodes the CL4NX memory text from ObviBexerNX.Mem_From.
        /// </summary>
        public FreeMemoryDict(string memFrom, bool isNX)
        {
            if (memFrom == null)
            {
                return;
            }
            string[] values = memFrom.Split(new char[] { ',', '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (values.Length >= 4)
            {
                FontEmptyArea = values[0].Trim();
                FontTotalArea = values[1].Trim();
                GraphicEmptyArea = values[2].Trim();
                GraphicTotalArea = values[3].Trim();
            }
            else if (values.Length >= 2)
            {
                FontEmptyArea = GraphicEmptyArea = values[0].Trim();
                FontTotalArea = GraphicTotalArea = values[1].Trim();
            }
        }
    }
}
