/*
 * Lets the user choose a certificate or private key file and send it to the printer as one framed
 * command. The download click checks that the file exists and asks for confirmation. Certificates
 * are parsed with X509Certificate2 so unreadable files are rejected. The size is limited to what a
 * six-digit length can hold. Header, body and trailer are copied into one array and passed to the
 * base dialog's send.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// Certificate download for the LAN/WLAN (EAP) settings. A certificate (CA or client) is
    /// checked by loading it as an X.509 certificate; a private key is sent as it is. The file is
    /// sent through CommonUtilities.GenericSendSBPL as
    /// ESC A ESC CE + type ("0" CA certificate, "1" client certificate, "2" private key) +
    /// length in 6 digits + the file bytes + ESC Z.
    /// </summary>
    public class LanCertDownload : PrinterDialog
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The selected index is the type digit written into the command, so the items must stay in
        /// the order CA, client, key.
        /// </summary>
        private ComboBox cbType;
        private TextBox txtFile;
        private Button butBrowse;
        private Button butDownload;

        public LanCertDownload(ObviBexer printer)
            : base(printer)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Controls.Add(new Label { Text = LanguageStrings.CDCertificateDZ, Location = new Point(10, 14), Size = new Size(110, 20) });
            cbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(124, 10), Size = new Size(250, 20) };
            cbType.Items.AddRange(new object[] { "CA certificate", "Client certificate", "Private key" });
            cbType.SelectedIndex = 0;
            Controls.Add(cbType);
            txtFile = new TextBox { Location = new Point(10, 42), Size = new Size(328, 20) };
            Controls.Add(txtFile);
            butBrowse = addButton("...", 344, 40, 30, butBrowse_Click);
            butBrowse.Height = 23;
            butDownload = addButton(LanguageStrings.CTCICertDownldDZ, 188, 76, 105, butDownload_Click);
            finish(LanguageStrings.CDNetwCertDownlDZ, 384, 112);
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        private void butBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Certificate files (*.cer;*.crt;*.pem;*.der;*.key;*.pfx)|*.cer;*.crt;*.pem;*.der;*.key;*.pfx|All files (*.*)|*.*";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                txtFile.Text = dialog.FileName;
            }
        }

        private void butDownload_Click(object sender, EventArgs e)
        {
            string file = txtFile.Text.Trim();
            if (!File.Exists(file))
            {
                MessageBox.Show(LanguageStrings.LCDselPrTDownlDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show(LanguageStrings.LCDConfCertDownlDZ, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                MessageBox.Show(LanguageStrings.LCDcerdAborByUsrDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            byte[] data;
            try
            {
                data = File.ReadAllBytes(file);
                // Only indexes 0 and 1 are parsed. The constructor throws on data it cannot read
                // as a certificate, which lands in the catch below; a private key is not checked.
                if (cbType.SelectedIndex < 2)
                {
                    new X509Certificate2(data);
                }
            }
            catch (Exception ex)
            {
                log.Debug("LanCertDownload - validation failed : " + ex);
                MessageBox.Show(LanguageStrings.LCDCertValFailedDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The length field has six digits, so 999999 bytes is the largest size that fits.
            if (data.Length > 999999)
            {
                MessageBox.Show(LanguageStrings.LCDValidationFailedDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // For a client certificate of 1500 bytes, the header is ESC A ESC CE followed by "1"
            // and "001500".
            byte[] head = Encoding.ASCII.GetBytes("" + (char)27 + "A" + (char)27 + "CE" + cbType.SelectedIndex + data.Length.ToString("D6"));
            byte[] tail = Encoding.ASCII.GetBytes("" + (char)27 + "Z");
            byte[] cmd = new byte[head.Length + data.Length + tail.Length];
            head.CopyTo(cmd, 0);
            data.CopyTo(cmd, head.Length);
            tail.CopyTo(cmd, head.Length + data.Length);
            // send returns the failure as an exception, or null when the command went out.
            Exception error = send(cmd);
            if (error != null)
            {
                MessageBox.Show(LanguageStrings.LCDFailtoSendCertCommDZ + " : " + error.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(LanguageStrings.LCDCertdownlSuccDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
