/*
 * Drives each download dialog through Main's private menu handlers and checks what the printers
 * served on local addresses received: firmware files, restart jobs, stored fonts, graphics and
 * formats. Each test starts a printer with a clean state folder, puts a matching ObviBexer in the
 * tree, opens the dialog from a pool task (because the handler stays blocked in a modal window),
 * then clicks through it while App answers message boxes and records their texts. Buttons that
 * open another modal window are clicked with Click from a task and the next window is found with
 * WaitForm; others use Press on the UI thread. Dispose closes whatever a test left open and
 * removes the printers it added, so tests can share the one App.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using obviBex.dialog;
using obviBex.dialog.FirmwareDownload;
using obviBex.Resources.MultiLanguage;
using Xunit;

namespace obviBex.Tests
{
    // Firmware, font, graphics and format download, run from Main's handlers against stand-in
    // printers on 127.0.0.40 - 127.0.0.49 (one address per test, each with a fresh state folder).
    [Collection("app")]
    public class DownloadTests : IDisposable
    {
        /// <summary>
        /// The shared App from the "app" collection; every test in the collection uses the same
        /// main window.
        /// </summary>
        readonly App app;
        readonly TreeView tree;
        /// <summary>
        /// The tree's printer nodes before this test, so Dispose can remove only the ones this test
        /// added.
        /// </summary>
        readonly TreeNode[] before;
        readonly List<PrinterStandIn.Printer> standIns = new List<PrinterStandIn.Printer>();
        /// <summary>
        /// The message count when the test started; Message and Messages look only at texts
        /// recorded after it.
        /// </summary>
        readonly int messages;
        // per run: other runs of these tests may be going on at the same time
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "t4-download-" + Guid.NewGuid().ToString("N"));

        public DownloadTests(App app)
        {
            this.app = app;
            // The tree is a private field of Main, read once here.
            tree = App.Get<TreeView>(app.Main, "treeView");
            before = app.Do(() => tree.Nodes[0].Nodes.Cast<TreeNode>().ToArray());
            Directory.CreateDirectory(Dir);
            // Messages is filled by App's watcher thread, so it is read under its lock.
            lock (app.Messages) messages = app.Messages.Count;
        }

        public void Dispose()
        {
            // dialogs a failed test left open, then the printers it added
            app.Answer = DialogResult.OK;
            // Windows are closed newest first so a dialog closes before the form that opened it;
            // boxes raised while closing are answered OK.
            app.Do(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != app.Main).Reverse().ToList()) f.Close();
            });
            // Gives the modal loops time to unwind before the tree is changed.
            Thread.Sleep(500);
            app.Answer = DialogResult.Yes;
            app.Do(() =>
            {
                // stopThread is called before the node is removed so the printer's thread ends
                // with it.
                foreach (TreeNode n in tree.Nodes[0].Nodes.Cast<TreeNode>().Except(before).ToList())
                {
                    ((ObviBexer)n.Tag).stopThread();
                    n.Remove();
                }
                // Leaves the root selected, as the next test expects no printer to be selected
                // before it adds its own.
                tree.SelectedNode = tree.Nodes[0];
            });
            // Printers are stopped only after the nodes that query them are gone.
            foreach (PrinterStandIn.Printer p in standIns) p.Stop();
            Directory.Delete(Dir, true);
            // DrivePath writes below the working folder, not below Dir, so that folder is deleted
            // as well.
            string drive = Path.Combine(Environment.CurrentDirectory, "c:", "t4");
            if (Directory.Exists(drive)) Directory.Delete(drive, true);
        }

        // ---- helpers ---------------------------------------------------------------------------

        PrinterStandIn.Printer StandIn(string model, string ip)
        {
            // Some addresses are used by two tests, so the folder is wiped to keep stored files
            // from a previous test out of this one.
            string state = Path.Combine(Dir, "printer-" + ip);
            if (Directory.Exists(state)) Directory.Delete(state, true);
            PrinterStandIn.Printer p = new PrinterStandIn.Printer(model, ip, state);
            p.Start();
            standIns.Add(p);
            return p;
        }

        /// <summary>A printer put in the tree as the add-printer dialog hands it over, and selected.</summary>
        ObviBexer Add(string model, string ip, string iface = "LAN INTERFACE")
        {
            ObviBexer p = new ObviBexer { PsName = "t4 " + model + " " + ip, Model = model, PsType = model, InterfaceType = iface, IpAddr = ip, Port = "9100" };
            // The firmware version is asked for only when a printer is served at that address;
            // otherwise the request would go nowhere.
            if (standIns.Any(s => s.Address.ToString() == ip)) p.FirmwareVersion = CommonUtilities.getFirmwareVersion(ip, 9100).FirmwareVersion;
            // A serial printer gets a port name that the MB test expects to fail to open.
            if (iface != "LAN INTERFACE") p.SerialCommSetting = new SerialCommSetting { PortName = "/dev/ttyT4none" };
            app.Do(() =>
            {
                app.Main.addNewPrinter(p);
                // The node is found by its Tag being this ObviBexer and selected, since the
                // handlers work on the selected printer.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Tag == p);
            });
            return p;
        }

        Task Handler(string name, params object[] args)
        {
            // Runs a private handler of Main on the UI thread from a pool task, so the test thread
            // stays free while the handler waits in a modal window; with no arguments it passes a
            // null sender and EventArgs.Empty to fit the event signature.
            return Task.Run(() => app.Call(app.Main, name, args.Length > 0 ? args : new object[] { null, EventArgs.Empty }));
        }

        /// <summary>Clicks a button from a helper thread (its handler may open a modal window).</summary>
        Task Click(Form f, string button)
        {
            // App.Do blocks until the handler returns, so the task finishes only when the window
            // it opened closes.
            return Task.Run(() => app.Do(() => F<Button>(f, button).PerformClick()));
        }

        /// <summary>
        /// Used where the click's handler returns without waiting on a window the test must answer.
        /// </summary>
        void Press(Form f, string button) { app.Do(() => F<Button>(f, button).PerformClick()); }

        /// <summary>
        /// Reads a field (private ones included) by name through App.Field.
        /// </summary>
        static T F<T>(object o, string name) { return (T)App.Field(o, name); }

        /// <summary>Answers the folder browser with path.</summary>
        void ChooseFolder(string path)
        {
            Form f = app.FileDialog();
            app.Do(() =>
            {
                object d = App.Field(f, "owner");
                // The folder browser's path is set in its private selectedPath field, since there
                // is no text box to type into.
                d.GetType().GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(d, path);
                F<Button>(d, "okButton").PerformClick();
            });
        }

        string Message(string text, int ms = 30000)
        {
            string found = null;
            // Polls up to ms, 100 ms at a time, for a recorded message containing text.
            for (int i = 0; i < ms / 100 && found == null; i++)
            {
                lock (app.Messages) found = app.Messages.Skip(messages).FirstOrDefault(m => m.Contains(text));
                if (found == null) Thread.Sleep(100);
            }
            // On failure all messages of this test are listed to show what did appear.
            Assert.True(found != null, "no message \"" + text + "\" among: " + string.Join(" | ", Messages()));
            // Returns only after the box is closed and the code that showed it has moved on.
            app.MessageBoxesClosed();
            return found;
        }

        string[] Messages() { lock (app.Messages) return app.Messages.Skip(messages).ToArray(); }

        static void Until(Func<bool> done, int ms, Func<string> why = null)
        {
            // Runs done on the test thread, not the UI thread; it is checked once more for the
            // assert.
            for (int i = 0; i < ms / 100 && !done(); i++) Thread.Sleep(100);
            Assert.True(done(), why == null ? "condition not met" : why());
        }

        static string Save(string name, byte[] data)
        {
            string f = Path.Combine(Dir, name);
            // Creates subfolders in the name such as "ct/". Path.Combine returns a rooted name
            // unchanged, so an absolute path is written where it points.
            Directory.CreateDirectory(Path.GetDirectoryName(f));
            File.WriteAllBytes(f, data);
            return f;
        }

        static byte[] Data(int n, int seed)
        {
            // Byte i is i*13 + seed cut to 8 bits, so Data(3, 1) is 1, 14, 27, and different seeds
            // give different contents.
            return Enumerable.Range(0, n).Select(i => (byte)(i * 13 + seed)).ToArray();
        }

        /// <summary>The firmware files the printer received, in order.</summary>
        static byte[][] Firmware(PrinterStandIn.Printer p)
        {
            string d = Path.Combine(p.StateDir, "firmware");
            // No folder means nothing was received yet, so an empty array is returned.
            if (!Directory.Exists(d)) return new byte[0][];
            // Files are sorted by name with ordinal comparison, which the tests treat as the order
            // of arrival.
            return Directory.GetFiles(d).OrderBy(f => f, StringComparer.Ordinal).Select(File.ReadAllBytes).ToArray();
        }

        static string[] Jobs(PrinterStandIn.Printer p)
        {
            return p.Jobs.Select(f => Encoding.ASCII.GetString(File.ReadAllBytes(f))).ToArray();
        }

        /// <summary>
        /// A job holding ESC RS1 is taken as the restart command.
        /// </summary>
        static bool Restarted(PrinterStandIn.Printer p) { return Jobs(p).Any(j => j.Contains("\u001BRS1")); }

        string Remark(FWDownloadBase f)
        {
            // The fourth column of the first progress row holds the outcome text.
            return app.Do(() => F<ListView>(f, "lvExProgress").Items[0].SubItems[3].Text);
        }

        void Mode(bool boot)
        {
            // The mode question appears before the model's download form; the GL test skips it
            // since that path doesn't show it.
            FWDownlaodModeAsk ask = app.WaitForm<FWDownlaodModeAsk>();
            // Checked false leaves normal mode for the dialog's other choice.
            app.Do(() => F<RadioButton>(ask, "rbBoot").Checked = boot);
            Press(ask, "btnOK");
        }

        // ---- firmware --------------------------------------------------------------------------

        [Fact]
        public void CTFirmwareIsSentAfterDLAndStartAndThePrinterRestarted()
        {
            PrinterStandIn.Printer sp = StandIn("CT Series", "127.0.0.40");
            Add(ObviBexer.CTSeries, "127.0.0.40");
            byte[] fw = Data(3000, 1);
            string file = Save("ct/25.00.04.00.bin", fw);

            Task run = Handler("firmwareDownloadToolStripMenuItem_Click");
            // Normal (not boot) mode.
            Mode(false);
            FWDownload_CT f = app.WaitForm<FWDownload_CT>();
            // The browse handler waits in the file dialog, so it runs on a task while ChooseFile
            // answers it.
            Task browse = Click(f, "btnBrowse");
            app.ChooseFile(file);
            browse.Wait();
            Press(f, "btnStartDownload");
            // Waits up to 60 s for the restart, which comes after the whole file is sent.
            Until(() => Restarted(sp), 60000);

            // Exactly one file, with the same bytes, was received.
            Assert.Equal(new[] { fw }, Firmware(sp));
            // The printer's "download" state is back to 0 after the transfer.
            Assert.Equal("0", sp.Get("download"));
            app.WaitFor(() => Remark(f) == LanguageStrings.FWDownload_LM_OperationSuccess);
            // Closing the form lets the menu handler return, ending run.
            Press(f, "btnExit");
            Assert.True(run.Wait(10000));
        }

        [Fact]
        public void LMFirmwareSendsTheFolderPairThenTheFontFileEachAnnounced()
        {
            PrinterStandIn.Printer sp = StandIn("LM Series", "127.0.0.41");
            Add(ObviBexer.LMSeries, "127.0.0.41");
            // Three different contents, so order and content both show in the compare.
            byte[] a = Data(1500, 2), b = Data(2500, 3), font = Data(700, 4);
            Save("lm/fw/1.bin", a);
            // Both firmware files are in one folder; the folder, not a file, is chosen.
            string folder = Path.GetDirectoryName(Save("lm/fw/2.bin", b));
            string fontFile = Save("lm/font.bin", font);

            Task run = Handler("firmwareDownloadToolStripMenuItem_Click");
            Mode(false);
            FWDownload_LM f = app.WaitForm<FWDownload_LM>();
            Task browse = Click(f, "btnBrowse");
            ChooseFolder(folder);
            browse.Wait();
            browse = Click(f, "btnFontBrowse");
            app.ChooseFile(fontFile);
            browse.Wait();
            Press(f, "btnStartDownload");
            Until(() => Restarted(sp), 90000);

            // Folder files come in name order (1.bin, 2.bin), then the font file.
            Assert.Equal(new[] { a, b, font }, Firmware(sp));
            app.WaitFor(() => Remark(f).StartsWith(LanguageStrings.SendFirmwareFile_FWDwnDoneSendRS));
            // A successful row is drawn in green.
            Assert.Equal(Color.Green, app.Do(() => F<ListView>(f, "lvExProgress").Items[0].ForeColor));
            Message(LanguageStrings.SendFirmwareFile_FWDwnSuccess);
            Press(f, "btnExit");
            Assert.True(run.Wait(10000));
        }

        [Fact]
        public void GLFirmwareGoesByFtpIntoThePrinter()
        {
            PrinterStandIn.Printer sp = StandIn("GL Series", "127.0.0.42");
            Add(ObviBexer.GLSeries, "127.0.0.42");
            byte[] fw = Data(20000, 5);
            string file = Save("gl/GL408E.PRG", fw);

            // GL goes straight to its form with no mode question.
            Task run = Handler("firmwareDownloadToolStripMenuItem_Click");
            FWDownload_GL f = app.WaitForm<FWDownload_GL>();
            Task browse = Click(f, "btnBrowse");
            app.ChooseFile(file);
            browse.Wait();
            Press(f, "btnStartDownload");
            Message(LanguageStrings.SendFirmwareFile_FWDwnSuccess);

            // The file lands somewhere below the printer's FTP folder, so all subfolders are
            // searched for its name.
            string[] got = Directory.GetFiles(Path.Combine(sp.StateDir, "ftp"), "GL408E.PRG", SearchOption.AllDirectories);
            Assert.Single(got);
            Assert.Equal(fw, File.ReadAllBytes(got[0]));
            Assert.Equal(LanguageStrings.SendFirmwareFile_FWDwnSuccess, Remark(f));
            Press(f, "btnExit");
            Assert.True(run.Wait(10000));
        }

        [Fact]
        public void MBFirmwareIsRefusedOnLanAndOnSerialFailsAtThePort()
        {
            Add(ObviBexer.MB400I, "127.0.0.43");
            // On a LAN interface the handler only shows the RS-232 message and returns, so it is
            // waited on at once.
            Handler("firmwareDownloadToolStripMenuItem_Click").Wait();
            Message(LanguageStrings.Main_MBOnlyRS232);

            // The same model on serial, with no address, reaches the download form.
            Add(ObviBexer.MB400I, "", "SERIAL INTERFACE");
            string folder = Path.GetDirectoryName(Save("mb/MB400i.bin", Data(500, 6)));
            Task run = Handler("firmwareDownloadToolStripMenuItem_Click");
            MBFirmwareDownload f = app.WaitForm<MBFirmwareDownload>();
            Task browse = Click(f, "btnBrowse");
            ChooseFolder(folder);
            browse.Wait();
            // Selects the single listed file before starting.
            app.Do(() => F<ListBox>(f, "lstFiles").SelectedIndex = 0);
            Press(f, "btnDownload");
            // The port named in Add can't be opened, so the download ends with the serial failure
            // message.
            Message(LanguageStrings.FWDownload_LM_FWDwnSerialFail);
            Press(f, "btnClose");
            Assert.True(run.Wait(10000));
        }

        [Fact]
        public void GY412OpensTheFirmwareFormAndAFolderOrTheRootAsksForAPrinter()
        {
            Add(ObviBexer.GY412, "127.0.0.44");
            Task run = Handler("firmwareDownloadToolStripMenuItem_Click");
            Mode(false);
            Press(app.WaitForm<FWDownload>(), "btnExit");
            Assert.True(run.Wait(10000));

            // With the root selected there is no printer, so the handler only shows its message.
            app.Do(() => tree.SelectedNode = tree.Nodes[0]);
            Handler("firmwareDownloadToolStripMenuItem_Click").Wait();
            Message(LanguageStrings.Main_SelPrn4FWDwn);
            app.Call(app.Main, "OnCreateFolderLinkClick");
            // The new node is the one not there before with a null Tag, which is what marks a
            // folder.
            TreeNode folder = app.Do(() => tree.Nodes[0].Nodes.Cast<TreeNode>().Except(before).Single(n => n.Tag == null));
            app.Do(() => tree.SelectedNode = folder);
            // The toolbar handler is run with a folder selected; any exception is kept and the
            // folder removed before asserting, so a failure doesn't leave the folder in the tree.
            Exception thrown = Record.Exception(() => Handler("toolStripButton8_Click").Wait());
            app.Do(() => folder.Remove());
            Assert.Null(thrown);
            // Both the menu handler and the toolbar handler show the same message, two in all.
            Until(() => Messages().Count(m => m == LanguageStrings.Main_SelPrn4FWDwn) == 2, 10000, () => string.Join(" | ", Messages()));
        }

        [Fact]
        public void BootModeChecksTheVersionThenSendsEachFileAfterStart()
        {
            PrinterStandIn.Printer sp = StandIn("CL Series", "127.0.0.43");
            Add(ObviBexer.CLSERIES, "127.0.0.43");
            // With "download" at 1 the printer takes files at once.
            sp.Set("download", "1");    // the user put the printer in boot download mode
            byte[] fw = Data(4000, 7);
            string file = Save("boot/05.00.09.00.bin", fw);

            Task run = Handler("firmwareDownloadToolStripMenuItem_Click");
            // Boot mode opens the boot form instead.
            Mode(true);
            BootFWDownload f = app.WaitForm<BootFWDownload>();
            Task add = Click(f, "btnAdd");
            app.ChooseFile(file);
            add.Wait();
            Task start = Click(f, "btnStartDownload");
            FirmwareCheck check = app.WaitForm<FirmwareCheck>();
            Assert.Equal("05.00.09.00", app.Do(() => F<TextBox>(check, "txtDownloadingFirmware").Text));
            Press(check, "butOk");
            start.Wait();
            // The boot transfer can take up to 60 s.
            Message(LanguageStrings.BFWFRMWDownlSuccessDZ, 60000);

            Assert.Equal(new[] { fw }, Firmware(sp));
            Assert.Contains(LanguageStrings.BFWRecAcknDZ, app.Do(() => F<TextBox>(f, "txtProgress").Text));

            // a file name shorter than 11 characters, listed first, gives no version and is passed over
            add = Click(f, "btnAdd");
            app.ChooseFile(Save("boot/fw.bin", Data(100, 11)));
            add.Wait();
            // Selecting index 1 (fw.bin) and pressing Up moves it first.
            app.Do(() => F<ListBox>(f, "lstFiles").SelectedIndex = 1);
            Press(f, "btnUp");
            start = Click(f, "btnStartDownload");
            check = app.WaitForm<FirmwareCheck>();
            // fw.bin is only 6 characters, so the check still shows the version of the other file.
            Assert.Equal("05.00.09.00", app.Do(() => F<TextBox>(check, "txtDownloadingFirmware").Text));
            // Cancel ends this second start without sending.
            Press(check, "butCancel");
            start.Wait();
            Press(f, "btnExit");
            Assert.True(run.Wait(10000));
        }

        [Fact]
        public void GenericFirmwareSendsFirmwareAndFontFilesAndTheDipSwitchPanelSetsTheFirst()
        {
            PrinterStandIn.Printer sp = StandIn("GZ Series", "127.0.0.44");
            ObviBexer p = Add(ObviBexer.GZSeries, "127.0.0.44");
            byte[] fw = Data(3000, 8), font = Data(900, 9);
            string fwFile = Save("gz/05.G0.01.00.bin", fw), fontFile = Save("gz/font.bin", font);

            Task run = Handler("firmwareDownloadToolStripMenuItem_Click");
            Mode(false);
            FWDownload f = app.WaitForm<FWDownload>();
            foreach (string file in new[] { fwFile, fontFile })
            {
                Task browse = Click(f, "btnBrowse");
                app.ChooseFile(file);
                browse.Wait();
            }
            // This message appears while the files are added; Message also waits until it is
            // answered.
            Message(LanguageStrings.FDPlsMAkeSureDZ);
            // the second file is the font file (GZ's "FD7" column)
            app.Do(() => ((CheckBox)F<Utils.ListViewEmbeddedControls.ListViewEx>(f, "lvex_FileList").GetEmbeddedControl(1, 1)).Checked = true);
            // Nothing is sent before Start, so the file order and the font flag are fixed by now.
            Press(f, "btnStartDownload");
            Until(() => Restarted(sp), 60000);
            Message(LanguageStrings.SendFirmwareFile_FWDwnSuccess);
            // Firmware first, then the font file.
            Assert.Equal(new[] { fw, font }, Firmware(sp));

            // DIP switches of the first selected printer (the panel of the GZ, its button kept hidden)
            Task dip = Task.Run(() => app.Call(f, "btnDIPSwitch_Click", null, EventArgs.Empty));
            DSWPanel panel = app.WaitForm<DSWPanel>();
            app.Do(() =>
            {
                F<CheckBox[]>(panel, "dsw2")[0].Checked = true;
                // The only Button among the checkbox's siblings sends that bank's setting.
                F<CheckBox[]>(panel, "dsw2")[0].Parent.Controls.OfType<Button>().Single().PerformClick();
            });
            Message(LanguageStrings.DSWSettingCommSentDZ);
            // The job holds 10000000 after D2: the first switch on, the seven others off.
            Assert.Contains(Jobs(sp), j => j.Contains("\u001BD210000000\u001BZ"));
            // Closing the panel lets the handler return.
            app.Do(() => panel.Close());
            dip.Wait();
            Press(f, "btnExit");
            Assert.True(run.Wait(10000));
        }

        [Fact]
        public void ManualFirmwareDownloadSendsStartThenTheListedFlashFile()
        {
            PrinterStandIn.Printer sp = StandIn("GT Series", "127.0.0.45");
            ObviBexer p = Add(ObviBexer.GTSeries, "127.0.0.45");
            sp.Set("download", "1");
            byte[] fw = Data(2000, 10);
            Save("manual/start.mot", Data(10, 0));
            Save("manual/13.00.boot.mot", Data(10, 0));
            string folder = Path.GetDirectoryName(Save("manual/13.00.03.00.mot", fw));

            // The mode is set on Main directly, then doManualDownload is called with only the
            // printer as argument.
            app.Main.fwDownload_mode = FWDownloadManual.FLASH_DOWNLOAD;
            Task run = Handler("doManualDownload", p);
            FWDownloadManual f = app.WaitForm<FWDownloadManual>();
            Task browse = Click(f, "btnBrowse");
            ChooseFolder(folder);
            browse.Wait();
            // Of the three .mot files only the version-named one is listed; start.mot and the boot
            // file are left out.
            Assert.Equal(new object[] { "13.00.03.00.mot" }, app.Do(() => F<ListBox>(f, "firmwareList").Items.Cast<object>().ToArray()));
            // The boxes shown while sending are answered OK, then the answer goes back to Yes.
            app.Answer = DialogResult.OK;
            Press(f, "btnContinue");
            Message(LanguageStrings.FWFilesTrCompletesDZ);
            app.Answer = DialogResult.Yes;

            // The file can arrive a little after the completion message, so the test waits for it
            // first.
            Until(() => Firmware(sp).Length == 1, 10000);
            Assert.Equal(new[] { fw }, Firmware(sp));
            // Continue closes the dialog once the worker has reported the send (the Finish tag)
            app.WaitFor(() => "Finish".Equals(F<Button>(f, "btnContinue").Tag));
            Press(f, "btnContinue");
            Assert.True(run.Wait(10000));
        }

        // ---- fonts and graphics ----------------------------------------------------------------

        /// <summary>
        /// A path typed into the print-to-file boxes: without a drive they put "c:\" in front, which
        /// Mono resolves below the working folder.
        /// </summary>
        static string DrivePath(string name, out string typed)
        {
            typed = "c:\\t4\\" + name;
            // The local file sits under the working folder in a folder named "c:", matching what
            // the typed path resolves to.
            string local = Path.Combine(Environment.CurrentDirectory, "c:", "t4", name);
            Directory.CreateDirectory(Path.GetDirectoryName(local));
            // An old file is removed so the test reads only what this run writes.
            if (File.Exists(local)) File.Delete(local);
            return local;
        }

        void Confirm<T>(Form owner, string open, string press, bool toFile) where T : Form
        {
            // The owner's button opens the confirmation dialog modally, so it runs on a task.
            Task t = Click(owner, open);
            T c = app.WaitForm<T>();
            app.Do(() => F<CheckBox>(c, "chkWriteToFile").Checked = toFile);
            Task p = Click(c, press);
            // When writing to a file, both clicks stay blocked in the file dialog that follows, so
            // they are not waited on here.
            if (!toFile) { p.Wait(); t.Wait(); }
        }

        void PrintTo(string typed)
        {
            Form f = null;
            // Fonts and formats use different print-to-file forms; whichever opens is taken.
            app.WaitFor(() => (f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x is PrintToFile || x is PrintFormatToFile)) != null);
            app.Do(() => F<TextBox>(f, "txtOutputFile").Text = typed);
            Press(f, "butOk");
        }

        static string[] Stored(PrinterStandIn.Printer p, char slot)
        {
            string d = Path.Combine(p.StateDir, "memory", "slot-" + slot);
            // Each .hdr file holds the stored name at bytes 4 to 35, NUL-padded; no slot folder
            // gives an empty list.
            return Directory.Exists(d) ? Directory.GetFiles(d, "*.hdr").Select(f => Encoding.ASCII.GetString(File.ReadAllBytes(f), 4, 32).TrimEnd('\0')).ToArray() : new string[0];
        }

        [Fact]
        public void TrueTypeAndBitmapFontsGoToTheirSlotsAndBothToAFile()
        {
            PrinterStandIn.Printer sp = StandIn("GL Series", "127.0.0.46");
            Add(ObviBexer.GLSeries, "127.0.0.46");
            // the smallest DejaVu font: still over 200000 bytes, so it goes in pieces
            KeyValuePair<string, string> ttf = Utils.FontUtil.getFontMap().Where(e => e.Key.StartsWith("DejaVu")).OrderBy(e => new FileInfo(e.Value).Length).First();
            string typed, local = DrivePath("fonts.prn", out typed);

            Task run = Handler("fontDownloadToolStripMenuItem_Click");
            FontDownload f = app.WaitForm<FontDownload>();
            ComboBox slot = F<ComboBox>(f, "cbSlotNumber");
            ContextMenu add = F<ContextMenu>(f, "addMenu");

            // TrueType font to the cartridge
            app.Do(() => slot.SelectedItem = APICommand.FontCommands.FontMemory.CARTRIDGE_MEMORY);
            // Clicking the menu item opens the font picker modally, so it runs on a task.
            Task adding = Task.Run(() => app.Do(() => add.MenuItems[0].PerformClick()));
            FontSelection ts = app.WaitForm<FontSelection>();
            app.Do(() =>
            {
                F<ListView>(ts, "listView").Items.Cast<ListViewItem>().First(i => i.Text == ttf.Key).Selected = true;
                // "a" is the value given to the font; the downloaded list shows it next to the
                // name.
                F<ComboBox>(ts, "cbValue").Text = "a";
            });
            Press(ts, "button1");
            adding.Wait();
            // Sends to the printer, not to a file.
            Confirm<ConfirmDownload>(f, "btnDownload", "button1", false);
            Message(LanguageStrings.FontDownloadCommand_FontDownloadSuccessful, 120000);
            Assert.Equal(new[] { ttf.Key }, Stored(sp, '4'));
            Press(f, "btnDisplay");
            Message(LanguageStrings.FontDownloadCommand_FontRetrievalSuccess, 60000);
            // Each row reads back as value, a space, then the name.
            Assert.Equal(new[] { "a " + ttf.Key }, app.Do(() => F<ListView>(f, "listViewDownloaded").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray()));

            // bitmap font (the characters space to '}') to internal flash; the TrueType one stays out
            app.Do(() => slot.SelectedItem = APICommand.FontCommands.FontMemory.INTERNAL_FLASH);
            adding = Task.Run(() => app.Do(() => add.MenuItems[1].PerformClick()));
            BitmapFontSelection bs = app.WaitForm<BitmapFontSelection>();
            app.Do(() => F<TextBox>(bs, "txtFontName").Text = "T4BITMAP");
            Task chars = Click(bs, "btnCharacters");
            CharacterSelection cs = app.WaitForm<CharacterSelection>();
            // Selects every character offered.
            app.Do(() => F<CheckBox>(cs, "cbxSelectAllChar").Checked = true);
            Press(cs, "butOk");
            chars.Wait();
            Press(bs, "btnOk");
            adding.Wait();
            // Counts success messages so far so the next wait sees the new one.
            int before = Messages().Count(m => m.Contains(LanguageStrings.FontDownloadCommand_FontDownloadSuccessful));
            Confirm<ConfirmDownload>(f, "btnDownload", "button1", false);
            Until(() => Messages().Count(m => m.Contains(LanguageStrings.FontDownloadCommand_FontDownloadSuccessful)) > before, 120000);
            // The bitmap font is stored under the printer's own name sbpl0001.DLF.
            Assert.Equal(new[] { "sbpl0001.DLF" }, Stored(sp, '2'));
            // The TrueType font of the first part is still the only one in slot 4.
            Assert.Single(Stored(sp, '4'));

            // both to a file
            Confirm<ConfirmDownload>(f, "btnDownload", "button1", true);
            PrintTo(typed);
            Message(LanguageStrings.FontDownloadCommand_FileSaved);
            // Code page 28591 (ISO-8859-1) maps each byte to one character, so binary font data
            // can be searched as text.
            string written = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(local));
            Assert.Contains("\u001BA\u001BFD", written);
            Assert.Contains(ttf.Key, written);
            Assert.Contains("T4BITMAP", written);
            // The TrueType font's whole file is in the output.
            Assert.Contains(Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(ttf.Value)), written);
            // the dialog keeps itself open while its worker still runs
            app.WaitFor(() => !F<Thread>(f, "myThread").IsAlive);
            Press(f, "btnClose");
            Assert.True(run.Wait(10000));
        }

        [Fact]
        public void CL4NXStoresEachTrueTypeFontOfTheList()
        {
            PrinterStandIn.Printer sp = StandIn("CL4NX Series", "127.0.0.46");
            Add(ObviBexer.CL4NXSeries, "127.0.0.46");
            // The two smallest DejaVu fonts are sent together in one download.
            string[] fonts = Utils.FontUtil.getFontMap().Where(e => e.Key.StartsWith("DejaVu")).OrderBy(e => new FileInfo(e.Value).Length).Take(2).Select(e => e.Key).ToArray();

            Task run = Handler("fontDownloadToolStripMenuItem_Click");
            FontDownload f = app.WaitForm<FontDownload>();
            foreach (string font in fonts)
            {
                Task adding = Task.Run(() => app.Do(() => F<ContextMenu>(f, "addMenu").MenuItems[0].PerformClick()));
                FontSelection ts = app.WaitForm<FontSelection>();
                app.Do(() =>
                {
                    F<ListView>(ts, "listView").Items.Cast<ListViewItem>().First(i => i.Text == font).Selected = true;
                    // The first gets value "a", the second "b".
                    F<ComboBox>(ts, "cbValue").Text = font == fonts[0] ? "a" : "b";
                });
                Press(ts, "button1");
                adding.Wait();
            }
            Confirm<ConfirmDownload>(f, "btnDownload", "button1", false);
            Message(LanguageStrings.FontDownloadCommand_FontDownloadSuccessful, 120000);
            // Each font is stored in nx-1 under its font name.
            Assert.Equal(fonts.OrderBy(n => n), Directory.GetFiles(Path.Combine(sp.StateDir, "memory", "nx-1")).Select(Path.GetFileName).OrderBy(n => n));
            app.WaitFor(() => !F<Thread>(f, "myThread").IsAlive);
            Press(f, "btnClose");
            Assert.True(run.Wait(10000));
        }

        [Fact]
        public void LogoGoesToTheFlashAndIsListedBackAndBmpGraphicsGoToAFile()
        {
            PrinterStandIn.Printer sp = StandIn("GT Series", "127.0.0.47");
            Add(ObviBexer.GTSeries, "127.0.0.47");
            string bmp = Path.Combine(Dir, "logo.bmp");
            // A 40 x 16 bitmap with its top-left 20 x 8 black.
            using (Bitmap b = new Bitmap(40, 16))
            {
                using (Graphics g = Graphics.FromImage(b)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 0, 0, 20, 8); }
                b.Save(bmp, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            string output = Path.Combine(Dir, "graphics.prn");
            // Removed so the later check sees only this run's output.
            File.Delete(output);

            Task run = Handler("graphicsDownloadToolStripMenuItem_Click");
            GraphicsDownload f = app.WaitForm<GraphicsDownload>();
            ListView list = F<ListView>(f, "listViewToDownload");

            // logo (FD command) to the printer
            app.Do(() => F<ComboBox>(f, "cbGraphicType").SelectedIndex = 3);
            Task open = Click(f, "btnOpen");
            app.ChooseFile(bmp);
            open.Wait();
            // Only the selected row is downloaded.
            app.Do(() => list.Items[0].Selected = true);
            Confirm<ConfirmGDownload>(f, "btnDownload", "butPrint", false);
            Message(LanguageStrings.GDLogoDownlSuccDZ, 60000);
            // The logo is stored in slot 2 as sbpl0001.DLF.
            Assert.Equal(new[] { "sbpl0001.DLF" }, Stored(sp, '2'));

            Press(f, "btnDisplay");
            Message(LanguageStrings.FontDownloadCommand_FontRetrievalSuccess, 60000);
            // A listed row reads "1 sbpl0001.DLF 0" from its columns 1 and 2 and its image index.
            Assert.Contains(app.Do(() => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text + " " + i.ImageIndex).ToArray()), s => s == "1 sbpl0001.DLF 0");

            // BMP graphics to a file
            app.Do(() => { F<ComboBox>(f, "cbGraphicType").SelectedIndex = 0; F<NumericUpDown>(f, "neRegID").Value = 7; });
            open = Click(f, "btnOpen");
            app.ChooseFile(bmp);
            open.Wait();
            // Selects only the BMP row just added, the last one.
            app.Do(() => { list.SelectedItems.Clear(); list.Items[list.Items.Count - 1].Selected = true; });
            Confirm<ConfirmGDownload>(f, "btnDownload", "butPrint", true);
            // The file path is answered in a save dialog, not a print-to-file form.
            app.ChooseFile(output);
            Message(LanguageStrings.GDPintToFileSuccessDZ);
            string written = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(output));
            // The output frames ESC GT with the three-digit ID 007 and the BMP's size as five
            // digits, then the data.
            Assert.StartsWith("\x0002\u001BA\u001BCC1\u001BGT007," + new FileInfo(bmp).Length.ToString("D5") + ",", written);
            Assert.EndsWith("\u001BZ\x0003", written);
            Press(f, "btnClose");
            Assert.True(run.Wait(10000));
        }

        // ---- formats ---------------------------------------------------------------------------

        [Fact]
        public void KeypadFormatIsDownloadedBetweenModeChangesAfterClearingTheStoredOnes()
        {
            PrinterStandIn.Printer sp = StandIn("CG4 Series", "127.0.0.48");
            Add(ObviBexer.CG4Series, "127.0.0.48");
            string old = Path.Combine(sp.StateDir, "memory", "formats", "format-0001.fmt");
            // old is absolute, so Save writes it straight into the printer's formats folder as a
            // stored format.
            Save(old, new byte[] { 1 });
            byte[] format = Encoding.ASCII.GetBytes("\u001BA\u001BH0100\u001BV0100\u001BL0202\u001BXMKEYPAD\u001BQ1\u001BZ");
            string file = Save("format/label.fmt", format);

            Task run = Handler("formatDownloadToolStripMenuItem_Click");
            obviBex.dialog.FormatDownload f = app.WaitForm<obviBex.dialog.FormatDownload>();
            Task browse = Click(f, "btnBrowse");
            app.ChooseFile(file);
            browse.Wait();
            // Clear All removes the old format before the new one is sent.
            app.Do(() => F<CheckBox>(f, "chkClearAll").Checked = true);
            Press(f, "btnDownload");
            // The status list is polled for the success line; on a timeout its items are shown.
            Until(() => app.Do(() => F<ListBox>(f, "lstStatus").Items.Contains(LanguageStrings.FormatDownloadCmd_Success)), 30000, () => string.Join(" | ", app.Do(() => F<ListBox>(f, "lstStatus").Items.Cast<string>().ToArray())));

            string[] stored = Directory.GetFiles(Path.Combine(sp.StateDir, "memory", "formats"));
            // Only the new format remains, which shows the old one was cleared.
            Assert.Single(stored);
            Assert.Equal(format, File.ReadAllBytes(stored[0]));
            Assert.Contains(LanguageStrings.FormatDownloadCmd_MemoryCleared, app.Do(() => F<ListBox>(f, "lstStatus").Items.Cast<string>().ToArray()));
            Press(f, "btnClose");
            Assert.True(run.Wait(10000));
        }
        [Fact]
        public void CL4NXFormatIsDownloadedListedTestPrintedPrintedToFileAndDeleted()
        {
            PrinterStandIn.Printer sp = StandIn("CL4NX Series", "127.0.0.49");
            Add(ObviBexer.CL4NXSeries, "127.0.0.49");
            string format = "\u001BA\u001BH0100\u001BV0100\u001BXM/N,1\u001BQ1\u001BZ";
            string file = Save("nx/label.txt", Encoding.ASCII.GetBytes(format));
            string local = Path.Combine(Dir, "testprint.prn");
            File.Delete(local);

            Task run = Handler("NXFormatDownloadConf");
            NXFormatDownload f = app.WaitForm<NXFormatDownload>();
            ListView list = F<ListView>(f, "listViewToDownload");
            // Selecting in code doesn't raise MouseDown, so the handler is called with a click
            // inside the first row's bounds.
            Action select = () => app.Do(() =>
            {
                Rectangle r = list.Items[0].Bounds;
                list.Items[0].Selected = true;
                App.Invoke(f, "listViewToDownload_MouseDown", list, new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + 2, 0));
            });
            Func<string[]> ids = () => app.Do(() => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());

            Task open = Click(f, "btnOpen");
            app.ChooseFile(file);
            open.Wait();
            // The listed ID as shown, and zero-padded to 3 digits as the commands use it.
            string id = ids()[0], id3 = id.PadLeft(3, '0');
            select();
            Confirm<ConfirmFormatDownload>(f, "btnDownload", "butDownload", false);
            Message(LanguageStrings.FormatDownloadCmd_Success);

            Press(f, "butDisplayFormat");
            // Listing the formats shows only the downloaded ID.
            Assert.Equal(new[] { id }, ids());

            select();
            Confirm<ConfirmFormatTestPrint>(f, "btnTestPrint", "butPrint", false);
            Message(LanguageStrings.MFormat_TestPrint.Replace("<value>", LanguageStrings.MFormat_Format));
            // The test print job calls the stored format with YR and the padded ID.
            Assert.Contains(Jobs(sp), j => j.Contains("\u001BCC1\u001BYR," + id3 + "\u001BQ1"));

            Confirm<ConfirmFormatTestPrint>(f, "btnTestPrint", "butPrint", true);
            PrintTo(local);
            Message(LanguageStrings.MFormat_TestPrintFile.Replace("<value>", LanguageStrings.MFormat_Format));
            // The file holds one framed command: ESC A, V300, CC1, YR with the padded ID, Q1, ESC
            // Z.
            Assert.Equal("\u001BA\u001BV300\u001BCC1\u001BYR," + id3 + "\u001BQ1\u001BZ", File.ReadAllText(local));

            // Delete shows its message box before returning, so it runs on a task.
            Task del = Click(f, "btnDelete");
            Message(LanguageStrings.MFormat_DeletedSucVal.Replace("<value1>", LanguageStrings.MFormat_Format).Replace("<value2>", id));
            del.Wait();
            Press(f, "butDisplayFormat");
            // After deleting, the listing is empty.
            Assert.Empty(ids());
            Press(f, "btnClose");
            Assert.True(run.Wait(10000));
        }
    }
}
