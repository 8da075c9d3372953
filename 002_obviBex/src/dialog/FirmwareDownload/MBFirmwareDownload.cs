/*
 * Lets the user pick a folder and one or more of its files, then writes them to the printer's
 * serial port on a background thread through SendFileHelper_COM. The worker never touches controls
 * directly: it posts status, progress and the final result back to the UI thread with BeginInvoke.
 * The downloadThread field marks a running transfer from Start until Finished clears it, and
 * FormClosing checks it to decide whether to ask before aborting. While the worker runs, the
 * download and browse buttons stay disabled, so only one transfer can be under way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using log4net;

using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex.dialog.FirmwareDownload
{
    /// <summary>
    /// Firmware download for the MB printers, which take it over serial only. The user follows the
    /// steps shown to put the printer in download mode, picks the firmware directory and a file,
    /// and the file is written as it is to the printer's COM port (no command before it).
    /// </summary>
    public class MBFirmwareDownload : Form
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Signatures the worker thread hands to BeginInvoke, so that label and progress bar
        /// updates run on the UI thread that owns the controls.
        /// </summary>
        private delegate void DelegateProgress(long sent, long total);
        private delegate void DelegateFinished(string error);
        private delegate void DelegateString(string text);

        private ObviBexer printer;
        private Main parent;
        /// <summary>
        /// Non-null from the start of a transfer until Finished runs; on the abort path Finished is
        /// never posted, so it stays set while the form closes.
        /// </summary>
        private Thread downloadThread;
        /// <summary>
        /// Stays empty until a browse succeeds; the selected list names are combined with it to
        /// form full paths.
        /// </summary>
        private string fwFolder = "";

        public MBFirmwareDownload(ObviBexer printer, Main parent)
        {
            this.printer = printer;
            this.parent = parent;
            InitializeComponent();

            if (CommonUtilities.RalmeVexVersion)
                this.Icon = obviBex.Properties.Resources.okiIcon;
            else
                this.Icon = obviBex.Properties.Resources.icon1;

            txtPrinter.Text = printer.PsName;
            txtPort.Text = printer.SerialCommSetting.PortName;
            // Called after InitializeComponent because it sets the captions of controls that exist
            // only once that has run.
            ChangeUILangauge();
        }

        private void ChangeUILangauge()
        {
            string nl = Environment.NewLine;
            this.Text = LanguageStrings.MBFirmwareDownload_MBFirmwareDownload;
            // The steps are joined into a single multiline read-only text box, one step per line.
            txtSteps.Text = LanguageStrings.MBFirmwareDownload_Step1 + nl
                + LanguageStrings.MBFirmwareDownload_Step12 + nl
                + LanguageStrings.MBFirmwareDownload_Step13 + nl
                + LanguageStrings.MBFirmwareDownload_Step2 + nl
                + LanguageStrings.MBFirmwareDownload_Step3 + nl
                + LanguageStrings.MBFirmwareDownload_Step4 + nl
                + LanguageStrings.MBFirmwareDownload_Step5 + nl
                + LanguageStrings.MBFirmwareDownload_Step61 + nl
                + LanguageStrings.MBFirmwareDownload_Step62 + nl
                + LanguageStrings.MBFirmwareDownload_Step7;
            lblPrinter.Text = LanguageStrings.Main_PrinterName;
            lblPort.Text = LanguageStrings.MBFirmwareDownload_SerialPort;
            lblFolder.Text = LanguageStrings.MBFirmwareDownload_FirmwareDirectory;
            lblFiles.Text = LanguageStrings.MBFirmwareDownload_Files;
            btnBrowse.Text = LanguageStrings.FWDownload_LM_Browse;
            btnDownload.Text = LanguageStrings.FWDownloadBase_StartDwn;
            btnClose.Text = LanguageStrings.Main_exitToolStripMenuItem1;
            // Both status labels start empty and are filled only by the worker's callbacks.
            lblStatus.Text = "";
            lblFile.Text = "";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.Description = LanguageStrings.MBFirmwareDownload_FirmwareDirectory;
            // The folder is taken only on OK and only if it still exists; otherwise the previous
            // folder and file list are kept.
            if (DialogResult.OK == folderDialog.ShowDialog() && Directory.Exists(folderDialog.SelectedPath))
            {
                fwFolder = folderDialog.SelectedPath;
                txtFolder.Text = fwFolder;
                // The old folder's names are cleared so they are not combined with the new folder;
                // only the file names of the folder itself are listed, without its subfolders.
                lstFiles.Items.Clear();
                foreach (string f in Directory.GetFiles(fwFolder))
                    lstFiles.Items.Add(Path.GetFileName(f));
            }
            folderDialog.Dispose();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // With nothing selected, no thread is started.
            if (lstFiles.SelectedItems.Count == 0)
            {
                MessageBox.Show(LanguageStrings.MBFirmwareDownload_NoFWFileSelected, LanguageStrings.Main_Information,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            List<string> files = new List<string>();
            // Builds full paths in the order SelectedItems returns them, which is the order
            // SendFiles writes them in.
            foreach (object item in lstFiles.SelectedItems)
                files.Add(Path.Combine(fwFolder, item.ToString()));
            // The confirmation lists every full path; any answer other than Yes leaves the form
            // unchanged.
            if (DialogResult.Yes != MessageBox.Show(LanguageStrings.MBFirmwareDownload_FWDwnSelFileQ + Environment.NewLine + string.Join(Environment.NewLine, files.ToArray()),
                                        LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            // Re-enabled only in Finished, so a second transfer cannot start and the folder cannot
            // change mid-download.
            btnDownload.Enabled = false;
            btnBrowse.Enabled = false;
            progressBar.Value = 0;
            // The anonymous method captures the local list, so later changes to the list box do
            // not affect the running transfer.
            downloadThread = new Thread(delegate() { SendFiles(files); });
            // A background thread does not keep the process alive if the application exits during
            // a transfer.
            downloadThread.IsBackground = true;
            downloadThread.Start();
        }

        /// <summary>
        /// Writes the files, in list order, to the printer's serial port in chunks, with status
        /// polling of the printer paused meanwhile.
        /// </summary>
        private void SendFiles(List<string> files)
        {
            // A null error means success; aborted suppresses the Finished callback, because only a
            // closing form aborts the thread.
            string error = null;
            bool aborted = false;
            SendFileHelper_COM sender = new SendFileHelper_COM(printer);
            // Called before the try block; the finally block calls it again with true, whether the
            // transfer ends normally, fails or is aborted.
            printer.FirmwareDownload(false, parent);
            try
            {
                foreach (string file in files)
                {
                    // BeginInvoke returns at once, so the serial writes are not held up waiting
                    // for the UI.
                    BeginInvoke(new DelegateString(ShowStatus), new object[] { LanguageStrings.MBFirmwareDownload_NowDownloading + " " + Path.GetFileName(file) });
                    sender.OpenFileNConnection(file);
                    // RunSendFile returns the length of the chunk it wrote and 0 once the file is
                    // exhausted, so one progress update is posted per chunk.
                    while (sender.RunSendFile() > 0)
                        BeginInvoke(new DelegateProgress(ShowProgress), new object[] { sender.TotalBytesSent, sender.FileSize });
                    // Closes the port and file before the next file opens a fresh connection.
                    sender.Close();
                }
            }
            catch (ThreadAbortException)
            {
                // Only the closing form aborts the thread; nothing is reported back to it.
                Thread.ResetAbort();
                aborted = true;
            }
            catch (Exception ex)
            {
                log.Error("MB firmware download failed: " + ex);
                // The loop stops at the first failure, so only that exception's message reaches
                // Finished.
                error = ex.Message;
            }
            finally
            {
                // Releases the port and file if an exception left them open.
                sender.Close();
                printer.FirmwareDownload(true, parent);
            }
            if (!aborted)
                BeginInvoke(new DelegateFinished(Finished), new object[] { error });
        }

        private void ShowStatus(string text)
        {
            lblFile.Text = text;
        }

        private void ShowProgress(long sent, long total)
        {
            // Percent of the current file: 51200 of 204800 bytes gives 25; a total of 0 gives 0
            // instead of dividing by zero. The long arithmetic keeps sent * 100 from overflowing
            // on large files.
            progressBar.Value = total > 0 ? (int)(sent * 100 / total) : 0;
            lblStatus.Text = string.Format("{0} {1} / {2}", LanguageStrings.MBFirmwareDownload_BytesDwn, sent, total);
        }

        private void Finished(string error)
        {
            // Clears the running marker, so closing the form no longer asks for confirmation.
            downloadThread = null;
            btnDownload.Enabled = true;
            btnBrowse.Enabled = true;
            if (error == null)
            {
                lblStatus.Text = LanguageStrings.MBFirmwareDownload_DwnComplete;
                MessageBox.Show(LanguageStrings.MBFirmwareDownload_DwnComplete + Environment.NewLine + LanguageStrings.MBFirmwareDownload_PostInstall,
                    LanguageStrings.MBFirmwareDownload_MBFirmwareDownload, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                lblStatus.Text = error;
                MessageBox.Show(LanguageStrings.FWDownload_LM_FWDwnSerialFail + Environment.NewLine + error,
                    LanguageStrings.MBFirmwareDownload_MBFirmwareDownload, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// While a transfer runs, OK aborts the worker and Cancel keeps the form open; with no
        /// transfer running, the form closes without asking.
        /// </summary>
        private void MBFirmwareDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (downloadThread != null)
            {
                if (DialogResult.OK == MessageBox.Show(LanguageStrings.FWDownload_LM_StillDownloading + LanguageStrings.FWDownload_LM_ConfirmAbort,
                                            LanguageStrings.FWDownload_LM_AbortFWDwn, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    downloadThread.Abort();
                    // Waits at most 2 seconds, giving the worker's finally block time to close the
                    // port and restore the printer's state.
                    downloadThread.Join(2000);
                }
                else
                    e.Cancel = true;
            }
        }

        private TextBox txtSteps;
        private Label lblPrinter;
        private TextBox txtPrinter;
        private Label lblPort;
        private TextBox txtPort;
        private Label lblFolder;
        private TextBox txtFolder;
        private Button btnBrowse;
        private Label lblFiles;
        private ListBox lstFiles;
        private ProgressBar progressBar;
        private Label lblStatus;
        private Label lblFile;
        private Button btnDownload;
        private Button btnClose;

        private void InitializeComponent()
        {
            this.txtSteps = new TextBox();
            this.lblPrinter = new Label();
            this.txtPrinter = new TextBox();
            this.lblPort = new Label();
            this.txtPort = new TextBox();
            this.lblFolder = new Label();
            this.txtFolder = new TextBox();
            this.btnBrowse = new Button();
            this.lblFiles = new Label();
            this.lstFiles = new ListBox();
            this.progressBar = new ProgressBar();
            this.lblStatus = new Label();
            this.lblFile = new Label();
            this.btnDownload = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.txtSteps.BackColor = Color.White;
            this.txtSteps.Location = new Point(12, 12);
            this.txtSteps.Multiline = true;
            this.txtSteps.ReadOnly = true;
            this.txtSteps.ScrollBars = ScrollBars.Vertical;
            this.txtSteps.TabStop = false;
            this.txtSteps.Size = new Size(456, 150);
            this.lblPrinter.Location = new Point(12, 174);
            this.lblPrinter.Size = new Size(130, 18);
            this.txtPrinter.Location = new Point(148, 171);
            this.txtPrinter.ReadOnly = true;
            this.txtPrinter.Size = new Size(200, 20);
            this.lblPort.Location = new Point(12, 200);
            this.lblPort.Size = new Size(130, 18);
            this.txtPort.Location = new Point(148, 197);
            this.txtPort.ReadOnly = true;
            this.txtPort.Size = new Size(200, 20);
            this.lblFolder.Location = new Point(12, 226);
            this.lblFolder.Size = new Size(130, 18);
            this.txtFolder.Location = new Point(148, 223);
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new Size(239, 20);
            this.btnBrowse.Location = new Point(393, 221);
            this.btnBrowse.Size = new Size(75, 23);
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.lblFiles.Location = new Point(12, 252);
            this.lblFiles.Size = new Size(130, 18);
            this.lstFiles.Location = new Point(148, 249);
            this.lstFiles.SelectionMode = SelectionMode.MultiExtended;
            this.lstFiles.Size = new Size(320, 82);
            this.lblFile.Location = new Point(12, 334);
            this.lblFile.Size = new Size(456, 16);
            this.progressBar.Location = new Point(12, 352);
            this.progressBar.Size = new Size(456, 18);
            this.lblStatus.Location = new Point(12, 372);
            this.lblStatus.Size = new Size(456, 18);
            this.btnDownload.Location = new Point(292, 394);
            this.btnDownload.Size = new Size(85, 23);
            this.btnDownload.Click += new EventHandler(this.btnDownload_Click);
            this.btnClose.Location = new Point(383, 394);
            this.btnClose.Size = new Size(85, 23);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.BackColor = Color.White;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(480, 428);
            this.Controls.Add(this.txtSteps);
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.txtPrinter);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblFiles);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MBFirmwareDownload";
            this.FormClosing += new FormClosingEventHandler(this.MBFirmwareDownload_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
