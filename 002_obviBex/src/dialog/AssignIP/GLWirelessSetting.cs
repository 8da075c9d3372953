/*
 * Lets the user view and edit a wireless network configuration for a host, either read from the
 * host or, when an ObviBexer is supplied, started from defaults. The constructor fills the combo
 * boxes from the GLWirelessConfig lists, Load fills currentcfg (from GLWirelessHelper inside a
 * modal wait dialog, or from SetDefaultCfg), copies it into the controls and applies localized
 * texts. Apply validates the controls, copies them into newcfg, compares newcfg with currentcfg
 * and writes it through GLWirelessHelper.SetWirelessSetting, either directly to the host or
 * wrapped in a setup block sent to the printer. WEP key boxes keep the Tag "init" until they are
 * first entered, and such keys are stored as null in newcfg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog.AssignIP
{
    public class GLWirelessSetting : Form
    {
        private System.ComponentModel.IContainer components;
        private TextBox txtEssid;
        private Label lblEssid;
        private Label label1;
        private ComboBox cbAntenna;
        private ComboBox cbPowerSaveMode;
        private Label label2;
        private ComboBox cbAuth;
        private Label label3;
        private CheckBox chkOption;
        private ComboBox cbprofile;
        private Label label4;
        private TextBox txtTxPwr;
        private Label label5;
        private GroupBox groupBox1;
        private RadioButton radioWEPKey4;
        private RadioButton radioWEPKey3;
        private RadioButton radioWEPKey2;
        private RadioButton radioWEPKey1;
        private RadioButton radioWEPDisable;
        private TextBox txtKey4;
        private TextBox txtKey3;
        private TextBox txtKey2;
        private TextBox txtKey1;
        private GroupBox groupBox2;
        private Label label8;
        private Label label7;
        private GroupBox grpWPAPSK;
        private RadioButton radioWPATKIPnAES;
        private RadioButton radioWPAAES;
        private RadioButton radioWPATKIP;
        private RadioButton radioWPADisable;
        private Label label6;
        private TextBox txtPassPhrase;
        private Label label9;
        private TextBox txtPassPhraseConfirm;
        private GroupBox groupBox4;
        private Label label10;
        private Button btnApply;
        private Button btnClose;
        private CheckBox ChkMaskWepKeys;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private ComboBox cbCountry;
        private Label label11;
        private ComboBox cbEAPMode;
        private Label label12;
        private GroupBox groupBox7;
        private ComboBox cbWPAMode;
        private Label label13;
        private GroupBox grpEAPPEAP;
        private Label label15;
        private TextBox txtEAPPassword;
        private Label label16;
        private TextBox txtEAPUser;

        /// <summary>
        /// Configuration read at load, or the defaults in non-LAN mode; it is the baseline for
        /// HasChanges and is also passed to SetWirelessSetting.
        /// </summary>
        GLWirelessConfig currentcfg;
        /// <summary>
        /// Rebuilt on each Apply by SaveGui2Cfg and read by DoSave2Telnet while the wait dialog
        /// runs.
        /// </summary>
        GLWirelessConfig newcfg;

        string host;
        /// <summary>
        /// Null unless the ObviBexer constructor was used; when set, loading uses defaults and
        /// saving goes through GenericSendSBPL.
        /// </summary>
        ObviBexer printer;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtEssid = new System.Windows.Forms.TextBox();
            this.lblEssid = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbAntenna = new System.Windows.Forms.ComboBox();
            this.cbPowerSaveMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbAuth = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkOption = new System.Windows.Forms.CheckBox();
            this.cbprofile = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTxPwr = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ChkMaskWepKeys = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtKey4 = new System.Windows.Forms.TextBox();
            this.txtKey3 = new System.Windows.Forms.TextBox();
            this.txtKey2 = new System.Windows.Forms.TextBox();
            this.txtKey1 = new System.Windows.Forms.TextBox();
            this.radioWEPKey4 = new System.Windows.Forms.RadioButton();
            this.radioWEPKey3 = new System.Windows.Forms.RadioButton();
            this.radioWEPKey2 = new System.Windows.Forms.RadioButton();
            this.radioWEPKey1 = new System.Windows.Forms.RadioButton();
            this.radioWEPDisable = new System.Windows.Forms.RadioButton();
            this.grpWPAPSK = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPassPhraseConfirm = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPassPhrase = new System.Windows.Forms.TextBox();
            this.radioWPATKIPnAES = new System.Windows.Forms.RadioButton();
            this.radioWPAAES = new System.Windows.Forms.RadioButton();
            this.radioWPATKIP = new System.Windows.Forms.RadioButton();
            this.radioWPADisable = new System.Windows.Forms.RadioButton();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cbCountry = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbEAPMode = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cbWPAMode = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.grpEAPPEAP = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtEAPPassword = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtEAPUser = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpWPAPSK.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.grpEAPPEAP.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtEssid
            // 
            this.txtEssid.Location = new System.Drawing.Point(57, 18);
            this.txtEssid.MaxLength = 32;
            this.txtEssid.Name = "txtEssid";
            this.txtEssid.Size = new System.Drawing.Size(175, 20);
            this.txtEssid.TabIndex = 15;
            // 
            // lblEssid
            // 
            this.lblEssid.AutoSize = true;
            this.lblEssid.Location = new System.Drawing.Point(1, 21);
            this.lblEssid.Name = "lblEssid";
            this.lblEssid.Size = new System.Drawing.Size(35, 13);
            this.lblEssid.TabIndex = 14;
            this.lblEssid.Text = "SSID:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Antenna Diversity:";
            // 
            // cbAntenna
            // 
            this.cbAntenna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAntenna.FormattingEnabled = true;
            this.cbAntenna.Location = new System.Drawing.Point(126, 44);
            this.cbAntenna.Name = "cbAntenna";
            this.cbAntenna.Size = new System.Drawing.Size(106, 21);
            this.cbAntenna.TabIndex = 17;
            // 
            // cbPowerSaveMode
            // 
            this.cbPowerSaveMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPowerSaveMode.FormattingEnabled = true;
            this.cbPowerSaveMode.Location = new System.Drawing.Point(126, 71);
            this.cbPowerSaveMode.Name = "cbPowerSaveMode";
            this.cbPowerSaveMode.Size = new System.Drawing.Size(106, 21);
            this.cbPowerSaveMode.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Power Saver Mode:";
            // 
            // cbAuth
            // 
            this.cbAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAuth.FormattingEnabled = true;
            this.cbAuth.Location = new System.Drawing.Point(126, 98);
            this.cbAuth.Name = "cbAuth";
            this.cbAuth.Size = new System.Drawing.Size(106, 21);
            this.cbAuth.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Authentication:";
            // 
            // chkOption
            // 
            this.chkOption.AutoSize = true;
            this.chkOption.Location = new System.Drawing.Point(13, 19);
            this.chkOption.Name = "chkOption";
            this.chkOption.Size = new System.Drawing.Size(114, 17);
            this.chkOption.TabIndex = 22;
            this.chkOption.Text = "International Mode";
            this.chkOption.UseVisualStyleBackColor = true;
            // 
            // cbprofile
            // 
            this.cbprofile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbprofile.FormattingEnabled = true;
            this.cbprofile.Location = new System.Drawing.Point(57, 125);
            this.cbprofile.Name = "cbprofile";
            this.cbprofile.Size = new System.Drawing.Size(175, 21);
            this.cbprofile.TabIndex = 24;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Profile:";
            // 
            // txtTxPwr
            // 
            this.txtTxPwr.Location = new System.Drawing.Point(119, 152);
            this.txtTxPwr.MaxLength = 32;
            this.txtTxPwr.Name = "txtTxPwr";
            this.txtTxPwr.ReadOnly = true;
            this.txtTxPwr.Size = new System.Drawing.Size(113, 20);
            this.txtTxPwr.TabIndex = 26;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 155);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 13);
            this.label5.TabIndex = 25;
            this.label5.Text = "Transmit Power:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ChkMaskWepKeys);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.txtKey4);
            this.groupBox1.Controls.Add(this.txtKey3);
            this.groupBox1.Controls.Add(this.txtKey2);
            this.groupBox1.Controls.Add(this.txtKey1);
            this.groupBox1.Controls.Add(this.radioWEPKey4);
            this.groupBox1.Controls.Add(this.radioWEPKey3);
            this.groupBox1.Controls.Add(this.radioWEPKey2);
            this.groupBox1.Controls.Add(this.radioWEPKey1);
            this.groupBox1.Controls.Add(this.radioWEPDisable);
            this.groupBox1.Location = new System.Drawing.Point(245, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(241, 227);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "WEP Setting";
            // 
            // ChkMaskWepKeys
            // 
            this.ChkMaskWepKeys.AutoSize = true;
            this.ChkMaskWepKeys.Checked = true;
            this.ChkMaskWepKeys.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkMaskWepKeys.Location = new System.Drawing.Point(156, 19);
            this.ChkMaskWepKeys.Name = "ChkMaskWepKeys";
            this.ChkMaskWepKeys.Size = new System.Drawing.Size(78, 17);
            this.ChkMaskWepKeys.TabIndex = 25;
            this.ChkMaskWepKeys.Text = "Mask Keys";
            this.ChkMaskWepKeys.UseVisualStyleBackColor = true;
            this.ChkMaskWepKeys.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(10, 159);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(224, 51);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Hint on character counts:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(175, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "40 bit Key    =>   5 Chars or 10 Hex ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(172, 13);
            this.label8.TabIndex = 23;
            this.label8.Text = "128  bit Key => 13 Chars or 26 Hex";
            // 
            // txtKey4
            // 
            this.txtKey4.Location = new System.Drawing.Point(59, 125);
            this.txtKey4.MaxLength = 26;
            this.txtKey4.Name = "txtKey4";
            this.txtKey4.PasswordChar = 'x';
            this.txtKey4.Size = new System.Drawing.Size(175, 20);
            this.txtKey4.TabIndex = 19;
            this.txtKey4.Tag = "init";
            this.txtKey4.Enter += new System.EventHandler(this.txtKey1_TextChanged);
            // 
            // txtKey3
            // 
            this.txtKey3.Location = new System.Drawing.Point(59, 97);
            this.txtKey3.MaxLength = 26;
            this.txtKey3.Name = "txtKey3";
            this.txtKey3.PasswordChar = 'x';
            this.txtKey3.Size = new System.Drawing.Size(175, 20);
            this.txtKey3.TabIndex = 18;
            this.txtKey3.Tag = "init";
            this.txtKey3.Enter += new System.EventHandler(this.txtKey1_TextChanged);
            // 
            // txtKey2
            // 
            this.txtKey2.Location = new System.Drawing.Point(59, 70);
            this.txtKey2.MaxLength = 26;
            this.txtKey2.Name = "txtKey2";
            this.txtKey2.PasswordChar = 'x';
            this.txtKey2.Size = new System.Drawing.Size(175, 20);
            this.txtKey2.TabIndex = 17;
            this.txtKey2.Tag = "init";
            this.txtKey2.Enter += new System.EventHandler(this.txtKey1_TextChanged);
            // 
            // txtKey1
            // 
            this.txtKey1.Location = new System.Drawing.Point(59, 42);
            this.txtKey1.MaxLength = 26;
            this.txtKey1.Name = "txtKey1";
            this.txtKey1.PasswordChar = 'x';
            this.txtKey1.Size = new System.Drawing.Size(175, 20);
            this.txtKey1.TabIndex = 16;
            this.txtKey1.Tag = "init";
            this.txtKey1.Enter += new System.EventHandler(this.txtKey1_TextChanged);
            // 
            // radioWEPKey4
            // 
            this.radioWEPKey4.AutoSize = true;
            this.radioWEPKey4.Location = new System.Drawing.Point(6, 127);
            this.radioWEPKey4.Name = "radioWEPKey4";
            this.radioWEPKey4.Size = new System.Drawing.Size(52, 17);
            this.radioWEPKey4.TabIndex = 4;
            this.radioWEPKey4.TabStop = true;
            this.radioWEPKey4.Tag = "4";
            this.radioWEPKey4.Text = "Key 4";
            this.radioWEPKey4.UseVisualStyleBackColor = true;
            this.radioWEPKey4.CheckedChanged += new System.EventHandler(this.radioWEPDisable_CheckedChanged);
            // 
            // radioWEPKey3
            // 
            this.radioWEPKey3.AutoSize = true;
            this.radioWEPKey3.Location = new System.Drawing.Point(6, 99);
            this.radioWEPKey3.Name = "radioWEPKey3";
            this.radioWEPKey3.Size = new System.Drawing.Size(52, 17);
            this.radioWEPKey3.TabIndex = 3;
            this.radioWEPKey3.TabStop = true;
            this.radioWEPKey3.Tag = "3";
            this.radioWEPKey3.Text = "Key 3";
            this.radioWEPKey3.UseVisualStyleBackColor = true;
            this.radioWEPKey3.CheckedChanged += new System.EventHandler(this.radioWEPDisable_CheckedChanged);
            // 
            // radioWEPKey2
            // 
            this.radioWEPKey2.AutoSize = true;
            this.radioWEPKey2.Location = new System.Drawing.Point(6, 72);
            this.radioWEPKey2.Name = "radioWEPKey2";
            this.radioWEPKey2.Size = new System.Drawing.Size(52, 17);
            this.radioWEPKey2.TabIndex = 2;
            this.radioWEPKey2.TabStop = true;
            this.radioWEPKey2.Tag = "2";
            this.radioWEPKey2.Text = "Key 2";
            this.radioWEPKey2.UseVisualStyleBackColor = true;
            this.radioWEPKey2.CheckedChanged += new System.EventHandler(this.radioWEPDisable_CheckedChanged);
            // 
            // radioWEPKey1
            // 
            this.radioWEPKey1.AutoSize = true;
            this.radioWEPKey1.Location = new System.Drawing.Point(6, 44);
            this.radioWEPKey1.Name = "radioWEPKey1";
            this.radioWEPKey1.Size = new System.Drawing.Size(52, 17);
            this.radioWEPKey1.TabIndex = 1;
            this.radioWEPKey1.TabStop = true;
            this.radioWEPKey1.Tag = "1";
            this.radioWEPKey1.Text = "Key 1";
            this.radioWEPKey1.UseVisualStyleBackColor = true;
            this.radioWEPKey1.CheckedChanged += new System.EventHandler(this.radioWEPDisable_CheckedChanged);
            // 
            // radioWEPDisable
            // 
            this.radioWEPDisable.AutoSize = true;
            this.radioWEPDisable.Location = new System.Drawing.Point(6, 19);
            this.radioWEPDisable.Name = "radioWEPDisable";
            this.radioWEPDisable.Size = new System.Drawing.Size(60, 17);
            this.radioWEPDisable.TabIndex = 0;
            this.radioWEPDisable.TabStop = true;
            this.radioWEPDisable.Tag = "0";
            this.radioWEPDisable.Text = "Disable";
            this.radioWEPDisable.UseVisualStyleBackColor = true;
            this.radioWEPDisable.CheckedChanged += new System.EventHandler(this.radioWEPDisable_CheckedChanged);
            // 
            // grpWPAPSK
            // 
            this.grpWPAPSK.Controls.Add(this.groupBox4);
            this.grpWPAPSK.Controls.Add(this.label9);
            this.grpWPAPSK.Controls.Add(this.txtPassPhraseConfirm);
            this.grpWPAPSK.Controls.Add(this.label6);
            this.grpWPAPSK.Controls.Add(this.txtPassPhrase);
            this.grpWPAPSK.Location = new System.Drawing.Point(98, 70);
            this.grpWPAPSK.Name = "grpWPAPSK";
            this.grpWPAPSK.Size = new System.Drawing.Size(297, 106);
            this.grpWPAPSK.TabIndex = 28;
            this.grpWPAPSK.TabStop = false;
            this.grpWPAPSK.Text = "WPA PSK";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Location = new System.Drawing.Point(19, 63);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(224, 33);
            this.groupBox4.TabIndex = 27;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Hint on character counts:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(195, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "Pass Phrase must be 8 to 63 characters";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 13);
            this.label9.TabIndex = 26;
            this.label9.Text = "Confirm Pass Phrase:";
            // 
            // txtPassPhraseConfirm
            // 
            this.txtPassPhraseConfirm.Location = new System.Drawing.Point(112, 37);
            this.txtPassPhraseConfirm.MaxLength = 63;
            this.txtPassPhraseConfirm.Name = "txtPassPhraseConfirm";
            this.txtPassPhraseConfirm.PasswordChar = '*';
            this.txtPassPhraseConfirm.Size = new System.Drawing.Size(175, 20);
            this.txtPassPhraseConfirm.TabIndex = 25;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(41, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "Pass Phrase:";
            // 
            // txtPassPhrase
            // 
            this.txtPassPhrase.Location = new System.Drawing.Point(112, 15);
            this.txtPassPhrase.MaxLength = 63;
            this.txtPassPhrase.Name = "txtPassPhrase";
            this.txtPassPhrase.PasswordChar = '*';
            this.txtPassPhrase.Size = new System.Drawing.Size(175, 20);
            this.txtPassPhrase.TabIndex = 17;
            // 
            // radioWPATKIPnAES
            // 
            this.radioWPATKIPnAES.AutoSize = true;
            this.radioWPATKIPnAES.Location = new System.Drawing.Point(6, 80);
            this.radioWPATKIPnAES.Name = "radioWPATKIPnAES";
            this.radioWPATKIPnAES.Size = new System.Drawing.Size(76, 17);
            this.radioWPATKIPnAES.TabIndex = 7;
            this.radioWPATKIPnAES.TabStop = true;
            this.radioWPATKIPnAES.Tag = "3";
            this.radioWPATKIPnAES.Text = "TKIP+AES";
            this.radioWPATKIPnAES.UseVisualStyleBackColor = true;
            this.radioWPATKIPnAES.CheckedChanged += new System.EventHandler(this.radioWPADisable_CheckedChanged);
            // 
            // radioWPAAES
            // 
            this.radioWPAAES.AutoSize = true;
            this.radioWPAAES.Location = new System.Drawing.Point(6, 60);
            this.radioWPAAES.Name = "radioWPAAES";
            this.radioWPAAES.Size = new System.Drawing.Size(46, 17);
            this.radioWPAAES.TabIndex = 6;
            this.radioWPAAES.TabStop = true;
            this.radioWPAAES.Tag = "2";
            this.radioWPAAES.Text = "AES";
            this.radioWPAAES.UseVisualStyleBackColor = true;
            this.radioWPAAES.CheckedChanged += new System.EventHandler(this.radioWPADisable_CheckedChanged);
            // 
            // radioWPATKIP
            // 
            this.radioWPATKIP.AutoSize = true;
            this.radioWPATKIP.Location = new System.Drawing.Point(6, 40);
            this.radioWPATKIP.Name = "radioWPATKIP";
            this.radioWPATKIP.Size = new System.Drawing.Size(49, 17);
            this.radioWPATKIP.TabIndex = 5;
            this.radioWPATKIP.TabStop = true;
            this.radioWPATKIP.Tag = "1";
            this.radioWPATKIP.Text = "TKIP";
            this.radioWPATKIP.UseVisualStyleBackColor = true;
            this.radioWPATKIP.CheckedChanged += new System.EventHandler(this.radioWPADisable_CheckedChanged);
            // 
            // radioWPADisable
            // 
            this.radioWPADisable.AutoSize = true;
            this.radioWPADisable.Location = new System.Drawing.Point(6, 20);
            this.radioWPADisable.Name = "radioWPADisable";
            this.radioWPADisable.Size = new System.Drawing.Size(60, 17);
            this.radioWPADisable.TabIndex = 4;
            this.radioWPADisable.TabStop = true;
            this.radioWPADisable.Tag = "0";
            this.radioWPADisable.Text = "Disable";
            this.radioWPADisable.UseVisualStyleBackColor = true;
            this.radioWPADisable.CheckedChanged += new System.EventHandler(this.radioWPADisable_CheckedChanged);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(415, 343);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(76, 41);
            this.btnApply.TabIndex = 29;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(415, 395);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 41);
            this.btnClose.TabIndex = 30;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioWPATKIPnAES);
            this.groupBox5.Controls.Add(this.radioWPAAES);
            this.groupBox5.Controls.Add(this.radioWPATKIP);
            this.groupBox5.Controls.Add(this.radioWPADisable);
            this.groupBox5.Location = new System.Drawing.Point(9, 69);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(83, 106);
            this.groupBox5.TabIndex = 28;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Cipher";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cbCountry);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.chkOption);
            this.groupBox6.Location = new System.Drawing.Point(9, 175);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(222, 70);
            this.groupBox6.TabIndex = 31;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Radio Frequency";
            // 
            // cbCountry
            // 
            this.cbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCountry.FormattingEnabled = true;
            this.cbCountry.Location = new System.Drawing.Point(64, 40);
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.Size = new System.Drawing.Size(152, 21);
            this.cbCountry.TabIndex = 24;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "Country:";
            // 
            // cbEAPMode
            // 
            this.cbEAPMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEAPMode.FormattingEnabled = true;
            this.cbEAPMode.Location = new System.Drawing.Point(150, 40);
            this.cbEAPMode.Name = "cbEAPMode";
            this.cbEAPMode.Size = new System.Drawing.Size(152, 21);
            this.cbEAPMode.TabIndex = 33;
            this.cbEAPMode.SelectedIndexChanged += new System.EventHandler(this.cbEAPMode_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(83, 44);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(61, 13);
            this.label12.TabIndex = 32;
            this.label12.Text = "EAP Mode:";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cbWPAMode);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.groupBox5);
            this.groupBox7.Controls.Add(this.cbEAPMode);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Controls.Add(this.grpWPAPSK);
            this.groupBox7.Controls.Add(this.grpEAPPEAP);
            this.groupBox7.Location = new System.Drawing.Point(9, 252);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(400, 184);
            this.groupBox7.TabIndex = 34;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "WPA Setting";
            // 
            // cbWPAMode
            // 
            this.cbWPAMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWPAMode.FormattingEnabled = true;
            this.cbWPAMode.Location = new System.Drawing.Point(150, 11);
            this.cbWPAMode.Name = "cbWPAMode";
            this.cbWPAMode.Size = new System.Drawing.Size(152, 21);
            this.cbWPAMode.TabIndex = 35;
            this.cbWPAMode.SelectedIndexChanged += new System.EventHandler(this.cbWPAMode_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(83, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 13);
            this.label13.TabIndex = 34;
            this.label13.Text = "WPA Mode:";
            // 
            // grpEAPPEAP
            // 
            this.grpEAPPEAP.Controls.Add(this.label15);
            this.grpEAPPEAP.Controls.Add(this.txtEAPPassword);
            this.grpEAPPEAP.Controls.Add(this.label16);
            this.grpEAPPEAP.Controls.Add(this.txtEAPUser);
            this.grpEAPPEAP.Location = new System.Drawing.Point(98, 70);
            this.grpEAPPEAP.Name = "grpEAPPEAP";
            this.grpEAPPEAP.Size = new System.Drawing.Size(297, 106);
            this.grpEAPPEAP.TabIndex = 29;
            this.grpEAPPEAP.TabStop = false;
            this.grpEAPPEAP.Text = "EAP PEAP";
            this.grpEAPPEAP.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(45, 59);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "Password:";
            // 
            // txtEAPPassword
            // 
            this.txtEAPPassword.Location = new System.Drawing.Point(109, 56);
            this.txtEAPPassword.MaxLength = 26;
            this.txtEAPPassword.Name = "txtEAPPassword";
            this.txtEAPPassword.PasswordChar = '*';
            this.txtEAPPassword.Size = new System.Drawing.Size(175, 20);
            this.txtEAPPassword.TabIndex = 25;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(38, 39);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 13);
            this.label16.TabIndex = 24;
            this.label16.Text = "User Name:";
            // 
            // txtEAPUser
            // 
            this.txtEAPUser.Location = new System.Drawing.Point(109, 34);
            this.txtEAPUser.MaxLength = 26;
            this.txtEAPUser.Name = "txtEAPUser";
            this.txtEAPUser.Size = new System.Drawing.Size(175, 20);
            this.txtEAPUser.TabIndex = 17;
            // 
            // GLWirelessSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 443);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtTxPwr);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbprofile);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbAuth);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbPowerSaveMode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbAntenna);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtEssid);
            this.Controls.Add(this.lblEssid);
            this.Name = "GLWirelessSetting";
            this.Text = "Wireless Setting";
            this.Load += new System.EventHandler(this.GLWirelessSetting_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpWPAPSK.ResumeLayout(false);
            this.grpWPAPSK.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.grpEAPPEAP.ResumeLayout(false);
            this.grpEAPPEAP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Parsed Tag of the checked WEP radio: 0 for Disable, 1 to 4 for the keys; SaveGui2Cfg
        /// writes it as Defkey.
        /// </summary>
        int radioWEPIdx =-1;
        /// <summary>
        /// Parsed Tag of the checked cipher radio: 0 Disable, 1 TKIP, 2 AES, 3 TKIP+AES.
        /// </summary>
        int radioWPAIdx = -1;

        /// <summary>
        /// InitializeComponent must run first because the following lines touch its controls;
        /// checking the Disable radios fires their CheckedChanged handlers, which set both indices
        /// to 0 again. The combo boxes are filled here so LoadCfg2Gui can later select by index.
        /// </summary>
        public GLWirelessSetting(string host)
        {
            InitializeComponent();
            this.host = host;
            radioWEPIdx = 0;
            radioWPAIdx = 0;
            radioWPADisable.Checked = true;
            radioWEPDisable.Checked = true;
            InitCBBoxs();
            printer = null;
        }

        /// <summary>
        /// Chains to the host constructor, then sets printer, which makes IsGLNonLAN true.
        /// </summary>
        public GLWirelessSetting(string host, ObviBexer obviBexer):this(host)
        {
            printer = obviBexer;
        }

        private bool IsGLNonLAN
        {
            get { return printer!=null; }
        }

        /// <summary>
        /// Runs once when the form loads, after the constructor has filled the combo boxes.
        /// </summary>
        private void GLWirelessSetting_Load(object sender, EventArgs e)
        {
            if (IsGLNonLAN)
            {
                currentcfg = new GLWirelessConfig();
                currentcfg.SetDefaultCfg();
            }
            else
            {
                // ShowDialog is modal, so the SSID check below runs only after the wait dialog
                // closes; if the read fails to produce a configuration, currentcfg stays null and
                // Apply is disabled.
                WaitDialog(ProcessLoadCfg);
            }
            // Controls are only filled when a configuration with an SSID was read. Otherwise the
            // combo boxes stay unselected and Apply, which needs them, is disabled.
            if (currentcfg!=null && !String.IsNullOrEmpty(currentcfg.SSID))
            {
                LoadCfg2Gui(currentcfg);
            }
            else
            {
                btnApply.Enabled = false;
            }
            // Localization runs after the controls are filled; it changes only label, button and
            // group texts, never combo items, so the selected indices stay valid.
            UIChange();
        }

        private void UIChange()
        {
            this.Text = LanguageStrings.UDPAssignIPCfg_WirelessSetting;
            // labels second column
            label3.Text = LanguageStrings.SWlAuthDZ;
            label13.Text = LanguageStrings.WLSWPAModeDZ;
            label12.Text = LanguageStrings.WSEAPModeDZ;
            // labels third column
            radioWPADisable.Text = LanguageStrings.CTInterfaceConf_Disable;
            radioWEPDisable.Text = LanguageStrings.CTInterfaceConf_Disable;
            // buttons
            btnApply.Text = LanguageStrings.ADApplyDZ;
            btnClose.Text = LanguageStrings.CTInterfaceConf_Close;
            // Left panel
            label1.Text = LanguageStrings.WSAnthDiversDZ + ":";
            label2.Text = LanguageStrings.WSPowSavModeDZ + ":";
            label4.Text = LanguageStrings.WSProfileDZ + ":";
            label5.Text = LanguageStrings.WSTransmitPowerDZ + ":";
            groupBox6.Text = LanguageStrings.WSRDFreqDZ;
            chkOption.Text = LanguageStrings.WSInernationalModeDZ;
            label11.Text = LanguageStrings.WSCountryDZ + ":";
            label7.Text = LanguageStrings.WS40BitKeyDZ;
            label8.Text = LanguageStrings.WS128BitKeyDZ;
            ChkMaskWepKeys.Text = LanguageStrings.WSMaskKeysDZ;
            groupBox5.Text = LanguageStrings.WSCipherDZ;
            label6.Text = LanguageStrings.WSPassPhraseDZ;
            label9.Text = LanguageStrings.WSConfirmPassPhraseDZ;
            label10.Text = LanguageStrings.WS8to63charsMustBeDZ;
            groupBox1.Text = LanguageStrings.WLWEPSettingsDZ;
            groupBox7.Text = LanguageStrings.WLWPASettingsDZ;
            label16.Text = LanguageStrings.WLSUserNameDZ;
            label15.Text = LanguageStrings.WLSPasswordDZ + ":";
            groupBox2.Text = LanguageStrings.WLSHintOnDZ;
            groupBox4.Text = LanguageStrings.WLSHintOnDZ;
        }

        /// <summary>
        /// Matches the WaitDlg.delg2 signature and hands the worker on by reference so the helper
        /// can use it during the read.
        /// </summary>
        protected void ProcessLoadCfg(ref System.ComponentModel.BackgroundWorker bkw)
        {
            currentcfg = GLWirelessHelper.GetWirelessSetting(host, ref bkw);
        }

        /// <summary>
        /// Each box is cleared before AddRange so repeated calls do not duplicate items. cbprofile
        /// shows profiekeysShow and cbCountry shows countrylistdisp, while loading and saving look
        /// up profiekeys and countrylist by the same index, so each pair must line up index for
        /// index.
        /// </summary>
        private void InitCBBoxs()
        {
            cbprofile.Items.Clear();
            cbprofile.Items.AddRange(GLWirelessConfig.profiekeysShow);
            cbAntenna.Items.Clear();
            cbAntenna.Items.AddRange(GLWirelessConfig.antennalist);
            cbPowerSaveMode.Items.Clear();
            cbPowerSaveMode.Items.AddRange(GLWirelessConfig.ppmlist);
            cbAuth.Items.Clear();
            cbAuth.Items.AddRange(GLWirelessConfig.authlist);
            cbWPAMode.Items.Clear();
            cbWPAMode.Items.AddRange(GLWirelessConfig.wpalist);
            cbEAPMode.Items.Clear();
            cbEAPMode.Items.AddRange(GLWirelessConfig.eaplist);
            cbCountry.Items.Clear();
            cbCountry.Items.AddRange(GLWirelessConfig.countrylistdisp);
        }

        /// <summary>
        /// Index lookups use IndexOf, FindIndex or FindStringExact, which return -1 for a value not
        /// in the list; assigning -1 to SelectedIndex leaves that box with no selection.
        /// </summary>
        private void LoadCfg2Gui(GLWirelessConfig cfg)
        {
            txtEssid.Text = cfg.SSID;
            cbprofile.SelectedIndex = Array.IndexOf(GLWirelessConfig.profiekeys, cfg.Profile);
            cbAuth.SelectedIndex= cbAuth.FindStringExact(cfg.Auth);
            // Any value containing "off" selects index 1, every other value index 0, so the code
            // takes index 1 of ppmlist as the off entry.
            if (cfg.Pmm.Contains("off"))
            {
                cbPowerSaveMode.SelectedIndex = 1;
            }
            else
            {
                cbPowerSaveMode.SelectedIndex = 0;
            }
            cbAntenna.SelectedIndex= cbAntenna.FindStringExact(cfg.Antenna);
            // An unknown Defkey leaves the current WEP radio untouched; checking a radio fires
            // CheckedChanged, which keeps radioWEPIdx in step.
            switch (cfg.Defkey.ToLower())
            {
                case "1":
                    radioWEPKey1.Checked = true; break;
                case "2":
                    radioWEPKey2.Checked = true; break;
                case "3":
                    radioWEPKey3.Checked = true; break;
                case "4":
                    radioWEPKey4.Checked = true; break;
                case "0":
                    radioWEPDisable.Checked = true;break;
                default:
                    break;
            }
            // Setting Text does not clear the "init" Tag, since only the Enter handler does, so
            // loaded keys still count as untouched until the user enters the box.
            txtKey1.Text = cfg.Key1;
            txtKey2.Text = cfg.Key2;
            txtKey3.Text = cfg.Key3;
            txtKey4.Text = cfg.Key4;
            txtTxPwr.Text = cfg.Txpwr;
            // Only the exact value "intnl" checks the box; any other value, including "-intnl",
            // unchecks it.
            chkOption.Checked = (cfg.Opts == "intnl");
            // wpadisable, wpa=personal
            if (cfg.Wpa.ToLower() == "disabled")
            {
                radioWPADisable.Checked = true;
            }
            else
            {
                // An unknown encryption value leaves whichever cipher radio is already checked.
                switch (cfg.Encryption.ToLower())
                {
                    case "tkip":
                        radioWPATKIP.Checked=true; break;
                    case "aes":
                        radioWPAAES.Checked=true;break;
                    case "tkip+aes":
                        radioWPATKIPnAES.Checked=true; break;
                    default:
                        break;
                }
            }

            // WPA mode is selected before EAP mode because the WPA handler resets cbEAPMode to 0
            // for non-EAP modes; setting EAP afterwards keeps the loaded EAP value. Country is
            // matched against countrylist, not the displayed list.
            cbWPAMode.SelectedIndex = Array.FindIndex(GLWirelessConfig.wpalist, t => t.Equals(cfg.Wpa, StringComparison.InvariantCultureIgnoreCase));
            cbEAPMode.SelectedIndex = Array.FindIndex(GLWirelessConfig.eaplist, t => t.Equals(cfg.Eap, StringComparison.InvariantCultureIgnoreCase));
            cbCountry.SelectedIndex = Array.FindIndex(GLWirelessConfig.countrylist, t => t.Equals(cfg.Country, StringComparison.InvariantCultureIgnoreCase));

            txtEAPUser.Text = cfg.EapUser;
            txtEAPPassword.Text = cfg.EapPassword;
        }

        /// <summary>
        /// Reads every field from the controls; Auth, Pmm and Antenna are stored as the lowercased
        /// display text of the selected item.
        /// </summary>
        private void SaveGui2Cfg(ref GLWirelessConfig newcfg)
        {
            // left panel
            newcfg.SSID = txtEssid.Text;
            newcfg.Profile = GLWirelessConfig.profiekeys[cbprofile.SelectedIndex];
            newcfg.Auth = cbAuth.SelectedItem.ToString().ToLower();
            newcfg.Pmm = cbPowerSaveMode.SelectedItem.ToString().ToLower();
            newcfg.Antenna = cbAntenna.SelectedItem.ToString().ToLower();
            // Example: with Key 3 checked, radioWEPIdx is 3 from its Tag "3", so Defkey becomes
            // "3".
            newcfg.Defkey = radioWEPIdx.ToString();
            if (chkOption.Checked)
            {
                newcfg.Opts = "intnl";
            }
            else
            {
                newcfg.Opts = "-intnl";
            }
            // middle panel
            if (radioWPADisable.Checked)
            {
                // With WPA disabled, Encryption is copied from currentcfg so it never counts as a
                // change, and Passphrase is left unset.
                newcfg.Wpa = GLWirelessConfig.wpalist[0].ToLower();
                newcfg.Encryption = currentcfg.Encryption;
            }
            else
            {  // personal
                newcfg.Wpa = "personal";
                if (radioWPATKIP.Checked) { newcfg.Encryption = "tkip"; }
                else if (radioWPAAES.Checked) { newcfg.Encryption = "aes"; }
                else if (radioWPATKIPnAES.Checked) { newcfg.Encryption = "tkip+aes"; }
                newcfg.Passphrase = txtPassPhrase.Text.Trim();
            }
            // Keys are trimmed first, then replaced by null for any box never entered, so
            // HasChanges treats those keys as unchanged.
            newcfg.Key1 = txtKey1.Text.Trim();
            newcfg.Key2 = txtKey2.Text.Trim();
            newcfg.Key3 = txtKey3.Text.Trim();
            newcfg.Key4 = txtKey4.Text.Trim();
            if (txtKey1.Tag == "init") { newcfg.Key1 = null; }
            if (txtKey2.Tag == "init") { newcfg.Key2 = null; }
            if (txtKey3.Tag == "init") { newcfg.Key3 = null; }
            if (txtKey4.Tag == "init") { newcfg.Key4 = null; }

            newcfg.Wpa = cbWPAMode.SelectedItem.ToString().ToLower();
            newcfg.Eap = cbEAPMode.SelectedItem.ToString().ToLower();
            // Uses the same index as the displayed country list to pick the stored country code.
            newcfg.Country = GLWirelessConfig.countrylist[cbCountry.SelectedIndex];

            newcfg.EapUser = txtEAPUser.Text.Trim();
            // The EAP password is kept as typed, without the trimming applied to the user name.
            newcfg.EapPassword = txtEAPPassword.Text;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The order is validate, build newcfg, compare, write inside the wait dialog, then confirm
        /// and close; a failed validation or an unchanged configuration returns early and leaves
        /// the form open.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (!ValidateGUI()) return;
            
            newcfg = new GLWirelessConfig();
            SaveGui2Cfg(ref newcfg);

            if (!HasChanges())
            {
                MessageBox.Show(LanguageStrings.GLWirelessSetting_NoChangesDetected);
                return;
            }
            WaitDialog(DoSave2Telnet);

            MessageBox.Show(LanguageStrings.GLWirelessSetting_WirelessSettingComplete);
            Close();
            
        }

        /// <summary>
        /// Key1 to Key4 count as changed whenever they are non-null, that is whenever the box was
        /// entered, even if the same key was retyped; Passphrase and EapPassword count whenever
        /// they are non-empty, because they are never loaded into the form.
        /// </summary>
        private bool HasChanges()
        {
            // Every field that SetWirelessSetting can send counts. Pmm counts as unchanged when the
            // new value is contained in the current one, matching the "off" substring test used
            // when loading.
            return (
                newcfg.SSID != currentcfg.SSID ||
                newcfg.Antenna != currentcfg.Antenna ||
                !currentcfg.Pmm.Contains(newcfg.Pmm) ||
                newcfg.Opts != currentcfg.Opts ||
                newcfg.Profile != currentcfg.Profile ||
                newcfg.Auth != currentcfg.Auth ||
                newcfg.Defkey != currentcfg.Defkey ||
                newcfg.Key1 != null ||
                newcfg.Key2 != null ||
                newcfg.Key3 != null ||
                newcfg.Key4 != null ||
                newcfg.Wpa != currentcfg.Wpa ||
                !String.IsNullOrEmpty(newcfg.Passphrase) ||
                newcfg.Encryption != currentcfg.Encryption ||
                newcfg.Eap != currentcfg.Eap ||
                newcfg.EapUser != currentcfg.EapUser ||
                !String.IsNullOrEmpty(newcfg.EapPassword) ||
                newcfg.Country != currentcfg.Country
                );
        }

        /// <summary>
        /// Each check throws on its first failure, and the catch shows that one message and returns
        /// false, so only the first problem is reported. The passphrase checks run whatever cipher
        /// is selected; an empty passphrase passes, while a non-empty one must match its
        /// confirmation and be 8 to 63 characters, so a 7-character phrase fails.
        /// </summary>
        private bool ValidateGUI()
        {
            string res = "";
            try
            {
                res = ChkTxt(txtKey1);
                if (!String.IsNullOrEmpty(res))
                    throw new Exception(LanguageStrings.GLWirelessSetting_WEPKey1 + " " + res);
                res = ChkTxt(txtKey2);
                if (!String.IsNullOrEmpty(res))
                    throw new Exception(LanguageStrings.GLWirelessSetting_WEPKey2 + " " + res);
                res = ChkTxt(txtKey3);
                if (!String.IsNullOrEmpty(res))
                    throw new Exception(LanguageStrings.GLWirelessSetting_WEPKey3 + " " + res);
                res = ChkTxt(txtKey4);
                if (!String.IsNullOrEmpty(res))
                    throw new Exception(LanguageStrings.GLWirelessSetting_WEPKey4 + " " + res);
                if (txtPassPhrase.Text.Trim().Length != txtPassPhraseConfirm.Text.Trim().Length)
                    throw new Exception(LanguageStrings.GLWirelessSetting_WPAConfirmationFail);
                if (txtPassPhrase.Text.Trim() != txtPassPhraseConfirm.Text.Trim())
                    throw new Exception(LanguageStrings.GLWirelessSetting_WPAConfirmationFail);
                if (txtPassPhrase.Text.Trim().Length != 0 &&
                    (txtPassPhrase.Text.Trim().Length < 8 || txtPassPhrase.Text.Trim().Length > 63))
                    throw new Exception(LanguageStrings.GLWirelessSetting_WPAInvalidLength);
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    ex.Message, LanguageStrings.GLWirelessSetting_ValidationError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns an empty string when the key is acceptable or the box is untouched ("init") or
        /// empty. Lengths 10 and 26 must be hexadecimal, lengths 5 and 13 accept any characters,
        /// and any other length fails; for example "12345678AB" passes, "12345678AZ" fails on
        /// characters and an 8-character key fails on length.
        /// </summary>
        private string ChkTxt(TextBox data)
        {
            string res = "";
            if (data.Tag != "init" && !String.IsNullOrEmpty(data.Text))
            {
                if (data.Text.Length == 10 || data.Text.Length == 26)
                {
                    if (System.Text.RegularExpressions.Regex.Match(data.Text, @"[^0-9A-Fa-f]").Success)
                        res = LanguageStrings.GLWirelessSetting_InvalidCharacters;
                }
                else if (data.Text.Length == 5 || data.Text.Length == 13)
                {
                    // do nothing
                }
                else
                {
                    res = LanguageStrings.GLWirelessSetting_InvalidLength;
                }
            }
            return res;
        }

        /// <summary>
        /// Runs while the wait dialog is open. The last argument selects the non-LAN path; there
        /// the helper's return value is used as command text, while the direct call's return value
        /// is discarded.
        /// </summary>
        protected void DoSave2Telnet(ref System.ComponentModel.BackgroundWorker wkr)
        {
            if (printer == null)
            {
                GLWirelessHelper.SetWirelessSetting(host, newcfg, currentcfg, ref wkr, false);
            }
            else
            {
                // non lan
                var res = GLWirelessHelper.SetWirelessSetting(host, newcfg, currentcfg, ref wkr, true);
                // Wraps the command text between the PTX_SETUP/NIC_SETUP opening lines and the
                // END_NIC_SETUP/PTX_END closing lines, each ended by CRLF, before sending it to
                // the printer.
                res = "!PTX_SETUP\r\nNIC_SETUP\r\n" + res + "END_NIC_SETUP\r\nPTX_END\r\n";

                CommonUtilities.GenericSendSBPL(printer, res, false);
            }
        }

        /// <summary>
        /// Shared by all five WEP radios; it also fires for the radio being unchecked, so only the
        /// newly checked one updates the index, parsed from its Tag.
        /// </summary>
        private void radioWEPDisable_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                radioWEPIdx = Convert.ToInt16(((RadioButton)sender).Tag);
            }
        }

        private void radioWPADisable_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                radioWPAIdx = Convert.ToInt16(((RadioButton)sender).Tag);
            }
        }

        /// <summary>
        /// Used for both loading and saving; ShowDialog blocks the caller until the wait dialog
        /// closes.
        /// </summary>
        protected void WaitDialog(WaitDlg.delg2 fn)
        {
            WaitDlg dlg = new WaitDlg(fn);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Attached to the Enter event of all four key boxes: on first entry it clears both the Tag
        /// and the loaded text, so the key must be retyped, and from then on ChkTxt validates it
        /// and SaveGui2Cfg keeps it.
        /// </summary>
        private void txtKey1_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (tb.Tag == "init")
            {
                tb.Tag = "";
                tb.Text = "";
            }
        }

        /// <summary>
        /// A PasswordChar of '\0' shows the keys as plain text; 'x' masks them again.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkMaskWepKeys.Checked)
            {
                txtKey1.PasswordChar = 'x';
                txtKey2.PasswordChar = 'x';
                txtKey3.PasswordChar = 'x';
                txtKey4.PasswordChar = 'x';
            }
            else
            {
                txtKey1.PasswordChar = '\0';
                txtKey2.PasswordChar = '\0';
                txtKey3.PasswordChar = '\0';
                txtKey4.PasswordChar = '\0';
            }
        }

        private void cbWPAMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupWPAMode();
        }

        private void cbEAPMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupEAPMode();
        }
        /// <summary>
        /// Index 2 of wpalist is treated as the EAP mode: the EAP group, which sits at the same
        /// place and size as the PSK group, replaces it, and the EAP combo is enabled; any other
        /// mode shows the PSK group and forces EAP back to index 0.
        /// </summary>
        private void SetupWPAMode()
        {
            var eap=cbWPAMode.SelectedIndex == 2;
            grpEAPPEAP.Visible = eap;
            grpWPAPSK.Visible = !eap;
            cbEAPMode.Enabled = eap;
            if (!eap)
            {
                cbEAPMode.SelectedIndex = 0;
            }
        }

        private void SetupEAPMode()
        {
            var isTTLS = cbWPAMode.SelectedIndex == 0;
            grpEAPPEAP.Enabled = !isTTLS;
        }
    }
}
