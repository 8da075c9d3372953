/*
 * Holds the state of a Windows Forms dialog for setting up a device's interfaces: a printer object
 * and a configuration object, which both start null, a load flag that starts false, a component
 * container, and several hundred control fields. The controls fall into groups named for RS-232,
 * Bluetooth, LAN, IEEE, USB, WLAN, WLAN security, an EXT signal tab and an S-type WLAN tab. Most
 * groups pair input controls with a Set button. No control is created where it is declared, so
 * every control field stays null until something assigns it.
 */
using System.ComponentModel;
using System.Windows.Forms;

using log4net;


namespace obviBex.dialog
{
    /// <summary>
    /// Interface configration
    /// </summary>
    public partial class CTInterfaceConf : Form
    {
        /// <summary>
        /// Starts null. It is typed ObviBexer, and any member access on it before assignment throws
        /// a NullReferenceException.
        /// </summary>
        private ObviBexer printer = null;
        /// <summary>
        /// Starts null like the printer field. It has its own ConfigurationGetter type, so the two
        /// references are set independently of each other.
        /// </summary>
        private ConfigurationGetter config = null;
        /// <summary>
        /// Uses the usual Windows Forms container pattern. Components added to an IContainer are
        /// disposed together when the container is disposed, so anything held only here goes away
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Explicitly false at construction. The name suggests it separates the initial load from
        /// later user changes, but its value only changes wherever it is assigned, so check each
        /// assignment before relying on it.
        /// </summary>
        private bool isFormAfterLoaded = false;
        /// <summary>
        /// Top-level tab control. The tab pages declared after it, through tabWLANSType, are each a
        /// separate page of settings for one interface.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// Set button for the serial settings group. The baud rate, parity, flow control, data bit
        /// and stop bit combo boxes declared around it supply the values to send.
        /// </summary>
        private System.Windows.Forms.Button btnSetRS232;
        /// <summary>
        /// The serial parameters are ComboBox fields, so their choices come from the item lists,
        /// and reading them means SelectedIndex, SelectedItem or Text depending on how the items
        /// were filled.
        /// </summary>
        private System.Windows.Forms.ComboBox cbFlowCtrl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbParity;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbBaudRate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbStopbit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbDatabit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Device-name panel. lblIBDeviceNameChars sits beside txtBTDeviceName, and btnSetDevName
        /// applies the name. Note the text box says BT while the panel and label say IB.
        /// </summary>
        private System.Windows.Forms.Panel panelIBDeviceName;
        private System.Windows.Forms.Label lblIBDeviceNameChars;
        private System.Windows.Forms.Button btnSetDevName;
        private System.Windows.Forms.TextBox txtBTDeviceName;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Authentication panel. It holds cbAuthentication, four text boxes named ISI, ISW, PSI and
        /// PSW, and btnSetBlueAuth. Their range labels, lblISRange through lblISWRange, are
        /// declared further down.
        /// </summary>
        private System.Windows.Forms.Panel panelIBAuthentication;
        private System.Windows.Forms.TextBox txtPSW;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtPSI;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtISW;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtISI;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cbAuthentication;
        private System.Windows.Forms.Button btnSetBlueAuth;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// panel1 carries only the PIN text box and btnSetBluePin. Its generic name says nothing
        /// about that content.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSetBluePin;
        private System.Windows.Forms.TextBox txtPINcode;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// The IL1_n panels, numbered 1 to 6, each hold one LAN setting: IP address, subnet mask,
        /// gateway, IP mode, RARP and LAN mode. Each has its own Set button, so each one is applied
        /// on its own.
        /// </summary>
        private System.Windows.Forms.Panel panelIL1_3;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.Button btnSetGateway;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel panelIL1_2;
        private System.Windows.Forms.TextBox txtSubnetMask;
        private System.Windows.Forms.Button btnSetSubnet;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Panel panelIL1_1;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.Button btnSetIP;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// The mode panel pairs cbBlueMode with btnSetBlueMode. It is separate from cboBlueMode in
        /// panelEXBlueMode further down, which is a different ComboBox field.
        /// </summary>
        private System.Windows.Forms.Panel panelIBMode;
        private System.Windows.Forms.ComboBox cbBlueMode;
        private System.Windows.Forms.Button btnSetBlueMode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panelIL1_4;
        /// <summary>
        /// Choice between DHCP and manual addressing. Windows Forms clears the other radio button
        /// in the same parent when one is checked, so these two act as one two-way choice only
        /// because they share panelIL1_4.
        /// </summary>
        private System.Windows.Forms.RadioButton radioDHCP;
        private System.Windows.Forms.RadioButton radioManual;
        private System.Windows.Forms.Button btnSetIPMode;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Panel panelIL1_5;
        /// <summary>
        /// Enable and disable radio buttons for RARP, together with btnSetRARP in panelIL1_5. They
        /// follow the same one-parent rule as the DHCP pair.
        /// </summary>
        private System.Windows.Forms.RadioButton radioRARPDisable;
        private System.Windows.Forms.RadioButton radioRARPEnable;
        private System.Windows.Forms.Button btnSetRARP;
        private System.Windows.Forms.Label lblRARP;
        private System.Windows.Forms.Panel panelIL1_6;
        /// <summary>
        /// Holds the LAN mode selection. It is applied by btnSetLanMode and is independent of the
        /// IP settings in the other IL1 panels.
        /// </summary>
        private System.Windows.Forms.ComboBox cbLanMode;
        private System.Windows.Forms.Button btnSetLanMode;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Four range labels for the authentication text boxes, one per field: IS, PSW, PSI and
        /// ISW. They are declared apart from the text boxes they describe.
        /// </summary>
        private System.Windows.Forms.Label lblISRange;
        private System.Windows.Forms.Label lblPSWRange;
        private System.Windows.Forms.Label lblPSIRange;
        private System.Windows.Forms.Label lblISWRange;
        /// <summary>
        /// Tab page for the IEEE interface. panelIE1 holds the acknowledge length and buffer
        /// choices, and panelIE2 holds the protocol and BCC choices.
        /// </summary>
        private System.Windows.Forms.TabPage ctIEEEtab;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panelIE1;
        private System.Windows.Forms.Button btnIEEESetting;
        private System.Windows.Forms.Label label26;
        /// <summary>
        /// The acknowledge length is entered as free text. TextBox.Text is always a string, so any
        /// numeric use has to parse it and deal with empty or non-numeric input.
        /// </summary>
        private System.Windows.Forms.TextBox txtAckLength;
        private System.Windows.Forms.Label label27;
        /// <summary>
        /// Single-buffer versus multi-buffer choice for the IEEE interface. It is applied by
        /// btnIEEESetting, with lblDefaultSetting beside it.
        /// </summary>
        private System.Windows.Forms.RadioButton rbSingleBuffer;
        private System.Windows.Forms.RadioButton rbMultiBuffer;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblDefaultSetting;
        /// <summary>
        /// WLAN tab page. Its panels, panel10 through panel21, each hold one setting with its own
        /// btnWLAN_ Set button.
        /// </summary>
        private System.Windows.Forms.TabPage cgWlan;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel panel10;
        /// <summary>
        /// DHCP off radio button. Its partner rdWlanDHCP_on is declared further down, at the
        /// btnWLAN_DHCP button, so find both halves before changing this pair.
        /// </summary>
        private System.Windows.Forms.RadioButton rdWlanDHCP_off;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.RadioButton rdWlanDHCP_on;
        private System.Windows.Forms.Button btnWLAN_DHCP;
        private System.Windows.Forms.Panel panel13;
        /// <summary>
        /// LPD, FTP and socket timeouts are plain TextBox fields. Each value arrives as an
        /// unvalidated string and needs parsing before numeric use.
        /// </summary>
        private System.Windows.Forms.TextBox txtLPDTimeout;
        private System.Windows.Forms.Button btnWLAN_lpd;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.TextBox txtFtpTimeout;
        private System.Windows.Forms.Button btnWLAN_ftp;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Panel panel11;
        /// <summary>
        /// RARP on/off for the WLAN tab. These are separate fields from radioRARPEnable and
        /// radioRARPDisable on the LAN tab.
        /// </summary>
        private System.Windows.Forms.Button btnWLAN_RARP;
        private System.Windows.Forms.RadioButton rdRARP_on;
        private System.Windows.Forms.RadioButton rdRARP_off;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Button btnWLAN_mode;
        /// <summary>
        /// Ad hoc versus infrastructure network mode. It is applied through btnWLAN_mode in
        /// panel14.
        /// </summary>
        private System.Windows.Forms.RadioButton rdAdhoc;
        private System.Windows.Forms.RadioButton rdInfrastructure;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.TextBox txtSocketTimeout;
        private System.Windows.Forms.Button btnWLAN_socket;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Panel panel15;
        /// <summary>
        /// SSID entry. It is set through btnWLAN_SSID and is separate from txtSSIDx and
        /// txtStypeWZ_SSID, which belong to the other WLAN layouts declared further down.
        /// </summary>
        private System.Windows.Forms.TextBox txtSSID;
        private System.Windows.Forms.Button btnWLAN_SSID;
        private System.Windows.Forms.Label lbl_ssid;
        private System.Windows.Forms.Panel panel21;
        /// <summary>
        /// The WLAN gateway, subnet and IP each sit in their own panel (21, 20 and 18) with their
        /// own Set button. Unlike the grouped LAN general set further down, each value is applied
        /// on its own.
        /// </summary>
        private System.Windows.Forms.TextBox txtWLAN_gateway;
        private System.Windows.Forms.Button btnWLAN_gateway;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.TextBox txtWLAN_subnet;
        private System.Windows.Forms.Button btnWLAN_subnet;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.TextBox txtWLAN_IP;
        private System.Windows.Forms.Button btnWLAN_IP;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Panel panel17;
        /// <summary>
        /// Channel selection for the first WLAN layout. It is distinct from cbChannelx and
        /// cboStypeWZ_Channel.
        /// </summary>
        private System.Windows.Forms.ComboBox cbChannel;
        private System.Windows.Forms.Button btnWLAN_channel;
        private System.Windows.Forms.Label label43;
        /// <summary>
        /// WLAN security tab page. It covers authentication, security type, WEP keys and key index,
        /// WPA authentication and encryption, preshared key, EAP authentication, user name and
        /// passwords.
        /// </summary>
        private System.Windows.Forms.TabPage cgWlan_security;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Button btnWLAN_auth;
        /// <summary>
        /// Combo box for WLAN authentication, applied through btnWLAN_auth in panel24.
        /// </summary>
        private System.Windows.Forms.ComboBox cbWLAN_auth;
        private System.Windows.Forms.Label lbl_WLAN_Auth;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Button btnWLAN_SecType;
        private System.Windows.Forms.ComboBox cbSecurityType;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Panel panel25;
        /// <summary>
        /// The four WEP key slots each have a TextBox, a Button and a Label. They are declared in
        /// the order 4, 3, 2, then 1, so field order does not follow slot number.
        /// </summary>
        private System.Windows.Forms.Button btnWepKey1;
        private System.Windows.Forms.Label lbl_WepKey1;
        private System.Windows.Forms.TextBox txtWepKey4;
        private System.Windows.Forms.Button btnWepKey4;
        private System.Windows.Forms.Label lbl_WepKey4;
        private System.Windows.Forms.TextBox txtWepKey3;
        private System.Windows.Forms.Button btnWepKey3;
        private System.Windows.Forms.Label lbl_WepKey3;
        private System.Windows.Forms.TextBox txtWepKey2;
        private System.Windows.Forms.Button btnWepKey2;
        private System.Windows.Forms.Label lbl_WepKey2;
        private System.Windows.Forms.TextBox txtWepKey1;
        private System.Windows.Forms.Panel panel27;
        /// <summary>
        /// WPA authentication combo box with its own Set button, in panel27.
        /// </summary>
        private System.Windows.Forms.Button btnWPA_auth;
        private System.Windows.Forms.ComboBox cbWPA_authentication;
        private System.Windows.Forms.Label lbl_WPA_authentication;
        private System.Windows.Forms.Panel panel26;
        /// <summary>
        /// Selects which WEP key slot, 1 to 4, is active. It is applied apart from the key texts
        /// themselves.
        /// </summary>
        private System.Windows.Forms.Button btnWepKeyIndex;
        private System.Windows.Forms.ComboBox cbWepKeyIndex;
        private System.Windows.Forms.Label lbl_WepKeyIndex;
        private System.Windows.Forms.Panel panel29;
        /// <summary>
        /// Preshared key text box, applied through btnPresharedKey in panel29.
        /// </summary>
        private System.Windows.Forms.TextBox txtPresharedKey;
        private System.Windows.Forms.Button btnPresharedKey;
        private System.Windows.Forms.Label lbl_presharedKey;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Button btnEncryption;
        private System.Windows.Forms.ComboBox cbWLAN_Encryption;
        private System.Windows.Forms.Label lbl_encryption;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.Button btnUserName;
        private System.Windows.Forms.Label lbl_userName;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.Button btnEAP_Auth;
        private System.Windows.Forms.ComboBox cbEAP_Auth;
        private System.Windows.Forms.Label lbl_EAP_Auth;
        private System.Windows.Forms.Panel panel32;
        /// <summary>
        /// Password and confirmation text boxes for the first security layout. The second field's
        /// name is misspelt as txtPassowrd2, so search for that spelling when tracing it.
        /// </summary>
        private System.Windows.Forms.TextBox txtPassowrd2;
        private System.Windows.Forms.Label lbl_confirmPwd;
        private System.Windows.Forms.TextBox txtPassword1;
        private System.Windows.Forms.Button btnPassword;
        private System.Windows.Forms.Label lbl_password;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Panel panel33;
        /// <summary>
        /// Password key entry in panel33, with its own btnPwdKey.
        /// </summary>
        private System.Windows.Forms.TextBox txtPassword_key;
        private System.Windows.Forms.Button btnPwdKey;
        private System.Windows.Forms.Label lbl_Password_key;
        /// <summary>
        /// CRC panel. It holds enable and disable radio buttons and btnCRC, and is separate from
        /// the rdoIB_CRC and rdoBlueCRC pairs further down.
        /// </summary>
        private System.Windows.Forms.Panel panelIBCRC;
        private System.Windows.Forms.RadioButton radioCRCDisable;
        private System.Windows.Forms.RadioButton radioCRCEnable;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Button btnCRC;
        private System.Windows.Forms.Label label41;
        /// <summary>
        /// BCC enable/disable pair. Its IR prefix differs from the IE, USB and IL BCC pairs, which
        /// are separate fields.
        /// </summary>
        private System.Windows.Forms.RadioButton radioIRBCCDisabled;
        private System.Windows.Forms.RadioButton radioIRBCCEnabled;
        /// <summary>
        /// Second IEEE panel. It combines cbIEprotocol, the IE BCC enable/disable pair and
        /// btnSetIE, so protocol and BCC are applied together.
        /// </summary>
        private System.Windows.Forms.Panel panelIE2;
        private System.Windows.Forms.RadioButton radioIEBCCDisabled;
        private System.Windows.Forms.RadioButton radioIEBCCEnabled;
        private System.Windows.Forms.Button btnSetIE;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.ComboBox cbIEprotocol;
        /// <summary>
        /// USB tab page. Its one panel, panelIU, holds the protocol combo box, the BCC
        /// enable/disable pair and btnUSBSet.
        /// </summary>
        private System.Windows.Forms.TabPage tabUSB;
        private System.Windows.Forms.Panel panelIU;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.ComboBox comboUSBProtocol;
        private System.Windows.Forms.RadioButton radioUSBBCCDisabled;
        private System.Windows.Forms.RadioButton radioUSBBCCEnabled;
        private System.Windows.Forms.Button btnUSBSet;
        private System.Windows.Forms.Label label57;
        /// <summary>
        /// BCC enable/disable for the IL general settings. It is one of several on/off pairs
        /// applied together by btnILGeneralSet.
        /// </summary>
        private System.Windows.Forms.RadioButton radioILBCCDisabled;
        private System.Windows.Forms.RadioButton radioILBCCEnabled;
        private System.Windows.Forms.Label label61;
        /// <summary>
        /// Gateway, subnet and IP address for the IL general settings. Unlike the IL1_n panels
        /// above, all of them are applied by the single btnILGeneralSet.
        /// </summary>
        private System.Windows.Forms.TextBox txtILGateway;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txtILSubNet;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox txtILIPAddress;
        private System.Windows.Forms.Button btnILGeneralSet;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label65;
        /// <summary>
        /// Protocol choice for the IL general group.
        /// </summary>
        private System.Windows.Forms.ComboBox comboILProtocol;
        /// <summary>
        /// FTP enable/disable pair for the IL general group.
        /// </summary>
        private System.Windows.Forms.RadioButton radioILFTPDisabled;
        private System.Windows.Forms.RadioButton radioILFTPEnabled;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label68;
        /// <summary>
        /// A GroupBox is a container in Windows Forms, so radio buttons placed inside different
        /// group boxes keep separate selections even when they sit on the same tab page.
        /// </summary>
        private System.Windows.Forms.GroupBox grpBoxStatus5BCCII;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// DHCP enable/disable in groupBox3. It is distinct from radioILDHCPEnabled1 and
        /// radioILDHCPDisabled1, which are declared further down in groupBox1.
        /// </summary>
        private System.Windows.Forms.RadioButton radioILDHCPEnabled;
        private System.Windows.Forms.RadioButton radioILDHCPDisabled;
        private System.Windows.Forms.GroupBox groupBoxILStatusBCC;
        /// <summary>
        /// LPD enable/disable pair inside groupBoxILStatusBCC.
        /// </summary>
        private System.Windows.Forms.RadioButton radioILLPDDisabled;
        private System.Windows.Forms.RadioButton radioILLPDEnabled;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        /// <summary>
        /// Refresh button. Whether it reloads values from the device depends on its click handler.
        /// </summary>
        private System.Windows.Forms.Button btnRefresh;
        /// <summary>
        /// Panel for a second WLAN layout. Its fields mostly carry an x suffix to keep them apart
        /// from the same-named controls on the first WLAN tab.
        /// </summary>
        private System.Windows.Forms.Panel pnlWLANCL4NX;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Channel combo box and SSID text box for the second WLAN layout. They hold values
        /// separately from cbChannel and txtSSID.
        /// </summary>
        private System.Windows.Forms.ComboBox cbChannelx;
        private System.Windows.Forms.Label lbChannel;
        private System.Windows.Forms.TextBox txtSSIDx;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel9;
        /// <summary>
        /// Infrastructure versus ad hoc for the second WLAN layout, in panel9. This mirrors
        /// rdInfrastructure and rdAdhoc without sharing state with them.
        /// </summary>
        private System.Windows.Forms.RadioButton radioWLANInfra;
        private System.Windows.Forms.RadioButton radioWLANAdHoc;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// EAP authentication panel. It holds the cbEAP method choice and the user name, password
        /// and confirmation text boxes.
        /// </summary>
        private System.Windows.Forms.Panel panel_EAPAUTH;
        private System.Windows.Forms.ComboBox cbEAP;
        private System.Windows.Forms.Label label72;
        /// <summary>
        /// Password and confirmation for EAP. Nothing in a TextBox declaration makes the two
        /// entries agree, so any match check has to run wherever they are read.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfirmPwd;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox txtUserNamex;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Panel panel_WPAENC;
        /// <summary>
        /// AES versus TKIP encryption choice in panel_WPAENC.
        /// </summary>
        private System.Windows.Forms.RadioButton radioWPAAES;
        private System.Windows.Forms.RadioButton radioWPATKIP;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Panel panel7;
        /// <summary>
        /// WPA versus EAP choice in panel7. A third option, radioEAP2, is declared further down; it
        /// joins this exclusive group only if it shares the same parent.
        /// </summary>
        private System.Windows.Forms.RadioButton radioEAP;
        private System.Windows.Forms.RadioButton radioWPA;
        private System.Windows.Forms.Label label77;
        /// <summary>
        /// Advanced key text box with its WPA-PSK label.
        /// </summary>
        private System.Windows.Forms.TextBox txtAdvancedKey;
        private System.Windows.Forms.Label lbWPAPSK;
        /// <summary>
        /// Security function selection for the second WLAN layout.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSecurityFunction;
        /// <summary>
        /// Selects the WEP key index for the x-suffixed key text boxes.
        /// </summary>
        private System.Windows.Forms.ComboBox cbWEPIndex;
        private System.Windows.Forms.Panel panel_AuthMethod;
        /// <summary>
        /// Two-way authentication method choice in panel_AuthMethod. The names are numbered, not
        /// descriptive, so read their Text to tell them apart.
        /// </summary>
        private System.Windows.Forms.RadioButton rdAuthen2;
        private System.Windows.Forms.RadioButton rdAuthen1;
        private System.Windows.Forms.Label label78;
        /// <summary>
        /// Hex versus ASCII format for the WEP keys. lblWEPhex is declared nearby with the key text
        /// boxes.
        /// </summary>
        private System.Windows.Forms.RadioButton radioWEPKEY_HEX;
        private System.Windows.Forms.RadioButton radioWEPKEY_ASCII;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label81;
        /// <summary>
        /// Single Set button for the second WLAN security layout. It collects all of that layout's
        /// security choices at once, unlike the per-field buttons on cgWlan_security.
        /// </summary>
        private System.Windows.Forms.Button btnSecurity;
        private System.Windows.Forms.RadioButton radioEAP2;
        /// <summary>
        /// Hidden SSID option as a CheckBox. It is read through Checked, a boolean, rather than a
        /// radio pair.
        /// </summary>
        private System.Windows.Forms.CheckBox chkHiddenSSID;
        /// <summary>
        /// Private key text box for EAP, with label71.
        /// </summary>
        private System.Windows.Forms.TextBox txtEAPPrivateKey;
        private System.Windows.Forms.Label label71;
        /// <summary>
        /// Option to verify the server certificate. It is a CheckBox, so it reads as a plain
        /// boolean.
        /// </summary>
        private System.Windows.Forms.CheckBox chkVerifyServerCert;
        /// <summary>
        /// Panel grouping the EAP user name and password inputs, together with cbEAPInner.
        /// </summary>
        private System.Windows.Forms.Panel pnlEAPUNamePW;
        private System.Windows.Forms.ComboBox cbEAPInner;
        private System.Windows.Forms.Label label82;
        /// <summary>
        /// Nested tab control with WEP, WPA and EAP pages. Switching pages changes only what is
        /// visible; the values on pages that are not shown stay in their controls.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabWEP;
        private System.Windows.Forms.TabPage tabWPA;
        private System.Windows.Forms.TabPage tabEAP;
        /// <summary>
        /// Four WEP key text boxes for the second layout, declared 4 to 1, like the first layout's
        /// keys.
        /// </summary>
        private System.Windows.Forms.TextBox txtWEPKey4x;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox txtWEPKey3x;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox txtWEPKey2x;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox txtWEPKey1x;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label lblWEPhex;
        private System.Windows.Forms.Label label87;
        /// <summary>
        /// Anonymous identity text box for EAP, placed in pnlAnonID.
        /// </summary>
        private System.Windows.Forms.TextBox txtEapAnon;
        private System.Windows.Forms.Label label88;
        /// <summary>
        /// PAC panel. It holds the chkEAPPAC toggle and the txtPACPW password.
        /// </summary>
        private System.Windows.Forms.Panel pnlPAC;
        private System.Windows.Forms.CheckBox chkEAPPAC;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.TextBox txtPACPW;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Panel pnlPrivateKey;
        private System.Windows.Forms.Panel pnlAnonID;
        /// <summary>
        /// Certificate download button. It sits next to button4, whose name is generic.
        /// </summary>
        private System.Windows.Forms.Button btnCertificateDownload;
        private System.Windows.Forms.Button button4;
        /// <summary>
        /// Nested LAN tab control. Its pages separate the IPv4/IPv6, ports, SNMP and NTP settings,
        /// each with its own btnIL Set button.
        /// </summary>
        private System.Windows.Forms.TabControl tabLAN;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage9;
        /// <summary>
        /// NTP server IPv4 address, applied by btnILNTPSet.
        /// </summary>
        private System.Windows.Forms.TextBox txtILNTP_IPv4_ADD;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// SNTP enable/disable pair in groupBox4. It is separate from the SNTP error pair in
        /// grpBxSNTPError.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoSNTP_ENABLED;
        private System.Windows.Forms.RadioButton rdoSNTP_DISABLED;
        private System.Windows.Forms.Label label110;
        /// <summary>
        /// Community name text box for the SNMP read settings, on the first page of
        /// tabSNMPContents.
        /// </summary>
        private System.Windows.Forms.TextBox txtSNMP_R_COMMUNITY;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.RadioButton rdoSNMP_ENABLED;
        private System.Windows.Forms.RadioButton rdoSNMP_DISABLED;
        private System.Windows.Forms.Label label112;
        /// <summary>
        /// User name, security level, authentication and privacy protocol combo boxes, and their
        /// pass phrases, for the read settings.
        /// </summary>
        private System.Windows.Forms.TextBox txtSNMP_R_USER_NAME;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.ComboBox cboSNMP_R_SECURITY;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.ComboBox cboSNMP_R_AUTHPROTCOL;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.TextBox txtSNMP_R_AUTHPASS;
        private System.Windows.Forms.TextBox txtSNMP_R_PRIVPASS;
        private System.Windows.Forms.ComboBox cboSNMP_R_PRIVPROTCOL;
        private System.Windows.Forms.Label label115;
        /// <summary>
        /// SNMP content tabs. They separate the read, read-write and trap settings, which
        /// btnILSNMPSet applies.
        /// </summary>
        private System.Windows.Forms.TabControl tabSNMPContents;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.Label label116;
        /// <summary>
        /// The read-write settings use an RW prefix and mirror the read settings field for field:
        /// user name, community, security, authentication and privacy protocols, and pass phrases.
        /// </summary>
        private System.Windows.Forms.TextBox txtRW_PRIVPASS;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.ComboBox cboRW_PRIVPROTCOL;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.TextBox txtRW_AUTHPASS;
        private System.Windows.Forms.TextBox txtRW_COMMUNITY_NAME;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.TextBox txtRW_USER_NAME;
        private System.Windows.Forms.ComboBox cboRW_AUTHPROTCOL;
        private System.Windows.Forms.ComboBox cboRW_SECURITY;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.GroupBox groupBox10;
        /// <summary>
        /// Enable/disable pair for SNMP traps in groupBox10.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoTRAP_ENABLED;
        private System.Windows.Forms.RadioButton rdoTRAP_DISABLED;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label125;
        /// <summary>
        /// Trap destination selector alongside three destination text boxes numbered 1 to 3. The
        /// text boxes are declared in the order 1, 3, 2.
        /// </summary>
        private System.Windows.Forms.ComboBox cboTRAP_DESTINATIONS;
        private System.Windows.Forms.Label label124;
        /// <summary>
        /// Trap version and IP version selectors for the trap destinations.
        /// </summary>
        private System.Windows.Forms.ComboBox cboTRAP_VERSION;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.ComboBox cboTRAP_IPVERSION;
        private System.Windows.Forms.TextBox txtTRAP_DESTINATION1;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.TextBox txtTRAP_DESTINATION3;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.TextBox txtTRAP_DESTINATION2;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label label130;
        /// <summary>
        /// Trap user name and engine ID text boxes, plus trap security, authentication and privacy
        /// settings, declared below them.
        /// </summary>
        private System.Windows.Forms.TextBox txtTRAP_USER;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.TextBox txtTRAP_ENGINEID;
        private System.Windows.Forms.TextBox txtTRAP_PRIVPASS;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.ComboBox cboTRAP_PRIVPROTCOL;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.TextBox txtTRAP_AUTHPASS;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.ComboBox cboTRAP_AUTHPROTCOL;
        private System.Windows.Forms.ComboBox cboTRAP_SECURITY;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.TextBox txtTRAP_COMMUNITY;
        private System.Windows.Forms.TabPage tabPage12;
        /// <summary>
        /// Three port text boxes declared 3, 2, 1. btnILPortsSet applies them, and each needs
        /// parsing from text before numeric use.
        /// </summary>
        private System.Windows.Forms.TextBox txtILPort3;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.TextBox txtILPort2;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.TextBox txtILPort1;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Label label141;
        /// <summary>
        /// Keep-alive count and time are free-text fields, so empty or non-numeric input has to be
        /// handled wherever they are parsed.
        /// </summary>
        private System.Windows.Forms.TextBox txtILKEEPALIVECOUNT;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.TextBox txtILKEEPALIVETIME;
        private System.Windows.Forms.Label label143;
        /// <summary>
        /// Socket cancel option as a combo box on the ports page.
        /// </summary>
        private System.Windows.Forms.ComboBox cboILSOCKET_CANCEL;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Second DHCP pair for the IL settings, in groupBox1. The trailing 1 separates it from
        /// radioILDHCPEnabled and radioILDHCPDisabled in groupBox3, so the two pairs keep separate
        /// selections.
        /// </summary>
        private System.Windows.Forms.RadioButton radioILDHCPEnabled1;
        private System.Windows.Forms.RadioButton radioILDHCPDisabled1;
        private System.Windows.Forms.Label label109;
        /// <summary>
        /// IPv6 address, prefix, primary DNS and router text boxes. cboILIPv6_ADDSET chooses how
        /// the address is set.
        /// </summary>
        private System.Windows.Forms.TextBox txtILIPv6_ADDRESS;
        private System.Windows.Forms.TextBox txtILIPv6_PREFIX;
        private System.Windows.Forms.TextBox txtILIPv6_DNSPrimaryIPAddress;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.TextBox txtILIPv6_ROUTER;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label60;
        /// <summary>
        /// Primary and secondary text boxes. They are declared next to the IPv6 router field.
        /// </summary>
        private System.Windows.Forms.TextBox txtILPrimary;
        private System.Windows.Forms.TextBox txtILSecondary;
        /// <summary>
        /// Separate Set buttons for ports, SNMP and NTP, so each LAN page is applied on its own.
        /// </summary>
        private System.Windows.Forms.Button btnILPortsSet;
        private System.Windows.Forms.Button btnILSNMPSet;
        private System.Windows.Forms.Button btnILNTPSet;
        private System.Windows.Forms.ComboBox cboILIPv6_ADDSET;
        /// <summary>
        /// SNTP error enable/disable pair in its own group box, so its choice is kept apart from
        /// the main SNTP pair.
        /// </summary>
        private System.Windows.Forms.GroupBox grpBxSNTPError;
        private System.Windows.Forms.RadioButton rdoSNTP_ERROR_ENABLED;
        private System.Windows.Forms.RadioButton rdoSNTP_ERROR_DISABLED;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.Label label148;



