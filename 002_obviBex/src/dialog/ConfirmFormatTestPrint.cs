/*
 * Shows a fixed instruction with the mode in bold, plus a print-to-file option. Print passes only
 * the checkbox state to parent.TestGPrint and closes; Cancel closes without a call. Unlike the
 * download confirmation, the button caption stays the same whichever way the checkbox is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// Confirmation before NXFormatDownload test-prints a format. It asks for the printer to be
    /// online and calls parent.TestGPrint with the print-to-file choice.
    /// </summary>
    public class ConfirmFormatTestPrint : Form
    {
        private NXFormatDownload parent;

        private CheckBox chkWriteToFile;
        private Button butCancel;
        private Button butPrint;
        private Label lblInstruction;
        private Label lblMode;

        /// <summary>
        /// The parent is only called from the Print button, after the constructor has stored it.
        /// </summary>
        public ConfirmFormatTestPrint(NXFormatDownload parent)
        {
            InitializeComponent();
            ChangeUILangauge();
            this.parent = parent;
        }

        private void butPrint_Click(object sender, EventArgs e)
        {
            parent.TestGPrint(this.chkWriteToFile.Checked);
            this.Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chkWriteToFile_CheckedChanged(object sender, EventArgs e)
        {
            // Black when ticked and grey otherwise, matching the grey colour set in
            // InitializeComponent.
            this.chkWriteToFile.ForeColor = chkWriteToFile.Checked ? Color.Black : Color.Gray;
        }

        private void ChangeUILangauge()
        {
            this.Text = LanguageStrings.ConfirmTestPrint_ConfirmTestPrint;
            this.lblInstruction.Text = LanguageStrings.ConfirmTestPrint_EnsurePrinterSetTo;
            this.lblMode.Text = LanguageStrings.ConfirmTestPrint_OnlineMode;
            this.chkWriteToFile.Text = LanguageStrings.ConfirmTestPrint_PrintToFile;
            this.butCancel.Text = LanguageStrings._Cancel;
            this.butPrint.Text = LanguageStrings.GraphicsDownload_Print;
        }

        private void InitializeComponent()
        {
            this.chkWriteToFile = new CheckBox();
            this.butCancel = new Button();
            this.butPrint = new Button();
            this.lblInstruction = new Label();
            this.lblMode = new Label();
            this.SuspendLayout();
            this.lblInstruction.Location = new Point(0, 12);
            this.lblInstruction.Size = new Size(293, 19);
            this.lblInstruction.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMode.Font = new Font(this.Font, FontStyle.Bold);
            this.lblMode.Location = new Point(0, 34);
            this.lblMode.Size = new Size(293, 19);
            this.lblMode.TextAlign = ContentAlignment.MiddleCenter;
            this.chkWriteToFile.CheckAlign = ContentAlignment.TopLeft;
            this.chkWriteToFile.ForeColor = Color.Gray;
            this.chkWriteToFile.Location = new Point(9, 64);
            this.chkWriteToFile.Size = new Size(277, 35);
            this.chkWriteToFile.TextAlign = ContentAlignment.TopLeft;
            this.chkWriteToFile.CheckedChanged += new EventHandler(this.chkWriteToFile_CheckedChanged);
            this.butPrint.Location = new Point(69, 105);
            this.butPrint.Size = new Size(75, 35);
            this.butPrint.Click += new EventHandler(this.butPrint_Click);
            this.butCancel.Location = new Point(150, 105);
            this.butCancel.Size = new Size(75, 35);
            this.butCancel.Click += new EventHandler(this.butCancel_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(292, 152);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.chkWriteToFile);
            this.Controls.Add(this.butPrint);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ConfirmFormatTestPrint";
            this.ResumeLayout(false);
        }
    }
}
