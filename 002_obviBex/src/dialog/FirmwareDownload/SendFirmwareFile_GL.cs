/*
 * Runs one firmware upload to one printer on a worker thread and reports per-printer and overall
 * progress to the FWDownload_GL dialog through BeginInvoke. All instances share static state
 * guarded by lockkey: one percentage slot per printer, a count of running threads and a count of
 * printers not yet successful. ResetThreadParam must be called with the printer count before any
 * thread starts. The first thread in disables the start button and shows the overall bar, stopping
 * the spooler for parallel printers. The last thread out re-enables the UI, reports the combined
 * result and restarts the spooler if it was stopped.
 */
using System;
using System.Collections;
using System.Drawing;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;
using obviBex.dialog;
using obviBex.dialog.FirmwareDownload;

namespace obviBex.dialog.FirmwareDownload
{
	public class SendFirmwareFile_GL : ThreadHelperBase
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public static string COMMAND_DL = (char)27 + "A" + (char)27 + "DL" + (char)27 + "Z";
		public static string COMMAND_RS1 =  (char)27 + "A" + (char)27 + "RS1" + (char)27 + "Z";
		public static string COMMAND_START = (char)4 + "1";
		public static string COMMAND_FD7 = (char)4 + "7";

		public static int max_concurrent_download = 25;
		
		private ObviBexer printer;
		private string FWFile;

		private FWDownload_GL parent;
		private Main parentMain;
		private int index;

		/// <summary>
		/// Sums the per-printer percentages; OnThreadRun reads it only under lockkey, right after
		/// writing its own slot.
		/// </summary>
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

		public SendFirmwareFile_GL(ObviBexer printer, int index, string file, FWDownload_GL parent, Main pMain)
		{
			this.printer = printer;
			this.FWFile = file;
			this.parent = parent;
			this.parentMain = pMain;
			this.index = index;
		}

		/// <summary>
		/// Counts threads inside OnThreadRun: the increment from zero triggers the UI setup, and
		/// the decrement back to zero or below triggers the wrap-up in the finally block.
		/// </summary>
		private static volatile	int RunningThreadCount = 0;
		/// <summary>
		/// Starts at the printer total and drops once per successful send, so it reaches zero only
		/// when every printer succeeded.
		/// </summary>
		private static volatile int SuccessCount = 0;
		private static object lockkey = new object();

		/// <summary>
		/// Holds one boxed int percentage per printer, addressed by the constructor's index. An
		/// index at or past the count given to ResetThreadParam throws on assignment, and the outer
		/// catch then marks that printer red.
		/// </summary>
		private static ArrayList overallcurrents = new ArrayList();

		/// <summary>
		/// Clears the slots and refills them with total zeros, so the overall average starts at 0
		/// and every index has a slot.
		/// </summary>
		public static void ResetThreadParam(int total)
		{
			overallcurrents.Clear();
			for (int i = 0; i < total; i++)
				overallcurrents.Add(0);

			RunningThreadCount = 0;
			SuccessCount = total;
		}

		public static int Max_concurrent_download
		{
			get { return max_concurrent_download; }
			set { max_concurrent_download = value; }
		}

		private void sendStatus( ObviBexer printer, string data)
		{
			log.Debug(data);
			parent.BeginInvoke(parent.fSetProgressRemark, new object[]{index, data});
		}

