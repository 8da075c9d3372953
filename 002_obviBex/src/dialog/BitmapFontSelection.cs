/*
 * The form fills the TrueType list from the FontUtil.getFontMap keys and receives a character
 * range back through m_DelegateSetSelectedCharacter. On OK it checks the inputs in order: font,
 * name, size, then characters. It then hands a ten-value entry to the parent through Invoke and
 * closes. Only one contiguous range is kept, and a later selection replaces the earlier one.
 * Cancel closes without calling the parent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex.dialog
{
    /// <summary>
    /// Settings of a bitmap font made from a TrueType font: the TrueType font, the name and ID
    /// the printer stores it under, the point size and style, and the characters (chosen in
    /// CharacterSelection). The result goes to FontDownload through m_DelegateSetMBFontEntry.
    /// </summary>
    public class BitmapFontSelection : Form
    {
        /// <summary>
        /// Bound to SetSelectedCharacter in the constructor; it is public so a dialog holding this
        /// form can report the chosen range.
        /// </summary>
        public DelegateSetSelectedCharacter m_DelegateSetSelectedCharacter;

        private FontDownload parent;
        /// <summary>
        /// -1 means no characters have been chosen yet; btnOk_Click refuses to continue while
        /// firstChar is still -1.
        /// </summary>
        private int firstChar = -1;
        private int lastChar = -1;

        private GroupBox grpFont;
        private Label lblTTFont;
        private ComboBox cbTTFont;
        private Label lblFontName;
        /// <summary>
        /// Limited to 32 characters by InitializeComponent; OK trims the text and requires it to be
        /// non-empty.
        /// </summary>
        private TextBox txtFontName;
        private Label lblFontId;
        /// <summary>
        /// Limited to 1-99 by InitializeComponent and sent as its decimal text, e.g. "5".
        /// </summary>
        private NumericUpDown neFontId;
        private GroupBox grpSetting;
        private Label lblFontSize;
        private ComboBox cbFontSize;
        private Label lblFontStyle;
        private CheckBox chkBold;
        private CheckBox chkItalic;
        private Label lblCharacters;
        private Button btnCharacters;
        private Label lblCharacterSelected;
        private Button btnOk;
        private Button btnCancel;

        public BitmapFontSelection(FontDownload parent, ObviBexer printer)
        {
            InitializeComponent();
            this.parent = parent;
            this.m_DelegateSetSelectedCharacter = new DelegateSetSelectedCharacter(this.SetSelectedCharacter);
            ChangeUILangauge();

            // The catalogue FontSelection last loaded (the system fonts by default), so every font in
            // the download list is read from the same font folder.
            foreach (string name in FontUtil.getFontMap().Keys)
            {
                cbTTFont.Items.Add(name);
            }
            // With an empty map nothing is selected, and OK then reports the select-font error.
            if (cbTTFont.Items.Count > 0)
            {
                cbTTFont.SelectedIndex = 0;
            }
            // Adds sizes 6, 8, ... 72, which is 34 entries. The box keeps the default editable
            // style, so other values can be typed; they are checked on OK.
            for (int size = 6; size <= 72; size += 2)
            {
                cbFontSize.Items.Add(size.ToString());
            }
            cbFontSize.Text = "12";
        }

        private void btnCharacters_Click(object sender, EventArgs e)
        {
            CharacterSelection selection = new CharacterSelection(this);
            selection.StartPosition = FormStartPosition.CenterParent;
            selection.ShowDialog(this);
        }

        /// <summary>
        /// Called by CharacterSelection with the first and last character code chosen.
        /// </summary>
        private void SetSelectedCharacter(int start, int end)
        {
            firstChar = start;
            lastChar = end;
            // Example: start 65 and end 90 show "A - Z" and a count of 26 (90 - 65 + 1).
            lblCharacterSelected.Text = LanguageStrings.BitmapFontSelection_CharacterSelected + " " + (char)start + " - " + (char)end
                + "  " + LanguageStrings.BitmapFontSelection_NoOfChars + " " + (end - start + 1);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cbTTFont.SelectedItem == null)
            {
                MessageBox.Show(LanguageStrings.BitmapFontSelection_SelectFont, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string fontName = txtFontName.Text.Trim();
            if (fontName.Length == 0)
            {
                MessageBox.Show(LanguageStrings.BitmapFontSelection_EnterFontName, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int size;
            // Rejects non-integer text such as "10.5", as well as zero and negative sizes.
            if (!int.TryParse(cbFontSize.Text, out size) || size < 1)
            {
                MessageBox.Show(LanguageStrings.BitmapFontSelection_SelectFontSize, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (firstChar == -1)
            {
                MessageBox.Show(LanguageStrings.BitmapFontSelection_SelectCharacters, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only the file name of the mapped path is passed on, without its folder.
            string fontFile = Path.GetFileName(FontUtil.getFontMap()[cbTTFont.SelectedItem.ToString()]);
            // A single key 0 holds one Point whose X is the first character code and whose Y is
            // the last.
            SortedDictionary<int, List<Point>> chars = new SortedDictionary<int, List<Point>>();
            chars.Add(0, new List<Point>(new Point[] { new Point(firstChar, lastChar) }));
            // The style string is "", "B", "I" or "BI".
            string style = (chkBold.Checked ? "B" : "") + (chkItalic.Checked ? "I" : "");

            // Invoke binds arguments by position, so this order must match the parent's delegate.
            // The count is "R" plus the number of characters; 65..90 gives "R26". Invoke waits for
            // the delegate to return before Close runs.
            parent.Invoke(parent.m_DelegateSetMBFontEntry, new object[] { neFontId.Value.ToString(), fontName, fontFile, size.ToString(),
                "R" + (lastChar - firstChar + 1), style, chars, (float)size, chkBold.Checked, chkItalic.Checked });
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ChangeUILangauge()
        {
            this.Text = LanguageStrings.BitmapFontSelection_BitmapFontTitle;
            grpFont.Text = LanguageStrings.BitmapFontSelection_SelectFont;
            lblTTFont.Text = LanguageStrings.BitmapFontSelection_TTFont;
            lblFontName.Text = LanguageStrings.BitmapFontSelection_FontName;
            lblFontId.Text = LanguageStrings.BitmapFontSelection_FontId;
            grpSetting.Text = LanguageStrings.BitmapFontSelection_FontSetting;
            lblFontSize.Text = LanguageStrings.BitmapFontSelection_FontSize;
            lblFontStyle.Text = LanguageStrings.BitmapFontSelection_FontStyle;
            chkBold.Text = LanguageStrings.BitmapFontSelection_Bold;
            chkItalic.Text = LanguageStrings.BitmapFontSelection_Itatic;
            lblCharacters.Text = LanguageStrings.BitmapFontSelection_CharacterSelection;
            btnCharacters.Text = LanguageStrings.BitmapFontSelection_SelectCharacters;
            btnOk.Text = LanguageStrings._OK;
            btnCancel.Text = LanguageStrings._Cancel;
        }

        /// <summary>
        /// Gives every caption in the left column the same 110x20 size at the given position.
        /// </summary>
        private static Label NewLabel(int x, int y)
        {
            Label label = new Label();
            label.Location = new Point(x, y);
            label.Size = new Size(110, 20);
            return label;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            grpFont = new GroupBox();
            grpFont.Location = new Point(10, 8);
            grpFont.Size = new Size(400, 105);
            lblTTFont = NewLabel(10, 22);
            cbTTFont = new ComboBox();
            cbTTFont.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTTFont.Location = new Point(125, 20);
            cbTTFont.Size = new Size(260, 21);
            lblFontName = NewLabel(10, 49);
            txtFontName = new TextBox();
            txtFontName.Location = new Point(125, 47);
            txtFontName.Size = new Size(260, 20);
            txtFontName.MaxLength = 32;
            lblFontId = NewLabel(10, 76);
            neFontId = new NumericUpDown();
            neFontId.Location = new Point(125, 74);
            neFontId.Size = new Size(60, 20);
            neFontId.Minimum = 1;
            neFontId.Maximum = 99;
            grpFont.Controls.AddRange(new Control[] { lblTTFont, cbTTFont, lblFontName, txtFontName, lblFontId, neFontId });

            grpSetting = new GroupBox();
            grpSetting.Location = new Point(10, 118);
            grpSetting.Size = new Size(400, 130);
            lblFontSize = NewLabel(10, 22);
            cbFontSize = new ComboBox();
            cbFontSize.Location = new Point(125, 20);
            cbFontSize.Size = new Size(60, 21);
            lblFontStyle = NewLabel(10, 49);
            chkBold = new CheckBox();
            chkBold.Location = new Point(125, 47);
            chkBold.Size = new Size(90, 20);
            chkItalic = new CheckBox();
            chkItalic.Location = new Point(220, 47);
            chkItalic.Size = new Size(90, 20);
            lblCharacters = NewLabel(10, 76);
            btnCharacters = new Button();
            btnCharacters.Location = new Point(125, 72);
            btnCharacters.Size = new Size(140, 25);
            btnCharacters.Click += new EventHandler(btnCharacters_Click);
            lblCharacterSelected = new Label();
            lblCharacterSelected.Location = new Point(10, 103);
            lblCharacterSelected.Size = new Size(380, 20);
            grpSetting.Controls.AddRange(new Control[] { lblFontSize, cbFontSize, lblFontStyle, chkBold, chkItalic, lblCharacters, btnCharacters, lblCharacterSelected });

            btnOk = new Button();
            btnOk.Location = new Point(254, 256);
            btnOk.Size = new Size(75, 25);
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel = new Button();
            btnCancel.Location = new Point(335, 256);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Click += new EventHandler(btnCancel_Click);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 290);
            this.Controls.AddRange(new Control[] { grpFont, grpSetting, btnOk, btnCancel });
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "BitmapFontSelection";
            this.ResumeLayout(false);
        }
    }
}
