using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using obviBex.dialog;
using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    /// <summary>
    /// Modal "Label configuration": label size, start positions, offsets and gap as the printer
    /// reports them (ConfigurationGetter), with their allowed ranges. Changes go back in the
    /// model's PG command (PGConfigWriter) or into a file chosen in PrintToFile. CL4NX is shown
    /// read-only.
    /// </summary>
    public class LabelInfo : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private ObviBexer printer = null;
        private ConfigurationGetter config = null;
        private string writeToFileName = null;
        private Dictionary<string, TextBox> editors = new Dictionary<string, TextBox>();

        private TableLayoutPanel table;
        private Button butSubmit;
        private Button butToFile;
        private Button butCancel;

        public LabelInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by PrintToFile when the user confirms an output file.
        /// </summary>
        public string WriteToFileName
        {
            get { return writeToFileName; }
            set { writeToFileName = value; }
        }

        private void InitializeComponent()
        {
            this.table = new TableLayoutPanel();
            this.butSubmit = new Button();
            this.butToFile = new Button();
            this.butCancel = new Button();
            this.SuspendLayout();
            this.table.Location = new Point(8, 8);
            this.table.Size = new Size(520, 300);
            this.table.AutoScroll = true;
            this.table.ColumnCount = 3;
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190));
            Button[] buttons = { butSubmit, butToFile, butCancel };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Size = new Size(110, 25);
                buttons[i].Location = new Point(170 + i * 118, 316);
                this.Controls.Add(buttons[i]);
            }
            this.butSubmit.Click += new EventHandler(this.butSubmit_Click);
            this.butToFile.Click += new EventHandler(this.butToFile_Click);
            this.butCancel.Click += new EventHandler(this.butCancel_Click);
            this.ClientSize = new Size(536, 350);
            this.Controls.Add(this.table);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LabelInfo";
            this.ResumeLayout(false);
        }

        private static string label(string field)
        {
            switch (field)
            {
                case "LabelHeight": return LanguageStrings.LabelInfo_VlblSize;
                case "LabelWidth": return LanguageStrings.LabelInfo_HLblSize;
                case "VerticalStart": return LanguageStrings.LabelInfo_VStart;
                case "HorizontalStart": return LanguageStrings.LabelInfo_HStart;
                case "LabelPitchOffset": return LanguageStrings.LabelInfo_PitchOffset;
                case "TearOffset": return LanguageStrings.LabelInfo_TearOff;
                case "CutterOffset": return LanguageStrings.LabelInfo_CutterOffset;
                case "DispenserOffset": return LanguageStrings.LabelInfo_DispenserOffset;
                case "LabelGap": return LanguageStrings.LabelInfo_LblGapSize;
            }
            return field;
        }

        private static string range(ConfigDict d, string field)
        {
            switch (field)
            {
                case "LabelHeight": return d.LabelHeight_Range;
                case "LabelWidth": return d.LabelWidth_Range;
                case "VerticalStart": return d.VerticalOffset_Range;
                case "HorizontalStart": return d.HorizontalOffset_Range;
                case "LabelPitchOffset": return d.PitchOffset_Range;
                case "TearOffset": return d.TearOffset_Range;
                case "CutterOffset": return d.CutterOffset_Range;
                case "DispenserOffset": return d.DispenserOffset_Range;
                case "LabelGap": return d.GapSize_range;
            }
            return "";
        }

        /// <summary>
        /// Reads the label settings. False (after a message) when the printer gave none.
        /// </summary>
        public bool init(ObviBexer printer, Main main)
        {
            this.printer = printer;
            this.Text = LanguageStrings.LabelInfo_LblConfInfo + " - " + printer.PsName;
            this.butSubmit.Text = LanguageStrings.ConfigurationInfo_Submit;
            this.butToFile.Text = LanguageStrings.ConfirmTestPrint_PrintToFile;
            this.butCancel.Text = LanguageStrings.ConfigurationInfo_Cancel;

            Cursor = Cursors.WaitCursor;
            try
            {
                config = new ConfigurationGetter(printer);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            ConfigDict d = config.ConfigDict;
            if (d == null)
            {
                MessageBox.Show(LanguageStrings.ConfigurationInfo_GetPrnCfgErr, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            bool writable = !(d is CL4NXConfigDict);
            string[] fields = d is CL4NXConfigDict
                ? new[] { "LabelHeight", "LabelWidth", "VerticalStart", "HorizontalStart", "LabelPitchOffset", "TearOffset", "CutterOffset", "DispenserOffset" }
                : PGConfigWriter.LabelFields(d);
            table.Controls.Clear();
            table.RowStyles.Clear();
            table.RowCount = 0;
            editors.Clear();
            foreach (string field in fields)
            {
                TextBox box = new TextBox();
                box.Width = 100;
                box.Text = PGConfigWriter.Current(d, field);
                box.ReadOnly = !writable;
                editors[field] = box;
                int row = table.RowCount;
                table.RowCount = row + 1;
                table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                table.Controls.Add(new Label { AutoSize = true, Text = label(field) }, 0, row);
                table.Controls.Add(box, 1, row);
                table.Controls.Add(new Label { AutoSize = true, Text = range(d, field) ?? "" }, 2, row);
            }
            butSubmit.Enabled = writable;
            butToFile.Enabled = writable;
            return true;
        }

        /// <summary>
        /// The command for the values shown, or null after telling the user which value is not a
        /// number.
        /// </summary>
        private string buildCommand()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (KeyValuePair<string, TextBox> entry in editors)
            {
                double number;
                string value = entry.Value.Text.Trim();
                if (!double.TryParse(value, out number))
                {
                    MessageBox.Show(LanguageStrings.LabelInfo_InvalidValueFor + " " + label(entry.Key), LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    entry.Value.Focus();
                    return null;
                }
                values[entry.Key] = value;
            }
            return PGConfigWriter.Build(printer, config, values);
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
                log.Debug("LabelInfo - Exception : " + ex);
                MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void butToFile_Click(object sender, EventArgs e)
        {
            writeToFileName = null;
            PrintToFile dialog = new PrintToFile(this, LanguageStrings.LabelInfo_LblConfInfo);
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
                log.Debug("LabelInfo - Exception : " + ex);
                MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