        /// <summary>
        /// Bluetooth panel for the CL4NX layout. Its fields use an IB_ prefix and parallel the
        /// earlier Bluetooth panels, but they are separate controls.
        /// </summary>
        private System.Windows.Forms.Panel panelCL4NXBluetooth;
        private System.Windows.Forms.Button btnCL4NXBluetoothSet;
        private System.Windows.Forms.Label label162;
        /// <summary>
        /// Device name for this layout. It is independent of txtBTDeviceName above.
        /// </summary>
        private System.Windows.Forms.TextBox txtIB_DEVICENAME;
        private System.Windows.Forms.Label lblIB_DEVICENAME;
        private System.Windows.Forms.Label label161;
        /// <summary>
        /// Protocol and Bluetooth level combo boxes for the CL4NX layout.
        /// </summary>
        private System.Windows.Forms.ComboBox cboIB_PROTOCOL;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.Label label154;
        /// <summary>
        /// PSW, PSI, ISW and ISI text boxes for this layout. They parallel txtPSW, txtPSI, txtISW
        /// and txtISI, and each has its own label.
        /// </summary>
        private System.Windows.Forms.TextBox txtIB_PSW;
        private System.Windows.Forms.Label lblIB_PSW;
        private System.Windows.Forms.TextBox txtIB_PSI;
        private System.Windows.Forms.Label lblIB_PSI;
        private System.Windows.Forms.TextBox txtIB_ISW;
        private System.Windows.Forms.Label lblIB_ISW;
        private System.Windows.Forms.TextBox txtIB_ISI;
        private System.Windows.Forms.Label lblIB_ISI;
        private System.Windows.Forms.ComboBox cboIB_BLUELEVEL;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.Label label149;
        /// <summary>
        /// PIN code text box for the CL4NX Bluetooth panel.
        /// </summary>
        private System.Windows.Forms.TextBox txtIB_PINCODE;
        private System.Windows.Forms.Label lblIB_PINCODE;

