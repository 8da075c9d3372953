using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    /// <summary>
    /// Edits the user preferences: language, profile loading and saving, splash screen, logging
    /// and the remote status monitor with its timing and web service address. Change and Close
    /// write them and hand them to Main.updatePreferences; Cancel leaves them unchanged.
    /// </summary>
    public class PreferencesDialog : Form
    {
        private Preferences preferences;
        private Main main;

        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox cmbLanguage;
        private CheckBox isLoadTreeView;
        private CheckBox isSaveProfile;
        private CheckBox isSplashScreen;
        private CheckBox chkLogApplication;
        private CheckBox chkRemoteStatusMonitor;
        private TextBox txtWebTiming;
        private TextBox txtWebServiceIP;
        private Button changeBtn;
        private Button btnClose;
        private Button btnCancel;

        public PreferencesDialog(Preferences preferences, Main main)
        {
            this.preferences = preferences;
            this.main = main;
            InitializeComponent();
            ChangeUILanguage();

            foreach (string culture in Main.LangStrings)
            {
                string name = culture;
                try
                {
                    name = new CultureInfo(culture).NativeName;
                }
                catch (Exception)
                {
                }
                cmbLanguage.Items.Add(name);
            }
            if (preferences.LanguageIndex >= 0 && preferences.LanguageIndex < cmbLanguage.Items.Count)
                cmbLanguage.SelectedIndex = preferences.LanguageIndex;
            else
                cmbLanguage.SelectedIndex = 0;

            isLoadTreeView.Checked = preferences.LoadTreeView;
            isSaveProfile.Checked = preferences.SaveTreeView;
            isSplashScreen.Checked = preferences.SplashScreen;
            chkLogApplication.Checked = preferences.LogApplication;
            chkRemoteStatusMonitor.Checked = preferences.RemoteStatusMonitor;
            txtWebTiming.Text = preferences.WebTiming;
            txtWebServiceIP.Text = preferences.WebServiceIP;
            UpdateRemoteControls();
        }

        private void ChangeUILanguage()
        {
            this.Text = LanguageStrings.PreferencesDialog_PreferencesDialog;
            groupBox1.Text = LanguageStrings.PreferencesDialog_groupBox1;
            groupBox2.Text = LanguageStrings.PreferencesDialog_groupBox2;
            label1.Text = LanguageStrings.PreferencesDialog_label1;
            label2.Text = LanguageStrings.PreferencesDialog_label2;
            label3.Text = LanguageStrings.PreferencesDialog_label3;
            isLoadTreeView.Text = LanguageStrings.PreferencesDialog_isLoadTreeView;
            isSaveProfile.Text = LanguageStrings.PreferencesDialog_isSaveProfile;
            isSplashScreen.Text = LanguageStrings.PreferencesDialog_isSplashScreen;
            chkLogApplication.Text = LanguageStrings.PreferencesDialog_chkLogApplication;
            chkRemoteStatusMonitor.Text = LanguageStrings.DZRemoteStatusMonitor;
            changeBtn.Text = LanguageStrings.PreferencesDialog_changeBtn;
            btnClose.Text = LanguageStrings.PreferencesDialog_btnClose;
            btnCancel.Text = LanguageStrings.PreferencesDialog_btnCancel;
        }

        private void UpdateRemoteControls()
        {
            txtWebTiming.Enabled = chkRemoteStatusMonitor.Checked;
            txtWebServiceIP.Enabled = chkRemoteStatusMonitor.Checked;
        }

        /// <summary>Copies the dialog into the preferences, writes them and hands them to Main.</summary>
        private void ApplyPreferences()
        {
            preferences.LanguageIndex = cmbLanguage.SelectedIndex;
            preferences.LoadTreeView = isLoadTreeView.Checked;
            preferences.SaveTreeView = isSaveProfile.Checked;
            preferences.SplashScreen = isSplashScreen.Checked;
            preferences.LogApplication = chkLogApplication.Checked;
            preferences.RemoteStatusMonitor = chkRemoteStatusMonitor.Checked;
            preferences.WebTiming = txtWebTiming.Text.Trim();
            preferences.WebServiceIP = txtWebServiceIP.Text.Trim();

            log4net.LogManager.GetRepository().Threshold = preferences.LogApplication ? log4net.Core.Level.All : log4net.Core.Level.Off;

            Preferences.writePreferences(preferences);
            main.updatePreferences(preferences);
        }

        private void chkRemoteStatusMonitor_CheckedChanged(object sender, EventArgs e)
        {
            UpdateRemoteControls();
        }

        private void changeBtn_Click(object sender, EventArgs e)
        {
            ApplyPreferences();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            ApplyPreferences();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private static CheckBox NewCheckBox(string name, int top)
        {
            CheckBox chk = new CheckBox();
            chk.AutoSize = true;
            chk.Location = new Point(16, top);
            chk.Name = name;
            return chk;
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.cmbLanguage = new ComboBox();
            this.isLoadTreeView = NewCheckBox("isLoadTreeView", 56);
            this.isSaveProfile = NewCheckBox("isSaveProfile", 80);
            this.isSplashScreen = NewCheckBox("isSplashScreen", 104);
            this.chkLogApplication = NewCheckBox("chkLogApplication", 128);
            this.chkRemoteStatusMonitor = NewCheckBox("chkRemoteStatusMonitor", 24);
            this.txtWebTiming = new TextBox();
            this.txtWebServiceIP = new TextBox();
            this.changeBtn = new Button();
            this.btnClose = new Button();
            this.btnCancel = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 27);
            this.label1.Name = "label1";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLanguage.Location = new Point(150, 24);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new Size(200, 21);
            this.cmbLanguage.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbLanguage);
            this.groupBox1.Controls.Add(this.isLoadTreeView);
            this.groupBox1.Controls.Add(this.isSaveProfile);
            this.groupBox1.Controls.Add(this.isSplashScreen);
            this.groupBox1.Controls.Add(this.chkLogApplication);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(370, 160);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chkRemoteStatusMonitor
            // 
            this.chkRemoteStatusMonitor.CheckedChanged += new EventHandler(this.chkRemoteStatusMonitor_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(16, 55);
            this.label2.Name = "label2";
            // 
            // txtWebTiming
            // 
            this.txtWebTiming.Location = new Point(150, 52);
            this.txtWebTiming.Name = "txtWebTiming";
            this.txtWebTiming.Size = new Size(60, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(16, 83);
            this.label3.Name = "label3";
            // 
            // txtWebServiceIP
            // 
            this.txtWebServiceIP.Location = new Point(150, 80);
            this.txtWebServiceIP.Name = "txtWebServiceIP";
            this.txtWebServiceIP.Size = new Size(200, 20);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkRemoteStatusMonitor);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtWebTiming);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtWebServiceIP);
            this.groupBox2.Location = new Point(12, 180);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(370, 114);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // changeBtn
            // 
            this.changeBtn.Location = new Point(120, 304);
            this.changeBtn.Name = "changeBtn";
            this.changeBtn.Size = new Size(82, 26);
            this.changeBtn.TabIndex = 2;
            this.changeBtn.Click += new EventHandler(this.changeBtn_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(210, 304);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(82, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(300, 304);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(82, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // PreferencesDialog
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(394, 342);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.changeBtn);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