		public override void OnThreadRun()
		{
			try
			{
				lock (lockkey)
				{
					if (RunningThreadCount == 0)
					{
						parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[]{false});
						parent.BeginInvoke(parent.fShowStatusProgressBar, new object[]{true});
						parent.BeginInvoke(parent.fSetStatusProgressBar, new object[]{0});

						if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
						{
							// Flag records the result of stopping the spooler, so the last thread
							// restarts it only if it was stopped here.
							SpoolerHelper.Flag = SpoolerHelper.StopSpooler();
						}
					}

					RunningThreadCount++;
				}

				//Stop check fw version status
				printer.FirmwareDownload(false, parentMain);
				printer.CheckFWVersion = true;
			
				// Starting at -1 makes the first percentage, even 0, differ, so it is always
				// posted to the per-printer bar.
				int last_p = -1;

				if (this.ExitThreadFlag)
					throw new Exception(LanguageStrings.SendFirmwareFile_ForceExitThread);
				sendStatus(this.printer, LanguageStrings.FWDownload_CT_SendingFWFile + "...");

				SendFileHelperBase sf = null;
				// The interface string picks the transport helper; an unknown type throws before
				// any connection opens and ends in the red failure path.
				switch (printer.InterfaceType)
				{
					case "LAN INTERFACE":
						sf = new SendFileHelper_LANFTP(printer);
						break;
					case "SERIAL INTERFACE":
						sf = new SendFileHelper_COM(printer);
						break;
					case "PARALLEL INTERFACE":
						sf = new SendFileHelper_LPT(printer);
						break;
					case "USB INTERFACE":
						sf = new SendFileHelper_USB(this.printer);
						break;
					default: throw new Exception(LanguageStrings.SendFirmwareFile_UnknownPrnInf);
				}
				try
				{
					sf.OpenFileNConnection(this.FWFile);
					// Keeps sending while RunSendFile returns a positive value, and checks
					// ExitThreadFlag before each chunk so a cancel stops the loop early.
					while (!this.ExitThreadFlag && sf.RunSendFile() > 0)
					{
						// Integer percentage, e.g. 512 of 2048 bytes gives 51200 / 2048 = 25.
						int p = (int)((sf.TotalBytesSent * 100) / sf.FileSize);
						if (last_p != p)
						{
							this.parent.BeginInvoke(this.parent.fSetProgressBar, new object[]{this.index, p});

							last_p = p;
						}
						lock (lockkey)
						{
							overallcurrents[index] = p;

							int overall;
							if (overallcurrent == 0)
								overall = 0;
							else
								overall = overallcurrent / overallcurrents.Count;

							// Posts only once the dialog's handle exists, since BeginInvoke needs
							// it.
							if (parent.Created)
								parent.BeginInvoke(parent.fSetStatusProgressBar, new object[]{overall});
						}
					}
					sf.Close();

					if (this.ExitThreadFlag)
						throw new Exception(LanguageStrings.SendFirmwareFile_ForceExitThread);
					sendStatus(this.printer, LanguageStrings.FWDownload_GL_FileSentSuccess + " (" + this.FWFile + ").");
				}
				catch (Exception se)
				{
					// Closes the connection before rethrowing, so the outer catch reports the
					// failure with nothing left open.
					sf.Close();
					throw se;
				}

				sendStatus(this.printer, LanguageStrings.SendFirmwareFile_FWDwnSuccess);
				parent.BeginInvoke(parent.fSetProgressColor, new object[]{this.index, Color.Green});

				lock (lockkey)
				{
					// Only a fully sent file reaches this line; a failure leaves the count above
					// zero, and the final message becomes the done-with-error text.
					SuccessCount--;
				}

			}
			catch (Exception ex)
			{
				log.Error("Exception while sending firmware files: " + ex);
				sendStatus( this.printer, LanguageStrings.SendFirmwareFile_SendFWException + ": " + ex.Message);
				parent.BeginInvoke(parent.fSetProgressColor, new object[]{this.index, Color.Red});
			}
			finally
			{
				lock (lockkey)
				{
					RunningThreadCount--;

					//end of all
					if (RunningThreadCount <= 0)
					{
						// Only the last running thread gets here, so the button and bar change
						// once per batch.
						parent.BeginInvoke(parent.fEnableStartDownloadBtn, new object[]{true});
						parent.BeginInvoke(parent.fShowStatusProgressBar, new object[]{false});

						string endOfTask = "";
						if (SuccessCount <= 0)
						{
							endOfTask += LanguageStrings.SendFirmwareFile_FWDwnSuccess;
						}
						else
						{
							endOfTask += LanguageStrings.SendFirmwareFile_FWDwnDoneWError;
						}

						parent.BeginInvoke(parent.fOnFinishAll, new object[]{endOfTask});
						//Start printer spooler if spooler has been stopped before
						if (printer.InterfaceType.Equals("PARALLEL INTERFACE") && SpoolerHelper.Flag)
						{
							SpoolerHelper.StartSpooler();
							SpoolerHelper.Flag = false;
						}
					}

					//Restart check fw version status
					printer.FirmwareDownload(true, parentMain);
				}
			}
		}
	}
}