        /// <summary>
        /// CRC enable/disable sits in groupBox12 and a general enable/disable in groupBox11, so the
        /// two pairs select independently.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.RadioButton rdoIB_CRC_ENABLED;
        private System.Windows.Forms.RadioButton rdoIB_CRC_DISABLED;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.RadioButton rdo_IB_ENABLED;
        private System.Windows.Forms.RadioButton rdo_IB_DISABLED;
        /// <summary>
        /// LMP and SPP times are free-text entries that need parsing before numeric use.
        /// </summary>
        private System.Windows.Forms.TextBox txtIB_LMP_TIME;
        private System.Windows.Forms.Label lblIB_LMP_TIME;
        private System.Windows.Forms.TextBox txtIB_SPP_TIME;
        private System.Windows.Forms.Label lblIB_SPP_TIME;
        /// <summary>
        /// Tab control for the IB interface settings. One page holds the interface settings and
        /// another holds the pairing slots.
        /// </summary>
        private System.Windows.Forms.TabControl tabIB_InterfaceSettings;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage13;
        /// <summary>
        /// Pairing info text boxes numbered 1 to 10, declared 2, 1, then 10 down to 3. Each slot
        /// matches a delete button with the same number.
        /// </summary>
        private System.Windows.Forms.TextBox txtIB_PAIRING_INFO2;
        private System.Windows.Forms.TextBox txtIB_PAIRING_INFO1;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.Label label183;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.Label label185;
        private System.Windows.Forms.TextBox txtIB_PAIRING_INFO10;
        private System.Windows.Forms.TextBox txtIB_PAIRING_INFO9;
        private System.Windows.Forms.TextBox txtIB_PAIRING_INFO8;
        private System.Windows.Forms.TextBox txtIB_PAIRING_INFO7;
        private System.Windows.Forms.TextBox txtIB_PAIRING_INFO6;
        private System.Windows.Forms.TextBox txtIB_PAIRING_INFO5;
        private System.Windows.Forms.TextBox txtIB_PAIRING_INFO4;
        private System.Windows.Forms.TextBox txtIB_PAIRING_INFO3;
        /// <summary>
        /// EXT tab page. panel3 holds the signal, mode and retry settings, and btnSetEXT applies
        /// them.
        /// </summary>
        private System.Windows.Forms.TabPage tabEXT;

