/*
 * Tests the PG configuration path end to end against a printer served at one local address:
 * ConfigurationGetter reads the reply and picks a model's decoder, PGConfigWriter and the
 * per-model PGCmd classes build the ESC A ESC PG command, and Reply turns that command back into a
 * reply so the decoder can read it again. Record sets the printer's PG record first, so each test
 * that reads from the network must call it (or set its own record) before building a getter. The
 * other tests feed hand-made hex token arrays straight into the CL4NX, CT, CG and ST decoders and
 * builders, and into the SB model detection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using obviBex.APICommand.PGCommands;
using PrinterStandIn;
using Xunit;

namespace obviBex.Tests
{
    // Rules the configuration jobs rest on: the PG reply decoders and command builders (a value
    // written is the value read back), the PG writer, CL4NXConfigDict, the profile file and the CT
    // interface decoders. The stand-in at 127.0.0.39 serves the PG record to every PG model.
    public class ConfigRules
    {
        /// <summary>
        /// Every ObviBexer built by At points here, so the record that Record sets is the one each
        /// ConfigurationGetter reads.
        /// </summary>
        const string IP = "127.0.0.39";
        /// <summary>
        /// Profile files are written below this folder; only the profile test creates it, so the
        /// failed write in the framing test may find it missing.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "t3-config");

        /// <summary>
        /// Replies are handled as arrays of two-digit upper-case hex tokens, so bytes 0x02 and 0x1B
        /// become "02" and "1B".
        /// </summary>
        static string[] Hex(IEnumerable<byte> b) { return b.Select(x => x.ToString("X2")).ToArray(); }
        /// <summary>
        /// Each character is cast to one byte first, so "\x02A" gives {"02", "41"}.
        /// </summary>
        static string[] Hex(string s) { return Hex(s.Select(c => (byte)c)); }

        /// <summary>
        /// PsType is set to the model name as well, and the port is fixed at 9100.
        /// </summary>
        static ObviBexer At(string model)
        {
            return new ObviBexer { PsName = "rule", Model = model, PsType = model, InterfaceType = "LAN INTERFACE", IpAddr = IP, Port = "9100" };
        }

        /// <summary>The stand-in's record: speed 02, 8 dots/mm, 50 x 100 mm, gap 3 mm, buzzer on.</summary>
        static Printer Record()
        {
            // The printer object comes from ConfigTests.StandIn; only its "pg" setting is changed
            // here, and the caller gets it back to change settings further.
            Printer s = ConfigTests.StandIn("S84 Series", 9);
            byte[] r = new byte[31];
            r[2] = 0x02; r[7] = 0x41; r[8] = 0x03; r[15] = 0x01; r[16] = 0x90; r[17] = 0x03; r[18] = 0x20;
            r[22] = 5; r[23] = 15; r[25] = 16; r[26] = 24; r[27] = 24; r[28] = 24; r[29] = 0x01; r[30] = 24;
            // The record is stored as one unbroken hex string, 62 characters for the 31 bytes.
            s.Set("pg", string.Concat(Hex(r)));
            return s;
        }

        /// <summary>The reply the printer would give for the command's record.</summary>
        static string[] Reply(string cmd)
        {
            // A PG command is ESC A ESC P G, then the record, then ESC Z, so the record starts at
            // index 5 and ends 2 characters before the end.
            Assert.StartsWith("\x1b" + "A\x1b" + "PG", cmd);
            Assert.EndsWith("\x1b" + "Z", cmd);
            // The record is framed in STX/ETX tokens, as a real reply is; a 38-character command
            // gives 31 record tokens and 33 in all.
            return new[] { "02" }.Concat(Hex(cmd.Substring(5, cmd.Length - 7))).Concat(new[] { "03" }).ToArray();
        }

        /// <summary>
        /// The fields compared in the round trip; the test drops any of them that reads as "" for a
        /// model.
        /// </summary>
        static readonly string[] Shown = { "PrintMethod", "PrintSpeed", "PrintingMode", "DispensingMotion", "PrintDarkness", "SensorType", "BuzzerSound", "LabelHeight", "LabelWidth", "VerticalStart", "HorizontalStart" };

        static string[] Values(ConfigDict d, params string[] fields)
        {
            // Reads each field through PGConfigWriter.Current, so values are compared as the
            // display texts the writer works from.
            return fields.Select(f => PGConfigWriter.Current(d, f)).ToArray();
        }

        [Fact]
        public void PGModelsGetTheirDecoderAndWhatTheWriterBuildsReadsBackAsWritten()
        {
            // Called only to set the printer's record; its return value is not needed here.
            Record();
            foreach (string model in new[] { ObviBexer.CW4Series, ObviBexer.GY412, ObviBexer.HR2Series, ObviBexer.S84EXSeries, ObviBexer.S84Series })
            {
                ObviBexer p = At(model);
                ConfigurationGetter g = new ConfigurationGetter(p);
                ConfigDict d = g.ConfigDict;
                // The dictionary the getter keeps must be of the same type that createPGDict
                // builds from the same reply for this model.
                Assert.Equal(ConfigurationGetter.createPGDict(g.Reply, p).GetType(), d.GetType());

                // Unchanged, the command sets what the printer reported.
                string same = PGConfigWriter.Build(p, g, new Dictionary<string, string>());
                // Feeding the command back through Reply and createPGDict shows what the printer
                // would report after receiving it.
                ConfigDict back = ConfigurationGetter.createPGDict(Reply(same), p);
                string[] known = Shown.Where(f => PGConfigWriter.Current(d, f) != "").ToArray();
                Assert.Equal(Values(d, known), Values(back, known));

                // Picks table entries other than the current ones so the change can be seen; First
                // throws if a table holds only the current value.
                string speed = d.PrintSpeedDict.Values.First(v => v != d.PrintSpeed);
                string buzzer = d.BuzzerSoundDict.Values.First(v => v != d.BuzzerSound);
                Dictionary<string, string> changed = new Dictionary<string, string>
                {
                    { "PrintSpeed", speed }, { "BuzzerSound", buzzer }, { "LabelHeight", "62.5" }, { "HorizontalStart", "2" }
                };
                // Only the four named fields change; the command still carries every other field
                // from the getter's reply.
                back = ConfigurationGetter.createPGDict(Reply(PGConfigWriter.Build(p, g, changed)), p);
                // The untouched LabelWidth and PrintMethod must come back as first reported, which
                // shows that changed and unchanged slots don't overwrite each other.
                Assert.Equal(new[] { speed, buzzer, "62.5", "2", d.LabelWidth, d.PrintMethod }, Values(back, "PrintSpeed", "BuzzerSound", "LabelHeight", "HorizontalStart", "LabelWidth", "PrintMethod"));
            }

            // an S84EX (8 dots/mm) reporting speed code 16
            string[] fast = new[] { "02", "00", "00", "16" }.Concat(Enumerable.Repeat("00", 28)).Concat(new[] { "03" }).ToArray();
            // The reply carries 31 record bytes with 16 at position 3 and zeros elsewhere; the
            // decoder reads speed from that position with the 8 dots/mm scale of this model.
            Assert.Equal("13(inch/sec) 325(mm/sec)", ConfigurationGetter.createPGDict(fast, At(ObviBexer.S84EXSeries)).PrintSpeed);
        }

        /// <summary>The record positions (1-based, as after STX) where two commands differ.</summary>
        static int[] Changed(string a, string b)
        {
            // Both commands have the same fixed layout, so they are compared character by
            // character.
            Assert.Equal(a.Length, b.Length);
            // Index 5 is record position 1, after the 5-character ESC A ESC PG prefix, so
            // subtracting 4 gives the 1-based position; index 7 gives position 3.
            return Enumerable.Range(0, a.Length).Where(i => a[i] != b[i]).Select(i => i - 4).ToArray();
        }

        [Fact]
        public void EachPGCommandSetterAndPropertyChangesItsOwnSlotOfTheCommand()
        {
            Record();
            // Each model's dictionary is decoded from the same record, so every builder starts
            // from known values.
            Func<string, ConfigDict> dict = m => new ConfigurationGetter(At(m)).ConfigDict;

            CW4ConfigDict cw = (CW4ConfigDict)dict(ObviBexer.CW4Series);
            CW4PGCmd c = new CW4PGCmd(cw, At(ObviBexer.CW4Series));
            // The CW4 builder's getCommand takes a string argument; the other builders take none.
            string before = c.getCommand("");
            c.setPrintSpeed(cw.PrintSpeedDict["05"]);
            c.ZeroSlash = "01";
            c.setLabelWidth("133");
            // Three changes move exactly these four positions and no others.
            Assert.Equal(new[] { 3, 11, 18, 19 }, Changed(before, c.getCommand("")));
            // Position 3 holds the raw code 05 that the table maps to the chosen display text.
            Assert.Equal('\x05', c.getCommand("")[4 + 3]);

            GYConfigDict gy = (GYConfigDict)dict(ObviBexer.GY412);
            GYPGCmd g = new GYPGCmd(gy, At(ObviBexer.GY412));
            before = g.getCommand();
            g.setBuzzerSound(gy.BuzzerSoundDict["03"]);
            g.KanjiCode = "01";
            // The buzzer and kanji changes land at positions 11 and 30 only.
            Assert.Equal(new[] { 11, 30 }, Changed(before, g.getCommand()));

            HR2ConfigDict hr = (HR2ConfigDict)dict(ObviBexer.HR2Series);
            HR2PGCmd h = new HR2PGCmd(hr, At(ObviBexer.HR2Series));
            before = h.getCommand();
            h.setPrintMethod(hr.PrintMethodDict["01"]);
            h.setSensorType(hr.SensorTypeDict["02"]);
            // Print method and sensor type land at positions 1 and 10.
            Assert.Equal(new[] { 1, 10 }, Changed(before, h.getCommand()));

            S84exConfigDict ex = (S84exConfigDict)dict(ObviBexer.S84EXSeries);
            S84exPGCmd x = new S84exPGCmd(ex, At(ObviBexer.S84EXSeries));
            before = x.getCommand();
            x.setPowerSaving("30");
            x.InitialFeed = "01";
            // Power saving and initial feed land at positions 25 and 14.
            Assert.Equal(new[] { 14, 25 }, Changed(before, x.getCommand()));
            // The text "30" is written as a single character of value 30, not as two digits.
            Assert.Equal((char)30, x.getCommand()[4 + 25]);
            // A display text the table does not hold sends code 0.
            x.setPrintSpeed("warp");
            // The unknown text leaves a zero byte at the speed position instead of throwing.
            Assert.Equal('\0', x.getCommand()[4 + 3]);
        }

        [Fact]
        public void TheConfigurationReaderNeedsAFramedReplyLongEnoughForTheLayout()
        {
            // The printer object is kept so its record can be replaced below.
            Printer s = Record();
            // A reply counts as framed only if it starts with the STX token and ends with ETX;
            // null, a missing ETX and a reversed pair all fail.
            Assert.False(ConfigurationGetter.hasFrame(null));
            Assert.False(ConfigurationGetter.hasFrame(new[] { "02", "00" }));
            Assert.False(ConfigurationGetter.hasFrame(new[] { "03", "00", "02" }));
            Assert.True(ConfigurationGetter.hasFrame(new[] { "02", "03" }));

            // A two-byte record is too short for the CW4 layout, so the getter gives a null
            // dictionary.
            s.Set("pg", "0001");
            Assert.Null(new ConfigurationGetter(At(ObviBexer.CW4Series)).ConfigDict);
            // A printer that does not answer gives no configuration (and no exception).
            ObviBexer gone = At(ObviBexer.S84Series);
            // No printer answers at this address.
            gone.IpAddr = "127.0.0.29";
            Assert.Null(new ConfigurationGetter(gone).ConfigDict);
            // With nothing read, the profile file is not written and writeToFile reports false.
            Assert.False(new PrinterProfile(gone).writeToFile(Path.Combine(Dir, "none.xml")));
        }

        [Fact]
        public void TheProfileFileKeepsTheReplyAndGivesBackTheCommandThatSetsIt()
        {
            Printer s = Record();
            // The profile is written into the shared temp folder, which is created here if
            // missing.
            Directory.CreateDirectory(Dir);
            string file = Path.Combine(Dir, "rule.xml");
            Assert.True(new PrinterProfile(At(ObviBexer.CW4Series)).writeToFile(file));
            Assert.Contains("name=\"PrintSpeed\"", File.ReadAllText(file));
            // The model is read back from the saved file.
            Assert.Equal(ObviBexer.CW4Series, obviBex.dialog.MassiveConfigApply.GetModelFromConfigFile(file));
            string cmd = new PrinterProfile(At(ObviBexer.CW4Series), file).getCmd();
            // The command built from the saved profile carries exactly the record that was read,
            // byte for byte.
            Assert.Equal(s.Get("pg"), string.Concat(Hex(cmd.Substring(5, cmd.Length - 7))));

            // A profile that names a model but holds no Reply element gives an empty command.
            File.WriteAllText(file, "<PrinterProfile><Model name=\"S84 Series\"/></PrinterProfile>");
            Assert.Equal("", new PrinterProfile(At(ObviBexer.S84Series), file).getCmd());
            // So does a file that isn't XML.
            File.WriteAllText(file, "not xml");
            Assert.Equal("", new PrinterProfile(At(ObviBexer.S84Series), file).getCmd());

            // CL4NX: one DC2 PA block per copied section; the interface sections stay the printer's own.
            string text = "99,SPEED:6\r\n,SB,ZEROSLASH:1\r\nKANJI:0\r\n,IL,PORT1:9100\r\n,CB,PRTCLN:1\r\n";
            // The reply is stored as space-separated hex tokens between 02 and 03, as writeToFile
            // writes it.
            File.WriteAllText(file, "<PrinterProfile><Model name=\"CL4NX Series\"/><Reply data=\"02 " + string.Join(" ", Hex(text)) + " 03\"/></PrinterProfile>");
            cmd = new PrinterProfile(At(ObviBexer.CL4NXSeries), file).getCmd();
            // The header section (99 with SPEED) and the IL interface section are skipped; each
            // kept section's lines are joined with Environment.NewLine into one block.
            Assert.Equal(CommonUtilities.BuildCommands("ZEROSLASH:1" + Environment.NewLine + "KANJI:0", "SB") + CommonUtilities.BuildCommands("PRTCLN:1", "CB"), cmd);
        }

        [Fact]
        public void CL4NXConfigDictReadsSectionKeysValuesWithColonsAndTheInterfaceSections()
        {
            // A CL4NX reply is text: a leading count, lines of KEY:VALUE, and section headers
            // written as ",XX,".
            string pc = "\x02" + "120,MODEL:CL4NX 203dpi\r\nSPEED:6\r\nLAN MAC:00:19:98:00:00:35\r\n,IL,PORT1:9100\r\nPORT2:1025\r\n,SB,ZEROSLASH:1\r\n\x03";
            CL4NXConfigDict d = new CL4NXConfigDict(Hex(pc), ObviBexer.CL4NXSeries);
            // SPEED:6 is shown as inch and mm per second.
            Assert.Equal("6(inch/sec) 150(mm/sec)", d.PrintSpeed);
            // Keys are stored by section prefix, so PORT1 under IL becomes IL_PORT1; LAN MAC holds
            // several colons and parsing must go on past it.
            Assert.Equal(new[] { "9100", "1025", "1" }, new[] { d.IL_PORT1, d.IL_PORT2, d.SB_ZEROSLASH });

            // A PB reply has its own header form (PB, count, section, length) and is merged into
            // the existing dictionary.
            string pb = "\x02PB,60,IL,14,\r\nPORT1:1234\r\n,IW,12,\r\nEAPMODE:2\r\n\x03";
            d.ProcessPB_CY(Hex(pb));
            // IL_PORT1 changes from 9100 to 1234, and the IW section adds IW_EAPMODE.
            Assert.Equal(new[] { "1234", "2" }, new[] { d.IL_PORT1, d.IW_EAPMODE });
            // A reply of STX alone changes nothing.
            d.ProcessPB_CY(new[] { "02" });
            Assert.Equal("1234", d.IL_PORT1);
        }

        [Fact]
        public void CL4NXInterfaceInformationGivesTheWLANRegionAndTheInnerMethodOfTheEAPMode()
        {
            // The CL4NX printer answers the PB and CY queries from these "nx." settings.
            Printer s = ConfigTests.StandIn("CL4NX Series", 6);
            s.Set("nx.CY_REGION", "JP");
            s.Set("nx.IW_EAPMODE", "4");
            s.Set("nx.IW_INNER_TTLS", "3");
            ObviBexer p = At(ObviBexer.CL4NXSeries);
            // The printer's own address is used, not the shared PG address.
            p.IpAddr = s.Address.ToString();
            ConfigurationGetter g = new ConfigurationGetter(p);
            g.ProcessPB_CY_forInfInfo();
            CL4NXConfigDict d = (CL4NXConfigDict)g.ConfigDict;
            // With EAP mode 4 the inner value is read from the TTLS inner setting.
            Assert.Equal(new[] { "JP", "4", "3" }, new[] { d.CY_WLANRegionCode, d.IW_EAPMODE, d.IW_INNER_VALUE });
            s.Set("nx.IW_EAPMODE", "3");
            g = new ConfigurationGetter(p);
            g.ProcessPB_CY_forInfInfo();
            // With EAP mode 3 the same TTLS setting is not used and the inner value is "0".
            Assert.Equal("0", ((CL4NXConfigDict)g.ConfigDict).IW_INNER_VALUE);
        }

        [Fact]
        public void CTInterfaceRepliesAreDecodedAndUnknownCodesSaySo()
        {
            // The LAN mode is a single code byte after STX; a code with no text gives
            // UNEXPECTED_VALUE.
            Assert.Equal("STATUS3/ENQ response", new CTLANInfo(new[] { "02", "02", "03" }).LanMode);
            Assert.Equal("Protocol for driver (STATUS4)/cyclic response", new CTLANInfo(new[] { "02", "00", "03" }).LanMode);
            Assert.Equal(CommandClass.UNEXPECTED_VALUE, new CTLANInfo(new[] { "02", "07", "03" }).LanMode);

            // Fixed-width ASCII digits: DHCP 1, RARP 0, then three 12-digit addresses whose groups
            // lose leading zeros, so 192168001010 reads 192.168.1.10.
            CTOnboardLAN lan = new CTOnboardLAN(Hex("\x02" + "10192168001010255255255000010000000001\x03"));
            Assert.Equal(new[] { "Enabled", "Disabled", "192.168.1.10", "255.255.255.0", "10.0.0.1" }, new[] { lan.DHCP, lan.RARP, lan.IpAddress, lan.SubnetMask, lan.DefaultGateway });
            // A reply shorter than the layout throws.
            Assert.ThrowsAny<Exception>(() => new CTOnboardLAN(Hex("\x02" + "10192\x03")));

            // Comma-separated fields in order: PIN, authentication, mode, four numbers of which
            // the first and last are read as ISI and PSW, then the name.
            CTBluetoothInfo bt = new CTBluetoothInfo(Hex("\x02" + "1234,2,1,10,20,30,40,Line 3\x03"));
            Assert.Equal(new[] { "1234", "Authentication Level 2-2", "Status 3", "10", "40", "Line 3" }, new[] { bt.PinCode, bt.AuthenticationMode, bt.BluetoothMode, bt.ISI, bt.PSW, bt.DeviceName });
            // An unknown authentication code gives UNEXPECTED_VALUE; the other bad fields don't
            // throw.
            Assert.Equal(CommandClass.UNEXPECTED_VALUE, new CTBluetoothInfo(Hex("\x02" + "1234,9,x,1,2,3,4,n\x03")).AuthenticationMode);
            // Too few fields throw.
            Assert.ThrowsAny<Exception>(() => new CTBluetoothInfo(Hex("\x02" + "1234,2\x03")));

            // The two bytes 01 2C read as one number: 0x012C = 300.
            CTIEEEInfo ieee = new CTIEEEInfo(new[] { "02", "01", "01", "2C", "03" });
            Assert.Equal(new[] { "Multi buffer", "300" }, new[] { ieee.ReceiveMode, ieee.AckLength });
            Assert.Equal("Single buffer", new CTIEEEInfo(new[] { "02", "00", "00", "0A", "03" }).ReceiveMode);
            Assert.Equal(CommandClass.UNEXPECTED_VALUE, new CTIEEEInfo(new[] { "02", "05", "00", "0A", "03" }).ReceiveMode);

            CGWLANInfo w = new CGWLANInfo { SsID = "lab", Dhcp_mode = "1" };
            // Each WZ command carries the item number, a comma and that item's value; 10 takes the
            // SSID, 1 the DHCP mode.
            Assert.Equal("\x1b" + "A\x1b" + "WZ10,lab\x1b" + "Z", w.getSingleCommand(10));
            Assert.Equal("\x1b" + "A\x1b" + "WZ1,1\x1b" + "Z", w.getSingleCommand(1));
            // An item number with no value still gives the command, with an empty value.
            Assert.Equal("\x1b" + "A\x1b" + "WZ99,\x1b" + "Z", w.getSingleCommand(99));

            // the full S-type block carries every key, the EAP password and fast roaming included
            APICommand.STWANInfo st = new APICommand.STWANInfo { Eap_username = "me", Eap_password = "pw", Eap_password_secret_key = "k", Ttls_internal_authentication = "a",
                Ttls_server_authentication = "b", Pear_server_authentication = "c", Pac_file_auto = "d", Fast_roaming = "1" };
            // The last nine fields, in order, end the full command.
            Assert.EndsWith(",me,pw,k,a,b,c,d,1\x1b" + "Z", st.getAllCommands());
        }

        [Fact]
        public void AnSBReplyOfFirmware61Point0IsAnS86exAndOther61RepliesAreS84ex()
        {
            // A reply of STX, a 16-character firmware field, an 8-character field, a 20-character
            // name and a 15-character interface field, then ETX.
            Func<string, string> model = fw => CommonUtilities.getObviBexer(
                Hex("\x02" + fw.PadRight(16) + "01.00.00" + "rule".PadRight(20) + "LAN".PadRight(15) + "\x03"), new ObviBexer { PsName = "", Model = "" }).Model;
            // Both firmware texts start with 61; the minor part decides, so 61.05 is the S86EX and
            // 61.15 the S84EX.
            Assert.Equal(ObviBexer.S86EXSeries, model("61.05.00.00"));
            Assert.Equal(ObviBexer.S84EXSeries, model("61.15.00.00"));
        }
    }
}
