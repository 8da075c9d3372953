/*
 * Each click on the Open button loads a picture into memory as the form's source bitmap. Every
 * change of layout, width or height rebuilds the command from that bitmap through UpdateCommand.
 * UpdateCommand renders the picture onto a white label, turns each dot into one bit, writes the
 * bits as hex into an STX/ETX-framed job, and replaces the preview. The built command string is
 * the only state shared with btnSave_Click, and Save stays disabled until a command has been
 * built. The form owns the source and preview bitmaps and disposes each one when it is replaced or
 * the form is disposed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using log4net;

using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    /// <summary>
    /// Tools > Graphics conversion: converts a picture the user picks into the SBPL graphic command
    /// (ESC GH, hexadecimal 1-bit data) for a label of the given size in dots. The picture is placed
    /// at the top left (normal), in the middle (center) or stretched over the whole label; the
    /// command is shown and can be saved to a file that is sent to the printer as it is.
    /// </summary>
    public class GraphicsConversion : Form
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Framing and escape characters of the SBPL job; the text box shows them as &lt;STX&gt;,
        /// &lt;ETX&gt; and &lt;ESC&gt;, while the saved file keeps the real bytes.
        /// </summary>
        private const char STX = (char)0x02;
        private const char ETX = (char)0x03;
        private const char ESC = (char)0x1b;

        private Bitmap source;
        /// <summary>
        /// The last built job with real control characters; it is empty until a picture has been
        /// loaded.
        /// </summary>
        private string command = "";

        public GraphicsConversion()
        {
            InitializeComponent();
            ChangeUILangauge();
        }

        private void ChangeUILangauge()
        {
            // The ampersand marks the menu mnemonic in the menu text and would show literally in a
            // title bar.
            this.Text = LanguageStrings.Main_graphicsConversionToolStripMenuItem.Replace("&", "");
            btnOpen.Text = LanguageStrings.GraphicsConversion_SelPicFile;
            grpLayout.Text = LanguageStrings.GraphicsDownload_Picture;
            rbNormal.Text = LanguageStrings.GraphicsConversion_Normal;
            rbCenter.Text = LanguageStrings.GraphicsConversion_Center;
            rbStretch.Text = LanguageStrings.GraphicsConversion_Stretch;
            lblWidth.Text = LanguageStrings.SRILabWidthDZ;
            lblHeight.Text = LanguageStrings.SRILabHeightDZ;
            grpCommand.Text = LanguageStrings.GraphicsConversion_SBPLCommand;
            btnSave.Text = LanguageStrings.GraphicsConversion_Save;
            btnClose.Text = LanguageStrings.CTInterfaceConf_Close;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = LanguageStrings.GraphicsConversion_SelPicFile;
                dialog.Filter = LanguageStrings.GraphicsDownload_Images + " (*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    Bitmap bmp;
                    // The file is copied into memory so it is not kept locked while the dialog is open.
                    using (Image img = Image.FromFile(dialog.FileName))
                    {
                        bmp = new Bitmap(img);
                    }
                    // The previous picture is disposed only after the new one has loaded, so a
                    // failed open keeps the old picture and command.
                    if (source != null)
                        source.Dispose();
                    source = bmp;
                    txtFile.Text = dialog.FileName;
                    UpdateCommand();
                }
                catch (Exception ex)
                {
                    log.Error("GraphicsConversion(btnOpen_Click): " + ex.Message);
                    MessageBox.Show(LanguageStrings.GraphicsDownload_OpenImageFail + Environment.NewLine + ex.Message,
                        LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void Layout_Changed(object sender, EventArgs e)
        {
            UpdateCommand();
        }

        /// <summary>
        /// Draws the picture on a white label of the chosen size, makes it black and white and builds
        /// the SBPL command from it.
        /// </summary>
        private void UpdateCommand()
        {
            // Width or height changes before any picture is opened do nothing.
            if (source == null)
                return;

            int width = (int)numWidth.Value;
            int height = (int)numHeight.Value;
            // ESC GH counts the width in bytes and the height in blocks of 8 dots.
            int widthBytes = (width + 7) / 8;
            int heightBlocks = (height + 7) / 8;

            Bitmap label = new Bitmap(widthBytes * 8, heightBlocks * 8);
            using (Graphics g = Graphics.FromImage(label))
            {
                g.Clear(Color.White);
                // Stretch scales to the entered size, not the padded size; center can give
                // negative offsets, e.g. a 500-wide picture on a 400-dot label starts at x = -50,
                // cropping 50 dots on each side; normal draws at the picture's own pixel size and
                // cuts off anything beyond the label.
                if (rbStretch.Checked)
                    g.DrawImage(source, 0, 0, width, height);
                else if (rbCenter.Checked)
                    g.DrawImage(source, (width - source.Width) / 2, (height - source.Height) / 2, source.Width, source.Height);
                else
                    g.DrawImage(source, 0, 0, source.Width, source.Height);
            }

            // Two hex characters per byte, for widthBytes bytes in each of heightBlocks * 8 rows.
            StringBuilder hex = new StringBuilder(widthBytes * heightBlocks * 8 * 2);
            // Data runs row by row from the top, each row holding widthBytes bytes from left to
            // right.
            for (int y = 0; y < label.Height; y++)
            {
                for (int xb = 0; xb < widthBytes; xb++)
                {
                    int b = 0;
                    for (int bit = 0; bit < 8; bit++)
                    {
                        int x = xb * 8 + bit;
                        // Padding dots beyond the entered width or height are never black;
                        // otherwise a dot is black when its HSL brightness (0 to 1) is below one
                        // half.
                        bool black = x < width && y < height && label.GetPixel(x, y).GetBrightness() < 0.5f;
                        // The leftmost dot is the highest bit: dots 0 and 2 black give 0x80 | 0x20
                        // = 0xA0, written as "A0".
                        if (black)
                            b |= 0x80 >> bit;
                        // The preview shows the dots as they will be printed.
                        label.SetPixel(x, y, black ? Color.Black : Color.White);
                    }
                    hex.Append(b.ToString("X2"));
                }
            }

            // ESC A and ESC Z open and close the job; V0001 and H0001 place the graphic at dot 1
            // down and across; GH is followed by the size as 3-digit byte and block counts, then
            // the hex; Q1 prints one copy.
            command = STX.ToString() + ESC + "A" + ESC + "V0001" + ESC + "H0001"
                + ESC + "GH" + widthBytes.ToString("D3") + heightBlocks.ToString("D3") + hex
                + ESC + "Q1" + ESC + "Z" + ETX;

            txtCommand.Text = command.Replace(STX.ToString(), "<STX>").Replace(ETX.ToString(), "<ETX>").Replace(ESC.ToString(), "<ESC>");

            // The picture box now owns the label bitmap; the previous one is disposed here or in
            // Dispose.
            if (picPreview.Image != null)
                picPreview.Image.Dispose();
            picPreview.Image = label;
            btnSave.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = LanguageStrings.GraphicsConversion_Save;
                dialog.Filter = "SBPL (*.txt)|*.txt|All files (*.*)|*.*";
                // The suggested file name is the picture's name with a .txt extension.
                if (txtFile.Text.Length > 0)
                    dialog.FileName = Path.GetFileNameWithoutExtension(txtFile.Text) + ".txt";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    // The command is written with its real control characters, ready to send.
                    File.WriteAllBytes(dialog.FileName, Encoding.ASCII.GetBytes(command));
                    MessageBox.Show(LanguageStrings.GraphicsConversion_FileSaveSuccess, LanguageStrings.Main_Information,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    log.Error("GraphicsConversion(btnSave_Click): " + ex.Message);
                    MessageBox.Show(LanguageStrings.GraphicsConversion_SaveFileError + Environment.NewLine + ex.Message,
                        LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The source and preview bitmaps are freed before base.Dispose tears down the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (source != null)
                    source.Dispose();
                if (picPreview.Image != null)
                    picPreview.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        private Button btnOpen;
        private TextBox txtFile;
        private GroupBox grpLayout;
        private RadioButton rbNormal;
        private RadioButton rbCenter;
        private RadioButton rbStretch;
        private Label lblWidth;
        private Label lblHeight;
        private NumericUpDown numWidth;
        private NumericUpDown numHeight;
        private PictureBox picPreview;
        private GroupBox grpCommand;
        private TextBox txtCommand;
        private Button btnSave;
        private Button btnClose;

        /// <summary>
        /// Width defaults to 400 and height to 240 dots, each limited to 8 to 9999; Save starts
        /// disabled, and CancelButton lets Escape close the form.
        /// </summary>
        private void InitializeComponent()
        {
            btnOpen = new Button();
            txtFile = new TextBox();
            grpLayout = new GroupBox();
            rbNormal = new RadioButton();
            rbCenter = new RadioButton();
            rbStretch = new RadioButton();
            lblWidth = new Label();
            lblHeight = new Label();
            numWidth = new NumericUpDown();
            numHeight = new NumericUpDown();
            picPreview = new PictureBox();
            grpCommand = new GroupBox();
            txtCommand = new TextBox();
            btnSave = new Button();
            btnClose = new Button();
            grpLayout.SuspendLayout();
            grpCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numWidth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numHeight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picPreview).BeginInit();
            SuspendLayout();

            btnOpen.Location = new Point(12, 12);
            btnOpen.Size = new Size(150, 23);
            btnOpen.Name = "btnOpen";
            btnOpen.Click += new EventHandler(btnOpen_Click);

            txtFile.Location = new Point(170, 13);
            txtFile.Size = new Size(402, 20);
            txtFile.ReadOnly = true;
            txtFile.Name = "txtFile";

            rbNormal.Location = new Point(10, 20);
            rbNormal.Size = new Size(150, 20);
            rbNormal.Checked = true;
            rbNormal.Name = "rbNormal";
            rbNormal.CheckedChanged += new EventHandler(Layout_Changed);
            rbCenter.Location = new Point(10, 44);
            rbCenter.Size = new Size(150, 20);
            rbCenter.Name = "rbCenter";
            rbCenter.CheckedChanged += new EventHandler(Layout_Changed);
            rbStretch.Location = new Point(10, 68);
            rbStretch.Size = new Size(150, 20);
            rbStretch.Name = "rbStretch";
            rbStretch.CheckedChanged += new EventHandler(Layout_Changed);

            lblWidth.Location = new Point(10, 100);
            lblWidth.Size = new Size(80, 20);
            numWidth.Location = new Point(95, 98);
            numWidth.Size = new Size(65, 20);
            numWidth.Minimum = 8;
            numWidth.Maximum = 9999;
            numWidth.Value = 400;
            numWidth.Name = "numWidth";
            numWidth.ValueChanged += new EventHandler(Layout_Changed);
            lblHeight.Location = new Point(10, 126);
            lblHeight.Size = new Size(80, 20);
            numHeight.Location = new Point(95, 124);
            numHeight.Size = new Size(65, 20);
            numHeight.Minimum = 8;
            numHeight.Maximum = 9999;
            numHeight.Value = 240;
            numHeight.Name = "numHeight";
            numHeight.ValueChanged += new EventHandler(Layout_Changed);

            grpLayout.Location = new Point(12, 45);
            grpLayout.Size = new Size(170, 155);
            grpLayout.Name = "grpLayout";
            grpLayout.Controls.Add(rbNormal);
            grpLayout.Controls.Add(rbCenter);
            grpLayout.Controls.Add(rbStretch);
            grpLayout.Controls.Add(lblWidth);
            grpLayout.Controls.Add(numWidth);
            grpLayout.Controls.Add(lblHeight);
            grpLayout.Controls.Add(numHeight);

            picPreview.Location = new Point(192, 50);
            picPreview.Size = new Size(380, 150);
            picPreview.BorderStyle = BorderStyle.FixedSingle;
            picPreview.SizeMode = PictureBoxSizeMode.Zoom;
            picPreview.BackColor = Color.LightGray;
            picPreview.Name = "picPreview";

            txtCommand.Location = new Point(10, 20);
            txtCommand.Size = new Size(540, 120);
            txtCommand.Multiline = true;
            txtCommand.ReadOnly = true;
            txtCommand.ScrollBars = ScrollBars.Vertical;
            txtCommand.Name = "txtCommand";
            grpCommand.Location = new Point(12, 210);
            grpCommand.Size = new Size(560, 150);
            grpCommand.Name = "grpCommand";
            grpCommand.Controls.Add(txtCommand);

            btnSave.Location = new Point(416, 370);
            btnSave.Size = new Size(75, 23);
            btnSave.Enabled = false;
            btnSave.Name = "btnSave";
            btnSave.Click += new EventHandler(btnSave_Click);
            btnClose.Location = new Point(497, 370);
            btnClose.Size = new Size(75, 23);
            btnClose.Name = "btnClose";
            btnClose.Click += new EventHandler(btnClose_Click);

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(584, 405);
            Controls.Add(btnOpen);
            Controls.Add(txtFile);
            Controls.Add(grpLayout);
            Controls.Add(picPreview);
            Controls.Add(grpCommand);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            CancelButton = btnClose;
            Name = "GraphicsConversion";
            Icon = obviBex.Properties.Resources.icon1;

            grpLayout.ResumeLayout(false);
            grpCommand.ResumeLayout(false);
            grpCommand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numWidth).EndInit();
            ((System.ComponentModel.ISupportInitialize)numHeight).EndInit();
            ((System.ComponentModel.ISupportInitialize)picPreview).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
