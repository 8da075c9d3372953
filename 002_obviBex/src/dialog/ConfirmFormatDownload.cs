/*
 * The constructor sets fixed captions first and then overwrites the instruction label with text
 * chosen by model, so ChangeUILangauge must run before showInstruction. Only the format ID of
 * formatInfo is used, shown as text. Download passes just the checkbox state to the parent and
 * closes; Cancel closes without calling the parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex.dialog
{
    /// <summary>
    /// Confirmation before a format is downloaded from NXFormatDownload. It shows the format ID
    /// and the printer-mode instruction, and calls parent.DownloadStart with the print-to-file
    /// choice.
    /// </summary>
    public class ConfirmFormatDownload : Form
    {
        private NXFormatDownload parent;
        /// <summary>
        /// Compared with the ObviBexer series constants; an empty or unmatched model gets the
        /// online-mode instruction.
        /// </summary>
        private string model = "";

        private CheckBox chkWriteToFile;
        private Button butCancel;
        private Button butDownload;
        private Label lblInstruction;
        private Label label1;
        private Label lblFormatId;

        public ConfirmFormatDownload(NXFormatDownload parent, string model, FormatDownloadCmd.FormatDownloadInfo formatInfo)
        {
            InitializeComponent();
            ChangeUILangauge();
            this.parent = parent;
            this.model = model;
            this.lblFormatId.Text = formatInfo.formatId.ToString();
            showInstruction();
        }

        private void showInstruction()
        {
            // The CT, D5 and CW4 series get a three-line download-mode text. Equals is an exact,
            // case-sensitive match.
            if (model.Equals(ObviBexer.CTSeries) || model.Equals(ObviBexer.D5Series) || model.Equals(ObviBexer.CW4Series))
            {
                this.lblInstruction.Text = LanguageStrings.GDPlsDownlModeDZ + Environment.NewLine +
                    LanguageStrings.GDDsWSzhow1DZ + Environment.NewLine +
                    LanguageStrings.DGClickPrintWhenReady;
                return;
            }
            this.lblInstruction.Text = LanguageStrings.GDmakeSureIsinOnlModeDZ;
        }

        private void butDownload_Click(object sender, EventArgs e)
        {
            parent.DownloadStart(this.chkWriteToFile.Checked);
            this.Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chkWriteToFile_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWriteToFile.Checked)
            {
                this.chkWriteToFile.ForeColor = Color.Black;
                // The button caption follows the checkbox: "Print" when writing to a file,
                // "Download" otherwise. The grey colour marks the unticked state set in
                // InitializeComponent.
                this.butDownload.Text = LanguageStrings.GraphicsDownload_Print;
            }
            else
            {
                this.chkWriteToFile.ForeColor = Color.Gray;
                this.butDownload.Text = LanguageStrings.GraphicsDownload_Download;
            }
        }

        private void ChangeUILangauge()
        {
            this.Text = LanguageStrings.ConfirmDownload_ConfirmDownload;
            // Fills the "<value>" placeholder of the template with the lower-cased word for
            // format.
            this.label1.Text = LanguageStrings.MFormat_WillBeDown.Replace("<value>", LanguageStrings.MFormat_Format.ToLower());
            this.lblInstruction.Text = LanguageStrings.ConfirmTestPrint_EnsurePrinterSetTo;
            this.chkWriteToFile.Text = LanguageStrings.ConfirmTestPrint_PrintToFile;
            this.butCancel.Text = LanguageStrings._Cancel;
            this.butDownload.Text = LanguageStrings.GraphicsDownload_Download;
        }

        private void InitializeComponent()
        {
            this.chkWriteToFile = new CheckBox();
            this.butCancel = new Button();
            this.butDownload = new Button();
            this.lblInstruction = new Label();
            this.label1 = new Label();
            this.lblFormatId = new Label();
            this.SuspendLayout();
            this.label1.Location = new Point(0, 9);
            this.label1.Size = new Size(293, 19);
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.lblFormatId.Location = new Point(0, 28);
            this.lblFormatId.Size = new Size(293, 19);
            this.lblFormatId.TextAlign = ContentAlignment.MiddleCenter;
            this.lblInstruction.Location = new Point(0, 53);
            this.lblInstruction.Size = new Size(293, 52);
            this.lblInstruction.TextAlign = ContentAlignment.TopCenter;
            this.chkWriteToFile.CheckAlign = ContentAlignment.TopLeft;
            this.chkWriteToFile.ForeColor = Color.Gray;
            this.chkWriteToFile.Location = new Point(9, 108);
            this.chkWriteToFile.Size = new Size(277, 35);
            this.chkWriteToFile.TextAlign = ContentAlignment.TopLeft;
            this.chkWriteToFile.CheckedChanged += new EventHandler(this.chkWriteToFile_CheckedChanged);
            this.butDownload.Location = new Point(69, 145);
            this.butDownload.Size = new Size(75, 35);
            this.butDownload.Click += new EventHandler(this.butDownload_Click);
            this.butCancel.Location = new Point(150, 145);
            this.butCancel.Size = new Size(75, 35);
            this.butCancel.Click += new EventHandler(this.butCancel_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(292, 192);
            this.Controls.Add(this.lblFormatId);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.chkWriteToFile);
            this.Controls.Add(this.butDownload);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ConfirmFormatDownload";
            this.ResumeLayout(false);
        }
    }
}
