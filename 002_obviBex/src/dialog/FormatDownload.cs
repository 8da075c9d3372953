/*
 * Lets the user start a designer program, pick a format file and download it to the printer on a
 * background thread while the dialog stays responsive. The download click checks the file, then
 * disables the download group and the Close button. It then runs FormatDownloadCmd on a worker
 * thread. Status text reaches the list box on the UI thread through
 * m_DelegateFormatDownloadStatus. When the worker ends, it re-enables the controls with
 * BeginInvoke. The dialog refuses to close while that worker is alive.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex.dialog
{
    /// <summary>
    /// Format download for the keypad printers (DR308e, TG3, CG2, CG4, CZ4). The user picks a
    /// format file made with a designer application (which can be started from here) and
    /// downloads it with FormatDownloadCmd, optionally clearing the stored formats first. The
    /// command reports each step through m_DelegateFormatDownloadStatus.
    /// </summary>
    public class FormatDownload : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Bound to DownloadStatus in the constructor; the worker's error path calls it through
        /// Invoke, so the list box is changed only on the UI thread.
        /// </summary>
        public DelegateFormatDownloadStatus m_DelegateFormatDownloadStatus;

        private ObviBexer printer;
        /// <summary>
        /// The last download worker; FormClosing checks it to keep the dialog open while a download
        /// runs.
        /// </summary>
        private Thread myThread;
        /// <summary>
        /// Maps the name shown in cbApplication to the program path that is handed to
        /// Process.Start.
        /// </summary>
        private Dictionary<string, string> applications = new Dictionary<string, string>();

        private GroupBox grpDesign;
        private Label lblKeypadMessage;
        private Label lblDesigner;
        private ComboBox cbApplication;
        private Button btnStartApp;
        private GroupBox grpDownload;
        private Label lblFormatFile;
        private TextBox txtFormatFile;
        private Button btnBrowse;
        private GroupBox grpInformation;
        private Label lblFormatName;
        private Label lblFormatSize;
        private CheckBox chkClearAll;
        private Button btnDownload;
        private GroupBox grpStatus;
        private ListBox lstStatus;
        private Button btnClose;

        public FormatDownload(ObviBexer printer)
        {
            InitializeComponent();
            this.printer = printer;
            this.m_DelegateFormatDownloadStatus = new DelegateFormatDownloadStatus(this.DownloadStatus);
            ChangeUILangauge();
            LoadApplications();
        }

        /// <summary>
        /// The programs of the installed TELRIVIA applications (the same list as the tool links of
        /// the main window).
        /// </summary>
        private void LoadApplications()
        {
            try
            {
                foreach (KeyValuePair<string, string> program in CommonUtilities.GetInstalledTELRIVIAPrograms())
                {
                    foreach (KeyValuePair<string, string> exe in CommonUtilities.GetEXEinFolder(program.Value))
                    {
                        // Names are unique keys: when two programs hold an exe of the same name,
                        // only the first one found is listed and can be started.
                        if (!applications.ContainsKey(exe.Key))
                        {
                            applications.Add(exe.Key, exe.Value);
                            cbApplication.Items.Add(exe.Key);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure ends the scan but keeps the entries found so far.
                log.Debug("FormatDownload(LoadApplications): " + ex.Message);
            }
            if (cbApplication.Items.Count > 0)
            {
                cbApplication.SelectedIndex = 0;
            }
            else
            {
                // With nothing to start, the designer row is disabled and its label says so; this
                // replaces the text ChangeUILangauge set, since that ran just before.
                cbApplication.Enabled = false;
                btnStartApp.Enabled = false;
                lblDesigner.Text = LanguageStrings.FormatDownload_NoDesignerSelected;
            }
        }

        private void btnStartApp_Click(object sender, EventArgs e)
        {
            if (cbApplication.SelectedItem == null)
            {
                MessageBox.Show(LanguageStrings.FormatDownload_NoAppSelected, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // The selected item is always a key of applications, because the combo box and the
                // dictionary are filled together.
                Process.Start(applications[cbApplication.SelectedItem.ToString()]);
            }
            catch (Exception ex)
            {
                // A missing or unstartable program is shown to the user instead of being thrown.
                MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = LanguageStrings.FormatDownload_SelectAFormat;
            dialog.Filter = "All files (*.*)|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                txtFormatFile.Text = dialog.FileName;
                ShowFormatInformation();
            }
        }

        private void ShowFormatInformation()
        {
            // Called after Browse and whenever the text box loses focus, so typed paths are
            // checked too. For an existing 2048-byte file, the size line reads the caption
            // followed by "2048 bytes". A missing file resets both labels to the bare captions.
            string file = txtFormatFile.Text.Trim();
            if (File.Exists(file))
            {
                lblFormatName.Text = LanguageStrings.FormatDownload_FormatName + " " + Path.GetFileName(file);
                lblFormatSize.Text = LanguageStrings.FormatDownload_FormatSize + " " + new FileInfo(file).Length + " bytes";
            }
            else
            {
                lblFormatName.Text = LanguageStrings.FormatDownload_FormatName;
                lblFormatSize.Text = LanguageStrings.FormatDownload_FormatSize;
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            string file = txtFormatFile.Text.Trim();
            // Empty and missing paths are rejected before any UI state changes, so nothing needs
            // undoing on these returns.
            if (file.Length == 0)
            {
                MessageBox.Show(LanguageStrings.FormatDownload_SelectAFormat, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!File.Exists(file))
            {
                MessageBox.Show(LanguageStrings.FormatDownload_FileNotExit, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each download starts with an empty status list.
            lstStatus.Items.Clear();
            SetBusy(true);
            // The clear-all choice is read here on the UI thread, before the worker starts.
            FormatDownloadCmd command = new FormatDownloadCmd(this, printer, file, chkClearAll.Checked);
            myThread = new Thread(delegate ()
            {
                try
                {
                    command.DownloadFormat();
                }
                catch (Exception ex)
                {
                    // No reply at all (the command reads the reply without a null check).
                    log.Debug("FormatDownload(DownloadFormat): " + ex.Message);
                    try
                    {
                        // Invoke blocks the worker until the lines are shown. It throws
                        // InvalidOperationException once the form's handle is gone, and that
                        // exception is ignored.
                        this.Invoke(this.m_DelegateFormatDownloadStatus, new object[] { LanguageStrings.FormatDownloadCmd_PrinterNotResponsing
                            + "\n" + LanguageStrings.FontDownloadCommand_RestartPrinterTryAgain });
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                try
                {
                    // Runs after success and after failure alike, so the controls come back
                    // whenever the form still exists.
                    this.BeginInvoke((MethodInvoker)delegate () { SetBusy(false); });
                }
                catch (InvalidOperationException)
                {
                }
            });
            myThread.Name = "FormatDownload";
            myThread.IsBackground = true;
            // Copies the UI culture so that LanguageStrings read on the worker use the same
            // language as the dialog.
            myThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            myThread.Start();
        }

        /// <summary>
        /// One step of the download, shown as a line (or lines) of the status list.
        /// </summary>
        private void DownloadStatus(string status)
        {
            // A status may hold several lines separated by '\n', as the printer-not-responding
            // message does; each line becomes its own list entry.
            foreach (string line in status.Split('\n'))
            {
                lstStatus.Items.Add(line);
            }
            // Scrolls so the newest line stays visible.
            lstStatus.TopIndex = lstStatus.Items.Count - 1;
        }

        private void SetBusy(bool busy)
        {
            // Disabling grpDownload also disables every control inside it, Download and Browse
            // included.
            this.Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
            grpDownload.Enabled = !busy;
            btnClose.Enabled = !busy;
        }

        private void FormatDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (myThread != null && myThread.IsAlive)
            {
                // Keeps the form open until the worker ends; Close is already disabled then, so
                // this mainly stops the title-bar close and other close requests.
                e.Cancel = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ChangeUILangauge()
        {
            // The title carries the printer's PsName, naming the printer the dialog works on.
            this.Text = LanguageStrings.FormatDownload_FormatDownloadTitle + " - " + printer.PsName;
            grpDesign.Text = LanguageStrings.FormatDownload_FormatDesign;
            lblKeypadMessage.Text = LanguageStrings.FormatDownload_KeypadToolMessage1 + Environment.NewLine + LanguageStrings.FormatDownload_KeypadToolMessage2;
            lblDesigner.Text = LanguageStrings.FormatDownload_DesignerInstalled;
            btnStartApp.Text = LanguageStrings.FormatDownload_StartApp;
            grpDownload.Text = LanguageStrings.FormatDownload_FormatDownloadSection;
            lblFormatFile.Text = LanguageStrings.FormatDownload_FormatFile;
            btnBrowse.Text = LanguageStrings.FWDownload_LM_Browse;
            grpInformation.Text = LanguageStrings.FormatDownload_FormatInformation;
            lblFormatName.Text = LanguageStrings.FormatDownload_FormatName;
            lblFormatSize.Text = LanguageStrings.FormatDownload_FormatSize;
            chkClearAll.Text = LanguageStrings.FormatDownload_ClearAllFormat;
            btnDownload.Text = LanguageStrings.GraphicsDownload_Download;
            grpStatus.Text = LanguageStrings.FormatDownload_FormatStatus;
            btnClose.Text = LanguageStrings.CTInterfaceConf_Close;
        }

        /// <summary>
        /// Positions every control by hand; ChangeUILangauge fills in all the captions afterwards,
        /// so controls are created here without text.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            grpDesign = new GroupBox();
            grpDesign.Location = new Point(10, 8);
            grpDesign.Size = new Size(480, 95);
            lblKeypadMessage = new Label();
            lblKeypadMessage.Location = new Point(10, 18);
            lblKeypadMessage.Size = new Size(460, 40);
            lblDesigner = new Label();
            lblDesigner.Location = new Point(10, 64);
            lblDesigner.Size = new Size(120, 20);
            cbApplication = new ComboBox();
            cbApplication.DropDownStyle = ComboBoxStyle.DropDownList;
            cbApplication.Location = new Point(135, 62);
            cbApplication.Size = new Size(230, 21);
            btnStartApp = new Button();
            btnStartApp.Location = new Point(375, 60);
            btnStartApp.Size = new Size(95, 25);
            btnStartApp.Click += new EventHandler(btnStartApp_Click);
            grpDesign.Controls.AddRange(new Control[] { lblKeypadMessage, lblDesigner, cbApplication, btnStartApp });

            grpDownload = new GroupBox();
            grpDownload.Location = new Point(10, 108);
            grpDownload.Size = new Size(480, 150);
            lblFormatFile = new Label();
            lblFormatFile.Location = new Point(10, 22);
            lblFormatFile.Size = new Size(90, 20);
            txtFormatFile = new TextBox();
            txtFormatFile.Location = new Point(105, 20);
            txtFormatFile.Size = new Size(260, 20);
            txtFormatFile.Leave += new EventHandler(delegate (object s, EventArgs a) { ShowFormatInformation(); });
            btnBrowse = new Button();
            btnBrowse.Location = new Point(375, 18);
            btnBrowse.Size = new Size(95, 25);
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            grpInformation = new GroupBox();
            grpInformation.Location = new Point(10, 48);
            grpInformation.Size = new Size(355, 60);
            lblFormatName = new Label();
            lblFormatName.Location = new Point(10, 16);
            lblFormatName.Size = new Size(335, 18);
            lblFormatSize = new Label();
            lblFormatSize.Location = new Point(10, 36);
            lblFormatSize.Size = new Size(335, 18);
            grpInformation.Controls.AddRange(new Control[] { lblFormatName, lblFormatSize });
            chkClearAll = new CheckBox();
            chkClearAll.Location = new Point(10, 116);
            chkClearAll.Size = new Size(355, 24);
            btnDownload = new Button();
            btnDownload.Location = new Point(375, 115);
            btnDownload.Size = new Size(95, 25);
            btnDownload.Click += new EventHandler(btnDownload_Click);
            grpDownload.Controls.AddRange(new Control[] { lblFormatFile, txtFormatFile, btnBrowse, grpInformation, chkClearAll, btnDownload });

            grpStatus = new GroupBox();
            grpStatus.Location = new Point(10, 263);
            grpStatus.Size = new Size(480, 130);
            lstStatus = new ListBox();
            lstStatus.Location = new Point(10, 18);
            lstStatus.Size = new Size(460, 104);
            grpStatus.Controls.Add(lstStatus);

            btnClose = new Button();
            btnClose.Location = new Point(395, 400);
            btnClose.Size = new Size(95, 25);
            btnClose.Click += new EventHandler(btnClose_Click);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(500, 435);
            this.Controls.AddRange(new Control[] { grpDesign, grpDownload, grpStatus, btnClose });
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FormatDownload";
            this.FormClosing += new FormClosingEventHandler(FormatDownload_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
