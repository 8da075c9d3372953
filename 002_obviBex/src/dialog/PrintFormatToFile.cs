/*
 * Small modal dialog that asks for an output file name and passes it to the NXFormatDownload that
 * opened it. The name is typed or picked with a save-file dialog. Confirming with OK or with Enter
 * in the text box checks the name, adds the root of drive C to a relative name, stores the result
 * in the parent's WriteToFileName and closes the form. Cancel closes the form without touching the
 * parent.
 */
namespace obviBex.dialog
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using obviBex.Resources.MultiLanguage;
    using System.Resources;

    public class PrintFormatToFile : System.Windows.Forms.Form
    {
        private IContainer components;
        private Label label1;
        private TextBox txtOutputFile;
        private Button butBrowse;
        private Button butOk;
        private Button button3;
        private SaveFileDialog saveFileDialog;

        /// <summary>
        /// Receives the chosen file name. The constructor sets it and it is never null in the shown
        /// code.
        /// </summary>
        private NXFormatDownload parent;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintFormatToFile));
            this.label1 = new System.Windows.Forms.Label();
            this.txtOutputFile = new System.Windows.Forms.TextBox();
            this.butBrowse = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Output file name:";
            this.txtOutputFile.Location = new System.Drawing.Point(0x10, 30);
            this.txtOutputFile.Name = "txtOutputFile";
            this.txtOutputFile.Size = new System.Drawing.Size(0x113, 20);
            this.txtOutputFile.TabIndex = 1;
            this.txtOutputFile.KeyUp += new KeyEventHandler(this.txtOutputFile_KeyUp);
            this.butBrowse.Location = new System.Drawing.Point(0x12a, 0x1d);
            this.butBrowse.Name = "butBrowse";
            this.butBrowse.Size = new System.Drawing.Size(0x4b, 0x17);
            this.butBrowse.TabIndex = 2;
            this.butBrowse.Text = "Browse";
            this.butBrowse.UseVisualStyleBackColor = true;
            this.butBrowse.Click += new EventHandler(this.butBrowse_Click);
            this.butOk.Location = new System.Drawing.Point(0xd9, 0x3b);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(0x4b, 0x17);
            this.butOk.TabIndex = 3;
            this.butOk.Text = "OK";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new EventHandler(this.butOk_Click);
            this.button3.Location = new System.Drawing.Point(0x12a, 0x3b);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(0x4b, 0x17);
            this.button3.TabIndex = 4;
            this.button3.Text = "Cancel";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.butCancel_Click);
            this.saveFileDialog.Title = "Select file name";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            base.ClientSize = new System.Drawing.Size(0x179, 0x54);
            base.Controls.Add(this.button3);
            base.Controls.Add(this.butOk);
            base.Controls.Add(this.butBrowse);
            base.Controls.Add(this.txtOutputFile);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            base.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "PrintFormatToFile";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print to File";
            base.Load += new EventHandler(this.PrintFormatToFile_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private string fontName = "";

        /// <summary>
        /// InitializeComponent must run first because it creates the controls that ChangeUILangauge
        /// relabels. The window title becomes fontName and replaces the designer's title.
        /// </summary>
        public PrintFormatToFile(NXFormatDownload parent, string fontName)
        {
            InitializeComponent();
            this.parent = parent;
            this.fontName = fontName;
            this.Text = fontName;
            ChangeUILangauge();
        }

        private void butBrowse_Click(object sender, System.EventArgs e)
        {
            saveFileDialog.Title = LanguageStrings.GDChoseForGraphicsDZ;
            saveFileDialog.InitialDirectory = @"c:\";
            // The filter lists the same all-files entry twice, so either choice shows every file.
            saveFileDialog.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
            saveFileDialog.RestoreDirectory = true;
            // Only an OK result copies the path into the text box. The user still has to confirm
            // it with OK or Enter.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtOutputFile.Text = saveFileDialog.FileName;
            }
        }

        private void butOk_Click(object sender, System.EventArgs e)
        {
            processEnter();
        }

        private void txtOutputFile_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the text box works like the OK button, so both routes use the same checks.
            if (e.KeyCode == Keys.Return)
                processEnter();
        }

        private void processEnter()
        {
            string outputFileName = txtOutputFile.Text.Trim();
            if (outputFileName.Equals(""))
            {
                // An empty or all-whitespace name shows an error and leaves the dialog open for
                // another try.
                MessageBox.Show(LanguageStrings.GDInvalidInput, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A name without a drive part gets the root of drive C in front, so "fmt.prn" becomes
            // "c:\fmt.prn". "d:\out\a.prn" and a rooted path ("/tmp/a.prn") are kept.
            if (outputFileName.IndexOf(":\\") == -1 && !System.IO.Path.IsPathRooted(outputFileName))
            {
                outputFileName = @"c:\" + outputFileName;
            }

            // The result is set before the name is passed on, so a caller that checks for OK after
            // ShowDialog finds the name already stored.
            DialogResult = System.Windows.Forms.DialogResult.OK;

            parent.WriteToFileName = outputFileName;
            Close();
        }

        private void butCancel_Click(object sender, System.EventArgs e)
        {
            // DialogResult is not set to OK here, so the caller can tell a cancel from a chosen
            // file.
            Close();
        }
        /// <summary>
        /// Replaces the designer's English captions with the strings for the current UI language.
        /// </summary>
        private void ChangeUILangauge()
        {
            button3.Text = LanguageStrings._Cancel;
            butOk.Text = LanguageStrings._OK;
            butBrowse.Text = LanguageStrings.FWDownload_LM_Browse;
            label1.Text = LanguageStrings.PrintToFile_OutFileName;
        }

        private void PrintFormatToFile_Load(object sender, EventArgs e)
        {

        }


    }
}
