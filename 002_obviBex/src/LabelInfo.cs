/*
 * Shows the label settings read from the printer in a modal table and turns the user's edits back
 * into a command. init reads the configuration, picks the fields for the model, and adds one row
 * per field: a caption from label, a text box holding the current value, and the allowed range
 * from range. editors links each field name to its box and is shared by init and buildCommand.
 * buildCommand checks that every box holds a number before it hands the strings to
 * PGConfigWriter.Build.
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
    /// Modal "Label configuration": label size, start positions, offsets and gap as the printer
    /// reports them (ConfigurationGetter), with their allowed ranges. Changes go back in the
    /// model's PG command (PGConfigWriter) or into a file chosen in PrintToFile. CL4NX is shown
    /// read-only.
    /// </summary>
    public class LabelInfo : PGConfigForm
    {
        /// <summary>
        /// Field name to its text box. init clears and refills it so that a repeated init keeps no
        /// boxes from an earlier table.
        /// </summary>
        private Dictionary<string, TextBox> editors = new Dictionary<string, TextBox>();

        public LabelInfo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            layoutTable(new Size(520, 300), new[] { 200, 110, 190 }, 170, 316, AnchorStyles.Top | AnchorStyles.Left, butSubmit, butToFile, butCancel);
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
            // A field without a case here uses its own key as the caption, so a name that
            // PGConfigWriter.LabelFields adds still gets a visible row.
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
            // A field without a case gets an empty range column.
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

            // If readConfig fails, no rows are built, and the false return tells the caller not to
            // show the dialog.
            if (!readConfig())
            {
                MessageBox.Show(LanguageStrings.ConfigurationInfo_GetPrnCfgErr, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            ConfigDict d = config.ConfigDict;

            // For CL4NX the boxes are read-only, and both send buttons are disabled further down.
            // The field list is fixed here instead of coming from PGConfigWriter.
            bool writable = !(d is CL4NXConfigDict);
            string[] fields = d is CL4NXConfigDict
                ? new[] { "LabelHeight", "LabelWidth", "VerticalStart", "HorizontalStart", "LabelPitchOffset", "TearOffset", "CutterOffset", "DispenserOffset" }
                : PGConfigWriter.LabelFields(d);
            clearTable();
            editors.Clear();
            // Rows follow the order of fields, and that order is also the insertion order of
            // editors.
            foreach (string field in fields)
            {
                TextBox box = new TextBox();
                box.Width = 100;
                box.Text = PGConfigWriter.Current(d, field);
                box.ReadOnly = !writable;
                editors[field] = box;
                addRow(text(label(field)), box, text(range(d, field)));
            }
            butSubmit.Enabled = writable;
            butToFile.Enabled = writable;
            return true;
        }

        protected override PrintToFile newPrintToFile()
        {
            return new PrintToFile(this, LanguageStrings.LabelInfo_LblConfInfo);
        }

        /// <summary>
        /// The command for the values shown, or null after telling the user which value is not a
        /// number.
        /// </summary>
        protected override string buildCommand()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (KeyValuePair<string, TextBox> entry in editors)
            {
                double number;
                string value = entry.Value.Text.Trim();
                // The trimmed text must parse as a double under the current culture. For example,
                // "12.5" passes but "12mm" fails. The trimmed string, not the parsed number, goes
                // on to Build, and no range check is made here.
                if (!double.TryParse(value, out number))
                {
                    MessageBox.Show(LanguageStrings.LabelInfo_InvalidValueFor + " " + label(entry.Key), LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    entry.Value.Focus();
                    // Stops at the first bad box, so later boxes are not checked and no command is
                    // built.
                    return null;
                }
                values[entry.Key] = value;
            }
            return PGConfigWriter.Build(printer, config, values);
        }
    }
}
