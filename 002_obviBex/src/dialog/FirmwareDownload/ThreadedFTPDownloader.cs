/*
 * Uploads a firmware file to one networked printer over FTP on a worker thread, reporting
 * per-printer and averaged overall progress to the FWDownload_GL dialog. Static state shared by
 * all instances and guarded by lockkey holds one percentage slot per index and a count of running
 * downloads. ResetTreadParam must size the slots before threads start. DownloadThread stops the
 * printer's own thread first and calls startThread again both after an abort and at the normal
 * end. Upload errors are shown in a message box and status text rather than rethrown.
 */
using System;
using System.Collections;
using System.Threading;
using FTPLib;
using obviBex;
using obviBex.dialog;
using obviBex.dialog.FirmwareDownload;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;
using System.Windows.Forms;

namespace obviBex.dialog.FirmwareDownload
{
	public class ThreadedFTPDownloader
	{
		private ObviBexer printer;
		private string fwFileName;
		private string fwRemoteFileName;

		private FWDownload_GL parent;
		private Main parentMain;
		private int index;

		private static int overallcurrent
		{
			get
			{
				int overallcurrent = 0;
				foreach (int num in overallcurrents)
				{
					overallcurrent += num;
				}
				return overallcurrent;
			}
		}

		/// <summary>
		/// Not volatile, but every read and write happens under lockkey.
		/// </summary>
		private static int RunningThreadCount = 0;
		private static object lockkey = new object();

		private static ArrayList overallcurrents = new ArrayList();

		public static void ResetTreadParam(int total)
		{
			overallcurrents.Clear();
			for (int i = 0; i < total; i++)
				overallcurrents.Add(0);

			RunningThreadCount = 0;
		}

		public ThreadedFTPDownloader(Main pMain, FWDownload_GL parent, int index, ObviBexer printer, string filename, string remotefilename)
		{
			this.parentMain = pMain;
			this.printer = printer;
			this.fwFileName = filename;
			this.fwRemoteFileName = remotefilename;
			this.parent = parent;
			this.index = index;
		}

		public void DownloadThread()
		{
			// Halts the printer's own thread for the upload; each return path below restarts it
			// with startThread.
			printer.stopThread();
			printer.CheckFWVersion = true;
			//Enable Check fw version status
			//Disable Start Download button
			lock (lockkey)
			{
				RunningThreadCount++;
			}

			parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[]{false});

			//Show info in frmPrinter status


			string sValue = LanguageStrings.FWDownload_LM_StartFWDwnfor + " " + printer.PsName;

			parent.BeginInvoke(parent.fSetStatusText, new object[]{sValue});


			try 
			{		        
				FTP FTPFirmware = new FTP(printer.IpAddr, "root", "");

				// Uses active FTP mode, in which the server opens the data connection back to this
				// machine.
				FTPFirmware.PassiveMode = false;
				// Enters dest and then d1prn, so OpenUpload writes the remote file relative to
				// that directory.
				FTPFirmware.ChangeDir("dest");
				FTPFirmware.ChangeDir("d1prn");
				FTPFirmware.OpenUpload(fwFileName, fwRemoteFileName);

				if (parent.Created)
					parent.BeginInvoke(parent.fShowStatusProgressBar, new object[]{true});

				// Starting at -1 makes the first percentage always post to the per-printer bar.
				int lastProgress = -1;
				// Loops while DoUpload returns a positive value; e.g. 3072 of 4096 bytes gives
				// 307200 / 4096 = 75.
				while(FTPFirmware.DoUpload() > 0)
				{
					int pct = (int)((FTPFirmware.BytesTotal * 100) / FTPFirmware.FileSize);
					if(lastProgress != pct)
					{
						if (parent.Created)
						{
							parent.BeginInvoke(parent.fSetProgressBar, new object[]{index, pct});
						}
						lastProgress = pct;
					}
					lock (lockkey)
					{
						overallcurrents[index] = pct;

						int overall;
						if (overallcurrent == 0)
							overall = 0;
						else
							overall = overallcurrent / overallcurrents.Count;

						if (parent.Created)
							parent.BeginInvoke(parent.fSetStatusProgressBar, new object[]{overall});
					}
				}

				//Finish, update info in frmPrinter status
				sValue = LanguageStrings.FWDownload_LM_FWDone + " " + printer.PsName;
				if (parent.Created)
					parent.BeginInvoke(parent.fSetStatusText, new object[]{sValue});

			}
			catch(ThreadAbortException)
			{
				// On abort it decrements and restarts the printer thread, then returns before the
				// end-of-all check below, so the start button and overall bar are left as they
				// are.
				lock (lockkey)
				{
					RunningThreadCount--;
				}

				//Enable check fw version status
				printer.startThread(parentMain);
				return;
			}
			catch (Exception e)
			{
				// Shows the message and status only while the dialog exists; otherwise the error
				// is dropped and cleanup continues below.
				if (parent.Created)
				{
					MessageBox.Show(LanguageStrings.FWDownload_LM_NetFwDwnFail + Environment.NewLine + e.Message);

					sValue = LanguageStrings.FWDownload_LM_FwDwnFail4 + " " + printer.PsName;
					parent.BeginInvoke(parent.fSetStatusText, new object[]{sValue});
				}
			}
			lock (lockkey)
			{
				RunningThreadCount--;

				// Only the last finishing download restores the button and hides the overall bar,
				// and only if the dialog still exists.
				if (RunningThreadCount <= 0 && parent.Created)
				{
					parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[]{true});
					parent.BeginInvoke(parent.fShowStatusProgressBar, new object[]{false});
				}
			}

			//Enable Check fw version status
			printer.startThread(parentMain);
		}
	}
}
