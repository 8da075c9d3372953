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
    public class RFIDConfiguration : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private ObviBexer printer;
        private RadioButton radioRFID;
        private RadioButton radioNormal;
        private Button butSet;
        private Button butClose;

        public RFIDConfiguration(ObviBexer printer)
        {
            this.printer = printer;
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
            butSet = new Button { Text = LanguageStrings.CTInterfaceConf_Set, Location = new Point(114, 96), Size = new Size(75, 25) };
            butSet.Click += new EventHandler(butSet_Click);
            butClose = new Button { Text = LanguageStrings.CTInterfaceConf_Close, Location = new Point(195, 96), Size = new Size(75, 25) };
            butClose.Click += delegate { Close(); };
            Controls.Add(butSet);
            Controls.Add(butClose);
            Text = LanguageStrings.RFIDCModeSetDZ + " - " + printer.PsName;
            ClientSize = new Size(280, 132);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ResumeLayout(false);
        }

        private void butSet_Click(object sender, EventArgs e)
        {
            if (radioRFID.Checked && MessageBox.Show(LanguageStrings.RFIDConfSetToRFIDModDZ, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            string cmd = "" + (char)27 + "A" + (char)27 + "RM" + (radioRFID.Checked ? "1" : "0") + (char)27 + "Z";
            try
            {
                Cursor = Cursors.WaitCursor;
                CommonUtilities.GenericSendSBPL(printer, cmd, false);
                Cursor = Cursors.Default;
                MessageBox.Show(LanguageStrings.RFIDModCommSentDZ + Environment.NewLine + LanguageStrings.RFIDRebootingDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                log.Debug("RFIDConfiguration - Exception : " + ex);
                MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
