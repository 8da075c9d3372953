using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using obviBex.dialog;
using PrinterStandIn;
using Xunit;

namespace obviBex.Tests
{
    // The configuration jobs through Main's own handlers against stand-in printers on
    // 127.0.0.30 - .37: printer, label and head configuration, the interface dialogs, saving and
    // applying a configuration, mass apply, the CL4NX dialogs, RTC, RFID mode and DIP switches.
    // What a dialog writes is read back from the stand-in's state.
    [Collection("app")]
    public class ConfigTests : IDisposable
    {
        readonly App app;
        readonly TreeView tree;
        /// <summary>
        /// The root's child nodes as they were when the test began; Dispose removes every node not
        /// in this snapshot.
        /// </summary>
        readonly TreeNode[] before;
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "t3-config");
        static readonly Dictionary<string, Printer> standIns = new Dictionary<string, Printer>();

        public ConfigTests(App app)
        {
            this.app = app;
            tree = App.Get<TreeView>(app.Main, "treeView");
            // The snapshot is read inside app.Do because tree nodes belong to the UI thread.
            before = app.Do(() => tree.Nodes[0].Nodes.Cast<TreeNode>().ToArray());
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            // Answer is set to Yes before closing, so any message box raised while forms close or
            // printers stop is answered Yes.
            app.Answer = DialogResult.Yes;
            app.Do(() =>
            {
                // ToList copies the forms first because closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != app.Main).ToList()) f.Close();
                // Except(before) leaves only the nodes this test added; ToList is needed again
                // because Remove changes the Nodes collection.
                foreach (TreeNode n in tree.Nodes[0].Nodes.Cast<TreeNode>().Except(before).ToList())
                {
                    ((ObviBexer)n.Tag).stopThread();
                    n.Remove();
                }
                // Reselecting the root keeps the next test from starting with a removed printer's
                // node selected.
                tree.SelectedNode = tree.Nodes[0];
            });
        }

        // ---- helpers ----------------------------------------------------------------------------

        /// <summary>The stand-in of model on 127.0.0.3n (started once; its state kept between tests).</summary>
        internal static Printer StandIn(string model, int n)
        {
            string ip = "127.0.0.3" + n;
            // The dictionary is shared by every test, so the lookup and the insert happen under
            // one lock and each address is started at most once.
            lock (standIns)
            {
                Printer p;
                if (!standIns.TryGetValue(ip, out p))
                {
                    string state = Path.Combine(Dir, ip);
                    // A state folder left from an earlier run is deleted, so the first start of an
                    // address begins from fresh state; later calls return the running Printer with
                    // whatever earlier tests wrote.
                    if (Directory.Exists(state)) Directory.Delete(state, true);
                    p = new Printer(model, ip, state);
                    p.Start();
                    standIns[ip] = p;
                }
                return p;
            }
        }

        /// <summary>The printer put in the tree as the add-printer dialog hands it over, and selected.</summary>
        ObviBexer Add(Printer s, string name)
        {
            ObviBexer p = new ObviBexer { PsName = name, Model = s.Model.Name, PsType = s.Model.Name, InterfaceType = "LAN INTERFACE", IpAddr = s.Address.ToString(), Port = "9100" };
            app.Do(() => app.Main.addNewPrinter(p));
            // Selecting the new node makes Main's handlers act on this printer.
            Select(p);
            return p;
        }

