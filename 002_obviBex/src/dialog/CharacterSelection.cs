/*
 * Shows the printable ASCII characters in a 16-column grid and lets the user drag out one
 * contiguous run of them. It then reports the lowest and highest chosen code to the owning
 * BitmapFontSelection form. PopulateCharacters fills the grid once at construction. The mouse-down
 * handler records an anchor cell, the mouse-move handler reselects the cells from anchor to
 * pointer in reading order, and mouse-up clears the two empty trailing cells. The start and end
 * text boxes mirror the run, the select-all box sets them directly, and the Ok handler needs both
 * boxes filled before it reduces the selected cells to a min and max code and passes them to the
 * parent's delegate through Invoke.
 */
#region Using

using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Drawing;
using obviBex.Resources.MultiLanguage;

#endregion

namespace obviBex.dialog
{
    /// <summary>
    /// Dialog form that keeps its owning form so the Ok handler can send the chosen range back to
    /// it.
    /// </summary>
    public class CharacterSelection : System.Windows.Forms.Form
    {
        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvCharacters;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.TextBox txtEndChar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtStartChar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private CheckBox cbxSelectAllChar;
        /// <summary>
        /// Owning form; its m_DelegateSetSelectedCharacter is invoked with the first and last code
        /// when Ok succeeds.
        /// </summary>
        private BitmapFontSelection parent;
        /// <summary>
        /// Grid size set by PopulateCharacters (6 rows, 16 columns) and read by UnselectAll.
        /// </summary>
        private int noOfRows;
        private int noOfColumns;
        /// <summary>
        /// Anchor cell of the current drag, set on left mouse-down and moved to column 13 when an
        /// empty last-row cell is pressed; the mouse-move handler measures the run from here.
        /// </summary>
        private int row;
        private int column;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on the Dispose() path; the finalizer path goes
            // straight to the base.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid is read-only with no headers, no scrollbars and per-cell
        /// selection, and both text boxes are read-only, so only the handlers fill them.
        /// ChangeUILangauge later overwrites the English texts set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharacterSelection));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxSelectAllChar = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtEndChar = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtStartChar = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvCharacters = new System.Windows.Forms.DataGridView();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCharacters)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxSelectAllChar);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtEndChar);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtStartChar);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dgvCharacters);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(465, 235);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Characters";
            // 
            // cbxSelectAllChar
            // 
            this.cbxSelectAllChar.AutoSize = true;
            this.cbxSelectAllChar.Location = new System.Drawing.Point(8, 177);
            this.cbxSelectAllChar.Name = "cbxSelectAllChar";
            this.cbxSelectAllChar.Size = new System.Drawing.Size(124, 17);
            this.cbxSelectAllChar.TabIndex = 7;
            this.cbxSelectAllChar.Text = "Select All Characters";
            this.cbxSelectAllChar.UseVisualStyleBackColor = true;
            this.cbxSelectAllChar.CheckedChanged += new System.EventHandler(this.cbxSelectAllChar_CheckedChanged);
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(6, 157);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(451, 18);
            this.label6.TabIndex = 6;
            this.label6.Text = "* Please select the characters that you want to download.";
            // 
            // txtEndChar
            // 
            this.txtEndChar.Location = new System.Drawing.Point(308, 204);
            this.txtEndChar.Name = "txtEndChar";
            this.txtEndChar.ReadOnly = true;
            this.txtEndChar.Size = new System.Drawing.Size(100, 20);
            this.txtEndChar.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(229, 207);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "End Character:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStartChar
            // 
            this.txtStartChar.Location = new System.Drawing.Point(87, 204);
            this.txtStartChar.Name = "txtStartChar";
            this.txtStartChar.ReadOnly = true;
            this.txtStartChar.Size = new System.Drawing.Size(100, 20);
            this.txtStartChar.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 207);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Start Character:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvCharacters
            // 
            this.dgvCharacters.AllowUserToAddRows = false;
            this.dgvCharacters.AllowUserToDeleteRows = false;
            this.dgvCharacters.AllowUserToResizeColumns = false;
            this.dgvCharacters.AllowUserToResizeRows = false;
            this.dgvCharacters.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCharacters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCharacters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCharacters.ColumnHeadersVisible = false;
            this.dgvCharacters.Location = new System.Drawing.Point(6, 19);
            this.dgvCharacters.Name = "dgvCharacters";
            this.dgvCharacters.ReadOnly = true;
            this.dgvCharacters.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvCharacters.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCharacters.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvCharacters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvCharacters.Size = new System.Drawing.Size(451, 135);
            this.dgvCharacters.TabIndex = 0;
            this.dgvCharacters.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCharacters_CellMouseDown);
            this.dgvCharacters.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCharacters_CellMouseMove);
            this.dgvCharacters.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvCharacters_MouseUp);
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(34, 270);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 1;
            this.butOk.Text = "Ok";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(124, 270);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 2;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // CharacterSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(485, 296);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CharacterSelection";
            this.Text = "Character Selection";
            this.Load += new System.EventHandler(this.CharacterSelection_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCharacters)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public CharacterSelection(BitmapFontSelection parent)
        {
            // Must run first because PopulateCharacters binds to dgvCharacters, which this
            // creates.
            InitializeComponent();

            PopulateCharacters();

            this.parent = parent;

            // Runs after the designer texts are set, so the localized strings replace them.
            this.ChangeUILangauge();
        }

        /// <summary>
        /// Builds a 6 x 16 table of untyped columns and binds it to the grid. The 95 codes from 32
        /// to 126 give 95 / 16 = 5 full rows plus a remainder of 15, so a sixth row is added. The
        /// fill loop stops once the counter reaches 126, so cells hold codes 32 to 125: rows 0 to 4
        /// take 32 to 111, and row 5 takes 112 to 125 in columns 0 to 13. Columns 14 and 15 of the
        /// last row stay empty, and the mouse handlers work around them.
        /// </summary>
        private void PopulateCharacters()
        {
            DataTable dtbl = new DataTable();
            UInt32 dtbl_startIndex = 32;    //SPACE
            UInt32 dtbl_finalIndex = 126;
            int noOfChar = (int)(dtbl_finalIndex - dtbl_startIndex) + 1;
            int maxCols = 16;
            int noOfRows = noOfChar / 16;
            if (noOfChar % 16 > 0)
                noOfRows++;

            this.noOfRows = noOfRows;
            this.noOfColumns = maxCols;

            if (dtbl != null)
            {
                for (int i = 0; i < maxCols; i++)
                    dtbl.Columns.Add();

                for (int i = 0; i < noOfRows; i++)
                    dtbl.Rows.Add();
            }

            for (int i = 0; i < noOfRows; i++)
            {
                for (int j = 0; j < maxCols; j++)
                {
                    // The break only leaves the inner loop; the outer loop keeps running, but each
                    // later row breaks at once too.
                    if (dtbl_startIndex >= dtbl_finalIndex)
                    {
                        break;
                    }

                    // A space would look blank, so code 32 is shown as the marker "<S>", which
                    // butOk_Click maps back to 32.
                    if (dtbl_startIndex == 32)
                    {
                        dtbl.Rows[i][j] = "<S>";
                        dtbl_startIndex++;
                    }
                    else
                    {
                        dtbl.Rows[i][j] = Convert.ToChar(dtbl_startIndex);
                        dtbl_startIndex++;
                    }
                }

            }

            dgvCharacters.DataSource = dtbl;
            // 28 pixels each makes the 16 columns 448 wide, inside the 451-pixel grid with
            // scrollbars off.
            for (int i = 0; i < dgvCharacters.Columns.Count; i++)
            {
                dgvCharacters.Columns[i].Width = 28;
            }

        }

        /// <summary>
        /// Checks that a start and end are shown, then reduces the selected cells to their lowest
        /// and highest code. Only the min and max reach the parent, so the selection is treated as
        /// one range; selecting '0' through '9' sends 48 and 57.
        /// </summary>
        private void butOk_Click(object sender, System.EventArgs e)
        {
            bool allFine = true;

            if (string.IsNullOrEmpty(this.txtStartChar.Text) || string.IsNullOrEmpty(this.txtEndChar.Text))
            {
                allFine = false;
            }
            

            if (!allFine)
            {
                MessageBox.Show(LanguageStrings.CharacterSelection_WrongSelectionChar,
                                LanguageStrings.Main_Error,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            DataGridViewSelectedCellCollection selectedCells = dgvCharacters.SelectedCells;

            // Seeds for the min/max scan. Any real code (32 to 125) is below 0xFF and at least 32,
            // so both get replaced; if every selected cell is empty they stay 255 and 32.
            int first = 0xFF; // highest character
            int last = 32;

            string[] unicharStr = new String[selectedCells.Count];
            int[] uniChar = new Int32[selectedCells.Count];

            // startChar handling
            for (int i = 0; i < uniChar.Length; i++)
            {
                unicharStr[i] = selectedCells[i].Value.ToString();

                if (unicharStr[i].Equals("<S>"))
                {
                    uniChar[i] = 32;
                }
                else if (unicharStr[i].Length > 0)
                {
                    // A one-character ASCII string gives one byte equal to its code, e.g. "A" ->
                    // 65. Empty cells are skipped here and in the min/max scan below.
                    byte[] unicharIntStr = Encoding.ASCII.GetBytes(unicharStr[i]);
                    uniChar[i] = Int32.Parse(unicharIntStr[0].ToString());
                }
            }

            for (int i = 0; i < uniChar.Length; i++)
            {
                if (unicharStr[i].Length == 0)
                {
                    continue;
                }
                if (uniChar[i] < first)
                {
                    first = uniChar[i];
                }
                if (uniChar[i] > last)
                {
                    last = uniChar[i];
                }
            }

            // Invoke runs the delegate on the parent's UI thread with first and last boxed as
            // objects; the dialog closes only after it returns.
            parent.Invoke(parent.m_DelegateSetSelectedCharacter, new Object[] { first, last });
            this.Close();
        }

        private void butCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A left press starts a new drag: the pressed cell becomes the anchor and both text boxes
        /// show it. Columns 15 and 14 of the last row are empty, so a press there is moved to
        /// column 13 ('}'), the last filled cell, and the anchor column is set to 13 to match.
        /// </summary>
        private void dgvCharacters_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                row = e.RowIndex;
                column = e.ColumnIndex;

                if (row == dgvCharacters.Rows.Count - 1 && column == dgvCharacters.Columns.Count - 1)
                {
                    dgvCharacters[column, dgvCharacters.Rows.Count - 1].Selected = false;
                    dgvCharacters[13, dgvCharacters.Rows.Count - 1].Selected = true;
                    txtStartChar.Text = dgvCharacters[13, dgvCharacters.Rows.Count - 1].Value.ToString();
                    column = 13;
                }
                else if (row == dgvCharacters.Rows.Count - 1 && column == dgvCharacters.Columns.Count - 2)
                {
                    dgvCharacters[column, dgvCharacters.Rows.Count - 1].Selected = false;
                    dgvCharacters[13, dgvCharacters.Rows.Count - 1].Selected = true;
                    txtStartChar.Text = dgvCharacters[13, dgvCharacters.Rows.Count - 1].Value.ToString();
                    column = 13;
                }
                else
                {
                    txtStartChar.Text = dgvCharacters[column, row].Value.ToString();
                }

                // Set after the branches so it reads the possibly redirected column; start and end
                // stay equal until the mouse moves.
                txtEndChar.Text = dgvCharacters[column, row].Value.ToString();
            }
        }

        /// <summary>
        /// While the left button is held, tracks the pointer cell as the end of the run and redraws
        /// the selection as a reading-order span between anchor and end. With anchor (0,14) and end
        /// (1,1), row 0 columns 14-15 and row 1 columns 0-1 are selected, which are codes 46 to 49.
        /// </summary>
        private void dgvCharacters_CellMouseMove(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int endrow = e.RowIndex;
                int endcolumn = e.ColumnIndex;

                // As on mouse-down, an end on an empty last-row cell is moved to column 13; here
                // column 14 is cleared as well as column 15.
                if (endrow == dgvCharacters.Rows.Count - 1 && endcolumn == dgvCharacters.Columns.Count - 1)
                {
                    dgvCharacters[endcolumn, dgvCharacters.Rows.Count - 1].Selected = false;
                    dgvCharacters[endcolumn - 1, dgvCharacters.Rows.Count - 1].Selected = false;
                    dgvCharacters[13, dgvCharacters.Rows.Count - 1].Selected = true;
                    txtEndChar.Text = dgvCharacters[13, dgvCharacters.Rows.Count - 1].Value.ToString();
                    endcolumn = 13;
                }
                else if (endrow == dgvCharacters.Rows.Count - 1 && endcolumn == dgvCharacters.Columns.Count - 2)
                {
                    dgvCharacters[endcolumn, dgvCharacters.Rows.Count - 1].Selected = false;
                    dgvCharacters[13, dgvCharacters.Rows.Count - 1].Selected = true;
                    txtEndChar.Text = dgvCharacters[13, dgvCharacters.Rows.Count - 1].Value.ToString();
                    endcolumn = 13;
                }
                else
                {
                    txtEndChar.Text = dgvCharacters[endcolumn, endrow].Value.ToString();
                }


                // Clears every cell, then reselects the anchor and the span, so cells from an
                // earlier pointer position do not stay selected.
                if (row != endrow || column != endcolumn)
                {
                    for (int ii = 0; ii < dgvCharacters.Rows.Count; ii++)
                    {
                        for (int jj = 0; jj < dgvCharacters.Columns.Count; jj++)
                        {
                            dgvCharacters.Rows[ii].Cells[jj].Selected = false;
                        }
                    }

                    dgvCharacters.Rows[row].Cells[column].Selected = true;
                    if (endrow == row)
                    {
                        if (endcolumn == column)
                        {
                            dgvCharacters.Rows[row].Cells[column].Selected = true;
                            return;
                        }
                        else if (endcolumn > column)
                        {
                            for (int ii = column; ii < endcolumn + 1; ii++)
                            {
                                dgvCharacters.Rows[row].Cells[ii].Selected = true;
                            }
                            return;
                        }
                        else
                        {
                            for (int ii = endcolumn; ii < column + 1; ii++)
                            {
                                dgvCharacters.Rows[row].Cells[ii].Selected = true;
                            }
                            return;
                        }
                    }
                    else if (endrow > row)
                    {
                        // End below the anchor: n starts at the anchor column on the first row and
                        // resets to 0 for later rows; m is the row width except on the end row,
                        // where it stops after endcolumn.
                        int n = column;
                        int m = (dgvCharacters.Columns.Count);
                        for (int ii = row; ii < endrow + 1; ii++)
                        {
                            if (ii == endrow)
                            {
                                m = endcolumn + 1;
                            }
                            while (n < m)
                            {
                                dgvCharacters.Rows[ii].Cells[n].Selected = true;
                                n = n + 1;
                            }
                            n = 0;
                        }
                        return;
                    }
                    else
                    {
                        // End above the anchor: the same walk started from the end cell, stopping
                        // after the anchor column on the anchor row.
                        int n = endcolumn;
                        int m = dgvCharacters.Columns.Count;
                        for (int ii = endrow; ii < row + 1; ii++)
                        {
                            if (ii == row)
                            {
                                m = column + 1;
                            }
                            while (n < m)
                            {
                                dgvCharacters.Rows[ii].Cells[n].Selected = true;
                                n = n + 1;
                            }
                            n = 0;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Runs on any button release and clears the two empty cells of the last row, which the
        /// grid's own drag selection can still mark.
        /// </summary>
        private void dgvCharacters_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int totalColumns = dgvCharacters.Columns.Count;
            int totalRows = dgvCharacters.Rows.Count;

            if (dgvCharacters.Rows[totalRows - 1].Cells[totalColumns - 1].Selected == true)
            {
                dgvCharacters.Rows[totalRows - 1].Cells[totalColumns - 1].Selected = false;
            }
            if (dgvCharacters.Rows[totalRows - 1].Cells[totalColumns - 2].Selected == true)
            {
                dgvCharacters.Rows[totalRows - 1].Cells[totalColumns - 2].Selected = false;
            }
        }

        /// <summary>
        /// Clears the selection using the size stored by PopulateCharacters, so it must run after
        /// that method.
        /// </summary>
        private void UnselectAll()
        {
            for (int ii = 0; ii < noOfRows; ii++)
            {
                for (int jj = 0; jj < noOfColumns; jj++)
                {
                    dgvCharacters.Rows[ii].Cells[jj].Selected = false;
                }
            }
        }

        /// <summary>
        /// Checked selects every filled cell and sets the boxes to "&lt;S&gt;" and "}", the first
        /// and last filled cells; unchecked clears both boxes. In the last row the inner loop
        /// breaks at column 14, so the two empty cells are never touched.
        /// </summary>
        private void cbxSelectAllChar_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxSelectAllChar.Checked)
            {
                txtStartChar.Text = "<S>";
                txtEndChar.Text = "}";

                for (int i = 0; i < dgvCharacters.Rows.Count; i++)
                {
                    for (int j = 0; j < dgvCharacters.Columns.Count; j++)
                    {
                        if (i + 1 == dgvCharacters.Rows.Count && j == (dgvCharacters.Columns.Count - 2))
                            break;
                        dgvCharacters[j, i].Selected = true;
                    }
                }
            }
            else
            {
                txtStartChar.Text = "";
                txtEndChar.Text = "";

                for (int i = 0; i < dgvCharacters.Rows.Count; i++)
                {
                    for (int j = 0; j < dgvCharacters.Columns.Count; j++)
                    {
                        if (i + 1 == dgvCharacters.Rows.Count && j == (dgvCharacters.Columns.Count - 2))
                            break;
                        dgvCharacters[j, i].Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the designer's English texts with strings from LanguageStrings, and appends a
        /// colon to the two label captions.
        /// </summary>
        public void ChangeUILangauge()
        {
            #region ChangeUILangauge

            this.Text = LanguageStrings.BitmapFontSelection_CharacterSelection;
            this.butCancel.Text = LanguageStrings._Cancel;
            this.butOk.Text = LanguageStrings._OK;
            this.groupBox1.Text = LanguageStrings.CharacterSelection_Characters;
            this.label2.Text = LanguageStrings.CharacterSelection_EndCharacter + ":";
            this.label1.Text = LanguageStrings.CharacterSelection_StartCharacter + ":";
            this.label6.Text = LanguageStrings.CharacterSelection_Instruction;
            this.cbxSelectAllChar.Text = LanguageStrings.CharacterSelection_SelectAllChar;

            #endregion
        }

        private void CharacterSelection_Load(object sender, EventArgs e)
        {
        }
    }
}
