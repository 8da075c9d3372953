/*
 * A read-only dialog showing a bold heading and a scrollable text box that lists the details
 * support will ask for. Both strings come from the language resources, and the single button
 * closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    /// <summary>
    /// Help > Technical support: lists the information to gather before contacting technical support.
    /// </summary>
    public class TechnicalSupport : Form
    {
        public TechnicalSupport()
        {
            InitializeComponent();
            this.Text = LanguageStrings.TechnicalSupport_lbl1;
            lblTitle.Text = LanguageStrings.TechnicalSupport_NecssaryInfo.Trim();
            // An introductory line and a blank line come first, then the six items, one a line.
            txtInfo.Text = LanguageStrings.TechnicalSupport_lbl2 + Environment.NewLine + Environment.NewLine
                + LanguageStrings.TechnicalSupport_lbl3 + Environment.NewLine
                + LanguageStrings.TechnicalSupport_lbl4 + Environment.NewLine
                + LanguageStrings.TechnicalSupport_lbl5 + Environment.NewLine
                + LanguageStrings.TechnicalSupport_lbl6 + Environment.NewLine
                + LanguageStrings.TechnicalSupport_lbl7 + Environment.NewLine
                + LanguageStrings.TechnicalSupport_lbl8;
            // The button closes the dialog through the DialogResult set in InitializeComponent, so
            // it needs no click handler.
            btnClose.Text = LanguageStrings._OK;
        }

        private Label lblTitle;
        private TextBox txtInfo;
        private Button btnClose;

        private void InitializeComponent()
        {
            lblTitle = new Label();
            txtInfo = new TextBox();
            btnClose = new Button();
            SuspendLayout();
            lblTitle.Location = new Point(12, 12);
            lblTitle.Size = new Size(520, 20);
            lblTitle.Font = new Font(Font, FontStyle.Bold);
            lblTitle.Name = "lblTitle";
            txtInfo.Location = new Point(12, 38);
            txtInfo.Size = new Size(520, 220);
            txtInfo.Multiline = true;
            txtInfo.ReadOnly = true;
            txtInfo.ScrollBars = ScrollBars.Vertical;
            txtInfo.Name = "txtInfo";
            btnClose.Location = new Point(457, 268);
            btnClose.Size = new Size(75, 23);
            btnClose.DialogResult = DialogResult.OK;
            btnClose.Name = "btnClose";
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(544, 303);
            Controls.Add(lblTitle);
            Controls.Add(txtInfo);
            Controls.Add(btnClose);
            AcceptButton = btnClose;
            CancelButton = btnClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "TechnicalSupport";
            Icon = obviBex.Properties.Resources.icon1;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
