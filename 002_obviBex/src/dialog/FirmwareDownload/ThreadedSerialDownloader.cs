/*
 * Sends a firmware file to one printer over its serial port in 256-byte chunks on a worker thread,
 * and reports progress to the FWDownload_GL dialog through its delegates with BeginInvoke. Several
 * instances run at once and share static state guarded by lockkey: a count of running downloads
 * and one progress slot per index. ResetTreadParam must be called with the number of downloaders
 * before their threads start, so that each index has a slot. The printer's own thread is stopped
 * for the download and started again on every exit path. The last download to finish re-enables
 * the start button and hides the overall progress bar.
 */
using System; 
using System.Windows.Forms; 
using System.Net.Sockets; 
using System.IO; 
using System.Collections; 
using System.Threading; 

using obviBex.Utils; 
using obviBex.Utils.MyClassExtensions;
using obviBex.dialog.FirmwareDownload;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog.FirmwareDownload
{
        public class ThreadedSerialDownloader
        {
            /// <summary>
            /// Raised when a download starts and lowered when it ends; when it reaches zero the
            /// dialog controls are restored.
            /// </summary>
            private static int RunningThreadCount = 0;
            private static Object lockkey = new Object();
            /// <summary>
            /// One boxed int percent per downloader, set at position index; the overall bar shows
            /// their average.
            /// </summary>
            private static ArrayList overallcurrents = new ArrayList();
            private ObviBexer printer;
            private String fwFileName;
            private FWDownload_GL parent;
            private Main parentMain;
            private int index;

            /// <summary>
            /// Adds up all slots; it is read only inside lock(lockkey).
            /// </summary>
            private static int overallcurrent
            {
                get
                {
                    int total = 0;
                    foreach (int current in overallcurrents)
                    {
                        total += current;
                    }

                    return total;
                }
            }

            /// <summary>
            /// Takes no lock, so it must run before any DownloadThread starts.
            /// </summary>
            public static void ResetTreadParam(int total)
            {
                overallcurrents.Clear();

                for (int i = 0; i < total; i++)
                {
                    overallcurrents.Add(0);
                }

                RunningThreadCount = 0;
            }

            public ThreadedSerialDownloader(Main pMain , FWDownload_GL parent, int index, ObviBexer printer , String filename)
            {
                this.parentMain = pMain;
                this.printer = printer;
                this.fwFileName = filename;
                this.parent = parent;
                this.index = index;
            }

            public void DownloadThread()
            {
                // Stops the printer's thread so it cannot use the port during the download;
                // startThread is called again at the end.
                printer.stopThread();
                printer.CheckFWVersion = true;

            lock(lockkey)
            {
                RunningThreadCount++;
            }

                parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[] { false });

                if (parent.Created)
                    parent.BeginInvoke(parent.fShowStatusProgressBar, new object[] { true });
            
                String statusStr = LanguageStrings.FWDownload_LM_StartFWDwnfor+ " " + printer.PsName;
                parent.BeginInvoke(parent.fSetStatusText, new object[] { statusStr });

            SerialComm port = new SerialComm();
            try
            {
                port.init(printer.SerialCommSetting);
                FileStream reader = System.IO.File.OpenRead(this.fwFileName);
                BinaryReader fwUS_br = new BinaryReader(reader);

                int DataLen = 256;
                long dataSize = reader.Length;
                int totalread = 0;

                reader.Position = 0;

                int precent = -1;

                byte[] data;
                do
                {
                    data = fwUS_br.ReadBytes(DataLen);
                    if (data.Length > 0)
                    {
                        port.write(data);
                    }

                    totalread += DataLen;

                    int newpercent = (int)((long)totalread * 100 / dataSize);

                    // Sends an update to the per-device bar only when the whole percent changes,
                    // which limits the number of BeginInvoke calls.
                    if (precent != newpercent)
                    {
                        if (parent.Created)
                            parent.BeginInvoke(parent.fSetProgressBar, new object[] { index, newpercent });

                        precent = newpercent;
                    }
  
                lock (lockkey)
                {
                    overallcurrents[index] = newpercent;

                    int percent;

                            // Averages all slots with integer division. For example, three
                            // downloaders at 30, 60 and 0 give 90 / 3 = 30.
                            if (overallcurrent == 0)
                            {
                                percent = 0;
                            }
                            else
                            {
                                percent = overallcurrent / overallcurrents.Count;
                            }

                    if (parent.Created)
                    parent.BeginInvoke(parent.fSetStatusProgressBar, new object[] { (int)percent });
                }

                 } while (data.Length != 0 && data.Length >= DataLen);
                // A read shorter than 256 bytes marks the end of the file and ends the loop.
                reader.Close();

                statusStr = LanguageStrings.FWDownload_LM_FWDone + " " + printer.PsName;
                if (parent.Created)
                    parent.BeginInvoke(parent.fSetStatusText, new object[] { statusStr });
            }
            catch (ThreadAbortException)
            {
                // An aborted download lowers the counter, restarts the printer thread, closes the
                // port and returns early. It skips the block below that restores the dialog.
                lock (lockkey)
                {
                    RunningThreadCount--;
                }

                printer.startThread(parentMain);
                port.close();
                return;
            }
            catch (Exception e)
            {
                // Other failures are shown only while the dialog exists. The code then falls
                // through to the normal cleanup below.
                if (parent.Created)
                {
                    MessageBox.Show(LanguageStrings.FWDownload_LM_NetFwDwnFail + Environment.NewLine + e.Message);

                    statusStr = LanguageStrings.FWDownload_LM_FwDwnFail4 + " " + printer.PsName;
                    parent.BeginInvoke(parent.fSetStatusText, new object[] { statusStr });
                }
            }

            
            port.close();

	    lock (lockkey)
	    {
	        RunningThreadCount--;

                // Only the download that brings the counter to zero restores the button and hides
                // the overall progress bar.
                if (RunningThreadCount <= 0 && parent.Created)
                {
                    parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[] { true });
                    parent.BeginInvoke(parent.fShowStatusProgressBar, new object[] { false });
                }
	    }


            printer.startThread(parentMain);
            }
        }
}
