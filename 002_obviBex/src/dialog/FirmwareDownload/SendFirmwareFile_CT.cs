/*
 * Sends one firmware file to one printer per thread and reports progress to an FWDownload_CT
 * dialog through BeginInvoke delegates. All instances share static state under lockkey: a
 * running-thread counter, a success counter, and a per-printer progress list whose average drives
 * the overall bar. ResetThreadParam must run with the printer count before the threads start, and
 * each instance's index must be below that count. A thread that finds no others running disables
 * the start button and, for a parallel printer, stops the spooler. The thread that brings the
 * count back to zero re-enables the button, posts the final message and restarts the spooler.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Resources;
using System.Windows.Forms;


using log4net;
using log4net.Config;

using obviBex;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;
using System.Collections;


namespace obviBex.dialog.FirmwareDownload
{
    /// <summary>
    /// Download firmware file to TELRIVIA Printer.
    /// </summary>
    public class SendFirmwareFile_CT : ThreadHelperBase
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        //limitation of concurrent download.
        public static int max_concurrent_download = 25;

        //commands added here
        public static String COMMAND_DL = (char)27  + "A" + (char)27 +"DL" + (char)27 +"Z";
        public static String COMMAND_RS1 = (char)27+ "A" + (char)27 + "RS1" + (char)27 + "Z";
        public static String COMMAND_START = (char)0x04 + "1";
        public static String COMMAND_FD7 = (char)0x04 +"7";


        /// <summary>
        /// Threads currently inside OnThreadRun. It is changed only under lockkey, and reaching
        /// zero marks the whole batch as finished.
        /// </summary>
        private static volatile int RunningThreadCount = 0;

        /// <summary>
        /// Starts at the printer count and drops by one for each printer that finishes without an
        /// exception, so zero or less at the end means every printer got the file.
        /// </summary>
        private static volatile int SuccessCount = 0;

        private static object lockkey = new object();

        /// <summary>
        /// One progress percentage per printer, indexed by index. The values are boxed ints in an
        /// ArrayList, read and written under lockkey.
        /// </summary>
        private static ArrayList overallcurrents = new ArrayList();
        
        /// <summary>
        /// Sum of all entries; dividing it by the count gives the overall percentage. For example,
        /// three printers at 100, 50 and 0 give 150 / 3 = 50.
        /// </summary>
        private static int overallcurrent {
            
            get {
                int sum = 0;

                foreach (int i in overallcurrents)
                {
                    sum += i;
                }
                return sum;
            }
        }

        private ObviBexer printer;
        private String FWFile;
        private FWDownload_CT parent;
        private Main parentMain;
        private int index;

        /// <summary>
        /// Task codes accepted by getSleepTime.
        /// </summary>
        private int DL_COMMAND = 1;
        private int START_COMMAND = 2;
        private int FILE_SENT = 3;
        private int FILE_SENDING = 4;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public SendFirmwareFile_CT(ObviBexer printer, int index, String file, FWDownload_CT parent, Main pMain)
        {
            this.printer = printer;
            this.FWFile = file;
            this.parent = parent;
            this.parentMain = pMain;
            this.index = index;
        }
        /// <summary>
        /// Reseting all the static variables so as to redo the download operation
        /// </summary>
        public static void ResetThreadParam(int total)
        {
            // Refills the list with total zeros so that each thread's index slot exists before any
            // progress write.
            overallcurrents.Clear();

            for (int i = 0; i < total; i++)
            {
                overallcurrents.Add(0);
            }
            RunningThreadCount = 0;
            SuccessCount = total;
        }

        /// <summary>  Gets or sets the max_concurrent_download. </summary>
        public static int Max_concurrent_download
        {
            get { return max_concurrent_download; }
            set { max_concurrent_download = value; }
        }

        /// <summary>
        /// Logs the text and shows it as this printer's row remark. BeginInvoke posts it to the
        /// dialog's UI thread without waiting.
        /// </summary>
        private void sendStatus(ObviBexer printer, string data)
        {
            log.Debug( data );
            parent.BeginInvoke(parent.fSetProgressRemark, new object[] { index, data});
        }

        /// <summary>
        /// Maps a task code to a delay in milliseconds; a code that matches none of the four gives
        /// 0.
        /// </summary>
        private int getSleepTime(ObviBexer printer, int task)
        {
            int sleeptime = 0;

            if (task == DL_COMMAND)
            {
                sleeptime = 3000;
            }
            else if (task == START_COMMAND)
            {
                sleeptime = 2000;
            }
            else if (task == FILE_SENT)
            {
                sleeptime = 5000;
            }
            else if (task == FILE_SENDING)
            {
                sleeptime = 60000;
            }
            
           return sleeptime;
        }

        /// <summary>
        /// The function actually handling the multi-thread file downloading.
        /// </summary>
        public override void OnThreadRun()
        {
            try
            {
                lock (lockkey)
                {
                    // Only a thread that finds no others running does the batch setup, so the
                    // button is disabled once per batch.
                    if (RunningThreadCount == 0)
                    {
                        parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[] { false });
                        parent.BeginInvoke(parent.fShowStatusProgressBar, new object[] { true });
                        parent.BeginInvoke(parent.fSetStatusProgressBar, new object[] { 0 });

                        if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                        {
                            // Flag keeps StopSpooler's result, and the finally block checks it
                            // before restarting the spooler.
                            SpoolerHelper.Flag = SpoolerHelper.StopSpooler();
                        }
                    }
                    ++RunningThreadCount;
                }

                //Set the CheckFWVersion flag for checking FW Version after Restart
                printer.CheckFWVersion = true;

                // Last percentage sent to this printer's bar. Starting at -1 makes the first
                // computed value differ, so that value is sent.
                int progresspoint = -1;

                SendFileHelperBase psHelper = null;

                // Chooses the transport helper from the interface name. Any other name throws
                // before a connection is opened, and the outer catch marks the row red.
                switch (printer.InterfaceType)
                {
                    case "LAN INTERFACE":
                        psHelper = new SendFileHelper_LAN(printer);
                        break;
                    case "SERIAL INTERFACE":
                        psHelper = new SendFileHelper_COM(printer);
                        break;
                    case "PARALLEL INTERFACE":
                        psHelper = new SendFileHelper_LPT(printer);
                        break;
                    case "USB INTERFACE":
                        psHelper = new SendFileHelper_USB(printer);
                        break;
                    default:
                        throw new Exception(LanguageStrings.SendFirmwareFile_UnknownPrnInf);
                }

                String replyStatus = "";
                try
                {
                    psHelper.OpenFileNConnection(FWFile);
                    // USB sends the whole file in one call, so there is no per-chunk progress and
                    // the bar goes straight to 100.
                    if (printer.InterfaceType == "USB INTERFACE")
                    {
                        ((SendFileHelper_USB)psHelper).RunSendFileOnce(ExitThreadFlag);
                        parent.BeginInvoke(parent.fSetProgressBar, new object[] { index, 100 });

                        lock (lockkey)
                        {
                            overallcurrents[index] = 100;
            

                            int ovPro = 0;

                            if (overallcurrent == 0)
                            {
                                ovPro = 0;
                            }
                            else
                            {
                                ovPro = overallcurrent / overallcurrents.Count;
                            }

                            if (parent.Created)
                                parent.BeginInvoke(parent.fSetStatusProgressBar, new object[] { ovPro });
                        }
                    }
                    else
                    {
                        // Each RunSendFile call sends one piece. The loop continues while it
                        // returns a positive value and stops early when ExitThreadFlag is set.
                        while (!ExitThreadFlag
                            && psHelper.RunSendFile() > 0)
                        {
                            //Calculate progress percentage and send it to Download Window
                            int point = (int)(psHelper.TotalBytesSent * 100 / psHelper.FileSize);
                            if (progresspoint != point)
                            {
                                parent.BeginInvoke(parent.fSetProgressBar, new object[] { index, point });
                                progresspoint = point;
                            }

                            lock (lockkey)
                            {
                                overallcurrents[index] = point;

                                int ovPro = 0;

                                // A nonzero sum implies at least one entry, so the division never
                                // runs on an empty list.
                                if (overallcurrent == 0)
                                {
                                    ovPro = 0;
                                }
                                else
                                {
                                    ovPro = overallcurrent / overallcurrents.Count;
                                }

                                if (parent.Created)
                                    parent.BeginInvoke(parent.fSetStatusProgressBar, new object[] { ovPro });
                            }
                        }
                    }

                    // A cancelled send is turned into an exception, so it is reported as a failure
                    // and SuccessCount is not lowered.
                    if (ExitThreadFlag)
                    {
                        throw new Exception(LanguageStrings.SendFirmwareFile_ForceExitThread);
                    }


                    sendStatus(printer, LanguageStrings.FWDownload_CT_FWSentWaitACK);

                    double sendingtimeInMin = 1;

                    // The ACK wait grows with file size: one minute plus 0.2 minutes per 2 MiB. A
                    // 4,194,304-byte file gives 1 + 0.2 × 2 = 1.4 minutes, which is 84,000 ms.
                    sendingtimeInMin = 1 + 0.2 * (psHelper.FileSize / 2097152.0);
                    
                    int setTimeoutInMs = (int)(sendingtimeInMin * 60 * 1000);

                    string[] ackCode = psHelper.GetReplyNClose(true, setTimeoutInMs, ExitThreadFlag);

                    // The first reply entry must be the hex form of 0x06. A missing or different
                    // reply still counts the download as done, but adds a no-ACK note and turns
                    // the bar gray.
                    if (ackCode == null || ackCode[0] != DataConversion.Conversion.IntToHex((Int32)'\x06', 1))
                    {
                        replyStatus = " (" + LanguageStrings.FWDownload_CT_NoACK +")";
                    }
                }
                catch(Exception e)
                {
                    // Closes the helper's connection before the exception goes on to the outer
                    // handler.
                    psHelper.Close();
                    throw e;
                }

                sendStatus(printer, LanguageStrings.FWDownload_CT_FWDWNCompleted + replyStatus +" "+LanguageStrings.FWDownload_CT_PlsRestartPrn);

                if (replyStatus.Length > 0)
                {
                    parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, Color.Gray });
                }
                else
                {
                    parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, Color.Green });
                }

                // Reached for both ACK and no-ACK outcomes; only an exception leaves the counter
                // unchanged.
                SuccessCount --;

            }
            catch (Exception e)
            {
                log.Error("Exception while sending firmware files: " + e);

                sendStatus(printer, LanguageStrings.SendFirmwareFile_SendFWException + ": " + e.Message);
                parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, Color.Red });
            }
            finally
            {
                lock (lockkey)
                {
                    // Runs on every exit path, so the batch counter drops even when this printer
                    // failed.
                    --RunningThreadCount;
                    //if the total is 0 now then all the download has finished, enable the start button again
                    if (RunningThreadCount <= 0)
                    {
                        parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[] { true });
                        parent.BeginInvoke(parent.fShowStatusProgressBar, new object[] { false });

                        String finalmessage = "";

                        // SuccessCount at or below zero means no printer in the batch ended with
                        // an exception.
                        if (SuccessCount <= 0)
                        {
                            finalmessage += LanguageStrings.SendFirmwareFile_FWDwnSuccess;
                        }
                        else
                        {
                            finalmessage += LanguageStrings.SendFirmwareFile_FWDwnDoneWError;
                        }

                        parent.BeginInvoke(parent.fOnFinishAll, new object[] { finalmessage });

                        // Restarts the spooler only if it was stopped and this thread's printer
                        // uses the parallel interface. Clearing Flag keeps a later batch from
                        // restarting it again.
                        if (printer.InterfaceType.Equals("PARALLEL INTERFACE") &&
                        SpoolerHelper.Flag)
                        {
                            SpoolerHelper.StartSpooler();
                            SpoolerHelper.Flag = false;
                        }


                    }
                }
            }
        }
     }
}
