/*
 * Runs one printer's firmware download on a worker thread and reports each step to the
 * FWDownload_LM dialog row given by index, through BeginInvoke. The instances share static state,
 * and ResetThreadParam must run before any of them starts. The first thread to start disables the
 * start button and, for a parallel printer, stops the spooler. The last thread to finish restores
 * both and posts the combined result. Each thread sends DL, then for each entry in files sends a
 * start command, checks the echo, transfers the file and waits for an ACK. It finishes with RS1.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Collections;
using System.Reflection;

using obviBex.Utils;
using obviBex.Resources.MultiLanguage;

using log4net;

namespace obviBex.dialog.FirmwareDownload
{
    public class SendFirmwareFile_LM : ThreadHelperBase
    {
        private static readonly ILog log = LogManager.GetLogger
            (MethodBase.GetCurrentMethod().DeclaringType);

        public static int max_concurrent_download = 25; //CW1S requirement
        /// <summary>
        /// Frames DL between ESC A and ESC Z. It is sent once per thread before any file; if the
        /// printer then fails to echo a start command, the thread fails with the
        /// not-in-download-mode message.
        /// </summary>
        public static string COMMAND_DL = "" + ((char)27) + "A" + ((char)27) + "DL" + ((char)27) + "Z";
        public static string COMMAND_RS1 = "" + ((char)27) + "A" + ((char)27) + "RS1" + ((char)27) + "Z";
        /// <summary>
        /// Start commands are EOT followed by one digit, and the reply must echo that digit after
        /// STX. COMMAND_FD7 is used only for the last file when hasFontFile is set; every other
        /// file gets COMMAND_START.
        /// </summary>
        public static string COMMAND_START = "" + ((char)0x04) + "1";
        public static string COMMAND_FD7 = "" + ((char)0x04) + "7";

        private ObviBexer printer;
        private List<String> files;

        /// <summary>
        /// Shared by all instances and changed only under lockkey. A value of zero marks the first
        /// thread to start, and a return to zero marks the last to finish.
        /// </summary>
        static volatile int RunningThreadCount = 0; //CW1S requirement
        /// <summary>
        /// Starts at the thread total and is decremented by each thread that ends without an
        /// exception, so zero or less at the end means every thread succeeded.
        /// </summary>
        static volatile int SuccessCount = 0; //CW1S requirement

        private FWDownload_LM parent;
        private Main parentMain;
        private int index;

        private bool hasFontFile;

        /// <summary>
        /// Task codes for getSleepTime; they only select a delay.
        /// </summary>
        private int DL_COMMAND = 1;
        private int START_COMMAND = 2;
        private int FILE_SENT = 3;
        private int FILE_SENDING = 4;

        /// <summary>
        /// Guards RunningThreadCount and overallcurrents across all instances.
        /// </summary>
        static object lockkey = new object();

        /// <summary> start:: CW1S requirement </summary>
        static ArrayList overallcurrents = new ArrayList();

        /// <summary>
        /// Must be called before threads start, with total greater than every index in use, since
        /// each thread writes overallcurrents[index]. An index outside the list throws, and that
        /// thread ends red.
        /// </summary>
        public static void ResetThreadParam(int total)
        {
            overallcurrents.Clear();
            for (int i = 0; i < total; i++) overallcurrents.Add(0);

            RunningThreadCount = 0;
            SuccessCount = total; //set to success count first
        }

        /// <summary>
        /// Sum of all row percents. An empty list gives 0, which also keeps the average below from
        /// dividing by zero.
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
        /// <summary> end:: CW1S requirement </summary>

        public static int Max_concurrent_download
        {
            get { return max_concurrent_download; }
            set { max_concurrent_download = value; }
        }

        public SendFirmwareFile_LM(ObviBexer printer, bool hasfontfile, int index, List<string> files, FWDownload_LM parent, Main pMain)
        {
            this.printer = printer;
            this.files = files;

            this.parent = parent;
            this.parentMain = pMain;
            this.index = index;

            hasFontFile = hasfontfile;
        }

        /// <summary>
        /// Logs the text and posts it as the row's progress remark. BeginInvoke queues the call on
        /// the dialog's thread and does not wait for it.
        /// </summary>
        private void sendStatus(ObviBexer printer, string data)
        {
            log.Debug(data);
            parent.BeginInvoke(parent.fSetProgressRemark, new object[] { index, data });
        }

        /// <summary>
        /// Maps a task code to a delay in milliseconds: 5 s after DL, 3 s after a start command, 6
        /// s after a file and 60 s for FILE_SENDING. Any other code gives 0.
        /// </summary>
        private int getSleepTime(ObviBexer printer, int task)
        {
            int sleepTime = 0;
            if (task == DL_COMMAND)
            {
                sleepTime = 5000;
            }
            else if (task == START_COMMAND)
            {
                sleepTime = 3000;
            }
            else if (task == FILE_SENT)
            {
                sleepTime = 6000;
            }
            else if (task == FILE_SENDING)
            {
                sleepTime = 60000;
            }

            return sleepTime;
        }

        /// <summary>
        /// Returns the text after the last backslash. With no backslash LastIndexOf gives -1, so
        /// posSlash is 0 and the whole string comes back.
        /// </summary>
        private string getShortFileName(string filepathname)
        {
            int posSlash = filepathname.LastIndexOf("\\") + 1;
            return filepathname.Substring(posSlash, filepathname.Length - posSlash);
        }

        public override void OnThreadRun()
        {
            try
            {
                // Only the thread that finds RunningThreadCount at 0 prepares the dialog.
                // SpoolerHelper.Flag keeps StopSpooler's result so that the last thread knows
                // whether to restart the spooler.
                lock (lockkey)
                {
                    if (RunningThreadCount == 0)
                    {
                        parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[] { false });
                        parent.BeginInvoke(parent.fShowStatusProgressBar, new object[] { true });
                        parent.BeginInvoke(parent.fSetStatusProgressBar, new object[] { 0 });
                        if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                        {
                            obviBex.Utils.SpoolerHelper.Flag = SpoolerHelper.StopSpooler();
                        }         
                    }

                    RunningThreadCount++;
                }

                //disable some commands on ps list
                printer.FirmwareDownload(false, parentMain);

                printer.CheckFWVersion = true;  //CW1S requirement
                CommonUtilities.GenericSendSBPL(printer, COMMAND_DL, false);

                sendStatus(printer, LanguageStrings.SendFirmwareFile_DwnCmdSent);

                // Gives the printer 5 s after DL before the first start command.
                System.Threading.Thread.Sleep(getSleepTime(printer, DL_COMMAND));

                int progress = -1;
                string conflictfiles = "";

                string[] startcmds = { SendFirmwareFile_LM.COMMAND_START, SendFirmwareFile_LM.COMMAND_FD7 };
                char[] expectres = { '1', '7' };
                for (int i = 0; i < files.Count; i++)
                {
                    int k = 0;
                    // k picks the start command and the expected echo together. With hasFontFile,
                    // the last file in the list gets COMMAND_FD7 and '7'.
                    if (hasFontFile && (i == files.Count - 1))
                        k = 1;

                    string[] ackstr = CommonUtilities.GenericSendSBPL(printer, startcmds[k], true, 3000);

                    // A null reply or fewer than three elements ends the whole thread through the
                    // outer catch.
                    if (ackstr == null || ackstr.Length < 3)
                    {
                        throw new Exception(LanguageStrings.SendFirmwareFile_PrnNDwnMode); //"Printer not in download mode"
                    }

                    // The element right after STX must be the hex text of the expected digit's
                    // character code. Any other value ends the thread.
                    int stxindex = CommonUtilities.getSTX(ackstr);

                    if (ackstr[stxindex + 1] != DataConversion.Conversion.IntToHex((int)expectres[k], 1))
                    {
                        throw new Exception(LanguageStrings.SendFirmwareFile_PrnNDwnMode); //"Printer not in download mode"
                    }

                    sendStatus(printer, LanguageStrings.SendFirmwareFile_StartCmdSent);
                    System.Threading.Thread.Sleep(getSleepTime(printer, START_COMMAND));

                    if (ExitThreadFlag)
                    {
                        throw new Exception(LanguageStrings.SendFirmwareFile_ForceExitThread); //"Terminating thread as instructed."
                    }

                    sendStatus(printer, LanguageStrings.SendFirmwareFile_SendingFile + " (" + getShortFileName(files[i]) + ")...");// "Sending Firmware Files ...");
                    SendFileHelperBase sender = null;

                    // The sender is chosen from the interface name text. An unknown name throws
                    // before the inner try, so there is no sender to close.
                    switch (printer.InterfaceType)
                    {
                        case "LAN INTERFACE":
                            sender = new SendFileHelper_LAN(printer);
                            break;
                        case "SERIAL INTERFACE":
                            sender = new SendFileHelper_COM(printer);
                            break;
                        case "PARALLEL INTERFACE":
                            sender = new SendFileHelper_LPT(printer);
                            break;
                        case "USB INTERFACE":
                            sender = new SendFileHelper_USB(printer);
                            break;
                        default:
                            {
                                throw new Exception(LanguageStrings.SendFirmwareFile_UnknownPrnInf);//"Unknown printer information encountered.";
                            }
                    }

                    try
                    {
                        sender.OpenFileNConnection(files[i]);

                        while (!ExitThreadFlag)
                        {
                            if (sender.RunSendFile() <= 0)
                                break;

                            // Maps this file's progress onto the whole list. With 2 files, half of
                            // the second file gives 50 + 100 = 150, and 150 / 2 = 75 percent.
                            int percent = (int)((sender.TotalBytesSent * ((long)(100))) / sender.FileSize);
                            percent += 100 * i;
                            percent /= files.Count;

                            if (progress != percent)
                            {
                                parent.BeginInvoke(parent.fSetProgressBar, new object[] { index, percent });
                                progress = percent;
                            }

                            // Stores this row's percent and posts the average of all rows. For
                            // example, rows at 50, 100 and 0 give 150 / 3 = 50. The post is
                            // skipped while parent.Created is false.
                            lock (lockkey)
                            {
                                overallcurrents[index] = percent;
                                int TotalPercent = 0;
                                if (overallcurrent == 0)
                                    TotalPercent = 0;
                                else
                                    TotalPercent = overallcurrent / overallcurrents.Count;

                                if (parent.Created)
                                {
                                    parent.BeginInvoke(parent.fSetStatusProgressBar, new object[] { TotalPercent });
                                }
                            }
                        }

                        // A loop ended by the exit flag becomes an exception, so the thread takes
                        // the error path.
                        if (ExitThreadFlag)
                        {
                            throw new Exception(LanguageStrings.SendFirmwareFile_ForceExitThread); //"Terminating thread as instructed."
                        }

                        sendStatus(printer, LanguageStrings.SendFirmwareFile_Filesent + " (" + getShortFileName(files[i]) + "). " + LanguageStrings.SendFirmwareFile_WaitingACK); //file sent, waiting for acknowledgement
                        double timems = 1.5;
                        // The ACK timeout grows with file size: 1.5 minutes plus 0.5 per 2 MB. A 4
                        // MB file therefore waits 1.5 + 0.5 × 2 = 2.5 minutes, which is 150000 ms.
                        timems = 1.5 + 0.5 * (sender.FileSize / (2048.0 * 1024));

                        int timeouttime = (int)(timems * 60 * 1000);
                        string[] res = sender.GetReplyNClose(true, timeouttime, ExitThreadFlag);
                        // A missing reply, or a first element other than the hex text of 0x06,
                        // does not stop the thread. It only adds the file to conflictfiles, which
                        // turns the row gray.
                        if (res == null || res[0] != DataConversion.Conversion.IntToHex(0x06, 1))
                        {
                            // Builds one bracketed list. The first miss gives "(<no ACK for>
                            // a.bin)". A second miss drops the closing ")" and appends ", b.bin)".
                            if (conflictfiles.Length > 0)
                            {
                                conflictfiles = conflictfiles.Remove(conflictfiles.Length - 1, 1);
                                conflictfiles += ", ";
                            }
                            else
                            {
                                conflictfiles += "(" + LanguageStrings.SendFirmwareFile_NoACKfor + " " ;//" (no ACK for";
                            }

                            conflictfiles += getShortFileName(files[i]);
                            conflictfiles += ")";
                        }
                    }
                    catch (Exception e)
                    {
                        // Closes the connection before the failure reaches the outer catch, which
                        // marks the row red.
                        sender.Close();
                        throw e;
                    }

                    sendStatus(printer, LanguageStrings.SendFirmwareFile_FileDwnDone + "(" + getShortFileName(files[i]) + ")" + conflictfiles); //Firmware file download done)
                    if (conflictfiles.Length > 0)
                    {
                        parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, System.Drawing.Color.Gray });
                    }

                    // This 6 s pause and the fixed 4 s below separate one file from the next start
                    // command.
                    System.Threading.Thread.Sleep(getSleepTime(printer, FILE_SENT));

                    if (ExitThreadFlag)
                    {
                        throw new Exception(LanguageStrings.SendFirmwareFile_ForceExitThread); //"Terminating thread as instructed."
                    }

                    System.Threading.Thread.Sleep(4000);
                }

                // Sent once after the last file, whether or not every file was acknowledged.
                CommonUtilities.GenericSendSBPL(printer, COMMAND_RS1, false);

                sendStatus(printer, LanguageStrings.SendFirmwareFile_FWDwnDoneSendRS + "..." + conflictfiles); //"Firmware Downloading Completed, Sending Reset Command..." + conflictfiles);

               if (conflictfiles.Length > 0)
                {
                    parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, System.Drawing.Color.Gray });
                }
                else
                {
                    parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, System.Drawing.Color.Green });
                }

               // Reached only without an exception, so a gray row with missing ACKs still counts
               // as a success here.
               SuccessCount--;
            }
            catch (Exception e)
            {
                // Any failure, a forced exit included, is logged, shown in the row and coloured
                // red. SuccessCount stays raised, so the final remark reports errors.
                log.Error("Exception while sending firmware files: " + e);
                sendStatus(printer, LanguageStrings.SendFirmwareFile_SendFWException + ": " + e.Message);
                parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, System.Drawing.Color.Red });
            }
            finally
            {
                // The thread that brings the count to zero does the cleanup. It re-enables the
                // button, hides the overall bar and posts the combined remark. For a parallel
                // printer with Flag set, it also restarts the spooler and clears Flag.
                lock (lockkey)
                {
                    RunningThreadCount--;
                    if (RunningThreadCount <= 0)
                    {
                        parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[] { true });
                        parent.BeginInvoke(parent.fShowStatusProgressBar, new object[] { false });

						string progRemark = "";
                        //CW1S requirement:: start
                        if (SuccessCount <= 0)
                            progRemark += LanguageStrings.SendFirmwareFile_FWDwnSuccess;// "Firmware Downloaded successfully.";
                        else
                            progRemark += LanguageStrings.SendFirmwareFile_FWDwnDoneWError;// "Firmware Downloading completed (Error(s) Occured).";
                        parent.BeginInvoke(parent.fOnFinishAll, new object[] { progRemark });

                        if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                        {
                            if (obviBex.Utils.SpoolerHelper.Flag) //restart if spooler was originally running
                            {
                                obviBex.Utils.SpoolerHelper.StartSpooler();
                                obviBex.Utils.SpoolerHelper.Flag = false;
                            }
                        }
                    }
                    // Called by every thread, undoing the FirmwareDownload(false, ...) call made
                    // at the start.
                    printer.FirmwareDownload(true,parentMain);
                }
            }
        }
    }
}
