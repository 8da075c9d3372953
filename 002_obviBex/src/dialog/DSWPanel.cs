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
    public class DSWPanel : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private ObviBexer printer;
        private CheckBox[] dsw2 = new CheckBox[8];
        private CheckBox[] dsw3 = new CheckBox[8];

        public DSWPanel(ObviBexer printer)
        {
            this.printer = printer;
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
            Button butClose = new Button { Text = LanguageStrings.CTInterfaceConf_Close, Location = new Point(355, 248), Size = new Size(75, 25) };
            butClose.Click += delegate { Close(); };
            Controls.Add(butClose);
            Text = LanguageStrings.DSWDipSWPannelDZ + " - " + printer.PsName;
            ClientSize = new Size(440, 284);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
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

        private bool send(string bank, CheckBox[] switches)
        {
            string bits = "";
            foreach (CheckBox c in switches)
            {
                bits += c.Checked ? "1" : "0";
            }
            string cmd = "" + (char)27 + "A" + (char)27 + bank + bits + (char)27 + "Z";
            try
            {
                Cursor = Cursors.WaitCursor;
                CommonUtilities.GenericSendSBPL(printer, cmd, false);
                return true;
            }
            catch (Exception ex)
            {
                log.Debug("DSWPanel - Exception : " + ex);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void butDsw2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LanguageStrings.DSWAreSurDipSWDZ, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (send("D2", dsw2))
            {
                MessageBox.Show(LanguageStrings.DSWSettingCommSentDZ + Environment.NewLine + LanguageStrings.DSWPlsRestPrinterDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(LanguageStrings.DSWErrOccDip2CannotDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void butDsw3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LanguageStrings.DSWAreyouSureDip3DZ, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (send("D3", dsw3))
            {
                MessageBox.Show(LanguageStrings.DSWDipSW3CommSentDZ + Environment.NewLine + LanguageStrings.DSWPlsRestPrinterDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(LanguageStrings.DSWErrOccDip3CanotDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