        private System.Windows.Forms.Label label187;
        private System.Windows.Forms.Label label186;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnSetEXT;
        private System.Windows.Forms.GroupBox groupBox13;
        /// <summary>
        /// Enable/disable pair for EXT signal in groupBox13.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoIE_EXTSIG_ENABLED;
        private System.Windows.Forms.RadioButton rdoIE_EXTSIG_DISABLED;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.Label label191;
        /// <summary>
        /// EXT mode selection combo box.
        /// </summary>
        private System.Windows.Forms.ComboBox cboIE_EXTMODE;
        private System.Windows.Forms.GroupBox groupBox14;
        /// <summary>
        /// Enable/disable pair for EXT retry in groupBox14.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoIE_EXTRETRY_ENABLED;
        private System.Windows.Forms.RadioButton rdoIE_EXTRETRY_DISABLED;
        private System.Windows.Forms.Label label192;
        /// <summary>
        /// Print status output combo box on the EXT tab.
        /// </summary>
        private System.Windows.Forms.ComboBox cboEXTPRTSTAT;
        /// <summary>
        /// Two input labels, lbli_0 and lbli_1, and seven output labels, lblO_0 through lblO_6. The
        /// declaration order is mixed.
        /// </summary>
        private System.Windows.Forms.Label lbli_1;
        private System.Windows.Forms.Label lbli_0;
        private System.Windows.Forms.Label lblO_2;
        private System.Windows.Forms.Label lblO_1;
        private System.Windows.Forms.Label lblO_0;
        private System.Windows.Forms.Label lblO_3;
        private System.Windows.Forms.Label lblO_5;
        private System.Windows.Forms.Label lblO_4;

