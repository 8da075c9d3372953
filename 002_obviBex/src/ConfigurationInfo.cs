/*
 * Shows one printer's configuration as a table and turns the edited choices back into a command.
 * init stores the printer and Main, sets the captions and calls load. load needs readConfig to
 * succeed before fillTable, which reads config.ConfigDict. fillTable builds one drop-down per
 * choice field from PGConfigWriter's code tables and records each editor in editors under its
 * field name. buildCommand reads those editors back into a field-to-text map, checks the
 * power-saving minutes and passes the map to PGConfigWriter.Build. The reset button repeats load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
    public class ConfigurationInfo : PGConfigForm
    {
        private Main main = null;
        // Setting name -> the control showing it.
        private Dictionary<string, Control> editors = new Dictionary<string, Control>();

        private Button butReset;

        public ConfigurationInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty until init assigns printer; the window caption includes it.
        /// </summary>
        public string PrinterName
        {
            get { return printer == null ? "" : printer.PsName; }
        }

        /// <summary>
        /// Only the reset button is created here; the table and the other three buttons belong to
        /// the base form, and layoutTable places all four.
        /// </summary>
        private void InitializeComponent()
        {
            this.butReset = new Button();
            this.SuspendLayout();

            this.table.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            layoutTable(new Size(600, 400), new[] { 180, 240, 160 }, 140, 418, AnchorStyles.Bottom | AnchorStyles.Right, butSubmit, butToFile, butReset, butCancel);
            this.butReset.Click += new EventHandler(this.butReset_Click);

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
            // Runs after printer is assigned, so the caption gets the real printer name instead of
            // an empty one.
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
            // fillTable dereferences config.ConfigDict, so it is reached only when readConfig
            // reports success.
            if (!readConfig())
            {
                return false;
            }
            fillTable();
            return true;
        }

        private static string label(string field)
        {
            // Any field without a case here is labelled with its own field name.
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
            // For a CL4NX dictionary this flag disables every drop-down, makes the minutes box
            // read-only and disables both sending buttons.
            bool writable = !(d is CL4NXConfigDict);
            table.SuspendLayout();
            // editors is cleared along with the table so that a reload does not leave controls
            // from the previous fill, since buildCommand reads every entry.
            clearTable();
            editors.Clear();

            addRow(bold(LanguageStrings.ConfigurationInfo_Name), bold(LanguageStrings.ConfigurationInfo_Value), bold(LanguageStrings.ConfigurationInfo_Remark));
            // When PrintResolution is null or empty, HeadDotDensity is shown in its place.
            string resolution = string.IsNullOrEmpty(d.PrintResolution) ? d.HeadDotDensity : d.PrintResolution;
            addRow(text(label("PrintResolution")), text(resolution), text(LanguageStrings.ConfigurationInfo_Fixed));

            foreach (string field in PGConfigWriter.ChoiceFields(d))
            {
                Dictionary<string, string> codes = PGConfigWriter.Table(d, field);
                string current = PGConfigWriter.Current(d, field);
                // A field with no code table gets a plain text cell and no editor, so buildCommand
                // sends no value for it.
                if (codes == null || codes.Count == 0)
                {
                    addRow(text(label(field)), text(current), text(LanguageStrings.ConfigurationInfo_NotApplicable));
                    continue;
                }
                ComboBox combo = new ComboBox();
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.Width = 230;
                // The list shows the display names, the dictionary values, and buildCommand sends
                // back the chosen name rather than its code.
                foreach (string option in codes.Values)
                {
                    combo.Items.Add(option);
                }
                // A current value that is not among the options, such as UNEXPECTED_VALUE, leaves
                // nothing selected, and buildCommand then leaves that field out.
                if (!string.IsNullOrEmpty(current) && combo.Items.Contains(current))
                {
                    combo.SelectedItem = current;
                }
                combo.Enabled = writable;
                editors[field] = combo;
                addRow(text(label(field)), combo, text(""));
            }

            // Only these three dictionary types get the minutes box; for the others PowerSaving is
            // not in editors and is not checked.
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

        private static Label bold(string value)
        {
            Label l = text(value);
            l.Font = new Font(l.Font, FontStyle.Bold);
            return l;
        }

        protected override PrintToFile newPrintToFile()
        {
            return new PrintToFile(this, LanguageStrings.ConfigurationInfo_Caption);
        }

        /// <summary>
        /// The command for what the window shows now.
        /// </summary>
        protected override string buildCommand()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (KeyValuePair<string, Control> entry in editors)
            {
                ComboBox combo = entry.Value as ComboBox;
                if (combo != null)
                {
                    // A drop-down with nothing selected adds no entry.
                    if (combo.SelectedItem != null)
                    {
                        values[entry.Key] = combo.SelectedItem.ToString();
                    }
                }
                else
                {
                    // Non-combo editors, here only the minutes box, are sent as trimmed text.
                    values[entry.Key] = entry.Value.Text.Trim();
                }
            }
            if (values.ContainsKey("PowerSaving"))
            {
                int minutes;
                // The range is inclusive: "0" and "999" pass, while "1000", "-1", "" or "abc" show
                // the message and no command is built.
                if (!int.TryParse(values["PowerSaving"], out minutes) || minutes < 0 || minutes > 999)
                {
                    MessageBox.Show(LanguageStrings.ConfigurationInfo_Enter0_999PwdOff, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
            return PGConfigWriter.Build(printer, config, values);
        }

        /// <summary>
        /// Reads the configuration from the printer again.
        /// </summary>
        private void butReset_Click(object sender, EventArgs e)
        {
            // When reading fails, load returns before fillTable, so the table keeps the values
            // from the previous read.
            if (!load())
            {
                MessageBox.Show(LanguageStrings.ConfigurationInfo_GetPrnCfgErr, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
