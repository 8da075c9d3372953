/*
 * A fixed-size window with a message label above a marquee progress bar; only the PROGRESSING
 * status sets the message, and any other value leaves the label empty.
 */
using System.Drawing;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    /// <summary>
    /// Small borderless "please wait" window shown while a worker thread talks to the printer.
    /// The owner shows, places and closes it.
    /// </summary>
    public class StatusWaitDialog : Form
    {
        /// <summary>Status kind: an operation is in progress.</summary>
        public const int PROGRESSING = 0;

        private Label lblMessage;
        private ProgressBar progressBar;

        public StatusWaitDialog(int status)
        {
            InitializeComponent();
            if (status == PROGRESSING)
            {
                lblMessage.Text = LanguageStrings.WDProcPLSWaitDZ;
            }
        }

        /// <summary>
        /// With StartPosition Manual the window appears wherever the owner sets Location before
        /// showing it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(10, 10);
            this.lblMessage.Size = new Size(260, 20);
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.progressBar.Location = new Point(10, 36);
            this.progressBar.Size = new Size(260, 16);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.ClientSize = new Size(280, 64);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.progressBar);
            this.BackColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "StatusWaitDialog";
            this.ResumeLayout(false);
        }
    }
}