        /// <summary>
        /// Output assignment combo boxes, one per named signal, including cboEXTPRTSTAT and
        /// cboEXTREISUU declared apart from these.
        /// </summary>
        private System.Windows.Forms.ComboBox cboEXTRDISPCOMP;
        private System.Windows.Forms.ComboBox cboEXTRBNNEAR;
        private System.Windows.Forms.ComboBox cboEXTOFFLINE;
        private System.Windows.Forms.ComboBox cboEXTPRNCOMP;
        private System.Windows.Forms.ComboBox cboEXTMCNERR;
        private System.Windows.Forms.ComboBox cboEXTRBNEND;
        private System.Windows.Forms.ComboBox cboEXTPAPEREND;
        private System.Windows.Forms.Label lblO_6;
        /// <summary>
        /// 9-pin setting combo box on the EXT tab.
        /// </summary>
        private System.Windows.Forms.ComboBox cboEXT_9PIN;
        private System.Windows.Forms.Label label202;
        /// <summary>
        /// Bluetooth version and address text boxes for the CL4NX panel.
        /// </summary>
        private System.Windows.Forms.TextBox txtIB_BLUEVERSION;
        private System.Windows.Forms.Label label311;
        private System.Windows.Forms.TextBox txtIB_BLUEADDRESS;
        private System.Windows.Forms.Label label312;
        private System.Windows.Forms.Label label150;

