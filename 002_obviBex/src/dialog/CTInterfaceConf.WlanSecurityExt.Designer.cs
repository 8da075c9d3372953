namespace obviBex.dialog
{
    partial class CTInterfaceConf
    {
        private void InitializeComponentPart5()
        {
            pnlPrivateKey.TabIndex = 54;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label92.ForeColor = System.Drawing.Color.Gray;
            this.label92.Location = new System.Drawing.Point(443, 6);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(100, 16);
            this.label92.TabIndex = 52;
            this.label92.Text = "(0 - 64 digit character)";
            //
            // txtEAPPrivateKey
            // 
            this.txtEAPPrivateKey.Location = new System.Drawing.Point(92, 4);
            this.txtEAPPrivateKey.MaxLength = 64;
            this.txtEAPPrivateKey.Name = "txtEAPPrivateKey";
            this.txtEAPPrivateKey.PasswordChar = '*';
            this.txtEAPPrivateKey.Size = new System.Drawing.Size(345, 20);
            this.txtEAPPrivateKey.TabIndex = 42;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(3, 8);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(87, 13);
            this.label71.TabIndex = 41;
            this.label71.Text = "Private Key P/W";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlAnonID
            // 
            this.pnlAnonID.Controls.Add(this.label93);
            this.pnlAnonID.Controls.Add(this.label88);
            this.pnlAnonID.Controls.Add(this.txtEapAnon);
            this.pnlAnonID.Location = new System.Drawing.Point(6, 139);
            this.pnlAnonID.Name = "pnlAnonID";
            this.pnlAnonID.Size = new System.Drawing.Size(368, 27);
            this.pnlAnonID.TabIndex = 53;
            //
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label93.ForeColor = System.Drawing.Color.Gray;
            this.label93.Location = new System.Drawing.Point(249, 4);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(100, 16);
            this.label93.TabIndex = 51;
            this.label93.Text = "(0 - 63 digit character)";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(1, 6);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(78, 13);
            this.label88.TabIndex = 44;
            this.label88.Text = "Anon. Outer ID";
            this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEapAnon
            // 
            this.txtEapAnon.Location = new System.Drawing.Point(85, 2);
            this.txtEapAnon.MaxLength = 63;
            this.txtEapAnon.Name = "txtEapAnon";
            this.txtEapAnon.Size = new System.Drawing.Size(148, 20);
            this.txtEapAnon.TabIndex = 45;
            // 
            // pnlPAC
            // 
            this.pnlPAC.Controls.Add(this.label91);
            this.pnlPAC.Controls.Add(this.chkEAPPAC);
            this.pnlPAC.Controls.Add(this.label90);
            this.pnlPAC.Controls.Add(this.txtPACPW);
            this.pnlPAC.Location = new System.Drawing.Point(2, 103);
            this.pnlPAC.Name = "pnlPAC";
            this.pnlPAC.Size = new System.Drawing.Size(540, 25);
            this.pnlPAC.TabIndex = 46;
            //
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label91.ForeColor = System.Drawing.Color.Gray;
            this.label91.Location = new System.Drawing.Point(474, 4);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(64, 16);
            this.label91.TabIndex = 49;
            this.label91.Text = "(64 digit Hex)";
            // 
            // chkEAPPAC
            // 
            this.chkEAPPAC.AutoSize = true;
            this.chkEAPPAC.Location = new System.Drawing.Point(0, 4);
            this.chkEAPPAC.Name = "chkEAPPAC";
            this.chkEAPPAC.Size = new System.Drawing.Size(132, 17);
            this.chkEAPPAC.TabIndex = 41;
            this.chkEAPPAC.Text = "PAC Auto Provisioning";
            this.chkEAPPAC.UseVisualStyleBackColor = true;
            this.chkEAPPAC.CheckedChanged += new System.EventHandler(this.chkEAPPAC_CheckedChanged);
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(154, 6);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(54, 13);
            this.label90.TabIndex = 29;
            this.label90.Text = "PAC P/W";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPACPW
            // 
            this.txtPACPW.Location = new System.Drawing.Point(230, 2);
            this.txtPACPW.MaxLength = 64;
            this.txtPACPW.Name = "txtPACPW";
            this.txtPACPW.Size = new System.Drawing.Size(232, 20);
            this.txtPACPW.TabIndex = 30;
            // 
            // pnlEAPUNamePW
            // 
            this.pnlEAPUNamePW.Controls.Add(this.label95);
            this.pnlEAPUNamePW.Controls.Add(this.label94);
            this.pnlEAPUNamePW.Controls.Add(this.txtConfirmPwd);
            this.pnlEAPUNamePW.Controls.Add(this.label73);
            this.pnlEAPUNamePW.Controls.Add(this.label74);
            this.pnlEAPUNamePW.Controls.Add(this.txtUserNamex);
            this.pnlEAPUNamePW.Controls.Add(this.label75);
            this.pnlEAPUNamePW.Controls.Add(this.txtPassword);
            this.pnlEAPUNamePW.Location = new System.Drawing.Point(0, 45);
            this.pnlEAPUNamePW.Name = "pnlEAPUNamePW";
            this.pnlEAPUNamePW.Size = new System.Drawing.Size(540, 52);
            this.pnlEAPUNamePW.TabIndex = 43;
            //
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label95.ForeColor = System.Drawing.Color.Gray;
            this.label95.Location = new System.Drawing.Point(239, 23);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(100, 16);
            this.label95.TabIndex = 53;
            this.label95.Text = "(0 - 32 digit character)";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label94.ForeColor = System.Drawing.Color.Gray;
            this.label94.Location = new System.Drawing.Point(67, 23);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(100, 16);
            this.label94.TabIndex = 52;
            this.label94.Text = "(0 - 63 digit character)";
            // 
            // txtConfirmPwd
            // 
            this.txtConfirmPwd.Location = new System.Drawing.Point(439, 2);
            this.txtConfirmPwd.MaxLength = 32;
            this.txtConfirmPwd.Name = "txtConfirmPwd";
            this.txtConfirmPwd.PasswordChar = '*';
            this.txtConfirmPwd.Size = new System.Drawing.Size(99, 20);
            this.txtConfirmPwd.TabIndex = 32;
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(344, 6);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(91, 13);
            this.label73.TabIndex = 31;
            this.label73.Text = "Confirm Password";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(183, 6);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(53, 13);
            this.label74.TabIndex = 29;
            this.label74.Text = "Password";
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserNamex
            // 
            this.txtUserNamex.Location = new System.Drawing.Point(67, 2);
            this.txtUserNamex.MaxLength = 63;
            this.txtUserNamex.Name = "txtUserNamex";
            this.txtUserNamex.Size = new System.Drawing.Size(100, 20);
            this.txtUserNamex.TabIndex = 28;
            // 
            // label75
            // 
            this.label75.Location = new System.Drawing.Point(2, 6);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(60, 13);
            this.label75.TabIndex = 27;
            this.label75.Text = "User Name";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(239, 2);
            this.txtPassword.MaxLength = 32;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(99, 20);
            this.txtPassword.TabIndex = 30;
            // 
            // panel_EAPAUTH
            // 
            this.panel_EAPAUTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_EAPAUTH.Controls.Add(this.cbEAPInner);
            this.panel_EAPAUTH.Controls.Add(this.label82);
            this.panel_EAPAUTH.Controls.Add(this.cbEAP);
            this.panel_EAPAUTH.Controls.Add(this.chkVerifyServerCert);
            this.panel_EAPAUTH.Controls.Add(this.label72);
            this.panel_EAPAUTH.Location = new System.Drawing.Point(3, 9);
            this.panel_EAPAUTH.Name = "panel_EAPAUTH";
            this.panel_EAPAUTH.Size = new System.Drawing.Size(537, 25);
            this.panel_EAPAUTH.TabIndex = 34;
            // 
            // cbEAPInner
            // 
            this.cbEAPInner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEAPInner.FormattingEnabled = true;
            this.cbEAPInner.Items.AddRange(new object[] {
            "Not Used",
            "EAP-MD5",
            "EAP-TLS",
            "EAP-PEAP",
            "EAP-LEAP",
            "EAP-FAST",
            "EAP-TTLS(MSCHAP)",
            "EAP-TTLS(MSCHAPv2)"});
            this.cbEAPInner.Location = new System.Drawing.Point(374, 2);
            this.cbEAPInner.Name = "cbEAPInner";
            this.cbEAPInner.Size = new System.Drawing.Size(158, 21);
            this.cbEAPInner.TabIndex = 35;
            this.cbEAPInner.SelectedIndexChanged += new System.EventHandler(this.cbEAPInner_SelectedIndexChanged);
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(297, 5);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(72, 13);
            this.label82.TabIndex = 34;
            this.label82.Text = "Protocol";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbEAP
            // 
            this.cbEAP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEAP.FormattingEnabled = true;
            this.cbEAP.Items.AddRange(new object[] {
            "Not Used",
            "EAP-MD5",
            "EAP-TLS",
            "EAP-PEAP",
            "EAP-LEAP",
            "EAP-FAST",
            "EAP-TTLS(MSCHAP)",
            "EAP-TTLS(MSCHAPv2)"});
            this.cbEAP.Location = new System.Drawing.Point(76, 1);
            this.cbEAP.Name = "cbEAP";
            this.cbEAP.Size = new System.Drawing.Size(96, 21);
            this.cbEAP.TabIndex = 4;
            this.cbEAP.SelectedIndexChanged += new System.EventHandler(this.cbEAP_SelectedIndexChanged);
            // 
            // chkVerifyServerCert
            // 
            this.chkVerifyServerCert.AutoSize = true;
            this.chkVerifyServerCert.Location = new System.Drawing.Point(195, 4);
            this.chkVerifyServerCert.Name = "chkVerifyServerCert";
            this.chkVerifyServerCert.Size = new System.Drawing.Size(111, 17);
            this.chkVerifyServerCert.TabIndex = 40;
            this.chkVerifyServerCert.Text = "Verify Server Cert.";
            this.chkVerifyServerCert.UseVisualStyleBackColor = true;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(14, 5);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(58, 13);
            this.label72.TabIndex = 0;
            this.label72.Text = "EAP Mode";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSecurityFunction
            // 
            this.cbSecurityFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSecurityFunction.FormattingEnabled = true;
            this.cbSecurityFunction.Items.AddRange(new object[] {
            "Not Used",
            "WEP Encoding Used",
            "WPA Encoding Used",
            "WPA2 Encoding Used"});
            this.cbSecurityFunction.Location = new System.Drawing.Point(128, 1);
            this.cbSecurityFunction.Name = "cbSecurityFunction";
            this.cbSecurityFunction.Size = new System.Drawing.Size(137, 21);
            this.cbSecurityFunction.TabIndex = 4;
            this.cbSecurityFunction.SelectedIndexChanged += new System.EventHandler(this.cbSecurityFunction_SelectedIndexChanged);
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(38, 6);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(84, 13);
            this.label81.TabIndex = 0;
            this.label81.Text = "Security Method";
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSecurity
            // 
            this.btnSecurity.Location = new System.Drawing.Point(503, 14);
            this.btnSecurity.Name = "btnSecurity";
            this.btnSecurity.Size = new System.Drawing.Size(75, 23);
            this.btnSecurity.TabIndex = 42;
            this.btnSecurity.Text = "Set";
            this.btnSecurity.UseVisualStyleBackColor = true;
            this.btnSecurity.Click += new System.EventHandler(this.btnSecurity_Click);
            // 
            // panel33
            // 
            this.panel33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel33.Controls.Add(this.txtPassword_key);
            this.panel33.Controls.Add(this.btnPwdKey);
            this.panel33.Controls.Add(this.lbl_Password_key);
            this.panel33.Location = new System.Drawing.Point(6, 265);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(575, 32);
            this.panel33.TabIndex = 33;
            // 
            // txtPassword_key
            // 
            this.txtPassword_key.Location = new System.Drawing.Point(296, 6);
            this.txtPassword_key.MaxLength = 32;
            this.txtPassword_key.Name = "txtPassword_key";
            this.txtPassword_key.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtPassword_key.Size = new System.Drawing.Size(219, 20);
            this.txtPassword_key.TabIndex = 28;
            this.txtPassword_key.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnPwdKey
            // 
            this.btnPwdKey.Location = new System.Drawing.Point(518, 3);
            this.btnPwdKey.Name = "btnPwdKey";
            this.btnPwdKey.Size = new System.Drawing.Size(52, 23);
            this.btnPwdKey.TabIndex = 29;
            this.btnPwdKey.Text = "Set";
            this.btnPwdKey.UseVisualStyleBackColor = true;
            this.btnPwdKey.Click += new System.EventHandler(this.btnPwdKey_Click);
            // 
            // lbl_Password_key
            // 
            this.lbl_Password_key.AutoSize = true;
            this.lbl_Password_key.Location = new System.Drawing.Point(3, 9);
            this.lbl_Password_key.Name = "lbl_Password_key";
            this.lbl_Password_key.Size = new System.Drawing.Size(128, 13);
            this.lbl_Password_key.TabIndex = 0;
            this.lbl_Password_key.Text = "Password For Private Key";
            // 
            // panel32
            // 
            this.panel32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel32.Controls.Add(this.txtPassowrd2);
            this.panel32.Controls.Add(this.lbl_confirmPwd);
            this.panel32.Controls.Add(this.txtPassword1);
            this.panel32.Controls.Add(this.btnPassword);
            this.panel32.Controls.Add(this.lbl_password);
            this.panel32.Location = new System.Drawing.Point(6, 229);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(575, 32);
            this.panel32.TabIndex = 32;
            // 
            // txtPassowrd2
            // 
            this.txtPassowrd2.Location = new System.Drawing.Point(393, 5);
            this.txtPassowrd2.MaxLength = 32;
            this.txtPassowrd2.Name = "txtPassowrd2";
            this.txtPassowrd2.PasswordChar = '*';
            this.txtPassowrd2.Size = new System.Drawing.Size(122, 20);
            this.txtPassowrd2.TabIndex = 26;
            // 
            // lbl_confirmPwd
            // 
            this.lbl_confirmPwd.AutoSize = true;
            this.lbl_confirmPwd.Location = new System.Drawing.Point(293, 9);
            this.lbl_confirmPwd.Name = "lbl_confirmPwd";
            this.lbl_confirmPwd.Size = new System.Drawing.Size(91, 13);
            this.lbl_confirmPwd.TabIndex = 6;
            this.lbl_confirmPwd.Text = "Confirm Password";
            // 
            // txtPassword1
            // 
            this.txtPassword1.Location = new System.Drawing.Point(158, 5);
            this.txtPassword1.MaxLength = 32;
            this.txtPassword1.Name = "txtPassword1";
            this.txtPassword1.PasswordChar = '*';
            this.txtPassword1.Size = new System.Drawing.Size(122, 20);
            this.txtPassword1.TabIndex = 25;
            // 
            // btnPassword
            // 
            this.btnPassword.Location = new System.Drawing.Point(518, 3);
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.Size = new System.Drawing.Size(52, 23);
            this.btnPassword.TabIndex = 27;
            this.btnPassword.Text = "Set";
            this.btnPassword.UseVisualStyleBackColor = true;
            this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
            // 
            // lbl_password
            // 
            this.lbl_password.AutoSize = true;
            this.lbl_password.Location = new System.Drawing.Point(3, 9);
            this.lbl_password.Name = "lbl_password";
            this.lbl_password.Size = new System.Drawing.Size(53, 13);
            this.lbl_password.TabIndex = 0;
            this.lbl_password.Text = "Password";
            // 
            // panel31
            // 
            this.panel31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel31.Controls.Add(this.txtUsername);
            this.panel31.Controls.Add(this.btnUserName);
            this.panel31.Controls.Add(this.lbl_userName);
            this.panel31.Location = new System.Drawing.Point(296, 195);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(285, 32);
            this.panel31.TabIndex = 31;
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(103, 6);
            this.txtUsername.MaxLength = 63;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtUsername.Size = new System.Drawing.Size(122, 20);
            this.txtUsername.TabIndex = 23;
            this.txtUsername.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnUserName
            // 
            this.btnUserName.Location = new System.Drawing.Point(228, 4);
            this.btnUserName.Name = "btnUserName";
            this.btnUserName.Size = new System.Drawing.Size(52, 23);
            this.btnUserName.TabIndex = 24;
            this.btnUserName.Text = "Set";
            this.btnUserName.UseVisualStyleBackColor = true;
            this.btnUserName.Click += new System.EventHandler(this.btnUserName_Click);
            // 
            // lbl_userName
            // 
            this.lbl_userName.AutoSize = true;
            this.lbl_userName.Location = new System.Drawing.Point(3, 9);
            this.lbl_userName.Name = "lbl_userName";
            this.lbl_userName.Size = new System.Drawing.Size(58, 13);
            this.lbl_userName.TabIndex = 0;
            this.lbl_userName.Text = "User name";
            // 
            // panel30
            // 
            this.panel30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel30.Controls.Add(this.btnEAP_Auth);
            this.panel30.Controls.Add(this.cbEAP_Auth);
            this.panel30.Controls.Add(this.lbl_EAP_Auth);
            this.panel30.Location = new System.Drawing.Point(6, 195);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(285, 32);
            this.panel30.TabIndex = 30;
            // 
            // btnEAP_Auth
            // 
            this.btnEAP_Auth.Location = new System.Drawing.Point(228, 4);
            this.btnEAP_Auth.Name = "btnEAP_Auth";
            this.btnEAP_Auth.Size = new System.Drawing.Size(52, 23);
            this.btnEAP_Auth.TabIndex = 22;
            this.btnEAP_Auth.Text = "Set";
            this.btnEAP_Auth.UseVisualStyleBackColor = true;
            this.btnEAP_Auth.Click += new System.EventHandler(this.btnEAP_Auth_Click);
            // 
            // cbEAP_Auth
            // 
            this.cbEAP_Auth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEAP_Auth.FormattingEnabled = true;
            this.cbEAP_Auth.Items.AddRange(new object[] {
            "None",
            "EAP-TLS",
            "EAP-PEAP",
            "EAP-LEAP",
            "EAP-TTLS"});
            this.cbEAP_Auth.Location = new System.Drawing.Point(142, 6);
            this.cbEAP_Auth.Name = "cbEAP_Auth";
            this.cbEAP_Auth.Size = new System.Drawing.Size(83, 21);
            this.cbEAP_Auth.TabIndex = 21;
            // 
            // lbl_EAP_Auth
            // 
            this.lbl_EAP_Auth.AutoSize = true;
            this.lbl_EAP_Auth.Location = new System.Drawing.Point(3, 9);
            this.lbl_EAP_Auth.Name = "lbl_EAP_Auth";
            this.lbl_EAP_Auth.Size = new System.Drawing.Size(99, 13);
            this.lbl_EAP_Auth.TabIndex = 0;
            this.lbl_EAP_Auth.Text = "EAP Authentication";
            // 
            // panel29
            // 
            this.panel29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel29.Controls.Add(this.txtPresharedKey);
            this.panel29.Controls.Add(this.btnPresharedKey);
            this.panel29.Controls.Add(this.lbl_presharedKey);
            this.panel29.Location = new System.Drawing.Point(296, 161);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(285, 32);
            this.panel29.TabIndex = 29;
            // 
            // txtPresharedKey
            // 
            this.txtPresharedKey.Location = new System.Drawing.Point(103, 6);
            this.txtPresharedKey.MaxLength = 63;
            this.txtPresharedKey.Name = "txtPresharedKey";
            this.txtPresharedKey.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtPresharedKey.Size = new System.Drawing.Size(122, 20);
            this.txtPresharedKey.TabIndex = 19;
            this.txtPresharedKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnPresharedKey
            // 
            this.btnPresharedKey.Location = new System.Drawing.Point(228, 4);
            this.btnPresharedKey.Name = "btnPresharedKey";
            this.btnPresharedKey.Size = new System.Drawing.Size(52, 23);
            this.btnPresharedKey.TabIndex = 20;
            this.btnPresharedKey.Text = "Set";
            this.btnPresharedKey.UseVisualStyleBackColor = true;
            this.btnPresharedKey.Click += new System.EventHandler(this.btnPresharedKey_Click);
            // 
            // lbl_presharedKey
            // 
            this.lbl_presharedKey.AutoSize = true;
            this.lbl_presharedKey.Location = new System.Drawing.Point(3, 9);
            this.lbl_presharedKey.Name = "lbl_presharedKey";
            this.lbl_presharedKey.Size = new System.Drawing.Size(81, 13);
            this.lbl_presharedKey.TabIndex = 0;
            this.lbl_presharedKey.Text = "Pre-Shared Key";
            // 
            // panel28
            // 
            this.panel28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel28.Controls.Add(this.btnEncryption);
            this.panel28.Controls.Add(this.cbWLAN_Encryption);
            this.panel28.Controls.Add(this.lbl_encryption);
            this.panel28.Location = new System.Drawing.Point(6, 161);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(285, 32);
            this.panel28.TabIndex = 28;
            // 
            // btnEncryption
            // 
            this.btnEncryption.Location = new System.Drawing.Point(228, 4);
            this.btnEncryption.Name = "btnEncryption";
            this.btnEncryption.Size = new System.Drawing.Size(52, 23);
            this.btnEncryption.TabIndex = 18;
            this.btnEncryption.Text = "Set";
            this.btnEncryption.UseVisualStyleBackColor = true;
            this.btnEncryption.Click += new System.EventHandler(this.btnEncryption_Click);
            // 
            // cbWLAN_Encryption
            // 
            this.cbWLAN_Encryption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWLAN_Encryption.FormattingEnabled = true;
            this.cbWLAN_Encryption.Items.AddRange(new object[] {
            "TKIP",
            "AES"});
            this.cbWLAN_Encryption.Location = new System.Drawing.Point(142, 6);
            this.cbWLAN_Encryption.Name = "cbWLAN_Encryption";
            this.cbWLAN_Encryption.Size = new System.Drawing.Size(83, 21);
            this.cbWLAN_Encryption.TabIndex = 17;
            // 
            // lbl_encryption
            // 
            this.lbl_encryption.AutoSize = true;
            this.lbl_encryption.Location = new System.Drawing.Point(3, 9);
            this.lbl_encryption.Name = "lbl_encryption";
            this.lbl_encryption.Size = new System.Drawing.Size(57, 13);
            this.lbl_encryption.TabIndex = 0;
            this.lbl_encryption.Text = "Encryption";
            // 
            // panel27
            // 
            this.panel27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel27.Controls.Add(this.btnWPA_auth);
            this.panel27.Controls.Add(this.cbWPA_authentication);
            this.panel27.Controls.Add(this.lbl_WPA_authentication);
            this.panel27.Location = new System.Drawing.Point(296, 125);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(285, 32);
            this.panel27.TabIndex = 27;
            // 
            // btnWPA_auth
            // 
            this.btnWPA_auth.Location = new System.Drawing.Point(228, 4);
            this.btnWPA_auth.Name = "btnWPA_auth";
            this.btnWPA_auth.Size = new System.Drawing.Size(52, 23);
            this.btnWPA_auth.TabIndex = 16;
            this.btnWPA_auth.Text = "Set";
            this.btnWPA_auth.UseVisualStyleBackColor = true;
            this.btnWPA_auth.Click += new System.EventHandler(this.btnWPA_auth_Click);
            // 
            // cbWPA_authentication
            // 
            this.cbWPA_authentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWPA_authentication.FormattingEnabled = true;
            this.cbWPA_authentication.Items.AddRange(new object[] {
            "WPA-PSK",
            "EAP"});
            this.cbWPA_authentication.Location = new System.Drawing.Point(112, 6);
            this.cbWPA_authentication.Name = "cbWPA_authentication";
            this.cbWPA_authentication.Size = new System.Drawing.Size(113, 21);
            this.cbWPA_authentication.TabIndex = 15;
            // 
            // lbl_WPA_authentication
            // 
            this.lbl_WPA_authentication.AutoSize = true;
            this.lbl_WPA_authentication.Location = new System.Drawing.Point(3, 9);
            this.lbl_WPA_authentication.Name = "lbl_WPA_authentication";
            this.lbl_WPA_authentication.Size = new System.Drawing.Size(103, 13);
            this.lbl_WPA_authentication.TabIndex = 0;
            this.lbl_WPA_authentication.Text = "WPA Authentication";
            // 
            // panel26
            // 
            this.panel26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel26.Controls.Add(this.btnWepKeyIndex);
            this.panel26.Controls.Add(this.cbWepKeyIndex);
            this.panel26.Controls.Add(this.lbl_WepKeyIndex);
            this.panel26.Location = new System.Drawing.Point(6, 125);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(285, 32);
            this.panel26.TabIndex = 26;
            // 
            // btnWepKeyIndex
            // 
            this.btnWepKeyIndex.Location = new System.Drawing.Point(228, 4);
            this.btnWepKeyIndex.Name = "btnWepKeyIndex";
            this.btnWepKeyIndex.Size = new System.Drawing.Size(52, 23);
            this.btnWepKeyIndex.TabIndex = 14;
            this.btnWepKeyIndex.Text = "Set";
            this.btnWepKeyIndex.UseVisualStyleBackColor = true;
            this.btnWepKeyIndex.Click += new System.EventHandler(this.btnWepKeyIndex_Click);
            // 
            // cbWepKeyIndex
            // 
            this.cbWepKeyIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWepKeyIndex.FormattingEnabled = true;
            this.cbWepKeyIndex.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cbWepKeyIndex.Location = new System.Drawing.Point(176, 6);
            this.cbWepKeyIndex.Name = "cbWepKeyIndex";
            this.cbWepKeyIndex.Size = new System.Drawing.Size(49, 21);
            this.cbWepKeyIndex.TabIndex = 13;
            // 
            // lbl_WepKeyIndex
            // 
            this.lbl_WepKeyIndex.AutoSize = true;
            this.lbl_WepKeyIndex.Location = new System.Drawing.Point(3, 9);
            this.lbl_WepKeyIndex.Name = "lbl_WepKeyIndex";
            this.lbl_WepKeyIndex.Size = new System.Drawing.Size(80, 13);
            this.lbl_WepKeyIndex.TabIndex = 0;
            this.lbl_WepKeyIndex.Text = "Wep Key Index";
            // 
            // panel25
            // 
            this.panel25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel25.Controls.Add(this.txtWepKey4);
            this.panel25.Controls.Add(this.btnWepKey4);
            this.panel25.Controls.Add(this.lbl_WepKey4);
            this.panel25.Controls.Add(this.txtWepKey3);
            this.panel25.Controls.Add(this.btnWepKey3);
            this.panel25.Controls.Add(this.lbl_WepKey3);
            this.panel25.Controls.Add(this.txtWepKey2);
            this.panel25.Controls.Add(this.btnWepKey2);
            this.panel25.Controls.Add(this.lbl_WepKey2);
            this.panel25.Controls.Add(this.txtWepKey1);
            this.panel25.Controls.Add(this.btnWepKey1);
            this.panel25.Controls.Add(this.lbl_WepKey1);
            this.panel25.Location = new System.Drawing.Point(6, 66);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(575, 57);
            this.panel25.TabIndex = 25;
            // 
            // txtWepKey4
            // 
            this.txtWepKey4.Location = new System.Drawing.Point(393, 31);
            this.txtWepKey4.MaxLength = 26;
            this.txtWepKey4.Name = "txtWepKey4";
            this.txtWepKey4.Size = new System.Drawing.Size(120, 20);
            this.txtWepKey4.TabIndex = 11;
            // 
            // btnWepKey4
            // 
            this.btnWepKey4.Location = new System.Drawing.Point(516, 28);
            this.btnWepKey4.Name = "btnWepKey4";
            this.btnWepKey4.Size = new System.Drawing.Size(52, 23);
            this.btnWepKey4.TabIndex = 12;
            this.btnWepKey4.Text = "Set";
            this.btnWepKey4.UseVisualStyleBackColor = true;
            this.btnWepKey4.Click += new System.EventHandler(this.btnWepKey4_Click);
            // 
            // lbl_WepKey4
            // 
            this.lbl_WepKey4.AutoSize = true;
            this.lbl_WepKey4.Location = new System.Drawing.Point(293, 33);
            this.lbl_WepKey4.Name = "lbl_WepKey4";
            this.lbl_WepKey4.Size = new System.Drawing.Size(62, 13);
            this.lbl_WepKey4.TabIndex = 12;
            this.lbl_WepKey4.Text = "WEP Key 4";
            // 
            // txtWepKey3
            // 
            this.txtWepKey3.Location = new System.Drawing.Point(393, 6);
            this.txtWepKey3.MaxLength = 26;
            this.txtWepKey3.Name = "txtWepKey3";
            this.txtWepKey3.Size = new System.Drawing.Size(120, 20);
            this.txtWepKey3.TabIndex = 9;
            // 
            // btnWepKey3
            // 
            this.btnWepKey3.Location = new System.Drawing.Point(516, 4);
            this.btnWepKey3.Name = "btnWepKey3";
            this.btnWepKey3.Size = new System.Drawing.Size(52, 23);
            this.btnWepKey3.TabIndex = 10;
            this.btnWepKey3.Text = "Set";
            this.btnWepKey3.UseVisualStyleBackColor = true;
            this.btnWepKey3.Click += new System.EventHandler(this.btnWepKey3_Click);
            // 
            // lbl_WepKey3
            // 
            this.lbl_WepKey3.AutoSize = true;
            this.lbl_WepKey3.Location = new System.Drawing.Point(293, 9);
            this.lbl_WepKey3.Name = "lbl_WepKey3";
            this.lbl_WepKey3.Size = new System.Drawing.Size(62, 13);
            this.lbl_WepKey3.TabIndex = 9;
            this.lbl_WepKey3.Text = "WEP Key 3";
            // 
            // txtWepKey2
            // 
            this.txtWepKey2.Location = new System.Drawing.Point(105, 31);
            this.txtWepKey2.MaxLength = 26;
            this.txtWepKey2.Name = "txtWepKey2";
            this.txtWepKey2.Size = new System.Drawing.Size(120, 20);
            this.txtWepKey2.TabIndex = 7;
            // 
            // btnWepKey2
            // 
            this.btnWepKey2.Location = new System.Drawing.Point(228, 28);
            this.btnWepKey2.Name = "btnWepKey2";
            this.btnWepKey2.Size = new System.Drawing.Size(52, 23);
            this.btnWepKey2.TabIndex = 8;
            this.btnWepKey2.Text = "Set";
            this.btnWepKey2.UseVisualStyleBackColor = true;
            this.btnWepKey2.Click += new System.EventHandler(this.btnWepKey2_Click);
            // 
            // lbl_WepKey2
            // 
            this.lbl_WepKey2.AutoSize = true;
            this.lbl_WepKey2.Location = new System.Drawing.Point(3, 33);
            this.lbl_WepKey2.Name = "lbl_WepKey2";
            this.lbl_WepKey2.Size = new System.Drawing.Size(62, 13);
            this.lbl_WepKey2.TabIndex = 6;
            this.lbl_WepKey2.Text = "WEP Key 2";
            // 
            // txtWepKey1
            // 
            this.txtWepKey1.Location = new System.Drawing.Point(105, 6);
            this.txtWepKey1.MaxLength = 26;
            this.txtWepKey1.Name = "txtWepKey1";
            this.txtWepKey1.Size = new System.Drawing.Size(120, 20);
            this.txtWepKey1.TabIndex = 5;
            // 
            // btnWepKey1
            // 
            this.btnWepKey1.Location = new System.Drawing.Point(228, 4);
            this.btnWepKey1.Name = "btnWepKey1";
            this.btnWepKey1.Size = new System.Drawing.Size(52, 23);
            this.btnWepKey1.TabIndex = 6;
            this.btnWepKey1.Text = "Set";
            this.btnWepKey1.UseVisualStyleBackColor = true;
            this.btnWepKey1.Click += new System.EventHandler(this.btnWepKey1_Click);
            // 
            // lbl_WepKey1
            // 
            this.lbl_WepKey1.AutoSize = true;
            this.lbl_WepKey1.Location = new System.Drawing.Point(3, 9);
            this.lbl_WepKey1.Name = "lbl_WepKey1";
            this.lbl_WepKey1.Size = new System.Drawing.Size(62, 13);
            this.lbl_WepKey1.TabIndex = 0;
            this.lbl_WepKey1.Text = "WEP Key 1";
            // 
            // panel24
            // 
            this.panel24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel24.Controls.Add(this.btnWLAN_auth);
            this.panel24.Controls.Add(this.cbWLAN_auth);
            this.panel24.Controls.Add(this.lbl_WLAN_Auth);
            this.panel24.Location = new System.Drawing.Point(296, 32);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(285, 32);
            this.panel24.TabIndex = 24;
            // 
            // btnWLAN_auth
            // 
            this.btnWLAN_auth.Location = new System.Drawing.Point(226, 4);
            this.btnWLAN_auth.Name = "btnWLAN_auth";
            this.btnWLAN_auth.Size = new System.Drawing.Size(52, 23);
            this.btnWLAN_auth.TabIndex = 4;
            this.btnWLAN_auth.Text = "Set";
            this.btnWLAN_auth.UseVisualStyleBackColor = true;
            this.btnWLAN_auth.Click += new System.EventHandler(this.btnWLAN_auth_Click);
            // 
            // cbWLAN_auth
            // 
            this.cbWLAN_auth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWLAN_auth.FormattingEnabled = true;
            this.cbWLAN_auth.Items.AddRange(new object[] {
            "Open System",
            "Shared Key"});
            this.cbWLAN_auth.Location = new System.Drawing.Point(112, 6);
            this.cbWLAN_auth.Name = "cbWLAN_auth";
            this.cbWLAN_auth.Size = new System.Drawing.Size(111, 21);
            this.cbWLAN_auth.TabIndex = 3;
            // 
            // lbl_WLAN_Auth
            // 
            this.lbl_WLAN_Auth.AutoSize = true;
            this.lbl_WLAN_Auth.Location = new System.Drawing.Point(3, 9);
            this.lbl_WLAN_Auth.Name = "lbl_WLAN_Auth";
            this.lbl_WLAN_Auth.Size = new System.Drawing.Size(110, 13);
            this.lbl_WLAN_Auth.TabIndex = 0;
            this.lbl_WLAN_Auth.Text = "WLAN Authentication";
            // 
            // panel22
            // 
            this.panel22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel22.Controls.Add(this.btnWLAN_SecType);
            this.panel22.Controls.Add(this.cbSecurityType);
            this.panel22.Controls.Add(this.label50);
            this.panel22.Location = new System.Drawing.Point(6, 32);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(285, 32);
            this.panel22.TabIndex = 23;
            // 
            // btnWLAN_SecType
            // 
            this.btnWLAN_SecType.Location = new System.Drawing.Point(228, 4);
            this.btnWLAN_SecType.Name = "btnWLAN_SecType";
            this.btnWLAN_SecType.Size = new System.Drawing.Size(52, 23);
            this.btnWLAN_SecType.TabIndex = 2;
            this.btnWLAN_SecType.Text = "Set";
            this.btnWLAN_SecType.UseVisualStyleBackColor = true;
            this.btnWLAN_SecType.Click += new System.EventHandler(this.btnWLAN_SecType_Click);
            // 
            // cbSecurityType
            // 
            this.cbSecurityType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSecurityType.FormattingEnabled = true;
            this.cbSecurityType.Items.AddRange(new object[] {
            "None",
            "WEP",
            "WPA",
            "WPA2",
            "Dynamic WEP"});
            this.cbSecurityType.Location = new System.Drawing.Point(104, 6);
            this.cbSecurityType.Name = "cbSecurityType";
            this.cbSecurityType.Size = new System.Drawing.Size(121, 21);
            this.cbSecurityType.TabIndex = 1;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(3, 9);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(59, 13);
            this.label50.TabIndex = 0;
            this.label50.Text = "0~16 digits";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.ForeColor = System.Drawing.Color.Navy;
            this.label47.Location = new System.Drawing.Point(6, 12);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(236, 19);
            this.label47.TabIndex = 22;
            this.label47.Text = "Wireless LAN Security Setting";
            // 
            // tabEXT
            // 
            this.tabEXT.Controls.Add(this.label188);
            this.tabEXT.Controls.Add(this.panel3);
            this.tabEXT.Location = new System.Drawing.Point(4, 22);
            this.tabEXT.Name = "tabEXT";
            this.tabEXT.Padding = new System.Windows.Forms.Padding(3);
            this.tabEXT.Size = new System.Drawing.Size(588, 415);
            this.tabEXT.TabIndex = 7;
            this.tabEXT.Text = "EXT";
            this.tabEXT.UseVisualStyleBackColor = true;
            // 
            // label188
            // 
            this.label188.AutoSize = true;
            this.label188.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label188.ForeColor = System.Drawing.Color.Navy;
            this.label188.Location = new System.Drawing.Point(6, 12);
            this.label188.Name = "label188";
            this.label188.Size = new System.Drawing.Size(99, 19);
            this.label188.TabIndex = 38;
            this.label188.Text = "EXT Setting";
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.cboEXT_9PIN);
            this.panel3.Controls.Add(this.label202);
            this.panel3.Controls.Add(this.cboEXTRDISPCOMP);
            this.panel3.Controls.Add(this.cboEXTRBNNEAR);
            this.panel3.Controls.Add(this.cboEXTOFFLINE);
            this.panel3.Controls.Add(this.cboEXTPRNCOMP);
            this.panel3.Controls.Add(this.cboEXTMCNERR);
            this.panel3.Controls.Add(this.cboEXTRBNEND);
            this.panel3.Controls.Add(this.cboEXTPAPEREND);
            this.panel3.Controls.Add(this.cboEXTREISUU);
            this.panel3.Controls.Add(this.lblO_6);
            this.panel3.Controls.Add(this.lblO_5);
            this.panel3.Controls.Add(this.lblO_4);
            this.panel3.Controls.Add(this.lblO_3);
            this.panel3.Controls.Add(this.lblO_2);
            this.panel3.Controls.Add(this.lblO_1);
            this.panel3.Controls.Add(this.lblO_0);
            this.panel3.Controls.Add(this.cboEXTPRTSTAT);
            this.panel3.Controls.Add(this.lbli_1);
            this.panel3.Controls.Add(this.lbli_0);
            this.panel3.Controls.Add(this.groupBox14);
            this.panel3.Controls.Add(this.label192);
            this.panel3.Controls.Add(this.cboIE_EXTMODE);
            this.panel3.Controls.Add(this.label191);
            this.panel3.Controls.Add(this.groupBox13);
            this.panel3.Controls.Add(this.label190);
            this.panel3.Controls.Add(this.btnSetEXT);
            this.panel3.Location = new System.Drawing.Point(10, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(571, 375);
            this.panel3.TabIndex = 37;
            // 
            // cboEXT_9PIN
            // 
            this.cboEXT_9PIN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEXT_9PIN.FormattingEnabled = true;
            this.cboEXT_9PIN.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboEXT_9PIN.Location = new System.Drawing.Point(195, 344);
            this.cboEXT_9PIN.Name = "cboEXT_9PIN";
            this.cboEXT_9PIN.Size = new System.Drawing.Size(149, 21);
            this.cboEXT_9PIN.TabIndex = 92;
            this.cboEXT_9PIN.SelectedIndexChanged += new System.EventHandler(this.cboEXT_9PIN_SelectedIndexChanged);
            // 
            // label202
            // 
            this.label202.Location = new System.Drawing.Point(-4, 349);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(188, 18);
            this.label202.TabIndex = 91;
            this.label202.Text = "Output Mode of 9-pin External Signal";
            this.label202.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboEXTRDISPCOMP
            // 
            this.cboEXTRDISPCOMP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEXTRDISPCOMP.FormattingEnabled = true;
            this.cboEXTRDISPCOMP.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboEXTRDISPCOMP.Location = new System.Drawing.Point(195, 319);
            this.cboEXTRDISPCOMP.Name = "cboEXTRDISPCOMP";
            this.cboEXTRDISPCOMP.Size = new System.Drawing.Size(149, 21);
            this.cboEXTRDISPCOMP.TabIndex = 90;
            this.cboEXTRDISPCOMP.SelectedIndexChanged += new System.EventHandler(this.cboEXTRDISPCOMP_SelectedIndexChanged);
            // 
            // cboEXTRBNNEAR
            // 
            this.cboEXTRBNNEAR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEXTRBNNEAR.FormattingEnabled = true;
            this.cboEXTRBNNEAR.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboEXTRBNNEAR.Location = new System.Drawing.Point(195, 293);
            this.cboEXTRBNNEAR.Name = "cboEXTRBNNEAR";
            this.cboEXTRBNNEAR.Size = new System.Drawing.Size(149, 21);
            this.cboEXTRBNNEAR.TabIndex = 89;
            this.cboEXTRBNNEAR.SelectedIndexChanged += new System.EventHandler(this.cboEXTRBNNEAR_SelectedIndexChanged);
            // 
            // cboEXTOFFLINE
            // 
            this.cboEXTOFFLINE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEXTOFFLINE.FormattingEnabled = true;
            this.cboEXTOFFLINE.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboEXTOFFLINE.Location = new System.Drawing.Point(195, 266);
            this.cboEXTOFFLINE.Name = "cboEXTOFFLINE";
            this.cboEXTOFFLINE.Size = new System.Drawing.Size(149, 21);
            this.cboEXTOFFLINE.TabIndex = 88;
            this.cboEXTOFFLINE.SelectedIndexChanged += new System.EventHandler(this.cboEXTOFFLINE_SelectedIndexChanged);
            // 
            // cboEXTPRNCOMP
            // 
            this.cboEXTPRNCOMP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEXTPRNCOMP.FormattingEnabled = true;
            this.cboEXTPRNCOMP.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboEXTPRNCOMP.Location = new System.Drawing.Point(195, 240);
            this.cboEXTPRNCOMP.Name = "cboEXTPRNCOMP";
            this.cboEXTPRNCOMP.Size = new System.Drawing.Size(149, 21);
            this.cboEXTPRNCOMP.TabIndex = 87;
            this.cboEXTPRNCOMP.SelectedIndexChanged += new System.EventHandler(this.cboEXTPRNCOMP_SelectedIndexChanged);
            // 
            // cboEXTMCNERR
            // 
            this.cboEXTMCNERR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEXTMCNERR.FormattingEnabled = true;
            this.cboEXTMCNERR.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboEXTMCNERR.Location = new System.Drawing.Point(194, 214);
            this.cboEXTMCNERR.Name = "cboEXTMCNERR";
            this.cboEXTMCNERR.Size = new System.Drawing.Size(149, 21);
            this.cboEXTMCNERR.TabIndex = 86;
            this.cboEXTMCNERR.SelectedIndexChanged += new System.EventHandler(this.cboEXTMCNERR_SelectedIndexChanged);
            // 
            // cboEXTRBNEND
            // 
            this.cboEXTRBNEND.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEXTRBNEND.FormattingEnabled = true;
            this.cboEXTRBNEND.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboEXTRBNEND.Location = new System.Drawing.Point(194, 186);
            this.cboEXTRBNEND.Name = "cboEXTRBNEND";
            this.cboEXTRBNEND.Size = new System.Drawing.Size(149, 21);
            this.cboEXTRBNEND.TabIndex = 85;
            this.cboEXTRBNEND.SelectedIndexChanged += new System.EventHandler(this.cboEXTRBNEND_SelectedIndexChanged);
            // 
            // cboEXTPAPEREND
            // 
            this.cboEXTPAPEREND.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEXTPAPEREND.FormattingEnabled = true;
            this.cboEXTPAPEREND.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboEXTPAPEREND.Location = new System.Drawing.Point(194, 159);
            this.cboEXTPAPEREND.Name = "cboEXTPAPEREND";
            this.cboEXTPAPEREND.Size = new System.Drawing.Size(149, 21);
            this.cboEXTPAPEREND.TabIndex = 84;
            this.cboEXTPAPEREND.SelectedIndexChanged += new System.EventHandler(this.cboEXTPAPEREND_SelectedIndexChanged);
            // 
            // cboEXTREISUU
            // 
            this.cboEXTREISUU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEXTREISUU.FormattingEnabled = true;
            this.cboEXTREISUU.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboEXTREISUU.Location = new System.Drawing.Point(194, 132);
            this.cboEXTREISUU.Name = "cboEXTREISUU";
            this.cboEXTREISUU.Size = new System.Drawing.Size(149, 21);
            this.cboEXTREISUU.TabIndex = 83;
            this.cboEXTREISUU.SelectedIndexChanged += new System.EventHandler(this.cboEXTREISUU_SelectedIndexChanged);
            // 
            // lblO_6
            // 
            this.lblO_6.Location = new System.Drawing.Point(23, 324);
            this.lblO_6.Name = "lblO_6";
            this.lblO_6.Size = new System.Drawing.Size(159, 18);
            this.lblO_6.TabIndex = 82;
            this.lblO_6.Text = "Dispenser Completion Signal";
            this.lblO_6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblO_5
            // 
            this.lblO_5.Location = new System.Drawing.Point(50, 297);
            this.lblO_5.Name = "lblO_5";
            this.lblO_5.Size = new System.Drawing.Size(132, 18);
            this.lblO_5.TabIndex = 81;
            this.lblO_5.Text = "`";
            this.lblO_5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblO_4
            // 
            this.lblO_4.Location = new System.Drawing.Point(67, 270);
            this.lblO_4.Name = "lblO_4";
            this.lblO_4.Size = new System.Drawing.Size(115, 16);
            this.lblO_4.TabIndex = 80;
            this.lblO_4.Text = "Offline Signal ";
            this.lblO_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblO_3
            // 
            this.lblO_3.Location = new System.Drawing.Point(67, 243);
            this.lblO_3.Name = "lblO_3";
            this.lblO_3.Size = new System.Drawing.Size(115, 16);
            this.lblO_3.TabIndex = 79;
            this.lblO_3.Text = "Print Complete Signal";
            this.lblO_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblO_2
            // 
            this.lblO_2.Location = new System.Drawing.Point(87, 218);
            this.lblO_2.Name = "lblO_2";
            this.lblO_2.Size = new System.Drawing.Size(95, 14);
            this.lblO_2.TabIndex = 78;
            this.lblO_2.Text = "Machine Error Signal";
            this.lblO_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblO_1
            // 
            this.lblO_1.Location = new System.Drawing.Point(87, 190);
            this.lblO_1.Name = "lblO_1";
            this.lblO_1.Size = new System.Drawing.Size(95, 14);
            this.lblO_1.TabIndex = 77;
            this.lblO_1.Text = "Ribbon End Signal";
            this.lblO_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblO_0
            // 
            this.lblO_0.Location = new System.Drawing.Point(87, 162);
            this.lblO_0.Name = "lblO_0";
            this.lblO_0.Size = new System.Drawing.Size(95, 14);
            this.lblO_0.TabIndex = 76;
            this.lblO_0.Text = "Paper End Signal ";
            this.lblO_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboEXTPRTSTAT
            // 
            this.cboEXTPRTSTAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEXTPRTSTAT.FormattingEnabled = true;
            this.cboEXTPRTSTAT.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboEXTPRTSTAT.Location = new System.Drawing.Point(194, 105);
            this.cboEXTPRTSTAT.Name = "cboEXTPRTSTAT";
            this.cboEXTPRTSTAT.Size = new System.Drawing.Size(149, 21);
            this.cboEXTPRTSTAT.TabIndex = 75;
            this.cboEXTPRTSTAT.SelectedIndexChanged += new System.EventHandler(this.cboEXTPRTSTAT_SelectedIndexChanged);
            // 
            // lbli_1
            // 
            this.lbli_1.Location = new System.Drawing.Point(29, 132);
            this.lbli_1.Name = "lbli_1";
            this.lbli_1.Size = new System.Drawing.Size(153, 16);
            this.lbli_1.TabIndex = 74;
            this.lbli_1.Text = "Reprint Signal";
            this.lbli_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbli_0
            // 
            this.lbli_0.Location = new System.Drawing.Point(26, 105);
            this.lbli_0.Name = "lbli_0";
            this.lbli_0.Size = new System.Drawing.Size(156, 16);
            this.lbli_0.TabIndex = 73;
            this.lbli_0.Text = "Start Print Signal";
            this.lbli_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.rdoIE_EXTRETRY_ENABLED);
            this.groupBox14.Controls.Add(this.rdoIE_EXTRETRY_DISABLED);
            this.groupBox14.Location = new System.Drawing.Point(194, 63);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(233, 35);
            this.groupBox14.TabIndex = 72;
            this.groupBox14.TabStop = false;
            // 
            // rdoIE_EXTRETRY_ENABLED
            // 
            this.rdoIE_EXTRETRY_ENABLED.AutoSize = true;
            this.rdoIE_EXTRETRY_ENABLED.Checked = true;
            this.rdoIE_EXTRETRY_ENABLED.Location = new System.Drawing.Point(13, 11);
            this.rdoIE_EXTRETRY_ENABLED.Name = "rdoIE_EXTRETRY_ENABLED";
            this.rdoIE_EXTRETRY_ENABLED.Size = new System.Drawing.Size(58, 17);
            this.rdoIE_EXTRETRY_ENABLED.TabIndex = 28;
            this.rdoIE_EXTRETRY_ENABLED.TabStop = true;
            this.rdoIE_EXTRETRY_ENABLED.Text = "Enable";
            this.rdoIE_EXTRETRY_ENABLED.UseVisualStyleBackColor = true;
            // 
            // rdoIE_EXTRETRY_DISABLED
            // 
            this.rdoIE_EXTRETRY_DISABLED.AutoSize = true;
            this.rdoIE_EXTRETRY_DISABLED.Location = new System.Drawing.Point(86, 11);
            this.rdoIE_EXTRETRY_DISABLED.Name = "rdoIE_EXTRETRY_DISABLED";
            this.rdoIE_EXTRETRY_DISABLED.Size = new System.Drawing.Size(60, 17);
            this.rdoIE_EXTRETRY_DISABLED.TabIndex = 29;
            this.rdoIE_EXTRETRY_DISABLED.Text = "Disable";
            this.rdoIE_EXTRETRY_DISABLED.UseVisualStyleBackColor = true;
            // 
            // label192
            // 
            this.label192.Location = new System.Drawing.Point(87, 75);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(95, 14);
            this.label192.TabIndex = 71;
            this.label192.Text = "Signal for reprint";
            this.label192.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboIE_EXTMODE
            // 
            this.cboIE_EXTMODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIE_EXTMODE.FormattingEnabled = true;
            this.cboIE_EXTMODE.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboIE_EXTMODE.Location = new System.Drawing.Point(194, 42);
            this.cboIE_EXTMODE.Name = "cboIE_EXTMODE";
            this.cboIE_EXTMODE.Size = new System.Drawing.Size(149, 21);
            this.cboIE_EXTMODE.TabIndex = 70;
            // 
            // label191
            // 
            this.label191.Location = new System.Drawing.Point(47, 47);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(135, 16);
            this.label191.TabIndex = 69;
            this.label191.Text = "External signal switch";
            this.label191.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.rdoIE_EXTSIG_ENABLED);
            this.groupBox13.Controls.Add(this.rdoIE_EXTSIG_DISABLED);
            this.groupBox13.Location = new System.Drawing.Point(194, 2);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(233, 35);
            this.groupBox13.TabIndex = 68;
            this.groupBox13.TabStop = false;
            // 
            // rdoIE_EXTSIG_ENABLED
            // 
            this.rdoIE_EXTSIG_ENABLED.AutoSize = true;
            this.rdoIE_EXTSIG_ENABLED.Checked = true;
            this.rdoIE_EXTSIG_ENABLED.Location = new System.Drawing.Point(13, 11);
            this.rdoIE_EXTSIG_ENABLED.Name = "rdoIE_EXTSIG_ENABLED";
            this.rdoIE_EXTSIG_ENABLED.Size = new System.Drawing.Size(58, 17);
            this.rdoIE_EXTSIG_ENABLED.TabIndex = 28;
            this.rdoIE_EXTSIG_ENABLED.TabStop = true;
            this.rdoIE_EXTSIG_ENABLED.Text = "Enable";
            this.rdoIE_EXTSIG_ENABLED.UseVisualStyleBackColor = true;
            // 
            // rdoIE_EXTSIG_DISABLED
            // 
            this.rdoIE_EXTSIG_DISABLED.AutoSize = true;
            this.rdoIE_EXTSIG_DISABLED.Location = new System.Drawing.Point(86, 11);
            this.rdoIE_EXTSIG_DISABLED.Name = "rdoIE_EXTSIG_DISABLED";
            this.rdoIE_EXTSIG_DISABLED.Size = new System.Drawing.Size(60, 17);
            this.rdoIE_EXTSIG_DISABLED.TabIndex = 29;
            this.rdoIE_EXTSIG_DISABLED.Text = "Disable";
            this.rdoIE_EXTSIG_DISABLED.UseVisualStyleBackColor = true;
            // 
            // label190
            // 
            this.label190.Location = new System.Drawing.Point(88, 14);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(95, 14);
            this.label190.TabIndex = 67;
            this.label190.Text = "External Signal";
            this.label190.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSetEXT
            // 
            this.btnSetEXT.Location = new System.Drawing.Point(469, 10);
            this.btnSetEXT.Name = "btnSetEXT";
            this.btnSetEXT.Size = new System.Drawing.Size(75, 23);
            this.btnSetEXT.TabIndex = 4;
            this.btnSetEXT.Text = "Set";
            this.btnSetEXT.UseVisualStyleBackColor = true;
            this.btnSetEXT.Click += new System.EventHandler(this.btnSetEXT_Click);
            // 
            // tabWLANSType
            // 
            this.tabWLANSType.Controls.Add(this.panel4);
            this.tabWLANSType.Controls.Add(this.label212);
            this.tabWLANSType.Location = new System.Drawing.Point(4, 22);
            this.tabWLANSType.Name = "tabWLANSType";
            this.tabWLANSType.Padding = new System.Windows.Forms.Padding(3);
            this.tabWLANSType.Size = new System.Drawing.Size(588, 415);
            this.tabWLANSType.TabIndex = 8;
            this.tabWLANSType.Text = "Wireless LAN";
            this.tabWLANSType.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tabControl4);
            this.panel4.Location = new System.Drawing.Point(4, 31);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(581, 378);
            this.panel4.TabIndex = 36;
            // 
            // tabControl4
            // 
            this.tabControl4.Controls.Add(this.tabPage17);
            this.tabControl4.Controls.Add(this.tabPage18);
            this.tabControl4.Location = new System.Drawing.Point(8, 5);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.Size = new System.Drawing.Size(569, 372);
            this.tabControl4.TabIndex = 45;
            // 
            // tabPage17
            // 
            this.tabPage17.Controls.Add(this.panel8);
            this.tabPage17.Controls.Add(this.btnSETWZ_General);
            this.tabPage17.Controls.Add(this.cboStypeWZ_Protocol);
            this.tabPage17.Controls.Add(this.label167);
            this.tabPage17.Controls.Add(this.txtStypeWZ_SSID);
            this.tabPage17.Controls.Add(this.label217);
            this.tabPage17.Controls.Add(this.txtStypeWZ_Gateway);
            this.tabPage17.Controls.Add(this.label168);
            this.tabPage17.Controls.Add(this.txtStypeWZ_Subnet);
            this.tabPage17.Controls.Add(this.txtStypeWZ_IP);
            this.tabPage17.Controls.Add(this.label213);
            this.tabPage17.Controls.Add(this.label214);
            this.tabPage17.Controls.Add(this.cboStypeWZ_LPD);
            this.tabPage17.Controls.Add(this.cboStypeWZ_FTP);
            this.tabPage17.Controls.Add(this.label219);
            this.tabPage17.Controls.Add(this.cboStypeWZ_Channel);
            this.tabPage17.Controls.Add(this.label220);
            this.tabPage17.Controls.Add(this.cboStypeWZ_Socket);
            this.tabPage17.Controls.Add(this.label215);
            this.tabPage17.Controls.Add(this.label216);
            this.tabPage17.Controls.Add(this.panel50);
            this.tabPage17.Location = new System.Drawing.Point(4, 22);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage17.Size = new System.Drawing.Size(561, 346);
            this.tabPage17.TabIndex = 0;
            this.tabPage17.Text = "General Setting";
            this.tabPage17.UseVisualStyleBackColor = true;
            this.tabPage17.Click += new System.EventHandler(this.tabPage17_Click);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.rdoStypeWZ_WLANMode2);
            this.panel8.Controls.Add(this.rdoStypeWZ_WLANMode1);
            this.panel8.Controls.Add(this.label52);
            this.panel8.Location = new System.Drawing.Point(11, 8);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(381, 28);
            this.panel8.TabIndex = 48;
            // 
            // rdoStypeWZ_WLANMode2
            // 
            this.rdoStypeWZ_WLANMode2.AutoSize = true;
            this.rdoStypeWZ_WLANMode2.Checked = true;
            this.rdoStypeWZ_WLANMode2.Location = new System.Drawing.Point(221, 7);
            this.rdoStypeWZ_WLANMode2.Name = "rdoStypeWZ_WLANMode2";
            this.rdoStypeWZ_WLANMode2.Size = new System.Drawing.Size(117, 17);
            this.rdoStypeWZ_WLANMode2.TabIndex = 5;
            this.rdoStypeWZ_WLANMode2.TabStop = true;
            this.rdoStypeWZ_WLANMode2.Text = "Infrastructure Mode";
            this.rdoStypeWZ_WLANMode2.UseVisualStyleBackColor = true;
            this.rdoStypeWZ_WLANMode2.CheckedChanged += new System.EventHandler(this.rdoStypeWZ_WLANMode2_CheckedChanged);
            // 
            // rdoStypeWZ_WLANMode1
            // 
            this.rdoStypeWZ_WLANMode1.AutoSize = true;
            this.rdoStypeWZ_WLANMode1.Location = new System.Drawing.Point(123, 7);
            this.rdoStypeWZ_WLANMode1.Name = "rdoStypeWZ_WLANMode1";
            this.rdoStypeWZ_WLANMode1.Size = new System.Drawing.Size(88, 17);
            this.rdoStypeWZ_WLANMode1.TabIndex = 4;
            this.rdoStypeWZ_WLANMode1.Text = "AdHoc Mode";
            this.rdoStypeWZ_WLANMode1.UseVisualStyleBackColor = true;
            this.rdoStypeWZ_WLANMode1.CheckedChanged += new System.EventHandler(this.rdoStypeWZ_WLANMode1_CheckedChanged);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(2, 10);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(69, 13);
            this.label52.TabIndex = 0;
            this.label52.Text = "WLAN Mode";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSETWZ_General
            // 
            this.btnSETWZ_General.Location = new System.Drawing.Point(482, 6);
            this.btnSETWZ_General.Name = "btnSETWZ_General";
            this.btnSETWZ_General.Size = new System.Drawing.Size(73, 23);
            this.btnSETWZ_General.TabIndex = 47;
            this.btnSETWZ_General.Text = "Set";
            this.btnSETWZ_General.UseVisualStyleBackColor = true;
            this.btnSETWZ_General.Click += new System.EventHandler(this.btnSETWZ_General_Click);
            // 
            // cboStypeWZ_Protocol
            // 
            this.cboStypeWZ_Protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStypeWZ_Protocol.FormattingEnabled = true;
            this.cboStypeWZ_Protocol.Items.AddRange(new object[] {
            "Status 4 (CYC)",
            "Status 4 (ENQ)",
            "Status 3",
            "Status 5"});
            this.cboStypeWZ_Protocol.Location = new System.Drawing.Point(134, 171);
            this.cboStypeWZ_Protocol.Name = "cboStypeWZ_Protocol";
            this.cboStypeWZ_Protocol.Size = new System.Drawing.Size(120, 21);
            this.cboStypeWZ_Protocol.TabIndex = 41;
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Location = new System.Drawing.Point(12, 175);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(112, 13);
            this.label167.TabIndex = 40;
            this.label167.Text = "Raw Protocol Settings";
            this.label167.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStypeWZ_SSID
            // 
            this.txtStypeWZ_SSID.Location = new System.Drawing.Point(135, 144);
            this.txtStypeWZ_SSID.MaxLength = 32;
            this.txtStypeWZ_SSID.Name = "txtStypeWZ_SSID";
            this.txtStypeWZ_SSID.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtStypeWZ_SSID.Size = new System.Drawing.Size(98, 20);
            this.txtStypeWZ_SSID.TabIndex = 7;
            this.txtStypeWZ_SSID.Text = "TELRIVIA_PRINTER";
            this.txtStypeWZ_SSID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label217
            // 
            this.label217.AutoSize = true;
            this.label217.Location = new System.Drawing.Point(12, 148);
            this.label217.Name = "label217";
            this.label217.Size = new System.Drawing.Size(119, 13);
            this.label217.TabIndex = 0;
            this.label217.Text = "SSID (1~32 characters)";
            // 
            // txtStypeWZ_Gateway
            // 
            this.txtStypeWZ_Gateway.Location = new System.Drawing.Point(135, 118);
            this.txtStypeWZ_Gateway.MaxLength = 32;
            this.txtStypeWZ_Gateway.Name = "txtStypeWZ_Gateway";
            this.txtStypeWZ_Gateway.Size = new System.Drawing.Size(97, 20);
            this.txtStypeWZ_Gateway.TabIndex = 5;
            this.txtStypeWZ_Gateway.Text = "0.0.0.0";
            this.txtStypeWZ_Gateway.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label168
            // 
            this.label168.AutoSize = true;
            this.label168.Location = new System.Drawing.Point(12, 122);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(86, 13);
            this.label168.TabIndex = 0;
            this.label168.Text = "Default Gateway";
            // 
            // txtStypeWZ_Subnet
            // 
            this.txtStypeWZ_Subnet.Location = new System.Drawing.Point(134, 93);
            this.txtStypeWZ_Subnet.MaxLength = 32;
            this.txtStypeWZ_Subnet.Name = "txtStypeWZ_Subnet";
            this.txtStypeWZ_Subnet.Size = new System.Drawing.Size(97, 20);
            this.txtStypeWZ_Subnet.TabIndex = 3;
            this.txtStypeWZ_Subnet.Text = "255.255.255.0";
            this.txtStypeWZ_Subnet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtStypeWZ_IP
            // 
            this.txtStypeWZ_IP.Location = new System.Drawing.Point(135, 68);
            this.txtStypeWZ_IP.MaxLength = 15;
            this.txtStypeWZ_IP.Name = "txtStypeWZ_IP";
            this.txtStypeWZ_IP.Size = new System.Drawing.Size(97, 20);
            this.txtStypeWZ_IP.TabIndex = 1;
            this.txtStypeWZ_IP.Text = "192.168.1.1";
            this.txtStypeWZ_IP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label213
            // 
            this.label213.AutoSize = true;
            this.label213.Location = new System.Drawing.Point(12, 97);
            this.label213.Name = "label213";
            this.label213.Size = new System.Drawing.Size(70, 13);
            this.label213.TabIndex = 0;
        }
    }
}
