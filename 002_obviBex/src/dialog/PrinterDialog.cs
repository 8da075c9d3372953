using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// What the small setting dialogs of one printer share: the printer, the fixed dialog frame
    /// with its Close button at the bottom right, the SBPL frame ESC A ESC body ESC Z, and
    /// sending through CommonUtilities.GenericSendSBPL with the wait cursor.
    /// </summary>
    public class PrinterDialog : Form
    {
        private readonly log4net.ILog log;

        protected ObviBexer printer;

        protected PrinterDialog(ObviBexer printer)
        {
            this.printer = printer;
            log = log4net.LogManager.GetLogger(GetType());
        }

        protected Button addButton(string text, int x, int y, int width, EventHandler click)
        {
            Button b = new Button { Text = text, Location = new Point(x, y), Size = new Size(width, 25) };
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        /// <summary>
        /// Adds the Close button 85 by 36 pixels from the bottom right and sets the caption
        /// ("title - printer name") and the fixed dialog frame.
        /// </summary>
        protected void finish(string title, int width, int height)
        {
            addButton(LanguageStrings.CTInterfaceConf_Close, width - 85, height - 36, 75, delegate { Close(); });
            Text = title + " - " + printer.PsName;
            ClientSize = new Size(width, height);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        protected static string esc(string body)
        {
            return "" + (char)27 + "A" + (char)27 + body + (char)27 + "Z";
        }

        /// <summary>
        /// "192.168.1.1" as "192168001001", or null (after showing error) when it is not an address.
        /// </summary>
        protected static string ipDigits(string text, string error)
        {
            IPAddress address;
            if (!IPAddress.TryParse(text.Trim(), out address) || address.GetAddressBytes().Length != 4)
            {
                MessageBox.Show(error, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            byte[] b = address.GetAddressBytes();
            return b[0].ToString("D3") + b[1].ToString("D3") + b[2].ToString("D3") + b[3].ToString("D3");
        }

        protected Exception send(string cmd)
        {
            return send(delegate { CommonUtilities.GenericSendSBPL(printer, cmd, false); });
        }

        protected Exception send(byte[] cmd)
        {
            return send(delegate { CommonUtilities.GenericSendSBPL(printer, cmd, false); });
        }

        /// <summary>
        /// Runs sending with the wait cursor. Null, or what it threw (logged).
        /// </summary>
        private Exception send(Action sending)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                sending();
                return null;
            }
            catch (Exception ex)
            {
                log.Debug(GetType().Name + " - Exception : " + ex);
                return ex;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
