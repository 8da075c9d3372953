namespace obviBex.dialog
{
    public partial class CTInterfaceConf : System.Windows.Forms.Form
    {
        /// <summary>
        /// Finishes form setup; layout resumes only after every control is added.
        /// </summary>
        void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CTInterfaceConf));
            this.label213.Text = "Subnet Mask";
            this.label214.AutoSize = true;
            this.label214.Location = new System.Drawing.Point(12, 72);
            this.label214.Name = "label214";
            this.label214.Size = new System.Drawing.Size(58, 13);
            this.label214.TabIndex = 0;
            this.label214.Text = "IP Address";
            // 
            // cboStypeWZ_LPD
            // 
            this.cboStypeWZ_LPD.Location = new System.Drawing.Point(457, 143);
            this.cboStypeWZ_LPD.MaxLength = 3;
            this.cboStypeWZ_LPD.Name = "cboStypeWZ_LPD";
            this.cboStypeWZ_LPD.Size = new System.Drawing.Size(32, 20);
            this.cboStypeWZ_LPD.TabIndex = 23;
            this.cboStypeWZ_LPD.Text = "30";
            this.cboStypeWZ_LPD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboStypeWZ_FTP
            // 
            this.cboStypeWZ_FTP.Location = new System.Drawing.Point(457, 117);
            this.cboStypeWZ_FTP.MaxLength = 3;
            this.cboStypeWZ_FTP.Name = "cboStypeWZ_FTP";
            this.cboStypeWZ_FTP.Size = new System.Drawing.Size(32, 20);
            this.cboStypeWZ_FTP.TabIndex = 19;
            this.cboStypeWZ_FTP.Text = "30";
            this.cboStypeWZ_FTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label219
            // 
            this.label219.AutoSize = true;
            this.label219.Location = new System.Drawing.Point(278, 147);
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size(115, 13);
            this.label219.TabIndex = 0;
            this.label219.Text = "LPD Timeout (10~900)";
            // 
            // cboStypeWZ_Channel
            // 
            this.cboStypeWZ_Channel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStypeWZ_Channel.FormattingEnabled = true;
            this.cboStypeWZ_Channel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13"});
            this.cboStypeWZ_Channel.Location = new System.Drawing.Point(456, 67);
            this.cboStypeWZ_Channel.Name = "cboStypeWZ_Channel";
            this.cboStypeWZ_Channel.Size = new System.Drawing.Size(35, 21);
            this.cboStypeWZ_Channel.TabIndex = 14;
            // 
            // label220
            // 
            this.label220.AutoSize = true;
            this.label220.Location = new System.Drawing.Point(278, 121);
            this.label220.Name = "label220";
            this.label220.Size = new System.Drawing.Size(114, 13);
            this.label220.TabIndex = 0;
            this.label220.Text = "FTP Timeout (10~900)";
            // 
            // cboStypeWZ_Socket
            // 
            this.cboStypeWZ_Socket.Location = new System.Drawing.Point(456, 92);
            this.cboStypeWZ_Socket.MaxLength = 4;
            this.cboStypeWZ_Socket.Name = "cboStypeWZ_Socket";
            this.cboStypeWZ_Socket.Size = new System.Drawing.Size(32, 20);
            this.cboStypeWZ_Socket.TabIndex = 9;
            this.cboStypeWZ_Socket.Text = "60";
            this.cboStypeWZ_Socket.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label215
            // 
            this.label215.AutoSize = true;
            this.label215.Location = new System.Drawing.Point(278, 71);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size(46, 13);
            this.label215.TabIndex = 0;
            this.label215.Text = "Channel";
            // 
            // label216
            // 
            this.label216.AutoSize = true;
            this.label216.Location = new System.Drawing.Point(278, 96);
            this.label216.Name = "label216";
            this.label216.Size = new System.Drawing.Size(148, 13);
            this.label216.TabIndex = 0;
            this.label216.Text = "Socket Timeout (0~3600 sec)";
            // 
            // panel50
            // 
            this.panel50.Controls.Add(this.rdoStypeWZ_DHCP1);
            this.panel50.Controls.Add(this.rdoStypeWZ_DHCP0);
            this.panel50.Controls.Add(this.label222);
            this.panel50.Location = new System.Drawing.Point(11, 37);
            this.panel50.Name = "panel50";
            this.panel50.Size = new System.Drawing.Size(301, 29);
            this.panel50.TabIndex = 45;
            // 
            // rdoStypeWZ_DHCP1
            // 
            this.rdoStypeWZ_DHCP1.AutoSize = true;
            this.rdoStypeWZ_DHCP1.Location = new System.Drawing.Point(196, 5);
            this.rdoStypeWZ_DHCP1.Name = "rdoStypeWZ_DHCP1";
            this.rdoStypeWZ_DHCP1.Size = new System.Drawing.Size(64, 17);
            this.rdoStypeWZ_DHCP1.TabIndex = 17;
            this.rdoStypeWZ_DHCP1.Text = "Enabled";
            this.rdoStypeWZ_DHCP1.UseVisualStyleBackColor = true;
            this.rdoStypeWZ_DHCP1.CheckedChanged += new System.EventHandler(this.rdoStypeWZ_DHCP1_CheckedChanged);
            // 
            // rdoStypeWZ_DHCP0
            // 
            this.rdoStypeWZ_DHCP0.AutoSize = true;
            this.rdoStypeWZ_DHCP0.Checked = true;
            this.rdoStypeWZ_DHCP0.Location = new System.Drawing.Point(123, 5);
            this.rdoStypeWZ_DHCP0.Name = "rdoStypeWZ_DHCP0";
            this.rdoStypeWZ_DHCP0.Size = new System.Drawing.Size(66, 17);
            this.rdoStypeWZ_DHCP0.TabIndex = 16;
            this.rdoStypeWZ_DHCP0.TabStop = true;
            this.rdoStypeWZ_DHCP0.Text = "Disabled";
            this.rdoStypeWZ_DHCP0.UseVisualStyleBackColor = true;
            this.rdoStypeWZ_DHCP0.CheckedChanged += new System.EventHandler(this.rdoStypeWZ_DHCP0_CheckedChanged);
            // 
            // label222
            // 
            this.label222.AutoSize = true;
            this.label222.Location = new System.Drawing.Point(1, 7);
            this.label222.Name = "label222";
            this.label222.Size = new System.Drawing.Size(79, 13);
            this.label222.TabIndex = 0;
            this.label222.Text = "DHCP/BOOTP";
            // 
            // tabPage18
            // 
            this.tabPage18.Controls.Add(this.button5);
            this.tabPage18.Controls.Add(this.tabControl3);
            this.tabPage18.Controls.Add(this.label211);
            this.tabPage18.Controls.Add(this.cboStypeWZ_NetworkAuth);
            this.tabPage18.Location = new System.Drawing.Point(4, 22);
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage18.Size = new System.Drawing.Size(561, 346);
            this.tabPage18.TabIndex = 1;
            this.tabPage18.Text = "Security Setting";
            this.tabPage18.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(473, 10);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(73, 23);
            this.button5.TabIndex = 49;
            this.button5.Text = "Set";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            this.tabControl3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tabControl3.Controls.Add(this.tabPage14);
            this.tabControl3.Controls.Add(this.tabPage15);
            this.tabControl3.Controls.Add(this.tabPage16);
            this.tabControl3.Location = new System.Drawing.Point(3, 37);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(555, 306);
            this.tabControl3.TabIndex = 46;
            // 
            // tabPage14
            // 
            this.tabPage14.AutoScroll = true;
            this.tabPage14.Controls.Add(this.rdoStypeWepKeyHex);
            this.tabPage14.Controls.Add(this.rdoStypeWepKeyAscii);
            this.tabPage14.Controls.Add(this.btnSETWZ_WEPConfig);
            this.tabPage14.Controls.Add(this.cboStypeWZ_WEPKeyInd);
            this.tabPage14.Controls.Add(this.label169);
            this.tabPage14.Controls.Add(this.label175);
            this.tabPage14.Controls.Add(this.txtStypeWZ_Key2);
            this.tabPage14.Controls.Add(this.rdoStypeWepKeyDisable);
            this.tabPage14.Controls.Add(this.label171);
            this.tabPage14.Controls.Add(this.label172);
            this.tabPage14.Controls.Add(this.txtStypeWZ_Key4);
            this.tabPage14.Controls.Add(this.txtStypeWZ_Key3);
            this.tabPage14.Controls.Add(this.txtStypeWZ_Key1);
            this.tabPage14.Controls.Add(this.label173);
            this.tabPage14.Controls.Add(this.label170);
            this.tabPage14.Location = new System.Drawing.Point(4, 22);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(547, 280);
            this.tabPage14.TabIndex = 0;
            this.tabPage14.Text = "WEP Config";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // rdoStypeWepKeyHex
            // 
            this.rdoStypeWepKeyHex.AutoSize = true;
            this.rdoStypeWepKeyHex.Location = new System.Drawing.Point(133, 30);
            this.rdoStypeWepKeyHex.Name = "rdoStypeWepKeyHex";
            this.rdoStypeWepKeyHex.Size = new System.Drawing.Size(166, 17);
            this.rdoStypeWepKeyHex.TabIndex = 54;
            this.rdoStypeWepKeyHex.Text = "Hex value (10~26 characters)";
            this.rdoStypeWepKeyHex.UseVisualStyleBackColor = true;
            this.rdoStypeWepKeyHex.CheckedChanged += new System.EventHandler(this.rdoStypeWepKeyHex_CheckedChanged);
            // 
            // rdoStypeWepKeyAscii
            // 
            this.rdoStypeWepKeyAscii.AutoSize = true;
            this.rdoStypeWepKeyAscii.Checked = true;
            this.rdoStypeWepKeyAscii.Location = new System.Drawing.Point(133, 11);
            this.rdoStypeWepKeyAscii.Name = "rdoStypeWepKeyAscii";
            this.rdoStypeWepKeyAscii.Size = new System.Drawing.Size(168, 17);
            this.rdoStypeWepKeyAscii.TabIndex = 52;
            this.rdoStypeWepKeyAscii.TabStop = true;
            this.rdoStypeWepKeyAscii.Text = "ASCII value (5~13 characters)";
            this.rdoStypeWepKeyAscii.UseVisualStyleBackColor = true;
            this.rdoStypeWepKeyAscii.CheckedChanged += new System.EventHandler(this.rdoStypeWepKeyAscii_CheckedChanged);
            // 
            // btnSETWZ_WEPConfig
            // 
            this.btnSETWZ_WEPConfig.Location = new System.Drawing.Point(466, 7);
            this.btnSETWZ_WEPConfig.Name = "btnSETWZ_WEPConfig";
            this.btnSETWZ_WEPConfig.Size = new System.Drawing.Size(73, 23);
            this.btnSETWZ_WEPConfig.TabIndex = 48;
            this.btnSETWZ_WEPConfig.Text = "Set";
            this.btnSETWZ_WEPConfig.UseVisualStyleBackColor = true;
            this.btnSETWZ_WEPConfig.Click += new System.EventHandler(this.btnSETWZ_WEPConfig_Click);
            // 
            // cboStypeWZ_WEPKeyInd
            // 
            this.cboStypeWZ_WEPKeyInd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStypeWZ_WEPKeyInd.FormattingEnabled = true;
            this.cboStypeWZ_WEPKeyInd.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cboStypeWZ_WEPKeyInd.Location = new System.Drawing.Point(133, 126);
            this.cboStypeWZ_WEPKeyInd.Name = "cboStypeWZ_WEPKeyInd";
            this.cboStypeWZ_WEPKeyInd.Size = new System.Drawing.Size(99, 21);
            this.cboStypeWZ_WEPKeyInd.TabIndex = 4;
            // 
            // label169
            // 
            this.label169.AutoSize = true;
            this.label169.Location = new System.Drawing.Point(10, 13);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(89, 13);
            this.label169.TabIndex = 51;
            this.label169.Text = "WEP Key Setting";
            this.label169.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label175
            // 
            this.label175.AutoSize = true;
            this.label175.Location = new System.Drawing.Point(11, 130);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(82, 13);
            this.label175.TabIndex = 0;
            this.label175.Text = "WEP Key Index";
            this.label175.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStypeWZ_Key2
            // 
            this.txtStypeWZ_Key2.Location = new System.Drawing.Point(133, 99);
            this.txtStypeWZ_Key2.MaxLength = 13;
            this.txtStypeWZ_Key2.Name = "txtStypeWZ_Key2";
            this.txtStypeWZ_Key2.Size = new System.Drawing.Size(120, 20);
            this.txtStypeWZ_Key2.TabIndex = 41;
            // 
            // rdoStypeWepKeyDisable
            // 
            this.rdoStypeWepKeyDisable.AutoSize = true;
            this.rdoStypeWepKeyDisable.Location = new System.Drawing.Point(133, 50);
            this.rdoStypeWepKeyDisable.Name = "rdoStypeWepKeyDisable";
            this.rdoStypeWepKeyDisable.Size = new System.Drawing.Size(60, 17);
            this.rdoStypeWepKeyDisable.TabIndex = 53;
            this.rdoStypeWepKeyDisable.Text = "Disable";
            this.rdoStypeWepKeyDisable.UseVisualStyleBackColor = true;
            this.rdoStypeWepKeyDisable.CheckedChanged += new System.EventHandler(this.rdoStypeWepKeyDisable_CheckedChanged);
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.Location = new System.Drawing.Point(270, 77);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(62, 13);
            this.label171.TabIndex = 43;
            this.label171.Text = "WEP Key 3";
            this.label171.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label172
            // 
            this.label172.AutoSize = true;
            this.label172.Location = new System.Drawing.Point(11, 103);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(62, 13);
            this.label172.TabIndex = 40;
            this.label172.Text = "WEP Key 2";
            this.label172.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStypeWZ_Key4
            // 
            this.txtStypeWZ_Key4.Location = new System.Drawing.Point(340, 99);
            this.txtStypeWZ_Key4.MaxLength = 13;
            this.txtStypeWZ_Key4.Name = "txtStypeWZ_Key4";
            this.txtStypeWZ_Key4.Size = new System.Drawing.Size(120, 20);
            this.txtStypeWZ_Key4.TabIndex = 44;
            // 
            // txtStypeWZ_Key3
            // 
            this.txtStypeWZ_Key3.Location = new System.Drawing.Point(340, 73);
            this.txtStypeWZ_Key3.MaxLength = 13;
            this.txtStypeWZ_Key3.Name = "txtStypeWZ_Key3";
            this.txtStypeWZ_Key3.Size = new System.Drawing.Size(120, 20);
            this.txtStypeWZ_Key3.TabIndex = 42;
            // 
            // txtStypeWZ_Key1
            // 
            this.txtStypeWZ_Key1.Location = new System.Drawing.Point(133, 73);
            this.txtStypeWZ_Key1.MaxLength = 13;
            this.txtStypeWZ_Key1.Name = "txtStypeWZ_Key1";
            this.txtStypeWZ_Key1.Size = new System.Drawing.Size(120, 20);
            this.txtStypeWZ_Key1.TabIndex = 39;
            // 
            // label173
            // 
            this.label173.AutoSize = true;
            this.label173.Location = new System.Drawing.Point(11, 77);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(62, 13);
            this.label173.TabIndex = 38;
            this.label173.Text = "WEP Key 1";
            this.label173.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label170
            // 
            this.label170.AutoSize = true;
            this.label170.Location = new System.Drawing.Point(270, 103);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(62, 13);
            this.label170.TabIndex = 45;
            this.label170.Text = "WEP Key 4";
            this.label170.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage15
            // 
            this.tabPage15.AutoScroll = true;
            this.tabPage15.Controls.Add(this.cboStypeWZ_WPAEnc);
            this.tabPage15.Controls.Add(this.label194);
            this.tabPage15.Controls.Add(this.btnSETWZ_WPAConfig);
            this.tabPage15.Controls.Add(this.label193);
            this.tabPage15.Controls.Add(this.panel35);
            this.tabPage15.Controls.Add(this.txtStypeWZ_AdvanceSha);
            this.tabPage15.Controls.Add(this.label196);
            this.tabPage15.Location = new System.Drawing.Point(4, 22);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(547, 280);
            this.tabPage15.TabIndex = 1;
            this.tabPage15.Text = "WPA/WPA2 Config";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // cboStypeWZ_WPAEnc
            // 
            this.cboStypeWZ_WPAEnc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStypeWZ_WPAEnc.FormattingEnabled = true;
            this.cboStypeWZ_WPAEnc.Items.AddRange(new object[] {
            "TKIP",
            "AES"});
            this.cboStypeWZ_WPAEnc.Location = new System.Drawing.Point(148, 36);
            this.cboStypeWZ_WPAEnc.Name = "cboStypeWZ_WPAEnc";
            this.cboStypeWZ_WPAEnc.Size = new System.Drawing.Size(69, 21);
            this.cboStypeWZ_WPAEnc.TabIndex = 51;
            // 
            // label194
            // 
            this.label194.Location = new System.Drawing.Point(11, 36);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(132, 21);
            this.label194.TabIndex = 11;
            this.label194.Text = "Encryption Method Setting";
            this.label194.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSETWZ_WPAConfig
            // 
            this.btnSETWZ_WPAConfig.Location = new System.Drawing.Point(468, 6);
            this.btnSETWZ_WPAConfig.Name = "btnSETWZ_WPAConfig";
            this.btnSETWZ_WPAConfig.Size = new System.Drawing.Size(73, 23);
            this.btnSETWZ_WPAConfig.TabIndex = 49;
            this.btnSETWZ_WPAConfig.Text = "Set";
            this.btnSETWZ_WPAConfig.UseVisualStyleBackColor = true;
            this.btnSETWZ_WPAConfig.Click += new System.EventHandler(this.btnSETWZ_WPAConfig_Click);
            // 
            // label193
            // 
            this.label193.AutoSize = true;
            this.label193.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label193.ForeColor = System.Drawing.Color.Gray;
            this.label193.Location = new System.Drawing.Point(145, 82);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(86, 16);
            this.label193.TabIndex = 48;
            this.label193.Text = "(8 - 63 digit ASCII)";
            // 
            // panel35
            // 
            this.panel35.Controls.Add(this.cboStypeWZ_WPAAuth);
            this.panel35.Controls.Add(this.label195);
            this.panel35.Location = new System.Drawing.Point(9, 2);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(414, 32);
            this.panel35.TabIndex = 39;
            // 
            // cboStypeWZ_WPAAuth
            // 
            this.cboStypeWZ_WPAAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStypeWZ_WPAAuth.FormattingEnabled = true;
            this.cboStypeWZ_WPAAuth.Items.AddRange(new object[] {
            "PSK",
            "EAP"});
            this.cboStypeWZ_WPAAuth.Location = new System.Drawing.Point(139, 6);
            this.cboStypeWZ_WPAAuth.Name = "cboStypeWZ_WPAAuth";
            this.cboStypeWZ_WPAAuth.Size = new System.Drawing.Size(69, 21);
            this.cboStypeWZ_WPAAuth.TabIndex = 50;
            this.cboStypeWZ_WPAAuth.SelectedIndexChanged += new System.EventHandler(this.cboStypeWZ_WPAAuth_SelectedIndexChanged);
            // 
            // label195
            // 
            this.label195.AutoSize = true;
            this.label195.Location = new System.Drawing.Point(4, 9);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size(111, 13);
            this.label195.TabIndex = 11;
            this.label195.Text = "Authentication Setting";
            this.label195.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStypeWZ_AdvanceSha
            // 
            this.txtStypeWZ_AdvanceSha.Location = new System.Drawing.Point(147, 62);
            this.txtStypeWZ_AdvanceSha.MaxLength = 63;
            this.txtStypeWZ_AdvanceSha.Name = "txtStypeWZ_AdvanceSha";
            this.txtStypeWZ_AdvanceSha.Size = new System.Drawing.Size(242, 20);
            this.txtStypeWZ_AdvanceSha.TabIndex = 8;
            // 
            // label196
            // 
            this.label196.AutoSize = true;
            this.label196.Location = new System.Drawing.Point(11, 65);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(81, 13);
            this.label196.TabIndex = 0;
            this.label196.Text = "Pre Shared Key";
            this.label196.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage16
            // 
            this.tabPage16.AutoScroll = true;
            this.tabPage16.Controls.Add(this.label67);
            this.tabPage16.Controls.Add(this.panel34);
            this.tabPage16.Controls.Add(this.panel23);
            this.tabPage16.Controls.Add(this.panel36);
            this.tabPage16.Controls.Add(this.panel5);
            this.tabPage16.Controls.Add(this.panel19);
            this.tabPage16.Controls.Add(this.label197);
            this.tabPage16.Controls.Add(this.txtStypeWZ_EAPPassSec);
            this.tabPage16.Controls.Add(this.label166);
            this.tabPage16.Controls.Add(this.btnSETWZ_Certifcate);
            this.tabPage16.Controls.Add(this.txtStypeWZ_CPassword);
            this.tabPage16.Controls.Add(this.label206);
            this.tabPage16.Controls.Add(this.label204);
            this.tabPage16.Controls.Add(this.cboStypeWZ_TTLSInt);
            this.tabPage16.Controls.Add(this.label205);
            this.tabPage16.Controls.Add(this.btnSETWZ_EAPConfig);
            this.tabPage16.Controls.Add(this.label207);
            this.tabPage16.Controls.Add(this.label209);
            this.tabPage16.Controls.Add(this.txtStypeWZ_Password);
            this.tabPage16.Controls.Add(this.cboStypeWZ_IEE801x);
            this.tabPage16.Controls.Add(this.txtStypeWZ_Username);
            this.tabPage16.Controls.Add(this.label208);
            this.tabPage16.Controls.Add(this.label210);
            this.tabPage16.Location = new System.Drawing.Point(4, 22);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Size = new System.Drawing.Size(547, 280);
            this.tabPage16.TabIndex = 2;
            this.tabPage16.Text = "EAP Config";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.ForeColor = System.Drawing.Color.Gray;
            this.label67.Location = new System.Drawing.Point(278, 232);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(100, 16);
            this.label67.TabIndex = 71;
            this.label67.Text = "(0 - 32 digit character)";
            // 
            // panel34
            // 
            this.panel34.Controls.Add(this.rdoStypeWZ_IEEE80210);
            this.panel34.Controls.Add(this.label174);
            this.panel34.Controls.Add(this.rdoStypeWZ_IEEE80211);
            this.panel34.Location = new System.Drawing.Point(16, 2);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(301, 29);
            this.panel34.TabIndex = 70;
            // 
            // rdoStypeWZ_IEEE80210
            // 
            this.rdoStypeWZ_IEEE80210.AutoSize = true;
            this.rdoStypeWZ_IEEE80210.Location = new System.Drawing.Point(160, 7);
            this.rdoStypeWZ_IEEE80210.Name = "rdoStypeWZ_IEEE80210";
            this.rdoStypeWZ_IEEE80210.Size = new System.Drawing.Size(66, 17);
            this.rdoStypeWZ_IEEE80210.TabIndex = 17;
            this.rdoStypeWZ_IEEE80210.Text = "Disabled";
            this.rdoStypeWZ_IEEE80210.UseVisualStyleBackColor = true;
            // 
            // label174
            // 
            this.label174.AutoSize = true;
            this.label174.Location = new System.Drawing.Point(0, 9);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(132, 13);
            this.label174.TabIndex = 69;
            this.label174.Text = "IEEE 802.1 Authentication";
            this.label174.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rdoStypeWZ_IEEE80211
            // 
            this.rdoStypeWZ_IEEE80211.AutoSize = true;
            this.rdoStypeWZ_IEEE80211.Checked = true;
            this.rdoStypeWZ_IEEE80211.Location = new System.Drawing.Point(228, 7);
            this.rdoStypeWZ_IEEE80211.Name = "rdoStypeWZ_IEEE80211";
            this.rdoStypeWZ_IEEE80211.Size = new System.Drawing.Size(64, 17);
            this.rdoStypeWZ_IEEE80211.TabIndex = 16;
            this.rdoStypeWZ_IEEE80211.TabStop = true;
            this.rdoStypeWZ_IEEE80211.Text = "Enabled";
            this.rdoStypeWZ_IEEE80211.UseVisualStyleBackColor = true;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.rdoStypeWZ_PacFile0);
            this.panel23.Controls.Add(this.rdoStypeWZ_PacFile1);
            this.panel23.Controls.Add(this.label16);
            this.panel23.Location = new System.Drawing.Point(11, 281);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(301, 24);
            this.panel23.TabIndex = 68;
            // 
            // rdoStypeWZ_PacFile0
            // 
            this.rdoStypeWZ_PacFile0.AutoSize = true;
            this.rdoStypeWZ_PacFile0.Location = new System.Drawing.Point(206, 7);
            this.rdoStypeWZ_PacFile0.Name = "rdoStypeWZ_PacFile0";
            this.rdoStypeWZ_PacFile0.Size = new System.Drawing.Size(39, 17);
            this.rdoStypeWZ_PacFile0.TabIndex = 17;
            this.rdoStypeWZ_PacFile0.Text = "Off";
            this.rdoStypeWZ_PacFile0.UseVisualStyleBackColor = true;
            // 
            // rdoStypeWZ_PacFile1
            // 
            this.rdoStypeWZ_PacFile1.AutoSize = true;
            this.rdoStypeWZ_PacFile1.Checked = true;
            this.rdoStypeWZ_PacFile1.Location = new System.Drawing.Point(161, 7);
            this.rdoStypeWZ_PacFile1.Name = "rdoStypeWZ_PacFile1";
            this.rdoStypeWZ_PacFile1.Size = new System.Drawing.Size(39, 17);
            this.rdoStypeWZ_PacFile1.TabIndex = 16;
            this.rdoStypeWZ_PacFile1.TabStop = true;
            this.rdoStypeWZ_PacFile1.Text = "On";
            this.rdoStypeWZ_PacFile1.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(4, 3);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(121, 18);
            this.label16.TabIndex = 58;
            this.label16.Text = "PAC Auto Provisioning";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel36
            // 
            this.panel36.Controls.Add(this.cboStypeWZ_PEARServer0);
            this.panel36.Controls.Add(this.cboStypeWZ_PEARServer1);
            this.panel36.Controls.Add(this.label199);
            this.panel36.Location = new System.Drawing.Point(15, 115);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(301, 31);
            this.panel36.TabIndex = 67;
            // 
            // cboStypeWZ_PEARServer0
            // 
            this.cboStypeWZ_PEARServer0.AutoSize = true;
            this.cboStypeWZ_PEARServer0.Location = new System.Drawing.Point(219, 7);
            this.cboStypeWZ_PEARServer0.Name = "cboStypeWZ_PEARServer0";
            this.cboStypeWZ_PEARServer0.Size = new System.Drawing.Size(39, 17);
            this.cboStypeWZ_PEARServer0.TabIndex = 17;
            this.cboStypeWZ_PEARServer0.Text = "Off";
            this.cboStypeWZ_PEARServer0.UseVisualStyleBackColor = true;
            // 
            // cboStypeWZ_PEARServer1
            // 
            this.cboStypeWZ_PEARServer1.AutoSize = true;
            this.cboStypeWZ_PEARServer1.Checked = true;
            this.cboStypeWZ_PEARServer1.Location = new System.Drawing.Point(174, 7);
            this.cboStypeWZ_PEARServer1.Name = "cboStypeWZ_PEARServer1";
            this.cboStypeWZ_PEARServer1.Size = new System.Drawing.Size(39, 17);
            this.cboStypeWZ_PEARServer1.TabIndex = 16;
            this.cboStypeWZ_PEARServer1.TabStop = true;
            this.cboStypeWZ_PEARServer1.Text = "On";
            this.cboStypeWZ_PEARServer1.UseVisualStyleBackColor = true;
            // 
            // label199
            // 
            this.label199.Location = new System.Drawing.Point(1, 5);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size(172, 21);
            this.label199.TabIndex = 65;
            this.label199.Text = "PEAP server authentication";
            this.label199.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cboStypeWZ_TTLSServer0);
            this.panel5.Controls.Add(this.cboStypeWZ_TTLSServer1);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Location = new System.Drawing.Point(15, 85);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(301, 31);
            this.panel5.TabIndex = 66;
            // 
            // cboStypeWZ_TTLSServer0
            // 
            this.cboStypeWZ_TTLSServer0.AutoSize = true;
            this.cboStypeWZ_TTLSServer0.Location = new System.Drawing.Point(218, 7);
            this.cboStypeWZ_TTLSServer0.Name = "cboStypeWZ_TTLSServer0";
            this.cboStypeWZ_TTLSServer0.Size = new System.Drawing.Size(39, 17);
            this.cboStypeWZ_TTLSServer0.TabIndex = 17;
            this.cboStypeWZ_TTLSServer0.Text = "Off";
            this.cboStypeWZ_TTLSServer0.UseVisualStyleBackColor = true;
            // 
            // cboStypeWZ_TTLSServer1
            // 
            this.cboStypeWZ_TTLSServer1.AutoSize = true;
            this.cboStypeWZ_TTLSServer1.Checked = true;
            this.cboStypeWZ_TTLSServer1.Location = new System.Drawing.Point(173, 7);
            this.cboStypeWZ_TTLSServer1.Name = "cboStypeWZ_TTLSServer1";
            this.cboStypeWZ_TTLSServer1.Size = new System.Drawing.Size(39, 17);
            this.cboStypeWZ_TTLSServer1.TabIndex = 16;
            this.cboStypeWZ_TTLSServer1.TabStop = true;
            this.cboStypeWZ_TTLSServer1.Text = "On";
            this.cboStypeWZ_TTLSServer1.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(0, 5);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(173, 21);
            this.label15.TabIndex = 57;
            this.label15.Text = "TTLS server authentication";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.rdoStypeWZ_FastRoaming1);
            this.panel19.Controls.Add(this.rdoStypeWZ_FastRoaming0);
            this.panel19.Controls.Add(this.label198);
            this.panel19.Location = new System.Drawing.Point(11, 251);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(301, 27);
            this.panel19.TabIndex = 64;
            // 
            // rdoStypeWZ_FastRoaming1
            // 
            this.rdoStypeWZ_FastRoaming1.AutoSize = true;
            this.rdoStypeWZ_FastRoaming1.Location = new System.Drawing.Point(234, 7);
            this.rdoStypeWZ_FastRoaming1.Name = "rdoStypeWZ_FastRoaming1";
            this.rdoStypeWZ_FastRoaming1.Size = new System.Drawing.Size(64, 17);
            this.rdoStypeWZ_FastRoaming1.TabIndex = 17;
            this.rdoStypeWZ_FastRoaming1.Text = "Enabled";
            this.rdoStypeWZ_FastRoaming1.UseVisualStyleBackColor = true;
            // 
            // rdoStypeWZ_FastRoaming0
            // 
            this.rdoStypeWZ_FastRoaming0.AutoSize = true;
            this.rdoStypeWZ_FastRoaming0.Checked = true;
            this.rdoStypeWZ_FastRoaming0.Location = new System.Drawing.Point(161, 7);
            this.rdoStypeWZ_FastRoaming0.Name = "rdoStypeWZ_FastRoaming0";
            this.rdoStypeWZ_FastRoaming0.Size = new System.Drawing.Size(66, 17);
            this.rdoStypeWZ_FastRoaming0.TabIndex = 16;
            this.rdoStypeWZ_FastRoaming0.TabStop = true;
            this.rdoStypeWZ_FastRoaming0.Text = "Disabled";
            this.rdoStypeWZ_FastRoaming0.UseVisualStyleBackColor = true;
            // 
            // label198
            // 
            this.label198.Location = new System.Drawing.Point(3, 5);
            this.label198.Name = "label198";
            this.label198.Size = new System.Drawing.Size(136, 18);
            this.label198.TabIndex = 62;
            this.label198.Text = "Fast Roaming";
            this.label198.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label197
            // 
            this.label197.AutoSize = true;
            this.label197.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label197.ForeColor = System.Drawing.Color.Gray;
            this.label197.Location = new System.Drawing.Point(278, 206);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(100, 16);
            this.label197.TabIndex = 61;
            this.label197.Text = "(0 - 32 digit character)";
            // 
            // txtStypeWZ_EAPPassSec
            // 
            this.txtStypeWZ_EAPPassSec.Location = new System.Drawing.Point(173, 228);
            this.txtStypeWZ_EAPPassSec.MaxLength = 32;
            this.txtStypeWZ_EAPPassSec.Name = "txtStypeWZ_EAPPassSec";
            this.txtStypeWZ_EAPPassSec.PasswordChar = '*';
            this.txtStypeWZ_EAPPassSec.Size = new System.Drawing.Size(99, 20);
            this.txtStypeWZ_EAPPassSec.TabIndex = 60;
            // 
            // label166
            // 
            this.label166.Location = new System.Drawing.Point(14, 228);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(153, 20);
            this.label166.TabIndex = 59;
            this.label166.Text = "Secret key file password";
            this.label166.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSETWZ_Certifcate
            // 
            this.btnSETWZ_Certifcate.Location = new System.Drawing.Point(402, 10);
            this.btnSETWZ_Certifcate.Name = "btnSETWZ_Certifcate";
            this.btnSETWZ_Certifcate.Size = new System.Drawing.Size(122, 23);
            this.btnSETWZ_Certifcate.TabIndex = 55;
            this.btnSETWZ_Certifcate.Text = "Certificate Download";
            this.btnSETWZ_Certifcate.UseVisualStyleBackColor = true;
            this.btnSETWZ_Certifcate.Click += new System.EventHandler(this.btnSETWZ_Certifcate_Click);
            // 
            // txtStypeWZ_CPassword
            // 
            this.txtStypeWZ_CPassword.Location = new System.Drawing.Point(173, 202);
            this.txtStypeWZ_CPassword.MaxLength = 32;
            this.txtStypeWZ_CPassword.Name = "txtStypeWZ_CPassword";
            this.txtStypeWZ_CPassword.PasswordChar = '*';
            this.txtStypeWZ_CPassword.Size = new System.Drawing.Size(99, 20);
            this.txtStypeWZ_CPassword.TabIndex = 32;
            // 
            // label206
            // 
            this.label206.Location = new System.Drawing.Point(13, 204);
            this.label206.Name = "label206";
            this.label206.Size = new System.Drawing.Size(153, 18);
            this.label206.TabIndex = 31;
            this.label206.Text = "Confirm Password";
            this.label206.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label204
            // 
            this.label204.AutoSize = true;
            this.label204.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label204.ForeColor = System.Drawing.Color.Gray;
            this.label204.Location = new System.Drawing.Point(278, 178);
            this.label204.Name = "label204";
            this.label204.Size = new System.Drawing.Size(100, 16);
            this.label204.TabIndex = 53;
            this.label204.Text = "(0 - 32 digit character)";
            // 
            // cboStypeWZ_TTLSInt
            // 
            this.cboStypeWZ_TTLSInt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStypeWZ_TTLSInt.FormattingEnabled = true;
            this.cboStypeWZ_TTLSInt.Items.AddRange(new object[] {
            "PAP",
            "CHAP",
            "MSCHAP",
            "MSCHAPv2"});
            this.cboStypeWZ_TTLSInt.Location = new System.Drawing.Point(188, 60);
            this.cboStypeWZ_TTLSInt.Name = "cboStypeWZ_TTLSInt";
            this.cboStypeWZ_TTLSInt.Size = new System.Drawing.Size(86, 21);
            this.cboStypeWZ_TTLSInt.TabIndex = 35;
            // 
            // label205
            // 
            this.label205.AutoSize = true;
            this.label205.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label205.ForeColor = System.Drawing.Color.Gray;
            this.label205.Location = new System.Drawing.Point(278, 151);
            this.label205.Name = "label205";
            this.label205.Size = new System.Drawing.Size(100, 16);
            this.label205.TabIndex = 52;
            this.label205.Text = "(0 - 64 digit character)";
            // 
            // btnSETWZ_EAPConfig
            // 
            this.btnSETWZ_EAPConfig.Location = new System.Drawing.Point(451, 39);
            this.btnSETWZ_EAPConfig.Name = "btnSETWZ_EAPConfig";
            this.btnSETWZ_EAPConfig.Size = new System.Drawing.Size(73, 23);
            this.btnSETWZ_EAPConfig.TabIndex = 56;
            this.btnSETWZ_EAPConfig.Text = "Set";
            this.btnSETWZ_EAPConfig.UseVisualStyleBackColor = true;
            this.btnSETWZ_EAPConfig.Click += new System.EventHandler(this.btnSETWZ_EAPConfig_Click);
            // 
            // label207
            // 
            this.label207.Location = new System.Drawing.Point(13, 178);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(154, 16);
            this.label207.TabIndex = 29;
            this.label207.Text = "Password";
            this.label207.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label209
            // 
            this.label209.Location = new System.Drawing.Point(16, 60);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(143, 20);
            this.label209.TabIndex = 34;
            this.label209.Text = "TTLS Internal Authentication";
            this.label209.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStypeWZ_Password
            // 
            this.txtStypeWZ_Password.Location = new System.Drawing.Point(173, 176);
            this.txtStypeWZ_Password.MaxLength = 32;
            this.txtStypeWZ_Password.Name = "txtStypeWZ_Password";
            this.txtStypeWZ_Password.PasswordChar = '*';
            this.txtStypeWZ_Password.Size = new System.Drawing.Size(99, 20);
            this.txtStypeWZ_Password.TabIndex = 30;
            // 
            // cboStypeWZ_IEE801x
            // 
            this.cboStypeWZ_IEE801x.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStypeWZ_IEE801x.FormattingEnabled = true;
            this.cboStypeWZ_IEE801x.Items.AddRange(new object[] {
            "LEAP",
            "EAP-TLS",
            "EAP-TTLS",
            "EAP-PEAP",
            "EAP-FAST"});
            this.cboStypeWZ_IEE801x.Location = new System.Drawing.Point(188, 34);
            this.cboStypeWZ_IEE801x.Name = "cboStypeWZ_IEE801x";
            this.cboStypeWZ_IEE801x.Size = new System.Drawing.Size(86, 21);
            this.cboStypeWZ_IEE801x.TabIndex = 4;
            this.cboStypeWZ_IEE801x.SelectedIndexChanged += new System.EventHandler(this.cboStypeWZ_IEE801x_SelectedIndexChanged);
            // 
            // txtStypeWZ_Username
            // 
            this.txtStypeWZ_Username.Location = new System.Drawing.Point(172, 150);
            this.txtStypeWZ_Username.MaxLength = 64;
            this.txtStypeWZ_Username.Name = "txtStypeWZ_Username";
            this.txtStypeWZ_Username.Size = new System.Drawing.Size(100, 20);
            this.txtStypeWZ_Username.TabIndex = 28;
            // 
            // label208
            // 
            this.label208.Location = new System.Drawing.Point(12, 152);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(154, 18);
            this.label208.TabIndex = 27;
            this.label208.Text = "User Name";
            this.label208.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label210
            // 
            this.label210.AutoSize = true;
            this.label210.Location = new System.Drawing.Point(16, 36);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(134, 13);
            this.label210.TabIndex = 0;
            this.label210.Text = "IEEE802.1x Authentication";
            this.label210.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label211
            // 
            this.label211.AutoSize = true;
            this.label211.Location = new System.Drawing.Point(5, 15);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(118, 13);
            this.label211.TabIndex = 0;
            this.label211.Text = "Network Authentication";
            this.label211.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboStypeWZ_NetworkAuth
            // 
            this.cboStypeWZ_NetworkAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStypeWZ_NetworkAuth.FormattingEnabled = true;
            this.cboStypeWZ_NetworkAuth.Items.AddRange(new object[] {
            "Open System",
            "Shared key",
            "WPA",
            "WPA2"});
            this.cboStypeWZ_NetworkAuth.Location = new System.Drawing.Point(126, 10);
            this.cboStypeWZ_NetworkAuth.Name = "cboStypeWZ_NetworkAuth";
            this.cboStypeWZ_NetworkAuth.Size = new System.Drawing.Size(137, 21);
            this.cboStypeWZ_NetworkAuth.TabIndex = 4;
            this.cboStypeWZ_NetworkAuth.SelectedIndexChanged += new System.EventHandler(this.cboStypeWZ_NetworkAuth_SelectedIndexChanged);
            // 
            // label212
            // 
            this.label212.AutoSize = true;
            this.label212.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label212.ForeColor = System.Drawing.Color.Navy;
            this.label212.Location = new System.Drawing.Point(8, 9);
            this.label212.Name = "label212";
            this.label212.Size = new System.Drawing.Size(169, 19);
            this.label212.TabIndex = 35;
            this.label212.Text = "Wireless LAN Setting";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(3, 446);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(457, 15);
            this.label7.TabIndex = 10;
            this.label7.Text = "Note: Changes to interface settings will take effect only after the printer is re" +
                "started.";
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button1.Location = new System.Drawing.Point(302, 487);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 25;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblDefaultSetting
            // 
            this.lblDefaultSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDefaultSetting.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultSetting.ForeColor = System.Drawing.Color.Red;
            this.lblDefaultSetting.Location = new System.Drawing.Point(37, 464);
            this.lblDefaultSetting.Name = "lblDefaultSetting";
            this.lblDefaultSetting.Size = new System.Drawing.Size(553, 20);
            this.lblDefaultSetting.TabIndex = 18;
            this.lblDefaultSetting.Text = "* Please take note all the settings are default settings. It is not taken from th" +
                "e printer.";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(211, 52);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(103, 14);
            this.label30.TabIndex = 7;
            this.label30.Text = "(010-200) [1=50ns] ";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(152, 48);
            this.textBox1.MaxLength = 3;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(57, 20);
            this.textBox1.TabIndex = 6;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(15, 54);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(134, 14);
            this.label34.TabIndex = 5;
            this.label34.Text = "Acknowledgement Length:";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(265, 15);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(111, 18);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Single-Item Buffer";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(150, 14);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(103, 18);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Multi-Item Buffer";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(369, 79);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.TabIndex = 2;
            this.button2.Text = "Set";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(36, 18);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(115, 14);
            this.label35.TabIndex = 0;
            this.label35.Text = "Data Received Mode: ";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(137, 6);
            this.textBox2.MaxLength = 15;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(97, 20);
            this.textBox2.TabIndex = 4;
            this.textBox2.Text = "192.168.1.1";
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(239, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(52, 25);
            this.button3.TabIndex = 3;
            this.button3.Text = "Set";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(2, 9);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(60, 14);
            this.label48.TabIndex = 0;
            this.label48.Text = "IP Address";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRefresh.Location = new System.Drawing.Point(221, 487);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 26;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // textBox6
            // 
            this.textBox6.Enabled = false;
            this.textBox6.Location = new System.Drawing.Point(156, 53);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(147, 20);
            this.textBox6.TabIndex = 37;
            this.textBox6.Text = "0.0.0.0";
            // 
            // textBox7
            // 
            this.textBox7.Enabled = false;
            this.textBox7.Location = new System.Drawing.Point(157, 83);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(147, 20);
            this.textBox7.TabIndex = 38;
            this.textBox7.Text = "0.0.0.0";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(15, 144);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(134, 13);
            this.label104.TabIndex = 40;
            this.label104.Text = " IPv6 DNS primary address";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(52, 118);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(93, 13);
            this.label105.TabIndex = 39;
            this.label105.Text = "Ipv6 Subnet prefix";
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(26, 85);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(125, 16);
            this.label106.TabIndex = 36;
            this.label106.Text = "Ipv6 Default Router";
            this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(34, 51);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(117, 20);
            this.label107.TabIndex = 35;
            this.label107.Text = " IPv6 address";
            this.label107.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(31, 21);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(118, 24);
            this.label108.TabIndex = 33;
            this.label108.Text = "DHCPv4 setting";
            this.label108.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton6);
            this.groupBox2.Controls.Add(this.radioButton7);
            this.groupBox2.Controls.Add(this.radioButton8);
            this.groupBox2.Location = new System.Drawing.Point(154, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(233, 35);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(152, 11);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(60, 17);
            this.radioButton6.TabIndex = 30;
            this.radioButton6.Text = "Disable";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Checked = true;
            this.radioButton7.Location = new System.Drawing.Point(18, 9);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(58, 17);
            this.radioButton7.TabIndex = 28;
            this.radioButton7.TabStop = true;
            this.radioButton7.Text = "Enable";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(86, 9);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(60, 17);
            this.radioButton8.TabIndex = 29;
            this.radioButton8.Text = "Disable";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // CTInterfaceConf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 515);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lblDefaultSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CTInterfaceConf";
            this.Text = "CT Series Interface Configuration";
            this.Load += new System.EventHandler(this.CTInterfaceConf_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panelCL4NXBluetooth.ResumeLayout(false);
            this.tabIB_InterfaceSettings.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.panelEXBlueMode.ResumeLayout(false);
            this.panelEXBlueMode.PerformLayout();
            this.panelIBCRC.ResumeLayout(false);
            this.panelIBCRC.PerformLayout();
            this.panelIBMode.ResumeLayout(false);
            this.panelIBDeviceName.ResumeLayout(false);
            this.panelIBDeviceName.PerformLayout();
            this.panelIBAuthentication.ResumeLayout(false);
            this.panelIBAuthentication.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabLAN.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBoxILStatusBCC.ResumeLayout(false);
            this.groupBoxILStatusBCC.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabSNMPContents.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.grpBxSNTPError.ResumeLayout(false);
            this.grpBxSNTPError.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panelIL1_6.ResumeLayout(false);
            this.panelIL1_5.ResumeLayout(false);
            this.panelIL1_5.PerformLayout();
            this.panelIL1_4.ResumeLayout(false);
            this.panelIL1_4.PerformLayout();
            this.panelIL1_3.ResumeLayout(false);
            this.panelIL1_3.PerformLayout();
            this.panelIL1_2.ResumeLayout(false);
            this.panelIL1_2.PerformLayout();
            this.panelIL1_1.ResumeLayout(false);
            this.panelIL1_1.PerformLayout();
            this.ctIEEEtab.ResumeLayout(false);
            this.ctIEEEtab.PerformLayout();
            this.panelIE1.ResumeLayout(false);
            this.panelIE1.PerformLayout();
            this.panelIE2.ResumeLayout(false);
            this.grpBoxStatus5BCCII.ResumeLayout(false);
            this.grpBoxStatus5BCCII.PerformLayout();
            this.tabUSB.ResumeLayout(false);
            this.tabUSB.PerformLayout();
            this.panelIU.ResumeLayout(false);
            this.panelIU.PerformLayout();
            this.cgWlan.ResumeLayout(false);
            this.cgWlan.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.cgWlan_security.ResumeLayout(false);
            this.cgWlan_security.PerformLayout();
            this.pnlWLANCL4NX.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabWEP.ResumeLayout(false);
            this.tabWEP.PerformLayout();
            this.panel_AuthMethod.ResumeLayout(false);
            this.panel_AuthMethod.PerformLayout();
            this.tabWPA.ResumeLayout(false);
            this.tabWPA.PerformLayout();
            this.panel_WPAENC.ResumeLayout(false);
            this.panel_WPAENC.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tabEAP.ResumeLayout(false);
            this.pnlPrivateKey.ResumeLayout(false);
            this.pnlPrivateKey.PerformLayout();
            this.pnlAnonID.ResumeLayout(false);
            this.pnlAnonID.PerformLayout();
            this.pnlPAC.ResumeLayout(false);
            this.pnlPAC.PerformLayout();
            this.pnlEAPUNamePW.ResumeLayout(false);
            this.pnlEAPUNamePW.PerformLayout();
            this.panel_EAPAUTH.ResumeLayout(false);
            this.panel_EAPAUTH.PerformLayout();
            this.panel33.ResumeLayout(false);
            this.panel33.PerformLayout();
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.tabEXT.ResumeLayout(false);
            this.tabEXT.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.tabWLANSType.ResumeLayout(false);
            this.tabWLANSType.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabPage17.ResumeLayout(false);
            this.tabPage17.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel50.ResumeLayout(false);
            this.panel50.PerformLayout();
            this.tabPage18.ResumeLayout(false);
            this.tabPage18.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.tabPage14.ResumeLayout(false);
            this.tabPage14.PerformLayout();
            this.tabPage15.ResumeLayout(false);
            this.tabPage15.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel35.PerformLayout();
            this.tabPage16.ResumeLayout(false);
            this.tabPage16.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel36.ResumeLayout(false);
            this.panel36.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
