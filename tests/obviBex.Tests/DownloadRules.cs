using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using obviBex.APICommand.FontCommands;
using obviBex.Utils;
using Xunit;

namespace obviBex.Tests
{
    // Rules the font, graphics, format and firmware downloads rest on: the memory replies
    // (FontMemory, FontConfig, FreeMemoryDict), the command builders and the firmware sender's
    // chunking. Address 127.0.0.49, port 9109.
    public class DownloadRules : IDisposable
    {
        /// <summary>
        /// One name per process, made unique by a Guid; the constructor creates the directory and
        /// Dispose removes it with its contents after each test.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "t4-rules-" + Guid.NewGuid().ToString("N"));

        public DownloadRules() { Directory.CreateDirectory(Dir); }

        public void Dispose() { Directory.Delete(Dir, true); }

        /// <summary>
        /// Turns bytes into the per-byte hex strings the parsers take.
        /// </summary>
        static string[] Hex(IEnumerable<byte> b) { return b.Select(x => x.ToString("X2")).ToArray(); }
        /// <summary>
        /// Each character is taken as one byte, so "AB" becomes {"41", "42"}.
        /// </summary>
        static string[] Hex(string s) { return Hex(s.Select(c => (byte)c)); }

        static byte[] Header(string kind, string id, string name, int size)
        {
            // A 100-byte slot record: bytes 0 and 1 hold the id, bytes 2 and 3 the kind, the name
            // starts at byte 4 and the size sits in bytes 68 to 71.
            byte[] h = new byte[100];
            h[0] = (byte)id[0]; h[1] = (byte)id[1];
            h[2] = (byte)kind[0]; h[3] = (byte)kind[1];
            Encoding.ASCII.GetBytes(name).CopyTo(h, 4);
            // The size is big-endian: 70000 is written as 00 01 11 70.
            h[68] = (byte)(size >> 24); h[69] = (byte)(size >> 16); h[70] = (byte)(size >> 8); h[71] = (byte)size;
            return h;
        }

        static ObviBexer Printer(string model, bool standard = true)
        {
            // StandardProtocol defaults to true; passing false is how the non-standard escape
            // character is tested.
            return new ObviBexer { PsName = "rule", Model = model, InterfaceType = "LAN INTERFACE", IpAddr = "127.0.0.49", Port = "9109", StandardProtocol = standard };
        }

        [Fact]
        public void FontMemoryDecodesSlotRecordsUpToTheCountAndCL4NXNameLists()
        {
            // The reply opens with byte 0x15 ahead of the records.
            List<byte> reply = new List<byte> { 0x15 };
            foreach (byte[] h in new[] { Header("\0\x0002", "01", "sbpl0001.DLF", 70000), Header("\0\x0001", "42", "logo", 300) })
            {
                // Each record is framed by 0x02 and 0x03, so each one takes 103 bytes.
                reply.Add(2); reply.AddRange(h); reply.Add(3);
            }
            // A count of 5 with two records present yields only the two.
            FontConfig[] all = new FontMemory(FontMemory.INTERNAL_FLASH, Hex(reply), true, 5).FontConfig;
            Assert.Equal(new[] { "01", "42" }, all.Select(c => c.FontType));
            Assert.Equal(new[] { "\0\x0002", "\0\x0001" }, all.Select(c => c.Type));
            Assert.Equal(new[] { "sbpl0001.DLF", "logo" }, all.Select(c => c.FontID));
            Assert.Equal(new[] { "70000", "300" }, all.Select(c => c.TotalSize));
            // A count of 1 reads only the first record.
            Assert.Single(new FontMemory(FontMemory.SD_CARD, Hex(reply), 1).FontConfig);
            // A null reply yields no records.
            Assert.Empty(new FontMemory(FontMemory.SD_CARD, null, 1).FontConfig);
            // a record cut short is not read
            Assert.Single(new FontMemory(FontMemory.SD_CARD, Hex(reply).Take(150).ToArray(), 5).FontConfig);

            // A comma-separated CL4NX name list whose first field is 2 yields two entries.
            FontConfig[] nx = new FontMemory(FontMemory.SD_CARD, Hex("2,12,sbpl0042.DLF,9,Arial.ttf"), true).FontConfig;
            Assert.Equal(new[] { "42", "Arial.ttf" }, nx.Select(c => c.FontType));
            Assert.Equal(new[] { "\0\x0001", "\0\x0003" }, nx.Select(c => c.Type));
            // A list whose count field is "0" yields no entries.
            Assert.Empty(new FontMemory(FontMemory.SD_CARD, Hex("0"), true).FontConfig);

            Assert.Equal("ACE", FontConfig.getInput(Hex("ABCDE"), 0, 3, 2));
            Assert.Equal("DE", FontConfig.getInput(Hex("ABCDE"), 3, 5, 1));
        }

