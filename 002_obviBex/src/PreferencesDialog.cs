/*
 * Shows the stored preferences in a fixed dialog and, on Close, writes the edited values back. The
 * constructor builds the controls, sets their texts from LanguageStrings, fills the language list
 * from Main.LangStrings and copies each preference into its control. The two Update methods enable
 * the log file and remote monitor fields only while their check boxes are ticked, and the check
 * box handlers repeat this on every change. Close runs ApplyPreferences, which copies the controls
 * back into the preferences field, applies the log settings, saves and passes them to Main;
 * Cancel, or Escape through CancelButton, only closes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    /// <summary>
    /// Edits the user preferences: language, profile loading and saving, splash screen, logging
    /// and its file, and the remote status monitor with its web service address and timing.
    /// Close writes them and hands them to Main.updatePreferences; Cancel leaves them unchanged.
    /// </summary>
    public class PreferencesDialog : Form
    {
        /// <summary>
        /// The object the constructor reads from and ApplyPreferences writes into; main is handed
        /// it after saving.
        /// </summary>
        private Preferences preferences;
        private Main main;

        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox txtLogFile;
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

            // Entry i of the list stands for Main.LangStrings[i], so SelectedIndex doubles as
            // LanguageIndex. A culture name that CultureInfo rejects is listed as the raw string
            // rather than dropped, which keeps the indices aligned.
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
            // A stored index outside the list, for example -1 or one past the last language, falls
            // back to the first entry.
            if (preferences.LanguageIndex >= 0 && preferences.LanguageIndex < cmbLanguage.Items.Count)
                cmbLanguage.SelectedIndex = preferences.LanguageIndex;
            else
                cmbLanguage.SelectedIndex = 0;

            isLoadTreeView.Checked = preferences.LoadTreeView;
            isSaveProfile.Checked = preferences.SaveTreeView;
            isSplashScreen.Checked = preferences.SplashScreen;
            chkLogApplication.Checked = preferences.LogApplication;
            // With no stored log file the box shows Preferences.CurrentLogFile; ApplyPreferences
            // compares against that same value so the shown default is not saved as a chosen file.
            txtLogFile.Text = String.IsNullOrEmpty(preferences.LogFile) ? Preferences.CurrentLogFile : preferences.LogFile;
            chkRemoteStatusMonitor.Checked = preferences.RemoteStatusMonitor;
            txtWebTiming.Text = preferences.WebTiming;
            txtWebServiceIP.Text = preferences.WebServiceIP;
            // Setting Checked raises CheckedChanged only when the value changes, so with a stored
            // false the fields would keep their default enabled state; these calls set the enabled
            // state either way.
            UpdateRemoteControls();
            UpdateLogControls();
        }

        private void ChangeUILanguage()
        {
            this.Text = LanguageStrings.PreferencesDialog_PreferencesDialog;
            groupBox1.Text = LanguageStrings.PreferencesDialog_groupBox1;
            groupBox2.Text = LanguageStrings.PreferencesDialog_groupBox2;
            label1.Text = LanguageStrings.PreferencesDialog_label1;
            label2.Text = LanguageStrings.PreferencesDialog_label2;
            label3.Text = LanguageStrings.PreferencesDialog_label3;
            label4.Text = LanguageStrings.PreferencesDialog_label4;
            label5.Text = LanguageStrings.PreferencesDialog_label5;
            isLoadTreeView.Text = LanguageStrings.PreferencesDialog_isLoadTreeView;
            isSaveProfile.Text = LanguageStrings.PreferencesDialog_isSaveProfile;
            isSplashScreen.Text = LanguageStrings.PreferencesDialog_isSplashScreen;
            chkLogApplication.Text = LanguageStrings.PreferencesDialog_chkLogApplication;
            chkRemoteStatusMonitor.Text = LanguageStrings.DZEnableRemoteStatusMonitor;
            changeBtn.Text = LanguageStrings.PreferencesDialog_changeBtn;
            btnClose.Text = LanguageStrings.PreferencesDialog_btnClose;
            btnCancel.Text = LanguageStrings.PreferencesDialog_btnCancel;
        }

        /// <summary>
        /// The address and timing boxes are editable only while the remote status monitor is
        /// ticked; their text is kept and still saved when it is not.
        /// </summary>
        private void UpdateRemoteControls()
        {
            txtWebTiming.Enabled = chkRemoteStatusMonitor.Checked;
            txtWebServiceIP.Enabled = chkRemoteStatusMonitor.Checked;
        }

        /// <summary>
        /// The log file box and its change button follow the logging check box in the same way.
        /// </summary>
        private void UpdateLogControls()
        {
            txtLogFile.Enabled = chkLogApplication.Checked;
            changeBtn.Enabled = chkLogApplication.Checked;
        }

        /// <summary>Copies the dialog into the preferences, writes them and hands them to Main.</summary>
        private void ApplyPreferences()
        {
            // SelectedIndex is the LangStrings index, as the constructor filled the list.
            preferences.LanguageIndex = cmbLanguage.SelectedIndex;
            preferences.LoadTreeView = isLoadTreeView.Checked;
            preferences.SaveTreeView = isSaveProfile.Checked;
            preferences.SplashScreen = isSplashScreen.Checked;
            preferences.LogApplication = chkLogApplication.Checked;
            // Leaves LogFile as stored while the box still shows the CurrentLogFile default, so an
            // empty LogFile stays empty.
            if (txtLogFile.Text != Preferences.CurrentLogFile)
                preferences.LogFile = txtLogFile.Text;
            preferences.RemoteStatusMonitor = chkRemoteStatusMonitor.Checked;
            // Trimmed so spaces typed around the timing or address are not saved.
            preferences.WebTiming = txtWebTiming.Text.Trim();
            preferences.WebServiceIP = txtWebServiceIP.Text.Trim();

            // Called after every field is copied, so it works on the new logging choice and file.
            preferences.applyLogSettings();

            Preferences.writePreferences(preferences);
            main.updatePreferences(preferences);
        }

        private void chkRemoteStatusMonitor_CheckedChanged(object sender, EventArgs e)
        {
            UpdateRemoteControls();
            UpdateLogControls();
        }

        private void chkLogApplication_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLogControls();
        }

        /// <summary>Chooses another log file.</summary>
        private void changeBtn_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = LanguageStrings.PreferencesDialog_label5;
                dialog.Filter = "Log Files (*.log)|*.log|All Files|*.*";
                // An existing log file is a normal choice here, so no overwrite question is asked;
                // the box is read-only, so this dialog is its only way to change, and Cancel
                // leaves it as it was.
                dialog.OverwritePrompt = false;
                if (!String.IsNullOrEmpty(txtLogFile.Text))
                    dialog.FileName = txtLogFile.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtLogFile.Text = dialog.FileName;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Preferences are saved and passed on before the dialog closes with OK.
            ApplyPreferences();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is copied back, so the preferences keep their stored values.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Helpers for InitializeComponent; locations are relative to the group box or form the
        /// control is added to, and every check box sits at x 16.
        /// </summary>
        private static CheckBox NewCheckBox(string name, int top)
        {
            CheckBox chk = new CheckBox();
            chk.AutoSize = true;
            chk.Location = new Point(16, top);
            chk.Name = name;
            return chk;
        }

        private static Label NewLabel(string name, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Name = name;
            return label;
        }

        private static TextBox NewTextBox(string name, int x, int y, int width)
        {
            TextBox text = new TextBox();
            text.Location = new Point(x, y);
            text.Name = name;
            text.Size = new Size(width, 20);
            return text;
        }

        /// <summary>
        /// Every button gets the same 82 by 26 size and has its Click handler wired here.
        /// </summary>
        private static Button NewButton(string name, int x, int y, EventHandler handler)
        {
            Button button = new Button();
            button.Location = new Point(x, y);
            button.Name = name;
            button.Size = new Size(82, 26);
            button.Click += handler;
            return button;
        }

        /// <summary>
        /// Builds the layout: language, start-up options and log file in groupBox1, the remote
        /// monitor in groupBox2, Close and Cancel below. Texts are left empty here and set by
        /// ChangeUILanguage. The log file box is read-only, so changeBtn is the only way to change
        /// it; Close is the AcceptButton, so Enter saves, and Cancel is the CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.label1 = NewLabel("label1", 16, 27);
            this.cmbLanguage = new ComboBox();
            this.isLoadTreeView = NewCheckBox("isLoadTreeView", 56);
            this.isSaveProfile = NewCheckBox("isSaveProfile", 80);
            this.isSplashScreen = NewCheckBox("isSplashScreen", 104);
            this.chkLogApplication = NewCheckBox("chkLogApplication", 128);
            this.label5 = NewLabel("label5", 32, 157);
            this.txtLogFile = NewTextBox("txtLogFile", 32, 176, 232);
            this.changeBtn = NewButton("changeBtn", 272, 173, new EventHandler(this.changeBtn_Click));
            this.chkRemoteStatusMonitor = NewCheckBox("chkRemoteStatusMonitor", 24);
            this.label2 = NewLabel("label2", 32, 53);
            this.txtWebServiceIP = NewTextBox("txtWebServiceIP", 32, 72, 322);
            this.label3 = NewLabel("label3", 32, 103);
            this.txtWebTiming = NewTextBox("txtWebTiming", 180, 100, 50);
            this.label4 = NewLabel("label4", 236, 103);
            this.btnClose = NewButton("btnClose", 210, 362, new EventHandler(this.btnClose_Click));
            this.btnCancel = NewButton("btnCancel", 300, 362, new EventHandler(this.btnCancel_Click));
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLanguage.Location = new Point(154, 24);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new Size(200, 21);
            this.cmbLanguage.TabIndex = 0;
            this.chkLogApplication.CheckedChanged += new EventHandler(this.chkLogApplication_CheckedChanged);
            this.txtLogFile.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbLanguage);
            this.groupBox1.Controls.Add(this.isLoadTreeView);
            this.groupBox1.Controls.Add(this.isSaveProfile);
            this.groupBox1.Controls.Add(this.isSplashScreen);
            this.groupBox1.Controls.Add(this.chkLogApplication);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtLogFile);
            this.groupBox1.Controls.Add(this.changeBtn);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(370, 212);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.chkRemoteStatusMonitor.CheckedChanged += new EventHandler(this.chkRemoteStatusMonitor_CheckedChanged);
            this.groupBox2.Controls.Add(this.chkRemoteStatusMonitor);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtWebServiceIP);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtWebTiming);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new Point(12, 230);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(370, 124);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // PreferencesDialog
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(394, 400);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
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
