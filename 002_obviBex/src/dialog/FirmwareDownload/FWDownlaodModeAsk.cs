using System;
using System.Drawing;
using System.Windows.Forms;

using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex.dialog.FirmwareDownload
{
    /// <summary>
    /// Asks whether the firmware goes by the normal (flash) download or by the boot download,
    /// which is for advanced users; boot mode can be marked as emulation firmware.
    /// </summary>
    public class FWDownlaodModeAsk : Form
    {
        public const int NORMAL_MODE = 0;
        public const int BOOT_MODE = 1;
        public const int CANCELLED = 3;
        public const int BOOT_MODE_EMULATION = 4;

        // Closing the window without OK counts as cancel.
        private int modeState = CANCELLED;

        public FWDownlaodModeAsk()
        {
            InitializeComponent();

            if (CommonUtilities.RalmeVexVersion)
                this.Icon = obviBex.Properties.Resources.okiIcon;
            else
                this.Icon = obviBex.Properties.Resources.icon1;

            this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem;
            rbFlash.Text = LanguageStrings.SDMFlDownlModeDZ;
            rbBoot.Text = LanguageStrings.SDMBootDownlModeDZ;
            lblAdvanced.Text = LanguageStrings.SDMForAdvUsersOnlyDZ;
            chkEmulation.Text = LanguageStrings.FVEmulFirmwDZ;
            btnOK.Text = LanguageStrings._OK;
            btnCancel.Text = LanguageStrings._Cancel;
        }

        /// <summary>
        /// 0 normal download, 1 boot download, 4 boot download of emulation firmware, 3 cancelled.
        /// </summary>
        public int BootDownloadModeState()
        {
            return modeState;
        }

        private void rbBoot_CheckedChanged(object sender, EventArgs e)
        {
            chkEmulation.Enabled = rbBoot.Checked;
            if (!rbBoot.Checked)
                chkEmulation.Checked = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbBoot.Checked)
                modeState = chkEmulation.Checked ? BOOT_MODE_EMULATION : BOOT_MODE;
            else
                modeState = NORMAL_MODE;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            modeState = CANCELLED;
            this.Close();
        }

        private RadioButton rbFlash;
        private RadioButton rbBoot;
        private Label lblAdvanced;
        private CheckBox chkEmulation;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.rbFlash = new RadioButton();
            this.rbBoot = new RadioButton();
            this.lblAdvanced = new Label();
            this.chkEmulation = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.rbFlash.AutoSize = true;
            this.rbFlash.Checked = true;
            this.rbFlash.Location = new Point(20, 18);
            this.rbBoot.AutoSize = true;
            this.rbBoot.Location = new Point(20, 48);
            this.rbBoot.CheckedChanged += new EventHandler(this.rbBoot_CheckedChanged);
            this.lblAdvanced.AutoSize = true;
            this.lblAdvanced.ForeColor = Color.Red;
            this.lblAdvanced.Location = new Point(38, 70);
            this.chkEmulation.AutoSize = true;
            this.chkEmulation.Enabled = false;
            this.chkEmulation.Location = new Point(38, 92);
            this.btnOK.Location = new Point(150, 128);
            this.btnOK.Size = new Size(80, 23);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(236, 128);
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(330, 164);
            this.Controls.Add(this.rbFlash);
            this.Controls.Add(this.rbBoot);
            this.Controls.Add(this.lblAdvanced);
            this.Controls.Add(this.chkEmulation);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FWDownlaodModeAsk";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