        [Fact]
        public void FreeMemoryDictReadsTheFourAreasOfEBAndTheCL4NXText()
        {
            // The reply is STX, four 8-character fields and ETX.
            FreeMemoryDict eb = new FreeMemoryDict(Hex("\x0015\x0002" + "00524288" + "01048576" + "00262144" + "00524288" + "\x0003"));
            Assert.Equal(new[] { "00524288", "01048576", "00262144", "00524288" }, new[] { eb.FontEmptyArea, eb.FontTotalArea, eb.GraphicEmptyArea, eb.GraphicTotalArea });
            // 32 is four fields of 8 characters.
            Assert.Equal(32, FreeMemoryDict.DATA_LENGTH);

            FreeMemoryDict cut = new FreeMemoryDict(Hex("\x0002" + "0052"));
            // Only four characters follow STX, so the first field gets them and the other three
            // are empty.
            Assert.Equal(new[] { "0052", "", "", "" }, new[] { cut.FontEmptyArea, cut.FontTotalArea, cut.GraphicEmptyArea, cut.GraphicTotalArea });
            // A reply without STX, or a null reply, gives empty fields.
            Assert.Equal("", new FreeMemoryDict(Hex("no stx")).FontEmptyArea);
            Assert.Equal("", new FreeMemoryDict((string[])null).FontTotalArea);

            FreeMemoryDict one = new FreeMemoryDict("1000, 4000", true);
            // Two values cover the font area and are repeated for the graphic area.
            Assert.Equal(new[] { "1000", "4000", "1000", "4000" }, new[] { one.FontEmptyArea, one.FontTotalArea, one.GraphicEmptyArea, one.GraphicTotalArea });
            FreeMemoryDict four = new FreeMemoryDict("1/2/3/4", true);
            // Four slash-separated values fill the four fields in order.
            Assert.Equal(new[] { "1", "2", "3", "4" }, new[] { four.FontEmptyArea, four.FontTotalArea, four.GraphicEmptyArea, four.GraphicTotalArea });
        }

