/*
 * Drives each Tools and Help menu handler of the running main window and checks the dialog or
 * message it produces, against a printer, a device and an HTTP proxy listening on loopback
 * addresses. A handler that opens a modal dialog is started on a task through Run, so the test
 * thread can fill and press the dialog's controls through app.Do and Press. The test then closes
 * the dialog and waits up to ten seconds for the handler's task to end. The class belongs to the
 * "app" collection, so xUnit never runs it in parallel with other tests of that collection on the
 * shared application.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;
using ServerStandIn;
using Xunit;

namespace obviBex.Tests
{
    // The Tools and Help menus: SBPL commands, SBPL to a printer driver, unit convertor, graphics
    // conversion, TH downloader (against the Ralnevan device on 127.0.0.21), FAQ, technical
    // support and check for update (its web address reached only through a loopback proxy).
    [Collection("app")]
    public class ToolTests : T2Test
    {
        /// <summary>
        /// The escape character that opens each command in the SBPL jobs built below.
        /// </summary>
        const string ESC = "\x1b";

        public ToolTests(App app) : base(app) { }

        [Fact]
        public void SendSbplCommandsQueriesThePrinterAndSendsAJob()
        {
            // The printer on this address answers status queries and records each job it receives;
            // the tree entry added next points at the same address.
            PrinterStandIn.Printer standIn = StandIn("CT Series", "127.0.0.23");
            ObviBexer p = Add(ObviBexer.CTSeries, "t2-sbpl", "127.0.0.23");
            // The selected node decides which printer the SBPL dialog opens for, as the title
            // check shows.
            app.Do(() => tree.SelectedNode = Node(p));
            // Started on a task because the handler shows a modal dialog and does not return until
            // that dialog is closed at the end of the test.
            Task t = Run(app.Main, "sendSBPLCommandsToolStripMenuItem_Click", null, EventArgs.Empty);
            dialog.SBPLCommandDlgNew dlg = app.WaitForm<dialog.SBPLCommandDlgNew>();
            Assert.EndsWith(": 127.0.0.23 ]", app.Do(() => dlg.Text));

            // A one-byte query; the reply frame below is what the printer sends back for it.
            app.Do(() => App.Get<TextBox>(dlg, "txtCommandText").Text = "\x05");
            Press(dlg, "btnQueryText");
            // Worked length: 1 start byte + 13 + 1 + the name padded to 16 characters + 1 end byte
            // = 32 characters.
            string status4 = "\x02" + "00A0000000001" + "0" + standIn.Name.PadRight(16) + "\x03";   // a CT answers in Status4
            Assert.Equal(status4, app.Do(() => App.Get<TextBox>(dlg, "txtReceive").Text));
            // The byte counter shows the reply's length, 32 for the frame above.
            Assert.Equal(status4.Length.ToString(), app.Do(() => App.Get<TextBox>(dlg, "txtTotalByte").Text));

            // A whole job from its opening command to its closing one; the printer must receive
            // exactly this text as one job.
            string job = ESC + "A" + ESC + "H0100" + ESC + "V0100" + ESC + "XMt2" + ESC + "Q2" + ESC + "Z";
            app.Do(() => App.Get<TextBox>(dlg, "txtCommandText").Text = job);
            Press(dlg, "btnSendText");
            // WaitJobs waits until one job has arrived and returns the jobs, which must match the
            // text sent.
            Assert.Equal(new[] { job }, WaitJobs(standIn, 1));
            Assert.Equal("Command sent to printer successfully.", app.Do(() => App.Get<ToolStripStatusLabel>(dlg, "lbStatus1").Text));

            // a command file that is gone when Send File is pressed is reported
            app.Do(() => App.Get<TextBox>(dlg, "txtCommandFile").Text = Path.Combine(Dir, "gone.prn"));
            // The file named in the box does not exist when the button is pressed, so the send
            // fails with a message naming the file.
            Press(dlg, "btnSendFile");
            Message("gone.prn");
            // After the failure the dialog's cursor must be back to the default, not left busy.
            Assert.Equal(Cursors.Default, app.Do(() => dlg.Cursor));

            // a sender that waited in vain for the printer's lock leaves the holder's lock alone
            Assert.True(p.INFLock.WaitOne(0));
            // With a wait of 0, sendSBPL cannot get the lock, so it returns null without sending
            // anything.
            Assert.Null(CommonUtilities.sendSBPL(p, "x", false, 0));
            Assert.False(p.INFLock.WaitOne(0));
            // Releases the lock so the printer can be used and stopped by later code.
            p.INFLock.Set();
            app.Do(() => dlg.Close());
            // Closing the dialog lets the handler return, which ends its task.
            Assert.True(t.Wait(10000));
        }

        [Fact]
        public void SendSbplToPrinterDriverFindsNoQueueWithoutASpooler()
        {
            // A real job file, so the failure below comes from the missing print queue and not
            // from a missing file.
            string file = Path.Combine(Dir, "job.prn");
            File.WriteAllText(file, ESC + "A" + ESC + "Q1" + ESC + "Z");
            Task t = Run(app.Main, "sendSBPLToPrinterDriverToolStripMenuItem_Click", null, EventArgs.Empty);
            dialog.SendPrinterDriver dlg = app.WaitForm<dialog.SendPrinterDriver>();
            // With no print queue on the machine, the driver list stays empty and the status label
            // says why.
            Assert.Equal(0, app.Do(() => App.Get<ComboBox>(dlg, "cmbDriver").Items.Count));
            Assert.Equal(LanguageStrings.SPDNoPrDrivAvailDZ, app.Do(() => App.Get<Label>(dlg, "lblStatus").Text));
            app.Do(() => App.Get<TextBox>(dlg, "txtFile").Text = file);
            Press(dlg, "btnSend");
            // Pressing Send anyway shows the same text in a message box.
            Message(LanguageStrings.SPDNoPrDrivAvailDZ);
            Press(dlg, "btnClose");
            Assert.True(t.Wait(10000));
        }

        [Fact]
        public void UnitConvertorConvertsInchesMillimetresAndDots()
        {
            Task t = Run(app.Main, "dataConversionToolToolStripMenuItem_Click", null, EventArgs.Empty);
            UnitConvertor dlg = app.WaitForm<UnitConvertor>();
            // convert sets the value, source unit, target unit and resolution by combo index,
            // presses Convert and returns the result, all in one UI-thread call so no handler runs
            // between the steps. The indices used here are unit 0 inches, 1 millimetres, 2 dots,
            // and resolution 0 = 203 dpi, 1 = 300 dpi, 3 = 600 dpi.
            Func<string, int, int, int, string> convert = (value, from, to, dpi) => app.Do(() =>
            {
                App.Get<TextBox>(dlg, "txtValue").Text = value;
                App.Get<ComboBox>(dlg, "cmbFrom").SelectedIndex = from;
                App.Get<ComboBox>(dlg, "cmbTo").SelectedIndex = to;
                App.Get<ComboBox>(dlg, "cmbResolution").SelectedIndex = dpi;
                App.Get<Button>(dlg, "btnConvert").PerformClick();
                return App.Get<TextBox>(dlg, "txtResult").Text;
            });
            // 2 in × 300 dpi = 600 dots.
            Assert.Equal("600", convert("2", 0, 2, 1));           // inches to dots at 300 dpi
            // 254 mm is 10 in, and 10 × 203 dpi = 2030 dots.
            Assert.Equal("2030", convert("254", 1, 2, 0));        // mm to dots at 203 dpi
            // 2 in × 25.4 = 50.8 mm. The expected text is built in the current culture because the
            // decimal separator depends on it.
            Assert.Equal(app.Do(() => 50.8.ToString(CultureInfo.CurrentCulture)), convert("2", 0, 1, 0));
            // 200 dots / 600 dpi × 25.4 = 8.4666… mm, shown rounded to three places as 8.467.
            Assert.Equal(app.Do(() => 8.467.ToString(CultureInfo.CurrentCulture)), convert("200", 2, 1, 3));   // dots to mm at 600 dpi
            // A value that is not a number leaves the result empty and brings up an error message.
            Assert.Equal("", convert("two", 0, 2, 0));
            Message(LanguageStrings.UCErrorOccuredandtryagainDZ);
            Press(dlg, "btnClose");
            Assert.True(t.Wait(10000));
        }

        [Fact]
        public void GraphicsConversionPlacesThePictureAndSavesTheCommand()
        {
            // The picture is 8 × 8 dots, all black.
            string picture = Path.Combine(Dir, "black8.png");
            using (Bitmap b = new Bitmap(8, 8))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Black);
                b.Save(picture, ImageFormat.Png);
            }
            // A fresh name for each run, so a file left from an earlier run cannot satisfy the
            // check on its content.
            string saved = Path.Combine(Dir, "black8-" + Guid.NewGuid().ToString("N") + ".txt");
            Task t = Run(app.Main, "graphicsConversionToolStripMenuItem_Click", null, EventArgs.Empty);
            GraphicsConversion dlg = app.WaitForm<GraphicsConversion>();
            // The area is 16 × 16 dots, twice the picture each way, so each placement option gives
            // different data.
            app.Do(() => { App.Get<NumericUpDown>(dlg, "numWidth").Value = 16; App.Get<NumericUpDown>(dlg, "numHeight").Value = 16; });
            // Open shows a modal file chooser, so it is pressed on another task while
            // app.ChooseFile answers the chooser.
            Task open = Task.Run(() => Press(dlg, "btnOpen"));
            app.ChooseFile(picture);
            Assert.True(open.Wait(10000));
            Func<string> command = () => app.Do(() => App.Get<TextBox>(dlg, "txtCommand").Text);
            // The command text is filled only after the picture loads, so the test waits for it.
            app.WaitFor(() => command().Length > 0);
            string head = "<STX><ESC>A<ESC>V0001<ESC>H0001<ESC>GH002002", tail = "<ESC>Q1<ESC>Z<ETX>";
            // Worked data: each row of 16 dots is 2 bytes, that is 4 hex digits, with black dots
            // as 1 bits. Top-left places black in dots 0–7 of rows 0–7 (FF00) and leaves rows 8–15
            // blank (0000), which gives 16 rows × 4 = 64 digits.
            string topLeft = string.Concat(Enumerable.Repeat("FF00", 8)) + string.Concat(Enumerable.Repeat("0000", 8));
            Assert.Equal(head + topLeft + tail, command());

            app.Do(() => App.Get<RadioButton>(dlg, "rbCenter").Checked = true);
            // Centred, the picture moves (16 − 8) / 2 = 4 dots each way. That gives 4 blank rows,
            // then 8 rows with dots 4–11 black (0FF0), then 4 blank rows.
            string centre = string.Concat(Enumerable.Repeat("0000", 4)) + string.Concat(Enumerable.Repeat("0FF0", 8)) + string.Concat(Enumerable.Repeat("0000", 4));
            Assert.Equal(head + centre + tail, command());

            app.Do(() => App.Get<RadioButton>(dlg, "rbStretch").Checked = true);
            // Stretched, the picture covers all 16 × 16 dots, so all 64 digits are F.
            Assert.Equal(head + new string('F', 64) + tail, command());

            Task save = Task.Run(() => Press(dlg, "btnSave"));
            app.ChooseFile(saved);
            Assert.True(save.Wait(10000));
            Message(LanguageStrings.GraphicsConversion_FileSaveSuccess);
            // The saved file holds the control bytes themselves where the text box shows their
            // names such as <STX> and <ESC>.
            Assert.Equal("\x02" + ESC + "A" + ESC + "V0001" + ESC + "H0001" + ESC + "GH002002" + new string('F', 64) + ESC + "Q1" + ESC + "Z\x03",
                File.ReadAllText(saved));
            Press(dlg, "btnClose");
            Assert.True(t.Wait(10000));
        }

        [Fact]
        public void THDownloaderSendsThePackageToTheTH2Printer()
        {
            // A new device folder on each run, so the log checked below can only come from this
            // test.
            string root = Path.Combine(Dir, "th2-" + Guid.NewGuid().ToString("N"));
            RalnevanDevice.Device device = new RalnevanDevice.Device(root, 8000000, "user");
            // Serve blocks while it listens, so it runs on a background thread that does not keep
            // the test process alive.
            new Thread(() => device.Serve(IPAddress.Parse("127.0.0.21"), 9100)) { IsBackground = true }.Start();
            // The package folder sits beside the device's folder, not inside it.
            string packages = Path.Combine(root + "-packages");
            Directory.CreateDirectory(packages);
            // A 2500-byte package, bytes 0–255 repeating. Its length is the number the progress
            // bar and the device log must show.
            File.WriteAllBytes(Path.Combine(packages, "font.pkg"), Enumerable.Range(0, 2500).Select(i => (byte)i).ToArray());

            ObviBexer p = Add(ObviBexer.TH2Series, "t2-th2", "127.0.0.21");
            app.Do(() => tree.SelectedNode = Node(p));
            Task t = Run(app.Main, "tHDownloaderToolStripMenuItem_Click", null, EventArgs.Empty);
            THDownloader dlg = app.WaitForm<THDownloader>();
            Assert.Equal(string.Format(LanguageStrings.THTh2DownloaderDZ, "tcp://127.0.0.21"), app.Do(() => App.Get<Label>(dlg, "lblConnection").Text));
            // LoadFiles is called directly with the folder, skipping the folder browser.
            app.Do(() => App.Invoke(dlg, "LoadFiles", packages));   // the folder the Browse button picks
            app.Do(() => App.Get<ListView>(dlg, "lvFiles").Items[0].Checked = true);
            Press(dlg, "btnDownload");
            // The transfer gets up to 30 seconds to report completion; the first message of the
            // run is the confirmation checked next.
            Message(LanguageStrings.FWFilesTrCompletesDZ, 30000);
            Assert.Contains(LanguageStrings.THAreYouSureToDownDZ, Messages()[0]);
            // The progress bar's maximum is the package's byte count, 2500.
            Assert.Equal(2500, app.Do(() => App.Get<ProgressBar>(dlg, "progressBar").Maximum));
            string log = Path.Combine(root, "device.log");
            // Polled because the device may write its log after the dialog reports completion. The
            // log records the upgrade of the installed package with its 2500-byte size.
            Until(() => File.Exists(log) && File.ReadAllText(log).Contains("system.upgrade /ffs/install.pkg 2500"));
            Press(dlg, "btnClose");
            Assert.True(t.Wait(10000));
        }

        [Fact]
        public void FaqTellsWhereEachJobIsFound()
        {
            Task t = Run(app.Main, "toolStripMenuItem3_Click", null, EventArgs.Empty);
            FAQ dlg = app.WaitForm<FAQ>();
            string text = app.Do(() => App.Get<TextBox>(dlg, "txtFaq").Text);
            // The entry for the TH downloader names its menu path. The & is removed from the menu
            // title because in WinForms menu text it only marks the access key.
            Assert.Contains(LanguageStrings.MenThDownloaderDZ + ": " + LanguageStrings.Main_toolsToolStripMenuItem.Replace("&", "") + " > " + LanguageStrings.MenThDownloaderDZ, text);
            // The FAQ text holds exactly 17 non-empty lines.
            Assert.Equal(17, text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length);
            Press(dlg, "btnClose");
            Assert.True(t.Wait(10000));
        }

        [Fact]
        public void TechnicalSupportListsTheInformationToGather()
        {
            Task t = Run(app.Main, "toolStripMenuItem4_Click", null, EventArgs.Empty);
            TechnicalSupport dlg = app.WaitForm<TechnicalSupport>();
            string text = app.Do(() => App.Get<TextBox>(dlg, "txtInfo").Text);
            // The text runs from the TechnicalSupport_lbl2 string to the TechnicalSupport_lbl8
            // string.
            Assert.StartsWith(LanguageStrings.TechnicalSupport_lbl2, text);
            Assert.EndsWith(LanguageStrings.TechnicalSupport_lbl8, text);
            Press(dlg, "btnClose");
            Assert.True(t.Wait(10000));
        }

        [Fact]
        public void CheckForUpdateReportsANewerVersionTheSameVersionOrNoAnswer()
        {
            // The running program's version, the base from which the published versions below are
            // built.
            Version current = new Version(CommonUtilities.CurrentVersion);
            // What the proxy serves as the version file. The proxy's lambda reads this variable on
            // each request, so each assignment below changes the next answer.
            string published = "";
            // DefaultWebProxy is process-wide, so it is saved here and put back in finally.
            IWebProxy old = WebRequest.DefaultWebProxy;
            // the version file's web site is reached only through this loopback proxy
            using (Listener proxy = Listener.Http("127.0.0.20", 3128, (request, body) => Tuple.Create("text/plain", published)))
            {
                try
                {
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.20:3128");
                    // No declines the offer that follows the report of a newer version.
                    app.Answer = DialogResult.No;
                    // One revision above the current version, with a line ending that the check
                    // must tolerate; Trim removes it for the comparison.
                    published = new Version(current.Major, current.Minor, current.Build, current.Revision + 1) + "\r\n";
                    app.Call(app.Main, "checkForUpdateToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Contains(LanguageStrings.CheckVersion_LatestVersion + "   : " + published.Trim(), Message(LanguageStrings.CheckVersion_Available));
                    // The request line carries the absolute address, the form HTTP uses for
                    // requests sent to a proxy.
                    Assert.Equal("GET http://downloads.example/Uploads/Files/AIOT/aiot_ver.txt HTTP/1.1", proxy.All[0].Split('\n')[0]);

                    // Exactly the current version, with no line ending.
                    published = current.ToString();
                    app.Call(app.Main, "checkForUpdateToolStripMenuItem_Click", null, EventArgs.Empty);
                    Message(LanguageStrings.CheckVersion_AlreadyHave);

                    // An empty answer is reported as a failed check.
                    published = "";
                    app.Call(app.Main, "checkForUpdateToolStripMenuItem_Click", null, EventArgs.Empty);
                    Message(LanguageStrings.MainFailedToCheckWebDZ);
                    // Each of the three checks made exactly one request through the proxy.
                    Assert.Equal(3, proxy.All.Length);
                }
                finally { WebRequest.DefaultWebProxy = old; }
            }
        }
    }
}
