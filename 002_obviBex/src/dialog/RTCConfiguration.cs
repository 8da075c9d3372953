/*
 * Reads a date and a time from two pickers, packs them into the WT body and sends it through the
 * base class send, showing one message for success and another for any failure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// Sets the printer's real-time clock with the SBPL calendar command
    /// ESC A ESC WT YYMMDDhhmm ESC Z, sent through CommonUtilities.GenericSendSBPL with the
    /// printer's non-standard protocol codes applied when it uses them.
    /// </summary>
    public class RTCConfiguration : PrinterDialog
    {
        private DateTimePicker pickDate;
        private DateTimePicker pickTime;
        private Button butSet;

        public RTCConfiguration(ObviBexer printer)
            : base(printer)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            GroupBox group = new GroupBox { Text = LanguageStrings.RTCConfiguration_GroupTitle, Location = new Point(10, 10), Size = new Size(300, 90) };
            group.Controls.Add(new Label { Text = LanguageStrings.RTCConfiguration_Date + " (" + LanguageStrings.RTCConfiguration_Year + "/" + LanguageStrings.RTCConfiguration_Month + "/" + LanguageStrings.RTConfiguration_Day + ")", Location = new Point(8, 24), Size = new Size(140, 20) });
            pickDate = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy/MM/dd", Location = new Point(150, 20), Size = new Size(140, 20) };
            group.Controls.Add(pickDate);
            group.Controls.Add(new Label { Text = LanguageStrings.RTCConfiguration_Time + " (" + LanguageStrings.RTCConfiguration_Hour + ":" + LanguageStrings.RTCConfiguration_Minute + ")", Location = new Point(8, 56), Size = new Size(140, 20) });
            pickTime = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true, Location = new Point(150, 52), Size = new Size(140, 20) };
            group.Controls.Add(pickTime);
            Controls.Add(group);
            Controls.Add(new Label { Text = LanguageStrings.RTCConfiguration_Warning, Location = new Point(10, 106), Size = new Size(300, 34) });
            butSet = addButton(LanguageStrings.CTInterfaceConf_Set, 154, 146, 75, butSet_Click);
            finish(LanguageStrings.RTCConfiguration_MenuTitle, 320, 182);
            ResumeLayout(false);
        }

        private void butSet_Click(object sender, EventArgs e)
        {
            DateTime d = pickDate.Value;
            DateTime t = pickTime.Value;
            // Only the date part of pickDate and the time part of pickTime are used; each field is
            // padded to two digits and the year keeps its last two, so 9 o'clock and 5 minutes
            // give 0905.
            string value = (d.Year % 100).ToString("D2") + d.Month.ToString("D2") + d.Day.ToString("D2") + t.Hour.ToString("D2") + t.Minute.ToString("D2");
            string cmd = esc("WT" + value);
            if (!printer.StandardProtocol)
            {
                // Runs after framing, so the conversion applies to the finished command.
                cmd = CommonUtilities.SBPLNonStandConf(cmd, printer);
            }
            // Any failure gives the same message; the exception's text is not shown.
            if (send(cmd) != null)
            {
                MessageBox.Show(LanguageStrings.RTCCommCantBeSentDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(LanguageStrings.RTCCommSentDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