        /// <summary>
        /// Declared apart from the other EXT output combo boxes, so include it when working through
        /// all the outputs.
        /// </summary>
        private System.Windows.Forms.ComboBox cboEXTREISUU;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.Label label163;
        /// <summary>
        /// Label for a firmware version string, shown as display text.
        /// </summary>
        private System.Windows.Forms.Label lblIWFWversion;
        private System.Windows.Forms.Label label243;
        /// <summary>
        /// Ten delete buttons declared from 10 down to 1. Each one matches the pairing info text
        /// box with the same number.
        /// </summary>
        private System.Windows.Forms.Button btnPairingInfo10Delete;
        private System.Windows.Forms.Button btnPairingInfo9Delete;
        private System.Windows.Forms.Button btnPairingInfo8Delete;
        private System.Windows.Forms.Button btnPairingInfo7Delete;
        private System.Windows.Forms.Button btnPairingInfo6Delete;
        private System.Windows.Forms.Button btnPairingInfo5Delete;
        private System.Windows.Forms.Button btnPairingInfo4Delete;
        private System.Windows.Forms.Button btnPairingInfo3Delete;
        private System.Windows.Forms.Button btnPairingInfo2Delete;
        private System.Windows.Forms.Button btnPairingInfo1Delete;
        private System.Windows.Forms.Label label155;
        /// <summary>
        /// Single versus multiple received mode, with rdoIEEStatus5 declared right after it as a
        /// third radio button.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoReceivedSingle;
        private System.Windows.Forms.RadioButton rdoReceivedMultiple;
        private System.Windows.Forms.RadioButton rdoIEEStatus5;
        /// <summary>
        /// Bluetooth mode panel for the EX layout. It holds cboBlueMode, the CRC enable/disable
        /// pair, the discover enable/disable pair and btnEXBlueSet.
        /// </summary>
        private System.Windows.Forms.Panel panelEXBlueMode;
        private System.Windows.Forms.RadioButton rdoBlueCRCDisable;
        private System.Windows.Forms.RadioButton rdoBlueCRCEnable;
        private System.Windows.Forms.ComboBox cboBlueMode;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnEXBlueSet;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Discover enable/disable pair with its label, lblDiscover.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoDiscoverDisable;
        private System.Windows.Forms.RadioButton rdoDiscoverEnable;
        private System.Windows.Forms.Label lblDiscover;