        [Fact]
        public void FontHeaderCarriesRecallStyleSlotNameAndSizeAndTheCommandFramesIt()
        {
            FontDownloadCommand card = new FontDownloadCommand(Printer(ObviBexer.GTSeries), FontMemory.CARTRIDGE_MEMORY, null);
            // GetHeaderData is private and is called by reflection with a 40-character name.
            byte[] h = (byte[])App.Invoke(card, "GetHeaderData", new string('N', 40), 70000, FontDownloadCommand.STYLE_CODE_DEFAULT, "A");
            Assert.Equal(new byte[] { 0, (byte)'A', 0, 3 }, h.Take(4));
            // The name is cut to 32 characters, and byte 36 after it stays zero.
            Assert.Equal(new string('N', 32), Encoding.ASCII.GetString(h, 4, 32));
            Assert.Equal(0, h[36]);
            // The size is big-endian: 70000 is 0x00011170.
            Assert.Equal(new byte[] { 0x00, 0x01, 0x11, 0x70 }, h.Skip(68).Take(4));
            Assert.Equal(new byte[] { (byte)'A', 0, 0 }, h.Skip(88).Take(3));

            FontDownloadCommand flash = new FontDownloadCommand(Printer(ObviBexer.GTSeries), FontMemory.INTERNAL_FLASH, null);
            h = (byte[])App.Invoke(flash, "GetHeaderData", "F", 1, FontDownloadCommand.STYLE_CODE_EXTENDED, "A");
            Assert.Equal(new byte[] { (byte)'4', (byte)'1', 0, 2 }, h.Take(4));
            Assert.Equal(new byte[] { (byte)'A', (byte)'2', (byte)'0' }, h.Skip(88).Take(3));

            byte[] cmd = (byte[])App.Invoke(flash, "ConstructFontCommand", new byte[] { 4, (byte)'2' }, h, new byte[] { 9, 9 });
            // The leading bytes passed in come first, then ESC A ESC F D.
            Assert.Equal(new byte[] { 4, (byte)'2', 0x1B, (byte)'A', 0x1B, (byte)'F', (byte)'D' }, cmd.Take(7));
            // The 100-byte header follows unchanged.
            Assert.Equal(h, cmd.Skip(7).Take(100));
            // Then come ESC Z, STX '0' ETX, and the data framed by STX and ETX.
            Assert.Equal(new byte[] { 0x1B, (byte)'Z', 2, (byte)'0', 3, 2, 9, 9, 3 }, cmd.Skip(107));
        }

        [Fact]
        public void GraphicAndFormatCommandsWrittenToFile()
        {
            string f = Path.Combine(Dir, "cmd.prn");
            ObviBexer p = Printer(ObviBexer.GTSeries);

            GraphicDownloadCmd.SendGraphicBMP(new byte[] { 1, 2, 3 }, 12, 7, p, f);
            // The id 7 is padded to "007" and the length 3 to "00003", and the data bytes follow
            // the comma.
            Assert.Equal("\x0002\x001BA\x001BCC1\x001BGT007,00003,\x0001\x0002\x0003\x001BZ\x0003", Encoding.ASCII.GetString(File.ReadAllBytes(f)));
            GraphicDownloadCmd.SendGraphicPCX(new byte[] { 1 }, 2, 7, p, f);
            Assert.Contains("\x001BCC2\x001BPI007,00001,", Encoding.ASCII.GetString(File.ReadAllBytes(f)));
            // SATO graphics: bytes 3-8 of the file follow GIB, the rest follows the ID
            GraphicDownloadCmd.SendGraphics(Encoding.ASCII.GetBytes("xxxHEADERdata"), 1, 5, p, f);
            Assert.Equal("\x0002\x001BA\x001BCC1\x001BGIBHEADER005data\x001BZ\x0003", Encoding.ASCII.GetString(File.ReadAllBytes(f)));

            FormatDownloadCmd.SendFormat(1, 7, "/N,1", p, f);
            // The format text follows "YS," and the three-digit id, and this output has no STX or
            // ETX.
            Assert.Equal("\x001BA\x001BCC1\x001BYS,007/N,1\x001BZ", Encoding.ASCII.GetString(File.ReadAllBytes(f)));
            FormatDownloadCmd.PrintFormat(2, 1234, p, new System.Drawing.Point(5, 120), f);
            // The point's Y value 120 follows V, and 1234 is written as 999.
            Assert.Equal("\x001BA\x001BV120\x001BCC2\x001BYR,999\x001BQ1\x001BZ", Encoding.ASCII.GetString(File.ReadAllBytes(f)));

            // a printer on the non-standard protocol gets its own escape character
            ObviBexer nonStd = Printer(ObviBexer.GTSeries, false);
            nonStd.PCESC = "{";
            FormatDownloadCmd.SendFormat(1, 7, "/N,1", nonStd, f);
            // PCESC replaces every ESC in the output.
            Assert.Equal("{A{CC1{YS,007/N,1{Z", Encoding.ASCII.GetString(File.ReadAllBytes(f)));
            // a whole command is re-mapped character by character: CAN has a substitute, the digit 0 none
            nonStd.PCCAN = "!";
            // ESC becomes "{" and CAN becomes "!", while the digit 0 is left as it is.
            Assert.Equal("{A{DI0!{Z", CommonUtilities.SBPLNonStandConf("\x1b" + "A\x1b" + "DI0\x18\x1b" + "Z", nonStd));
        }

