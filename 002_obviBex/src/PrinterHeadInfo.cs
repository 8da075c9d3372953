/*
 * Asks a printer for its head status and usage counters and shows them in a small fixed dialog.
 * The constructor builds six name and value label pairs; init sets the language texts, sends the
 * request and fills the labels from the reply, and the closing handler re-enables Main's print
 * head button. init returns false without filling anything when there is no printer, the reply
 * lacks STX or it has fewer than seven fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    /// <summary>
    /// Modal head and counter report. It sends SOH "HC" through CommonUtilities.GenericSendSBPL;
    /// the reply is STX, ASCII fields separated by commas, ETX: head status ("0" print head OK,
    /// "1" electric fault), life counter, head counters 1 to 3, cutter counter, dispenser counter.
    /// Main keeps one instance and calls init before each ShowDialog.
    /// </summary>
    public class PrinterHeadInfo : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public const string HEAD_INFO_CMD = "\u0001HC";

        private GroupBox grpHead;
        private GroupBox grpCounter;
        private Label lblHeadStatus;
        private Label lblHeadValue;
        /// <summary>
        /// Index i holds counter i of the reply, which is reply field i + 1 because field 0 is the
        /// head status.
        /// </summary>
        private Label[] counterNames = new Label[6];
        private Label[] counterValues = new Label[6];
        private Button butOk;
        private Main main;

        public PrinterHeadInfo()
        {
            InitializeComponent();
            // Main disables its button while the report is asked for; closing the report gives it back.
            this.FormClosed += delegate { if (main != null) main.m_DelegateControlButton(Main.PRINT_HEAD_BUTTON); };
        }

        private void InitializeComponent()
        {
            this.grpHead = new GroupBox();
            this.grpCounter = new GroupBox();
            this.lblHeadStatus = new Label();
            this.lblHeadValue = new Label();
            this.butOk = new Button();
            this.SuspendLayout();

            this.grpHead.Location = new Point(10, 10);
            this.grpHead.Size = new Size(360, 50);
            this.lblHeadStatus.Location = new Point(10, 20);
            this.lblHeadStatus.Size = new Size(150, 20);
            this.lblHeadValue.Location = new Point(170, 20);
            this.lblHeadValue.Size = new Size(180, 20);
            this.grpHead.Controls.Add(this.lblHeadStatus);
            this.grpHead.Controls.Add(this.lblHeadValue);

            this.grpCounter.Location = new Point(10, 70);
            this.grpCounter.Size = new Size(360, 170);
            for (int i = 0; i < counterNames.Length; i++)
            {
                counterNames[i] = new Label { Location = new Point(10, 20 + i * 24), Size = new Size(150, 20) };
                counterValues[i] = new Label { Location = new Point(170, 20 + i * 24), Size = new Size(180, 20) };
                this.grpCounter.Controls.Add(counterNames[i]);
                this.grpCounter.Controls.Add(counterValues[i]);
            }

            this.butOk.Location = new Point(295, 250);
            this.butOk.Size = new Size(75, 25);
            this.butOk.Text = "OK";
            this.butOk.DialogResult = DialogResult.OK;
            this.butOk.Click += delegate { Close(); };

            this.ClientSize = new Size(380, 285);
            this.Controls.Add(this.grpHead);
            this.Controls.Add(this.grpCounter);
            this.Controls.Add(this.butOk);
            this.AcceptButton = this.butOk;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrinterHeadInfo";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Run on each init, so the texts follow the language current at that call.
        /// </summary>
        private void ChangeUILangauge()
        {
            this.Text = LanguageStrings.PrinterHeadInfo_PrinterHeadInfo;
            this.grpHead.Text = LanguageStrings.PrinterHeadInfo_PrinterHeadStatus;
            this.lblHeadStatus.Text = LanguageStrings.PrinterHeadInfo_HeadStatus;
            this.grpCounter.Text = LanguageStrings.PrinterHeadInfo_PrinterCounterStatus;
            counterNames[0].Text = LanguageStrings.PrinterHeadInfo_LifeCounter;
            counterNames[1].Text = LanguageStrings.PrinterHeadInfo_HeadCounter1;
            counterNames[2].Text = LanguageStrings.PrinterHeadInfo_HeadCounter2;
            counterNames[3].Text = LanguageStrings.PrinterHeadInfo_HeadCounter3;
            counterNames[4].Text = LanguageStrings.PrinterHeadInfo_CutterCounter;
            counterNames[5].Text = LanguageStrings.PrinterHeadInfo_DispenserCounter;
        }

        /// <summary>
        /// Reads the head information. False (after a message) when the printer gives none.
        /// </summary>
        public bool init(ObviBexer printer, Main main)
        {
            this.main = main;
            ChangeUILangauge();
            // No message here, unlike the failed reply case below.
            if (printer == null)
            {
                return false;
            }
            string[] fields = null;
            try
            {
                // Any exception from the send is only logged at debug level; fields stays null and
                // the failure message below is shown.
                string[] reply = CommonUtilities.GenericSendSBPL(printer, HEAD_INFO_CMD, true, 3000);
                if (reply != null && CommonUtilities.getSTX(reply) >= 0)
                {
                    fields = CTOnboardLAN.GetText(reply).Split(',');
                }
            }
            catch (Exception e)
            {
                log.Debug("[" + printer.IpAddr + "] Failed to read printer head info : " + e);
            }
            // Seven fields are needed: the status plus six counters. For example
            // "0,120000,40000,40000,40000,900,15" gives head OK and the six counters in order; any
            // fields after the seventh are ignored.
            if (fields == null || fields.Length < 7)
            {
                MessageBox.Show(LanguageStrings.Main_RequestFail, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // fields[0] is compared untrimmed, so anything other than exactly "0" or "1" shows as
            // unknown.
            if (fields[0] == "0")
            {
                lblHeadValue.Text = LanguageStrings.PrinterHeadInfo_PrintHeadOk;
                lblHeadValue.ForeColor = SystemColors.ControlText;
            }
            else if (fields[0] == "1")
            {
                lblHeadValue.Text = LanguageStrings.PrinterHeadInfo_ElectricFault + " - " + LanguageStrings.PrinterHeadInfo_CheckPrintHead;
                lblHeadValue.ForeColor = Color.Red;
            }
            else
            {
                lblHeadValue.Text = LanguageStrings.PrinterHeadInfo_Unknown;
                lblHeadValue.ForeColor = SystemColors.ControlText;
            }
            for (int i = 0; i < counterValues.Length; i++)
            {
                counterValues[i].Text = fields[i + 1].Trim();
            }
            return true;
        }
    }
}