        void Select(ObviBexer p)
        {
            // The node is found by reference to its Tag; First throws if the printer is not in the
            // tree.
            app.Do(() => tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Tag == p));
        }

        /// <summary>Runs a Main handler from a helper thread (it may open a modal window).</summary>
        Task Handler(string name)
        {
            // A handler that opens a modal window does not return until that window closes, so it
            // runs on a pool task and the caller drives the window in the meantime.
            return Task.Run(() => app.Call(app.Main, name, null, EventArgs.Empty));
        }

        void Press(Form f, string button)
        {
            app.Do(() => App.Get<Button>(f, button).PerformClick());
        }

        /// <summary>Closes the dialog once no message box is open over it, and waits for its handler.</summary>
        void Close(Form f, Task handler)
        {
            // Waits until no message box is open, so the dialog is not closed while a box still
            // sits over it.
            app.MessageBoxesClosed();
            app.Do(() => f.Close());
            // The handler is given 20 seconds to return once its window is closed.
            Assert.True(handler.Wait(20000), "the handler did not return");
        }

        static void Until(Func<bool> done, int ms = 20000)
        {
            // Polls done every 100 ms at most ms/100 times (200 by default) and stops early once
            // it holds.
            for (int i = 0; i < ms / 100 && !done(); i++) Thread.Sleep(100);
            // A final check, so a condition that became true during the last sleep still passes.
            Assert.True(done(), "condition not met");
        }

        /// <summary>The PG record byte (1-based, as after STX) in the stand-in's state.</summary>
        static string Pg(Printer s, int index, int count = 1)
        {
            // Each byte is two hex characters, so Pg(s, 3) reads Substring(4, 2) and Pg(s, 16, 2)
            // reads Substring(30, 4).
            return s.Get("pg").Substring(2 * (index - 1), 2 * count);
        }

        static void SetPg(Printer s, int index, string hex)
        {
            string pg = s.Get("pg");
            // Splices hex in place and keeps the string's length, so "0190" at index 16 overwrites
            // characters 30 to 33, that is, bytes 16 and 17.
            s.Set("pg", pg.Substring(0, 2 * (index - 1)) + hex + pg.Substring(2 * (index - 1) + hex.Length));
        }

        // ---- printer, label and head configuration ---------------------------------------------

        [Fact]
        public void PrinterConfigurationShowsChangesSubmitsAndPrintsToFile()
        {
            Printer s = StandIn("S84 Series", 0);
            // Byte 3 is given a known value so the dialog has a defined speed to show.
            SetPg(s, 3, "06");
            Add(s, "t3-conf");

            // Called straight from the test thread, not through Handler; the form is then waited
            // for and closed with f.Close at the end.
            app.Call(app.Main, "printerConfButton_Click", null, EventArgs.Empty);
            ConfigurationInfo f = app.WaitForm<ConfigurationInfo>();
            // The PrintSpeed editor is looked up in the form's editors dictionary on each call.
            Func<ComboBox> speed = () => (ComboBox)App.Get<Dictionary<string, Control>>(f, "editors")["PrintSpeed"];
            // With "06" in byte 3, the dialog shows the 5 inch/sec item.
            Assert.Equal("5(inch/sec) 125(mm/sec)", app.Do(() => speed().SelectedItem));
            app.Do(() => speed().SelectedItem = "8(inch/sec) 200(mm/sec)");
            Press(f, "butSubmit");
            // Submit writes the chosen 8 inch/sec speed back as "0C" in byte 3.
            Assert.Equal("0C", Pg(s, 3));

            // The state is changed behind the open dialog; Reset must re-read the printer for "0A"
            // to appear as 7 inch/sec.
            SetPg(s, 3, "0A");
            Press(f, "butReset");
            Assert.Equal("7(inch/sec) 175(mm/sec)", app.Do(() => speed().SelectedItem));

            string file = Path.Combine(Dir, "conf.prn");
            File.Delete(file);
            // butToFile opens the PrintToFile window, so the press runs on a pool task while this
            // thread fills that window in.
            Task toFile = Task.Run(() => Press(f, "butToFile"));
            PrintToFile p = app.WaitForm<PrintToFile>();
            app.Do(() => { App.Get<TextBox>(p, "txtOutputFile").Text = file; App.Get<Button>(p, "butOk").PerformClick(); });
            Assert.True(toFile.Wait(20000));
            byte[] written = File.ReadAllBytes(file);
            // The file starts with the 5 bytes ESC A ESC P G.
            Assert.Equal("\x1b" + "A\x1b" + "PG", Encoding.ASCII.GetString(written, 0, 5));
            // The next 31 bytes, as hex, must equal the whole pg state string.
            Assert.Equal(s.Get("pg"), string.Concat(written.Skip(5).Take(31).Select(b => b.ToString("X2"))));
            app.Do(() => f.Close());
        }

        [Fact]
        public void LabelConfigurationChangesTheLabelSizeAndRefusesAValueThatIsNoNumber()
        {
            Printer s = StandIn("S84 Series", 0);
            // Bytes 16 and 17 are set to hex 0190, which is 400.
            SetPg(s, 16, "0190");
            Add(s, "t3-label");
            Func<LabelInfo, string, TextBox> box = (f, n) => App.Get<Dictionary<string, TextBox>>(f, "editors")[n];

            Task h = Handler("labelConfButton_Click");
            LabelInfo form = app.WaitForm<LabelInfo>();
            // DensityFactor from the form's configuration converts between stored dots and the
            // shown length, so the height field shows 400 / factor.
            float factor = App.Get<ConfigurationGetter>(form, "config").ConfigDict.DensityFactor;
            Assert.Equal((400 / factor).ToString(), app.Do(() => box(form, "LabelHeight").Text));
            app.Do(() => box(form, "LabelHeight").Text = "62.5");
            Press(form, "butSubmit");
            // 62.5 * factor is truncated to int and written as four hex digits into bytes 16 and
            // 17; with a factor of 8 that gives 500, which is "01F4".
            Assert.Equal(((int)(62.5 * factor)).ToString("X4"), Pg(s, 16, 2));
            Close(form, h);

            h = Handler("labelConfButton_Click");
            form = app.WaitForm<LabelInfo>();
            // Reopening the dialog reads the submitted height back as 62.5.
            Assert.Equal("62.5", app.Do(() => box(form, "LabelHeight").Text));
            // A width that is not a number makes Submit write nothing, so bytes 16 and 17 keep the
            // value from the first round.
            app.Do(() => box(form, "LabelWidth").Text = "wide");
            Press(form, "butSubmit");
            Assert.Equal(((int)(62.5 * factor)).ToString("X4"), Pg(s, 16, 2));
            Close(form, h);
        }

        [Fact]
        public void PrinterHeadInfoShowsTheHeadAndCountersAndItsButtonWorksAgainAfterwards()
        {
            Printer s = StandIn("S84 Series", 0);
            s.Set("counter.life", "4321");
            s.Set("counter.cutter", "12");
            Add(s, "t3-head");

            Task h = Handler("butPrinterHeadInfo_Click");
            PrinterHeadInfo f = app.WaitForm<PrinterHeadInfo>();
            // counterValues index 0 shows the life counter and index 4 shows the cutter counter.
            Assert.Equal("4321", app.Do(() => App.Get<Label[]>(f, "counterValues")[0].Text));
            Assert.Equal("12", app.Do(() => App.Get<Label[]>(f, "counterValues")[4].Text));
            // Without a head error, the head value is not drawn in red.
            Assert.NotEqual(System.Drawing.Color.Red, app.Do(() => App.Get<Label>(f, "lblHeadValue").ForeColor));
            Close(f, h);
            // After the dialog closes, Main's button is enabled again, which the second open below
            // relies on.
            Assert.True(app.Do(() => App.Get<Button>(app.Main, "butPrinterHeadInfo").Enabled));

            // The head error exists only until the form has opened and is cleared at once, so the
            // red colour proves the error was read while the dialog opened.
            s.Set("status.error", "head");
            h = Handler("butPrinterHeadInfo_Click");
            f = app.WaitForm<PrinterHeadInfo>();
            s.Set("status.error", "none");
            Assert.Equal(System.Drawing.Color.Red, app.Do(() => App.Get<Label>(f, "lblHeadValue").ForeColor));
            Close(f, h);
        }

        // ---- interface configuration -----------------------------------------------------------

        [Fact]
        public void InterfaceConfigurationOfAnMBPrinterSetsItsBluetoothName()
        {
            Printer s = StandIn("MB400i", 3);
            Add(s, "t3-mb");
            Task h = Handler("btnMBInterfaceConf_Click");
            MBInterfaceConfig f = app.WaitForm<MBInterfaceConfig>();
            app.Do(() =>
            {
                App.Get<TextBox>(f, "txtDeviceName").Text = "Line 3";
                App.Get<TextBox>(f, "txtPin").Text = "4711";
            });
            // The message count is taken before the call, so the wait below detects a new message.
            int shown = app.Messages.Count;
            app.Call(f, "butSetBluetooth_Click", null, EventArgs.Empty);
            // The Bluetooth write happens after the call returns, so it is polled: the stored
            // value must begin with the PIN and end with the device name.
            Until(() => s.Get("ct.bluetooth").StartsWith("4711,") && s.Get("ct.bluetooth").EndsWith(",Line 3"));
            Until(() => app.Messages.Count > shown);
            Close(f, h);
        }

        [Fact]
        public void InterfaceConfigurationOfACTPrinterReadsAndSetsItsLANAddresses()
        {
            Printer s = StandIn("CT Series", 2);
            Add(s, "t3-ct");
            Func<CTInterfaceConf, string> mask = null;
            // The SelectedIndex values of the five serial combos, joined into one string of
            // digits, are compared with the ct.serial state.
            Func<CTInterfaceConf, string> serial = x => app.Do(() => string.Concat(new[] { "cbBaudRate", "cbDatabit", "cbParity", "cbStopbit", "cbFlowCtrl" }.Select(c => App.Get<ComboBox>(x, c).SelectedIndex)));
            // Round 0 opens the dialog with the printer stopped and then writes a subnet mask;
            // round 1 opens with the printer answering and expects the values round 0 left.
            for (int round = 0; round < 2; round++)
            {
                // the first time the printer does not answer while the dialog opens
                if (round == 0) s.Stop();
                Task h = Handler("btnMBInterfaceConf_Click");
                CTInterfaceConf f = app.WaitForm<CTInterfaceConf>();
                // The printer is restarted once the form is up, so the set calls that follow reach
                // it.
                if (round == 0) s.Start();
                else Assert.Equal(s.Get("ct.serial"), serial(f));
                app.Do(() =>
                {
                    TabControl tabs = App.Get<TabControl>(f, "tabControl1");
                    // The LAN tab is found by its caption.
                    tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(t => t.Text == "LAN");
                });
                mask = x => app.Do(() => App.Get<TextBox>(x, "txtSubnetMask").Text);
                // The address field shows the printer's address in both rounds, including round 0
                // where the printer was stopped during opening.
                Assert.Equal("127.0.0.32", app.Do(() => App.Get<TextBox>(f, "txtIPAddress").Text));
                if (round == 0)
                {
                    // the IP address caption (on the CG2 wireless tab, captioned for every model)
                    Assert.Equal(obviBex.Resources.MultiLanguage.LanguageStrings.ADIPaddressDZ, app.Do(() => App.Get<Label>(f, "label44").Text));
                    Assert.Equal("255.0.0.0", mask(f));
                    app.Do(() => App.Get<TextBox>(f, "txtSubnetMask").Text = "255.255.255.0");
                    app.Call(f, "btnSetSubnet_Click", null, EventArgs.Empty);
                    // The subnet set lands in the printer's pending.mask state.
                    Assert.Equal("255.255.255.0", s.Get("pending.mask"));
                    // the serial tab, opened now, reads the printer's settings
                    Assert.NotEqual(s.Get("ct.serial"), serial(f));
                    // Selecting tabPage1 is what makes the dialog read the serial settings, so the
                    // combos match only after this line.
                    app.Do(() => App.Get<TabControl>(f, "tabControl1").SelectedTab = App.Get<TabPage>(f, "tabPage1"));
                    Assert.Equal(s.Get("ct.serial"), serial(f));
                }
                else Assert.Equal("255.255.255.0", mask(f));
                Close(f, h);
            }
        }

        [Fact]
        public void InterfaceConfigurationOfACL4NXReadsAndSetsItsLANPorts()
        {
            Printer s = StandIn("CL4NX Series", 5);
            // Port 2 starts at 1025, the value the first round expects to see.
            s.Set("nx.IL_PORT2", "1025");
            s.Set("nx.IW_WPAAUTH", "0");   // the dialog opens with WPA-PSK chosen
            Add(s, "t3-nxif");
            // Reads whether Main shows the interface button for the selected printer.
            Func<bool> button = () => app.Do(() => App.Get<Button>(app.Main, "btnMBInterfaceConf").Visible);
            Assert.True(button());
            // Each round expects the port it names at open; the first round sets 2025, which the
            // second round must read back.
            foreach (string port in new[] { "1025", "2025" })
            {
                Task h = Handler("btnMBInterfaceConf_Click");
                CTInterfaceConf f = app.WaitForm<CTInterfaceConf>();
                Assert.Equal(port, app.Do(() => App.Get<TextBox>(f, "txtILPort2").Text));
                // The Bluetooth PIN field shows "0000".
                Assert.Equal("0000", app.Do(() => App.Get<TextBox>(f, "txtIB_PINCODE").Text));
                app.Do(() => App.Get<TextBox>(f, "txtILPort2").Text = "2025");
                app.Call(f, "btnILPortsSet_Click", null, EventArgs.Empty);
                // The port write happens after the call returns, so it is polled.
                Until(() => s.Get("nx.IL_PORT2") == "2025");
                if (port == "1025")
                {
                    // Dynamic WEP with EAP-TLS (mode 3): no PSK asked, the private key sent encoded
                    app.Do(() =>
                    {
                        // Both combos are set by SelectedValue, the value behind the item, not by
                        // their index.
                        App.Get<ComboBox>(f, "cbSecurityFunction").SelectedValue = "4";
                        App.Get<ComboBox>(f, "cbEAP").SelectedValue = "3";
                        App.Get<TextBox>(f, "txtEAPPrivateKey").Text = "t3key";
                    });
                    app.Call(f, "btnSecurity_Click", null, EventArgs.Empty);
                    // Polling the security function field confirms the security settings arrived.
                    Until(() => s.Get("nx.IW_WLANNETWORKSECINF") == "4");
                    // The private key is stored as CL4NXEncode of the typed text, not as the plain
                    // text.
                    Assert.Equal(CommonUtilities.CL4NXEncode("t3key"), s.Get("nx.IW_EAP_PRIVATEKEY"));
                }
                Close(f, h);
            }

            // a CL Series on a serial interface has no interface configuration
            ObviBexer serial = new ObviBexer { PsName = "t3-clserial", Model = ObviBexer.CLSERIES, PsType = ObviBexer.CLSERIES, InterfaceType = "SERIAL INTERFACE", SerialCommSetting = new SerialCommSetting { PortName = "/dev/ttyT3none" } };
            app.Do(() => app.Main.addNewPrinter(serial));
            Select(serial);
            // With the serial CL printer selected, Main hides the interface configuration button.
            Assert.False(button());
        }

        [Fact]
        public void InterfaceConfigurationOfOtherPrintersSetsTheAddressAndTheTreeFollowsIt()
        {
            Printer s = StandIn("LM Series", 4);
            ObviBexer p = Add(s, "t3-udp");
            Task h = Handler("btnMBInterfaceConf_Click");
            UDPInterfaceCfg f = app.WaitForm<UDPInterfaceCfg>();
            Assert.Equal("127.0.0.34", app.Do(() => App.Get<TextBox>(f, "txtIP").Text));
            // With DHCP on, Set writes "ON" to pending.dhcp.
            app.Do(() => App.Get<CheckBox>(f, "chkDHCP").Checked = true);
            Press(f, "butSet");
            Assert.Equal("ON", s.Get("pending.dhcp"));

            app.Do(() =>
            {
                App.Get<CheckBox>(f, "chkDHCP").Checked = false;
                App.Get<TextBox>(f, "txtIP").Text = "127.0.0.38";
                App.Get<TextBox>(f, "txtSubnet").Text = "255.255.0.0";
                App.Get<TextBox>(f, "txtGateway").Text = "127.0.0.1";
            });
            Press(f, "butSet");
            // The four pending fields, in the order ip, mask, gateway, dhcp, carry the typed
            // values with DHCP "OFF".
            Assert.Equal(new[] { "127.0.0.38", "255.255.0.0", "127.0.0.1", "OFF" }, new[] { "ip", "mask", "gateway", "dhcp" }.Select(k => s.Get("pending." + k)));
            // The ObviBexer in the tree is updated to the new address as well.
            Assert.Equal("127.0.0.38", p.IpAddr);
            Close(f, h);
            // pending.ip is cleared because this printer's state survives into later tests.
            s.Set("pending.ip", "");
        }

        // ---- save, apply and mass apply --------------------------------------------------------

        [Fact]
        public void SavingAPrinterConfigurationAndApplyingItToAnotherPrinterCopiesIt()
        {
            Printer a = StandIn("S84 Series", 0), b = StandIn("S84 Series", 1);
            // Printer a and printer b get different bytes 3 and 16, so a successful copy is
            // visible.
            SetPg(a, 3, "0E");
            SetPg(a, 16, "0258");
            SetPg(b, 3, "04");
            SetPg(b, 16, "0190");
            // b is added before a, so a ends up selected and is the printer saved.
            ObviBexer pb = Add(b, "t3-apply");
            Add(a, "t3-save");
            string file = Path.Combine(Dir, "profile.xml");
            File.Delete(file);

            Task h = Handler("savePrinterConfigurationToolStripMenuItem_Click");
            // Answers the save file dialog with the profile path.
            app.ChooseFile(file);
            Assert.True(h.Wait(20000));
            Assert.Contains("S84 Series", File.ReadAllText(file));

            // b is selected so the apply handler targets it.
            Select(pb);
            h = Handler("applyPrinterConfigurationToolStripMenuItem_Click");
            app.ChooseFile(file);
            Assert.True(h.Wait(20000));
            // After the apply, b's whole pg record equals a's.
            Assert.Equal(a.Get("pg"), b.Get("pg"));
        }

        [Fact]
        public void MassApplySendsAProfileToTheSelectedPrintersOfTheModel()
        {
            Printer a = StandIn("S84 Series", 0), b = StandIn("S84 Series", 1);
            SetPg(a, 3, "10");
            ObviBexer pa = Add(a, "t3-mass1");
            string file = Path.Combine(Dir, "mass.xml");
            // The profile is written from a while its byte 3 is "10"; both printers are then
            // changed so the apply has to restore that value.
            Assert.True(new PrinterProfile(pa).writeToFile(file));
            SetPg(a, 3, "04");
            SetPg(b, 3, "05");
            Add(b, "t3-mass2");

            Task h = Handler("ts_massApply_Click");
            MassiveConfigApply f = app.WaitForm<MassiveConfigApply>();
            app.Do(() => App.Get<TextBox>(f, "txtConfigFilename").Text = file);
            // The list holds both S84 printers now in the tree.
            Assert.Equal(2, app.Do(() => App.Get<ListView>(f, "lvPrinters").Items.Count));
            Press(f, "btnSelectAll");
            Press(f, "btnApply");
            // Applying the profile sets byte 3 back to "10" on both printers.
            Assert.Equal(new[] { "10", "10" }, new[] { Pg(a, 3), Pg(b, 3) });
            Close(f, h);
        }

        // ---- CL4NX dialogs ---------------------------------------------------------------------

        [Fact]
        public void CloneConfigurationCopiesTheCL4NXSettingsButNotTheInterfaces()
        {
            Printer a = StandIn("CL4NX Series", 5), b = StandIn("CL4NX Series", 6);
            // Two settings differ between a and b, and so does IL_PORT1, which must not be copied.
            a.Set("nx.SB_ZEROSLASH", "1");
            a.Set("nx.CB_PRTCLN_ITV_COUNT", "7");
            a.Set("nx.IL_PORT1", "1111");
            b.Set("nx.SB_ZEROSLASH", "0");
            b.Set("nx.IL_PORT1", "1024");
            Add(b, "t3-clone2");
            // a is added last, so it is selected and becomes the source of the clone.
            Add(a, "t3-clone1");

            Task h = Handler("CloneCConf");
            CloneConf f = app.WaitForm<CloneConf>();
            // Only b is offered as a target; the source is not listed.
            Assert.Equal(1, app.Do(() => App.Get<ListView>(f, "lvPrinters").Items.Count));
            Press(f, "butSelAll");
            Press(f, "butApply");
            // The copy happens after the click returns, so one field is polled before the others
            // are checked.
            Until(() => b.Get("nx.SB_ZEROSLASH") == "1");
            Assert.Equal("7", b.Get("nx.CB_PRTCLN_ITV_COUNT"));
            // b keeps its own interface port.
            Assert.Equal("1024", b.Get("nx.IL_PORT1"));
            Close(f, h);
        }

        [Fact]
        public void CL4NXRFIDConfigurationShowsAndSetsTheTagOffset()
        {
            Printer s = StandIn("CL4NX Series", 5);
            s.Set("nx.IF_RFID_TAG_OFFSET", "3");
            Add(s, "t3-nxrfid");
            Task h = Handler("RFIDConf");
            CL4NXRFIDConf f = app.WaitForm<CL4NXRFIDConf>();
            // The dialog shows the tag offset read from the printer.
            Assert.Equal("3", app.Do(() => App.Get<TextBox>(f, "txtRFID_TAG_OFFSET").Text));
            app.Do(() => App.Get<TextBox>(f, "txtRFID_TAG_OFFSET").Text = "12");
            app.Call(f, "btnSetRFID_Click_1", null, EventArgs.Empty);
            // The new offset arrives after the call returns, so it is polled.
            Until(() => s.Get("nx.IF_RFID_TAG_OFFSET") == "12");
            Close(f, h);
        }

        [Fact]
        public void CL4NXApplicationsConfigurationSetsTheSBPLZeroSlash()
        {
            Printer s = StandIn("CL4NX Series", 5);
            // The SBPL and SIPL zero-slash fields get different values, so the dialog must show
            // each from its own field.
            s.Set("nx.SB_ZEROSLASH", "0");
            s.Set("nx.SI_ZEROSLASH", "1");
            Add(s, "t3-nxapp");
            Task h = Handler("ApplicationConf");
            CL4NXApplicationsConf f = app.WaitForm<CL4NXApplicationsConf>();
            // SB_ZEROSLASH "0" shows as combo index 0.
            Assert.Equal(0, app.Do(() => App.Get<ComboBox>(f, "cboSB_ZEROSLASH").SelectedIndex));
            // the SIPL zero slash shows the SIPL setting, not the SBPL command-error one
            Assert.True(app.Do(() => App.Get<RadioButton>(f, "rdoSI_ZEROSLASH_ENABLED").Checked));
            app.Do(() => App.Get<ComboBox>(f, "cboSB_ZEROSLASH").SelectedIndex = 1);
            app.Call(f, "btnSBPLSet_Click", null, EventArgs.Empty);
            // Index 1 is written back as "1".
            Until(() => s.Get("nx.SB_ZEROSLASH") == "1");
            Close(f, h);
        }

        [Fact]
        public void CL4NXNotificationConfigurationSetsTheCleaningWarning()
        {
            Printer s = StandIn("CL4NX Series", 5);
            s.Set("nx.CB_PRTCLN", "0");
            s.Set("nx.CB_PRTCLN_ITV_COUNT", "2");
            Add(s, "t3-nxwarn");
            Task h = Handler("WarningConf");
            CL4NXWarningConf f = app.WaitForm<CL4NXWarningConf>();
            // The interval field shows the preset count of 2.
            Assert.Equal("2", app.Do(() => App.Get<TextBox>(f, "txtPRTCLN_ITV_COUNT").Text));
            app.Do(() => { App.Get<RadioButton>(f, "rdoPRTCLN_ENABLED").Checked = true; App.Get<TextBox>(f, "txtPRTCLN_ITV_COUNT").Text = "5"; });
            app.Call(f, "button1_Click", null, EventArgs.Empty);
            // One click sends both the enabled flag and the new count.
            Until(() => s.Get("nx.CB_PRTCLN") == "1" && s.Get("nx.CB_PRTCLN_ITV_COUNT") == "5");
            Close(f, h);
        }

        // ---- RTC, RFID mode, DIP switches ------------------------------------------------------

        [Fact]
        public void RTCConfigurationSetsThePrinterClock()
        {
            Printer s = StandIn("GZ Series", 7);
            Add(s, "t3-rtc");
            Task h = Handler("RTCConf");
            RTCConfiguration f = app.WaitForm<RTCConfiguration>();
            // One day ahead; the date picker and the time picker are both set from this value
            // because each holds one half.
            DateTime t = DateTime.Now.AddDays(1);
            app.Do(() => { App.Get<DateTimePicker>(f, "pickDate").Value = t; App.Get<DateTimePicker>(f, "pickTime").Value = t; });
            // 86400 seconds is one day; the 120 seconds of slack covers the time between building
            // t and the printer storing the offset.
            Press(f, "butSet");
            // The stand-in keeps the clock as its offset from this machine's.
            Until(() => Math.Abs(s.GetInt("rtc.offset") - 86400) < 120);
            Close(f, h);
        }

        [Fact]
        public void RFIDModeSetupSwitchesTheModeAfterConfirmation()
        {
            Printer s = StandIn("CT Series", 2);
            s.Set("rfid.mode", "0");
            Add(s, "t3-rfid");
            Task h = Handler("SwitchRFIDAndNormalMode");
            RFIDConfiguration f = app.WaitForm<RFIDConfiguration>();
            // Answering No to the confirmation leaves the mode unchanged.
            app.Answer = DialogResult.No;
            Press(f, "butSet");
            Assert.Equal("0", s.Get("rfid.mode"));
            app.Answer = DialogResult.Yes;
            Press(f, "butSet");
            Until(() => s.Get("rfid.mode") == "1");
            // After a confirmed switch the dialog closes on its own, so the handler is awaited
            // without Close.
            Assert.True(h.Wait(20000), "the dialog did not close");
        }

        [Fact]
        public void DIPSwitchPanelSetsTheSwitchesOfABank()
        {
            Printer s = StandIn("GZ Series", 7);
            Add(s, "t3-dsw");
            Task h = Handler("DIPSwitchSetting");
            DSWPanel f = app.WaitForm<DSWPanel>();
            // Boxes 0 and 6 of bank 3 are checked.
            app.Do(() => { CheckBox[] b = App.Get<CheckBox[]>(f, "dsw3"); b[0].Checked = true; b[6].Checked = true; });
            app.Call(f, "butDsw3_Click", null, EventArgs.Empty);
            // Box i maps to character i, so boxes 0 and 6 give "10000010".
            Until(() => s.Get("dsw.D3") == "10000010");
            Close(f, h);
        }
    }
}
