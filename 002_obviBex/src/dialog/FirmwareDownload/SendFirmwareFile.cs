/*
 * Runs one worker per printer; the workers of a batch coordinate through static state guarded by
 * lockkey. ResetThreadParam must run first: it sizes overallcurrents to one slot per printer and
 * sets SuccessCount to the printer count. The first worker to start sets up the shared progress UI
 * and, on a parallel printer, stops the spooler. Each successful printer decrements SuccessCount,
 * and the last worker to finish restores the UI and reports whether every printer succeeded. All
 * UI work goes through FWDownload's delegates by BeginInvoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

using log4net;

using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex.dialog.FirmwareDownload
{
    /// <summary>
    /// Downloads the firmware files chosen in FWDownload to one printer, on a pool thread. One
    /// instance per printer; the static counters and progress list are shared by the batch.
    /// Steps, on the printer's own interface: COMMAND_DL (ESC A ESC DL ESC Z) to enter download
    /// mode; for each file in list order COMMAND_START (EOT '1'), or COMMAND_FD7 (EOT '7') for a
    /// file flagged as font (GZ), answered by STX and the same digit; the file itself (over LAN a
    /// raw TCP stream to the printer's port, normally 9100); an ACK (0x06) per file; and at the end
    /// COMMAND_RS1 (ESC A ESC RS1 ESC Z) to restart the printer.
    /// </summary>
    public class SendFirmwareFile : ThreadHelperBase
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // The commands are the same for every printer family; SendFirmwareFile_CT holds them.
        public static string COMMAND_DL { get { return SendFirmwareFile_CT.COMMAND_DL; } }
        public static string COMMAND_RS1 { get { return SendFirmwareFile_CT.COMMAND_RS1; } }
        public static string COMMAND_START { get { return SendFirmwareFile_CT.COMMAND_START; } }
        public static string COMMAND_FD7 { get { return SendFirmwareFile_CT.COMMAND_FD7; } }

        /// <summary>
        /// Pauses in milliseconds: after the download-mode command, after each accepted start
        /// command, and after each file's reply.
        /// </summary>
        private const int DL_WAIT = 5000;
        private const int START_WAIT = 3000;
        private const int FILE_SENT_WAIT = 6000;

        private ObviBexer printer;
        private List<string> files = new List<string>();
        /// <summary>
        /// May be shorter than the file list; a file with no entry is sent as a normal, non-font
        /// file.
        /// </summary>
        private List<bool> isFontFile;
        private FWDownload parent;
        private Main parentMain;
        /// <summary>
        /// This printer's slot in overallcurrents and its row in the parent's progress display.
        /// </summary>
        private int index;

        /// <summary>
        /// Read and changed only inside lock (lockkey) blocks.
        /// </summary>
        private static volatile int RunningThreadCount = 0;
        /// <summary>
        /// Counts down from the printer count; it reaches 0 only when every worker got through to
        /// the restart command.
        /// </summary>
        private static volatile int SuccessCount = 0;
        private static object lockkey = new object();
        /// <summary>
        /// Boxed ints, one percent value per printer, averaged for the overall status bar.
        /// </summary>
        private static ArrayList overallcurrents = new ArrayList();

        /// <summary>
        /// Each file name is taken from the folder of the same index.
        /// </summary>
        public SendFirmwareFile(ObviBexer printer, List<string> folders, int index, List<string> fileNames,
            FWDownload parent, Main pMain, List<bool> isTiff)
        {
            // folders is indexed with the file's position, so it needs at least as many entries as
            // fileNames.
            for (int i = 0; i < fileNames.Count; i++)
                files.Add(Path.Combine(folders[i], fileNames[i]));
            Init(printer, index, parent, pMain, isTiff);
        }

        /// <summary>
        /// Every file name is taken from the one folder.
        /// </summary>
        public SendFirmwareFile(ObviBexer printer, DirectoryInfo folder, int index, List<string> fileNames,
            FWDownload parent, Main pMain, List<bool> isTiff)
        {
            foreach (string name in fileNames)
                files.Add(Path.Combine(folder.FullName, name));
            Init(printer, index, parent, pMain, isTiff);
        }

        private void Init(ObviBexer printer, int index, FWDownload parent, Main pMain, List<bool> isTiff)
        {
            this.printer = printer;
            this.index = index;
            this.parent = parent;
            this.parentMain = pMain;
            this.isFontFile = isTiff;
        }

        /// <summary>
        /// Call with the number of printers before the batch's workers are created.
        /// </summary>
        public static void ResetThreadParam(int total)
        {
            overallcurrents.Clear();
            for (int i = 0; i < total; i++)
                overallcurrents.Add(0);

            RunningThreadCount = 0;
            SuccessCount = total;
        }

        /// <summary>
        /// Sum of every printer's current percent; the caller divides it by the slot count.
        /// </summary>
        private static int overallcurrent
        {
            get
            {
                int sum = 0;
                foreach (int current in overallcurrents)
                    sum += current;
                return sum;
            }
        }

        private void sendStatus(string data)
        {
            log.Debug(data);
            // Logs the text, then posts it to the parent with this printer's index.
            parent.BeginInvoke(parent.fSetProgressRemark, new object[] { index, data });
        }

        private SendFileHelperBase CreateSender()
        {
            // Matched on the exact interface string; an unknown one throws, and OnThreadRun's
            // catch marks this printer red.
            switch (printer.InterfaceType)
            {
                case "LAN INTERFACE":
                    return new SendFileHelper_LAN(printer);
                case "SERIAL INTERFACE":
                    return new SendFileHelper_COM(printer);
                case "PARALLEL INTERFACE":
                    return new SendFileHelper_LPT(printer);
                case "USB INTERFACE":
                    return new SendFileHelper_USB(printer);
                default:
                    throw new Exception(LanguageStrings.SendFirmwareFile_UnknownPrnInf);
            }
        }

        public override void OnThreadRun()
        {
            try
            {
                lock (lockkey)
                {
                    // Only the first worker of the batch disables the start button and shows the
                    // shared status bar.
                    if (RunningThreadCount == 0)
                    {
                        parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[] { false });
                        parent.BeginInvoke(parent.fShowStatusProgressBar, new object[] { true });
                        parent.BeginInvoke(parent.fSetStatusProgressBar, new object[] { 0 });

                        // Whether to stop the spooler is decided by the first worker's printer
                        // alone; Flag records whether it was stopped so that it can be restarted
                        // at the end.
                        if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                            SpoolerHelper.Flag = SpoolerHelper.StopSpooler();
                    }
                    RunningThreadCount++;
                }

                // Paired with FirmwareDownload(true) in the finally block, so the printer's state
                // is restored on failure as well.
                printer.FirmwareDownload(false, parentMain);
                printer.CheckFWVersion = true;

                CommonUtilities.GenericSendSBPL(printer, COMMAND_DL, false);
                sendStatus(LanguageStrings.SendFirmwareFile_DwnCmdSent);
                System.Threading.Thread.Sleep(DL_WAIT);

                int progress = -1;
                string conflictfiles = "";

                for (int i = 0; i < files.Count; i++)
                {
                    bool font = i < isFontFile.Count && isFontFile[i];
                    string startcmd = font ? COMMAND_FD7 : COMMAND_START;
                    char expect = font ? '7' : '1';
                    string shortName = Path.GetFileName(files[i]);

                    // A reply must come within 3000 ms and have at least two entries, or the
                    // printer is taken as not in download mode.
                    string[] ackstr = CommonUtilities.GenericSendSBPL(printer, startcmd, true, 3000);
                    if (ackstr == null || ackstr.Length < 2)
                        throw new Exception(LanguageStrings.SendFirmwareFile_PrnNDwnMode);
                    int stxindex = CommonUtilities.getSTX(ackstr);
                    // The entry after STX must equal IntToHex of the expected digit's character
                    // code (0x31 for '1', 0x37 for '7').
                    if (stxindex + 1 >= ackstr.Length
                        || ackstr[stxindex + 1] != DataConversion.Conversion.IntToHex((int)expect, 1))
                        throw new Exception(LanguageStrings.SendFirmwareFile_PrnNDwnMode);

                    sendStatus(LanguageStrings.SendFirmwareFile_StartCmdSent);
                    System.Threading.Thread.Sleep(START_WAIT);

                    // Checked before a connection opens, so nothing needs closing on exit here.
                    if (ExitThreadFlag)
                        throw new Exception(LanguageStrings.SendFirmwareFile_ForceExitThread);

                    sendStatus(LanguageStrings.SendFirmwareFile_SendingFile + " (" + shortName + ")...");
                    // A new sender per file: GetReplyNClose below closes the connection after each
                    // file.
                    SendFileHelperBase sender = CreateSender();
                    try
                    {
                        sender.OpenFileNConnection(files[i]);

                        while (!ExitThreadFlag && sender.RunSendFile() > 0)
                        {
                            // Each file takes an equal share of the printer's bar.
                            int percent = (int)((sender.TotalBytesSent * 100L) / sender.FileSize);
                            percent = (percent + 100 * i) / files.Count;

                            // Posts only when the integer percent changes, not on every chunk.
                            if (progress != percent)
                            {
                                parent.BeginInvoke(parent.fSetProgressBar, new object[] { index, percent });
                                progress = percent;
                            }

                            lock (lockkey)
                            {
                                overallcurrents[index] = percent;
                                // Average over every printer of the batch: three printers at 37,
                                // 100 and 0 give 137 / 3 = 45.
                                int total = overallcurrent == 0 ? 0 : overallcurrent / overallcurrents.Count;
                                // Skips the update if the parent form's handle no longer exists.
                                if (parent.Created)
                                    parent.BeginInvoke(parent.fSetStatusProgressBar, new object[] { total });
                            }
                        }

                        // A transfer cut short by ExitThreadFlag is treated as a failure, not as a
                        // file sent.
                        if (ExitThreadFlag)
                            throw new Exception(LanguageStrings.SendFirmwareFile_ForceExitThread);

                        sendStatus(LanguageStrings.SendFirmwareFile_Filesent + " (" + shortName + "). " + LanguageStrings.SendFirmwareFile_WaitingACK);
                        // 1.5 minutes plus 0.5 minute per 2 MiB of file.
                        double minutes = 1.5 + 0.5 * (sender.FileSize / (2048.0 * 1024));
                        string[] res = sender.GetReplyNClose(true, (int)(minutes * 60 * 1000), ExitThreadFlag);
                        // A missing or wrong ACK does not stop the download; the file name is
                        // recorded, and the printer is later shown gray instead of green.
                        if (res == null || res.Length == 0 || res[0] != DataConversion.Conversion.IntToHex(0x06, 1))
                        {
                            // Builds one bracketed list: the first file gives "(No ACK for a)";
                            // the second removes the closing bracket and appends, giving "(No ACK
                            // for a, b)".
                            if (conflictfiles.Length > 0)
                                conflictfiles = conflictfiles.Remove(conflictfiles.Length - 1, 1) + ", ";
                            else
                                conflictfiles += "(" + LanguageStrings.SendFirmwareFile_NoACKfor + " ";
                            conflictfiles += shortName + ")";
                        }
                    }
                    catch (Exception)
                    {
                        // Closes this file's connection, then lets the outer catch report the
                        // failure.
                        sender.Close();
                        throw;
                    }

                    sendStatus(LanguageStrings.SendFirmwareFile_FileDwnDone + "(" + shortName + ")" + conflictfiles);
                    if (conflictfiles.Length > 0)
                        parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, Color.Gray });

                    System.Threading.Thread.Sleep(FILE_SENT_WAIT);

                    if (ExitThreadFlag)
                        throw new Exception(LanguageStrings.SendFirmwareFile_ForceExitThread);
                }

                // The restart command is sent even when some files got no ACK.
                CommonUtilities.GenericSendSBPL(printer, COMMAND_RS1, false);
                sendStatus(LanguageStrings.SendFirmwareFile_FWDwnDoneSendRS + "..." + conflictfiles);
                parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, conflictfiles.Length > 0 ? Color.Gray : Color.Green });

                lock (lockkey)
                {
                    // The only place a printer counts as successful.
                    SuccessCount--;
                }
            }
            catch (Exception e)
            {
                // Any failure leaves SuccessCount unchanged, so the batch ends with the "done with
                // errors" text.
                log.Error("Exception while sending firmware files: " + e);
                sendStatus(LanguageStrings.SendFirmwareFile_SendFWException + ": " + e.Message);
                parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, Color.Red });
            }
            finally
            {
                lock (lockkey)
                {
                    // The last running worker restores the UI and reports the outcome of the whole
                    // batch.
                    RunningThreadCount--;
                    if (RunningThreadCount <= 0)
                    {
                        parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[] { true });
                        parent.BeginInvoke(parent.fShowStatusProgressBar, new object[] { false });

                        // Zero or less means every printer reached its restart command.
                        string endOfTask = SuccessCount <= 0 ? LanguageStrings.SendFirmwareFile_FWDwnSuccess
                                                             : LanguageStrings.SendFirmwareFile_FWDwnDoneWError;
                        parent.BeginInvoke(parent.fOnFinishAll, new object[] { endOfTask });

                        // Restarts the spooler only if the first worker stopped it, and then
                        // clears the flag so it is not restarted twice.
                        if (printer.InterfaceType.Equals("PARALLEL INTERFACE") && SpoolerHelper.Flag)
                        {
                            SpoolerHelper.StartSpooler();
                            SpoolerHelper.Flag = false;
                        }
                    }
                    // Runs for every worker, not only the last, so each printer's state is
                    // restored.
                    printer.FirmwareDownload(true, parentMain);
                }
            }
        }
    }
}
