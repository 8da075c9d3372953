/*
 * Exercises the application's status features through its own UI and parsers. The menu tests add
 * printers with StandIn and Add, open the printer's right-click menu or call Main's handlers by
 * name, answer the dialogs and message boxes that follow, then check what the StandIn printer
 * received and what the tree, alert popup, log file, mail listener or web listener show. The rule
 * tests pass replies built by Hex straight to StatusRequestDict, GTStatusDict, MBStatusDict,
 * VersionDict and SNMPHelper. Tests that change shared settings save them first and restore them
 * in finally blocks, because every test in the "app" collection drives the same application
 * instance.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using obviBex.APICommand;
using obviBex.APICommand.StatusCommands;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;
using ServerStandIn;
using Xunit;

namespace obviBex.Tests
{
    // Status monitoring and alerts, test prints, restart, protocol settings and the remote status
    // monitor, from the printer's right-click menu and Main's handlers, against the stand-in
    // printers (CT .23, CL4NX .24, GT .25, GL .26, MB400i .27); then the status and version reply
    // rules and the failure paths of the ports this machine lacks. Addresses 127.0.0.20 - .29.
    [Collection("app")]
    public class StatusTests : T2Test
    {
        /// <summary>
        /// The escape character that frames every expected job: each job starts with ESC "A" and
        /// ends with ESC "Z", with the commands in between.
        /// </summary>
        const string ESC = "\x1b";

        /// <summary>
        /// The base constructor records the tree's printer nodes and the message count, so Dispose
        /// removes only the printers this test adds and Messages() returns only this test's message
        /// boxes.
        /// </summary>
        public StatusTests(App app) : base(app) { }

        // ---- jobs ------------------------------------------------------------------------------

        [Fact]
        public void StatusMonitoringShowsTheStatusInTheTreeAndAlertsByPopupLogAndEmail()
        {
            PrinterStandIn.Printer standIn = StandIn("CT Series", "127.0.0.23");
            // A log file emptied here means the later Contains check can only match a line written
            // during this run.
            string log = Path.Combine(Dir, "alerts.log");
            File.WriteAllText(log, "");
            // The process-wide alert settings are kept and put back in finally, so the alerts
            // below reach no other test.
            AlertConfig old = AlertConfig.Alerts;
            using (Listener smtp = Listener.Smtp("127.0.0.22", 25))
            {
                try
                {
                    ObviBexer p = Add(ObviBexer.CTSeries, "t2-monitored", "127.0.0.23");
                    // Alerts go to the log and by mail, but only for printers in DeliveryPrinters,
                    // so the name has to match the one given to Add.
                    AlertConfig.Alerts = new AlertConfig
                    {
                        EnableLog = true, LogFile = log, EnableEmail = true, SMTPServer = "127.0.0.22", SendFrom = "aiot@t2.test",
                        SendTos = { "admin@t2.test" }, DeliveryPrinters = { "t2-monitored" }
                    };
                    TreeNode n = Node(p);
                    Click(Menu(p, LanguageStrings.Main_EnableStatusMon)).Wait();
                    // A node with monitoring on ends in "(status)" after the printer name and
                    // turns green when online. Disabling monitoring later strips that suffix
                    // again.
                    app.WaitFor(() => n.Text.EndsWith(") t2-monitored (" + LanguageStrings.STATUS_ONLINE + ")") && n.ForeColor == Color.Green);

                    standIn.Set("status.error", "headopen");
                    string headOpen = LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_HEAD_OPEN;
                    // The new node text joins the error class and the detail with " : ", the same
                    // string the popup, log and mail carry.
                    app.WaitFor(() => n.Text.EndsWith("(" + headOpen + ")") && n.ForeColor == Color.Red);
                    AlertPopup popup = app.Main.alertPopup;
                    app.WaitFor(() => popup.Visible);
                    Assert.Equal("t2-monitored (IP: 127.0.0.23)", app.Do(() => popup.InfoString));
                    Assert.Equal(headOpen, app.Do(() => popup.StatusString));
                    Until(() => File.ReadAllText(log).Contains(" t2-monitored (IP: 127.0.0.23) : " + headOpen));
                    // Mail is given 30 s rather than the 20 s default, since it only arrives after
                    // the alert has been raised and sent.
                    Until(() => smtp.All.Length > 0, 30000);
                    Assert.Contains("Subject: Printer status alert", smtp.All[0]);
                    Assert.Contains("To: admin@t2.test", smtp.All[0]);
                    Assert.Contains(LanguageStrings.STATUS_HEAD_OPEN, smtp.All[0]);

                    Click(Menu(p, LanguageStrings.Main_DisableStatusMon)).Wait();
                    // Disabling must also end the polling thread, which shows as EnqThread being
                    // null.
                    Assert.False(p.StatusMonitoring);
                    Assert.Null(p.EnqThread);
                    app.WaitFor(() => n.Text.EndsWith(") t2-monitored"));
                }
                finally
                {
                    AlertConfig.Alerts = old;
                    // The popup stays open after the test, so it is hidden here. Resetting the
                    // error keeps this printer online for the next user.
                    app.Do(() => app.Main.alertPopup.Hide());
                    standIn.Set("status.error", "none");
                }
            }
        }

        [Fact]
        public void StatusAlertsSetupChecksTheLogFileAndSavesTheSettings()
        {
            ObviBexer p = Add(ObviBexer.CTSeries, "t2-alerting", "127.0.0.23");
            // A fresh file name lets File.Exists below prove that the dialog created the log file,
            // not an earlier run.
            string log = Path.Combine(Dir, "setup-" + Guid.NewGuid().ToString("N") + ".log");
            // The alerts file is saved as raw bytes so finally can restore it exactly, or delete
            // it when it did not exist before.
            byte[] oldFile = File.Exists(AlertConfig.AlertsFile) ? File.ReadAllBytes(AlertConfig.AlertsFile) : null;
            AlertConfig old = AlertConfig.Alerts;
            try
            {
                app.Do(() => tree.SelectedNode = Node(p));
                // The handler is run on a helper task because it opens the dialog modally and only
                // returns once the dialog closes.
                Task t = Run(app.Main, "statusAlertsToolStripMenuItem_Click", null, EventArgs.Empty);
                dialog.AlertSetup dlg = app.WaitForm<dialog.AlertSetup>();
                app.Do(() => App.Get<CheckBox>(dlg, "chkEnableLog").Checked = true);
                // With logging enabled but no file name, OK shows ASEmpLOGNAmeDZ and leaves the
                // dialog open, so the same dialog is filled in and confirmed again below.
                Press(dlg, "btnOK");
                Message(LanguageStrings.ASEmpLOGNAmeDZ);
                app.Do(() =>
                {
                    App.Get<TextBox>(dlg, "txtLogFile").Text = log;
                    App.Get<CheckBox>(dlg, "chkEnableEmail").Checked = true;
                    App.Get<TextBox>(dlg, "txtServer").Text = "127.0.0.22";
                    App.Get<NumericUpDown>(dlg, "nudPort").Value = 2525;
                    App.Get<TextBox>(dlg, "txtRecipients").Text = "a@t2.test\r\nb@t2.test";
                    App.Get<CheckBox>(dlg, "chkHeadOpen").Checked = false;
                    CheckedListBox printers = App.Get<CheckedListBox>(dlg, "lstPrinters");
                    Assert.Equal("t2-alerting", printers.SelectedItem);
                    printers.SetItemChecked(printers.SelectedIndex, true);
                });
                Press(dlg, "btnOK");
                // The task ends only once the dialog accepts the second OK and the handler
                // returns.
                Assert.True(t.Wait(10000));

                Assert.True(File.Exists(log));
                AlertConfig saved;
                // The file is deserialised with XmlSerializer to check the saved form itself, not
                // just the in-memory settings.
                using (FileStream f = File.OpenRead(AlertConfig.AlertsFile))
                    saved = (AlertConfig)new XmlSerializer(typeof(AlertConfig)).Deserialize(f);
                // Only the head-open alert was unchecked, so the head-error alert must still be
                // saved as on.
                Assert.True(saved.EnableLog && saved.EnableEmail && !saved.AlertHeadOpen && saved.AlertHeadError);
                Assert.Equal(log, saved.LogFile);
                Assert.Equal("127.0.0.22:2525", saved.SMTPServer + ":" + saved.port);
                Assert.Equal(new[] { "a@t2.test", "b@t2.test" }, saved.SendTos);
                Assert.Equal(new[] { "t2-alerting" }, saved.DeliveryPrinters);
                // The settings in memory are replaced as well, so the printer that was checked in
                // the list counts as a delivery printer straight away.
                Assert.True(AlertConfig.Alerts.IsDeliveryPrinter(p));
            }
            finally
            {
                if (oldFile == null) File.Delete(AlertConfig.AlertsFile);
                else File.WriteAllBytes(AlertConfig.AlertsFile, oldFile);
                AlertConfig.Alerts = old;
            }
        }

        [Fact]
        public void TestPrintsOfThePrinterMenuReachThePrinter()
        {
            // Each case gives the model, the address of its StandIn printer, the submenu item
            // under Test Print, and the one job the printer must receive. The item texts differ by
            // model, and the MB400i uses a literal text.
            var cases = new[]
            {
                // model, address, menu item, the job the printer receives
                Tuple.Create(ObviBexer.CTSeries, "127.0.0.23", LanguageStrings.Main_UTPSmall, ESC + "A" + ESC + "TP,3" + ESC + "Z"),
                Tuple.Create(ObviBexer.GTSeries, "127.0.0.25", LanguageStrings.Main_FTPLarge, ESC + "A" + ESC + "TP3" + ESC + "Z"),
                Tuple.Create(ObviBexer.GLSeries, "127.0.0.26", LanguageStrings.Main_UTPLarge,
                    ESC + "A" + ESC + "V400" + ESC + "H000" + ESC + "L0202" + ESC + "XL00123456789," + ESC + "V600" + ESC + "H000" + ESC + "L0202" + ESC + "XL0AaBbCcDd." + ESC + "Q1" + ESC + "Z"),
                Tuple.Create(ObviBexer.MB400I, "127.0.0.27", "Factory Test Print", ESC + "A" + ESC + "PA1" + ESC + "Z"),
                Tuple.Create(ObviBexer.CL4NXSeries, "127.0.0.24", LanguageStrings.TreeConfQRDZ, ESC + "A" + ESC + "TP2" + ESC + "Z"),
            };
            foreach (var c in cases)
            {
                PrinterStandIn.Printer standIn = StandIn(c.Item1, c.Item2);
                ObviBexer p = Add(c.Item1, "t2-tp-" + c.Item1, c.Item2);
                Click(Menu(p, LanguageStrings.Main_TestPrint, c.Item3)).Wait();
                // WaitJobs polls for up to 10 s until one job has arrived. Comparing the whole
                // array also proves that no second job was sent.
                Assert.Equal(new[] { c.Item4 }, WaitJobs(standIn, 1));
            }
            // No case may raise a message box, so a failed send shows up here even when a job did
            // arrive.
            Assert.Empty(Messages());
        }

        [Fact]
        public void RestartWithFactorySettingsSendsDownloadModeThenTheRestart()
        {
            PrinterStandIn.Printer standIn = StandIn("GT Series", "127.0.0.25");
            ObviBexer p = Add(ObviBexer.GTSeries, "t2-restart", "127.0.0.25");
            // OK answers the confirmation box that the restart shows before it sends anything.
            app.Answer = DialogResult.OK;
            Assert.True(Click(Menu(p, LanguageStrings.AssignIP_btnRestartPRN, LanguageStrings.MAIN_RESTART_FACTORY)).Wait(60000));
            // The second message of the test holds the reset warning, and Message then waits for
            // the restart notice.
            Assert.Contains(LanguageStrings.MainRestartWillResetDZ, Messages()[1]);
            Message(LanguageStrings.MainPrinterRestDZ);
            // The order matters: download mode goes first, then the restart, as two separate jobs.
            Assert.Equal(new[] { ESC + "A" + ESC + "DL" + ESC + "Z", ESC + "A" + ESC + "RS1" + ESC + "Z" }, Jobs(standIn));
            // After the restart the StandIn printer's "download" value reads "0".
            Assert.Equal("0", standIn.Get("download"));
        }

        [Fact]
        public void NonStandardProtocolSetsTheSubstituteCodesOnTheAppAndTheCL4NX()
        {
            // CL4NX: the printer is switched (STDCODE) and gets the codes of the dialog
            PrinterStandIn.Printer standIn = StandIn("CL4NX Series", "127.0.0.24");
            ObviBexer nx = Add(ObviBexer.CL4NXSeries, "t2-nonstd", "127.0.0.24");
            Task t = Click(Menu(nx, "SBPL " + LanguageStrings.Cl4NXProtocolDZ, "Non-Standard"));
            dialog.StandardProtocol dlg = app.WaitForm<dialog.StandardProtocol>();
            // By the time the dialog opens, the CL4NX has already been switched, with SB_STDCODE
            // set to "1".
            Assert.Equal("1", standIn.Get("nx.SB_STDCODE"));
            app.Do(() => dlg.Controls.Find("txtSTX", false).Cast<TextBox>().Single().Text = "|");
            Press(dlg, "btnOK");
            Assert.True(t.Wait(10000));
            Message(LanguageStrings.SPProtSettSentDZ);
            Assert.False(nx.StandardProtocol);
            Assert.Equal("|", nx.PCSTX);
            // Only STX was changed: "|" is character 124, which the printer stores as a decimal
            // code. Until allows for the settings arriving after OK returns.
            Until(() => standIn.Get("nx.SB_STXCODE") == "124");
            // ESC was left at the dialog's value, and the printer holds it as "94".
            Assert.Equal("94", standIn.Get("nx.SB_ESCCODE"));

            // other models: the app alone switches; the menu then offers the way back
            ObviBexer ct = Add(ObviBexer.CTSeries, "t2-nonstd-ct", "127.0.0.23");
            t = Click(Menu(ct, LanguageStrings.SPNoStProtDZ));
            dlg = app.WaitForm<dialog.StandardProtocol>();
            // An empty ESC field makes OK show SPanErrorHasOccurDZ and keep the dialog open, so a
            // valid "%" is entered next.
            app.Do(() => dlg.Controls.Find("txtESC", false).Cast<TextBox>().Single().Text = "");
            Press(dlg, "btnOK");
            Message(LanguageStrings.SPanErrorHasOccurDZ);
            app.Do(() => dlg.Controls.Find("txtESC", false).Cast<TextBox>().Single().Text = "%");
            Press(dlg, "btnOK");
            Assert.True(t.Wait(10000));
            Assert.False(ct.StandardProtocol);
            Assert.Equal("%", ct.PCESC);
            // Once a non-CL4NX printer has left the standard protocol, its menu offers
            // SPAStandardProtocolDZ, which switches the app back without contacting the printer.
            Click(Menu(ct, LanguageStrings.SPAStandardProtocolDZ)).Wait();
            Assert.True(ct.StandardProtocol);
        }

        [Fact]
        public void StatusProtocolAndGLCommunicationProtocolSwitches()
        {
            StandIn("GT Series", "127.0.0.25");
            ObviBexer gt = Add(ObviBexer.GTSeries, "t2-status4", "127.0.0.25");
            // A GT printer added through the tree starts as Status5. The menu radio item then
            // switches it, and the item is shown checked.
            Assert.Equal("Status5", gt.StatusType);
            Click(Menu(gt, LanguageStrings.Main_StatusProtocol, "Status4")).Wait();
            Assert.Equal("Status4", gt.StatusType);
            Assert.True(app.Do(() => Menu(gt, LanguageStrings.Main_StatusProtocol, "Status4").Checked));

            PrinterStandIn.Printer gl = StandIn("GL Series", "127.0.0.26");
            ObviBexer p = Add(ObviBexer.GLSeries, "t2-commprotocol", "127.0.0.26");
            // For the GL the switch is sent to the printer as one job, "PL4", and a confirmation
            // message follows.
            Click(Menu(p, "Communication Protocol", "Status 4")).Wait();
            Message("The Communication Protocol has been changed to Status 4");
            Assert.Equal(new[] { ESC + "A" + ESC + "PL4" + ESC + "Z" }, WaitJobs(gl, 1));
            Assert.Equal("Status4", CommonUtilities.GetStatusTypeByENQ(p));   // the printer now answers in Status4
            gl.Set("status.protocol", "");
        }

        [Fact]
        public void RemoteStatusMonitorSendsThePrinterValuesToTheWebService()
        {
            PrinterStandIn.Printer standIn = StandIn("CL4NX Series", "127.0.0.24");
            Preferences prefs = Main.preferences;
            string oldUrl = prefs.WebServiceIP;
            using (Listener service = Listener.Http("127.0.0.20", 8080, (request, body) => ServerStandIn.Program.InsertPrinterValues(body, Dir)))
            {
                // Main's timer field is private, so it is reached by reflection. A non-null timer
                // is what lets _timer_Elapsed report.
                System.Reflection.FieldInfo timer = typeof(Main).GetField("_timer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                try
                {
                    prefs.WebServiceIP = new Preferences().WebServiceIP.Replace("127.0.0.1", "127.0.0.20");   // App.config's address
                    timer.SetValue(app.Main, new System.Timers.Timer());   // as Main makes it when the preferences have the monitor on
                    // a printer that does not answer, listed first, does not keep the next one from being reported
                    ObviBexer none = Add(ObviBexer.CL4NXSeries, "t2-remote-none", "127.0.0.29");
                    Click(Menu(none, LanguageStrings.DZEnableRemoteStatusMonitor)).Wait();
                    ObviBexer p = Add(ObviBexer.CL4NXSeries, "t2-remote", "127.0.0.24");
                    Click(Menu(p, LanguageStrings.DZEnableRemoteStatusMonitor)).Wait();
                    App.Invoke(app.Main, "_timer_Elapsed", null, null);   // the timer's tick, on its own thread
                    // Single proves that the tick made exactly one call, which carries the
                    // answering printer even though the silent one at .29 was enabled first.
                    string call = service.All.Single();
                    Assert.StartsWith("POST /AIOTWebService.asmx ", call);
                    Assert.Contains("<MacAddress>00:19:98:00:00:18", call);
                    Assert.Contains("</PrinterModel><printerFirmware>" + standIn.Firmware + "</printerFirmware>", call);
                    // The counters and the address follow the model and firmware in one fixed
                    // element order, so each Contains checks adjacent elements.
                    Assert.Contains("<HeadCount>1250</HeadCount><LifeCount>1250</LifeCount><AIOTIP>127.0.0.24</AIOTIP>", call);

                    Click(Menu(p, LanguageStrings.DZDisableRemoteStatusMonitor)).Wait();
                    App.Invoke(app.Main, "_timer_Elapsed", null, null);
                    // With p disabled and .29 silent, a second tick adds no call.
                    Assert.Single(service.All);
                }
                finally
                {
                    prefs.WebServiceIP = oldUrl;
                    // The timer is cleared again so the application stops reporting after this
                    // test.
                    timer.SetValue(app.Main, null);
                }
            }
        }

        // ---- rules -----------------------------------------------------------------------------

        [Fact]
        public void StatusReplyIsReadThreePlacesAfterTheFirstStx()
        {
            // The status byte is found three places after the first "02". In "06 02 30 30 41 …"
            // that is index 4, "41" ("A"), read as online, waiting to receive, no error.
            Assert.Equal(LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_WAIT_TO_RECEIVE + " : " + LanguageStrings.STATUS_NO_ERROR,
                new StatusRequestDict(Hex("\x06\x02" + "00A000000\x03")).Status);
            Assert.Equal(LanguageStrings.OFFLINE_STATE + " : " + LanguageStrings.STATUS_PRINTER_PAUSE, new StatusRequestDict(Hex("\x02" + "004")).Status);
            Assert.Equal(LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_CUTTER_ERROR, new StatusRequestDict(Hex("\x02" + "00j")).Status);
            // A byte with no entry in the table gives UNEXPECTED_VALUE instead of an exception.
            Assert.Equal(CommandClass.UNEXPECTED_VALUE, new StatusRequestDict(Hex("\x02" + "00F")).Status);
            // A reply with no "02" at all yields an empty status.
            Assert.Equal("", new StatusRequestDict(Hex("00A000")).Status);
        }

        [Fact]
        public void GTStatusJoinsStateAndDetailAndMBStatusNamesBatteryWarnings()
        {
            // GT replies join the state and the detail. Their text uses literal English for the
            // state part, while the detail comes from LanguageStrings.
            Assert.Equal("Error : " + LanguageStrings.STATUS_HEAD_OPEN, new GTStatusDict(Hex("\x02" + "00b000000000" + "5C\x03")).Status);
            Assert.Equal("Online state : Printing : " + LanguageStrings.STATUS_LABEL_NEAR_END, new GTStatusDict(Hex("\x02" + "00H000000000" + "24\x03")).Status);
            // For an unknown GT combination, only the start of the text is fixed as
            // UNEXPECTED_VALUE.
            Assert.StartsWith(CommandClass.UNEXPECTED_VALUE, new GTStatusDict(Hex("\x02" + "00A000000000" + "90\x03")).Status);

            // The MB table names battery warnings as a third part: "N" is online, standby, battery
            // near end.
            Assert.Equal(LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_STANDBY + " : " + LanguageStrings.STATUS_BATTERY_NEAR_END,
                new MBStatusDict(Hex("\x02" + "00N")).Status);
            Assert.Equal(LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_NONLOCK_ERROR, new MBStatusDict(Hex("\x02" + "00l")).Status);
            Assert.Equal(LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_BUFFER_OVERFLOW, new MBStatusDict(Hex("\x02" + "00a")).Status);
            Assert.Equal(CommandClass.UNEXPECTED_VALUE, new MBStatusDict(Hex("\x02" + "00d")).Status);
        }

        [Fact]
        public void StatusOfEachModelFamilyIsAskedAndReadItsOwnWay()
        {
            string online = LanguageStrings.ONLINE_STATE + " : " + LanguageStrings.STATUS_WAIT_TO_RECEIVE + " : " + LanguageStrings.STATUS_NO_ERROR;
            string headOpen = LanguageStrings.ERROR_DETECTION + " : " + LanguageStrings.STATUS_HEAD_OPEN;
            // Each case gives the model and address, then the expected status text while online
            // and with the head open. The GT has its own texts, and the MB400i's reply must be
            // read in two parts.
            var cases = new[]
            {
                Tuple.Create(ObviBexer.CTSeries, "127.0.0.23", online, headOpen),
                Tuple.Create(ObviBexer.GTSeries, "127.0.0.25", "Online state : Wait to receive : " + LanguageStrings.STATUS_NO_ERROR, "Error : " + LanguageStrings.STATUS_HEAD_OPEN),
                Tuple.Create(ObviBexer.MB400I, "127.0.0.27", online, headOpen),   // answers in two parts
            };
            foreach (var c in cases)
            {
                PrinterStandIn.Printer standIn = StandIn(c.Item1, c.Item2);
                // These printers are built directly, not added to the tree, so only the query code
                // runs.
                ObviBexer p = new ObviBexer { PsName = "t2-enq", Model = c.Item1, InterfaceType = "LAN INTERFACE", IpAddr = c.Item2 };
                Assert.Equal(c.Item3, CommonUtilities.getENQStatusNewMethod(p).Status);
                standIn.Set("status.error", "headopen");
                // The status is asked afresh after each Set, showing that nothing is cached
                // between calls.
                Assert.Equal(c.Item4, CommonUtilities.getENQStatusNewMethod(p).Status);
                standIn.Set("status.error", "none");
            }

            // a CW4 is asked its own way; the query of the next printer stays as it was
            string enq = CommonUtilities.ENQ05Cmd;
            Assert.ThrowsAny<Exception>(() => CommonUtilities.getENQStatus(new ObviBexer { Model = ObviBexer.CW4Series, InterfaceType = "LAN INTERFACE", IpAddr = "127.0.0.98", Port = "9100" }));
            Assert.Equal(enq, CommonUtilities.ENQ05Cmd);

            // a print server of the GL family (MAC 00-08-96) is asked by SNMP
            PrinterStandIn.Printer gl = StandIn("GL Series", "127.0.0.26");
            gl.Set("status.error", "headopen");
            // Giving the MAC of the GL StandIn printer steers the query to SNMP, whose status text
            // names "Head Open".
            ObviBexer glp = new ObviBexer { Model = ObviBexer.GLSeries, InterfaceType = "LAN INTERFACE", IpAddr = "127.0.0.26", MacAddr = gl.Mac };
            Assert.Contains("Head Open", CommonUtilities.getENQStatusNewMethod(glp).Status);
            gl.Set("status.error", "none");
        }

        [Fact]
        public void StatusTypeIsStatus4OnlyForAnEnqReplyLongerThan26Bytes()
        {
            PrinterStandIn.Printer standIn = StandIn("GT Series", "127.0.0.25");
            ObviBexer gt = new ObviBexer { Model = ObviBexer.GTSeries, InterfaceType = "LAN INTERFACE", IpAddr = "127.0.0.25" };
            ObviBexer nx = new ObviBexer { Model = ObviBexer.CL4NXSeries, InterfaceType = "LAN INTERFACE", IpAddr = "127.0.0.25" };
            // The GT's default reply is 16 bytes, at or under the 26-byte limit, so it is Status5.
            // After status.protocol "4" the reply is 32 bytes and becomes Status4.
            Assert.Equal("Status5", CommonUtilities.GetStatusTypeByENQ(gt));                 // 16 bytes
            // ObviBexerNX reaches the same verdict through getPrinterStatus, here pointed at the
            // GT address.
            Assert.Equal("Status5", new ObviBexerNX(nx).getPrinterStatus().Printer_status);
            standIn.Set("status.protocol", "4");                                             // 32 bytes
            Assert.Equal("Status4", CommonUtilities.GetStatusTypeByENQ(gt));
            Assert.Equal("Status4", new ObviBexerNX(nx).getPrinterStatus().Printer_status);
            standIn.Set("status.protocol", "");

            // A printer that does not answer falls back to Status5 on both paths, with no
            // exception.
            ObviBexer none = new ObviBexer { Model = ObviBexer.CL4NXSeries, InterfaceType = "LAN INTERFACE", IpAddr = "127.0.0.29" };
            Assert.Equal("Status5", CommonUtilities.GetStatusTypeByENQ(none));
            Assert.Equal("Status5", new ObviBexerNX(none).getPrinterStatus().Printer_status);
        }

        [Fact]
        public void SnmpRepliesAreReadAtTheirFixedPlacesAndNoReplyIsReported()
        {
            PrinterStandIn.Printer gl = StandIn("GL Series", "127.0.0.26");
            // The sysName reply is read as raw bytes: it must start with 0x30, and the name sits
            // at offsets that move with the lengths stored at reply[6] and reply[29].
            byte[] reply = new SNMPHelper().get("get", "127.0.0.26", "public", "1.3.6.1.2.1.1.5.0");
            Assert.Equal(0x30, reply[0]);
            Assert.Equal(gl.Name, System.Text.Encoding.ASCII.GetString(reply, 26 + reply[6] + reply[29], reply[31 + reply[29]]));
            Assert.NotEqual("", SNMPHelper.SilexSNMPGetModel("127.0.0.26"));
            Assert.StartsWith("Online", PrinterStatusChk.SNMPStatusCheck("127.0.0.26"));

            // no answer: 0xFF in front, an empty model, an exception for the status
            Assert.Equal(0xFF, new SNMPHelper().get("get", "no-such-host", "public", "1.3.6.1.2.1.1.5.0")[0]);
            Assert.Equal("", SNMPHelper.SilexSNMPGetModel("no-such-host"));
            Assert.Throws<Exception>(() => PrinterStatusChk.SNMPStatusCheck("no-such-host"));
        }

        [Fact]
        public void VersionRepliesAreCutIntoTheirFields()
        {
            // Version fields are cut at fixed widths and trimmed: OS 11 characters, firmware 9,
            // interface, font and download 10 each.
            VersionDict v = new VersionDict(Hex("\x02" + "OS-CT      " + "25.00.03A" + "LAN       " + "FONT-1    " + "DL-2      " + "\x03"));
            Assert.Equal(new[] { "OS-CT", "25.00.03A", "LAN", "FONT-1", "DL-2" }, new[] { v.Os, v.PrinterFirmware, v.InterfaceType, v.Font, v.FontDownload });
            // A short reply keeps the part of a field it has ("25.0") and gives "" for fields past
            // its end.
            VersionDict cut = new VersionDict(Hex("\x02" + "OS-CT      " + "25.0"));
            Assert.Equal(new[] { "OS-CT", "25.0", "" }, new[] { cut.Os, cut.PrinterFirmware, cut.InterfaceType });
            // The MB version reply carries the firmware between parentheses, and only that part is
            // returned.
            Assert.Equal("27.00.03", new MBVersionDict(Hex("\x02(27.00.03)\x03\x00")).PrinterFirmware);
        }

        [Fact]
        public void ParallelAndUsbPrintersFailTheWayTheirCallersReport()
        {
            // A parallel printer gets Port "1" from Add. Its test print fails with exactly one
            // "Failed to update the printer." message.
            ObviBexer lpt = Add(ObviBexer.CTSeries, "t2-lpt", "", "PARALLEL INTERFACE");
            Click(Menu(lpt, LanguageStrings.Main_TestPrint, LanguageStrings.Main_UTPSmall)).Wait();
            Assert.StartsWith("Failed to update the printer.", Messages().Single());

            ObviBexer usb = new ObviBexer { PsName = "t2-usb", Model = ObviBexer.CTSeries, InterfaceType = "USB INTERFACE", Port = "\\\\?\\usb#vid_0828" };
            // For a USB printer the same text comes as the message of the exception thrown by the
            // status query, not as a message box.
            Assert.StartsWith("Failed to update the printer.", Assert.ThrowsAny<Exception>(() => CommonUtilities.getENQStatusNewMethod(usb)).Message);
        }
    }
}
