using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using log4net;

using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// Tools > Send SBPL to printer driver: sends an SBPL file as raw data through the print queue of
    /// an installed printer driver, the chosen number of times with the chosen interval between the
    /// copies. Where no queue or no spooler exists, the error is reported and nothing is sent.
    /// </summary>
    public class SendPrinterDriver : Form
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public SendPrinterDriver()
        {
            InitializeComponent();
            ChangeUILangauge();
            LoadDrivers();
        }

        private void ChangeUILangauge()
        {
            this.Text = LanguageStrings.SendPrinterDriver_menu;
            lblInfo.Text = LanguageStrings.SendPrinterDriver_Info;
            grpSpooler.Text = LanguageStrings.SendPrinterDriver_Spooler;
            lblDriver.Text = LanguageStrings.SendPrinterDriver_Driver;
            lblFile.Text = LanguageStrings.DZInputFileNameDZ;
            btnBrowse.Text = LanguageStrings.FWDownload_LM_Browse;
            lblQty.Text = LanguageStrings.SendPrinterDriver_Qty;
            lblInterval.Text = LanguageStrings.SendPrinterDriver_Interval;
            lblNote.Text = LanguageStrings.SendPrinterDriver_Note;
            btnSend.Text = LanguageStrings.SBPLCommandDlgNew_Send;
            btnClose.Text = LanguageStrings.CTInterfaceConf_Close;
        }

        /// <summary>
        /// Fills the driver list with the installed printers (print queues).
        /// </summary>
        private void LoadDrivers()
        {
            try
            {
                foreach (string name in PrinterSettings.InstalledPrinters)
                    cmbDriver.Items.Add(name);
            }
            catch (Exception ex)
            {
                log.Error("SendPrinterDriver(LoadDrivers): " + ex.Message);
                lblStatus.Text = LanguageStrings.SPDUnabToRetrPRDriveDZ;
                return;
            }
            if (cmbDriver.Items.Count > 0)
                cmbDriver.SelectedIndex = 0;
            else
                lblStatus.Text = LanguageStrings.SPDNoPrDrivAvailDZ;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = LanguageStrings.DZOpenSBPLDZ;
                dialog.Filter = "SBPL (*.txt;*.prn;*.dat)|*.txt;*.prn;*.dat|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtFile.Text = dialog.FileName;
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (cmbDriver.SelectedItem == null)
            {
                MessageBox.Show(LanguageStrings.SPDNoPrDrivAvailDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!File.Exists(txtFile.Text))
            {
                MessageBox.Show(LanguageStrings.SPDfileDoesNotExistDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (numQty.Value < 1)
            {
                MessageBox.Show(LanguageStrings.SPDPlesInpPrQTYDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string driver = (string)cmbDriver.SelectedItem;
            byte[] data = File.ReadAllBytes(txtFile.Text);
            int qty = (int)numQty.Value;
            int interval = (int)numInterval.Value;
            string docName = Path.GetFileName(txtFile.Text);

            btnSend.Enabled = false;
            Cursor = Cursors.WaitCursor;
            Thread thread = new Thread(delegate ()
            {
                string error = null;
                try
                {
                    for (int i = 0; i < qty; i++)
                    {
                        if (i > 0)
                            Thread.Sleep(interval);
                        SendRaw(driver, docName, data);
                        int sent = i + 1;
                        Post(delegate () { lblStatus.Text = sent + " / " + qty; });
                    }
                }
                catch (Exception ex)
                {
                    log.Error("SendPrinterDriver(btnSend_Click): " + ex.Message);
                    error = ex.Message;
                }
                Post(delegate ()
                {
                    btnSend.Enabled = true;
                    Cursor = Cursors.Default;
                    if (error != null)
                        MessageBox.Show(this, LanguageStrings.SPanErrorHasOccurDZ + Environment.NewLine + error, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(this, LanguageStrings.SBPLCommSentToPrSuccDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                });
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void Post(MethodInvoker work)
        {
            try
            {
                if (!IsDisposed)
                    BeginInvoke(work);
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Raw data to the print queue (winspool)

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class DOCINFO
        {
            [MarshalAs(UnmanagedType.LPWStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPWStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPWStr)] public string pDataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterW", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterW", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int StartDocPrinter(IntPtr hPrinter, int level, [In] DOCINFO pDocInfo);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

        /// <summary>
        /// Writes data unchanged (RAW) as one print job to the queue of the named printer.
        /// </summary>
        private static void SendRaw(string printerName, string docName, byte[] data)
        {
            IntPtr hPrinter;
            if (!OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            try
            {
                DOCINFO info = new DOCINFO();
                info.pDocName = docName;
                info.pDataType = "RAW";
                if (StartDocPrinter(hPrinter, 1, info) == 0)
                    throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
                try
                {
                    StartPagePrinter(hPrinter);
                    int written;
                    bool ok = WritePrinter(hPrinter, data, data.Length, out written);
                    EndPagePrinter(hPrinter);
                    if (!ok || written != data.Length)
                        throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
                }
                finally
                {
                    EndDocPrinter(hPrinter);
                }
            }
            finally
            {
                ClosePrinter(hPrinter);
            }
        }

        #endregion

        private Label lblInfo;
        private GroupBox grpSpooler;
        private Label lblDriver;
        private ComboBox cmbDriver;
        private Label lblFile;
        private TextBox txtFile;
        private Button btnBrowse;
        private Label lblQty;
        private NumericUpDown numQty;
        private Label lblInterval;
        private NumericUpDown numInterval;
        private Label lblNote;
        private Label lblStatus;
        private Button btnSend;
        private Button btnClose;

        private void InitializeComponent()
        {
            lblInfo = new Label();
            grpSpooler = new GroupBox();
            lblDriver = new Label();
            cmbDriver = new ComboBox();
            lblFile = new Label();
            txtFile = new TextBox();
            btnBrowse = new Button();
            lblQty = new Label();
            numQty = new NumericUpDown();
            lblInterval = new Label();
            numInterval = new NumericUpDown();
            lblNote = new Label();
            lblStatus = new Label();
            btnSend = new Button();
            btnClose = new Button();
            grpSpooler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numQty).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numInterval).BeginInit();
            SuspendLayout();

            lblInfo.Location = new Point(12, 9);
            lblInfo.Size = new Size(440, 30);
            lblInfo.Name = "lblInfo";

            lblDriver.Location = new Point(10, 25);
            lblDriver.Size = new Size(110, 20);
            cmbDriver.Location = new Point(125, 22);
            cmbDriver.Size = new Size(300, 21);
            cmbDriver.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDriver.Name = "cmbDriver";
            lblFile.Location = new Point(10, 55);
            lblFile.Size = new Size(110, 20);
            txtFile.Location = new Point(125, 52);
            txtFile.Size = new Size(219, 20);
            txtFile.Name = "txtFile";
            btnBrowse.Location = new Point(350, 50);
            btnBrowse.Size = new Size(75, 23);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            lblQty.Location = new Point(10, 85);
            lblQty.Size = new Size(110, 20);
            numQty.Location = new Point(125, 83);
            numQty.Size = new Size(80, 20);
            numQty.Minimum = 1;
            numQty.Maximum = 9999;
            numQty.Value = 1;
            numQty.Name = "numQty";
            lblInterval.Location = new Point(10, 113);
            lblInterval.Size = new Size(110, 20);
            numInterval.Location = new Point(125, 111);
            numInterval.Size = new Size(80, 20);
            numInterval.Minimum = 0;
            numInterval.Maximum = 600000;
            numInterval.Increment = 100;
            numInterval.Value = 1000;
            numInterval.Name = "numInterval";
            grpSpooler.Location = new Point(12, 45);
            grpSpooler.Size = new Size(440, 145);
            grpSpooler.Controls.Add(lblDriver);
            grpSpooler.Controls.Add(cmbDriver);
            grpSpooler.Controls.Add(lblFile);
            grpSpooler.Controls.Add(txtFile);
            grpSpooler.Controls.Add(btnBrowse);
            grpSpooler.Controls.Add(lblQty);
            grpSpooler.Controls.Add(numQty);
            grpSpooler.Controls.Add(lblInterval);
            grpSpooler.Controls.Add(numInterval);

            lblNote.Location = new Point(12, 198);
            lblNote.Size = new Size(440, 30);
            lblNote.Name = "lblNote";
            lblStatus.Location = new Point(12, 232);
            lblStatus.Size = new Size(270, 20);
            lblStatus.Name = "lblStatus";
            btnSend.Location = new Point(296, 230);
            btnSend.Size = new Size(75, 23);
            btnSend.Name = "btnSend";
            btnSend.Click += new EventHandler(btnSend_Click);
            btnClose.Location = new Point(377, 230);
            btnClose.Size = new Size(75, 23);
            btnClose.Name = "btnClose";
            btnClose.Click += new EventHandler(btnClose_Click);

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(464, 265);
            Controls.Add(lblInfo);
            Controls.Add(grpSpooler);
            Controls.Add(lblNote);
            Controls.Add(lblStatus);
            Controls.Add(btnSend);
            Controls.Add(btnClose);
            CancelButton = btnClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "SendPrinterDriver";
            Icon = obviBex.Properties.Resources.icon1;
            grpSpooler.ResumeLayout(false);
            grpSpooler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numQty).EndInit();
            ((System.ComponentModel.ISupportInitialize)numInterval).EndInit();
            ResumeLayout(false);
        }
    }
}
