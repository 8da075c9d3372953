using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    /// <summary>
    /// Splash screen shown at start-up (closes itself after a moment) and, with about = true,
    /// the About box (closed with its OK button).
    /// </summary>
    public class SplashScreen : Form
    {
        /// <summary>
        /// Milliseconds the splash stays up; it becomes the close timer's Interval.
        /// </summary>
        private const int SPLASH_TIME = 2500;

        private System.ComponentModel.IContainer components = null;
        private PictureBox picLogo;
        private Label lblTitle;
        private Label lblVersion;
        private Label lblCopyright;
        private Button btnOK;
        private Timer closeTimer;
        private bool isAbout;

        public SplashScreen(bool about)
        {
            isAbout = about;
            InitializeComponent();

            // The chosen icon is also drawn at 48 x 48 into picLogo, which is sized 48 x 48 in
            // InitializeComponent.
            Icon appIcon = CommonUtilities.VelrotroDataVersion ? obviBex.Properties.Resources.velrotroIcon : obviBex.Properties.Resources.icon1;
            this.Icon = appIcon;
            picLogo.Image = new Icon(appIcon, 48, 48).ToBitmap();

            lblTitle.Text = CommonUtilities.VelrotroDataVersion ? "Velrotro Data All-In-One Printer Utilities" : LanguageStrings.Main_Main;
            lblVersion.Text = LanguageStrings.CheckVersion_CurrentVersion + " : " + CommonUtilities.CurrentVersion;
            object[] attrs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            // With no AssemblyCopyrightAttribute on the assembly the array is empty and the label
            // stays blank.
            lblCopyright.Text = attrs.Length > 0 ? ((AssemblyCopyrightAttribute)attrs[0]).Copyright : "";

            if (isAbout)
            {
                // The menu text carries an & mnemonic marker, which would show up literally in a
                // title bar.
                this.Text = LanguageStrings.Main_aboutThisApplicationToolStripMenuItem.Replace("&", "");
                btnOK.Text = LanguageStrings._OK;
                this.AcceptButton = btnOK;
                // Both point at OK, so Enter and Esc close the About box the same way a click
                // does.
                this.CancelButton = btnOK;
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.ShowInTaskbar = false;
                this.TopMost = true;
                btnOK.Visible = false;
                // The designer height is 190 and btnOK starts at y = 150, so a 150-high client
                // area ends right where the button begins.
                this.ClientSize = new Size(420, 150);
                closeTimer.Interval = SPLASH_TIME;
                closeTimer.Tick += new EventHandler(closeTimer_Tick);
                closeTimer.Start();
                // A click on the form's own surface reuses the tick handler, which closes the
                // splash early.
                this.Click += new EventHandler(closeTimer_Tick);
            }
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            // After an early close by click, this stops the timer that is still running.
            closeTimer.Stop();
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picLogo = new PictureBox();
            this.lblTitle = new Label();
            this.lblVersion = new Label();
            this.lblCopyright = new Label();
            this.btnOK = new Button();
            this.closeTimer = new Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Location = new Point(20, 24);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(48, 48);
            this.picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLogo.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.Navy;
            this.lblTitle.Location = new Point(84, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(316, 48);
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(84, 88);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(316, 20);
            // 
            // lblCopyright
            // 
            this.lblCopyright.Location = new Point(84, 112);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new Size(316, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(320, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 26);
            this.btnOK.TabIndex = 0;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // SplashScreen
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 190);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
