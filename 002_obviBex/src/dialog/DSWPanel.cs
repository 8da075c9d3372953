using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// Software DIP switch panel (LE8, GZ; also opened from firmware download, which passes the
    /// selected printers and gets the first one set). Each bank's Set sends
    /// ESC A ESC D2 (or D3) + eight characters, "1" for ON and "0" for OFF from switch 1 to 8,
    /// ESC Z through CommonUtilities.GenericSendSBPL. The printer must be restarted afterwards.
    /// </summary>
    public class DSWPanel : PrinterDialog
    {
        private CheckBox[] dsw2 = new CheckBox[8];
        private CheckBox[] dsw3 = new CheckBox[8];

        public DSWPanel(ObviBexer printer)
            : base(printer)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the first printer of the list is set.
        /// </summary>
        public DSWPanel(List<ObviBexer> printers)
            : this(printers[0])
        {
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Controls.Add(new Label { Text = LanguageStrings.DSWNoteDIPSWDZ, Location = new Point(10, 8), Size = new Size(420, 36) });
            bank("DSW2", dsw2, 48, new EventHandler(butDsw2_Click));
            bank("DSW3", dsw3, 148, new EventHandler(butDsw3_Click));
            finish(LanguageStrings.DSWDipSWPannelDZ, 440, 284);
            ResumeLayout(false);
        }

        private void bank(string name, CheckBox[] switches, int y, EventHandler onSet)
        {
            GroupBox group = new GroupBox { Text = LanguageStrings.DSWPDipSwitchDZ + " " + name, Location = new Point(10, y), Size = new Size(420, 92) };
            for (int i = 0; i < switches.Length; i++)
            {
                group.Controls.Add(new Label { Text = (i + 1).ToString(), Location = new Point(14 + i * 40, 20), Size = new Size(30, 16) });
                switches[i] = new CheckBox { Location = new Point(14 + i * 40, 38), Size = new Size(20, 20) };
                group.Controls.Add(switches[i]);
            }
            group.Controls.Add(new Label { Text = LanguageStrings.DIPOnDZ + " = \u2611  " + LanguageStrings.DIPOFFDZ + " = \u2610", Location = new Point(14, 64), Size = new Size(250, 20) });
            Button set = new Button { Text = LanguageStrings.CTInterfaceConf_Set, Location = new Point(335, 60), Size = new Size(75, 25) };
            set.Click += onSet;
            group.Controls.Add(set);
            Controls.Add(group);
        }

        /// <summary>
        /// After the user confirms question, sends the bank ("D2" or "D3") and tells whether it
        /// was sent.
        /// </summary>
        private void setBank(string question, string bank, CheckBox[] switches, string sent, string failed)
        {
            if (MessageBox.Show(question, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            string bits = "";
            foreach (CheckBox c in switches)
            {
                bits += c.Checked ? "1" : "0";
            }
            if (send(esc(bank + bits)) == null)
            {
                MessageBox.Show(sent + Environment.NewLine + LanguageStrings.DSWPlsRestPrinterDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(failed, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void butDsw2_Click(object sender, EventArgs e)
        {
            setBank(LanguageStrings.DSWAreSurDipSWDZ, "D2", dsw2, LanguageStrings.DSWSettingCommSentDZ, LanguageStrings.DSWErrOccDip2CannotDZ);
        }

        private void butDsw3_Click(object sender, EventArgs e)
        {
            setBank(LanguageStrings.DSWAreyouSureDip3DZ, "D3", dsw3, LanguageStrings.DSWDipSW3CommSentDZ, LanguageStrings.DSWErrOccDip3CanotDZ);
        }
    }
}
