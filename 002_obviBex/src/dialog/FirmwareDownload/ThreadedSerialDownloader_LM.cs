/*
 * Downloads firmware files to one printer over its serial port on a worker thread and writes the
 * bytes itself through SerialComm. Progress goes to the FWDownload_LM dialog row given by index.
 * Like SendFirmwareFile_LM, it shares static state: ResetTreadParam sizes the per-row percent
 * list, and the first and last threads toggle the dialog's button and overall bar. Each file gets
 * a start command with a checked echo, a chunked write and a polled wait for ACK. The row ends
 * with the last problem recorded, or success.
 */
using System;
using System.Collections.Generic;
using System.IO;

using System.Windows.Forms;
using System.Collections;

using log4net;

using obviBex.Utils;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog.FirmwareDownload
{
    public class ThreadedSerialDownloader_LM : ThreadHelperBase
    {
        private ObviBexer printer;
        private List<String> fwFileList;
        private FWDownload_LM parent;
        private Main parentMain;
        private int index;

        enum DLCMDs
        {
            DL_COMMAND,
            START_COMMAND,
            FILE_SENT,
            FILE_SENDING,
        }
        /// <summary>
        /// Delays in ms, indexed by DLCMDs: 5 s after DL, 2 s after a start command, 30 s after a
        /// file before ACK polling, and 200000 for FILE_SENDING.
        /// </summary>
        private int[] LMDownloadDelays = new int[] { 5000, 2000, 30000, 200000 };
        /// <summary>
        /// Changed only under lockkey. Zero marks the first thread to start and the last to finish.
        /// </summary>
        static int RunningThreadCount = 0; //CW1S requirement

        static object lockkey = new object();

        /// <summary> start:: CW1S requirement </summary>
        static ArrayList overallcurrents = new ArrayList();

        /// <summary>
        /// Must run before threads start, with total greater than every index used, since each
        /// thread writes overallcurrents[index].
        /// </summary>
        public static void ResetTreadParam(int total)
        {
            overallcurrents.Clear();
            for (int i = 0; i < total; i++) overallcurrents.Add(0);

            RunningThreadCount = 0;
        }

        /// <summary>
        /// Sum of all row percents. An empty list gives 0, so the average below never divides by
        /// zero.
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

        public ThreadedSerialDownloader_LM(Main pMain, FWDownload_LM parent, int index, ObviBexer printer, List<string> FileList)
        {
            parentMain = pMain;
            this.printer = printer;
            this.fwFileList = FileList;
            this.parent = parent;
            this.index = index;
        }

        public override void OnThreadRun()
        {
            SerialComm sc = null;
            string message;

            lock (lockkey)
            {
                if (RunningThreadCount == 0)
                {
                    parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[] { false });
                    parent.BeginInvoke(parent.fShowStatusProgressBar, new object[] { true });
                }

                RunningThreadCount++;
            }

            message = LanguageStrings.FWDownload_LM_StartFWDwnfor + " " + printer.PsName; //"Start file download for ";
            parent.BeginInvoke(parent.fSetStatusText, new object[] { message });

            // Starts as success. Later steps overwrite the remark and colour with the latest
            // problem, and both are posted to the row at the end.
            string progRemark = LanguageStrings.FWDownload_LM_OperationSuccess; //"Operation Successful";
            System.Drawing.Color foreColor = System.Drawing.Color.Green;

            try
            {
                CommonUtilities.sendSerialSBPLCommand(printer, SendFirmwareFile.COMMAND_DL, false);
                System.Threading.Thread.Sleep(LMDownloadDelays[(int)DLCMDs.DL_COMMAND]);

                // command counts the files already handled. The third file (command 2) gets
                // COMMAND_FD7 and must echo "37"; every other file uses COMMAND_START and "31".
                int command = 0;
                int fileindex = 0; //CW1S requirement
                foreach (string f in fwFileList)
                {
                    message = LanguageStrings.FWDownload_LM_Sending + " " + f.Substring(f.LastIndexOf('\\') + 1); //"Sending "
                    parent.BeginInvoke(parent.fSetProgressRemark, new object[] { index, message });
                    parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, System.Drawing.Color.Black });

                    string[] ackstring = null;
                    if (command == 2)
                        ackstring = CommonUtilities.sendSerialSBPLCommand(printer, SendFirmwareFile.COMMAND_FD7, true);
                    else
                        ackstring = CommonUtilities.sendSerialSBPLCommand(printer, SendFirmwareFile.COMMAND_START, true);

                    bool NotInDookmanMode = false;
                    // A null or empty reply, or a wrong element after STX, records a red
                    // not-in-download-mode remark. It stops the file loop, and the thread then
                    // finishes normally.
                    if (ackstring == null || ackstring.Length < 1)
                    {
                        NotInDookmanMode = true;
                    }
                    else
                    {
                        int stxindex = CommonUtilities.getSTX(ackstring);
                        if (command == 2)//CW1S requirement
                        {
                            if (ackstring[stxindex + 1] != "37")//CW1S requirement
                                NotInDookmanMode = true;
                        }
                        else
                        {
                            if (ackstring[stxindex + 1] != "31")
                                NotInDookmanMode = true;
                        }
                    }

                    if (NotInDookmanMode)
                    {
                        progRemark = LanguageStrings.FWDownload_LM_NotInDwnMode;//"Printer not in download mode";
                        foreColor = System.Drawing.Color.Red;
                        break;
                    }

                    System.Threading.Thread.Sleep(LMDownloadDelays[(int)DLCMDs.START_COMMAND]);

                    //start sending the file
                    sc = new SerialComm();
                    sc.init(printer.SerialCommSetting);

                    FileStream fs = File.OpenRead(f);
                    BinaryReader br = new BinaryReader(fs);

                    int bytesToRead = 256;
                    long length = fs.Length;

                    int total = 0;
                    fs.Position = 0;
                    int lastpercent = -1;

                    while (!ExitThreadFlag) //while not exist this running thread
                    {
                        // Once fewer than 1.4 chunks remain, the chunk grows by half. For a
                        // 1000-byte file, three 256-byte reads leave 232, which is below 358. The
                        // request becomes 384, returns 232 bytes, and that short read ends the
                        // loop.
                        if (fs.Length - total < (int)(bytesToRead * 1.4))
                        {
                            bytesToRead = (int)(bytesToRead * 1.5);
                        }

                        byte[] bytes = br.ReadBytes(bytesToRead);

                        if (bytes.Length > 0)
                        {
                            sc.write(bytes);
                        }

                        total += bytesToRead;

                        //update progress
                        int percent = (int)(total * 100 / length);
                        //CW1S requirement:: start
                        percent += 100 * fileindex;
                        percent /= fwFileList.Count;
                        //CW1S requirement:: end

                        if (lastpercent != percent)
                        {
                            parent.BeginInvoke(parent.fSetProgressBar, new object[] { index, percent });
                            lastpercent = percent;
                        }

                        //CW1S requirement:: start
                        lock (lockkey)
                        {
                            // Stores this row's percent and posts the average of all rows to the
                            // overall bar.
                            overallcurrents[index] = percent;
                            int TotalPercent = 0;
                            if (overallcurrent == 0)
                                TotalPercent = 0;
                            else
                                TotalPercent = overallcurrent / overallcurrents.Count;

                            parent.BeginInvoke(parent.fSetStatusProgressBar, new object[] { TotalPercent });
                        }
                        //CW1S requirement:: end

                        //an empty array return if there is an EOF -- index out of range before! 
                        if (bytes.Length == 0 || bytes.Length < bytesToRead)
                            break;
                    }
                    fs.Close();

                    message = LanguageStrings.FWDownload_LM_Writing + " " + f.Substring(f.LastIndexOf('\\') + 1) + " " + LanguageStrings.FWDownload_LM_IntoFlash;//"Writing " + " into Printer Flash memory";
                    parent.BeginInvoke(parent.fSetProgressRemark, new object[] { index, message });
                    parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, System.Drawing.Color.Black });

                    printer.CheckFWVersion = true;  //CW1S requirement
                    System.Threading.Thread.Sleep(LMDownloadDelays[(int)DLCMDs.FILE_SENT]);

                    //wait for 06 (ACK)
                    string[] readback = null;
                    // Polls the receive buffer every 300 ms, up to 50 times (15 s), after the 30 s
                    // FILE_SENT delay. It stops as soon as the first element is "06".
                    for (int i = 0; i < 50; i++)
                    {
                        System.Threading.Thread.Sleep(300);
                        readback = sc.DataBuffer;
                        if (readback != null)
                        {
                            if (readback[0] == "06")
                                break;
                        }
                    }

                    // A missing ACK is only a warning. The remark turns magenta and the status
                    // line names the printer, but the next file is still sent.
                    if (readback == null || readback[0] != "06")
                    {
                        progRemark = LanguageStrings.FWDownload_LM_WarnNoAck;//"Warning: No Acknodledgement Received from Printer";
                        foreColor = System.Drawing.Color.Magenta;

                        message = printer.PsName + " " + LanguageStrings.FWDownload_LM_PrnNoReply; //" printer not replying."
                        parent.BeginInvoke(parent.fSetStatusText, new object[] { message });
                    }

                    //CW1S requirement
                    sc.close();
                    // Advanced together with fileindex after each file. A 7 s pause separates
                    // files, and the exit flag is checked here and in the write loop.
                    command++;
                    System.Threading.Thread.Sleep(7000);
                    fileindex++;
                    if (ExitThreadFlag)
                        break;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // the main thread is aborted whenever the user cancels the operation
                lock (lockkey)
                {
                    // On abort only the running count is reduced. The button, bar, remark and
                    // colour updates below are not reached, but finally still closes the port.
                    RunningThreadCount--;
                }
                return;
            }
            catch (Exception ex)
            {
                // Shows the failure in a message box from this worker thread and records a red
                // remark. The code after finally still runs, so the count and the row are updated.
                MessageBox.Show(LanguageStrings.FWDownload_LM_FWDwnSerialFail + Environment.NewLine + ex.Message); //Firmware Download Failed through Serial port
                //"Terminating Firmware Downloaded to " + printer.PsName;
                message = LanguageStrings.FWDownload_LM_FwDwnFail4 + " " + printer.PsName;
                parent.BeginInvoke(parent.fSetStatusText, new object[] { message });
                //CW1S requirement:: start
                progRemark = LanguageStrings.AddPrinter_Exception + ": " + ex.Message;
                foreColor = System.Drawing.Color.Red;
            }
            finally
            {
                // Closes the last port opened. sc stays null if no file reached the write step.
                if (sc != null)
                {
                    sc.close();
                }
            }

            // The thread that brings the count to zero re-enables the start button and hides the
            // overall bar. Every thread then posts its own remark and colour.
            lock (lockkey)
            {
                RunningThreadCount--;
                if (RunningThreadCount <= 0)
                {
                    parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[] { true });
                    parent.BeginInvoke(parent.fShowStatusProgressBar, new object[] { false });
                }
            }
            parent.BeginInvoke(parent.fSetProgressRemark, new object[] { index, progRemark });
            parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, foreColor });
            //CW1S requirement:: end
        }
    }
}
