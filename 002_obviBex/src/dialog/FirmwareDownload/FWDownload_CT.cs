/*
 * Lets the user pick one firmware file and sends it to every selected CT printer, one progress row
 * per printer. doDownload checks the selection and file, asks for confirmation, aborts any earlier
 * run, resets the downloader parameters for the batch size and then starts one job per printer.
 * LAN and serial jobs run on threads that the form tracks in downloadThreads under a lock, and
 * parallel and USB jobs go to ThreadPoolList. RunningCount and KillAll cover both groups, and
 * closing the form while jobs run asks before aborting them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex.dialog.FirmwareDownload
{
    /// <summary>
    /// Firmware download for the CT series: one firmware file to the selected printers. LAN and
    /// serial printers get COMMAND_DL first, then ThreadedNetDownloader / ThreadedSerialDownloaderCL
    /// (START check, file, ACK, RS1) on a thread each; parallel and USB printers get the file from
    /// SendFirmwareFile_CT on the download pool.
    /// </summary>
    public class FWDownload_CT : FWDownloadBase
    {
        /// <summary>
        /// Stays null if its creation throws in the constructor, which is why RunningCount and
        /// KillAll test it.
        /// </summary>
        private ThreadPoolThread ThreadPoolList;
        /// <summary>
        /// Threads remove themselves in their finally block while the UI thread reads or copies the
        /// list, so every access holds its lock.
        /// </summary>
        private List<Thread> downloadThreads = new List<Thread>();
        /// <summary>
        /// Empty until a file is browsed, so doDownload's File.Exists check stops a run with no
        /// file or with a file deleted since.
        /// </summary>
        private string fwFileName = "";

        public FWDownload_CT(Main parent, ObviBexer selPrinter) : base(parent, selPrinter)
        {
            InitializeComponent();
            InitProgressList();

            lbModelName.Text = ObviBexer.CTSeries;
            try
            {
                ThreadPoolList = new ThreadPoolThread(Max_concurrent_download);
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                picboxPrinter.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.CT4xxi.gif"));
            }
            catch (Exception exp)
            {
                log.Error("Failed to load image : " + exp);
            }

            this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (CT)";
            ChangeUILangauge();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "TELRIVIA CT Firmware File(*.bin;*.rpu;*.mot)|*.bin;*.rpu;*.mot|All Files(*.*)|*.*";
            fileDialog.Title = LanguageStrings.FWDownload_CT_SelFWFile2Dwn;
            // Cancelling the dialog keeps the file chosen before.
            if (DialogResult.OK == fileDialog.ShowDialog() && File.Exists(fileDialog.FileName))
            {
                fwFileName = fileDialog.FileName;
                txtFirmwarePath.Text = fwFileName;
                // Integer division rounds down, so a 1500-byte file shows "1 Kb" and any file
                // under 1024 bytes shows "0 Kb".
                lblSize.Text = string.Format("{0} Kb", new FileInfo(fwFileName).Length / 1024);
            }
            fileDialog.Dispose();
        }

        protected override void doDownload()
        {
            List<ObviBexer> printerList = GetSelectedPrinterList();
            if (printerList.Count < 1)
            {
                SetStatusText(LanguageStrings.FWDownload_LM_NoPrnSelected);
                return;
            }
            if (!File.Exists(fwFileName))
            {
                SetStatusText(LanguageStrings.FWDownload_LM_NoFWFileSelected);
                return;
            }

            // Two printers behind the same COM port cannot be written at the same time.
            if (selectedPrinter.InterfaceType.Equals("SERIAL INTERFACE"))
            {
                List<string> ports = new List<string>();
                foreach (ObviBexer p in printerList)
                {
                    // Port names are compared exactly, and the first repeat ends the run before
                    // the confirmation is shown.
                    if (ports.Contains(p.SerialCommSetting.PortName))
                    {
                        MessageBox.Show(LanguageStrings.FWDownload_CT_MultiComError, LanguageStrings.Main_Warning,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    ports.Add(p.SerialCommSetting.PortName);
                }
            }

            DialogResult result = MessageBox.Show(LanguageStrings.FWDownload_LM_ConfirmDwn, LanguageStrings.Main_Question,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (DialogResult.Yes != result)
                return;

            // Earlier jobs are stopped before their progress rows are cleared and rebuilt.
            KillAll();

            ClearListView();
            foreach (ObviBexer p in printerList)
                AddProgressBar(MassiveConfigApply.getPrinterDisplayName(p));

            // The selected printer's interface decides the path for every printer in the list, not
            // each printer's own interface.
            string iface = selectedPrinter.InterfaceType;
            // Called with the printer count before any worker for the batch is created.
            if (iface.Equals("LAN INTERFACE"))
                ThreadedNetDownloader.ResetThreadParam(printerList.Count);
            else if (iface.Equals("SERIAL INTERFACE"))
                ThreadedSerialDownloaderCL.ResetTreadParam(printerList.Count);
            else
                SendFirmwareFile_CT.ResetThreadParam(printerList.Count);

            for (int i = 0; i < printerList.Count; i++)
            {
                ObviBexer printer = printerList[i];
                // The delegate captures variables, and i is shared by all iterations, so a
                // late-starting thread could read its final value, 3 for three printers. index and
                // printer are new in each iteration.
                int index = i;
                if (iface.Equals("LAN INTERFACE"))
                {
                    ThreadedNetDownloader worker = new ThreadedNetDownloader(parent, this, index, printer, fwFileName);
                    // The worker is built on the UI thread, and its DownloadThread runs only after
                    // DownloadAfterDL has sent the DL command.
                    StartThread(delegate { DownloadAfterDL(index, printer, worker.DownloadThread); });
                }
                else if (iface.Equals("SERIAL INTERFACE"))
                {
                    ThreadedSerialDownloaderCL worker = new ThreadedSerialDownloaderCL(parent, this, index, printer, fwFileName);
                    StartThread(delegate { DownloadAfterDL(index, printer, worker.DownloadThread); });
                }
                else
                {
                    // The DL command and the status pause in DownloadAfterDL are not applied on
                    // this path.
                    ThreadPoolList.AddPoolThread(new SendFirmwareFile_CT(printer, index, fwFileName, this, parent));
                }
            }
        }

        private void StartThread(ThreadStart start)
        {
            Thread thread = new Thread(start);
            // Background threads do not keep the process alive after the application exits.
            thread.IsBackground = true;
            // The thread is listed before it starts, so its finally block always finds the entry
            // to remove. Adding it after Start could leave an entry for a thread that has already
            // ended.
            lock (downloadThreads)
            {
                downloadThreads.Add(thread);
            }
            thread.Start();
        }

        /// <summary>
        /// Puts the printer in download mode with COMMAND_DL, waits the CT delay for it, then runs
        /// the downloader. Status polling of the printer is paused meanwhile.
        /// </summary>
        private void DownloadAfterDL(int index, ObviBexer printer, ThreadStart download)
        {
            // Paired with the call in the finally block, so the pause is lifted after success,
            // failure or abort.
            printer.FirmwareDownload(false, parent);
            try
            {
                try
                {
                    CommonUtilities.GenericSendSBPL(printer, SendFirmwareFile.COMMAND_DL, false);
                    BeginInvoke(fSetProgressRemark, new object[] { index, LanguageStrings.FWDownload_CT_DLCMDSent });
                    // The wait length is the CT delay table entry for the DL command.
                    Thread.Sleep(ThreadedNetDownloader.CTDownloadDelays[(int)ThreadedNetDownloader.DLCMDs.DL_COMMAND]);
                }
                catch (ThreadAbortException)
                {
                    // Rethrown so that an abort reaches the outer handler instead of being
                    // reported as a failed send.
                    throw;
                }
                catch (Exception ex)
                {
                    log.Error("Failed to send DL command: " + ex);
                    BeginInvoke(fSetProgressRemark, new object[] { index, LanguageStrings.FWDownload_CT_DLSendFail + ": " + ex.Message });
                    BeginInvoke(fSetProgressColor, new object[] { index, Color.Red });
                    // Skips the download, but the finally block still unlists the thread and lifts
                    // the pause.
                    return;
                }
                download();
            }
            catch (ThreadAbortException)
            {
                // Cancels the automatic re-raise of the abort, so the thread ends quietly after
                // its finally block.
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                // The form may already be gone when a late update is posted.
                log.Debug("CT download thread ended: " + ex.Message);
            }
            finally
            {
                lock (downloadThreads)
                {
                    downloadThreads.Remove(Thread.CurrentThread);
                }
                printer.FirmwareDownload(true, parent);
            }
        }

        private int RunningCount()
        {
            lock (downloadThreads)
            {
                // Sum of the form's own threads and the pool's running ones. Zero means onExit
                // closes without asking.
                return downloadThreads.Count + (ThreadPoolList != null ? ThreadPoolList.RunningThreadCnt : 0);
            }
        }

        private void KillAll()
        {
            if (ThreadPoolList != null)
                ThreadPoolList.KillAllThreads();

            List<Thread> threads;
            lock (downloadThreads)
            {
                // A copy is taken because an aborted thread takes the same lock in its finally
                // block. Joining while holding it would hold up every thread for its full timeout.
                threads = new List<Thread>(downloadThreads);
            }
            foreach (Thread t in threads)
                t.Abort();
            foreach (Thread t in threads)
                t.Join(1000);
        }

        protected override void onExit(FormClosingEventArgs e)
        {
            if (RunningCount() > 0)
            {
                // OK aborts every job and lets the form close, and Cancel keeps it open.
                if (DialogResult.OK == MessageBox.Show(LanguageStrings.FWDownload_LM_StillDownloading + LanguageStrings.FWDownload_LM_ConfirmAbort,
                                LanguageStrings.FWDownload_LM_AbortFWDwn, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    KillAll();
                else
                    e.Cancel = true;
            }
        }

        private void ChangeUILangauge()
        {
            grpboxProgress.Text = LanguageStrings.FWDownload_LM_DWNProgress;
            groupBox3.Text = LanguageStrings.FWDownload_FWFileToDwn;
            label16.Text = LanguageStrings.GraphicsDownload_FileSize + " : ";
            btnBrowse.Text = LanguageStrings.FWDownload_LM_Browse;
            label3.Text = LanguageStrings.FWDownload_SelectFile;
            grpInstruction.Text = LanguageStrings.FWDownload_LM_Instructions;

            string nl = Environment.NewLine;
            textBox1.Text = LanguageStrings.FWDownload_CT_Inst1 + nl
                + LanguageStrings.FWDownload_CT_Inst2 + nl
                + " " + LanguageStrings.FWDownload_CT_Inst3 + nl
                + LanguageStrings.FWDownload_CT_Inst4 + nl
                + " " + LanguageStrings.FWDownload_CT_Inst5 + nl
                + LanguageStrings.FWDownload_CT_Inst6 + nl
                + " " + LanguageStrings.FWDownload_CT_Inst7 + nl
                + LanguageStrings.FWDownload_CT_Inst8 + nl
                + " " + LanguageStrings.FWDownload_CT_Inst9;
        }

        #region Windows Form Designer generated code
        private GroupBox groupBox3;
        private Label lblSize;
        private Label label16;
        private Button btnBrowse;
        private TextBox txtFirmwarePath;
        private Label label3;
        private GroupBox grpInstruction;
        private TextBox textBox1;
        private GroupBox grpboxProgress;

        private void InitializeComponent()
        {
            this.groupBox3 = new GroupBox();
            this.lblSize = new Label();
            this.label16 = new Label();
            this.btnBrowse = new Button();
            this.txtFirmwarePath = new TextBox();
            this.label3 = new Label();
            this.grpInstruction = new GroupBox();
            this.textBox1 = new TextBox();
            this.grpboxProgress = new GroupBox();
            this.lvExProgress = new obviBex.Utils.ListViewEmbeddedControls.ListViewEx();
            this.groupBox3.SuspendLayout();
            this.grpInstruction.SuspendLayout();
            this.grpboxProgress.SuspendLayout();
            this.SuspendLayout();
            // grpInstruction
            this.grpInstruction.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpInstruction.BackColor = Color.Transparent;
            this.grpInstruction.Controls.Add(this.textBox1);
            this.grpInstruction.Location = new Point(215, 11);
            this.grpInstruction.Size = new Size(393, 201);
            this.grpInstruction.TabStop = false;
            // textBox1
            this.textBox1.BackColor = Color.White;
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Location = new Point(6, 19);
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new Size(383, 176);
            // groupBox3
            this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox3.BackColor = Color.Transparent;
            this.groupBox3.Controls.Add(this.lblSize);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.btnBrowse);
            this.groupBox3.Controls.Add(this.txtFirmwarePath);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new Point(215, 219);
            this.groupBox3.Size = new Size(394, 80);
            this.groupBox3.TabStop = false;
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 20);
            // btnBrowse
            this.btnBrowse.Location = new Point(310, 10);
            this.btnBrowse.Size = new Size(75, 23);
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // txtFirmwarePath
            this.txtFirmwarePath.Location = new Point(9, 38);
            this.txtFirmwarePath.ReadOnly = true;
            this.txtFirmwarePath.Size = new Size(378, 20);
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new Point(12, 59);
            // lblSize
            this.lblSize.Location = new Point(69, 59);
            this.lblSize.Size = new Size(160, 18);
            // grpboxProgress
            this.grpboxProgress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpboxProgress.Controls.Add(this.lvExProgress);
            this.grpboxProgress.Location = new Point(215, 301);
            this.grpboxProgress.Size = new Size(394, 148);
            this.grpboxProgress.TabStop = false;
            // lvExProgress
            this.lvExProgress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvExProgress.Location = new Point(8, 20);
            this.lvExProgress.ShowItemToolTips = true;
            this.lvExProgress.Size = new Size(379, 123);
            this.lvExProgress.UseCompatibleStateImageBehavior = false;
            // FWDownload_CT
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(616, 506);
            this.Controls.Add(this.grpboxProgress);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grpInstruction);
            this.Name = "FWDownload_CT";
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.btnStartDownload, 0);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpInstruction.ResumeLayout(false);
            this.grpInstruction.PerformLayout();
            this.grpboxProgress.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
