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
    /// Status alert setup: the alert log file, the alert e-mail (server, sender, recipients),
    /// which status changes raise an alert, the popup, and the printers whose alerts are logged
    /// and e-mailed. OK writes AlertConfig (data\alerts.xml). The printer selected in the tree,
    /// if any, is shown selected in the printer list.
    /// </summary>
    public class AlertSetup : Form
    {
        private Main main;
        private ObviBexer printer;

        private GroupBox grpLog;
        private CheckBox chkEnableLog;
        private Label lblLogFile;
        private TextBox txtLogFile;
        private Button btnBrowse;

        private GroupBox grpEmail;
        private CheckBox chkEnableEmail;
        private Label lblServer;
        private TextBox txtServer;
        private Label lblPort;
        private NumericUpDown nudPort;
        private Label lblFrom;
        private TextBox txtFrom;
        private Label lblSubject;
        private TextBox txtSubject;
        private CheckBox chkSSL;
        private CheckBox chkAuth;
        private Label lblUser;
        private TextBox txtUser;
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblRecipients;
        private TextBox txtRecipients;

        private GroupBox grpAlerts;
        private CheckBox chkHeadOpen;
        private CheckBox chkHeadError;
        private CheckBox chkRibbonLow;
        private CheckBox chkBufferLow;
        private CheckBox chkConnection;
        private CheckBox chkDisablePopup;

        private GroupBox grpPrinters;
        private CheckedListBox lstPrinters;
        private Button btnCheckAll;
        private Button btnUncheckAll;

        private Button btnOK;
        private Button btnCancel;
        private SaveFileDialog saveFileDialog;

        public AlertSetup(Main main, ObviBexer printer)
        {
            this.main = main;
            this.printer = printer;
            InitializeComponent();
            // loadSettings needs the controls, so it runs after InitializeComponent.
            loadSettings();
        }

        /// <summary>
        /// Group boxes are added to the form at the end, while the other helpers add their control
        /// to its parent at once. The save dialog does not prompt on an existing file because the
        /// alert log is appended to.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // Log file
            grpLog = Group(LanguageStrings.Alert_DeliverySetup, 10, 10, 310, 100);
            chkEnableLog = Check(grpLog, LanguageStrings.Alert_EnableLog, 10, 20);
            lblLogFile = Lbl(grpLog, LanguageStrings.ADLogFileDZ, 10, 48);
            txtLogFile = Box(grpLog, 10, 66, 250);
            btnBrowse = new Button();
            btnBrowse.Text = "...";
            btnBrowse.Location = new Point(266, 64);
            btnBrowse.Size = new Size(32, 23);
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            grpLog.Controls.Add(btnBrowse);

            // E-mail
            grpEmail = Group(LanguageStrings.Alert_EmailAlert, 10, 115, 310, 330);
            chkEnableEmail = Check(grpEmail, LanguageStrings.Alert_EnableEmail, 10, 20);
            lblServer = Lbl(grpEmail, LanguageStrings.ASSMTPMilServer, 10, 48);
            txtServer = Box(grpEmail, 110, 45, 190);
            lblPort = Lbl(grpEmail, "Port", 10, 74);
            nudPort = new NumericUpDown();
            nudPort.Minimum = 1;
            nudPort.Maximum = 65535;
            nudPort.Location = new Point(110, 71);
            nudPort.Size = new Size(70, 20);
            grpEmail.Controls.Add(nudPort);
            chkSSL = Check(grpEmail, LanguageStrings.ASUseSSLDZ, 190, 71);
            lblFrom = Lbl(grpEmail, "From", 10, 100);
            txtFrom = Box(grpEmail, 110, 97, 190);
            lblSubject = Lbl(grpEmail, "Subject", 10, 126);
            txtSubject = Box(grpEmail, 110, 123, 190);
            chkAuth = Check(grpEmail, "Authentication", 10, 150);
            chkAuth.CheckedChanged += new EventHandler(chkAuth_CheckedChanged);
            lblUser = Lbl(grpEmail, "User name", 10, 178);
            txtUser = Box(grpEmail, 110, 175, 190);
            lblPassword = Lbl(grpEmail, "Password", 10, 204);
            txtPassword = Box(grpEmail, 110, 201, 190);
            txtPassword.PasswordChar = '*';
            lblRecipients = Lbl(grpEmail, LanguageStrings.Alert_EmailRecipients, 10, 230);
            txtRecipients = Box(grpEmail, 10, 248, 290);
            txtRecipients.Multiline = true;
            txtRecipients.ScrollBars = ScrollBars.Vertical;
            txtRecipients.Height = 72;

            // Alert kinds and popup
            grpAlerts = Group(LanguageStrings.tsStatusAlertDZ, 330, 10, 300, 180);
            chkHeadOpen = Check(grpAlerts, LanguageStrings.ASPrintHeadODZ, 10, 20);
            chkHeadError = Check(grpAlerts, LanguageStrings.ASPrintHeadErrDZ, 10, 45);
            chkRibbonLow = Check(grpAlerts, LanguageStrings.ASRibbonLowDZ, 10, 70);
            chkBufferLow = Check(grpAlerts, LanguageStrings.ASBufferLowDZ, 10, 95);
            chkConnection = Check(grpAlerts, LanguageStrings.ASConnectionErrorDZ, 10, 120);
            chkDisablePopup = Check(grpAlerts, LanguageStrings.ASDisablePopupDZ, 10, 150);

            // Delivery printers
            grpPrinters = Group(LanguageStrings.Alert_DeliveryPrinters, 330, 195, 300, 250);
            lstPrinters = new CheckedListBox();
            lstPrinters.CheckOnClick = true;
            lstPrinters.Location = new Point(10, 20);
            lstPrinters.Size = new Size(280, 184);
            grpPrinters.Controls.Add(lstPrinters);
            btnCheckAll = new Button();
            btnCheckAll.Text = LanguageStrings.Alert_CheckAll;
            btnCheckAll.Location = new Point(10, 214);
            btnCheckAll.Size = new Size(110, 23);
            btnCheckAll.Click += new EventHandler(btnCheckAll_Click);
            grpPrinters.Controls.Add(btnCheckAll);
            btnUncheckAll = new Button();
            btnUncheckAll.Text = LanguageStrings.Alert_UncheckAll;
            btnUncheckAll.Location = new Point(126, 214);
            btnUncheckAll.Size = new Size(110, 23);
            btnUncheckAll.Click += new EventHandler(btnUncheckAll_Click);
            grpPrinters.Controls.Add(btnUncheckAll);

            btnOK = new Button();
            btnOK.Text = LanguageStrings._OK;
            btnOK.Location = new Point(474, 455);
            btnOK.Size = new Size(75, 23);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            btnCancel.Text = LanguageStrings._Cancel;
            btnCancel.Location = new Point(555, 455);
            btnCancel.Size = new Size(75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;

            saveFileDialog = new SaveFileDialog();
            saveFileDialog.OverwritePrompt = false;
            saveFileDialog.Filter = "Log (*.log;*.txt)|*.log;*.txt|*.*|*.*";

            this.Controls.Add(grpLog);
            this.Controls.Add(grpEmail);
            this.Controls.Add(grpAlerts);
            this.Controls.Add(grpPrinters);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(640, 488);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "AlertSetup";
            this.Text = LanguageStrings.tsStatusAlertDZ;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Unlike Check, Lbl and Box, this does not add the box to a parent.
        /// </summary>
        private GroupBox Group(string text, int x, int y, int w, int h)
        {
            GroupBox g = new GroupBox();
            g.Text = text;
            g.Location = new Point(x, y);
            g.Size = new Size(w, h);
            return g;
        }

        private CheckBox Check(Control parent, string text, int x, int y)
        {
            CheckBox c = new CheckBox();
            c.Text = text;
            c.AutoSize = true;
            c.Location = new Point(x, y);
            parent.Controls.Add(c);
            return c;
        }

        private Label Lbl(Control parent, string text, int x, int y)
        {
            Label l = new Label();
            l.Text = text;
            l.AutoSize = true;
            l.Location = new Point(x, y);
            parent.Controls.Add(l);
            return l;
        }

        private TextBox Box(Control parent, int x, int y, int w)
        {
            TextBox t = new TextBox();
            t.Location = new Point(x, y);
            t.Size = new Size(w, 20);
            parent.Controls.Add(t);
            return t;
        }

        private void loadSettings()
        {
            AlertConfig cfg = AlertConfig.Alerts;
            chkEnableLog.Checked = cfg.EnableLog;
            txtLogFile.Text = cfg.LogFile;
            chkEnableEmail.Checked = cfg.EnableEmail;
            txtServer.Text = cfg.SMTPServer;
            // NumericUpDown.Value throws outside Minimum..Maximum, so a stored port of 0 is shown
            // as 1 and 70000 as 65535.
            nudPort.Value = Math.Max(1, Math.Min(65535, cfg.port));
            chkSSL.Checked = cfg.UseSSL;
            txtFrom.Text = cfg.SendFrom;
            txtSubject.Text = cfg.Subject;
            chkAuth.Checked = cfg.UseAuthentication;
            txtUser.Text = cfg.Username;
            txtPassword.Text = cfg.Password;
            // One recipient per line; btnOK_Click splits the text the same way, among other
            // separators.
            txtRecipients.Text = string.Join(Environment.NewLine, cfg.SendTos.ToArray());
            // Setting Checked raises CheckedChanged only when the value changes. Called directly,
            // it makes the user and password boxes match when authentication is off.
            chkAuth_CheckedChanged(null, null);

            chkHeadOpen.Checked = cfg.AlertHeadOpen;
            chkHeadError.Checked = cfg.AlertHeadError;
            chkRibbonLow.Checked = cfg.AlertRibbonLow;
            chkBufferLow.Checked = cfg.AlertBufferLow;
            chkConnection.Checked = cfg.AlertConnectionError;
            chkDisablePopup.Checked = cfg.DisablePopup;

            List<ObviBexer> printers = new List<ObviBexer>();
            // Printers are listed depth-first in tree order. Printer nodes are not searched
            // further for children.
            collectPrinters(main.mainTreeNode, printers);
            foreach (ObviBexer p in printers)
            {
                // The list and DeliveryPrinters both use PsName, so printers that share a name are
                // checked and saved together.
                int i = lstPrinters.Items.Add(p.PsName, cfg.IsDeliveryPrinter(p));
                // Matched by reference, so only the tree's own object is preselected.
                if (p == printer)
                    lstPrinters.SelectedIndex = i;
            }
        }

        private static void collectPrinters(TreeNode node, List<ObviBexer> printers)
        {
            foreach (TreeNode child in node.Nodes)
            {
                if (child.Tag is ObviBexer)
                    printers.Add((ObviBexer)child.Tag);
                else
                    collectPrinters(child, printers);
            }
        }

        private void chkAuth_CheckedChanged(object sender, EventArgs e)
        {
            txtUser.Enabled = chkAuth.Checked;
            txtPassword.Enabled = chkAuth.Checked;
        }

        /// <summary>
        /// The save dialog opens on the current path.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog.FileName = txtLogFile.Text;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                txtLogFile.Text = saveFileDialog.FileName;
        }

        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lstPrinters.Items.Count; i++)
                lstPrinters.SetItemChecked(i, true);
        }

        private void btnUncheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lstPrinters.Items.Count; i++)
                lstPrinters.SetItemChecked(i, false);
        }

        /// <summary>
        /// AlertDispatcher appends only to a log file that exists, so an enabled log file is
        /// created here when it is missing.
        /// </summary>
        private bool checkLogFile()
        {
            string file = txtLogFile.Text.Trim();
            if (file.Length == 0)
            {
                MessageBox.Show(LanguageStrings.ASEmpLOGNAmeDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                // AppendText creates an empty file, and Close releases the handle right away. An
                // existing file is left untouched.
                if (!File.Exists(file))
                    File.AppendText(file).Close();
            }
            catch (Exception ex)
            {
                // These exception types mean the path itself is unusable. Other failures, such as
                // denied access, show the system message.
                if (ex is ArgumentException || ex is NotSupportedException || ex is PathTooLongException || ex is DirectoryNotFoundException)
                    MessageBox.Show(LanguageStrings.ASInvLogfileDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(LanguageStrings.ASFailTowrLogFileDZ + " : " + ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The log file is checked only when logging is on. On failure the dialog stays open
            // and nothing is saved.
            if (chkEnableLog.Checked && !checkLogFile())
                return;

            // A fresh config is built, so every setting saved comes from the dialog.
            AlertConfig cfg = new AlertConfig();
            cfg.EnableLog = chkEnableLog.Checked;
            cfg.LogFile = txtLogFile.Text.Trim();
            cfg.EnableEmail = chkEnableEmail.Checked;
            cfg.SMTPServer = txtServer.Text.Trim();
            cfg.port = (int)nudPort.Value;
            cfg.UseSSL = chkSSL.Checked;
            cfg.SendFrom = txtFrom.Text.Trim();
            // Subject, user name and password are kept as typed; only server, sender and log file
            // are trimmed.
            cfg.Subject = txtSubject.Text;
            cfg.UseAuthentication = chkAuth.Checked;
            cfg.Username = txtUser.Text;
            cfg.Password = txtPassword.Text;
            // Newlines, ';' and ',' all separate addresses, so "a@x; b@y" gives two recipients.
            // Whitespace-only pieces survive RemoveEmptyEntries, hence the trim check.
            foreach (string to in txtRecipients.Text.Split(new char[] { '\r', '\n', ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (to.Trim().Length > 0)
                    cfg.SendTos.Add(to.Trim());
            }

            cfg.AlertHeadOpen = chkHeadOpen.Checked;
            cfg.AlertHeadError = chkHeadError.Checked;
            cfg.AlertRibbonLow = chkRibbonLow.Checked;
            cfg.AlertBufferLow = chkBufferLow.Checked;
            cfg.AlertConnectionError = chkConnection.Checked;
            cfg.DisablePopup = chkDisablePopup.Checked;

            foreach (object item in lstPrinters.CheckedItems)
                cfg.DeliveryPrinters.Add(item.ToString());

            AlertConfig.save(cfg);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
