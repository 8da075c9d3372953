/*
 * Lets the user choose a folder, lists its files with check boxes and, after a Yes confirmation,
 * sends the checked files on a background thread. The worker calls SendPackage once per file.
 * Progress and the final result reach the UI thread through Post. One cancel flag links the two
 * threads: closing the form sets it, the worker reads it between files, and each progress report
 * hands it to SendPackage. SetBusy locks the controls for the run and is undone in the worker's
 * last posted call.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using log4net;

using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    /// <summary>
    /// Tools > TH downloader: downloads package files (fonts, menus, macros) from a folder to a TH2
    /// series printer. Each checked file goes through AEPLib.Communication.SendPackage on the
    /// printer's connection ("tcp://ip" for LAN, the COM port otherwise), with its progress shown.
    /// </summary>
    public class THDownloader : Form
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// May be null. ChangeUILangauge and btnDownload_Click check for null before PortName,
        /// which reads it without a check, is used.
        /// </summary>
        private ObviBexer printer;
        private Main parent;
        private Thread downloadThread;
        /// <summary>
        /// Volatile because the UI thread writes it and the download thread reads it.
        /// </summary>
        private volatile bool cancel;

        public THDownloader(ObviBexer printer, Main parent)
        {
            this.printer = printer;
            this.parent = parent;
            InitializeComponent();
            ChangeUILangauge();
        }

        /// <summary>
        /// The port string SendPackage takes for this printer.
        /// </summary>
        private string PortName
        {
            get
            {
                if (printer.InterfaceType == "LAN INTERFACE")
                    return "tcp://" + printer.IpAddr;
                return printer.Port;
            }
        }

        private void ChangeUILangauge()
        {
            this.Text = LanguageStrings.MenThDownloaderDZ;
            lblConnection.Text = printer == null ? LanguageStrings.ThNoprinterSelectedDZ
                : string.Format(LanguageStrings.THTh2DownloaderDZ, PortName);
            lblSelect.Text = LanguageStrings.THselPackFileToDownlDZ.Trim();
            btnBrowse.Text = LanguageStrings.FWDownload_LM_Browse;
            // The text holds both column headers, one a line.
            string[] headers = LanguageStrings.THPackToBeDownlDZ.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // If the resource text has fewer than two lines, the missing headers stay blank
            // instead of throwing.
            colName.Text = headers.Length > 0 ? headers[0] : "";
            colSize.Text = headers.Length > 1 ? headers[1] : "";
            btnDownload.Text = LanguageStrings.FWDownloadBase_StartDwn;
            btnClose.Text = LanguageStrings.CTInterfaceConf_Close;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = LanguageStrings.THselPackFileToDownlDZ.Trim();
                // Reopens the browser at the folder chosen last time.
                if (txtPath.Text.Length > 0)
                    dialog.SelectedPath = txtPath.Text;
                // Cancelling the browser keeps the current path and list.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                txtPath.Text = dialog.SelectedPath;
                LoadFiles(dialog.SelectedPath);
            }
        }

        private void LoadFiles(string path)
        {
            lvFiles.Items.Clear();
            // Only files directly in the folder are listed; subfolders are not searched.
            foreach (string file in Directory.GetFiles(path))
            {
                FileInfo info = new FileInfo(file);
                ListViewItem item = new ListViewItem(info.Name);
                // "N0" adds group separators and no decimals, so 123456 shows as "123,456" under
                // an English culture.
                item.SubItems.Add(info.Length.ToString("N0"));
                // Full path, read back when the download starts.
                item.Tag = file;
                lvFiles.Items.Add(item);
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (printer == null)
            {
                MessageBox.Show(LanguageStrings.ThNoprinterSelectedDZ, LanguageStrings.THenerrorDZ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (lvFiles.CheckedItems.Count == 0)
            {
                MessageBox.Show(LanguageStrings.THNoPackageIsSelDZ, LanguageStrings.THenerrorDZ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show(LanguageStrings.THAreYouSureToDownDZ, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Paths are copied out on the UI thread so the worker never touches the ListView.
            string[] files = new string[lvFiles.CheckedItems.Count];
            for (int i = 0; i < files.Length; i++)
                files[i] = (string)lvFiles.CheckedItems[i].Tag;

            cancel = false;
            SetBusy(true);
            // Taken on the UI thread before the worker starts, so the worker does not read
            // printer.
            string port = PortName;
            downloadThread = new Thread(delegate () { Download(port, files); });
            // A background thread does not keep the process alive after the application exits.
            downloadThread.IsBackground = true;
            downloadThread.Start();
        }

        /// <summary>
        /// Runs on the download thread: sends the files one after the other and stops at the first
        /// error.
        /// </summary>
        private void Download(string port, string[] files)
        {
            string error = null;
            try
            {
                foreach (string file in files)
                {
                    // Checked only between files; a file already being sent is stopped through the
                    // progress callback instead.
                    if (cancel)
                        break;
                    string name = Path.GetFileName(file);
                    Post(delegate () { lblStatus.Text = name; progressBar.Value = 0; });

                    // A new Communication object is made for each file, so the progress handler is
                    // attached to each one.
                    AEPLib.Communication comm = new AEPLib.Communication();
                    comm.OnProgress += new AEPLib.Communication.ProgressDelegate(Comm_OnProgress);
                    comm.SendPackage(port, file);
                    log.Info("THDownloader: " + name + " sent to " + port);
                }
            }
            catch (Exception ex)
            {
                log.Error("THDownloader(Download): " + ex.Message);
                // The first exception ends the loop, so the remaining files are not sent.
                error = ex.Message;
            }

            // Runs after success, error or cancel alike. The success message is shown only when
            // there was no error and no cancel.
            Post(delegate ()
            {
                SetBusy(false);
                lblStatus.Text = "";
                if (error != null)
                    MessageBox.Show(this, error, LanguageStrings.THenerrorDZ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (!cancel)
                    MessageBox.Show(this, LanguageStrings.FWFilesTrCompletesDZ, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            });
        }

        /// <summary>
        /// SendPackage first reports the package size as a negative value, then the bytes sent so far.
        /// </summary>
        private void Comm_OnProgress(int value, ref bool cancelTransfer)
        {
            // Set directly on the calling thread rather than posted, so SendPackage sees the flag
            // within this same report.
            cancelTransfer = cancel;
            Post(delegate ()
            {
                if (value < 0)
                {
                    // For example, a first report of -20480 sets Maximum to 20480; a later 10240
                    // then fills half the bar.
                    progressBar.Maximum = -value;
                    progressBar.Value = 0;
                }
                else
                {
                    // The value is clamped because setting Value above Maximum throws.
                    progressBar.Value = Math.Min(value, progressBar.Maximum);
                }
            });
        }

        /// <summary>
        /// Runs work on the UI thread; once the window is closed there is nothing left to update.
        /// </summary>
        private void Post(MethodInvoker work)
        {
            try
            {
                // BeginInvoke on a form without a live handle throws InvalidOperationException.
                // The catch also covers the form being disposed between this check and the call.
                if (!IsDisposed)
                    BeginInvoke(work);
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void SetBusy(bool busy)
        {
            btnDownload.Enabled = !busy;
            btnBrowse.Enabled = !busy;
            lvFiles.Enabled = !busy;
            Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void THDownloader_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running transfer is asked to stop at its next progress report.
            cancel = true;
        }

        private Label lblConnection;
        private Label lblSelect;
        private TextBox txtPath;
        private Button btnBrowse;
        private ListView lvFiles;
        private ColumnHeader colName;
        private ColumnHeader colSize;
        private Label lblStatus;
        private ProgressBar progressBar;
        private Button btnDownload;
        private Button btnClose;

        private void InitializeComponent()
        {
            lblConnection = new Label();
            lblSelect = new Label();
            txtPath = new TextBox();
            btnBrowse = new Button();
            lvFiles = new ListView();
            colName = new ColumnHeader();
            colSize = new ColumnHeader();
            lblStatus = new Label();
            progressBar = new ProgressBar();
            btnDownload = new Button();
            btnClose = new Button();
            SuspendLayout();

            lblConnection.Location = new Point(12, 9);
            lblConnection.Size = new Size(460, 45);
            lblConnection.Name = "lblConnection";
            lblSelect.Location = new Point(12, 58);
            lblSelect.Size = new Size(460, 30);
            lblSelect.Name = "lblSelect";
            txtPath.Location = new Point(12, 92);
            txtPath.Size = new Size(379, 20);
            txtPath.ReadOnly = true;
            txtPath.Name = "txtPath";
            btnBrowse.Location = new Point(397, 90);
            btnBrowse.Size = new Size(75, 23);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Click += new EventHandler(btnBrowse_Click);

            colName.Width = 320;
            colSize.Width = 110;
            colSize.TextAlign = HorizontalAlignment.Right;
            lvFiles.Columns.AddRange(new ColumnHeader[] { colName, colSize });
            lvFiles.CheckBoxes = true;
            lvFiles.FullRowSelect = true;
            lvFiles.View = View.Details;
            lvFiles.Location = new Point(12, 120);
            lvFiles.Size = new Size(460, 180);
            lvFiles.Name = "lvFiles";

            lblStatus.Location = new Point(12, 308);
            lblStatus.Size = new Size(460, 18);
            lblStatus.Name = "lblStatus";
            progressBar.Location = new Point(12, 328);
            progressBar.Size = new Size(460, 18);
            progressBar.Name = "progressBar";

            btnDownload.Location = new Point(316, 356);
            btnDownload.Size = new Size(75, 23);
            btnDownload.Name = "btnDownload";
            btnDownload.Click += new EventHandler(btnDownload_Click);
            btnClose.Location = new Point(397, 356);
            btnClose.Size = new Size(75, 23);
            btnClose.Name = "btnClose";
            btnClose.Click += new EventHandler(btnClose_Click);

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 391);
            Controls.Add(lblConnection);
            Controls.Add(lblSelect);
            Controls.Add(txtPath);
            Controls.Add(btnBrowse);
            Controls.Add(lvFiles);
            Controls.Add(lblStatus);
            Controls.Add(progressBar);
            Controls.Add(btnDownload);
            Controls.Add(btnClose);
            CancelButton = btnClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "THDownloader";
            Icon = obviBex.Properties.Resources.icon1;
            FormClosing += new FormClosingEventHandler(THDownloader_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
