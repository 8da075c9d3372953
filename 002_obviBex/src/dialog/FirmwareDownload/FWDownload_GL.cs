/*
 * Runs a firmware download dialog for the GL series. It copies one chosen .PRG file to each
 * selected printer, one worker per printer. btnBrowse_Click stores the chosen path in fwFileName
 * and shows the file size. doDownload, an override of the base class, checks that a printer and a
 * file are selected. After the user confirms, doAutoDownload stops earlier workers, rebuilds the
 * progress list and queues one SendFirmwareFile_GL per printer on ThreadPoolList. onExit asks
 * before closing while workers still run, and hovering the "(Screen)" label pops up a picture of
 * the printer's download mode.
 */
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;
using obviBex.Utils.ListViewEmbeddedControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace obviBex.dialog.FirmwareDownload
{
    public class FWDownload_GL : FWDownloadBase
    {
        /// <summary>
        /// Created inside the constructor's try block, so it stays null if that block throws first;
        /// onExit checks for null before using it.
        /// </summary>
        private ThreadPoolThread ThreadPoolList;
        /// <summary>
        /// Full path of the chosen file, set only by btnBrowse_Click; doDownload checks it again
        /// with File.Exists because the file may be moved after browsing.
        /// </summary>
        private string fwFileName = "";
        /// <summary>
        /// Name part of the chosen file only, e.g. C:\fw\A.PRG gives A.PRG.
        /// </summary>
        private string fwRemoteFileName = "";

        public FWDownload_GL(Main parent, ObviBexer selPrinter) : base(parent, selPrinter)
        {
            InitializeComponent();
            // Set the delegates and the progress list columns
            InitProgressList();

            //	Textbox color
            textBox1.BackColor = Color.White;

            lbModelName.Text = ObviBexer.GLSeries;

            // load image
            try
            {
                ThreadPoolList = new ThreadPoolThread(Max_concurrent_download);
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                // A missing resource or unreadable image is only logged, so the dialog still opens
                // without the picture.
                picboxPrinter.Image = Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.GLPrinter.gif"));
            }
            catch (Exception exp)
            {
                log.Error("Failed to load image : " + exp);
            }

            this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (GL)";

            // Runs after InitializeComponent so the localized strings replace the designer's
            // English defaults.
            ChangeUILangauge();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "TELRIVIA GL Firmware File(*.PRG)|*.PRG" + "|All Files(*.*)|*.*";
            fileDialog.Title = LanguageStrings.FWDownload_CT_SelFWFile2Dwn;
            fileDialog.FilterIndex = 0;
            if (DialogResult.OK == fileDialog.ShowDialog())
            {
                // If the file no longer exists, the earlier selection and its displayed path and
                // size stay unchanged.
                if (File.Exists(fileDialog.FileName))
                {
                    fwFileName = fileDialog.FileName;
                    FileInfo info = new FileInfo(fwFileName);
                    txtFirmwarePath.Text = fwFileName;
                    fwRemoteFileName = info.Name;
                    // Integer division truncates, e.g. 1536 bytes shows "1 Kb" and any file under
                    // 1024 bytes shows "0 Kb".
                    lblSize.Text = string.Format("{0} Kb", info.Length / 1024);
                }
            }
            // Disposed whether or not the user pressed OK.
            fileDialog.Dispose();
        }

        /// <summary>
        /// Kept between hovers and recreated only when null or disposed; closing a modeless form
        /// disposes it, so each new hover after a close builds a fresh one.
        /// </summary>
        UserControls.PictureForm pictureForm;

        private void lbScreen_MouseEnter(object sender, EventArgs e)
        {
            // Prepare Screen setting image
            if (pictureForm == null || pictureForm.IsDisposed)
            {
                pictureForm = new UserControls.PictureForm();
                // Download mode description
                try
                {
                    Assembly myAssembly = Assembly.GetExecutingAssembly();
                    Stream myStream = myAssembly.GetManifestResourceStream("obviBex.Resources.images.GL_DownloadMode.jpg");
                    pictureForm.SetPicture(new Bitmap(myStream));
                }
                catch (Exception exp)
                {
                    // On failure the form is still shown, just without a picture.
                    log.Error("Failed to load screen image : " + exp);
                }
            }

            // show private picture form
            if (!pictureForm.IsShown)
            {
                Control senderObj = (Control)sender;
                // Takes the label's location in its parent's coordinates, converts it to screen
                // coordinates and then shifts it by the label's size. For example, a label at
                // (338,59) with size (47,13) places the popup at the screen point of (385,72), its
                // bottom-right corner.
                Point p = senderObj.Parent.PointToScreen(new Point(senderObj.Location.X, senderObj.Location.Y));
                p = p + senderObj.Size;
                pictureForm.Location = p;
                pictureForm.Show();
                pictureForm.Focus();
                pictureForm.BringToFront();
            }
        }

        private void lbScreen_MouseLeave(object sender, EventArgs e)
        {
            // Depends on MouseEnter having created pictureForm before the first MouseLeave.
            if (pictureForm.IsShown)
            {
                pictureForm.Close();
            }
        }

        protected override void doDownload()
        {
            // The printer selection is checked before the file, so with neither present only the
            // "no printer" message is shown.
            List<ObviBexer> printerList = GetSelectedPrinterList();
            if (printerList.Count < 1)
            {
                SetStatusText(LanguageStrings.FWDownload_LM_NoPrnSelected);
                return;
            }

            // Check file existence
            if (!File.Exists(fwFileName))
            {
                SetStatusText(LanguageStrings.FWDownload_LM_NoFWFileSelected);
                return;
            }

            // Download
            doAutoDownload(printerList);
        }

        private void doAutoDownload(List<ObviBexer> printerList)
        {
            DialogResult result = MessageBox.Show(LanguageStrings.FWDownload_LM_ConfirmDwn,
                            LanguageStrings.Main_Question,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);

            // The list is cleared only on Yes. On No the rows from the previous run stay visible
            // and its downloads go on.
            if (DialogResult.Yes == result)
            {
                // kill remaining thread
                ThreadPoolList.KillAllThreads();

                // Clear list
                ClearListView();

                // Called once with this run's printer count before any SendFirmwareFile_GL is
                // created.
                SendFirmwareFile_GL.ResetThreadParam(printerList.Count);
                for (int i = 0; i < printerList.Count; i++)
                {
                    // The row text depends on the interface type. A type matching none of the four
                    // strings adds no progress row, but a worker is still queued for it with index
                    // i.
                    if (printerList[i].InterfaceType.Equals("LAN INTERFACE"))
                    {
                        this.AddProgressBar(printerList[i].PsName + " ( IP: " + printerList[i].IpAddr + ")");
                    }
                    else if (printerList[i].InterfaceType.Equals("SERIAL INTERFACE"))
                    {
                        this.AddProgressBar(printerList[i].PsName + " ( Port: " + printerList[i].SerialCommSetting.PortName + ")");
                    }
                    else if (printerList[i].InterfaceType.Equals("PARALLEL INTERFACE"))
                    {
                        this.AddProgressBar(printerList[i].PsName + " ( Port: LPT" + printerList[i].Port + ")");
                    }
                    else if (printerList[i].InterfaceType.Equals("USB INTERFACE"))
                    {
                        this.AddProgressBar(printerList[i].PsName + " ( USB Port: " + Utils.USBHelper.GetPortDisplay(printerList[i].Port) + ")");
                    }

                    // Index i is passed so the worker can report to the progress row added for it
                    // in this loop iteration; the dialog itself is passed for those updates.
                    SendFirmwareFile_GL thread = new SendFirmwareFile_GL(printerList[i], i, fwFileName, this, parent);
                    ThreadPoolList.AddPoolThread(thread);
                }
            }
        }


        protected override void onExit(FormClosingEventArgs e)
        {
            // Closing only needs confirmation while the pool reports running workers; otherwise
            // the form closes without asking.
            if (ThreadPoolList != null && ThreadPoolList.RunningThreadCnt > 0)
            {
                //confirm to exit application
                if (DialogResult.OK == MessageBox.Show(LanguageStrings.FWDownload_LM_StillDownloading + LanguageStrings.FWDownload_LM_ConfirmAbort,
                                LanguageStrings.FWDownload_LM_AbortFWDwn, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    // kill thread
                    if (ThreadPoolList != null && ThreadPoolList.RunningThreadCnt > 0)
                    {
                        ThreadPoolList.KillAllThreads();
                    }
                }
                else
                {
                    // Cancel keeps the dialog open and the downloads keep running.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Sets every visible caption from LanguageStrings; these captions are also set by the
        /// designer, and this call must come after InitializeComponent to take effect.
        /// </summary>
        private void ChangeUILangauge()
        {
            grpboxProgress.Text = LanguageStrings.FWDownload_LM_DWNProgress;
            groupBox3.Text = LanguageStrings.FWDownload_FWFileToDwn;
            label16.Text = LanguageStrings.GraphicsDownload_FileSize + " : ";
            btnBrowse.Text = LanguageStrings.FWDownload_LM_Browse;
            label3.Text = LanguageStrings.FWDownload_SelectFile;
            grpInstruction.Text = LanguageStrings.FWDownload_LM_Instructions;
            lbScreen.Text = "(" + LanguageStrings.FWDownload_LM_Screen + ")";

            // Builds the instruction text from five localized parts: the first three on separate
            // lines, then a blank line, then parts four and five joined by a space.
            this.textBox1.Text = LanguageStrings.FWDownload_GL_Inst1 + System.Environment.NewLine
                + LanguageStrings.FWDownload_GL_Inst2 + System.Environment.NewLine
                + LanguageStrings.FWDownload_GL_Inst3 + System.Environment.NewLine + System.Environment.NewLine
                + LanguageStrings.FWDownload_GL_Inst4 + " " + LanguageStrings.FWDownload_GL_Inst5 + " ";
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtFirmwarePath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grpInstruction;
        private System.Windows.Forms.Label lbScreen;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox grpboxProgress;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FWDownload_GL));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtFirmwarePath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.grpInstruction = new System.Windows.Forms.GroupBox();
            this.lbScreen = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.grpboxProgress = new System.Windows.Forms.GroupBox();
            this.lvExProgress = new obviBex.Utils.ListViewEmbeddedControls.ListViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.picboxPrinter)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.grpInstruction.SuspendLayout();
            this.grpboxProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // listboxPrinters
            // 
            this.listboxPrinters.Location = new System.Drawing.Point(13, 108);
            this.listboxPrinters.Margin = new System.Windows.Forms.Padding(4);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.lblSize);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.btnBrowse);
            this.groupBox3.Controls.Add(this.txtFirmwarePath);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(215, 219);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(394, 80);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Firmware File to Download";
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(69, 59);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(160, 18);
            this.lblSize.TabIndex = 10;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 59);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(55, 13);
            this.label16.TabIndex = 9;
            this.label16.Text = "File Size : ";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(310, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtFirmwarePath
            // 
            this.txtFirmwarePath.Location = new System.Drawing.Point(9, 38);
            this.txtFirmwarePath.Name = "txtFirmwarePath";
            this.txtFirmwarePath.ReadOnly = true;
            this.txtFirmwarePath.Size = new System.Drawing.Size(378, 20);
            this.txtFirmwarePath.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(8, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Select File";
            // 
            // grpInstruction
            // 
            this.grpInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpInstruction.BackColor = System.Drawing.Color.Transparent;
            this.grpInstruction.Controls.Add(this.lbScreen);
            this.grpInstruction.Controls.Add(this.textBox1);
            this.grpInstruction.Location = new System.Drawing.Point(215, 11);
            this.grpInstruction.Name = "grpInstruction";
            this.grpInstruction.Size = new System.Drawing.Size(393, 201);
            this.grpInstruction.TabIndex = 13;
            this.grpInstruction.TabStop = false;
            this.grpInstruction.Text = "Instructions";
            // 
            // lbScreen
            // 
            this.lbScreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbScreen.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lbScreen.Location = new System.Drawing.Point(338, 59);
            this.lbScreen.Name = "lbScreen";
            this.lbScreen.Size = new System.Drawing.Size(47, 13);
            this.lbScreen.TabIndex = 1;
            this.lbScreen.Text = "(Screen)";
            this.lbScreen.MouseLeave += new System.EventHandler(this.lbScreen_MouseLeave);
            this.lbScreen.MouseEnter += new System.EventHandler(this.lbScreen_MouseEnter);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(6, 19);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(383, 176);
            this.textBox1.TabIndex = 11;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // grpboxProgress
            // 
            this.grpboxProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpboxProgress.Controls.Add(this.lvExProgress);
            this.grpboxProgress.Location = new System.Drawing.Point(215, 301);
            this.grpboxProgress.Margin = new System.Windows.Forms.Padding(2);
            this.grpboxProgress.Name = "grpboxProgress";
            this.grpboxProgress.Padding = new System.Windows.Forms.Padding(2);
            this.grpboxProgress.Size = new System.Drawing.Size(394, 148);
            this.grpboxProgress.TabIndex = 15;
            this.grpboxProgress.TabStop = false;
            this.grpboxProgress.Text = "Download Progress";
            // 
            // lvExProgress
            // 
            this.lvExProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvExProgress.Location = new System.Drawing.Point(8, 20);
            this.lvExProgress.Margin = new System.Windows.Forms.Padding(2);
            this.lvExProgress.Name = "lvExProgress";
            this.lvExProgress.ShowItemToolTips = true;
            this.lvExProgress.Size = new System.Drawing.Size(379, 123);
            this.lvExProgress.TabIndex = 0;
            this.lvExProgress.UseCompatibleStateImageBehavior = false;
            // 
            // FWDownload_GL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(616, 506);
            this.Controls.Add(this.grpboxProgress);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grpInstruction);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FWDownload_GL";
            this.Controls.SetChildIndex(this.btnStartDownload, 0);
            this.Controls.SetChildIndex(this.listboxPrinters, 0);
            this.Controls.SetChildIndex(this.lblMultiSelection, 0);
            this.Controls.SetChildIndex(this.picboxPrinter, 0);
            this.Controls.SetChildIndex(this.lbModelName, 0);
            this.Controls.SetChildIndex(this.grpInstruction, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.grpboxProgress, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picboxPrinter)).EndInit();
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
