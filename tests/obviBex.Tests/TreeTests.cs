/*
 * Exercises the main window's printer tree and the tools reached from it, calling Main's handlers
 * by name and driving the dialogs they open against printers on loopback addresses and UDP
 * responders built in this class. The constructor records the root's children and the count of
 * messages shown so far. Dispose closes dialogs a failed test left open and removes, and stops,
 * every printer node added since, so each test starts from the same tree. Printers started through
 * StandIn are kept in a static table keyed by address and reused by later tests. The rules section
 * calls the profile export and import, the preferences and the LAN finders directly, without the
 * UI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;
using Xunit;

namespace obviBex.Tests
{
    // The printer tree's jobs (add, remove, folders, edit, search, discovery, IP assignment),
    // preferences, profiles and tray, run from Main's handlers. Addresses 127.0.0.10 - 127.0.0.19
    // and 127.0.0.50 - .51.
    [Collection("app")]
    public class TreeTests : IDisposable
    {
        /// <summary>
        /// The shared application fixture; every control access goes through app.Do onto its UI
        /// thread.
        /// </summary>
        readonly App app;
        readonly TreeView tree;
        /// <summary>
        /// The root's children when the test began. Dispose removes every node not in this list;
        /// the profile test reassigns it after changing the tree.
        /// </summary>
        TreeNode[] before;
        /// <summary>
        /// The count of messages already shown, so Said and Until only look at messages from this
        /// test.
        /// </summary>
        readonly int messages;
        /// <summary>
        /// The folder for this class's files and printer state folders, shared by all its tests.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "t1-tree");

        public TreeTests(App app)
        {
            this.app = app;
            tree = App.Get<TreeView>(app.Main, "treeView");
            before = app.Do(() => tree.Nodes[0].Nodes.Cast<TreeNode>().ToArray());
            // app.Messages is read only under its lock, here and in Said and Until.
            lock (app.Messages) messages = app.Messages.Count;
            Directory.CreateDirectory(Dir);
            app.Do(() =>
            {
                tree.SelectedNode = tree.Nodes[0];
                // Mono posts every WindowsFormsSynchronizationContext callback (BackgroundWorker
                // completions) through one static control; when another App's UI thread made it and
                // has ended, nothing is delivered: give it to this App's UI thread.
                FieldInfo f = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
                // f is null where the field does not exist, and then nothing is changed.
                Control c = f == null ? null : (Control)f.GetValue(null);
                // A new control is made only when the current one belongs to another thread.
                if (c != null && c.InvokeRequired)
                {
                    c = new Control();
                    c.CreateControl();
                    f.SetValue(null, c);
                }
            });
        }

        public void Dispose()
        {
            // Yes answers any confirmation that closing a left-over dialog raises.
            app.Answer = DialogResult.Yes;
            for (int i = 0; i < 5; i++)   // dialogs a failed test left open, the innermost first
                app.Do(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal)?.Close());
            app.Do(() =>
            {
                // ToList takes a copy first, so removing nodes does not change the sequence being
                // walked.
                foreach (TreeNode n in tree.Nodes[0].Nodes.Cast<TreeNode>().Except(before).ToList())
                {
                    // Each printer's thread is stopped before its node leaves the tree.
                    foreach (ObviBexer p in Printers(n)) p.stopThread();
                    n.Remove();
                }
                tree.SelectedNode = tree.Nodes[0];
            });
        }

        // ---- jobs ------------------------------------------------------------------------------

        [Fact]
        public void AddPrinterFindsTheLanPrintersModelAndTheTreeShowsItsStatus()
        {
            PrinterStandIn.Printer sp = StandIn("CT Series", "127.0.0.10", "t1-ct");
            // Started on a task because the add-printer dialog is modal; the handler ends when the
            // dialog closes after the No answer.
            Task t = Run("addNewPrinterToolStripMenuItem_Click");
            AddPrinter dlg = app.WaitForm<AddPrinter>();
            app.Answer = DialogResult.No;   // no further printer
            app.Do(() =>
            {
                App.Get<TextBox>(dlg, "txtName").Text = "t1-lan";
                App.Get<TextBox>(dlg, "txtIP").Text = "127.0.0.10";
                App.Get<Button>(dlg, "btnAdd").PerformClick();
            });
            // Up to 30 seconds for the dialog to probe the printer and add it.
            Assert.True(t.Wait(30000));
            TreeNode n = Node("t1-lan");
            ObviBexer p = (ObviBexer)n.Tag;
            // The model and firmware come from the printer's replies; the node gets the LAN icon.
            Assert.Equal(new object[] { "CT Series", sp.Firmware, "127.0.0.10", Main.TREENODE_LAN_ICON },
                new object[] { p.Model, p.FirmwareVersion, p.IpAddr, app.Do(() => n.StateImageIndex) });
            Assert.StartsWith("(CT Series - ", app.Do(() => n.Text));

            // status monitoring (the printer's menu) shows the printer's state on its node
            app.Do(() => tree.SelectedNode = n);
            app.Call(app.Main, "enableStatusMonitoringToolStripMenuItem_Click", null, EventArgs.Empty);
            // The node's text changes only when monitoring receives a status, so the test waits
            // for it.
            app.WaitFor(() => n.Text.EndsWith(" t1-lan (" + LanguageStrings.STATUS_ONLINE + ")"));

            // a printer that hangs up after a reply of a length the probe does not take fails the probe
            TcpListener mute = new TcpListener(IPAddress.Parse("127.0.0.52"), 9100);
            mute.Start();
            try
            {
                // The listener reads at most 16 bytes of the query, writes 10 zero bytes and
                // closes the connection.
                Task.Run(() => { using (TcpClient c = mute.AcceptTcpClient()) { c.GetStream().Read(new byte[16], 0, 16); c.GetStream().Write(new byte[10], 0, 10); } });
                // Run on a task so a hanging probe is cut off by the 10-second wait.
                Task<ObviBexer> probe = Task.Run(() => CommonUtilities.getObviBexerByLAN_MARK(Printer("t1-mute", "127.0.0.52")));
                // Waiting on the handle instead of Task.Wait avoids rethrowing the probe's
                // exception, so the fault can be checked next.
                Assert.True(((IAsyncResult)probe).AsyncWaitHandle.WaitOne(10000));
                // The probe must fail with an exception; returning a printer or null would not
                // pass.
                Assert.True(probe.IsFaulted);
            }
            finally { mute.Stop(); }
        }

        [Theory]
        [InlineData("MB400i", "127.0.0.50")]        // SB reply in two packets, model from "27"
        [InlineData("CL4NX Series", "127.0.0.51")]  // model and firmware from DC2 "PC"
        public void AddPrinterByAddressFindsAnMBOrACL4NX(string model, string ip)
        {
            // Each address gets its own printer name, so the two cases share nothing.
            PrinterStandIn.Printer sp = StandIn(model, ip, "t1-" + ip);
            Task t = Run("addNewPrinterToolStripMenuItem_Click");
            AddPrinter dlg = app.WaitForm<AddPrinter>();
            app.Answer = DialogResult.No;
            app.Do(() =>
            {
                App.Get<TextBox>(dlg, "txtName").Text = "t1-by-ip";
                App.Get<TextBox>(dlg, "txtIP").Text = ip;
                App.Get<Button>(dlg, "btnAdd").PerformClick();
            });
            Assert.True(t.Wait(30000));
            TreeNode n = Node("t1-by-ip");
            ObviBexer p = (ObviBexer)n.Tag;
            // Both the model and the firmware must come from the printer's replies.
            Assert.Equal(new[] { model, sp.Firmware }, new[] { p.Model, p.FirmwareVersion });
            Assert.StartsWith("(" + model + " - ", app.Do(() => n.Text));
        }

        [Fact]
        public void SerialParallelAndUsbPrintersAreTriedUpToTheirPort()
        {
            // A different handler that opens the same add-printer dialog.
            Task t = Run("addPrinterTS_Click");
            AddPrinter dlg = app.WaitForm<AddPrinter>();
            // no answer through COM or LPT here: each is added as Unknown once the user agrees
            foreach (string[] c in new[] { new[] { "rbSerial", "t1-com" }, new[] { "rbParallel", "t1-lpt" } })
            {
                app.Do(() =>
                {
                    App.Get<RadioButton>(dlg, c[0]).Checked = true;
                    App.Get<TextBox>(dlg, "txtName").Text = c[1];
                    App.Get<Button>(dlg, "btnAdd").PerformClick();
                });
                // Each attempt is finished once its node exists and Add is enabled again, and only
                // then does the next one start.
                app.WaitFor(() => Node(c[1]) != null && App.Get<Button>(dlg, "btnAdd").Enabled, 30000);
            }
            ObviBexer com = (ObviBexer)app.Do(() => Node("t1-com").Tag), lpt = (ObviBexer)app.Do(() => Node("t1-lpt").Tag);
            // A serial printer takes its port from its serial settings and is added with status
            // monitoring off.
            Assert.Equal(new object[] { ObviBexer.UNKNOWN, "SERIAL INTERFACE", com.SerialCommSetting.PortName, false },
                new object[] { com.Model, com.InterfaceType, com.Port, com.StatusMonitoring });
            // The parallel printer is recorded on port "1".
            Assert.Equal(new object[] { ObviBexer.UNKNOWN, "PARALLEL INTERFACE", "1" }, new object[] { lpt.Model, lpt.InterfaceType, lpt.Port });
            Assert.Equal(Main.TREENODE_SERIAL_ICON, app.Do(() => Node("t1-com").StateImageIndex));

            // The failed reads were reported in message boxes before the printers were added.
            Said(LanguageStrings.AddPrinter_FailtoRead);
            Said(LanguageStrings.AddPrinter_GetLPTDataFail);

            // no USB printer on this machine: the dialog asks to select one and adds nothing
            app.Do(() =>
            {
                App.Get<RadioButton>(dlg, "rbUSB").Checked = true;
                App.Get<TextBox>(dlg, "txtName").Text = "t1-usb";
                App.Get<Button>(dlg, "btnAdd").PerformClick();
            });
            // The USB attempt only asks for a printer to be selected.
            Said(LanguageStrings.AddPRPlsSelectUSBPRDZ);
            Assert.Null(Node("t1-usb"));
            app.Do(() => dlg.Close());
            Assert.True(t.Wait(10000));
        }

        [Fact]
        public void SearchByIpRangeAddsThePrintersThatAnswer()
        {
            StandIn("CT Series", "127.0.0.10", "t1-ct");
            StandIn("LM Series", "127.0.0.11", "t1-lm");
            Task t = Run("toolStripButton2_Click");
            dialog.SearchByIPRange dlg = app.WaitForm<dialog.SearchByIPRange>();
            app.Do(() =>
            {
                // A range of three addresses; the first has no printer.
                App.Get<TextBox>(dlg, "txtFrom").Text = "127.0.0.9";
                App.Get<TextBox>(dlg, "txtTo").Text = "127.0.0.11";
                App.Get<Button>(dlg, "btnSearch").PerformClick();
            });
            // Search names each node "model address".
            app.WaitFor(() => Node("CT Series 127.0.0.10") != null && Node("LM Series 127.0.0.11") != null, 30000);
            app.Do(() => dlg.Close());
            Assert.True(t.Wait(10000));
            // The address without a printer gets no node.
            Assert.Null(Node("CL Series 127.0.0.9"));
            Assert.Equal("LM Series", ((ObviBexer)app.Do(() => Node("LM Series 127.0.0.11").Tag)).Model);
        }

        [Fact]
        public void AutoDiscoveryAddsThePrintersTheThreeFindersFind()
        {
            StandIn("CT Series", "127.0.0.10", "t1-ct");
            StandIn("LM Series", "127.0.0.11", "t1-lm");
            StandIn("GL Series", "127.0.0.12", "t1-gl");
            app.Call(app.Main, "searchPrinter_Click", null, EventArgs.Empty);
            // DiscoveryThreadDoneCnt reaching 0 means the searches have ended; up to 60 seconds
            // are allowed.
            app.WaitFor(() => App.Get<int>(app.Main, "DiscoveryThreadDoneCnt") == 0, 60000);   // the four searches ended
            // Only the three printers started here are compared, since other printers may answer
            // too. Each is listed as address, model and name, then sorted.
            string[] found = app.Do(() => tree.Nodes[0].Nodes.Cast<TreeNode>().Except(before).SelectMany(Printers)
                .Where(p => new[] { "t1-ct", "t1-lm", "t1-gl" }.Contains(p.PsName)).Select(p => p.IpAddr + " " + p.Model + " " + p.PsName).OrderBy(x => x).ToArray());
            Assert.Equal(new[] { "127.0.0.10 CT Series t1-ct", "127.0.0.11 LM Series t1-lm", "127.0.0.12 GL Series t1-gl" }, found);
        }

        [Fact]
        public void AutoDiscoverySetupSavesTheBroadcastAddressTheFindersUse()
        {
            // Backslashes are turned into slashes so the path also works where the separator is
            // '/'.
            string file = Path.Combine(Preferences.DataFolder.Replace('\\', '/'), "AutoDiscovery.txt");
            try
            {
                SetupDiscovery("127.0.0.19");
                Assert.Equal(new[] { "LocalIP=0.0.0.0", "BroadcastIP=127.0.0.19" }, File.ReadAllLines(file));
                // the query now goes to that address only: the responder there answers alone
                using (new Responder("127.0.0.19", false, q => new[] { Telrivia("02-00-00-00-01-19", "127.0.0.19", "t1-fake") }))
                {
                    // Discover(500) returns the number of cards found, here only the one at the
                    // configured address.
                    Assert.Equal(1, obviBex.Utils.TELRIVIALanFinder.Discover(500));
                    Assert.Equal("t1-fake", obviBex.Utils.TELRIVIALanFinder.Results[0].Name);
                }
            }
            finally
            {
                // Puts the all-ones broadcast back so later discovery reaches every card.
                SetupDiscovery("255.255.255.255");
            }
        }

        [Fact]
        public void IpAssignmentSetsTheAddressAndWaitsForTheRebootedCard()
        {
            PrinterStandIn.Printer sp = StandIn("LM Series", "127.0.0.13", "t1-assign");
            try
            {
                AssignIP(sp.Mac, (tool, cfg) =>
                {
                    app.Do(() => App.Get<TextBox>(cfg, "txtIP").Text = "127.0.0.14");
                    Click(cfg, LanguageStrings.ADApplyDZ);      // reboot now: Yes, then waits for the card
                    Said(LanguageStrings.UDPAssign_RebootSuccess);
                });
                // The card moved to the new address once the Yes answer rebooted it.
                Assert.Equal("127.0.0.14", sp.Address.ToString());
            }
            finally
            {
                // Moves the card back so later tests find it at its usual address.
                Move(sp, "127.0.0.13");
            }
        }

        [Fact]
        public void IpAssignedForLaterTakesEffectWithRebootLanAndRestartReachesThePrinter()
        {
            PrinterStandIn.Printer sp = StandIn("LM Series", "127.0.0.13", "t1-assign");
            try
            {
                // The flag is set to 1 so the restart later shows by clearing it.
                sp.Set("download", "1");
                AssignIP(sp.Mac, (tool, cfg) =>
                {
                    app.Answer = DialogResult.No;              // reboot later
                    app.Do(() => App.Get<TextBox>(cfg, "txtIP").Text = "127.0.0.14");
                    Click(cfg, LanguageStrings.ADApplyDZ);
                    // Assigned for later, the card keeps its old address until it is rebooted.
                    Assert.Equal("127.0.0.13", sp.Address.ToString());
                    app.Answer = DialogResult.Yes;
                    // Yes answers the confirmation that Reboot LAN asks for.
                    app.Do(() => App.Get<Button>(tool, "btnRebootLAN").PerformClick());
                    app.WaitFor(() => sp.Address.ToString() == "127.0.0.14");

                    // refreshed, the list shows the card's new address; restart the printer there
                    ListView lv = App.Get<ListView>(tool, "lvPrinters");
                    app.Do(() => App.Get<Button>(tool, "btnRefresh").PerformClick());
                    // After refreshing, the tool selects the card again, now with the new address
                    // in the second column.
                    app.WaitFor(() => lv.SelectedItems.Count == 1 && lv.SelectedItems[0].SubItems[1].Text == "127.0.0.14", 30000);
                    app.Do(() => App.Get<Button>(tool, "btnRestartPRN").PerformClick());
                    Said(LanguageStrings.AssignIP_CommandSent);
                    // The restart command reached the printer at its new address and cleared the
                    // flag.
                    Assert.Equal("0", sp.Get("download"));
                });
            }
            finally
            {
                Move(sp, "127.0.0.13");
            }
        }

        [Fact]
        public void WirelessSettingsAreReadFromGlAndSilexCardsOverTelnet()
        {
            PrinterStandIn.Printer gl = StandIn("GL Series", "127.0.0.12", "t1-gl");
            PrinterStandIn.Printer lm = StandIn("LM Series", "127.0.0.11", "t1-lm");
            gl.Set("gl.ssid", "t1-gl-net");
            // Each "key=value" pair is stored under the gl. prefix, as the card's wireless
            // settings.
            foreach (string kv in new[] { "antenna=primary", "auth=open", "pmm=off", "eap=none", "encryption=tkip" })
                gl.Set("gl." + kv.Split('=')[0], kv.Split('=')[1]);
            lm.Set("sx.ssid", "t1-lm-net");
            AssignIP(gl.Mac, (tool, cfg) =>
            {
                // Run on a task because the button opens the modal wireless dialog.
                Task w = Task.Run(() => Click(cfg, LanguageStrings.UDPAssignIPCfg_WirelessSetting));
                dialog.AssignIP.GLWirelessSetting set = app.WaitForm<dialog.AssignIP.GLWirelessSetting>();
                // Polled because the dialog fills its fields only after reading the card.
                Until(() => App.Get<TextBox>(set, "txtEssid").Text == "t1-gl-net");
                // the card holds what the dialog writes, so a country edit alone is the change saved
                app.Do(() => App.Get<ComboBox>(set, "cbCountry").SelectedIndex = 2);
                app.Do(() => App.Get<Button>(set, "btnApply").PerformClick());
                Said(LanguageStrings.GLWirelessSetting_WirelessSettingComplete);
                // Country index 2 is saved on the card as "GB".
                Assert.Equal("GB", gl.Get("gl.country"));
                Assert.True(w.Wait(10000));

                // a card that reports no SSID leaves the dialog empty and Apply off
                gl.Set("gl.ssid", "");
                w = Task.Run(() => Click(cfg, LanguageStrings.UDPAssignIPCfg_WirelessSetting));
                set = app.WaitForm<dialog.AssignIP.GLWirelessSetting>();
                // (the title is set as the load ends; while it reads, the wait dialog disables the form)
                Until(() => set.Text == LanguageStrings.UDPAssignIPCfg_WirelessSetting && !App.Get<Button>(set, "btnApply").Enabled);
                app.Do(() => set.Close());
                Assert.True(w.Wait(10000));
                app.Do(() => cfg.Close());
            });
            AssignIP(lm.Mac, (tool, cfg) =>
            {
                // For this card the button does not open a dialog; the settings show in the
                // embedded silexCfg control, so the click is made directly.
                Click(cfg, LanguageStrings.UDPAssignIPCfg_WirelessSetting);
                Assert.Equal("t1-lm-net", App.Get<dialog.AssignIP.SilexConfig>(cfg, "silexCfg").SSID);
                app.Do(() => cfg.Close());
            });
        }

        [Fact]
        public void FoldersAreCreatedRenamedFilledByDragDropAndDeleted()
        {
            // The handler adds exactly one node under the root; Single fails if it adds none or
            // more.
            app.Call(app.Main, "OnCreateFolderLinkClick");
            TreeNode folder = app.Do(() => tree.Nodes[0].Nodes.Cast<TreeNode>().Except(before).Single());
            Assert.StartsWith("new folder", app.Do(() => folder.Text));

            // rename as the user does: the label is edited in place and committed
            app.Do(() => tree.SelectedNode = folder);
            app.Call(app.Main, "OnRenameFolderLinkClick");
            // The edit box is the tree's visible TextBox child; EndEdit(false) commits the text
            // instead of cancelling it.
            app.Do(() => { tree.Controls.OfType<TextBox>().Single(t => t.Visible).Text = "t1-line"; folder.EndEdit(false); });
            Assert.Equal("t1-line", app.Do(() => folder.Text));

            app.Do(() => tree.SelectedNode = tree.Nodes[0]);
            // The root is selected first so the new printer is added at the top level, outside the
            // folder.
            ObviBexer p = AddLan("t1-moved", "127.0.0.18");
            Drop(Node("t1-moved"), folder);
            Assert.Same(folder, app.Do(() => Node("t1-moved").Parent));
            Assert.Equal("t1-line", p.TreeFolder);
            // The printer records the folder's name and its depth, 1 for a folder directly under
            // the root.
            Assert.Equal("1", p.FolderLevel);

            // dropped onto a printer in the folder, a printer is filed into that folder; a folder dropped onto itself stays
            app.Do(() => tree.SelectedNode = tree.Nodes[0]);
            ObviBexer q = AddLan("t1-moved-too", "127.0.0.17");
            // Dropped onto a printer inside the folder, the new printer joins that folder.
            Drop(Node("t1-moved-too"), Node("t1-moved"));
            Assert.Same(folder, app.Do(() => Node("t1-moved-too").Parent));
            Assert.Equal("t1-line", q.TreeFolder);
            Drop(folder, folder);
            // Dropping a folder onto itself leaves it directly under the root.
            Assert.Same(tree.Nodes[0], app.Do(() => folder.Parent));

            app.Do(() => tree.SelectedNode = folder);
            // Deleting the folder asks first (Answer is Yes by default) and removes the printers
            // in it along with it.
            app.Call(app.Main, "OnDeleteFolderLinkClick");
            Said(LanguageStrings.Main_ComfirmRemoveFolder);
            Assert.Null(app.Do(() => folder.TreeView));
            Assert.Null(Node("t1-moved"));
        }

        [Fact]
        public void RemovePrinterAsksAndRemovesTheSelectedPrinterOnly()
        {
            AddLan("t1-gone", "127.0.0.17");
            app.Do(() => tree.SelectedNode = tree.Nodes[0]);
            app.Call(app.Main, "removePrinterToolStripMenuItem_Click", null, EventArgs.Empty);   // the root: nothing
            app.Do(() => tree.SelectedNode = Node("t1-gone"));
            app.Answer = DialogResult.No;
            app.Call(app.Main, "removePrinterToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.NotNull(Node("t1-gone"));
            app.Answer = DialogResult.Yes;
            app.Call(app.Main, "removePrinterToolStripMenuItem_Click", null, EventArgs.Empty);
            // The question names the printer in parentheses after the fixed text.
            Said(LanguageStrings.Main_RemovePrnQ1 + " (t1-gone)");
            Assert.Null(Node("t1-gone"));
        }

        [Fact]
        public void EditPrinterInfoRenamesThePrinterInTheTree()
        {
            AddLan("t1-edit", "127.0.0.16");
            app.Do(() => tree.SelectedNode = Node("t1-edit"));
            Task t = Run("editPrinterInformation");
            dialog.EditPrinterInfo dlg = app.WaitForm<dialog.EditPrinterInfo>();
            app.Do(() => App.Get<TextBox>(dlg, "txtName").Text = "t1-edited");
            // OK is found by its caption, in whatever language the UI uses.
            Click(dlg, LanguageStrings._OK);
            Assert.True(t.Wait(10000));
            TreeNode n = Node("t1-edited");
            // The node's text is rebuilt from the model and the new name.
            Assert.Equal("(CT Series) t1-edited", app.Do(() => n.Text));
            Assert.Null(Node("t1-edit"));
        }

        [Fact]
        public void TrayHidesOnCloseRestoresAndExitCanBeDeclined()
        {
            ToolStripMenuItem minimize = App.Get<ToolStripMenuItem>(app.Main, "minimizeOnCloseToolStripMenuItem");
            try
            {
                // Checked is set before the handler runs because the handler reads the item's
                // state.
                app.Do(() => minimize.Checked = true);
                app.Call(app.Main, "minimizeOnCloseToolStripMenuItem_Click", minimize, EventArgs.Empty);
                // With minimize on close, Close hides the window instead of closing it.
                app.Do(() => app.Main.Close());
                Assert.False(app.Do(() => app.Main.Visible));
                app.Call(app.Main, "restoreToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(app.Do(() => app.Main.Visible));
                app.Call(app.Main, "hideToTrayToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.False(app.Do(() => app.Main.Visible));
                // A double left-click on the tray icon shows the window again.
                app.Call(app.Main, "notifyIcon1_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(app.Do(() => app.Main.Visible));
            }
            finally
            {
                // Puts back the unchecked state and a visible window even when a check above
                // failed.
                app.Do(() => { minimize.Checked = false; app.Main.Visible = true; });
                app.Call(app.Main, "minimizeOnCloseToolStripMenuItem_Click", minimize, EventArgs.Empty);
            }
            // Turning the option off is written to the saved settings.
            Assert.False(Properties.Settings.Default.notify_MinimizeOnClose);

            // without minimize on close, closing asks; No keeps the window
            app.Answer = DialogResult.No;
            app.Do(() => app.Main.Close());
            Said(LanguageStrings.Main_CloseComfirm);
            Assert.True(app.Do(() => app.Main.Visible && !app.Main.IsDisposed));
        }

        [Fact]
        public void PreferencesDialogSwitchesTheLanguageAndIsSaved()
        {
            Preferences prefs = App.Get<Preferences>(app.Main, "preferences");
            // Kept to restore the language in finally.
            int old = prefs.LanguageIndex;
            try
            {
                // (the UI culture is read in the same call: Invoke gives it back to the caller's afterwards)
                Task<string> t = Task.Run(() => app.Do(() =>
                {
                    App.Invoke(app.Main, "preferencesToolStripMenuItem_Click", null, EventArgs.Empty);
                    return Thread.CurrentThread.CurrentUICulture.Name;
                }));
                PreferencesDialog dlg = app.WaitForm<PreferencesDialog>();
                app.Do(() =>
                {
                    // Picks German by its position in Main.LangStrings, so the test does not
                    // depend on the list's order.
                    App.Get<ComboBox>(dlg, "cmbLanguage").SelectedIndex = Array.IndexOf(Main.LangStrings, "de");
                    App.Get<TextBox>(dlg, "txtWebTiming").Text = "7";
                    App.Get<Button>(dlg, "btnClose").PerformClick();
                });
                Assert.True(t.Wait(10000));
                // The dialog switched the UI thread's culture to German.
                Assert.Equal("de", t.Result);
                Preferences saved = Preferences.loadPreferences();
                // German sits at index 4 of the language list, and that index is what is saved.
                Assert.Equal(4, saved.LanguageIndex);
                Assert.Equal("7", saved.WebTiming);
            }
            finally
            {
                // Restores the old language and a web timing of 5, saves both and switches the UI
                // back.
                prefs.LanguageIndex = old;
                prefs.WebTiming = "5";
                Preferences.writePreferences(prefs);
                app.Call(app.Main, "ChangeUILangauge", Main.LangStrings[old]);
            }
        }

        [Fact]
        public void ProfileIsExportedImportedAndOpenedAsExternalProfile()
        {
            // A fresh file name for each run, so a file left from an earlier run cannot pass the
            // check.
            string file = Path.Combine(Dir, "t1-profile-" + Guid.NewGuid().ToString("N") + ".xml");
            AddLan("t1-profiled", "127.0.0.15");

            // Save asks for a file through a chooser, which app.ChooseFile answers.
            Task t = Run("saveToolStripMenuItem_Click");
            app.ChooseFile(file);
            Assert.True(t.Wait(10000));
            Assert.Contains("PsName=\"t1-profiled\"", File.ReadAllText(file));

            // The node is removed so the import below has to add it back.
            RemoveNode("t1-profiled");
            t = Run("toolStripMenuItem2_Click");
            app.ChooseFile(file);
            Assert.True(t.Wait(10000));
            // The imported printer keeps its address.
            Assert.Equal("127.0.0.15", ((ObviBexer)app.Do(() => Node("t1-profiled").Tag)).IpAddr);
            RemoveNode("t1-profiled");

            // the exported file opened as external profile: read-only menus, then back to local
            ToolStripMenuItem add = App.Get<ToolStripMenuItem>(app.Main, "addNewPrinterToolStripMenuItem");
            try
            {
                t = Run("useExtraToolStripMenuItem_Click");
                app.ChooseFile(file);
                Assert.True(t.Wait(10000));
                // While an external profile is open, the title is the main title followed by the
                // file's path in brackets.
                Assert.Equal(" [" + file + "]", app.Do(() => app.Main.Text.Substring(LanguageStrings.Main_Main.Length)));
                Assert.NotNull(Node("t1-profiled"));
                // An external profile is read-only, so the add menu is disabled.
                Assert.False(app.Do(() => add.Enabled));

                // Going back to the local profile drops the external printers and enables the add
                // menu again.
                app.Call(app.Main, "useLocalProfileToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Null(Node("t1-profiled"));
                Assert.True(app.Do(() => add.Enabled));
            }
            finally
            {
                app.Call(app.Main, "closeExternalProfileToolStripMenuItem_Click", null, EventArgs.Empty);
                // Reread so Dispose compares against the tree as it is after the profile is
                // closed.
                before = app.Do(() => tree.Nodes[0].Nodes.Cast<TreeNode>().ToArray());
            }
            // Closing the external profile clears its name from the saved preferences.
            Assert.Equal("", Preferences.loadPreferences().ExternalProfileName);
            Assert.Equal(LanguageStrings.Main_Main, app.Do(() => app.Main.Text));

            // an external profile that is not XML: the local profile and its printers stay in force and are saved
            File.WriteAllText(file, "<Profile><Printer PsName=\"x\"");
            // The local profile's text is kept so finally can put it back, or delete the file if
            // it did not exist.
            string local = App.Get<string>(app.Main, "LocalProfileName"), saved = File.Exists(local) ? File.ReadAllText(local) : null;
            AddLan("t1-kept", "127.0.0.15");
            try
            {
                t = Run("useExtraToolStripMenuItem_Click");
                app.ChooseFile(file);
                Assert.True(t.Wait(10000));
                Assert.NotNull(Node("t1-kept"));
                Assert.True(app.Do(() => add.Enabled));
                app.Call(app.Main, "CloseProfile");   // saves the profile in force
                // The local profile, still in force, was saved with the printer added before the
                // failed open.
                Assert.Contains("PsName=\"t1-kept\"", File.ReadAllText(local));
            }
            finally
            {
                // Restores the local profile file, reopens it and closes any external profile.
                if (saved != null) File.WriteAllText(local, saved); else File.Delete(local);
                app.Call(app.Main, "OpenProfile", local);
                app.Call(app.Main, "closeExternalProfileToolStripMenuItem_Click", null, EventArgs.Empty);
                // t1-kept is left out of before, so Dispose removes it.
                before = app.Do(() => tree.Nodes[0].Nodes.Cast<TreeNode>().Where(n => n.Name != "t1-kept").ToArray());
            }
        }

        // ---- rules -----------------------------------------------------------------------------

        [Fact]
        public void ProfileXmlKeepsFoldersAndSettingsMergesFoldersAndSkipsKnownPrinters()
        {
            string file = Path.Combine(Dir, "t1-roundtrip.xml");
            ObviBexer lan = Printer("t1-lan", "127.0.0.14");
            // A serial printer in folder B inside folder A, at level 2, with every serial setting
            // set to a value other than the usual one so each one is checked.
            ObviBexer serial = new ObviBexer { PsName = "t1-com", Model = ObviBexer.CTSeries, PsType = ObviBexer.CTSeries, InterfaceType = "SERIAL INTERFACE", Port = "COM3", TreeFolder = "B", FolderLevel = "2" };
            serial.SerialCommSetting = new SerialCommSetting { PortName = "COM3", BitPerSecond = "19200", DataBits = "7", Parity = "Even", StopBits = "2", flowControl = System.IO.Ports.Handshake.None, timeout = "900" };
            TreeView source = Tree(Folder("A", Folder("B", Leaf(serial))), Leaf(lan));
            // Export creates controls, so it runs on the UI thread.
            app.Do(() => TreeViewExport.exportToXml(source, file));

            // The target already has folder A and a printer that differs from t1-lan only by its
            // name.
            TreeView target = Tree(Folder("A"), Leaf(Printer("t1-lan-known", "127.0.0.14")));
            app.Do(() => TreeViewImport.importFromXML(file, target, app.Main));
            TreeNode root = target.Nodes[0];
            // Folder A is merged rather than doubled, and t1-lan is not added beside the known
            // printer.
            Assert.Equal(new[] { "A", "t1-lan-known" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            TreeNode b = root.Nodes[0].Nodes.Cast<TreeNode>().Single();
            Assert.Equal("B", b.Text);
            ObviBexer read = (ObviBexer)b.Nodes[0].Tag;
            // The serial printer keeps its interface, port, folder and level through export and
            // import.
            Assert.Equal(new object[] { "t1-com", "SERIAL INTERFACE", "COM3", "B", "2" }, new object[] { read.PsName, read.InterfaceType, read.Port, read.TreeFolder, read.FolderLevel });
            SerialCommSetting s = read.SerialCommSetting;
            Assert.Equal(new object[] { "COM3", "19200", "7", "Even", "2", "900", System.IO.Ports.Handshake.None },
                new object[] { s.PortName, s.BitPerSecond, s.DataBits, s.Parity, s.StopBits, s.timeout, s.flowControl });

            // a damaged file is refused before the tree changes
            File.WriteAllText(file, "<Profile><Printer PsName=\"x\"");
            // A damaged file throws XmlException while it is read.
            Assert.Throws<System.Xml.XmlException>(() => TreeViewImport.importFromXML(file, target, app.Main));
            // The target still holds its two nodes, so nothing was added before the failure.
            Assert.Equal(2, target.Nodes[0].Nodes.Count);
        }

        [Fact]
        public void PreferencesPersistAndTheRecentToolsQueueKeepsTheLastFive()
        {
            // Backslashes are turned into slashes so the path also works where the separator is
            // '/'.
            string file = Preferences.PreferencesFile.Replace('\\', '/');
            // The real preferences file is kept so finally can restore it, or delete it if it did
            // not exist.
            string saved = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                Preferences p = new Preferences();
                // Seven names are added, FontDownload twice.
                foreach (string tool in new[] { "FontDownload", "MassApply", "FontDownload", "IpAssignment", "GraphicsDownload", "FirmwareDownload", "SendSBPLCommand" })
                    p.addQueue(tool);
                // Only the last five of the seven stay: the first FontDownload and MassApply fall
                // off the front.
                Assert.Equal(new object[] { "FontDownload", "IpAssignment", "GraphicsDownload", "FirmwareDownload", "SendSBPLCommand" }, p.QueueList.ToArray());
                p.LanguageIndex = 5;
                p.AddUnknownPrinters = true;
                p.ExternalProfileName = "/nowhere/t1.xml";
                Preferences.writePreferences(p);

                Preferences r = Preferences.loadPreferences();
                Assert.Equal(p.QueueList.ToArray(), r.QueueList.ToArray());
                // Each value set above reads back the same; an external profile name that points
                // to no file loads with ValidExternalProfile false.
                Assert.Equal(new object[] { 5, true, "/nowhere/t1.xml", false }, new object[] { r.LanguageIndex, r.AddUnknownPrinters, r.ExternalProfileName, r.ValidExternalProfile });

                File.WriteAllText(file, "<Preferences><LanguageIndex>");
                // A damaged file loads as LanguageIndex -1.
                Assert.Equal(-1, Preferences.loadPreferences().LanguageIndex);
            }
            finally
            {
                if (saved != null) File.WriteAllText(file, saved); else File.Delete(file);
            }
        }

        [Fact]
        public void FindersKeepWholeRepliesOnceAndFillWhatTheCardLeavesOut()
        {
            // The MAC's last byte differs from the one used in the setup test.
            byte[] card = Telrivia("02-00-00-00-00-19", "127.0.0.19", "t1-fake");
            // A three-byte query gets TELRIVIA replies: a reply cut to 58 bytes, the whole one,
            // and a second whole one with the same MAC. Any other query gets two print-server
            // replies, one of them without a MAC.
            using (new Responder("127.0.0.19", true, q => q.Length == 3
                ? new[] { card.Take(58).ToArray(), card, Telrivia("02-00-00-00-00-19", "127.0.0.19", "t1-again") }
                : new[] { Silex("NAME=t1-nomac\r\nIP=127.0.0.19\r\n"), Silex("NAME=t1-silex\r\nMAC=02-00-00-00-00-19\r\nDHCP=on\r\nSTATUS=Online\r\n") }))
            {
                TELRIVIALanFinder.Discover(1000);
                // The finder writes the MAC with colons, and only one entry exists for it.
                IPConfig t = TELRIVIALanFinder.Results.Single(c => c.MAC == "02:00:00:00:00:19");
                // The mask and gateway come from the reply; the interface name TELRIVIA is not in
                // the reply, so the finder fills it in. The name is the first whole reply's, not
                // the repeat's.
                Assert.Equal(new[] { "t1-fake", "127.0.0.19", "255.0.0.0", "127.0.0.1", "TELRIVIA" }, new[] { t.Name, t.IP, t.Mask, t.Gateway, t.IF });

                dialog.AssignIP.SilexLanFinder.Discover(1000);
                List<IPConfig> silex = dialog.AssignIP.SilexLanFinder.Results;
                IPConfig s = silex.Single(c => c.MAC == "02:00:00:00:00:19");
                // The print server's entry carries the fields from its reply plus the type the
                // finder assigns; DHCP=on becomes true.
                Assert.Equal(new object[] { "t1-silex", "127.0.0.19", TELRIVIAConstant.SILEX_TYPE, "Online", true }, new object[] { s.Name, s.IP, s.Info, s.Status, s.DHCP });
                // A reply without a MAC is dropped.
                Assert.DoesNotContain(silex, c => c.Name == "t1-nomac");
            }
        }

        // ---- helpers ---------------------------------------------------------------------------

        static ObviBexer Printer(string name, string ip)
        {
            // A CT Series LAN printer on port 9100; only its name and address vary.
            return new ObviBexer { PsName = name, Model = ObviBexer.CTSeries, PsType = ObviBexer.CTSeries, InterfaceType = "LAN INTERFACE", IpAddr = ip, Port = "9100", FirmwareVersion = "25.00.03.00A" };
        }

        /// <summary>A LAN printer put in the tree the way the add-printer dialog hands it over.</summary>
        ObviBexer AddLan(string name, string ip)
        {
            ObviBexer p = Printer(name, ip);
            // addNewPrinter adds it under the selected node, so callers select the parent first.
            app.Do(() => app.Main.addNewPrinter(p));
            return p;
        }

        /// <summary>Drops node onto the middle of onto's label, as a drag with the mouse ends.</summary>
        void Drop(TreeNode node, TreeNode onto)
        {
            app.Do(() =>
            {
                // Aims 4 dots into the label, halfway down its height.
                Rectangle b = onto.Bounds;
                // Converted to screen coordinates because DragEventArgs carries its X and Y in
                // screen coordinates.
                Point at = tree.PointToScreen(new Point(b.X + 4, b.Y + b.Height / 2));
                App.Invoke(app.Main, "treeView_DragDrop", tree,
                    new DragEventArgs(new DataObject(node), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
            });
        }

        /// <summary>
        /// Static, so printers outlive the per-test instances xUnit creates and each address is
        /// started only once.
        /// </summary>
        static readonly Dictionary<string, PrinterStandIn.Printer> standIns = new Dictionary<string, PrinterStandIn.Printer>();

        /// <summary>The stand-in printer on ip (started once, with a fresh state folder).</summary>
        static PrinterStandIn.Printer StandIn(string model, string ip, string name)
        {
            lock (standIns)
            {
                PrinterStandIn.Printer p;
                // A later call for the same address returns the printer already running and
                // ignores the model and name it is given.
                if (!standIns.TryGetValue(ip, out p))
                {
                    string state = Path.Combine(Dir, "printer-" + ip);
                    // Any state folder from an earlier run is deleted so the printer starts fresh.
                    if (Directory.Exists(state)) Directory.Delete(state, true);
                    p = new PrinterStandIn.Printer(model, ip, state);
                    p.Set("name", name);
                    p.Start();
                    standIns[ip] = p;
                }
                return p;
            }
        }

        /// <summary>Puts a stand-in's network card back on ip.</summary>
        static void Move(PrinterStandIn.Printer p, string ip)
        {
            // Nothing to do when the card is already on ip.
            if (p.Address.ToString() == ip) return;
            // The pending settings keep the current mask and gateway, switch DHCP off and set the
            // new address; the network reboot applies them.
            p.Set("pending.mask", p.Get("mask"));
            p.Set("pending.gateway", p.Get("gateway"));
            p.Set("pending.dhcp", "OFF");
            p.Set("pending.ip", ip);
            p.RebootNetwork();
            // Polls up to 50 × 100 ms = 5 seconds for the new address, then waits another 500 ms.
            for (int i = 0; i < 50 && p.Address.ToString() != ip; i++) Thread.Sleep(100);
            Thread.Sleep(500);
        }

        /// <summary>
        /// Opens the IP assignment tool, selects the card with mac once discovered, opens its
        /// assignment dialog and hands both to use; closes the tool afterwards.
        /// </summary>
        void AssignIP(string mac, Action<Form, dialog.AssignIP.UDPAssignIPCfg> use)
        {
            Task t = Run("iPAssignmentToolToolStripMenuItem_Click");
            dialog.AssignIP.AssignIP tool = app.WaitForm<dialog.AssignIP.AssignIP>();
            ListView lv = App.Get<ListView>(tool, "lvPrinters");
            // The tool lists the MAC in the third column with colons, so mac's dashes are turned
            // into colons.
            Func<ListViewItem> row = () => lv.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[2].Text == mac.Replace('-', ':'));
            Until(() => row() != null, 30000);
            app.Do(() => row().Selected = true);
            Until(() => App.Get<Button>(tool, "btnAssignIP").Enabled);
            // Run on a task because the button opens the modal assignment dialog.
            Task assign = Task.Run(() => app.Do(() => App.Get<Button>(tool, "btnAssignIP").PerformClick()));
            dialog.AssignIP.UDPAssignIPCfg cfg = app.WaitForm<dialog.AssignIP.UDPAssignIPCfg>();
            // The dialog is ready once it shows the card's MAC and its busy cursor is gone.
            Until(() => App.Get<TextBox>(cfg, "txtMAC").Text.Length > 0 && cfg.Cursor == Cursors.Default);
            try
            {
                use(tool, cfg);
                // The assignment button's handler may wait for the card to reboot, so up to 90
                // seconds are allowed.
                Assert.True(assign.Wait(90000));
            }
            finally
            {
                // Yes answers any confirmation raised when the tool closes, including after a
                // failed use.
                app.Answer = DialogResult.Yes;
                app.Do(() => tool.Close());
            }
            Assert.True(t.Wait(10000));
        }

        void SetupDiscovery(string broadcast)
        {
            Task t = Run("autoDiscoverInterfaceSetupToolStripMenuItem_Click");
            dialog.AssignIP.AutoDiscoverySetup dlg = app.WaitForm<dialog.AssignIP.AutoDiscoverySetup>();
            app.Do(() => App.Get<TextBox>(dlg, "txtBroadcast").Text = broadcast);
            Click(dlg, LanguageStrings.ADApplyDZ);
            Assert.True(t.Wait(10000));
        }

        /// <summary>A TELRIVIA card's 59-byte answer to "\x01LA".</summary>
        static byte[] Telrivia(string mac, string ip, string name)
        {
            byte[] a = new byte[59];
            // Each dash-separated pair is read as a hex byte.
            mac.Split('-').Select(x => Convert.ToByte(x, 16)).ToArray().CopyTo(a, 1);
            IPAddress.Parse(ip).GetAddressBytes().CopyTo(a, 8);
            new byte[] { 255, 0, 0, 0 }.CopyTo(a, 13);
            new byte[] { 127, 0, 0, 1 }.CopyTo(a, 18);
            Encoding.ASCII.GetBytes(name).CopyTo(a, 23);
            return a;
        }

        /// <summary>A print server's reply frame: 10-byte header, then the text.</summary>
        static byte[] Silex(string text)
        {
            // The header is ten zero bytes.
            return new byte[10].Concat(Encoding.ASCII.GetBytes(text)).ToArray();
        }

        /// <summary>
        /// A network card on ip (UDP 19541, and broadcasts if asked) answering each query with the
        /// replies answer gives.
        /// </summary>
        sealed class Responder : IDisposable
        {
            /// <summary>
            /// Every socket opened, so Dispose can close them all.
            /// </summary>
            readonly List<UdpClient> sockets = new List<UdpClient>();

            public Responder(string ip, bool broadcasts, Func<byte[], byte[][]> answer)
            {
                // The socket on the card's own address, which also sends every reply.
                UdpClient own = Bind(IPAddress.Parse(ip));
                // With broadcasts, a second socket on the broadcast address picks up queries sent
                // there.
                foreach (UdpClient u in broadcasts ? new[] { own, Bind(IPAddress.Broadcast) } : new[] { own })
                {
                    // Copied to a local inside the loop so each thread keeps its own socket.
                    UdpClient sock = u;
                    new Thread(() =>
                    {
                        // Closing the socket in Dispose makes Receive throw; the empty catch then
                        // ends the thread.
                        try
                        {
                            while (true)
                            {
                                IPEndPoint from = null;
                                byte[] q = sock.Receive(ref from);
                                // Replies go from the card's own socket back to the sender; a null
                                // answer sends nothing.
                                foreach (byte[] r in answer(q) ?? new byte[0][]) own.Send(r, r.Length, from);
                            }
                        }
                        catch (Exception) { }
                    }) { IsBackground = true }.Start();
                }
            }

            UdpClient Bind(IPAddress a)
            {
                UdpClient u = new UdpClient();
                // ReuseAddress lets the two sockets and later responders all bind port 19541.
                u.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                u.Client.Bind(new IPEndPoint(a, 19541));
                sockets.Add(u);
                return u;
            }

            public void Dispose()
            {
                foreach (UdpClient u in sockets) u.Close();
            }
        }

        TreeView Tree(params TreeNode[] nodes)
        {
            return app.Do(() =>
            {
                TreeView t = new TreeView();
                // A root node named Main with the globe icon, as in the main tree, holding the
                // given nodes.
                t.Nodes.Add(new TreeNode("Main", nodes) { ImageIndex = Main.TREENODE_GLOBE_ICON });
                return t;
            });
        }

        static TreeNode Folder(string name, params TreeNode[] nodes)
        {
            return new TreeNode(name, nodes) { ImageIndex = Main.TREENODE_FOLDER_ICON };
        }

        static TreeNode Leaf(ObviBexer p)
        {
            return new TreeNode(p.PsName) { Tag = p, Name = p.PsName, ImageIndex = Main.TREENODE_PRINTER_ICON };
        }

        static IEnumerable<ObviBexer> Printers(TreeNode n)
        {
            // A depth-first walk yielding each printer in n and in every folder below it.
            if (n.Tag is ObviBexer) yield return (ObviBexer)n.Tag;
            foreach (TreeNode c in n.Nodes)
                foreach (ObviBexer p in Printers(c)) yield return p;
        }

        TreeNode Node(string name)
        {
            // Searches every level under the root by node Name, not Text; returns null when no
            // node has that name.
            return app.Do(() => tree.Nodes[0].Nodes.Find(name, true).FirstOrDefault());
        }

        void RemoveNode(string name)
        {
            app.Do(() => Node(name).Remove());
        }

        Task Run(string handler)
        {
            // app.Call runs the handler by name; the task ends when the handler returns.
            return Task.Run(() => app.Call(app.Main, handler, null, EventArgs.Empty));
        }

        void Click(Form f, string text)
        {
            // The first button whose caption is text; this fails if there is none.
            app.Do(() => f.Controls.Cast<Control>().OfType<Button>().First(b => b.Text == text).PerformClick());
        }

        /// <summary>Waits for done (on the UI thread); a timeout reports the open forms and the messages.</summary>
        void Until(Func<bool> done, int ms = 20000)
        {
            try { app.WaitFor(done, ms); }
            catch (TimeoutException)
            {
                string forms = app.Do(() => string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name)));
                // Turns a timeout into a failed assertion that lists the open forms and this
                // test's messages.
                lock (app.Messages) Assert.True(false, "timed out; open: " + forms + "; said: " + string.Join(" | ", app.Messages.Skip(messages)));
            }
        }

        /// <summary>Asserts a message box holding text was shown (and answered) since the test began.</summary>
        void Said(string text)
        {
            string[] said = null;
            // Polls up to 50 × 100 ms = 5 seconds, rereading only the messages shown since this
            // test began.
            for (int i = 0; i < 50 && (said == null || !said.Any(m => m.Contains(text))); i++, Thread.Sleep(100))
                lock (app.Messages) said = app.Messages.Skip(messages).ToArray();
            // said is never null here, because the loop runs at least once.
            Assert.True(said.Any(m => m.Contains(text)), "no \"" + text + "\" among: " + string.Join(" | ", said));
        }
    }
}