        [Fact]
        public void LanSenderSendsOnePercentChunksGrowsTheLastOneAndReadsTheAck()
        {
            // The sender type is looked up by name in the app's assembly.
            Type lan = typeof(Main).Assembly.GetType("obviBex.dialog.FirmwareDownload.SendFileHelper_LAN");
            ObviBexer p = Printer(ObviBexer.GTSeries);
            // Listens on the address and port Printer aims at.
            TcpListener listener = new TcpListener(IPAddress.Parse("127.0.0.49"), 9109);
            listener.Start();
            try
            {
                foreach (int size in new[] { 50650, 1000 })
                {
                    // The bytes follow the pattern (byte)(i * 7), so a missing or misplaced chunk
                    // changes the received bytes.
                    byte[] data = Enumerable.Range(0, size).Select(i => (byte)(i * 7)).ToArray();
                    string file = Path.Combine(Dir, "fw" + size + ".bin");
                    File.WriteAllBytes(file, data);
                    MemoryStream got = new MemoryStream();
                    // Acts as the printer: reads until every byte has arrived, answers with 0x06,
                    // and waits 500 ms before closing so the sender can read the reply.
                    Thread printer = new Thread(() =>
                    {
                        using (TcpClient c = listener.AcceptTcpClient())
                        {
                            NetworkStream s = c.GetStream();
                            byte[] b = new byte[65536];
                            // A read of 0 or less means the peer closed, which ends the loop
                            // early.
                            while (got.Length < size) { int n = s.Read(b, 0, b.Length); if (n <= 0) break; got.Write(b, 0, n); }
                            s.WriteByte(0x06);
                            Thread.Sleep(500);
                        }
                    });
                    printer.Start();

                    object sender = Activator.CreateInstance(lan, p);
                    App.Invoke(sender, "OpenFileNConnection", file);
                    // ChunkSize is max(size / 100, 128): 50650 gives 506, while 1000 gives 10, so
                    // 128 is used.
                    Assert.Equal(Math.Max(size / 100, 128), (int)lan.GetProperty("ChunkSize").GetValue(sender));
                    List<long> chunks = new List<long>();
                    long n1;
                    while ((n1 = (long)App.Invoke(sender, "RunSendFile")) > 0) chunks.Add(n1);
                    string[] ack = (string[])App.Invoke(sender, "GetReplyNClose", true, 5000);
                    // Joining the thread makes sure got holds everything before it is compared.
                    printer.Join();

                    Assert.Equal(data, got.ToArray());
                    Assert.Equal(new[] { "06" }, ack);
                    // 99 × 506 = 50094, so the last chunk of 556 takes the rest of 50650; for 1000
                    // bytes, 7 × 128 = 896 leaves a final chunk of 104.
                    if (size == 50650) Assert.Equal(Enumerable.Repeat(506L, 99).Concat(new[] { 556L }), chunks);
                    else Assert.Equal(Enumerable.Repeat(128L, 7).Concat(new[] { 104L }), chunks);
                }
            }
            finally { listener.Stop(); }

            // nothing listening: the connection fails
            object none = Activator.CreateInstance(lan, p);
            // With the listener stopped, opening the connection throws.
            Assert.ThrowsAny<Exception>(() => App.Invoke(none, "OpenFileNConnection", Path.Combine(Dir, "fw1000.bin")));
        }
    }
}
