using System;
using System.Net.Sockets;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using System.Collections.Generic;
using SolraTia;

namespace obviBex.dialog
{
	public partial class CTInterfaceConf : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only sets control properties, so every field must already be constructed before this
		/// runs.
		/// </summary>
		private void InitializeComponentPart3()
		{
			// 
			// label143
			// 
			this.label143.Location = new System.Drawing.Point( 38, 487 );
			this.label143.Name = "label143";
			this.label143.Size = new System.Drawing.Size( 117, 18 );
			this.label143.TabIndex = 64;
			this.label143.Text = "Socket Compatibility";
			this.label143.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboILSOCKET_CANCEL
			// 
			this.cboILSOCKET_CANCEL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboILSOCKET_CANCEL.FormattingEnabled = true;
			this.cboILSOCKET_CANCEL.Items.AddRange( new object[] {
            "Protocol for driver (STATUS4)/cyclic response",
            "Protocol for driver (STATUS4)/ENQ response",
            "STATUS3/ENQ response"} );
			this.cboILSOCKET_CANCEL.Location = new System.Drawing.Point( 165, 487 );
			this.cboILSOCKET_CANCEL.Name = "cboILSOCKET_CANCEL";
			this.cboILSOCKET_CANCEL.Size = new System.Drawing.Size( 148, 21 );
			this.cboILSOCKET_CANCEL.TabIndex = 63;
			// 
			// txtILKEEPALIVECOUNT
			// 
			this.txtILKEEPALIVECOUNT.Location = new System.Drawing.Point( 166, 462 );
			this.txtILKEEPALIVECOUNT.MaxLength = 3;
			this.txtILKEEPALIVECOUNT.Name = "txtILKEEPALIVECOUNT";
			this.txtILKEEPALIVECOUNT.Size = new System.Drawing.Size( 57, 20 );
			this.txtILKEEPALIVECOUNT.TabIndex = 60;
			// 
			// label142
			// 
			this.label142.Location = new System.Drawing.Point( 67, 461 );
			this.label142.Name = "label142";
			this.label142.Size = new System.Drawing.Size( 88, 18 );
			this.label142.TabIndex = 59;
			this.label142.Text = "Keep alive count";
			this.label142.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtILKEEPALIVETIME
			// 
			this.txtILKEEPALIVETIME.Location = new System.Drawing.Point( 166, 437 );
			this.txtILKEEPALIVETIME.MaxLength = 3;
			this.txtILKEEPALIVETIME.Name = "txtILKEEPALIVETIME";
			this.txtILKEEPALIVETIME.Size = new System.Drawing.Size( 57, 20 );
			this.txtILKEEPALIVETIME.TabIndex = 58;
			// 
			// label141
			// 
			this.label141.Location = new System.Drawing.Point( 67, 436 );
			this.label141.Name = "label141";
			this.label141.Size = new System.Drawing.Size( 88, 18 );
			this.label141.TabIndex = 57;
			this.label141.Text = "Keep alive time";
			this.label141.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label66
			// 
			this.label66.Location = new System.Drawing.Point( 41, 16 );
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size( 118, 24 );
			this.label66.TabIndex = 27;
			this.label66.Text = "DHCPv4 Setting";
			this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point( 414, 11 );
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size( 117, 23 );
			this.button4.TabIndex = 56;
			this.button4.Text = "Certificate Download";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler( this.btnCertificateDownload_Click );
			// 
			// label56
			// 
			this.label56.Location = new System.Drawing.Point( 86, 46 );
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size( 73, 18 );
			this.label56.TabIndex = 0;
			this.label56.Text = "IP Address";
			this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtILIPAddress
			// 
			this.txtILIPAddress.Enabled = false;
			this.txtILIPAddress.Location = new System.Drawing.Point( 165, 46 );
			this.txtILIPAddress.Name = "txtILIPAddress";
			this.txtILIPAddress.Size = new System.Drawing.Size( 147, 20 );
			this.txtILIPAddress.TabIndex = 1;
			this.txtILIPAddress.Text = "0.0.0.0";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add( this.radioILFTPDisabled );
			this.groupBox6.Controls.Add( this.radioILFTPEnabled );
			this.groupBox6.Location = new System.Drawing.Point( 165, 401 );
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size( 200, 32 );
			this.groupBox6.TabIndex = 35;
			this.groupBox6.TabStop = false;
			// 
			// radioILFTPDisabled
			// 
			this.radioILFTPDisabled.AutoSize = true;
			this.radioILFTPDisabled.Location = new System.Drawing.Point( 86, 8 );
			this.radioILFTPDisabled.Name = "radioILFTPDisabled";
			this.radioILFTPDisabled.Size = new System.Drawing.Size( 60, 17 );
			this.radioILFTPDisabled.TabIndex = 23;
			this.radioILFTPDisabled.Text = "Disable";
			this.radioILFTPDisabled.UseVisualStyleBackColor = true;
			// 
			// radioILFTPEnabled
			// 
			this.radioILFTPEnabled.AutoSize = true;
			this.radioILFTPEnabled.Checked = true;
			this.radioILFTPEnabled.Location = new System.Drawing.Point( 13, 8 );
			this.radioILFTPEnabled.Name = "radioILFTPEnabled";
			this.radioILFTPEnabled.Size = new System.Drawing.Size( 58, 17 );
			this.radioILFTPEnabled.TabIndex = 22;
			this.radioILFTPEnabled.TabStop = true;
			this.radioILFTPEnabled.Text = "Enable";
			this.radioILFTPEnabled.UseVisualStyleBackColor = true;
			// 
			// label58
			// 
			this.label58.Location = new System.Drawing.Point( 74, 72 );
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size( 85, 18 );
			this.label58.TabIndex = 4;
			this.label58.Text = "Subnet Mask";
			this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add( this.radioILLPDDisabled );
			this.groupBox5.Controls.Add( this.radioILLPDEnabled );
			this.groupBox5.Location = new System.Drawing.Point( 164, 364 );
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size( 200, 35 );
			this.groupBox5.TabIndex = 34;
			this.groupBox5.TabStop = false;
			// 
			// radioILLPDDisabled
			// 
			this.radioILLPDDisabled.AutoSize = true;
			this.radioILLPDDisabled.Location = new System.Drawing.Point( 86, 14 );
			this.radioILLPDDisabled.Name = "radioILLPDDisabled";
			this.radioILLPDDisabled.Size = new System.Drawing.Size( 60, 17 );
			this.radioILLPDDisabled.TabIndex = 19;
			this.radioILLPDDisabled.Text = "Disable";
			this.radioILLPDDisabled.UseVisualStyleBackColor = true;
			// 
			// radioILLPDEnabled
			// 
			this.radioILLPDEnabled.AutoSize = true;
			this.radioILLPDEnabled.Checked = true;
			this.radioILLPDEnabled.Location = new System.Drawing.Point( 14, 14 );
			this.radioILLPDEnabled.Name = "radioILLPDEnabled";
			this.radioILLPDEnabled.Size = new System.Drawing.Size( 58, 17 );
			this.radioILLPDEnabled.TabIndex = 18;
			this.radioILLPDEnabled.TabStop = true;
			this.radioILLPDEnabled.Text = "Enable";
			this.radioILLPDEnabled.UseVisualStyleBackColor = true;
			// 
			// txtILSubNet
			// 
			this.txtILSubNet.Enabled = false;
			this.txtILSubNet.Location = new System.Drawing.Point( 165, 72 );
			this.txtILSubNet.Name = "txtILSubNet";
			this.txtILSubNet.Size = new System.Drawing.Size( 147, 20 );
			this.txtILSubNet.TabIndex = 5;
			this.txtILSubNet.Text = "0.0.0.0";
			// 
			// groupBoxILStatusBCC
			// 
			this.groupBoxILStatusBCC.Controls.Add( this.radioILBCCDisabled );
			this.groupBoxILStatusBCC.Controls.Add( this.radioILBCCEnabled );
			this.groupBoxILStatusBCC.Location = new System.Drawing.Point( 164, 329 );
			this.groupBoxILStatusBCC.Name = "groupBoxILStatusBCC";
			this.groupBoxILStatusBCC.Size = new System.Drawing.Size( 200, 36 );
			this.groupBoxILStatusBCC.TabIndex = 33;
			this.groupBoxILStatusBCC.TabStop = false;
			// 
			// radioILBCCDisabled
			// 
			this.radioILBCCDisabled.AutoSize = true;
			this.radioILBCCDisabled.Location = new System.Drawing.Point( 86, 13 );
			this.radioILBCCDisabled.Name = "radioILBCCDisabled";
			this.radioILBCCDisabled.Size = new System.Drawing.Size( 60, 17 );
			this.radioILBCCDisabled.TabIndex = 14;
			this.radioILBCCDisabled.Text = "Disable";
			this.radioILBCCDisabled.UseVisualStyleBackColor = true;
			// 
			// radioILBCCEnabled
			// 
			this.radioILBCCEnabled.AutoSize = true;
			this.radioILBCCEnabled.Checked = true;
			this.radioILBCCEnabled.Location = new System.Drawing.Point( 14, 12 );
			this.radioILBCCEnabled.Name = "radioILBCCEnabled";
			this.radioILBCCEnabled.Size = new System.Drawing.Size( 58, 17 );
			this.radioILBCCEnabled.TabIndex = 13;
			this.radioILBCCEnabled.TabStop = true;
			this.radioILBCCEnabled.Text = "Enable";
			this.radioILBCCEnabled.UseVisualStyleBackColor = true;
			// 
			// label59
			// 
			this.label59.Location = new System.Drawing.Point( 58, 98 );
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size( 101, 16 );
			this.label59.TabIndex = 6;
			this.label59.Text = "Default Gateway";
			this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add( this.radioILDHCPEnabled );
			this.groupBox3.Controls.Add( this.radioILDHCPDisabled );
			this.groupBox3.Location = new System.Drawing.Point( 104, -42 );
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size( 201, 35 );
			this.groupBox3.TabIndex = 32;
			this.groupBox3.TabStop = false;
			// 
			// radioILDHCPEnabled
			// 
			this.radioILDHCPEnabled.AutoSize = true;
			this.radioILDHCPEnabled.Checked = true;
			this.radioILDHCPEnabled.Location = new System.Drawing.Point( 20, 10 );
			this.radioILDHCPEnabled.Name = "radioILDHCPEnabled";
			this.radioILDHCPEnabled.Size = new System.Drawing.Size( 58, 17 );
			this.radioILDHCPEnabled.TabIndex = 28;
			this.radioILDHCPEnabled.TabStop = true;
			this.radioILDHCPEnabled.Text = "Enable";
			this.radioILDHCPEnabled.UseVisualStyleBackColor = true;
			// 
			// radioILDHCPDisabled
			// 
			this.radioILDHCPDisabled.AutoSize = true;
			this.radioILDHCPDisabled.Location = new System.Drawing.Point( 88, 10 );
			this.radioILDHCPDisabled.Name = "radioILDHCPDisabled";
			this.radioILDHCPDisabled.Size = new System.Drawing.Size( 60, 17 );
			this.radioILDHCPDisabled.TabIndex = 29;
			this.radioILDHCPDisabled.Text = "Disable";
			this.radioILDHCPDisabled.UseVisualStyleBackColor = true;
			// 
			// txtILGateway
			// 
			this.txtILGateway.Enabled = false;
			this.txtILGateway.Location = new System.Drawing.Point( 165, 98 );
			this.txtILGateway.Name = "txtILGateway";
			this.txtILGateway.Size = new System.Drawing.Size( 147, 20 );
			this.txtILGateway.TabIndex = 7;
			this.txtILGateway.Text = "0.0.0.0";
			// 
			// label65
			// 
			this.label65.Location = new System.Drawing.Point( 67, 306 );
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size( 88, 16 );
			this.label65.TabIndex = 25;
			this.label65.Text = "Protocol";
			this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboILProtocol
			// 
			this.comboILProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboILProtocol.FormattingEnabled = true;
			this.comboILProtocol.Items.AddRange( new object[] {
            "Protocol for driver (STATUS4)/cyclic response",
            "Protocol for driver (STATUS4)/ENQ response",
            "STATUS3/ENQ response"} );
			this.comboILProtocol.Location = new System.Drawing.Point( 165, 308 );
			this.comboILProtocol.Name = "comboILProtocol";
			this.comboILProtocol.Size = new System.Drawing.Size( 251, 21 );
			this.comboILProtocol.TabIndex = 24;
			this.comboILProtocol.SelectedIndexChanged += new System.EventHandler( this.comboILProtocol_SelectedIndexChanged );
			// 
			// label61
			// 
			this.label61.Location = new System.Drawing.Point( 62, 335 );
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size( 93, 20 );
			this.label61.TabIndex = 12;
			this.label61.Text = "STATUS5 BCC";
			this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label64
			// 
			this.label64.Location = new System.Drawing.Point( 67, 412 );
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size( 88, 10 );
			this.label64.TabIndex = 21;
			this.label64.Text = "FTP";
			this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label63
			// 
			this.label63.Location = new System.Drawing.Point( 67, 376 );
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size( 88, 17 );
			this.label63.TabIndex = 17;
			this.label63.Text = "LPD";
			this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabPage12
			// 
			this.tabPage12.Controls.Add( this.label165 );
			this.tabPage12.Controls.Add( this.label164 );
			this.tabPage12.Controls.Add( this.label163 );
			this.tabPage12.Controls.Add( this.btnILPortsSet );
			this.tabPage12.Controls.Add( this.txtILPort3 );
			this.tabPage12.Controls.Add( this.label140 );
			this.tabPage12.Controls.Add( this.txtILPort2 );
			this.tabPage12.Controls.Add( this.label139 );
			this.tabPage12.Controls.Add( this.txtILPort1 );
			this.tabPage12.Controls.Add( this.label138 );
			this.tabPage12.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage12.Name = "tabPage12";
			this.tabPage12.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPage12.Size = new System.Drawing.Size( 555, 344 );
			this.tabPage12.TabIndex = 6;
			this.tabPage12.Text = "Ports";
			this.tabPage12.UseVisualStyleBackColor = true;
			// 
			// label165
			// 
			this.label165.AutoSize = true;
			this.label165.Font = new System.Drawing.Font( "Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.label165.Location = new System.Drawing.Point( 212, 68 );
			this.label165.Name = "label165";
			this.label165.Size = new System.Drawing.Size( 49, 13 );
			this.label165.TabIndex = 84;
			this.label165.Text = "1~65535";
			// 
			// label164
			// 
			this.label164.AutoSize = true;
			this.label164.Font = new System.Drawing.Font( "Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.label164.Location = new System.Drawing.Point( 212, 42 );
			this.label164.Name = "label164";
			this.label164.Size = new System.Drawing.Size( 49, 13 );
			this.label164.TabIndex = 83;
			this.label164.Text = "1~65535";
			// 
			// label163
			// 
			this.label163.AutoSize = true;
			this.label163.Font = new System.Drawing.Font( "Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.label163.Location = new System.Drawing.Point( 212, 16 );
			this.label163.Name = "label163";
			this.label163.Size = new System.Drawing.Size( 49, 13 );
			this.label163.TabIndex = 82;
			this.label163.Text = "1~65535";
			// 
			// btnILPortsSet
			// 
			this.btnILPortsSet.Location = new System.Drawing.Point( 473, 6 );
			this.btnILPortsSet.Name = "btnILPortsSet";
			this.btnILPortsSet.Size = new System.Drawing.Size( 75, 23 );
			this.btnILPortsSet.TabIndex = 49;
			this.btnILPortsSet.Text = "Set";
			this.btnILPortsSet.UseVisualStyleBackColor = true;
			this.btnILPortsSet.Click += new System.EventHandler( this.btnILPortsSet_Click );
			// 
			// txtILPort3
			// 
			this.txtILPort3.Location = new System.Drawing.Point( 59, 64 );
			this.txtILPort3.MaxLength = 5;
			this.txtILPort3.Name = "txtILPort3";
			this.txtILPort3.Size = new System.Drawing.Size( 147, 20 );
			this.txtILPort3.TabIndex = 48;
			// 
			// label140
			// 
			this.label140.AutoSize = true;
			this.label140.Location = new System.Drawing.Point( 15, 68 );
			this.label140.Name = "label140";
			this.label140.Size = new System.Drawing.Size( 35, 13 );
			this.label140.TabIndex = 47;
			this.label140.Text = "Port 3";
			// 
			// txtILPort2
			// 
			this.txtILPort2.Location = new System.Drawing.Point( 59, 38 );
			this.txtILPort2.MaxLength = 5;
			this.txtILPort2.Name = "txtILPort2";
			this.txtILPort2.Size = new System.Drawing.Size( 147, 20 );
			this.txtILPort2.TabIndex = 46;
			// 
			// label139
			// 
			this.label139.AutoSize = true;
			this.label139.Location = new System.Drawing.Point( 15, 42 );
			this.label139.Name = "label139";
			this.label139.Size = new System.Drawing.Size( 35, 13 );
			this.label139.TabIndex = 45;
			this.label139.Text = "Port 2";
			// 
			// txtILPort1
			// 
			this.txtILPort1.Location = new System.Drawing.Point( 59, 13 );
			this.txtILPort1.MaxLength = 5;
			this.txtILPort1.Name = "txtILPort1";
			this.txtILPort1.Size = new System.Drawing.Size( 147, 20 );
			this.txtILPort1.TabIndex = 44;
			// 
			// label138
			// 
			this.label138.AutoSize = true;
			this.label138.Location = new System.Drawing.Point( 15, 16 );
			this.label138.Name = "label138";
			this.label138.Size = new System.Drawing.Size( 35, 13 );
			this.label138.TabIndex = 43;
			this.label138.Text = "Port 1";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add( this.btnILSNMPSet );
			this.tabPage5.Controls.Add( this.tabSNMPContents );
			this.tabPage5.Controls.Add( this.groupBox9 );
			this.tabPage5.Controls.Add( this.label112 );
			this.tabPage5.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPage5.Size = new System.Drawing.Size( 555, 344 );
			this.tabPage5.TabIndex = 1;
			this.tabPage5.Text = "SNMP";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// btnILSNMPSet
			// 
			this.btnILSNMPSet.Location = new System.Drawing.Point( 473, 6 );
			this.btnILSNMPSet.Name = "btnILSNMPSet";
			this.btnILSNMPSet.Size = new System.Drawing.Size( 75, 23 );
			this.btnILSNMPSet.TabIndex = 54;
			this.btnILSNMPSet.Text = "Set";
			this.btnILSNMPSet.UseVisualStyleBackColor = true;
			this.btnILSNMPSet.Click += new System.EventHandler( this.btnILSNMPSet_Click );
			// 
			// tabSNMPContents
			// 
			this.tabSNMPContents.Controls.Add( this.tabPage4 );
			this.tabSNMPContents.Controls.Add( this.tabPage10 );
			this.tabSNMPContents.Controls.Add( this.tabPage11 );
			this.tabSNMPContents.Location = new System.Drawing.Point( 9, 44 );
			this.tabSNMPContents.Name = "tabSNMPContents";
			this.tabSNMPContents.SelectedIndex = 0;
			this.tabSNMPContents.Size = new System.Drawing.Size( 540, 294 );
			this.tabSNMPContents.TabIndex = 53;
			// 
			// tabPage4
			// 
			this.tabPage4.AutoScroll = true;
			this.tabPage4.Controls.Add( this.label144 );
			this.tabPage4.Controls.Add( this.label10 );
			this.tabPage4.Controls.Add( this.label101 );
			this.tabPage4.Controls.Add( this.txtSNMP_R_PRIVPASS );
			this.tabPage4.Controls.Add( this.label100 );
			this.tabPage4.Controls.Add( this.cboSNMP_R_PRIVPROTCOL );
			this.tabPage4.Controls.Add( this.label102 );
			this.tabPage4.Controls.Add( this.label115 );
			this.tabPage4.Controls.Add( this.label103 );
			this.tabPage4.Controls.Add( this.txtSNMP_R_AUTHPASS );
			this.tabPage4.Controls.Add( this.txtSNMP_R_COMMUNITY );
			this.tabPage4.Controls.Add( this.label114 );
			this.tabPage4.Controls.Add( this.txtSNMP_R_USER_NAME );
			this.tabPage4.Controls.Add( this.cboSNMP_R_AUTHPROTCOL );
			this.tabPage4.Controls.Add( this.cboSNMP_R_SECURITY );
			this.tabPage4.Controls.Add( this.label113 );
			this.tabPage4.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPage4.Size = new System.Drawing.Size( 532, 268 );
			this.tabPage4.TabIndex = 0;
			this.tabPage4.Text = "Read-Only";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// label144
			// 
			this.label144.AutoSize = true;
			this.label144.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.label144.Location = new System.Drawing.Point( 290, 33 );
			this.label144.Name = "label144";
			this.label144.Size = new System.Drawing.Size( 117, 13 );
			this.label144.TabIndex = 54;
			this.label144.Text = "(empty string to disable)";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.label10.Location = new System.Drawing.Point( 290, 7 );
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size( 117, 13 );
			this.label10.TabIndex = 53;
			this.label10.Text = "(empty string to disable)";
			// 
			// label101
			// 
			this.label101.AutoSize = true;
			this.label101.Location = new System.Drawing.Point( 3, 9 );
			this.label101.Name = "label101";
			this.label101.Size = new System.Drawing.Size( 89, 13 );
			this.label101.TabIndex = 1;
			this.label101.Text = "Community Name";
			this.label101.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtSNMP_R_PRIVPASS
			// 
			this.txtSNMP_R_PRIVPASS.Location = new System.Drawing.Point( 137, 168 );
			this.txtSNMP_R_PRIVPASS.MaxLength = 32;
			this.txtSNMP_R_PRIVPASS.Name = "txtSNMP_R_PRIVPASS";
			this.txtSNMP_R_PRIVPASS.PasswordChar = '*';
			this.txtSNMP_R_PRIVPASS.Size = new System.Drawing.Size( 147, 20 );
			this.txtSNMP_R_PRIVPASS.TabIndex = 52;
			// 
			// label100
			// 
			this.label100.AutoSize = true;
			this.label100.Location = new System.Drawing.Point( 3, 171 );
			this.label100.Name = "label100";
			this.label100.Size = new System.Drawing.Size( 106, 13 );
			this.label100.TabIndex = 0;
			this.label100.Text = "Encryption Password";
			this.label100.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cboSNMP_R_PRIVPROTCOL
			// 
			this.cboSNMP_R_PRIVPROTCOL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSNMP_R_PRIVPROTCOL.FormattingEnabled = true;
			this.cboSNMP_R_PRIVPROTCOL.Location = new System.Drawing.Point( 137, 140 );
			this.cboSNMP_R_PRIVPROTCOL.Name = "cboSNMP_R_PRIVPROTCOL";
			this.cboSNMP_R_PRIVPROTCOL.Size = new System.Drawing.Size( 149, 21 );
			this.cboSNMP_R_PRIVPROTCOL.TabIndex = 51;
			// 
			// label102
			// 
			this.label102.AutoSize = true;
			this.label102.Location = new System.Drawing.Point( 2, 37 );
			this.label102.Name = "label102";
			this.label102.Size = new System.Drawing.Size( 55, 13 );
			this.label102.TabIndex = 2;
			this.label102.Text = "Username";
			this.label102.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label115
			// 
			this.label115.AutoSize = true;
			this.label115.Location = new System.Drawing.Point( 4, 143 );
			this.label115.Name = "label115";
			this.label115.Size = new System.Drawing.Size( 99, 13 );
			this.label115.TabIndex = 50;
			this.label115.Text = "Encryption Protocol";
			this.label115.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label103
			// 
			this.label103.AutoSize = true;
			this.label103.Location = new System.Drawing.Point( 3, 62 );
			this.label103.Name = "label103";
			this.label103.Size = new System.Drawing.Size( 45, 13 );
			this.label103.TabIndex = 3;
			this.label103.Text = "Security";
			this.label103.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtSNMP_R_AUTHPASS
			// 
			this.txtSNMP_R_AUTHPASS.Location = new System.Drawing.Point( 137, 114 );
			this.txtSNMP_R_AUTHPASS.MaxLength = 32;
			this.txtSNMP_R_AUTHPASS.Name = "txtSNMP_R_AUTHPASS";
			this.txtSNMP_R_AUTHPASS.PasswordChar = '*';
			this.txtSNMP_R_AUTHPASS.Size = new System.Drawing.Size( 147, 20 );
			this.txtSNMP_R_AUTHPASS.TabIndex = 49;
			// 
			// txtSNMP_R_COMMUNITY
			// 
			this.txtSNMP_R_COMMUNITY.Location = new System.Drawing.Point( 137, 4 );
			this.txtSNMP_R_COMMUNITY.MaxLength = 32;
			this.txtSNMP_R_COMMUNITY.Name = "txtSNMP_R_COMMUNITY";
			this.txtSNMP_R_COMMUNITY.Size = new System.Drawing.Size( 147, 20 );
			this.txtSNMP_R_COMMUNITY.TabIndex = 43;
			// 
			// label114
			// 
			this.label114.AutoSize = true;
			this.label114.Location = new System.Drawing.Point( 3, 118 );
			this.label114.Name = "label114";
			this.label114.Size = new System.Drawing.Size( 124, 13 );
			this.label114.TabIndex = 48;
			this.label114.Text = "Authentication Password";
			this.label114.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtSNMP_R_USER_NAME
			// 
			this.txtSNMP_R_USER_NAME.Location = new System.Drawing.Point( 137, 30 );
			this.txtSNMP_R_USER_NAME.MaxLength = 32;
			this.txtSNMP_R_USER_NAME.Name = "txtSNMP_R_USER_NAME";
			this.txtSNMP_R_USER_NAME.Size = new System.Drawing.Size( 147, 20 );
			this.txtSNMP_R_USER_NAME.TabIndex = 44;
			// 
			// cboSNMP_R_AUTHPROTCOL
			// 
			this.cboSNMP_R_AUTHPROTCOL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSNMP_R_AUTHPROTCOL.FormattingEnabled = true;
			this.cboSNMP_R_AUTHPROTCOL.Location = new System.Drawing.Point( 137, 84 );
			this.cboSNMP_R_AUTHPROTCOL.Name = "cboSNMP_R_AUTHPROTCOL";
			this.cboSNMP_R_AUTHPROTCOL.Size = new System.Drawing.Size( 149, 21 );
			this.cboSNMP_R_AUTHPROTCOL.TabIndex = 47;
			// 
			// cboSNMP_R_SECURITY
			// 
			this.cboSNMP_R_SECURITY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSNMP_R_SECURITY.FormattingEnabled = true;
			this.cboSNMP_R_SECURITY.Location = new System.Drawing.Point( 137, 56 );
			this.cboSNMP_R_SECURITY.Name = "cboSNMP_R_SECURITY";
			this.cboSNMP_R_SECURITY.Size = new System.Drawing.Size( 149, 21 );
			this.cboSNMP_R_SECURITY.TabIndex = 45;
			// 
			// label113
			// 
			this.label113.AutoSize = true;
			this.label113.Location = new System.Drawing.Point( 3, 88 );
			this.label113.Name = "label113";
			this.label113.Size = new System.Drawing.Size( 117, 13 );
			this.label113.TabIndex = 46;
			this.label113.Text = "Authentication Protocol";
			this.label113.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tabPage10
			// 
			this.tabPage10.Controls.Add( this.label145 );
			this.tabPage10.Controls.Add( this.label146 );
			this.tabPage10.Controls.Add( this.label116 );
			this.tabPage10.Controls.Add( this.txtRW_PRIVPASS );
			this.tabPage10.Controls.Add( this.label117 );
			this.tabPage10.Controls.Add( this.cboRW_PRIVPROTCOL );
			this.tabPage10.Controls.Add( this.label118 );
			this.tabPage10.Controls.Add( this.label119 );
			this.tabPage10.Controls.Add( this.label120 );
			this.tabPage10.Controls.Add( this.txtRW_AUTHPASS );
			this.tabPage10.Controls.Add( this.txtRW_COMMUNITY_NAME );
			this.tabPage10.Controls.Add( this.label121 );
			this.tabPage10.Controls.Add( this.txtRW_USER_NAME );
			this.tabPage10.Controls.Add( this.cboRW_AUTHPROTCOL );
			this.tabPage10.Controls.Add( this.cboRW_SECURITY );
			this.tabPage10.Controls.Add( this.label122 );
			this.tabPage10.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPage10.Size = new System.Drawing.Size( 532, 268 );
			this.tabPage10.TabIndex = 1;
			this.tabPage10.Text = "Read/Write";
			this.tabPage10.UseVisualStyleBackColor = true;
			// 
			// label145
			// 
			this.label145.AutoSize = true;
			this.label145.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.label145.Location = new System.Drawing.Point( 290, 33 );
			this.label145.Name = "label145";
			this.label145.Size = new System.Drawing.Size( 117, 13 );
			this.label145.TabIndex = 68;
			this.label145.Text = "(empty string to disable)";
			// 
			// label146
			// 
			this.label146.AutoSize = true;
			this.label146.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.label146.Location = new System.Drawing.Point( 290, 7 );
			this.label146.Name = "label146";
			this.label146.Size = new System.Drawing.Size( 117, 13 );
			this.label146.TabIndex = 67;
			this.label146.Text = "(empty string to disable)";
			// 
			// label116
			// 
			this.label116.AutoSize = true;
			this.label116.Location = new System.Drawing.Point( 3, 9 );
			this.label116.Name = "label116";
			this.label116.Size = new System.Drawing.Size( 89, 13 );
			this.label116.TabIndex = 54;
			this.label116.Text = "Community Name";
			this.label116.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtRW_PRIVPASS
			// 
			this.txtRW_PRIVPASS.Location = new System.Drawing.Point( 137, 168 );
			this.txtRW_PRIVPASS.MaxLength = 32;
			this.txtRW_PRIVPASS.Name = "txtRW_PRIVPASS";
			this.txtRW_PRIVPASS.PasswordChar = '*';
			this.txtRW_PRIVPASS.Size = new System.Drawing.Size( 147, 20 );
			this.txtRW_PRIVPASS.TabIndex = 66;
			// 
			// label117
			// 
			this.label117.AutoSize = true;
			this.label117.Location = new System.Drawing.Point( 3, 171 );
			this.label117.Name = "label117";
			this.label117.Size = new System.Drawing.Size( 106, 13 );
			this.label117.TabIndex = 53;
			this.label117.Text = "Encryption Password";
			// 
			// cboRW_PRIVPROTCOL
			// 
			this.cboRW_PRIVPROTCOL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRW_PRIVPROTCOL.FormattingEnabled = true;
			this.cboRW_PRIVPROTCOL.Location = new System.Drawing.Point( 137, 140 );
			this.cboRW_PRIVPROTCOL.Name = "cboRW_PRIVPROTCOL";
			this.cboRW_PRIVPROTCOL.Size = new System.Drawing.Size( 149, 21 );
			this.cboRW_PRIVPROTCOL.TabIndex = 65;
			// 
			// label118
			// 
			this.label118.AutoSize = true;
			this.label118.Location = new System.Drawing.Point( 2, 37 );
			this.label118.Name = "label118";
			this.label118.Size = new System.Drawing.Size( 55, 13 );
			this.label118.TabIndex = 55;
			this.label118.Text = "Username";
			this.label118.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label119
			// 
			this.label119.AutoSize = true;
			this.label119.Location = new System.Drawing.Point( 4, 143 );
			this.label119.Name = "label119";
			this.label119.Size = new System.Drawing.Size( 99, 13 );
			this.label119.TabIndex = 64;
			this.label119.Text = "Encryption Protocol";
			// 
			// label120
			// 
			this.label120.AutoSize = true;
			this.label120.Location = new System.Drawing.Point( 3, 62 );
			this.label120.Name = "label120";
			this.label120.Size = new System.Drawing.Size( 45, 13 );
			this.label120.TabIndex = 56;
			this.label120.Text = "Security";
			this.label120.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtRW_AUTHPASS
			// 
			this.txtRW_AUTHPASS.Location = new System.Drawing.Point( 137, 114 );
			this.txtRW_AUTHPASS.MaxLength = 32;
			this.txtRW_AUTHPASS.Name = "txtRW_AUTHPASS";
			this.txtRW_AUTHPASS.PasswordChar = '*';
			this.txtRW_AUTHPASS.Size = new System.Drawing.Size( 147, 20 );
			this.txtRW_AUTHPASS.TabIndex = 63;
			// 
			// txtRW_COMMUNITY_NAME
			// 
			this.txtRW_COMMUNITY_NAME.Location = new System.Drawing.Point( 137, 4 );
			this.txtRW_COMMUNITY_NAME.MaxLength = 32;
			this.txtRW_COMMUNITY_NAME.Name = "txtRW_COMMUNITY_NAME";
			this.txtRW_COMMUNITY_NAME.Size = new System.Drawing.Size( 147, 20 );
			this.txtRW_COMMUNITY_NAME.TabIndex = 57;
			// 
			// label121
			// 
			this.label121.AutoSize = true;
			this.label121.Location = new System.Drawing.Point( 3, 118 );
			this.label121.Name = "label121";
			this.label121.Size = new System.Drawing.Size( 124, 13 );
			this.label121.TabIndex = 62;
			this.label121.Text = "Authentication Password";
			// 
			// txtRW_USER_NAME
			// 
			this.txtRW_USER_NAME.Location = new System.Drawing.Point( 137, 30 );
			this.txtRW_USER_NAME.MaxLength = 32;
			this.txtRW_USER_NAME.Name = "txtRW_USER_NAME";
			this.txtRW_USER_NAME.Size = new System.Drawing.Size( 147, 20 );
			this.txtRW_USER_NAME.TabIndex = 58;
			// 
			// cboRW_AUTHPROTCOL
			// 
			this.cboRW_AUTHPROTCOL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRW_AUTHPROTCOL.FormattingEnabled = true;
			this.cboRW_AUTHPROTCOL.Location = new System.Drawing.Point( 137, 84 );
			this.cboRW_AUTHPROTCOL.Name = "cboRW_AUTHPROTCOL";
			this.cboRW_AUTHPROTCOL.Size = new System.Drawing.Size( 149, 21 );
			this.cboRW_AUTHPROTCOL.TabIndex = 61;
			// 
			// cboRW_SECURITY
			// 
			this.cboRW_SECURITY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRW_SECURITY.FormattingEnabled = true;
			this.cboRW_SECURITY.Location = new System.Drawing.Point( 137, 56 );
			this.cboRW_SECURITY.Name = "cboRW_SECURITY";
			this.cboRW_SECURITY.Size = new System.Drawing.Size( 149, 21 );
			this.cboRW_SECURITY.TabIndex = 59;
			// 
			// label122
			// 
			this.label122.AutoSize = true;
			this.label122.Location = new System.Drawing.Point( 3, 88 );
			this.label122.Name = "label122";
			this.label122.Size = new System.Drawing.Size( 117, 13 );
			this.label122.TabIndex = 60;
			this.label122.Text = "Authentication Protocol";
			this.label122.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tabPage11
			// 
			this.tabPage11.AutoScroll = true;
			this.tabPage11.Controls.Add( this.label147 );
			this.tabPage11.Controls.Add( this.label148 );
			this.tabPage11.Controls.Add( this.label137 );
			this.tabPage11.Controls.Add( this.txtTRAP_COMMUNITY );
			this.tabPage11.Controls.Add( this.txtTRAP_PRIVPASS );
			this.tabPage11.Controls.Add( this.label132 );
			this.tabPage11.Controls.Add( this.cboTRAP_PRIVPROTCOL );
			this.tabPage11.Controls.Add( this.label133 );
			this.tabPage11.Controls.Add( this.label134 );
			this.tabPage11.Controls.Add( this.txtTRAP_AUTHPASS );
			this.tabPage11.Controls.Add( this.label135 );
			this.tabPage11.Controls.Add( this.cboTRAP_AUTHPROTCOL );
			this.tabPage11.Controls.Add( this.cboTRAP_SECURITY );
			this.tabPage11.Controls.Add( this.label136 );
			this.tabPage11.Controls.Add( this.label131 );
			this.tabPage11.Controls.Add( this.txtTRAP_ENGINEID );
			this.tabPage11.Controls.Add( this.label130 );
			this.tabPage11.Controls.Add( this.txtTRAP_USER );
			this.tabPage11.Controls.Add( this.txtTRAP_DESTINATION3 );
			this.tabPage11.Controls.Add( this.label129 );
			this.tabPage11.Controls.Add( this.txtTRAP_DESTINATION2 );
			this.tabPage11.Controls.Add( this.label127 );
			this.tabPage11.Controls.Add( this.txtTRAP_DESTINATION1 );
			this.tabPage11.Controls.Add( this.label128 );
			this.tabPage11.Controls.Add( this.label126 );
			this.tabPage11.Controls.Add( this.cboTRAP_IPVERSION );
			this.tabPage11.Controls.Add( this.label125 );
			this.tabPage11.Controls.Add( this.cboTRAP_DESTINATIONS );
			this.tabPage11.Controls.Add( this.label124 );
			this.tabPage11.Controls.Add( this.cboTRAP_VERSION );
			this.tabPage11.Controls.Add( this.groupBox10 );
			this.tabPage11.Controls.Add( this.label123 );
			this.tabPage11.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage11.Name = "tabPage11";
			this.tabPage11.Size = new System.Drawing.Size( 532, 268 );
			this.tabPage11.TabIndex = 2;
			this.tabPage11.Text = "Trap";
			this.tabPage11.UseVisualStyleBackColor = true;
			// 
			// label147
			// 
			this.label147.AutoSize = true;
			this.label147.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.label147.Location = new System.Drawing.Point( 303, 227 );
			this.label147.Name = "label147";
			this.label147.Size = new System.Drawing.Size( 117, 13 );
			this.label147.TabIndex = 91;
			this.label147.Text = "(empty string to disable)";
			// 
			// label148
			// 
			this.label148.AutoSize = true;
			this.label148.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.label148.Location = new System.Drawing.Point( 303, 201 );
			this.label148.Name = "label148";
			this.label148.Size = new System.Drawing.Size( 117, 13 );
			this.label148.TabIndex = 90;
			this.label148.Text = "(empty string to disable)";
			// 
			// label137
			// 
			this.label137.AutoSize = true;
			this.label137.Location = new System.Drawing.Point( 5, 201 );
			this.label137.Name = "label137";
			this.label137.Size = new System.Drawing.Size( 58, 13 );
			this.label137.TabIndex = 88;
			this.label137.Text = "Community";
			this.label137.Click += new System.EventHandler( this.label137_Click );
			// 
			// txtTRAP_COMMUNITY
			// 
			this.txtTRAP_COMMUNITY.Location = new System.Drawing.Point( 149, 197 );
			this.txtTRAP_COMMUNITY.Name = "txtTRAP_COMMUNITY";
			this.txtTRAP_COMMUNITY.Size = new System.Drawing.Size( 147, 20 );
			this.txtTRAP_COMMUNITY.TabIndex = 89;
			// 
			// txtTRAP_PRIVPASS
			// 
			this.txtTRAP_PRIVPASS.Location = new System.Drawing.Point( 150, 385 );
			this.txtTRAP_PRIVPASS.Name = "txtTRAP_PRIVPASS";
			this.txtTRAP_PRIVPASS.PasswordChar = '*';
			this.txtTRAP_PRIVPASS.Size = new System.Drawing.Size( 147, 20 );
			this.txtTRAP_PRIVPASS.TabIndex = 87;
			// 
			// label132
			// 
			this.label132.AutoSize = true;
			this.label132.Location = new System.Drawing.Point( 2, 388 );
			this.label132.Name = "label132";
			this.label132.Size = new System.Drawing.Size( 106, 13 );
			this.label132.TabIndex = 78;
			this.label132.Text = "Encryption Password";
			// 
			// cboTRAP_PRIVPROTCOL
			// 
			this.cboTRAP_PRIVPROTCOL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTRAP_PRIVPROTCOL.FormattingEnabled = true;
			this.cboTRAP_PRIVPROTCOL.Location = new System.Drawing.Point( 150, 357 );
			this.cboTRAP_PRIVPROTCOL.Name = "cboTRAP_PRIVPROTCOL";
			this.cboTRAP_PRIVPROTCOL.Size = new System.Drawing.Size( 149, 21 );
			this.cboTRAP_PRIVPROTCOL.TabIndex = 86;
			// 
			// label133
			// 
			this.label133.AutoSize = true;
			this.label133.Location = new System.Drawing.Point( 3, 360 );
			this.label133.Name = "label133";
			this.label133.Size = new System.Drawing.Size( 99, 13 );
			this.label133.TabIndex = 85;
			this.label133.Text = "Encryption Protocol";
			// 
			// label134
			// 
			this.label134.AutoSize = true;
			this.label134.Location = new System.Drawing.Point( 4, 273 );
			this.label134.Name = "label134";
			this.label134.Size = new System.Drawing.Size( 45, 13 );
			this.label134.TabIndex = 79;
			this.label134.Text = "Security";
			this.label134.Click += new System.EventHandler( this.label134_Click );
			// 
			// txtTRAP_AUTHPASS
			// 
			this.txtTRAP_AUTHPASS.Location = new System.Drawing.Point( 150, 331 );
			this.txtTRAP_AUTHPASS.Name = "txtTRAP_AUTHPASS";
			this.txtTRAP_AUTHPASS.PasswordChar = '*';
			this.txtTRAP_AUTHPASS.Size = new System.Drawing.Size( 147, 20 );
			this.txtTRAP_AUTHPASS.TabIndex = 84;
			// 
			// label135
			// 
			this.label135.AutoSize = true;
			this.label135.Location = new System.Drawing.Point( 3, 331 );
			this.label135.Name = "label135";
			this.label135.Size = new System.Drawing.Size( 124, 13 );
			this.label135.TabIndex = 83;
			this.label135.Text = "Authentication Password";
			// 
			// cboTRAP_AUTHPROTCOL
			// 
			this.cboTRAP_AUTHPROTCOL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTRAP_AUTHPROTCOL.FormattingEnabled = true;
			this.cboTRAP_AUTHPROTCOL.Location = new System.Drawing.Point( 150, 301 );
			this.cboTRAP_AUTHPROTCOL.Name = "cboTRAP_AUTHPROTCOL";
			this.cboTRAP_AUTHPROTCOL.Size = new System.Drawing.Size( 149, 21 );
			this.cboTRAP_AUTHPROTCOL.TabIndex = 82;
			// 
			// cboTRAP_SECURITY
			// 
			this.cboTRAP_SECURITY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTRAP_SECURITY.FormattingEnabled = true;
			this.cboTRAP_SECURITY.Location = new System.Drawing.Point( 150, 273 );
			this.cboTRAP_SECURITY.Name = "cboTRAP_SECURITY";
			this.cboTRAP_SECURITY.Size = new System.Drawing.Size( 149, 21 );
			this.cboTRAP_SECURITY.TabIndex = 80;
			// 
			// label136
			// 
			this.label136.AutoSize = true;
			this.label136.Location = new System.Drawing.Point( 4, 299 );
			this.label136.Name = "label136";
			this.label136.Size = new System.Drawing.Size( 117, 13 );
			this.label136.TabIndex = 81;
			this.label136.Text = "Authentication Protocol";
			// 
			// label131
			// 
			this.label131.AutoSize = true;
			this.label131.Location = new System.Drawing.Point( 4, 249 );
			this.label131.Name = "label131";
			this.label131.Size = new System.Drawing.Size( 54, 13 );
			this.label131.TabIndex = 76;
			this.label131.Text = "Engine ID";
			// 
			// txtTRAP_ENGINEID
			// 
			this.txtTRAP_ENGINEID.Location = new System.Drawing.Point( 149, 248 );
			this.txtTRAP_ENGINEID.Name = "txtTRAP_ENGINEID";
			this.txtTRAP_ENGINEID.Size = new System.Drawing.Size( 147, 20 );
			this.txtTRAP_ENGINEID.TabIndex = 77;
			// 
			// label130
			// 
			this.label130.AutoSize = true;
			this.label130.Location = new System.Drawing.Point( 4, 225 );
			this.label130.Name = "label130";
			this.label130.Size = new System.Drawing.Size( 55, 13 );
			this.label130.TabIndex = 74;
			this.label130.Text = "Username";
			// 
			// txtTRAP_USER
			// 
			this.txtTRAP_USER.Location = new System.Drawing.Point( 149, 222 );
			this.txtTRAP_USER.Name = "txtTRAP_USER";
			this.txtTRAP_USER.Size = new System.Drawing.Size( 147, 20 );
			this.txtTRAP_USER.TabIndex = 75;
			// 
			// txtTRAP_DESTINATION3
			// 
			this.txtTRAP_DESTINATION3.Location = new System.Drawing.Point( 148, 172 );
			this.txtTRAP_DESTINATION3.Name = "txtTRAP_DESTINATION3";
			this.txtTRAP_DESTINATION3.Size = new System.Drawing.Size( 147, 20 );
			this.txtTRAP_DESTINATION3.TabIndex = 73;
			this.txtTRAP_DESTINATION3.Text = "0.0.0.0";
			// 
			// label129
			// 
			this.label129.AutoSize = true;
			this.label129.Location = new System.Drawing.Point( 4, 175 );
			this.label129.Name = "label129";
			this.label129.Size = new System.Drawing.Size( 69, 13 );
			this.label129.TabIndex = 72;
			this.label129.Text = "Destination 3";
			// 
			// txtTRAP_DESTINATION2
			// 
			this.txtTRAP_DESTINATION2.Location = new System.Drawing.Point( 148, 147 );
			this.txtTRAP_DESTINATION2.Name = "txtTRAP_DESTINATION2";
			this.txtTRAP_DESTINATION2.Size = new System.Drawing.Size( 147, 20 );
			this.txtTRAP_DESTINATION2.TabIndex = 71;
			this.txtTRAP_DESTINATION2.Text = "0.0.0.0";
			// 
			// label127
			// 
			this.label127.AutoSize = true;
			this.label127.Location = new System.Drawing.Point( 5, 149 );
			this.label127.Name = "label127";
			this.label127.Size = new System.Drawing.Size( 69, 13 );
			this.label127.TabIndex = 70;
			this.label127.Text = "Destination 2";
			// 
			// txtTRAP_DESTINATION1
			// 
			this.txtTRAP_DESTINATION1.Location = new System.Drawing.Point( 148, 122 );
			this.txtTRAP_DESTINATION1.Name = "txtTRAP_DESTINATION1";
			this.txtTRAP_DESTINATION1.Size = new System.Drawing.Size( 147, 20 );
			this.txtTRAP_DESTINATION1.TabIndex = 69;
			this.txtTRAP_DESTINATION1.Text = "0.0.0.0";
			// 
			// label128
			// 
			this.label128.AutoSize = true;
			this.label128.Location = new System.Drawing.Point( 5, 126 );
			this.label128.Name = "label128";
			this.label128.Size = new System.Drawing.Size( 69, 13 );
			this.label128.TabIndex = 68;
			this.label128.Text = "Destination 1";
			this.label128.Click += new System.EventHandler( this.label128_Click );
			// 
			// label126
			// 
			this.label126.AutoSize = true;
			this.label126.Location = new System.Drawing.Point( 5, 99 );
			this.label126.Name = "label126";
			this.label126.Size = new System.Drawing.Size( 55, 13 );
			this.label126.TabIndex = 64;
			this.label126.Text = "IP Version";
			// 
			// cboTRAP_IPVERSION
			// 
			this.cboTRAP_IPVERSION.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTRAP_IPVERSION.FormattingEnabled = true;
			this.cboTRAP_IPVERSION.Location = new System.Drawing.Point( 147, 95 );
			this.cboTRAP_IPVERSION.Name = "cboTRAP_IPVERSION";
			this.cboTRAP_IPVERSION.Size = new System.Drawing.Size( 149, 21 );
			this.cboTRAP_IPVERSION.TabIndex = 65;
			// 
			// label125
			// 
			this.label125.AutoSize = true;
			this.label125.Location = new System.Drawing.Point( 3, 71 );
			this.label125.Name = "label125";
			this.label125.Size = new System.Drawing.Size( 65, 13 );
			this.label125.TabIndex = 62;
			this.label125.Text = "Destinations";
			this.label125.Click += new System.EventHandler( this.label125_Click );
			// 
			// cboTRAP_DESTINATIONS
			// 
			this.cboTRAP_DESTINATIONS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTRAP_DESTINATIONS.FormattingEnabled = true;
			this.cboTRAP_DESTINATIONS.Location = new System.Drawing.Point( 148, 68 );
			this.cboTRAP_DESTINATIONS.Name = "cboTRAP_DESTINATIONS";
			this.cboTRAP_DESTINATIONS.Size = new System.Drawing.Size( 149, 21 );
			this.cboTRAP_DESTINATIONS.TabIndex = 63;
			// 
			// label124
			// 
			this.label124.AutoSize = true;
			this.label124.Location = new System.Drawing.Point( 4, 42 );
			this.label124.Name = "label124";
			this.label124.Size = new System.Drawing.Size( 42, 13 );
			this.label124.TabIndex = 60;
			this.label124.Text = "Version";
			// 
			// cboTRAP_VERSION
			// 
			this.cboTRAP_VERSION.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTRAP_VERSION.FormattingEnabled = true;
			this.cboTRAP_VERSION.Location = new System.Drawing.Point( 148, 40 );
			this.cboTRAP_VERSION.Name = "cboTRAP_VERSION";
			this.cboTRAP_VERSION.Size = new System.Drawing.Size( 149, 21 );
			this.cboTRAP_VERSION.TabIndex = 61;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add( this.rdoTRAP_ENABLED );
			this.groupBox10.Controls.Add( this.rdoTRAP_DISABLED );
			this.groupBox10.Location = new System.Drawing.Point( 144, 1 );
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size( 233, 35 );
			this.groupBox10.TabIndex = 44;
			this.groupBox10.TabStop = false;
			// 
			// rdoTRAP_ENABLED
			// 
			this.rdoTRAP_ENABLED.AutoSize = true;
			this.rdoTRAP_ENABLED.Checked = true;
			this.rdoTRAP_ENABLED.Location = new System.Drawing.Point( 12, 12 );
			this.rdoTRAP_ENABLED.Name = "rdoTRAP_ENABLED";
			this.rdoTRAP_ENABLED.Size = new System.Drawing.Size( 58, 17 );
			this.rdoTRAP_ENABLED.TabIndex = 28;
			this.rdoTRAP_ENABLED.TabStop = true;
			this.rdoTRAP_ENABLED.Text = "Enable";
			this.rdoTRAP_ENABLED.UseVisualStyleBackColor = true;
			this.rdoTRAP_ENABLED.CheckedChanged += new System.EventHandler( this.rdoTRAP_ENABLED_CheckedChanged );
			// 
			// rdoTRAP_DISABLED
			// 
			this.rdoTRAP_DISABLED.AutoSize = true;
			this.rdoTRAP_DISABLED.Location = new System.Drawing.Point( 80, 12 );
			this.rdoTRAP_DISABLED.Name = "rdoTRAP_DISABLED";
			this.rdoTRAP_DISABLED.Size = new System.Drawing.Size( 60, 17 );
			this.rdoTRAP_DISABLED.TabIndex = 29;
			this.rdoTRAP_DISABLED.Text = "Disable";
			this.rdoTRAP_DISABLED.UseVisualStyleBackColor = true;
			this.rdoTRAP_DISABLED.CheckedChanged += new System.EventHandler( this.rdoTRAP_DISABLED_CheckedChanged );
			// 
			// label123
			// 
			this.label123.AutoSize = true;
			this.label123.Location = new System.Drawing.Point( 3, 17 );
			this.label123.Name = "label123";
			this.label123.Size = new System.Drawing.Size( 70, 13 );
			this.label123.TabIndex = 43;
			this.label123.Text = "Trap Settings";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add( this.rdoSNMP_ENABLED );
			this.groupBox9.Controls.Add( this.rdoSNMP_DISABLED );
			this.groupBox9.Location = new System.Drawing.Point( 99, 4 );
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size( 233, 35 );
			this.groupBox9.TabIndex = 42;
			this.groupBox9.TabStop = false;
			// 
			// rdoSNMP_ENABLED
			// 
			this.rdoSNMP_ENABLED.AutoSize = true;
			this.rdoSNMP_ENABLED.Checked = true;
			this.rdoSNMP_ENABLED.Location = new System.Drawing.Point( 12, 12 );
			this.rdoSNMP_ENABLED.Name = "rdoSNMP_ENABLED";
			this.rdoSNMP_ENABLED.Size = new System.Drawing.Size( 58, 17 );
			this.rdoSNMP_ENABLED.TabIndex = 28;
			this.rdoSNMP_ENABLED.TabStop = true;
			this.rdoSNMP_ENABLED.Text = "Enable";
			this.rdoSNMP_ENABLED.UseVisualStyleBackColor = true;
			this.rdoSNMP_ENABLED.CheckedChanged += new System.EventHandler( this.rdoSNMP_ENABLED_CheckedChanged );
			// 
			// rdoSNMP_DISABLED
			// 
			this.rdoSNMP_DISABLED.AutoSize = true;
			this.rdoSNMP_DISABLED.Location = new System.Drawing.Point( 80, 12 );
			this.rdoSNMP_DISABLED.Name = "rdoSNMP_DISABLED";
			this.rdoSNMP_DISABLED.Size = new System.Drawing.Size( 60, 17 );
			this.rdoSNMP_DISABLED.TabIndex = 29;
			this.rdoSNMP_DISABLED.Text = "Disable";
			this.rdoSNMP_DISABLED.UseVisualStyleBackColor = true;
			this.rdoSNMP_DISABLED.CheckedChanged += new System.EventHandler( this.rdoSNMP_DISABLED_CheckedChanged );
			// 
			// label112
			// 
			this.label112.AutoSize = true;
			this.label112.Location = new System.Drawing.Point( 16, 18 );
			this.label112.Name = "label112";
			this.label112.Size = new System.Drawing.Size( 79, 13 );
			this.label112.TabIndex = 4;
			this.label112.Text = "SNMP Settings";
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add( this.grpBxSNTPError );
			this.tabPage6.Controls.Add( this.btnILNTPSet );
			this.tabPage6.Controls.Add( this.label111 );
			this.tabPage6.Controls.Add( this.groupBox4 );
			this.tabPage6.Controls.Add( this.label110 );
			this.tabPage6.Controls.Add( this.txtILNTP_IPv4_ADD );
			this.tabPage6.Controls.Add( this.label99 );
			this.tabPage6.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPage6.Size = new System.Drawing.Size( 555, 344 );
			this.tabPage6.TabIndex = 2;
			this.tabPage6.Text = "NTP/SNTP";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// grpBxSNTPError
			// 
			this.grpBxSNTPError.Controls.Add( this.rdoSNTP_ERROR_ENABLED );
			this.grpBxSNTPError.Controls.Add( this.rdoSNTP_ERROR_DISABLED );
			this.grpBxSNTPError.Location = new System.Drawing.Point( 143, 39 );
			this.grpBxSNTPError.Name = "grpBxSNTPError";
			this.grpBxSNTPError.Size = new System.Drawing.Size( 233, 35 );
			this.grpBxSNTPError.TabIndex = 44;
			this.grpBxSNTPError.TabStop = false;
			// 
			// rdoSNTP_ERROR_ENABLED
			// 
			this.rdoSNTP_ERROR_ENABLED.AutoSize = true;
			this.rdoSNTP_ERROR_ENABLED.Checked = true;
			this.rdoSNTP_ERROR_ENABLED.Location = new System.Drawing.Point( 12, 12 );
			this.rdoSNTP_ERROR_ENABLED.Name = "rdoSNTP_ERROR_ENABLED";
			this.rdoSNTP_ERROR_ENABLED.Size = new System.Drawing.Size( 58, 17 );
			this.rdoSNTP_ERROR_ENABLED.TabIndex = 28;
			this.rdoSNTP_ERROR_ENABLED.TabStop = true;
			this.rdoSNTP_ERROR_ENABLED.Text = "Enable";
			this.rdoSNTP_ERROR_ENABLED.UseVisualStyleBackColor = true;
			// 
			// rdoSNTP_ERROR_DISABLED
			// 
			this.rdoSNTP_ERROR_DISABLED.AutoSize = true;
			this.rdoSNTP_ERROR_DISABLED.Location = new System.Drawing.Point( 80, 12 );
			this.rdoSNTP_ERROR_DISABLED.Name = "rdoSNTP_ERROR_DISABLED";
			this.rdoSNTP_ERROR_DISABLED.Size = new System.Drawing.Size( 60, 17 );
			this.rdoSNTP_ERROR_DISABLED.TabIndex = 29;
			this.rdoSNTP_ERROR_DISABLED.Text = "Disable";
			this.rdoSNTP_ERROR_DISABLED.UseVisualStyleBackColor = true;
			// 
			// btnILNTPSet
			// 
			this.btnILNTPSet.Location = new System.Drawing.Point( 473, 6 );
			this.btnILNTPSet.Name = "btnILNTPSet";
			this.btnILNTPSet.Size = new System.Drawing.Size( 75, 23 );
			this.btnILNTPSet.TabIndex = 43;
			this.btnILNTPSet.Text = "Set";
			this.btnILNTPSet.UseVisualStyleBackColor = true;
			this.btnILNTPSet.Click += new System.EventHandler( this.btnILNTPSet_Click );
			// 
			// label111
			// 
			this.label111.Location = new System.Drawing.Point( 20, 13 );
			this.label111.Name = "label111";
			this.label111.Size = new System.Drawing.Size( 118, 24 );
			this.label111.TabIndex = 40;
			this.label111.Text = "SNTP Function";
			this.label111.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add( this.rdoSNTP_ENABLED );
			this.groupBox4.Controls.Add( this.rdoSNTP_DISABLED );
			this.groupBox4.Location = new System.Drawing.Point( 145, 4 );
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size( 233, 35 );
			this.groupBox4.TabIndex = 41;
			this.groupBox4.TabStop = false;
			// 
			// rdoSNTP_ENABLED
			// 
			this.rdoSNTP_ENABLED.AutoSize = true;
			this.rdoSNTP_ENABLED.Checked = true;
			this.rdoSNTP_ENABLED.Location = new System.Drawing.Point( 12, 12 );
			this.rdoSNTP_ENABLED.Name = "rdoSNTP_ENABLED";
			this.rdoSNTP_ENABLED.Size = new System.Drawing.Size( 58, 17 );
			this.rdoSNTP_ENABLED.TabIndex = 28;
			this.rdoSNTP_ENABLED.TabStop = true;
			this.rdoSNTP_ENABLED.Text = "Enable";
			this.rdoSNTP_ENABLED.UseVisualStyleBackColor = true;
			this.rdoSNTP_ENABLED.CheckedChanged += new System.EventHandler( this.rdoSNTP_ENABLED_CheckedChanged );
			// 
			// rdoSNTP_DISABLED
			// 
			this.rdoSNTP_DISABLED.AutoSize = true;
			this.rdoSNTP_DISABLED.Location = new System.Drawing.Point( 80, 12 );
			this.rdoSNTP_DISABLED.Name = "rdoSNTP_DISABLED";
			this.rdoSNTP_DISABLED.Size = new System.Drawing.Size( 60, 17 );
			this.rdoSNTP_DISABLED.TabIndex = 29;
			this.rdoSNTP_DISABLED.Text = "Disable";
			this.rdoSNTP_DISABLED.UseVisualStyleBackColor = true;
			this.rdoSNTP_DISABLED.CheckedChanged += new System.EventHandler( this.rdoSNTP_DISABLED_CheckedChanged );
			// 
			// label110
			// 
			this.label110.AutoSize = true;
			this.label110.Location = new System.Drawing.Point( 21, 52 );
			this.label110.Name = "label110";
			this.label110.Size = new System.Drawing.Size( 117, 13 );
			this.label110.TabIndex = 39;
			this.label110.Text = "SNTP Error Notification";
			// 
			// txtILNTP_IPv4_ADD
			// 
			this.txtILNTP_IPv4_ADD.Enabled = false;
			this.txtILNTP_IPv4_ADD.Location = new System.Drawing.Point( 145, 79 );
			this.txtILNTP_IPv4_ADD.Name = "txtILNTP_IPv4_ADD";
			this.txtILNTP_IPv4_ADD.Size = new System.Drawing.Size( 147, 20 );
			this.txtILNTP_IPv4_ADD.TabIndex = 38;
			this.txtILNTP_IPv4_ADD.Text = "0.0.0.0";
			// 
			// label99
			// 
			this.label99.AutoSize = true;
			this.label99.Location = new System.Drawing.Point( 9, 82 );
			this.label99.Name = "label99";
			this.label99.Size = new System.Drawing.Size( 129, 13 );
			this.label99.TabIndex = 0;
			this.label99.Text = "NTP IPv4 Server Address";
			// 
			// panelIL1_6
			// 
			this.panelIL1_6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelIL1_6.Controls.Add( this.cbLanMode );
			this.panelIL1_6.Controls.Add( this.btnSetLanMode );
			this.panelIL1_6.Controls.Add( this.label11 );
			this.panelIL1_6.Location = new System.Drawing.Point( 10, 249 );
			this.panelIL1_6.Name = "panelIL1_6";
			this.panelIL1_6.Size = new System.Drawing.Size( 464, 38 );
			this.panelIL1_6.TabIndex = 42;
			// 
			// cbLanMode
			// 
			this.cbLanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLanMode.FormattingEnabled = true;
			this.cbLanMode.Items.AddRange( new object[] {
            "Protocol for driver (STATUS4)/cyclic response",
            "Protocol for driver (STATUS4)/ENQ response",
            "STATUS3/ENQ response"} );
			this.cbLanMode.Location = new System.Drawing.Point( 103, 8 );
			this.cbLanMode.Name = "cbLanMode";
			this.cbLanMode.Size = new System.Drawing.Size( 272, 21 );
			this.cbLanMode.TabIndex = 13;
			// 
			// btnSetLanMode
			// 
			this.btnSetLanMode.Location = new System.Drawing.Point( 381, 6 );
			this.btnSetLanMode.Name = "btnSetLanMode";
			this.btnSetLanMode.Size = new System.Drawing.Size( 75, 23 );
			this.btnSetLanMode.TabIndex = 14;
			this.btnSetLanMode.Text = "Set";
			this.btnSetLanMode.UseVisualStyleBackColor = true;
			this.btnSetLanMode.Click += new System.EventHandler( this.btnSetLanMode_Click );
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point( 40, 14 );
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size( 58, 13 );
			this.label11.TabIndex = 0;
			this.label11.Text = "LAN Mode";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelIL1_5
			// 
			this.panelIL1_5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelIL1_5.Controls.Add( this.radioRARPDisable );
			this.panelIL1_5.Controls.Add( this.radioRARPEnable );
			this.panelIL1_5.Controls.Add( this.btnSetRARP );
			this.panelIL1_5.Controls.Add( this.lblRARP );
			this.panelIL1_5.Location = new System.Drawing.Point( 10, 209 );
			this.panelIL1_5.Name = "panelIL1_5";
			this.panelIL1_5.Size = new System.Drawing.Size( 465, 38 );
			this.panelIL1_5.TabIndex = 41;
			// 
			// radioRARPDisable
			// 
			this.radioRARPDisable.AutoSize = true;
			this.radioRARPDisable.Location = new System.Drawing.Point( 195, 10 );
			this.radioRARPDisable.Name = "radioRARPDisable";
			this.radioRARPDisable.Size = new System.Drawing.Size( 60, 17 );
			this.radioRARPDisable.TabIndex = 11;
			this.radioRARPDisable.Text = "Disable";
			this.radioRARPDisable.UseVisualStyleBackColor = true;
			this.radioRARPDisable.CheckedChanged += new System.EventHandler( this.radioRARPDisable_CheckedChanged );
			// 
			// radioRARPEnable
			// 
			this.radioRARPEnable.AutoSize = true;
			this.radioRARPEnable.Checked = true;
			this.radioRARPEnable.Location = new System.Drawing.Point( 112, 10 );
			this.radioRARPEnable.Name = "radioRARPEnable";
			this.radioRARPEnable.Size = new System.Drawing.Size( 58, 17 );
			this.radioRARPEnable.TabIndex = 10;
			this.radioRARPEnable.TabStop = true;
			this.radioRARPEnable.Text = "Enable";
			this.radioRARPEnable.UseVisualStyleBackColor = true;
			this.radioRARPEnable.CheckedChanged += new System.EventHandler( this.radioRARPEnable_CheckedChanged );
			// 
			// btnSetRARP
			// 
			this.btnSetRARP.Location = new System.Drawing.Point( 382, 8 );
			this.btnSetRARP.Name = "btnSetRARP";
			this.btnSetRARP.Size = new System.Drawing.Size( 75, 23 );
			this.btnSetRARP.TabIndex = 12;
			this.btnSetRARP.Text = "Set";
			this.btnSetRARP.UseVisualStyleBackColor = true;
			this.btnSetRARP.Click += new System.EventHandler( this.btnSetRARP_Click );
			// 
			// lblRARP
			// 
			this.lblRARP.Location = new System.Drawing.Point( 27, 12 );
			this.lblRARP.Name = "lblRARP";
			this.lblRARP.Size = new System.Drawing.Size( 73, 13 );
			this.lblRARP.TabIndex = 0;
			this.lblRARP.Text = "RARP Setting";
			this.lblRARP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelIL1_4
			// 
			this.panelIL1_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelIL1_4.Controls.Add( this.radioDHCP );
			this.panelIL1_4.Controls.Add( this.radioManual );
			this.panelIL1_4.Controls.Add( this.btnSetIPMode );
			this.panelIL1_4.Controls.Add( this.label49 );
			this.panelIL1_4.Location = new System.Drawing.Point( 10, 169 );
			this.panelIL1_4.Name = "panelIL1_4";
			this.panelIL1_4.Size = new System.Drawing.Size( 465, 38 );
			this.panelIL1_4.TabIndex = 40;
			// 
			// radioDHCP
			// 
			this.radioDHCP.AutoSize = true;
			this.radioDHCP.Checked = true;
			this.radioDHCP.Location = new System.Drawing.Point( 113, 11 );
			this.radioDHCP.Name = "radioDHCP";
			this.radioDHCP.Size = new System.Drawing.Size( 55, 17 );
			this.radioDHCP.TabIndex = 7;
			this.radioDHCP.TabStop = true;
			this.radioDHCP.Text = "DHCP";
			this.radioDHCP.UseVisualStyleBackColor = true;
			this.radioDHCP.CheckedChanged += new System.EventHandler( this.radioDHCP_CheckedChanged );
			// 
			// radioManual
			// 
			this.radioManual.AutoSize = true;
			this.radioManual.Location = new System.Drawing.Point( 196, 10 );
			this.radioManual.Name = "radioManual";
			this.radioManual.Size = new System.Drawing.Size( 94, 17 );
			this.radioManual.TabIndex = 8;
			this.radioManual.Text = "Manual setting";
			this.radioManual.UseVisualStyleBackColor = true;
			this.radioManual.CheckedChanged += new System.EventHandler( this.radioManual_CheckedChanged );
			// 
			// btnSetIPMode
			// 
			this.btnSetIPMode.Location = new System.Drawing.Point( 382, 8 );
			this.btnSetIPMode.Name = "btnSetIPMode";
			this.btnSetIPMode.Size = new System.Drawing.Size( 75, 23 );
			this.btnSetIPMode.TabIndex = 9;
			this.btnSetIPMode.Text = "Set";
			this.btnSetIPMode.UseVisualStyleBackColor = true;
			this.btnSetIPMode.Click += new System.EventHandler( this.btnSetIPMode_Click );
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point( 12, 12 );
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size( 94, 13 );
			this.label49.TabIndex = 0;
			this.label49.Text = "IP Address Setting";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelIL1_3
			// 
			this.panelIL1_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelIL1_3.Controls.Add( this.txtGateway );
			this.panelIL1_3.Controls.Add( this.btnSetGateway );
			this.panelIL1_3.Controls.Add( this.label33 );
			this.panelIL1_3.Location = new System.Drawing.Point( 10, 129 );
			this.panelIL1_3.Name = "panelIL1_3";
			this.panelIL1_3.Size = new System.Drawing.Size( 465, 38 );
			this.panelIL1_3.TabIndex = 39;
			// 
			// txtGateway
			// 
			this.txtGateway.Enabled = false;
			this.txtGateway.Location = new System.Drawing.Point( 104, 8 );
			this.txtGateway.Name = "txtGateway";
			this.txtGateway.Size = new System.Drawing.Size( 100, 20 );
			this.txtGateway.TabIndex = 5;
			this.txtGateway.Text = "0.0.0.0";
			// 
			// btnSetGateway
			// 
			this.btnSetGateway.Enabled = false;
			this.btnSetGateway.Location = new System.Drawing.Point( 382, 8 );
			this.btnSetGateway.Name = "btnSetGateway";
			this.btnSetGateway.Size = new System.Drawing.Size( 75, 23 );
			this.btnSetGateway.TabIndex = 6;
			this.btnSetGateway.Text = "Set";
			this.btnSetGateway.UseVisualStyleBackColor = true;
			this.btnSetGateway.Click += new System.EventHandler( this.btnSetGateway_Click );
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point( 13, 13 );
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size( 86, 13 );
			this.label33.TabIndex = 0;
		}

	}
}
