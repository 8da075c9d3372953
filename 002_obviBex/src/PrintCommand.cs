using System;
using System.Drawing;
using System.Windows.Forms;

using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    /// <summary>
    /// The print-command window Main.sendPrintCommand opens for the selected printer. Nothing wires
    /// sendPrintCommand to a control, so the window only holds the printer it was opened for.
    /// </summary>
    public class PrintCommand : Form
    {
        private ObviBexer printer;

        public PrintCommand(ObviBexer printer)
        {
            this.printer = printer;
            this.Text = LanguageStrings.PrCommPrintCommDZ + (printer != null ? " - " + printer.PsName : "");
            this.ClientSize = new Size(400, 200);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "PrintCommand";
        }
    }
}
