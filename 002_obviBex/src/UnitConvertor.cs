/*
 * Takes a number and a source unit, target unit and resolution from three drop-down lists, and
 * shows the converted length. ConvertLength goes through inches, and btnConvert_Click parses the
 * input in the user's culture and rounds the result. The unit lists' item order (0 inches, 1 mm, 2
 * dots) and the order of RESOLUTIONS are the contract that lets the selected indexes be passed
 * straight through.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using log4net;

using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    /// <summary>
    /// Tools > Unit convertor: converts a length between inches, millimetres and printer dots at the
    /// chosen printer resolution (dots per inch).
    /// </summary>
    public class UnitConvertor : Form
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Exact number of millimetres in one inch.
        /// </summary>
        private const double MM_PER_INCH = 25.4;
        /// <summary>
        /// Index i matches item i of cmbResolution, which is built from this array; 203 is the
        /// default.
        /// </summary>
        private static readonly int[] RESOLUTIONS = new int[] { 203, 300, 305, 600, 609 };

        public UnitConvertor()
        {
            InitializeComponent();
            ChangeUILangauge();
        }

        private void ChangeUILangauge()
        {
            string inches = LanguageStrings.UCInchesDZ;
            string dots = LanguageStrings.UCDotsDZ;

            // The title bar drops the & mnemonic marker, while the group box keeps it.
            this.Text = LanguageStrings.UCConversionDZ.Replace("&", "");
            grpConversion.Text = LanguageStrings.UCConversionDZ;
            lblValue.Text = LanguageStrings.UCEnterVAlTOConvertingDZ;
            lblFrom.Text = LanguageStrings.UCConvertingFromDZ;
            lblTo.Text = LanguageStrings.UCConvertingToDZ;
            lblResolution.Text = LanguageStrings.UCprinterresolutionDZ;
            grpResult.Text = LanguageStrings.UCResultDZ;
            lblResult.Text = LanguageStrings.UCConvertedValueDZ;
            btnConvert.Text = LanguageStrings.UCConvertDZ;
            btnClear.Text = LanguageStrings.UCClearDZ;
            btnClose.Text = LanguageStrings.CTInterfaceConf_Close;

            // The unit lists keep their order: 0 = inches, 1 = millimetres, 2 = dots.
            foreach (ComboBox box in new ComboBox[] { cmbFrom, cmbTo })
            {
                box.Items.Clear();
                // "mm" is the same in every language; only inches and dots are localised.
                box.Items.AddRange(new object[] { inches, "mm", dots });
            }
            cmbFrom.SelectedIndex = 0;
            // Defaults to converting inches to dots.
            cmbTo.SelectedIndex = 2;

            cmbResolution.Items.Clear();
            foreach (int dpi in RESOLUTIONS)
                cmbResolution.Items.Add(dpi + " dpi");
            cmbResolution.SelectedIndex = 0;
        }

        /// <summary>
        /// Converts value, given in unit from (0 = inches, 1 = mm, 2 = dots), to unit to, at dpi dots
        /// per inch.
        /// </summary>
        public static double ConvertLength(double value, int from, int to, int dpi)
        {
            // Every unit goes through inches. For example, 10 mm at 300 dpi is 10 / 25.4 = 0.3937
            // in, and 0.3937 * 300 = 118.11 dots.
            double inches;
            if (from == 0)
                inches = value;
            else if (from == 1)
                inches = value / MM_PER_INCH;
            else
                inches = value / dpi;

            // Any from or to value other than 0 or 1 is treated as dots.
            if (to == 0)
                return inches;
            if (to == 1)
                return inches * MM_PER_INCH;
            return inches * dpi;
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the user's culture, so "2,5" is two and a half under a culture with a
                // decimal comma. Float allows surrounding spaces, a sign and an exponent, but not
                // group separators.
                double value = double.Parse(txtValue.Text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture);
                // Safe to index because the list is a DropDownList with index 0 set at start.
                int dpi = RESOLUTIONS[cmbResolution.SelectedIndex];
                double result = ConvertLength(value, cmbFrom.SelectedIndex, cmbTo.SelectedIndex, dpi);
                // Dots are whole numbers; lengths keep three decimals.
                txtResult.Text = cmbTo.SelectedIndex == 2
                    ? Math.Round(result).ToString(CultureInfo.CurrentCulture)
                    : Math.Round(result, 3).ToString(CultureInfo.CurrentCulture);
            }
            catch (Exception ex)
            {
                // Empty or non-numeric text lands here, as does a number too large for a double.
                log.Debug("UnitConvertor(btnConvert_Click): " + ex.Message);
                txtResult.Text = "";
                MessageBox.Show(LanguageStrings.UCErrorOccuredandtryagainDZ, LanguageStrings.Main_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtValue.Text = "";
            txtResult.Text = "";
            // Puts the caret back in the input box for the next value.
            txtValue.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private GroupBox grpConversion;
        private Label lblValue;
        private TextBox txtValue;
        private Label lblFrom;
        private ComboBox cmbFrom;
        private Label lblTo;
        private ComboBox cmbTo;
        private Label lblResolution;
        private ComboBox cmbResolution;
        private GroupBox grpResult;
        private Label lblResult;
        private TextBox txtResult;
        private Button btnConvert;
        private Button btnClear;
        private Button btnClose;

        private void InitializeComponent()
        {
            grpConversion = new GroupBox();
            lblValue = new Label();
            txtValue = new TextBox();
            lblFrom = new Label();
            cmbFrom = new ComboBox();
            lblTo = new Label();
            cmbTo = new ComboBox();
            lblResolution = new Label();
            cmbResolution = new ComboBox();
            grpResult = new GroupBox();
            lblResult = new Label();
            txtResult = new TextBox();
            btnConvert = new Button();
            btnClear = new Button();
            btnClose = new Button();
            grpConversion.SuspendLayout();
            grpResult.SuspendLayout();
            SuspendLayout();

            lblValue.Location = new Point(10, 25);
            lblValue.Size = new Size(160, 20);
            txtValue.Location = new Point(175, 22);
            txtValue.Size = new Size(130, 20);
            txtValue.Name = "txtValue";
            lblFrom.Location = new Point(10, 53);
            lblFrom.Size = new Size(160, 20);
            cmbFrom.Location = new Point(175, 50);
            cmbFrom.Size = new Size(130, 21);
            cmbFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFrom.Name = "cmbFrom";
            lblTo.Location = new Point(10, 81);
            lblTo.Size = new Size(160, 20);
            cmbTo.Location = new Point(175, 78);
            cmbTo.Size = new Size(130, 21);
            cmbTo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTo.Name = "cmbTo";
            lblResolution.Location = new Point(10, 109);
            lblResolution.Size = new Size(160, 20);
            cmbResolution.Location = new Point(175, 106);
            cmbResolution.Size = new Size(130, 21);
            cmbResolution.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbResolution.Name = "cmbResolution";
            grpConversion.Location = new Point(12, 12);
            grpConversion.Size = new Size(320, 140);
            grpConversion.Controls.Add(lblValue);
            grpConversion.Controls.Add(txtValue);
            grpConversion.Controls.Add(lblFrom);
            grpConversion.Controls.Add(cmbFrom);
            grpConversion.Controls.Add(lblTo);
            grpConversion.Controls.Add(cmbTo);
            grpConversion.Controls.Add(lblResolution);
            grpConversion.Controls.Add(cmbResolution);

            lblResult.Location = new Point(10, 25);
            lblResult.Size = new Size(160, 20);
            txtResult.Location = new Point(175, 22);
            txtResult.Size = new Size(130, 20);
            txtResult.ReadOnly = true;
            txtResult.Name = "txtResult";
            grpResult.Location = new Point(12, 160);
            grpResult.Size = new Size(320, 55);
            grpResult.Controls.Add(lblResult);
            grpResult.Controls.Add(txtResult);

            btnConvert.Location = new Point(95, 225);
            btnConvert.Size = new Size(75, 23);
            btnConvert.Name = "btnConvert";
            btnConvert.Click += new EventHandler(btnConvert_Click);
            btnClear.Location = new Point(176, 225);
            btnClear.Size = new Size(75, 23);
            btnClear.Name = "btnClear";
            btnClear.Click += new EventHandler(btnClear_Click);
            btnClose.Location = new Point(257, 225);
            btnClose.Size = new Size(75, 23);
            btnClose.Name = "btnClose";
            btnClose.Click += new EventHandler(btnClose_Click);

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(344, 260);
            Controls.Add(grpConversion);
            Controls.Add(grpResult);
            Controls.Add(btnConvert);
            Controls.Add(btnClear);
            Controls.Add(btnClose);
            AcceptButton = btnConvert;
            CancelButton = btnClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "UnitConvertor";
            Icon = obviBex.Properties.Resources.icon1;
            grpConversion.ResumeLayout(false);
            grpConversion.PerformLayout();
            grpResult.ResumeLayout(false);
            grpResult.PerformLayout();
            ResumeLayout(false);
        }
    }
}
