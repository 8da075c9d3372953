using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex.dialog.FirmwareDownload
{
    /// <summary>
    /// Boot-mode firmware download: the user has put the printer in boot download mode by hand,
    /// and the files of the list are sent one after the other, each preceded by COMMAND_START
    /// (EOT '1', as FWDownloadManual does) and followed by a wait for the printer's ACK. Unless the
    /// firmware is emulation firmware, FirmwareCheck first compares the printer's version with the
    /// file's and answers through m_FirmwareChecking.
    /// </summary>
    public class BootFWDownload : FWDownloadBase
    {
        /// <summary>
        /// FirmwareCheck reports "Cancel", "Same" or the reason the versions differ.
        /// </summary>
        public DelegateFirmwareChecking m_FirmwareChecking;
        private DelegateString fAddProgressText;

        private bool emulation;
        private string checkResult = "Cancel";
        private ThreadPoolThread ThreadPoolList = new ThreadPoolThread(1);
        private List<string> files = new List<string>();

        public BootFWDownload(Main parent, ObviBexer selPrinter, bool emulation) : base(parent, selPrinter)
        {
            InitializeComponent();
            this.emulation = emulation;

            m_FirmwareChecking = new DelegateFirmwareChecking(FirmwareChecking);
            fAddProgressText = new DelegateString(AddProgressText);
            fOnFinishAll = new DelegateString(OnFinishAll);

            lbModelName.Text = selPrinter.Model;
            this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (" + LanguageStrings.FWBootDownload + ")";
            ChangeUILangauge();
        }

        private void FirmwareChecking(string comparison)
        {
            checkResult = comparison;
        }

        private void AddProgressText(string text)
        {
            txtProgress.AppendText(text + Environment.NewLine);
        }

        #region file list

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "TELRIVIA Firmware Files (*.rpu,*.mot,*.bin,*.prg)|*.rpu;*.mot;*.bin;*.prg|All File (*.*)|*.*";
            fileDialog.Multiselect = true;
            fileDialog.Title = LanguageStrings.BFWSelFirmFileDZ;
            if (DialogResult.OK == fileDialog.ShowDialog())
            {
                foreach (string f in fileDialog.FileNames)
                {
                    if (!files.Contains(f) && File.Exists(f))
                    {
                        files.Add(f);
                        lstFiles.Items.Add(Path.GetFileName(f));
                    }
                }
            }
            fileDialog.Dispose();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            int i = lstFiles.SelectedIndex;
            if (i >= 0)
            {
                files.RemoveAt(i);
                lstFiles.Items.RemoveAt(i);
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        private void MoveSelected(int step)
        {
            int i = lstFiles.SelectedIndex;
            int j = i + step;
            if (i < 0 || j < 0 || j >= files.Count)
                return;
            string f = files[i];
            files[i] = files[j];
            files[j] = f;
            object item = lstFiles.Items[i];
            lstFiles.Items[i] = lstFiles.Items[j];
            lstFiles.Items[j] = item;
            lstFiles.SelectedIndex = j;
        }

        #endregion

        protected override void doDownload()
        {
            List<ObviBexer> printerList = GetSelectedPrinterList();
            if (printerList.Count < 1)
            {
                SetStatusText(LanguageStrings.FWDownload_LM_NoPrnSelected);
                return;
            }
            if (files.Count == 0)
            {
                SetStatusText(LanguageStrings.BFWAddTheFileRoDownlDZ);
                return;
            }

            if (DialogResult.Yes != MessageBox.Show(LanguageStrings.BFWiypuareCertainDZ, LanguageStrings.Main_Question,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            // Emulation firmware has no version to compare.
            if (!emulation)
            {
                List<string> names = new List<string>();
                foreach (string f in files)
                    names.Add(Path.GetFileName(f));

                checkResult = "Cancel";
                FirmwareCheck firmwareCheck = new FirmwareCheck(this, printerList[0], names);
                firmwareCheck.StartPosition = FormStartPosition.CenterScreen;
                firmwareCheck.ShowDialog();

                if (checkResult.Equals("Cancel"))
                {
                    SetStatusText(LanguageStrings.BFWUserCancelledDZ);
                    return;
                }
                if (!checkResult.Equals("Same")
                    && DialogResult.Yes != MessageBox.Show(checkResult + Environment.NewLine + LanguageStrings.BFWaddedTheConversionDZ,
                                                LanguageStrings.Main_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    SetStatusText(LanguageStrings.BFFrmBootDwnlAbtedDZ);
                    return;
                }
            }

            txtProgress.Clear();
            ThreadPoolList.AddPoolThread(new BootWorker(this, printerList, new List<string>(files)));
        }

        protected override void onExit(FormClosingEventArgs e)
        {
            if (ThreadPoolList.RunningThreadCnt > 0)
            {
                if (DialogResult.OK == MessageBox.Show(LanguageStrings.BFWAboutToAbrtDZ, LanguageStrings.FWDownload_LM_AbortFWDwn,
                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    ThreadPoolList.KillAllThreads();
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Sends the files to each printer in turn; status goes to the progress text and the
        /// status bar of the form.
        /// </summary>
        private class BootWorker : ThreadHelperBase
        {
            private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            private BootFWDownload form;
            private List<ObviBexer> printers;
            private List<string> files;

            public BootWorker(BootFWDownload form, List<ObviBexer> printers, List<string> files)
            {
                this.form = form;
                this.printers = printers;
                this.files = files;
            }

            private void Report(string text)
            {
                log.Debug(text);
                form.BeginInvoke(form.fAddProgressText, new object[] { text });
            }

            private SendFileHelperBase CreateSender(ObviBexer printer)
            {
                switch (printer.InterfaceType)
                {
                    case "LAN INTERFACE": return new SendFileHelper_LAN(printer);
                    case "SERIAL INTERFACE": return new SendFileHelper_COM(printer);
                    case "PARALLEL INTERFACE": return new SendFileHelper_LPT(printer);
                    case "USB INTERFACE": return new SendFileHelper_USB(printer);
                    default: throw new Exception(LanguageStrings.SendFirmwareFile_UnknownPrnInf);
                }
            }

            public override void OnThreadRun()
            {
                int errors = 0;
                int steps = printers.Count * files.Count;
                int step = 0;

                form.BeginInvoke(form.fEnableStartDownloadBtn, new object[] { false });
                form.BeginInvoke(form.fShowStatusProgressBar, new object[] { true });
                form.BeginInvoke(form.fSetStatusProgressBar, new object[] { 0 });
                try
                {
                    foreach (ObviBexer printer in printers)
                    {
                        Report(LanguageStrings.BFWFirmDownlForPrinterDZ + " " + printer.PsName);
                        form.BeginInvoke(form.fSetStatusText, new object[] { LanguageStrings.BFWFirmDownlForPrinterDZ + " " + printer.PsName });

                        bool spoolerStopped = false;
                        if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                        {
                            Report(LanguageStrings.BFWStopwndPrntSpoolerDZ);
                            spoolerStopped = SpoolerHelper.StopSpooler();
                        }
                        printer.FirmwareDownload(false, form.parent);
                        printer.CheckFWVersion = true;

                        SendFileHelperBase sender = null;
                        try
                        {
                            foreach (string file in files)
                            {
                                if (ExitThreadFlag)
                                    throw new Exception(LanguageStrings.BFWUsrAbortedDZ);

                                Report(LanguageStrings.BFWCurrFileToSendDZ + " " + Path.GetFileName(file));
                                CommonUtilities.GenericSendSBPL(printer, SendFirmwareFile.COMMAND_START, false);
                                Thread.Sleep(2000);

                                sender = CreateSender(printer);
                                sender.OpenFileNConnection(file);
                                while (!ExitThreadFlag && sender.RunSendFile() > 0)
                                {
                                    int percent = (int)((step * 100L + sender.TotalBytesSent * 100L / sender.FileSize) / steps);
                                    form.BeginInvoke(form.fSetStatusProgressBar, new object[] { Math.Min(percent, 100) });
                                }
                                if (ExitThreadFlag)
                                    throw new Exception(LanguageStrings.BFWUsrAbortedDZ);

                                Report(LanguageStrings.BFWWatForAcknDZ);
                                double minutes = 1.5 + 0.5 * (sender.FileSize / (2048.0 * 1024));
                                string[] reply = sender.GetReplyNClose(true, (int)(minutes * 60 * 1000), ExitThreadFlag);
                                sender = null;
                                if (reply != null && reply.Length > 0 && reply[0] == DataConversion.Conversion.IntToHex(0x06, 1))
                                {
                                    Report(LanguageStrings.BFWRecAcknDZ);
                                }
                                else
                                {
                                    Report(LanguageStrings.BFWNoAcknRecDZ);
                                    errors++;
                                }
                                step++;
                            }
                        }
                        catch (Exception ex)
                        {
                            log.Error("Boot download failed: " + ex);
                            errors++;
                            Report(LanguageStrings.BFWErrInFRmDownlDZ + ": " + ex.Message);
                            if (sender != null)
                                sender.Close();
                        }
                        finally
                        {
                            if (spoolerStopped)
                                SpoolerHelper.StartSpooler();
                            printer.FirmwareDownload(true, form.parent);
                        }
                    }
                }
                finally
                {
                    form.BeginInvoke(form.fEnableStartDownloadBtn, new object[] { true });
                    form.BeginInvoke(form.fShowStatusProgressBar, new object[] { false });
                    string end = (errors == 0 ? LanguageStrings.BFWFRMWDownlSuccessDZ : LanguageStrings.BFWFRMdownlWithErrorsDZ)
                                 + Environment.NewLine + LanguageStrings.BFWImpPlsRestThePrinterDZ;
                    form.BeginInvoke(form.fSetStatusText, new object[] { errors == 0 ? LanguageStrings.BFWFRMWDownlSuccessDZ : LanguageStrings.BFWFRMdownlWithErrorsDZ });
                    if (!ExitThreadFlag)
                        form.BeginInvoke(form.fOnFinishAll, new object[] { end });
                }
            }
        }

        private void ChangeUILangauge()
        {
            grpInstruction.Text = LanguageStrings.FWDownload_LM_Instructions;
            grpFiles.Text = LanguageStrings.FWDownload_FWFileToDwn;
            grpProgress.Text = LanguageStrings.FWDownload_LM_DWNProgress;

            string nl = Environment.NewLine;
            txtInstruction.Text = "1. " + LanguageStrings.BFWmanSetThePrintToBooTDZ + nl
                + "2. " + LanguageStrings.BFMakeSurePrntrBootDZ + nl
                + "3. " + LanguageStrings.BFWUsePlusbtnAndAddDZ + nl
                + "4. " + LanguageStrings.BFWFRFIlesAndArrangeDZ + nl
                + "5. " + LanguageStrings.BFWPressStrtToDownDZ + nl + nl
                + LanguageStrings.BFWImportantNoticeLongDZ;
            if (emulation)
                txtInstruction.Text += nl + nl + LanguageStrings.BFWForEmulFRMWareDZ;
        }

        #region Windows Form Designer generated code
        private GroupBox grpInstruction;
        private TextBox txtInstruction;
        private GroupBox grpFiles;
        private ListBox lstFiles;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnUp;
        private Button btnDown;
        private GroupBox grpProgress;
        private TextBox txtProgress;

        private void InitializeComponent()
        {
            this.grpInstruction = new GroupBox();
            this.txtInstruction = new TextBox();
            this.grpFiles = new GroupBox();
            this.lstFiles = new ListBox();
            this.btnAdd = new Button();
            this.btnRemove = new Button();
            this.btnUp = new Button();
            this.btnDown = new Button();
            this.grpProgress = new GroupBox();
            this.txtProgress = new TextBox();
            this.grpInstruction.SuspendLayout();
            this.grpFiles.SuspendLayout();
            this.grpProgress.SuspendLayout();
            this.SuspendLayout();
            // grpInstruction
            this.grpInstruction.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpInstruction.Controls.Add(this.txtInstruction);
            this.grpInstruction.Location = new Point(215, 11);
            this.grpInstruction.Size = new Size(393, 170);
            this.grpInstruction.TabStop = false;
            this.txtInstruction.BackColor = Color.White;
            this.txtInstruction.BorderStyle = BorderStyle.None;
            this.txtInstruction.Location = new Point(6, 19);
            this.txtInstruction.Multiline = true;
            this.txtInstruction.ReadOnly = true;
            this.txtInstruction.ScrollBars = ScrollBars.Vertical;
            this.txtInstruction.Size = new Size(381, 145);
            // grpFiles
            this.grpFiles.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpFiles.Controls.Add(this.lstFiles);
            this.grpFiles.Controls.Add(this.btnAdd);
            this.grpFiles.Controls.Add(this.btnRemove);
            this.grpFiles.Controls.Add(this.btnUp);
            this.grpFiles.Controls.Add(this.btnDown);
            this.grpFiles.Location = new Point(215, 185);
            this.grpFiles.Size = new Size(393, 130);
            this.grpFiles.TabStop = false;
            this.lstFiles.Location = new Point(9, 19);
            this.lstFiles.Size = new Size(336, 104);
            this.btnAdd.Image = global::obviBex.Properties.Resources.@add;
            this.btnAdd.Location = new Point(351, 19);
            this.btnAdd.Size = new Size(34, 24);
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnRemove.Image = global::obviBex.Properties.Resources.delete;
            this.btnRemove.Location = new Point(351, 45);
            this.btnRemove.Size = new Size(34, 24);
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnUp.Image = global::obviBex.Properties.Resources.up;
            this.btnUp.Location = new Point(351, 71);
            this.btnUp.Size = new Size(34, 24);
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            this.btnDown.Image = global::obviBex.Properties.Resources.down;
            this.btnDown.Location = new Point(351, 97);
            this.btnDown.Size = new Size(34, 24);
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            // grpProgress
            this.grpProgress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpProgress.Controls.Add(this.txtProgress);
            this.grpProgress.Location = new Point(215, 318);
            this.grpProgress.Size = new Size(393, 131);
            this.grpProgress.TabStop = false;
            this.txtProgress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtProgress.BackColor = Color.White;
            this.txtProgress.Location = new Point(6, 19);
            this.txtProgress.Multiline = true;
            this.txtProgress.ReadOnly = true;
            this.txtProgress.ScrollBars = ScrollBars.Vertical;
            this.txtProgress.Size = new Size(381, 106);
            // BootFWDownload
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(616, 506);
            this.Controls.Add(this.grpInstruction);
            this.Controls.Add(this.grpFiles);
            this.Controls.Add(this.grpProgress);
            this.Name = "BootFWDownload";
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.btnStartDownload, 0);
            this.grpInstruction.ResumeLayout(false);
            this.grpInstruction.PerformLayout();
            this.grpFiles.ResumeLayout(false);
            this.grpProgress.ResumeLayout(false);
            this.grpProgress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
