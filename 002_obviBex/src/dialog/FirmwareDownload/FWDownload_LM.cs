/*
 * A dialog where the user picks a folder of firmware files and an optional font file, sees their
 * combined size, and starts one download job per selected printer. btnBrowse_Click fills fwFiles,
 * which doDownload reads later; the font path is read straight from its text box each time it is
 * used. doDownload checks the selection, stops any earlier jobs, calls the static reset of the
 * chosen downloader class with the printer count, then adds a progress row and a job for each
 * printer. onExit asks before closing while jobs are still running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex.dialog.FirmwareDownload
{
    /// <summary>
    /// Firmware download for the LM series: the two firmware files of a folder, plus an optional
    /// font file sent last (announced with COMMAND_FD7), to the selected printers on the download
    /// pool. Serial printers go through ThreadedSerialDownloader_LM, the others through
    /// SendFirmwareFile_LM.
    /// </summary>
    public class FWDownload_LM : FWDownloadBase
    {
        /// <summary>
        /// Holds the download jobs. It is created in the constructor, and KillAllThreads is called
        /// on it before each new run and when the user confirms closing.
        /// </summary>
        private ThreadPoolThread ThreadPoolList;
        /// <summary>
        /// Full paths of the files in the chosen folder, sorted by name. It is empty until a folder
        /// is picked, and doDownload copies it in this order into the list handed to each job.
        /// </summary>
        private List<string> fwFiles = new List<string>();

        public FWDownload_LM(Main parent, ObviBexer selPrinter) : base(parent, selPrinter)
        {
            InitializeComponent();
            InitProgressList();

            lbModelName.Text = ObviBexer.LMSeries;
            try
            {
                // Created inside the same try as the image load, so an exception from either step
                // is only logged.
                ThreadPoolList = new ThreadPoolThread(Max_concurrent_download);
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                picboxPrinter.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.LM4xxe.gif"));
            }
            catch (Exception exp)
            {
                log.Error("Failed to load image : " + exp);
            }

            this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (LM)";
            ChangeUILangauge();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.Description = LanguageStrings.FWDownload_LM_SelFwFolder;
            if (DialogResult.OK == folderDialog.ShowDialog() && Directory.Exists(folderDialog.SelectedPath))
            {
                txtFirmwarePath.Text = folderDialog.SelectedPath;
                // Takes every file at the top level of the folder, whatever its type, and replaces
                // the previous selection.
                fwFiles = new List<string>(Directory.GetFiles(folderDialog.SelectedPath));
                fwFiles.Sort();
                lstFiles.Items.Clear();
                foreach (string f in fwFiles)
                    lstFiles.Items.Add(Path.GetFileName(f));

                // Here a count other than two only warns; doDownload refuses to start until the
                // count is exactly two.
                if (fwFiles.Count != 2)
                    MessageBox.Show(LanguageStrings.FWDownload_LM_WarnWrongFWFile + Environment.NewLine + LanguageStrings.FWDownload_LM_Shouldbe2File,
                        LanguageStrings.Main_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ShowTotalSize();
            }
            folderDialog.Dispose();
        }

        private void btnFontBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "All Files(*.*)|*.*";
            fileDialog.Title = LanguageStrings.FWDownload_LM_SelFWFontFile;
            if (DialogResult.OK == fileDialog.ShowDialog())
            {
                txtFontFile.Text = fileDialog.FileName;
                ShowTotalSize();
            }
            fileDialog.Dispose();
        }

        /// <summary>
        /// Files that no longer exist are skipped. The total is shown in whole kilobytes by integer
        /// division, e.g. 3,500,000 bytes / 1024 = 3417 Kb.
        /// </summary>
        private void ShowTotalSize()
        {
            long total = 0;
            foreach (string f in fwFiles)
                if (File.Exists(f)) total += new FileInfo(f).Length;
            if (File.Exists(txtFontFile.Text))
                total += new FileInfo(txtFontFile.Text).Length;
            lblSize.Text = string.Format("{0} Kb", total / 1024);
        }

        protected override void doDownload()
        {
            List<ObviBexer> printerList = GetSelectedPrinterList();
            if (printerList.Count < 1)
            {
                SetStatusText(LanguageStrings.FWDownload_LM_NoPrnSelected);
                return;
            }
            // An empty folder and a wrong file count get separate status messages, and the empty
            // case is checked first.
            if (fwFiles.Count == 0)
            {
                SetStatusText(LanguageStrings.FWDownload_LM_NoFWFileSelected);
                return;
            }
            if (fwFiles.Count != 2)
            {
                SetStatusText(LanguageStrings.FWDownload_LM_Shouldbe2File);
                return;
            }
            // Rechecks the files, because they can be removed after browsing.
            foreach (string f in fwFiles)
            {
                if (!File.Exists(f))
                {
                    SetStatusText(LanguageStrings.FWDownload_LM_FileNotExit + " " + f);
                    return;
                }
            }

            // A copy, so adding the font file never grows fwFiles. The font file, when given, is
            // always the last entry.
            List<string> files = new List<string>(fwFiles);
            // A path of only spaces counts as no font file, but the existence check and the list
            // use the untrimmed text.
            bool hasFontFile = txtFontFile.Text.Trim().Length > 0;
            if (hasFontFile)
            {
                if (!File.Exists(txtFontFile.Text))
                {
                    SetStatusText(LanguageStrings.FWDownload_LM_FontFileNotExist);
                    return;
                }
                files.Add(txtFontFile.Text);
            }

            DialogResult result = MessageBox.Show(LanguageStrings.FWDownload_LM_ConfirmDwn, LanguageStrings.Main_Question,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (DialogResult.Yes != result)
                return;

            // Stops jobs from an earlier run before the progress list is cleared and the job
            // indices restart at 0.
            ThreadPoolList.KillAllThreads();

            ClearListView();
            // The interface type of selectedPrinter alone decides the downloader class for every
            // printer in the list.
            bool serial = selectedPrinter.InterfaceType.Equals("SERIAL INTERFACE");
            if (serial)
                ThreadedSerialDownloader_LM.ResetTreadParam(printerList.Count);
            else
                SendFirmwareFile_LM.ResetThreadParam(printerList.Count);

            // Progress rows are added in the same order as the printers, and each job receives its
            // printer's index i.
            for (int i = 0; i < printerList.Count; i++)
            {
                AddProgressBar(MassiveConfigApply.getPrinterDisplayName(printerList[i]));
                if (serial)
                    ThreadPoolList.AddPoolThread(new ThreadedSerialDownloader_LM(parent, this, i, printerList[i], files));
                else
                    ThreadPoolList.AddPoolThread(new SendFirmwareFile_LM(printerList[i], hasFontFile, i, files, this, parent));
            }
        }

        protected override void onExit(FormClosingEventArgs e)
        {
            // When no job is running, or the pool was never created, the dialog closes without
            // asking.
            if (ThreadPoolList != null && ThreadPoolList.RunningThreadCnt > 0)
            {
                if (DialogResult.OK == MessageBox.Show(LanguageStrings.FWDownload_LM_StillDownloading + LanguageStrings.FWDownload_LM_ConfirmAbort,
                                LanguageStrings.FWDownload_LM_AbortFWDwn, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    ThreadPoolList.KillAllThreads();
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Fills the captions and the instruction text from LanguageStrings; the constructor calls
        /// it after InitializeComponent, once the controls exist.
        /// </summary>
        private void ChangeUILangauge()
        {
            grpboxProgress.Text = LanguageStrings.FWDownload_LM_DWNProgress;
            groupBox3.Text = LanguageStrings.FWDownload_LM_FWF2Dwn;
            label16.Text = LanguageStrings.FWDownload_LM_TotalFsize + " : ";
            btnBrowse.Text = LanguageStrings.FWDownload_LM_Browse;
            btnFontBrowse.Text = LanguageStrings.FWDownload_LM_Browse;
            label3.Text = LanguageStrings.FWDownload_LM_SelFwFolder;
            lblFont.Text = LanguageStrings.FWDownload_LM_FontFile + " " + LanguageStrings.FWDownload_LM_OptFontFile;
            grpInstruction.Text = LanguageStrings.FWDownload_LM_Instructions;

            string nl = Environment.NewLine;
            textBox1.Text = LanguageStrings.FWDownload_LM_Instruction + nl
                + LanguageStrings.FWDownload_LM_Instruction1 + nl
                + LanguageStrings.FWDownload_LM_Insturction2 + nl
                + LanguageStrings.FWDownload_LM_Instruction3;
        }

        #region Windows Form Designer generated code
        private GroupBox groupBox3;
        private Label lblSize;
        private Label label16;
        private Button btnBrowse;
        private TextBox txtFirmwarePath;
        private Label label3;
        private ListBox lstFiles;
        private Label lblFont;
        private TextBox txtFontFile;
        private Button btnFontBrowse;
        private GroupBox grpInstruction;
        private TextBox textBox1;
        private GroupBox grpboxProgress;

        /// <summary>
        /// Builds the three group boxes and their controls and wires the two browse buttons. The
        /// inherited exit and start buttons are moved to the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new GroupBox();
            this.lblSize = new Label();
            this.label16 = new Label();
            this.btnBrowse = new Button();
            this.txtFirmwarePath = new TextBox();
            this.label3 = new Label();
            this.lstFiles = new ListBox();
            this.lblFont = new Label();
            this.txtFontFile = new TextBox();
            this.btnFontBrowse = new Button();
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
            this.grpInstruction.Size = new Size(393, 131);
            this.grpInstruction.TabStop = false;
            // textBox1
            this.textBox1.BackColor = Color.White;
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Location = new Point(6, 19);
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new Size(383, 106);
            // groupBox3
            this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox3.BackColor = Color.Transparent;
            this.groupBox3.Controls.Add(this.lblSize);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.btnBrowse);
            this.groupBox3.Controls.Add(this.txtFirmwarePath);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.lstFiles);
            this.groupBox3.Controls.Add(this.lblFont);
            this.groupBox3.Controls.Add(this.txtFontFile);
            this.groupBox3.Controls.Add(this.btnFontBrowse);
            this.groupBox3.Location = new Point(215, 146);
            this.groupBox3.Size = new Size(394, 184);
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
            // lstFiles
            this.lstFiles.Location = new Point(9, 62);
            this.lstFiles.Size = new Size(378, 43);
            // lblFont
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new Point(8, 114);
            // btnFontBrowse
            this.btnFontBrowse.Location = new Point(310, 108);
            this.btnFontBrowse.Size = new Size(75, 23);
            this.btnFontBrowse.UseVisualStyleBackColor = true;
            this.btnFontBrowse.Click += new EventHandler(this.btnFontBrowse_Click);
            // txtFontFile
            this.txtFontFile.Location = new Point(9, 134);
            this.txtFontFile.Size = new Size(378, 20);
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new Point(12, 160);
            // lblSize
            this.lblSize.Location = new Point(120, 160);
            this.lblSize.Size = new Size(160, 18);
            // grpboxProgress
            this.grpboxProgress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpboxProgress.Controls.Add(this.lvExProgress);
            this.grpboxProgress.Location = new Point(215, 332);
            this.grpboxProgress.Size = new Size(394, 117);
            this.grpboxProgress.TabStop = false;
            // lvExProgress
            this.lvExProgress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvExProgress.Location = new Point(8, 20);
            this.lvExProgress.ShowItemToolTips = true;
            this.lvExProgress.Size = new Size(379, 92);
            this.lvExProgress.UseCompatibleStateImageBehavior = false;
            // FWDownload_LM
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(616, 506);
            this.Controls.Add(this.grpboxProgress);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grpInstruction);
            this.Name = "FWDownload_LM";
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
