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
    /// "Printer configuration" window, one per printer (Main keeps them by PsName). It shows the
    /// configuration ConfigurationGetter reads, lets the choice settings be changed, and sends
    /// them back as the model's PG command (PGConfigWriter, CommonUtilities.setPGCommand) or
    /// writes that command to a file chosen in PrintToFile. CL4NX has no PG command, so its
    /// configuration is shown read-only.
    /// </summary>
    public class ConfigurationInfo : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private ObviBexer printer = null;
        private Main main = null;
        private ConfigurationGetter config = null;
        private string writeToFileName = null;
        // Setting name -> the control showing it.
        private Dictionary<string, Control> editors = new Dictionary<string, Control>();

        private TableLayoutPanel table;
        private Button butSubmit;
        private Button butToFile;
        private Button butReset;
        private Button butCancel;

        public ConfigurationInfo()
        {
            InitializeComponent();
        }

        public string PrinterName
        {
            get { return printer == null ? "" : printer.PsName; }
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
            this.butReset = new Button();
            this.butCancel = new Button();
            this.SuspendLayout();

            this.table.Location = new Point(8, 8);
            this.table.Size = new Size(600, 400);
            this.table.AutoScroll = true;
            this.table.ColumnCount = 3;
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180));
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240));
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            this.table.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            Button[] buttons = { butSubmit, butToFile, butReset, butCancel };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Size = new Size(110, 25);
                buttons[i].Location = new Point(140 + i * 118, 418);
                buttons[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                this.Controls.Add(buttons[i]);
            }
            this.butSubmit.Click += new EventHandler(this.butSubmit_Click);
            this.butToFile.Click += new EventHandler(this.butToFile_Click);
            this.butReset.Click += new EventHandler(this.butReset_Click);
            this.butCancel.Click += new EventHandler(this.butCancel_Click);

            this.ClientSize = new Size(616, 452);
            this.Controls.Add(this.table);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "ConfigurationInfo";
            this.ResumeLayout(false);
        }

        private void ChangeUILangauge()
        {
            this.Text = LanguageStrings.ConfigurationInfo_Caption + " - " + PrinterName;
            this.butSubmit.Text = LanguageStrings.ConfigurationInfo_Submit;
            this.butToFile.Text = LanguageStrings.ConfirmTestPrint_PrintToFile;
            this.butReset.Text = LanguageStrings.ConfigurationInfo_Reset;
            this.butCancel.Text = LanguageStrings.ConfigurationInfo_Cancel;
        }

        /// <summary>
        /// Reads the configuration and fills the window. False (after a message) when the printer
        /// gave none; Main then enables its button again.
        /// </summary>
        public bool init(ObviBexer printer, Main main)
        {
            this.printer = printer;
            this.main = main;
            ChangeUILangauge();
            if (!load())
            {
                MessageBox.Show(LanguageStrings.ConfigurationInfo_GetPrnCfgErr, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private bool load()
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
            if (config.ConfigDict == null)
            {
                return false;
            }
            fillTable();
            return true;
        }

        private static string label(string field)
        {
            switch (field)
            {
                case "PrintMethod": return LanguageStrings.ConfigurationInfo_PrnMethod;
                case "PrintResolution": return LanguageStrings.ConfigurationInfo_PrnResolutoin;
                case "PrintSpeed": return LanguageStrings.ConfigurationInfo_PrnSpeed;
                case "PrintingMode": return LanguageStrings.ConfigurationInfo_PrintMode;
                case "CutterMotion": return LanguageStrings.ConfigurationInfo_CutterMode;
                case "DispensingMotion": return LanguageStrings.ConfigurationInfo_DispenseMode;
                case "Linerless": return LanguageStrings.ConfigurationInfo_LinerlessMedia;
                case "PrintDarkness": return LanguageStrings.ConfigurationInfo_Darkness;
                case "PrintDarknessLvl": return LanguageStrings.ConfigurationInfo_DarknessRange;
                case "SensorType": return LanguageStrings.ConfigurationInfo_SensorSetting;
                case "ZeroSlash": return LanguageStrings.ConfigurationInfo_ZeroSlash;
                case "KanjiCode": return LanguageStrings.ConfigurationInfo_KanjiCode;
                case "InitialFeed": return LanguageStrings.ConfigurationInfo_IniFeed;
                case "ProportionPitch": return LanguageStrings.ConfigurationInfo_PrnPitch;
                case "BuzzerSound": return LanguageStrings.ConfigurationInfo_Buzzer;
                case "PowerSaving": return LanguageStrings.ConfigurationInfo_AutoPowerOff;
            }
            return field;
        }

        private void fillTable()
        {
            ConfigDict d = config.ConfigDict;
            bool writable = !(d is CL4NXConfigDict);
            table.SuspendLayout();
            table.Controls.Clear();
            table.RowStyles.Clear();
            editors.Clear();
            table.RowCount = 0;

            addRow(bold(LanguageStrings.ConfigurationInfo_Name), bold(LanguageStrings.ConfigurationInfo_Value), bold(LanguageStrings.ConfigurationInfo_Remark));
            string resolution = string.IsNullOrEmpty(d.PrintResolution) ? d.HeadDotDensity : d.PrintResolution;
            addRow(text(label("PrintResolution")), text(resolution), text(LanguageStrings.ConfigurationInfo_Fixed));

            foreach (string field in PGConfigWriter.ChoiceFields(d))
            {
                Dictionary<string, string> codes = PGConfigWriter.Table(d, field);
                string current = PGConfigWriter.Current(d, field);
                if (codes == null || codes.Count == 0)
                {
                    addRow(text(label(field)), text(current), text(LanguageStrings.ConfigurationInfo_NotApplicable));
                    continue;
                }
                ComboBox combo = new ComboBox();
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.Width = 230;
                foreach (string option in codes.Values)
                {
                    combo.Items.Add(option);
                }
                if (!string.IsNullOrEmpty(current) && combo.Items.Contains(current))
                {
                    combo.SelectedItem = current;
                }
                combo.Enabled = writable;
                editors[field] = combo;
                addRow(text(label(field)), combo, text(""));
            }

            if (d is S84exConfigDict || d is CW4ConfigDict || d is CL4NXConfigDict)
            {
                TextBox box = new TextBox();
                box.Width = 80;
                box.Text = d.PowerSaving;
                box.ReadOnly = !writable;
                editors["PowerSaving"] = box;
                addRow(text(label("PowerSaving")), box, text(LanguageStrings.ConfigurationInfo_Minutes + " " + LanguageStrings.ConfigurationInfo_Enter0_999PwdOff));
            }
            table.ResumeLayout();
            butSubmit.Enabled = writable;
            butToFile.Enabled = writable;
        }

        private static Label text(string value)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Text = value ?? "";
            return l;
        }

        private static Label bold(string value)
        {
            Label l = text(value);
            l.Font = new Font(l.Font, FontStyle.Bold);
            return l;
        }

        private void addRow(Control name, Control value, Control remark)
        {
            int row = table.RowCount;
            table.RowCount = row + 1;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(name, 0, row);
            table.Controls.Add(value, 1, row);
            table.Controls.Add(remark, 2, row);
        }

        /// <summary>
        /// The command for what the window shows now.
        /// </summary>
        private string buildCommand()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (KeyValuePair<string, Control> entry in editors)
            {
                ComboBox combo = entry.Value as ComboBox;
                if (combo != null)
                {
                    if (combo.SelectedItem != null)
                    {
                        values[entry.Key] = combo.SelectedItem.ToString();
                    }
                }
                else
                {
                    values[entry.Key] = entry.Value.Text.Trim();
                }
            }
            if (values.ContainsKey("PowerSaving"))
            {
                int minutes;
                if (!int.TryParse(values["PowerSaving"], out minutes) || minutes < 0 || minutes > 999)
                {
                    MessageBox.Show(LanguageStrings.ConfigurationInfo_Enter0_999PwdOff, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
            return PGConfigWriter.Build(printer, config, values);
        }

        private void butSubmit_Click(object sender, EventArgs e)
        {
            string cmd = null;
            try
            {
                cmd = buildCommand();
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
                log.Debug("ConfigurationInfo - Exception : " + ex);
                MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void butToFile_Click(object sender, EventArgs e)
        {
            writeToFileName = null;
            PrintToFile dialog = new PrintToFile(this, LanguageStrings.ConfigurationInfo_Caption);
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
                log.Debug("ConfigurationInfo - Exception : " + ex);
                MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the configuration from the printer again.
        /// </summary>
        private void butReset_Click(object sender, EventArgs e)
        {
            if (!load())
            {
                MessageBox.Show(LanguageStrings.ConfigurationInfo_GetPrnCfgErr, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
