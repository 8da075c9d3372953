using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Text;

namespace obviBex.Utils
{
    /// <summary>
    /// Renders TrueType glyphs into the printer's bitmap-font data.
    ///
    /// GenerateTTFBMPSel returns the blocks FontDownloadCommand sends:
    ///   [0]  the header command: ESC A ESC FD, a 100-byte header, ESC Z. The printer answers
    ///        STX "A" to accept (STX "B" when the ID is taken); then STX "0" ETX gets STX "O".
    ///        Header: bytes 0-1 font ID as two digits, 2-3 NUL 0x02 (font in internal flash),
    ///        4-35 font name, 36-47 "Bitmap", 48-51 "10", 52-53 cell height (pixels),
    ///        54-55 first character, 56-57 last character, 58-59 number of characters,
    ///        60 bold, 61 italic, 62-63 point size, 68-71 size of all character data,
    ///        88 recall parameter character, 89-90 style marker (as for TrueType fonts); all
    ///        numbers big-endian.
    ///   [1..] one block per character: STX, character code (2 bytes), width and height in
    ///        pixels (1 byte each), the rows of the glyph (1 bit per pixel, 1 = black, most
    ///        significant bit first, each row padded to whole bytes), ETX.
    /// </summary>
    public class MBTTF2BMP
    {
        /// <summary>Printer resolution the point size is converted with (dots per inch).</summary>
        private const int PRINTER_DPI = 203;

        /// <summary>
        /// fontFile is relative to FontUtil.getFontFolder() (or a full path). The characters are
        /// the ranges in chars (each Point is X = first code, Y = last code), or start..end when
        /// chars is null or empty.
        /// </summary>
        public static byte[][] GenerateTTFBMPSel(string fontFile, int size, bool bold, bool italic, int start, int end, int recallPara,
            string fontName, string styleCode, SortedDictionary<int, List<Point>> chars, ObviBexer printer)
        {
            List<int> codes = new List<int>();
            if (chars != null && chars.Count > 0)
            {
                foreach (List<Point> ranges in chars.Values)
                {
                    foreach (Point range in ranges)
                    {
                        for (int c = range.X; c <= range.Y; c++)
                        {
                            if (!codes.Contains(c))
                            {
                                codes.Add(c);
                            }
                        }
                    }
                }
                codes.Sort();
            }
            else
            {
                for (int c = start; c <= end; c++)
                {
                    codes.Add(c);
                }
            }
            if (codes.Count == 0)
            {
                throw new ArgumentException("No characters selected");
            }

            string path = fontFile;
            if (!File.Exists(path))
            {
                path = Path.Combine(FontUtil.getFontFolder(), fontFile.Replace('\\', Path.DirectorySeparatorChar));
            }

            float pixelSize = size * PRINTER_DPI / 72f;
            List<byte[]> blocks = new List<byte[]>();
            int cellHeight;
            using (PrivateFontCollection collection = new PrivateFontCollection())
            {
                collection.AddFontFile(path);
                FontFamily family = collection.Families[0];
                FontStyle style = FontStyle.Regular;
                if (bold)
                {
                    style |= FontStyle.Bold;
                }
                if (italic)
                {
                    style |= FontStyle.Italic;
                }
                if (!family.IsStyleAvailable(style))
                {
                    style = FontStyle.Regular;
                }
                Font font = new Font(family, pixelSize, style, GraphicsUnit.Pixel);
                try
                {
                    cellHeight = (int)Math.Ceiling(font.GetHeight());
                }
                catch (ArgumentException)
                {
                    // libgdiplus (Mono) cannot measure fonts loaded from a file; the same font
                    // installed on the system is used by its family name instead.
                    font.Dispose();
                    font = new Font(family.Name, pixelSize, style, GraphicsUnit.Pixel);
                    cellHeight = (int)Math.Ceiling(font.GetHeight());
                }
                using (font)
                {
                    foreach (int code in codes)
                    {
                        blocks.Add(RenderCharacter(font, code, cellHeight));
                    }
                }
            }

            int dataSize = 0;
            foreach (byte[] block in blocks)
            {
                dataSize += block.Length - 2;
            }

            byte[] header = new byte[100];
            byte[] id = Encoding.ASCII.GetBytes((recallPara % 100).ToString("D2"));
            header[0] = id[0];
            header[1] = id[1];
            header[2] = 0x00;
            header[3] = 0x02;
            PutText(header, 4, 32, fontName);
            PutText(header, 36, 12, "Bitmap");
            PutText(header, 48, 4, "10");
            PutNumber(header, 52, 2, cellHeight);
            PutNumber(header, 54, 2, codes[0]);
            PutNumber(header, 56, 2, codes[codes.Count - 1]);
            PutNumber(header, 58, 2, codes.Count);
            header[60] = (byte)(bold ? 1 : 0);
            header[61] = (byte)(italic ? 1 : 0);
            PutNumber(header, 62, 2, size);
            PutNumber(header, 68, 4, dataSize);
            header[88] = id[1];
            if (styleCode == FontDownloadCommand.STYLE_CODE_STANDARD)
            {
                header[89] = 0x31;
                header[90] = 0x30;
            }
            else if (styleCode == FontDownloadCommand.STYLE_CODE_EXTENDED)
            {
                header[89] = 0x32;
                header[90] = 0x30;
            }
            else if (styleCode == FontDownloadCommand.STYLE_CODE_DOUBLE_BYTE)
            {
                header[89] = 0x30;
                header[90] = 0x30;
            }

            List<byte> first = new List<byte>();
            first.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1B, printer));
            first.Add(0x41);
            first.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1B, printer));
            first.Add(0x46);
            first.Add(0x44);
            first.AddRange(header);
            first.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1B, printer));
            first.Add(0x5A);

            byte[][] result = new byte[blocks.Count + 1][];
            result[0] = first.ToArray();
            for (int i = 0; i < blocks.Count; i++)
            {
                result[i + 1] = blocks[i];
            }
            return result;
        }

        private static byte[] RenderCharacter(Font font, int code, int cellHeight)
        {
            string text = char.ConvertFromUtf32(code);
            int width;
            using (Bitmap probe = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(probe))
            {
                SizeF measured = g.MeasureString(text, font, PointF.Empty, StringFormat.GenericTypographic);
                width = Math.Max(1, (int)Math.Ceiling(measured.Width));
            }
            width = Math.Min(width, 255);
            int height = Math.Min(cellHeight, 255);
            int rowBytes = (width + 7) / 8;

            List<byte> block = new List<byte>();
            block.Add(0x02);
            block.Add((byte)(code >> 8));
            block.Add((byte)code);
            block.Add((byte)width);
            block.Add((byte)height);
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    g.DrawString(text, font, Brushes.Black, 0, 0, StringFormat.GenericTypographic);
                }
                for (int y = 0; y < height; y++)
                {
                    byte[] row = new byte[rowBytes];
                    for (int x = 0; x < width; x++)
                    {
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.5f)
                        {
                            row[x / 8] |= (byte)(0x80 >> (x % 8));
                        }
                    }
                    block.AddRange(row);
                }
            }
            block.Add(0x03);
            return block.ToArray();
        }

        private static void PutText(byte[] target, int offset, int length, string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text ?? "");
            for (int i = 0; i < length && i < data.Length; i++)
            {
                target[offset + i] = data[i];
            }
        }

        private static void PutNumber(byte[] target, int offset, int length, int value)
        {
            for (int i = length - 1; i >= 0; i--)
            {
                target[offset + i] = (byte)(value & 0xFF);
                value >>= 8;
            }
        }
    }
}
