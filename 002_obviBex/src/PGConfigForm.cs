using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using obviBex.dialog;
using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    /// <summary>
    /// What ConfigurationInfo and LabelInfo share: a three-column table of the settings
    /// ConfigurationGetter reads, and the buttons that send the PG command the window builds
    /// (buildCommand) to the printer (CommonUtilities.setPGCommand) or write it to a file chosen
    /// in PrintToFile.
    /// </summary>
    public abstract class PGConfigForm : Form
    {
        private readonly log4net.ILog log;

        protected ObviBexer printer = null;
        internal ConfigurationGetter config = null;
        private string writeToFileName = null;

        protected TableLayoutPanel table = new TableLayoutPanel();
        protected Button butSubmit = new Button();
        protected Button butToFile = new Button();
        protected Button butCancel = new Button();

        protected PGConfigForm()
        {
            log = log4net.LogManager.GetLogger(GetType());
            butSubmit.Click += new EventHandler(butSubmit_Click);
            butToFile.Click += new EventHandler(butToFile_Click);
            butCancel.Click += new EventHandler(butCancel_Click);
        }

        /// <summary>
        /// Puts the table at (8, 8) with the given size and column widths, and adds the buttons in
        /// a row from (x, y), 110 by 25 and 118 apart.
        /// </summary>
        protected void layoutTable(Size tableSize, int[] columns, int x, int y, AnchorStyles anchor, params Button[] buttons)
        {
            table.Location = new Point(8, 8);
            table.Size = tableSize;
            table.AutoScroll = true;
            table.ColumnCount = columns.Length;
            foreach (int width in columns)
            {
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width));
            }
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Size = new Size(110, 25);
                buttons[i].Location = new Point(x + i * 118, y);
                buttons[i].Anchor = anchor;
                Controls.Add(buttons[i]);
            }
        }

        /// <summary>
        /// Set by PrintToFile when the user confirms an output file.
        /// </summary>
        public string WriteToFileName
        {
            get { return writeToFileName; }
            set { writeToFileName = value; }
        }

        /// <summary>
        /// The command for what the window shows now, or null after telling the user what is wrong.
        /// </summary>
        protected abstract string buildCommand();

        /// <summary>
        /// The PrintToFile dialog for this window (its constructor takes the concrete window).
        /// </summary>
        protected abstract PrintToFile newPrintToFile();

        /// <summary>
        /// Reads the configuration from the printer; false when it gave none.
        /// </summary>
        protected bool readConfig()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                config = new ConfigurationGetter(printer);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            return config.ConfigDict != null;
        }

        protected void clearTable()
        {
            table.Controls.Clear();
            table.RowStyles.Clear();
            table.RowCount = 0;
        }

        protected static Label text(string value)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Text = value ?? "";
            return l;
        }

        protected void addRow(Control name, Control value, Control remark)
        {
            int row = table.RowCount;
            table.RowCount = row + 1;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(name, 0, row);
            table.Controls.Add(value, 1, row);
            table.Controls.Add(remark, 2, row);
        }

        private void butSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                string cmd = buildCommand();
                if (cmd == null)
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                string result = CommonUtilities.setPGCommand(printer, cmd);
                Cursor = Cursors.Default;
                MessageBox.Show(result, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                log.Debug(GetType().Name + " - Exception : " + ex);
                MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void butToFile_Click(object sender, EventArgs e)
        {
            writeToFileName = null;
            PrintToFile dialog = newPrintToFile();
            dialog.StartPosition = FormStartPosition.CenterParent;
            if (dialog.ShowDialog(this) != DialogResult.OK || writeToFileName == null)
            {
                return;
            }
            try
            {
                string cmd = buildCommand();
                if (cmd == null)
                {
                    return;
                }
                File.WriteAllBytes(writeToFileName, CommonUtilities.String2ByteArray(cmd));
                MessageBox.Show(LanguageStrings.LIcommOutToFileSuccDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                log.Debug(GetType().Name + " - Exception : " + ex);
                MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
