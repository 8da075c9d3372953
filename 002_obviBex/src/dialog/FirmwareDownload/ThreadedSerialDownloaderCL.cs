/*
 * Two per-printer firmware download workers for an FWDownload_CT dialog, one over a serial port
 * and one over TCP. Each DownloadThread sends the start command and checks that the reply byte
 * after STX marks download mode. It then waits CTDownloadDelays[1], streams the file in fixed
 * blocks while updating the row and overall progress bars, waits for an 0x06 ACK and sends RS1
 * once the ACK arrives. Each class keeps its own static counter, progress list and lock, so its
 * reset method must run with the printer count before the threads start. Results end up as a
 * remark and color on the printer's row: green when done, magenta when there is no ACK, red for
 * errors.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;


using obviBex;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;
using System.Collections;

namespace obviBex.dialog.FirmwareDownload
{
    /// <summary>
    /// Serial worker: sends commands through CommonUtilities and the file data through its own
    /// SerialComm.
    /// </summary>
    public class ThreadedSerialDownloaderCL
    {

        private ObviBexer printer;
        private string fwFileName;
        private FWDownload_CT parent;
        private Main parentMain;
        private int index;

        /// <summary>
        /// Sum of all per-printer percentages; callers divide it by the count to get the overall
        /// bar.
        /// </summary>
        private static int overallcurrent
        {
            get
            {
                int sum = 0;
                foreach (int i in overallcurrents)
                {
                    sum += i;
                }
                return sum;
            }
        }

        /// <summary>
        /// Threads currently in DownloadThread. Each thread increments it on entry and decrements
        /// it once on the way out.
        /// </summary>
        private static int RunningThreadCount = 0;

        private static object lockkey = new object();

        private static ArrayList overallcurrents = new ArrayList();

        /// <summary>
        /// Must run before the batch starts, because it creates one zero slot per printer so that
        /// each index can be written.
        /// </summary>
        public static void ResetTreadParam (int total)
        {
            overallcurrents.Clear();

            for (int i = 0; i < total; i++)
            {
                overallcurrents.Add(0);
            }

            RunningThreadCount = 0;
        }

        public ThreadedSerialDownloaderCL(Main pMain, FWDownload_CT parent, int index, ObviBexer printer, String filename)
        {
            this.parentMain = pMain;
            this.printer = printer;
            this.fwFileName = filename;
            this.parent = parent;
            this.index = index;
        }

        public void DownloadThread()
        {
            lock (lockkey)
            {
                // Only the thread that finds the counter at zero disables start and shows the
                // overall bar. Checking parent.Created skips UI calls once the dialog is gone.
                if (RunningThreadCount == 0 && parent.Created)
                {
                    parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[] { false });
                    parent.BeginInvoke(parent.fShowStatusProgressBar, new object[] { true });
                }
                ++RunningThreadCount;
            }

            String title = LanguageStrings.FWDownload_LM_StartFWDwnfor + " " + printer.PsName;
            
            //Write status of starting in status window
            if (parent.Created)
            {
                parent.BeginInvoke(parent.fSetStatusText, new object[] { title });
            }

            //Write error message if needed.
            String error = LanguageStrings.FWDownload_LM_OperationSuccess;

            Color color = Color.Green;

            SerialComm comm = null;

            FileStream fs = null;

            try
            {
                //first command to the printer through Serial Port
                string[] inParam = CommonUtilities.sendSerialSBPLCommand(this.printer, SendFirmwareFile.COMMAND_START, true);

                // Set when the printer gave no reply, or gave a reply without the download-mode
                // marker.
                bool inDlmodeflag = false;
                //It seems that the printer is not in downloading mode
                if (inParam == null || inParam.Length < 1)
                {
                    inDlmodeflag = true;

                }
                else
                {
                    int counting = CommonUtilities.getSTX(inParam);
                    // getSTX locates the STX entry, and the entry after it must be "31", the
                    // hex-text form of the 0x31 byte that the network worker checks.
                    if (inParam[counting + 1] != "31")
                        inDlmodeflag = true;
                }

                if (inDlmodeflag)
                {
                    error = LanguageStrings.FWDownload_LM_NotInDwnMode;

                    color = Color.Red;
                }
                else
                {
                    // Pauses for CTDownloadDelays[1], 3000 ms, after the start reply and before
                    // opening the data port.
                    Thread.Sleep(ThreadedNetDownloader.CTDownloadDelays[1]);

                    comm = new SerialComm();
                    // Opens a separate SerialComm with the printer's saved settings. Its
                    // DataReceived handler fills DataBuffer, which the ACK wait below polls.
                    comm.init(this.printer.SerialCommSetting);

                    fs = File.OpenRead(fwFileName);
                    BinaryReader br = new BinaryReader(fs);

                    // The file goes out in 256-byte blocks. A 600-byte file is sent as 256, 256
                    // and 88 bytes, and the short last block ends the loop.
                    int blocksize = 256;
                    long totalsize = fs.Length;
                    long totalRead = 0;
                    fs.Position = 0;

                    int lastpoint = -1;
                    
                    byte[] data;

                    do
                    {
                        data = br.ReadBytes(blocksize);

                        if (data.Length > 0)
                        {
                            comm.write(data);
                        }

                        totalRead += blocksize;

                        int point = (int)((totalRead) * 100 / totalsize);

                        // The row bar is posted only when the whole percentage changes, but the
                        // overall bar is recomputed for every block.
                        if (lastpoint != point)
                        {
                            if (parent.Created)
                                parent.BeginInvoke(parent.fSetProgressBar, new object[] { index, point });

                            lastpoint = point;
                        }

                        lock (lockkey)
                        {
                            overallcurrents[index] = point;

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

                    } while (data.Length != 0 && data.Length >= blocksize);

                    //Set the CheckFWVersion flag for checking FW Version after Restart
                    printer.CheckFWVersion = true;

                    //wait for the printer's ACK
                    string[] payloads = null;

                    // Polls up to 7 times at 9-second intervals, about 63 seconds in all, and
                    // stops as soon as the first received entry is "06".
                    for (int i = 0; i < 7; i++)
                    {
                        Thread.Sleep(9000);

                        payloads = comm.DataBuffer;
                        if (payloads != null && payloads[0] == "06")
                        {
                            break;
                        }
                    }

                    // No ACK is reported as a magenta warning. comm stays set, so the finally
                    // block closes the port.
                    if (payloads == null || payloads[0] != "06")
                    {

                        error = LanguageStrings.FWDownload_LM_WarnNoAck;

                        color = Color.Magenta;

                        title = this.printer.PsName + " " + LanguageStrings.FWDownload_LM_PrnNoReply;

                        if (parent.Created)
                            parent.BeginInvoke(parent.fSetStatusText, new object[] { title });
                    }
                    else
                    {
                        // Closing and nulling comm before RS1 is sent means the finally block has
                        // nothing left to close on this path.
                        comm.close();

                        comm = null;

                        CommonUtilities.sendSerialSBPLCommand(this.printer, SendFirmwareFile.COMMAND_RS1, false);


                        title = LanguageStrings.FWDownload_LM_FWDone + " " + printer.PsName;
                        if (parent.Created)
                        {
                            parent.BeginInvoke(parent.fSetStatusText, new object[] { title });
                            parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, Color.Green });
                        }
                    }
                }


            }
            catch (ThreadAbortException)
            {
                // An aborted thread lowers the count and returns, skipping the end-of-batch and
                // row updates; the finally block still closes the port and the file.
                lock (lockkey)
                {
                    --RunningThreadCount;
                }
                return;
            }
            catch (Exception serialException)
            {
                if (parent.Created)
                {
                    // MessageBox.Show runs on this worker thread and blocks it until the user
                    // dismisses the box.
                    MessageBox.Show(LanguageStrings.FWDownload_LM_FWDwnSerialFail + Environment.NewLine + serialException.Message);

                    title = LanguageStrings.FWDownload_LM_FwDwnFail4 + " " + printer.PsName;

                    parent.BeginInvoke(parent.fSetStatusText, new object[] { title });
                }
                
                error = LanguageStrings.AddPrinter_Exception + ": " + serialException.Message;

                color = Color.Red;
            }
            finally
            {
                // Closes whatever is still open on every path, including after an exception.
                if (comm != null)
                {
                    comm.close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }

            lock (lockkey)
            {
                // The thread that brings the counter to zero re-enables start and hides the
                // overall bar.
                --RunningThreadCount;

                if(RunningThreadCount <= 0 && parent.Created)
                {
                    parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[] { true });
                    parent.BeginInvoke(parent.fShowStatusProgressBar, new object[] { false });
                }
                
            }

            //and update the progress bar's remark and color
            if (parent.Created)
            {
                // Applies the remark and color chosen above last, after the counter update:
                // success, not in download mode, no ACK, or exception.
                parent.BeginInvoke(parent.fSetProgressRemark, new object[] { index, error });
                parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, color });
            }
        }
    
    }

    /// <summary>
    /// TCP worker: follows the same steps as the serial worker, but the start command, the file
    /// data and the ACK all travel over one socket to the printer's IP address and port.
    /// </summary>
    public class ThreadedNetDownloader
    {
        public enum DLCMDs
        {
            DL_COMMAND,
            START_COMMAND,
            FILE_SENT,
            FILE_SENDING
        };

        /// <summary>
        /// Millisecond delays read by index. [1] is the pause after a download-mode reply in both
        /// workers, and [2] is the network worker's ACK read timeout of 60 seconds.
        /// </summary>
        public static int[] CTDownloadDelays = { 10000, 3000, 60000, 200000 };

        private ObviBexer printer;
        private String fwFileName;
        private FWDownload_CT parent;
        private Main parentMain;
        private int index;

        /// <summary>
        /// Kept separate from the serial worker's counter and list, so the two classes track their
        /// batches independently.
        /// </summary>
        private static int RunningThreadCount = 0;

        private static object lockkey = new object();

        private static ArrayList overallcurrents = new ArrayList();

        private static int overallcurrent
        {
            get
            {
                int sum = 0;
                foreach( int i in overallcurrents)
                {
                    sum += i;
                }
                return sum;
            }
        }

        /// <summary>
        /// Must run with the printer count before the threads start, so that every index has a zero
        /// slot.
        /// </summary>
        public static void ResetThreadParam(int total)
        {
            overallcurrents.Clear();

            for (int i = 0; i < total; i++)
            {
                overallcurrents.Add(0);
            }

            RunningThreadCount = 0;
        }

        public ThreadedNetDownloader(Main pMain, FWDownload_CT parent, int index, ObviBexer printer, String filename)
        {
            this.parentMain = pMain;
            this.printer = printer;
            this.fwFileName = filename;
            this.parent = parent;
            this.index = index;
        }

        public void DownloadThread()
        {

            lock (lockkey)
            {
                // Only a thread that finds the counter at zero disables the start button.
                if (RunningThreadCount == 0)
                {
                    parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[] { false });
                }
                ++RunningThreadCount;
            }


            String title = LanguageStrings.FWDownload_LM_StartFWDwnfor  + " " + printer.PsName;

            //Write status of starting in status window
            if (parent.Created)
                parent.BeginInvoke(parent.fSetStatusText, new object[] { title });

            //Write error message if needed.
            String error = LanguageStrings.FWDownload_LM_OperationSuccess;

            Color color = Color.Green;

            TcpClient nwsocket = null;

            FileStream fs = null;

            try
            {
                System.Net.NetworkInformation.Ping myPing = new System.Net.NetworkInformation.Ping();

                // Pings with a 220 ms timeout. Only DestinationUnreachable or TimedOut stop the
                // download here; any other status goes on to connect.
                System.Net.NetworkInformation.PingReply pr = myPing.Send(printer.IpAddr,220);

                if ( pr.Status == System.Net.NetworkInformation.IPStatus.DestinationUnreachable ||
                    pr.Status == System.Net.NetworkInformation.IPStatus.TimedOut)
                {
                    error = LanguageStrings.FWDownload_LM_ErrNWUnreach;

                    color = Color.Red;
                }
                else
                {
                    nwsocket = new TcpClient();

                    // The port is stored as text; int.Parse throws on a non-numeric value, which
                    // the general catch reports in red.
                    nwsocket.Connect(printer.IpAddr, int.Parse(printer.Port));

                    Stream strm = nwsocket.GetStream();

                    // Short write timeout: a write that stalls longer throws and ends the download
                    // as an error.
                    strm.WriteTimeout = 220;

                    byte[] inBuffer;

                    //first command to the printer
                    inBuffer = Encoding.ASCII.GetBytes(SendFirmwareFile.COMMAND_START);

                    strm.Write(inBuffer, 0, inBuffer.Length);

                    // Waits up to 2500 ms for the start reply; a timeout throws and lands in the
                    // general catch.
                    strm.ReadTimeout = 2500;

                    byte[] ioBuffer = new byte[100];
                    int numberOfBytesRead = 0;

                    numberOfBytesRead = strm.Read(ioBuffer, 0, ioBuffer.Length);

                    bool inDlmodeflag = false;
                    //It seems that the printer is not in downloading mode
                    

                    if (numberOfBytesRead < 1)
                    {
                        inDlmodeflag = true;
                    }
                    else
                    {
                        int counting = 0;
                        // Scans for STX (byte 2), and the post-increment leaves counting on the
                        // byte after it. Example: a reply of 0x02 0x31 gives counting = 1 and
                        // ioBuffer[1] = 0x31, so download mode is confirmed. With no STX, counting
                        // ends equal to the byte count and the flag is set.
                        while(counting < numberOfBytesRead)
                        {
                            if (ioBuffer[counting ++] == 2)
                            {
                                break;
                            }
                            
                        }
                        
                        
                        if (counting >= numberOfBytesRead 
                            || ioBuffer[counting] != 0x31)
                        {
                            inDlmodeflag = true;
                        }
                    }

                    if (inDlmodeflag)
                    {
                        error = LanguageStrings.FWDownload_LM_NotInDwnMode;

                        color = Color.Red;
                    }
                    else
                    {
                        Thread.Sleep(CTDownloadDelays[1]);

                        // FileShare.Read lets other threads open the same firmware file while this
                        // one reads it.
                        fs = new FileStream(this.fwFileName,
                                                       FileMode.Open,
                                                       FileAccess.Read,
                                                       FileShare.Read);
                        BinaryReader br = new BinaryReader(fs);

                        // Uses 128-byte blocks. written counts the actual bytes sent, so a
                        // 300-byte file reports 42, 85 and then 100 percent.
                        int blocksize = 128;

                        int written = 0;
                        do
                        {
                            inBuffer = br.ReadBytes(blocksize);

                            if (inBuffer == null)
                            {
                                break;
                            }

                            if (inBuffer.Length > 0)
                            {
                                strm.Write(inBuffer, 0, inBuffer.Length);

                                written = written + inBuffer.Length;

                                int point = (int)((written) * 100L / br.BaseStream.Length);

                                // Unlike the serial worker, this posts the row bar after every
                                // block, even when the percentage is unchanged.
                                if (parent.Created)
                                    parent.BeginInvoke(parent.fSetProgressBar, new object[] { index, point });

                                lock (lockkey)
                                {
                                    overallcurrents[index] = point;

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
                        }
                        while (inBuffer.Length != 0 && inBuffer.Length >= blocksize);
                        

                        //Set the CheckFWVersion flag for checking FW Version after Restart
                        printer.CheckFWVersion = true;
                        // The ACK wait uses CTDownloadDelays[2], 60000 ms. One Read call is made,
                        // and only its first byte is checked against 0x06.
                        strm.ReadTimeout = ThreadedNetDownloader.CTDownloadDelays[2];

                        byte[] payload = new byte[100];
                        int len = 0;

                        len = strm.Read(payload, 0, payload.Length);

                        if (len < 1 || payload[0] != 0x06)
                        {

                            error = LanguageStrings.FWDownload_LM_WarnNoAck;

                            color = Color.Magenta;

                            title = printer.PsName + " " + LanguageStrings.FWDownload_LM_PrnNoReply;

                            if (parent.Created)
                                parent.BeginInvoke(parent.fSetStatusText, new object[] { title });
                        }
                        else
                        {
                            // The socket is closed and nulled before RS1 goes out through
                            // CommonUtilities.sendSBPL, so the finally block skips it.
                            nwsocket.Close();

                            nwsocket = null;

                            CommonUtilities.sendSBPL(this.printer, SendFirmwareFile.COMMAND_RS1, false);

                            title = LanguageStrings.FWDownload_LM_FWDone +" "+ printer.PsName;
                            if (parent.Created)
                            {
                                parent.BeginInvoke(parent.fSetStatusText, new object[] { title });
                                parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, Color.Green });
                            }

                        }
                    }
                }
                

            }
            catch (ThreadAbortException)
            {
                // An aborted thread lowers the count and returns without the end-of-batch or row
                // updates.
                lock(lockkey)
                {
                    --RunningThreadCount;
                }

                return;
            }
            catch (Exception netException)
            {
                if (parent.Created)
                {
                    MessageBox.Show(LanguageStrings.FWDownload_LM_NetFwDwnFail + Environment.NewLine + netException.Message);

                    title = LanguageStrings.FWDownload_LM_FwDwnFail4 + " " + printer.PsName;

                    parent.BeginInvoke(parent.fSetStatusText, new object[] { title });
                }

                error = LanguageStrings.AddPrinter_Exception + ": " + netException.Message;

                color = Color.Red;
            }
            finally
            {
                if (nwsocket != null)
                {
                    nwsocket.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }

            lock (lockkey)
            {
                // The thread that brings the counter to zero re-enables the start button and hides
                // the overall bar.
                --RunningThreadCount;

                if(RunningThreadCount <= 0 && parent.Created)
                {
                    
                    parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[] { true });
                    parent.BeginInvoke(parent.fShowStatusProgressBar, new object[] { false });
                }
            }

            //and update the progress bar's remark and color
            if (parent.Created)
            {
                // Applies the final remark and color to this printer's row.
                parent.BeginInvoke(parent.fSetProgressRemark, new object[] { index, error });
                parent.BeginInvoke(parent.fSetProgressColor, new object[] { index, color });
            }
        }
    }
}
