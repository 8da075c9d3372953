/*
 * Builds the Help > FAQ dialog, a read-only text box that lists, for each task of the utility, the
 * menu and item that open it. All the text comes from the current language's strings, so the list
 * follows the UI language. The constructor lays out the controls, then builds one line per table
 * row. Plain strips mnemonic ampersands and trailing dots or spaces from menu texts before they
 * are shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    /// <summary>
    /// Help > FAQ: where each job of the utility is found, as "task: menu > item", built from the
    /// menu texts of the current language.
    /// </summary>
    public class FAQ : Form
    {
        public FAQ()
        {
            InitializeComponent();
            // The window title reuses the Help menu item's text, cleaned by Plain so no ampersand
            // or trailing dots show.
            this.Text = Plain(LanguageStrings.Main_toolStripMenuItem3);

            // The four top-level menu names are cleaned once here, so the middle column of the
            // table below is already plain and the loop does not clean it again.
            string printer = Plain(LanguageStrings.Main_printerToolStripMenuItem);
            string tools = Plain(LanguageStrings.Main_toolsToolStripMenuItem);
            string options = Plain(LanguageStrings.Main_optionsToolStripMenuItem);
            string help = Plain(LanguageStrings.Main_helpToolStripMenuItem);
            // Each row is task label, top-level menu, menu item; several rows use the same string
            // for the task and the item, which is why the first and third columns are both passed
            // through Plain.
            string[,] entries = new string[,]
            {
                { LanguageStrings.Main_AddPrinter, printer, LanguageStrings.Main_addNewPrinterToolStripMenuItem },
                { LanguageStrings.Main_AutoDiscovery, printer, LanguageStrings.Main_autoDiscoverToolStripMenuItem },
                { LanguageStrings.Main_firmwareDownloadToolStripMenuItem, tools, LanguageStrings.Main_firmwareDownloadToolStripMenuItem },
                { LanguageStrings.Main_DownloadFont, tools, LanguageStrings.Main_fontDownloadToolStripMenuItem },
                { LanguageStrings.GraphicsDownload, tools, LanguageStrings.Main_graphicsDownloadToolStripMenuItem },
                { LanguageStrings.Main_graphicsConversionToolStripMenuItem, tools, LanguageStrings.Main_graphicsConversionToolStripMenuItem },
                { LanguageStrings.Main_FormatDownload, tools, LanguageStrings.Main_FormatDownload },
                { LanguageStrings.Main_sendSBPLCommandsToolStripMenuItem, tools, LanguageStrings.Main_sendSBPLCommandsToolStripMenuItem },
                { LanguageStrings.Main_SendPrinterDriver, tools, LanguageStrings.Main_SendPrinterDriver },
                { LanguageStrings.Main_massApplyConfiguratoinToolStripMenuItem, tools, LanguageStrings.Main_massApplyConfiguratoinToolStripMenuItem },
                { LanguageStrings.Main_iPAssignmentToolToolStripMenuItem, tools, LanguageStrings.Main_iPAssignmentToolToolStripMenuItem },
                { LanguageStrings.tsUnitConvertorDZ, tools, LanguageStrings.tsUnitConvertorDZ },
                { LanguageStrings.tsStatusAlertDZ, tools, LanguageStrings.tsStatusAlertDZ },
                { LanguageStrings.MenThDownloaderDZ, tools, LanguageStrings.MenThDownloaderDZ },
                { LanguageStrings.Main_preferencesToolStripMenuItem, options, LanguageStrings.Main_preferencesToolStripMenuItem },
                { LanguageStrings.Main_checkForUpdateToolStripMenuItem, help, LanguageStrings.Main_checkForUpdateToolStripMenuItem },
                { LanguageStrings.TechnicalSupport_lbl1, help, LanguageStrings.Main_toolStripMenuItem4 },
            };

            string text = "";
            // GetLength(0) is the number of rows, so a row added to the table is listed with no
            // other change.
            for (int i = 0; i < entries.GetLength(0); i++)
            {
                // Each line reads "task: menu > item"; for example, an entry whose texts are
                // "&Save..." under a menu "&File" comes out as "Save: File > Save".
                text += Plain(entries[i, 0]) + ": " + entries[i, 1] + " > " + Plain(entries[i, 2]) + Environment.NewLine;
            }
            txtFaq.Text = text;
            btnClose.Text = LanguageStrings._OK;
        }

        /// <summary>
        /// A menu text without its mnemonic and trailing dots.
        /// </summary>
        private static string Plain(string menuText)
        {
            // A null text gives an empty string rather than an exception. Every ampersand is
            // removed, then any run of dots and spaces at the end, so "Open ..." becomes "Open".
            return menuText == null ? "" : menuText.Replace("&", "").TrimEnd('.', ' ');
        }

        private TextBox txtFaq;
        private Button btnClose;

        /// <summary>
        /// The single button carries DialogResult.OK and is both AcceptButton and CancelButton, so
        /// Enter, Esc and a click all close the dialog when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            txtFaq = new TextBox();
            btnClose = new Button();
            SuspendLayout();
            txtFaq.Location = new Point(12, 12);
            txtFaq.Size = new Size(520, 300);
            txtFaq.Multiline = true;
            txtFaq.ReadOnly = true;
            txtFaq.ScrollBars = ScrollBars.Vertical;
            txtFaq.Name = "txtFaq";
            btnClose.Location = new Point(457, 322);
            btnClose.Size = new Size(75, 23);
            btnClose.DialogResult = DialogResult.OK;
            btnClose.Name = "btnClose";
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(544, 357);
            Controls.Add(txtFaq);
            Controls.Add(btnClose);
            AcceptButton = btnClose;
            CancelButton = btnClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FAQ";
            Icon = obviBex.Properties.Resources.icon1;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
