/*
 * Reply layouts decoded here (every reply arrives as one two-digit hex string per byte):
 *
 * SBPL printers (answer to the acquire command STX "0" ETX, repeated until the printer sends a
 * lone NAK 0x15; FontDownloadCommand/GraphicDownloadCmd merge the parts in order):
 *   one record per stored entry: STX, a 100-byte header, ETX.
 *   The header is the one the download commands send (FontDownloadCommand.GetHeaderData,
 *   GraphicDownloadCmd.SendGraphicFD, MBTTF2BMP):
 *     bytes 0-1   recall parameter / registration number  -> FontConfig.FontType
 *     bytes 2-3   kind marker ("\0\0" empty, "\0\x01" logo, "\0\x02" font in internal flash,
 *                 "\0\x03" TrueType font on a card)        -> FontConfig.Type
 *     bytes 4-35  name (internal flash: the stored file name, e.g. "sbpl0042.DLF"), NUL padded
 *                                                          -> FontConfig.FontID
 *     bytes 68-71 size, big-endian                         -> FontConfig.TotalSize (decimal)
 *   The count constructors read at most fontCount records (the count comes from the
 *   SOH "FG" reply: STX "B" + 8 ASCII digits + ETX).
 *
 * CL4NX (answer to 0x12 "DF,<mode>,<kind>"; kind 0 graphics, 1 fonts, 2 formats):
 *   ASCII text "<count>{,<length>,<name>}": the number of entries, then for each entry the
 *   length of its name and the name. Names ending in ".DLF" are graphics/formats (Type "\0\x01",
 *   FontType = the number in "sbpl00NN.DLF"); other names are fonts (Type "\0\x03").
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DataConversion;

namespace obviBex.APICommand.FontCommands
{
    /// <summary>
    /// The decoded list of what one memory slot of a printer holds.
    /// </summary>
    public class FontMemory
    {
        public const string INTERNAL_FLASH = "Internal Flash ROM";
        public const string CARTRIDGE_MEMORY = "Memory Cartridge";
        public const string COMPACT_FLASH = "Compact Flash";
        public const string EXTENDED_MEMORY = "Extended Memory";
        public const string EXTENDED_MEMORY2 = "Extended Memory 2";
        public const string PCMCIA = "PCMCIA Card";
        public const string SD_CARD = "SD Card";
        public const string USB_MEMORY = "USB Memory";
        public const string NOT_SUPPORTED = "Not Supported";

        private const int HEADER_LENGTH = 100;

        public string CardType = "";
        public FontConfig[] FontConfig = new FontConfig[0];

        /// <summary>
        /// CL4NX DF reply (see the layout at the top of this file).
        /// </summary>
        public FontMemory(string cardType, string[] reply, bool isNX)
        {
            this.CardType = cardType;
            this.FontConfig = DecodeNX(reply).ToArray();
        }

        /// <summary>
        /// Records of a card slot, at most fontCount of them.
        /// </summary>
        public FontMemory(string cardType, string[] reply, int fontCount)
        {
            this.CardType = cardType;
            this.FontConfig = DecodeRecords(reply, fontCount).ToArray();
        }

        /// <summary>
        /// Records of the internal flash (or an MB printer), at most fontCount of them.
        /// </summary>
        public FontMemory(string cardType, string[] reply, bool isFlash, int fontCount)
        {
            this.CardType = cardType;
            this.FontConfig = DecodeRecords(reply, fontCount).ToArray();
        }

        private static List<FontConfig> DecodeRecords(string[] reply, int fontCount)
        {
            List<FontConfig> list = new List<FontConfig>();
            if (reply == null)
            {
                return list;
            }
            int pos = CommonUtilities.getSTX(reply);
            while (pos != -1 && list.Count < fontCount && pos + HEADER_LENGTH < reply.Length)
            {
                FontConfig config = new FontConfig();
                config.FontType = APICommand.FontCommands.FontConfig.getInput(reply, pos + 1, 2, 1);
                config.Type = APICommand.FontCommands.FontConfig.getInput(reply, pos + 3, 2, 1);
                config.FontID = APICommand.FontCommands.FontConfig.getInput(reply, pos + 5, 32, 1).TrimEnd('\0', ' ');
                long size = 0;
                for (int i = 0; i < 4; i++)
                {
                    size = (size << 8) | (uint)Conversion.HexToInt(reply[pos + 69 + i]);
                }
                config.TotalSize = size.ToString();
                list.Add(config);

                // The next record starts after this one's ETX.
                pos = NextSTX(reply, pos + HEADER_LENGTH + 1);
            }
            return list;
        }

        private static int NextSTX(string[] reply, int from)
        {
            for (int i = from; i < reply.Length; i++)
            {
                if (reply[i].Equals("02"))
                {
                    return i;
                }
            }
            return -1;
        }

        private static List<FontConfig> DecodeNX(string[] reply)
        {
            List<FontConfig> list = new List<FontConfig>();
            if (reply == null)
            {
                return list;
            }
            StringBuilder text = new StringBuilder();
            foreach (string b in reply)
            {
                text.Append((char)Conversion.HexToInt(b));
            }
            string s = text.ToString().Trim('\x12', '\r', '\n', ' ');
            int pos = 0;
            int count = int.Parse(ReadField(s, ref pos));
            for (int i = 0; i < count && pos < s.Length; i++)
            {
                int len = int.Parse(ReadField(s, ref pos));
                string name = s.Substring(pos, Math.Min(len, s.Length - pos));
                pos += name.Length + 1;

                FontConfig config = new FontConfig();
                config.FontID = name;
                if (name.EndsWith(".DLF", StringComparison.OrdinalIgnoreCase))
                {
                    config.Type = "\0\x0001";
                    config.FontType = IdFromName(name);
                }
                else
                {
                    config.Type = "\0\x0003";
                    config.FontType = name;
                }
                list.Add(config);
            }
            return list;
        }

        private static string ReadField(string s, ref int pos)
        {
            int comma = s.IndexOf(',', pos);
            if (comma == -1)
            {
                comma = s.Length;
            }
            string field = s.Substring(pos, comma - pos);
            pos = comma + 1;
            return field.Trim();
        }

        /// <summary>
        /// "sbpl0042.DLF" gives "42"; a name without a number is returned as it is.
        /// </summary>
        private static string IdFromName(string name)
        {
            string id = Path.GetFileNameWithoutExtension(name);
            if (id.StartsWith("sbpl", StringComparison.OrdinalIgnoreCase))
            {
                id = id.Substring(4);
            }
            int number;
            if (int.TryParse(id, out number))
            {
                return number.ToString();
            }
            return name;
        }

        /// <summary>
        /// CL4NX only: asks the printer (DF command) for the IDs it holds of one kind, "FMT" for
        /// formats and anything else for graphics, and returns them comma separated ("" for none).
        /// </summary>
        public static string GetGraphicIDs(ObviBexer printer, string grType)
        {
            string kind = grType.Contains("FMT") ? "2" : "0";
            string cmd = (char)0x12 + "DF," + printer.Protocol.Substring(0, 2) + "," + kind;
            string[] reply = CommonUtilities.GenericSendSBPL(printer, cmd, true, 5000);
            if (reply == null || reply.Length == 0)
            {
                throw new Exception("No Reply from printer");
            }
            List<string> ids = new List<string>();
            foreach (FontConfig config in DecodeNX(reply))
            {
                ids.Add(config.FontType);
            }
            return string.Join(",", ids.ToArray());
        }
    }
}
