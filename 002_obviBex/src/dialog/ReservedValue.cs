/*
 * Fills a three-column read-only list with recall values, font type and language, choosing one of
 * two fixed tables by the printer's model. A null printer gets the general table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// Reference list opened from FontSelection: the recall values (ESC RD&lt;x&gt;) a downloaded
    /// font may use with each style code, and the character sets each style code is meant for.
    /// S84EX/S86EX printers use E-Z and a-z for every style (A-D are reserved).
    /// </summary>
    public class ReservedValue : Form
    {
        private ListView listView;
        private Button btnClose;

        public ReservedValue(ObviBexer printer)
        {
            InitializeComponent();
            this.Text = LanguageStrings.FontSelection_CartridgeFontVal;
            listView.Columns[0].Text = LanguageStrings.ConfigurationInfo_Value;
            listView.Columns[1].Text = LanguageStrings.ReservedValue_FontType;
            listView.Columns[2].Text = LanguageStrings.ReservedValue_Language;
            btnClose.Text = LanguageStrings.CTInterfaceConf_Close;

            // The early return means S84EX/S86EX printers see only their two rows, under a
            // replaced caption.
            if (printer != null && (printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries)))
            {
                this.Text = LanguageStrings.MReserveValueTitle;
                AddRow("E - Z, a - z", LanguageStrings.FontSelection_StyleCode, "");
                AddRow("A - D", LanguageStrings.MReserveValueTitle, "");
                return;
            }
            // Four rows for all other models, one per style code group; the first row has no
            // language entry.
            AddRow("a b d e f g h i j k l m n o p q r s u v w x y z", LanguageStrings.FontSelection_WOIntChSet, "");
            AddRow("F G P S V u v w x y z", LanguageStrings.FontSelection_Standard, "Codepage 850");
            AddRow("t T V u v w x y z", LanguageStrings.FontSelection_Externsion, "Arabic, Thai, Greek");
            AddRow("D d E e M m N n Q q R r v w x y z", LanguageStrings.FontSelection_DoubleByte, "Chinese, Japanese, Korean");
        }

        private void AddRow(string values, string fontType, string language)
        {
            ListViewItem item = new ListViewItem(values);
            item.SubItems.Add(fontType);
            item.SubItems.Add(language);
            listView.Items.Add(item);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Columns start with empty headers that the constructor fills afterwards, and the form
        /// stays above other windows.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            listView = new ListView();
            listView.Location = new Point(10, 10);
            listView.Size = new Size(560, 130);
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.Columns.Add("", 250);
            listView.Columns.Add("", 160);
            listView.Columns.Add("", 145);
            btnClose = new Button();
            btnClose.Location = new Point(495, 148);
            btnClose.Size = new Size(75, 25);
            btnClose.Click += new EventHandler(btnClose_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(580, 182);
            this.Controls.Add(listView);
            this.Controls.Add(btnClose);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Name = "ReservedValue";
            this.ResumeLayout(false);
        }
    }
}
