/*
 * Builds a fixed-size form from two labels and a hide button. InfoString and StatusString read and
 * write the label text directly, so they only work after the constructor has created the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace obviBex
{
    /// <summary>
    /// Small topmost window that shows the latest status alert of a printer. Main places it at the
    /// top-right of its screen; the close button only hides it so it can be shown again.
    /// </summary>
    public class AlertPopup : Form
    {
        private Label lblInfo;
        private Label lblStatus;
        private Button btnHide;

        public AlertPopup()
        {
            InitializeComponent();
        }

        /// <summary>The printer the alert is about.</summary>
        public string InfoString
        {
            get { return lblInfo.Text; }
            set { lblInfo.Text = value; }
        }

        /// <summary>The status text of the alert.</summary>
        public string StatusString
        {
            get { return lblStatus.Text; }
            set { lblStatus.Text = value; }
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// The manual start position lets a Location set by the caller take effect. With no control
        /// box, the x button is the form's only built-in way to dismiss it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lblStatus = new Label();
            this.btnHide = new Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblInfo.ForeColor = Color.Navy;
            this.lblInfo.Location = new Point(8, 8);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(260, 36);
            // 
            // lblStatus
            // 
            this.lblStatus.ForeColor = Color.DarkRed;
            this.lblStatus.Location = new Point(8, 48);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(284, 44);
            // 
            // btnHide
            // 
            this.btnHide.FlatStyle = FlatStyle.Flat;
            this.btnHide.Location = new Point(272, 6);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new Size(22, 22);
            this.btnHide.TabIndex = 0;
            this.btnHide.Text = "x";
            this.btnHide.Click += new EventHandler(this.btnHide_Click);
            // 
            // AlertPopup
            // 
            this.BackColor = Color.LightYellow;
            this.ClientSize = new Size(300, 100);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnHide);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertPopup";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
