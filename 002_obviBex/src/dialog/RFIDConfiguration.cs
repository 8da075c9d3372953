/*
 * Shows a two-option dialog and, on Set, sends the RM command for the checked mode through the
 * base class send, then reports success or the exception's message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// "RFID Mode Setup" for CG2 and CT printers: switches the printer between RFID mode and
    /// normal mode with ESC A ESC RM 1 (RFID) or 0 (normal) ESC Z, sent through
    /// CommonUtilities.GenericSendSBPL. The printer restarts in the new mode.
    /// </summary>
    public class RFIDConfiguration : PrinterDialog
    {
        private RadioButton radioRFID;
        private RadioButton radioNormal;
        private Button butSet;

        public RFIDConfiguration(ObviBexer printer)
            : base(printer)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            GroupBox group = new GroupBox { Text = LanguageStrings.RFIDModeDZ, Location = new Point(10, 10), Size = new Size(260, 76) };
            radioRFID = new RadioButton { Text = LanguageStrings.RFIDModeDZ, Location = new Point(10, 20), Size = new Size(240, 20), Checked = true };
            radioNormal = new RadioButton { Text = LanguageStrings.Main_BNormalOperation, Location = new Point(10, 46), Size = new Size(240, 20) };
            group.Controls.Add(radioRFID);
            group.Controls.Add(radioNormal);
            Controls.Add(group);
            butSet = addButton(LanguageStrings.CTInterfaceConf_Set, 114, 96, 75, butSet_Click);
            finish(LanguageStrings.RFIDCModeSetDZ, 280, 132);
            ResumeLayout(false);
        }

        private void butSet_Click(object sender, EventArgs e)
        {
            // Only switching to RFID mode asks for confirmation; choosing normal mode sends at
            // once.
            if (radioRFID.Checked && MessageBox.Show(LanguageStrings.RFIDConfSetToRFIDModDZ, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // The base send returns the exception instead of throwing, so on failure the error is
            // shown and the dialog stays open; on success it closes.
            Exception ex = send(esc("RM" + (radioRFID.Checked ? "1" : "0")));
            if (ex != null)
            {
                MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(LanguageStrings.RFIDModCommSentDZ + Environment.NewLine + LanguageStrings.RFIDRebootingDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