        /// <summary>
        /// Tab page for the S-type WLAN layout. Its fields carry a StypeWZ prefix, and four
        /// btnSETWZ buttons apply its sections separately.
        /// </summary>
        private System.Windows.Forms.TabPage tabWLANSType;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Network authentication combo box for the S-type layout.
        /// </summary>
        private System.Windows.Forms.ComboBox cboStypeWZ_NetworkAuth;
        private System.Windows.Forms.Label label211;
        private System.Windows.Forms.Label label212;
        private System.Windows.Forms.Label label167;
        /// <summary>
        /// Nested tab control for the S-type layout, splitting its general settings across two
        /// pages.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl4;
        private System.Windows.Forms.TabPage tabPage17;
        private System.Windows.Forms.TabPage tabPage18;
        /// <summary>
        /// Protocol, SSID, gateway, subnet and IP fields for the S-type general settings.
        /// </summary>
        private System.Windows.Forms.ComboBox cboStypeWZ_Protocol;
        private System.Windows.Forms.TextBox txtStypeWZ_SSID;
        private System.Windows.Forms.Label label217;
        private System.Windows.Forms.TextBox txtStypeWZ_Gateway;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.TextBox txtStypeWZ_Subnet;
        private System.Windows.Forms.TextBox txtStypeWZ_IP;
        private System.Windows.Forms.Label label213;
        private System.Windows.Forms.Label label214;
        /// <summary>
        /// Declared as a TextBox despite the cbo prefix, like cboStypeWZ_FTP and cboStypeWZ_Socket.
        /// Reading them goes through Text, not a selected item.
        /// </summary>
        private System.Windows.Forms.TextBox cboStypeWZ_LPD;
        private System.Windows.Forms.TextBox cboStypeWZ_FTP;
        private System.Windows.Forms.Label label219;
        /// <summary>
        /// This one really is a ComboBox, unlike the cbo-prefixed timeout fields around it.
        /// </summary>
        private System.Windows.Forms.ComboBox cboStypeWZ_Channel;
        private System.Windows.Forms.Label label220;
        private System.Windows.Forms.TextBox cboStypeWZ_Socket;
        private System.Windows.Forms.Label label215;
        private System.Windows.Forms.Label label216;
        private System.Windows.Forms.Panel panel50;
        /// <summary>
        /// DHCP pair numbered 1 and 0 instead of on and off. Read each button's Text to learn which
        /// number means which state.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoStypeWZ_DHCP1;
        private System.Windows.Forms.RadioButton rdoStypeWZ_DHCP0;
        private System.Windows.Forms.Label label222;
        /// <summary>
        /// Nested tab control for the S-type WEP, WPA and EAP pages.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage14;
        /// <summary>
        /// Four S-type key text boxes declared 4 to 1, like the other WEP key sets.
        /// </summary>
        private System.Windows.Forms.TextBox txtStypeWZ_Key4;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.TextBox txtStypeWZ_Key3;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.TextBox txtStypeWZ_Key2;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.TextBox txtStypeWZ_Key1;
        private System.Windows.Forms.Label label173;
        /// <summary>
        /// WEP key index selection for the S-type layout.
        /// </summary>
        private System.Windows.Forms.ComboBox cboStypeWZ_WEPKeyInd;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.Label label195;
        /// <summary>
        /// Advanced shared key text box for the S-type WPA page.
        /// </summary>
        private System.Windows.Forms.TextBox txtStypeWZ_AdvanceSha;
        private System.Windows.Forms.Label label196;
        private System.Windows.Forms.TabPage tabPage16;
        /// <summary>
        /// Certificate button for the S-type EAP page, declared next to its password fields.
        /// </summary>
        private System.Windows.Forms.Button btnSETWZ_Certifcate;
        private System.Windows.Forms.Label label204;
        private System.Windows.Forms.Label label205;
        /// <summary>
        /// Password text box for the S-type EAP page, one of several there with txtStypeWZ_Password
        /// and txtStypeWZ_EAPPassSec.
        /// </summary>
        private System.Windows.Forms.TextBox txtStypeWZ_CPassword;
        private System.Windows.Forms.Label label206;
        private System.Windows.Forms.Label label207;
        private System.Windows.Forms.TextBox txtStypeWZ_Username;
        private System.Windows.Forms.Label label208;
        private System.Windows.Forms.TextBox txtStypeWZ_Password;
        /// <summary>
        /// Combo boxes for TTLS inner method and IEEE 802.1X selection.
        /// </summary>
        private System.Windows.Forms.ComboBox cboStypeWZ_TTLSInt;
        private System.Windows.Forms.Label label209;
        private System.Windows.Forms.ComboBox cboStypeWZ_IEE801x;
        private System.Windows.Forms.Label label210;
        /// <summary>
        /// Four Set buttons that apply the S-type general, WEP, WPA and EAP sections independently.
        /// </summary>
        private System.Windows.Forms.Button btnSETWZ_General;
        private System.Windows.Forms.Button btnSETWZ_WEPConfig;
        private System.Windows.Forms.Button btnSETWZ_WPAConfig;
        private System.Windows.Forms.Button btnSETWZ_EAPConfig;


        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.Label label197;
        /// <summary>
        /// EAP password text box for the S-type layout.
        /// </summary>
        private System.Windows.Forms.TextBox txtStypeWZ_EAPPassSec;
        private System.Windows.Forms.Label label198;
        private System.Windows.Forms.Panel panel19;
        /// <summary>
        /// Fast roaming pair numbered 1 and 0 in panel19.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoStypeWZ_FastRoaming1;
        private System.Windows.Forms.RadioButton rdoStypeWZ_FastRoaming0;
        private System.Windows.Forms.Panel panel36;
        /// <summary>
        /// Declared as RadioButton despite the cbo prefix. Its partner PEARServer1 shares panel36,
        /// so the two form one exclusive choice.
        /// </summary>
        private System.Windows.Forms.RadioButton cboStypeWZ_PEARServer0;
        private System.Windows.Forms.RadioButton cboStypeWZ_PEARServer1;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// Same naming as above for the TTLS server pair in panel5: these are radio buttons, not
        /// combo boxes.
        /// </summary>
        private System.Windows.Forms.RadioButton cboStypeWZ_TTLSServer0;
        private System.Windows.Forms.RadioButton cboStypeWZ_TTLSServer1;
        private System.Windows.Forms.Label label199;
        private System.Windows.Forms.Panel panel8;
        /// <summary>
        /// WLAN mode pair numbered 2 and 1 in panel8.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoStypeWZ_WLANMode2;
        private System.Windows.Forms.RadioButton rdoStypeWZ_WLANMode1;
        private System.Windows.Forms.Label label52;
        /// <summary>
        /// WPA encryption and authentication combo boxes for the S-type layout.
        /// </summary>
        private System.Windows.Forms.ComboBox cboStypeWZ_WPAEnc;
        private System.Windows.Forms.ComboBox cboStypeWZ_WPAAuth;
        private System.Windows.Forms.Panel panel23;
        /// <summary>
        /// PAC file pair numbered 0 and 1 in panel23.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoStypeWZ_PacFile0;
        private System.Windows.Forms.RadioButton rdoStypeWZ_PacFile1;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.Panel panel34;
        /// <summary>
        /// IEEE 802.1X pair numbered 0 and 1 in panel34.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoStypeWZ_IEEE80210;
        private System.Windows.Forms.RadioButton rdoStypeWZ_IEEE80211;
        private System.Windows.Forms.Label label67;
        /// <summary>
        /// Three-way WEP key choice of hex, ASCII or disable. Windows Forms keeps at most one of
        /// them checked only while all three share one parent.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoStypeWepKeyHex;
        private System.Windows.Forms.RadioButton rdoStypeWepKeyAscii;
        private System.Windows.Forms.RadioButton rdoStypeWepKeyDisable;
        private System.Windows.Forms.Label label169;
        /// <summary>
        /// Generic button name with no hint of its purpose. Trace its Click wiring before changing
        /// it.
        /// </summary>
        private System.Windows.Forms.Button button5;
    }
}
