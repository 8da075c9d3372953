/*
 * Loads a printer's interface settings into this configuration dialog and keeps the dependent
 * controls consistent with what was loaded. CTInterfaceConf_Load picks the path by model. For
 * CL4NX it calls LoadCL4NX, which fetches the printer configuration through ConfigurationGetter,
 * casts its ConfigDict to CL4NXConfigDict, copies each value into the serial, Bluetooth, LAN,
 * SNMP, IEEE1284, USB, WLAN and external-signal controls, and then calls the Enable and Switch
 * helpers. For other models it sets default selections and calls readSerialInfo.
 * tabControl1_SelectedIndexChanged then reads further tabs on demand through the read flags, which
 * it uses for non-CL4NX models only.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using log4net;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// Interface configuration dialog.
    /// </summary>
    public partial class CTInterfaceConf : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns false without a message when the model is unknown; returns false after an error
        /// box and Close when no configuration could be read; returns true once every control has
        /// been filled. Exceptions from the fetch are caught, but exceptions from the copying below
        /// are not.
        /// </summary>
        bool LoadCL4NX()
        {
            // Returns here before the cursor or any control changes; the Load handler then shows
            // btnRefresh so the user can try again.
            if (printer.Model.Equals(ObviBexer.UNKNOWN))
            {
                return false;
            }
            try
            {
                // The finally block puts the default cursor back whether the fetch succeeds or
                // throws.
                Cursor = Cursors.WaitCursor;
                // If the constructor below throws, config stays null rather than holding the
                // getter from an earlier load, so the null check after the try reports the
                // failure.
                config = null;
                config = new ConfigurationGetter(printer);

                // Blocks the UI thread for 300 ms before the configuration query runs.
                Thread.Sleep(300);
                config.ProcessPB_CY_forInfInfo();
            }
            catch (Exception e)
            {
                // Only the exception message is logged, at debug level. Execution then reaches the
                // null check, which turns the failure into the error box the user sees.
                log.Debug("ConfigurationInfo - Exception : " + e.Message );
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // Covers both failure paths: the getter was never built (config null), or the query
            // gave no dictionary (ConfigDict null). The form is closed before returning false.
            if (null == config || null == config.ConfigDict)
            {
                MessageBox.Show(LanguageStrings.ConfigurationInfo_GetPrnCfgErr, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return false;
            }

            // A direct cast, so a ConfigDict of any other type throws InvalidCastException here,
            // outside the try.
            CL4NXConfigDict dict = (CL4NXConfigDict)config.ConfigDict;

            //SERIAL RS-232.
            cbBaudRate.SelectedIndex = Convert.ToInt32(dict.IR_BouRate);
            // Numeric strings from the dictionary are used directly as combo indexes in this
            // method. Convert.ToInt32 gives 0 for null and throws FormatException for non-numeric
            // text. An index outside the combo's items throws ArgumentOutOfRangeException. None of
            // these lines is inside the try.
            cbParity.SelectedIndex = Convert.ToInt32(dict.IR_ParityBit);
            cbStopbit.SelectedIndex = Convert.ToInt32(dict.IR_StopBit);
            // Maps the flow-control code to a combo position: "1"→0, "3"→1, "4"→2, "5"→3, "6"→4,
            // "7"→5. Any other code, such as "2", leaves the previous selection in place.
            if (dict.IR_Control == "1")
            {
                cbFlowCtrl.SelectedIndex = 0;
            }
            else if (dict.IR_Control == "3")
            {
                cbFlowCtrl.SelectedIndex = 1;
            }
            else if (dict.IR_Control == "4")
            {
                cbFlowCtrl.SelectedIndex = 2;
            }
            else if (dict.IR_Control == "5")
            {
                cbFlowCtrl.SelectedIndex = 3;
            }
            else if (dict.IR_Control == "6")
            {
                cbFlowCtrl.SelectedIndex = 4;
            }
            else if (dict.IR_Control == "7")
            {
                cbFlowCtrl.SelectedIndex = 5;
            }
            // The BCC controls are disabled first and enabled only for position 4. For example,
            // IR_Control "6" selects index 4, so BCC is enabled.
            CL4NXEnableIRBCC(false);
            if (4 == cbFlowCtrl.SelectedIndex) //DTR-HOST
            {
                CL4NXEnableIRBCC(true);
            }
            cbDatabit.SelectedIndex = Convert.ToInt32(dict.IR_DataBit);
            // In each enabled/disabled radio pair, "1" checks the first button and "0" checks the
            // second. Any other value unchecks both.
            radioIRBCCEnabled.Checked = dict.IR_Status5BCC == "1" ? true : false;
            radioIRBCCDisabled.Checked = dict.IR_Status5BCC == "0" ? true : false;

            //Bluetooth.
            rdo_IB_ENABLED.Checked = dict.IB_Bluetooth == "1" ? true : false;
            rdo_IB_DISABLED.Checked = dict.IB_Bluetooth == "0" ? true : false;
            // The PIN goes through CommonUtilities.CL4NXDecode before it is shown. The address,
            // version, timing and pairing fields below are shown as stored.
            txtIB_PINCODE.Text = CommonUtilities.CL4NXDecode(dict.IB_PinCode);
            cboIB_BLUELEVEL.SelectedIndex = Convert.ToInt32(dict.IB_BlueLevel);
            txtIB_ISI.Text = dict.IB_Isi;
            txtIB_ISW.Text = dict.IB_Isw;
            txtIB_PSI.Text = dict.IB_Psi;
            txtIB_PSW.Text = dict.IB_Psw;
            cboIB_PROTOCOL.SelectedIndex = Convert.ToInt32(dict.IB_Protocol);
            rdoIB_CRC_ENABLED.Checked = (dict.IB_CRCMode == "1") ? true : false;
            rdoIB_CRC_DISABLED.Checked = (dict.IB_CRCMode == "0") ? true : false;
            txtIB_DEVICENAME.Text = dict.IB_DeviceName;
            txtIB_BLUEADDRESS.Text = dict.IB_BLUEADDRESS;
            txtIB_BLUEVERSION.Text = dict.IB_BLUEVERSION;
            txtIB_SPP_TIME.Text = dict.IB_SPP_TIME;
            txtIB_LMP_TIME.Text = dict.IB_LMP_TIME;
            txtIB_PAIRING_INFO1.Text = dict.IB_PAIRING_INFO1;
            txtIB_PAIRING_INFO2.Text = dict.IB_PAIRING_INFO2;
            txtIB_PAIRING_INFO3.Text = dict.IB_PAIRING_INFO3;
            txtIB_PAIRING_INFO4.Text = dict.IB_PAIRING_INFO4;
            txtIB_PAIRING_INFO5.Text = dict.IB_PAIRING_INFO5;
            txtIB_PAIRING_INFO6.Text = dict.IB_PAIRING_INFO6;
            txtIB_PAIRING_INFO7.Text = dict.IB_PAIRING_INFO7;
            txtIB_PAIRING_INFO8.Text = dict.IB_PAIRING_INFO8;
            txtIB_PAIRING_INFO9.Text = dict.IB_PAIRING_INFO9;
            txtIB_PAIRING_INFO10.Text = dict.IB_PAIRING_INFO10;
            // The whole Bluetooth settings tab is editable only when the Bluetooth flag is "1";
            // any other value disables it.
            if (dict.IB_Bluetooth == "1")
            {
                tabIB_InterfaceSettings.Enabled = true;
            }
            else
            {
                tabIB_InterfaceSettings.Enabled = false;
            }


            //LAN.
            txtILIPAddress.Text = dict.IL_Ipv4_Address;
            txtILSubNet.Text = dict.IL_Ipv4_SubMask;
            txtILGateway.Text = dict.IL_Ipv4_DefGateway;
            txtILPrimary.Text = dict.IL_IPv4_DNSPrimaryIPAddress;
            txtILSecondary.Text = dict.IL_IPv4_DNSSecondaryIPAddress;
            // The DHCP radios must be set before CL4NXEnableILControls below, because that call
            // reads radioILDHCPEnabled.
            radioILDHCPEnabled.Checked = dict.IL_DHCPv4 == "1" ? true : false;
            radioILDHCPDisabled.Checked = dict.IL_DHCPv4 == "0" ? true : false;
            radioILBCCEnabled.Checked = dict.IL_Status5BCC == "1" ? true : false;
            radioILBCCDisabled.Checked = dict.IL_Status5BCC == "0" ? true : false;
            radioILLPDEnabled.Checked = dict.IL_LPD == "1" ? true : false;
            radioILLPDDisabled.Checked = dict.IL_LPD == "0" ? true : false;
            radioILFTPEnabled.Checked = dict.IL_FTP == "1" ? true : false;
            radioILFTPDisabled.Checked = dict.IL_FTP == "0" ? true : false;
            comboILProtocol.SelectedIndex = Convert.ToInt32(dict.IL_Protocol);
            CL4NXEnableILBCC(false);
            // Because IL_Protocol is also used directly as the combo index, code "3" means index
            // 3. That is the only case that enables the LAN BCC controls.
            if (dict.IL_Protocol == "3") //XON/XOFF
            {
                CL4NXEnableILBCC(true);
            }
            
            //DHCP设置会影响到网络设置输入框中的字符是否可编辑.  
            CL4NXEnableILControls(!radioILDHCPEnabled.Checked);
            txtILPort1.Text = dict.IL_PORT1;
            txtILPort2.Text = dict.IL_PORT2;
            txtILPort3.Text = dict.IL_PORT3;

            //SNTP.
            txtILNTP_IPv4_ADD.Text = dict.IL_NTP_IPv4_ADD;
            rdoSNTP_ERROR_ENABLED.Checked = dict.IL_SNTP_ERROR == "1" ? true : false;
            rdoSNTP_ERROR_DISABLED.Checked = dict.IL_SNTP_ERROR == "0" ? true : false;
            //SNTP enabled flag must be end, since SNTP may be disabled if clock operating fails.
            rdoSNTP_ENABLED.Checked = dict.IL_SNTP_ENABLED == "1" ? true : false;
            rdoSNTP_DISABLED.Checked = dict.IL_SNTP_ENABLED == "0" ? true : false;
            // Runs after both SNTP radio pairs are set, so the enable state follows the value just
            // loaded.
            EnableSNTP(rdoSNTP_ENABLED.Checked);

            //SNMP.
            txtSNMP_R_COMMUNITY.Text = CommonUtilities.CL4NXDecode(dict.IL_SNMP_R_COMMUNITY_NAME);
            // Community and user names and passphrases pass through CommonUtilities.CL4NXDecode.
            // The security and protocol selections are numeric combo indexes.
            txtSNMP_R_USER_NAME.Text = CommonUtilities.CL4NXDecode(dict.IL_SNMP_R_USER_NAME);
            cboSNMP_R_SECURITY.SelectedIndex = Convert.ToInt32(dict.IL_SNMP_R_SECURITY);
            cboSNMP_R_AUTHPROTCOL.SelectedIndex = Convert.ToInt32(dict.IL_SNMP_R_AUTHPROTCOL);
            txtSNMP_R_AUTHPASS.Text = CommonUtilities.CL4NXDecode(dict.IL_SNMP_R_AUTHPASS);
            cboSNMP_R_PRIVPROTCOL.SelectedIndex = Convert.ToInt32(dict.IL_SNMP_R_PRIVPROTCOL);
            txtSNMP_R_PRIVPASS.Text = CommonUtilities.CL4NXDecode(dict.IL_SNMP_R_PRIVPASS);
            txtRW_COMMUNITY_NAME.Text = CommonUtilities.CL4NXDecode(dict.IL_SNMP_RW_COMMUNITY_NAME);
            txtRW_USER_NAME.Text = CommonUtilities.CL4NXDecode(dict.IL_SNMP_RW_USER_NAME);
            cboRW_SECURITY.SelectedIndex = Convert.ToInt32(dict.IL_SNMP_RW_SECURITY);
            cboRW_AUTHPROTCOL.SelectedIndex = Convert.ToInt32(dict.IL_SNMP_RW_AUTHPROTCOL);
            txtRW_AUTHPASS.Text = CommonUtilities.CL4NXDecode(dict.IL_SNMP_RW_AUTHPASS);
            cboRW_PRIVPROTCOL.SelectedIndex = Convert.ToInt32(dict.IL_SNMP_RW_PRIVPROTCOL);
            txtRW_PRIVPASS.Text = dict.IL_SNMP_RW_PRIVPASS;

            // Takes its flag from rdoSNMP_ENABLED as it currently stands; this method does not
            // assign that radio.
            EnableSNMP(rdoSNMP_ENABLED.Checked);

            //TRAP.
            rdoTRAP_ENABLED.Checked = dict.IL_SNMP_TRAP == "1" ? true : false;
            rdoTRAP_DISABLED.Checked = dict.IL_SNMP_TRAP == "0" ? true : false;
            //TRAP Version.
            cboTRAP_VERSION.SelectedIndex = Convert.ToInt32(dict.IL_SNMP_TRAP_VERSION);
            //No of Destinations.
            if (dict.IL_SNMP_TRAP_DESTINATIONS == "1")
            {
                // Destination count "1".."3" maps to index 0..2. Any other value leaves the
                // selection unchanged.
                cboTRAP_DESTINATIONS.SelectedIndex = 0;
            }
            else if (dict.IL_SNMP_TRAP_DESTINATIONS == "2")
            {
                cboTRAP_DESTINATIONS.SelectedIndex = 1;
            }
            else if (dict.IL_SNMP_TRAP_DESTINATIONS == "3")
            {
                cboTRAP_DESTINATIONS.SelectedIndex = 2;
            }

            //IP Version.
            if ("4" == dict.IL_SNMP_TRAP_IPVERSION)
            {
                // "4" selects index 0 and "6" selects index 1. Other values leave the IP-version
                // combo unchanged.
                cboTRAP_IPVERSION.SelectedIndex = 0;
            }
            else if ("6" == dict.IL_SNMP_TRAP_IPVERSION)
            {
                cboTRAP_IPVERSION.SelectedIndex = 1;
            }

            //TRAP Host address. 
            if ("4" == dict.IL_SNMP_TRAP_IPVERSION)
            {
                // The v4 host fields are used only when the version is exactly "4". Any other
                // value, "6" included, fills the three boxes from the v6 fields.
                txtTRAP_DESTINATION1.Text = dict.IL_SNMP_TRAP_DESTINATION1v4;
                txtTRAP_DESTINATION2.Text = dict.IL_SNMP_TRAP_DESTINATION2v4;
                txtTRAP_DESTINATION3.Text = dict.IL_SNMP_TRAP_DESTINATION3v4;
            }
            else
            {
                txtTRAP_DESTINATION1.Text = dict.IL_SNMP_TRAP_DESTINATION1v6;
                txtTRAP_DESTINATION2.Text = dict.IL_SNMP_TRAP_DESTINATION2v6;
                txtTRAP_DESTINATION3.Text = dict.IL_SNMP_TRAP_DESTINATION3v6;
            }
            txtTRAP_COMMUNITY.Text = CommonUtilities.CL4NXDecode(dict.IL_SNMP_TRAP_COMMUNITY);
            txtTRAP_USER.Text = CommonUtilities.CL4NXDecode(dict.IL_SNMP_TRAP_USER);
            txtTRAP_ENGINEID.Text = dict.IL_SNMP_TRAP_ENGINEID;
            cboTRAP_SECURITY.SelectedIndex = Convert.ToInt32(dict.IL_SNMP_TRAP_SECURITY);
            cboTRAP_AUTHPROTCOL.SelectedIndex = Convert.ToInt32(dict.IL_SNMP_TRAP_AUTHPROTCOL);
            txtTRAP_AUTHPASS.Text = CommonUtilities.CL4NXDecode(dict.IL_SNMP_TRAP_AUTHPASS);
            cboTRAP_PRIVPROTCOL.SelectedIndex = Convert.ToInt32(dict.IL_SNMP_TRAP_PRIVPROTCOL);
            txtTRAP_PRIVPASS.Text = CommonUtilities.CL4NXDecode(dict.IL_SNMP_TRAP_PRIVPASS);

            // Runs after every trap field is filled, so enabling or disabling applies to the
            // loaded values.
            EnableTrap(rdoTRAP_ENABLED.Checked);

            //IPv6.
            cboILIPv6_ADDSET.SelectedIndex = Convert.ToInt32(dict.IL_Ipv6_Addset);
            // The IPv6 address-setting mode and the socket-cancel mode are combo indexes. The
            // other IPv6 and keep-alive values are shown as text.
            txtILIPv6_ADDRESS.Text = dict.IL_IPv6_ADDRESS;
            txtILIPv6_PREFIX.Text = dict.IL_IPv6_PREFIX;
            txtILIPv6_DNSPrimaryIPAddress.Text = dict.IL_IPv6_DNSPrimaryIPAddress;
            txtILKEEPALIVETIME.Text = dict.IL_KEEPALIVETIME;
            txtILKEEPALIVECOUNT.Text = dict.IL_KEEPALIVECOUNT;
            cboILSOCKET_CANCEL.SelectedIndex = Convert.ToInt32(dict.IL_SOCKET_CANCEL);

            //START IEEE1284 settings.
            if (dict.II_Protocol == "0")
            {
                // Unlike LAN and USB, the IEEE1284 code is not the index: "0"→0, "2"→1, "3"→2.
                // Other codes leave the selection unchanged.
                cbIEprotocol.SelectedIndex = 0;
            }
            else if (dict.II_Protocol == "2")
            {
                cbIEprotocol.SelectedIndex = 1;
            }
            else if (dict.II_Protocol == "3")
            {
                cbIEprotocol.SelectedIndex = 2;
            }
            // IEEE1284 BCC is enabled only for code "2", which is index 1.
            CL4NXEnableIIBCC(false);
            if (dict.II_Protocol == "2") //XON/XOFF
            {
                CL4NXEnableIIBCC(true);
            }
            radioIEBCCEnabled.Checked = dict.II_STATUS5_BCC == "1" ? true : false;
            radioIEBCCDisabled.Checked = dict.II_STATUS5_BCC == "0" ? true : false;
            // The USB protocol code is used directly as the index.
            comboUSBProtocol.SelectedIndex = Convert.ToInt32(dict.IU_Protocol);
            radioUSBBCCEnabled.Checked = dict.IU_Status5BCC == "1" ? true : false;
            radioUSBBCCDisabled.Checked = dict.IU_Status5BCC == "0" ? true : false;

            //Clear WEP flags.
            ResetWEPKeyFlags();

            //WLAN.
            lblIWFWversion.Text = dict.IW_FWversion == "" ? "-" : dict.IW_FWversion;
            // The hidden-SSID box is checked only for "1".
            txtSSIDx.Text = dict.IW_ESSID;
            chkHiddenSSID.Checked = dict.IW_HIDEESSID == "1" ? true : false;
            // Sets the number of channels offered: 13 by default, or 11 for the region codes "00",
            // "CA" and "US". For example, "US" gives channels 1 to 11, and any other code gives 1
            // to 13.
            int chi = 13;
            if (dict.CY_WLANRegionCode == "00" || dict.CY_WLANRegionCode == "CA"
                || dict.CY_WLANRegionCode == "US")
            {
                chi = 11;
            }

            // Cleared first, so a repeated load builds the list from empty instead of appending to
            // the previous one.
            channel.Clear();
            for (int channelCode = 1; channelCode <= chi; channelCode++)
            {
                // Each entry uses the channel number as text for both arguments; for example,
                // channel 7 is added as ("7", "7").
                channel.Add(channelCode.ToString(), channelCode.ToString());
            }
            // The new data source must be in place before SelectedValue is assigned, because the
            // selection is matched against the bound entries.
            cbChannelx.DataSource = new BindingSource(channel, null);
            cbChannelx.SelectedValue = dict.IW_Channel;
            txtFtpTimeout.Text = dict.IW_FTPJOBTIMEOUT;
            // The whole label text is rebuilt with its range suffix on each load, so the suffix
            // does not accumulate.
            label38.Text = LanguageStrings.CTICFTPTimeoutDZ + " (0~600)";
            txtLPDTimeout.Text = dict.IW_LPDDISCTIMEOUT;
            label39.Text = LanguageStrings.LPDTimeoutDZ + " (10~900)";
            // "0" selects infrastructure mode; every other value selects ad hoc.
            if (dict.IW_Wlanmode == "0") //INFRA_MODE
            {
                radioWLANInfra.Checked = true;
            }
            else
            {
                radioWLANAdHoc.Checked = true;
            }

            // The WLAN address fields show the same IL_Ipv4 values as the LAN tab.
            txtWLAN_IP.Text = dict.IL_Ipv4_Address;
            txtWLAN_subnet.Text = dict.IL_Ipv4_SubMask;
            txtWLAN_gateway.Text = dict.IL_Ipv4_DefGateway;

            //Security Function.
            cbSecurityFunction.SelectedIndex = Convert.ToInt32(dict.IW_WlanNetworkSecInf);
            
            //WEP settings.
            if (dict.IW_WepAuth == "0") //OPEN_SYSTEM
            {
                // "0" selects rdAuthen1; every other value selects rdAuthen2.
                rdAuthen1.Checked = true;
            }
            else
            {
                rdAuthen2.Checked = true;
            }

            // All four WEP key boxes are emptied on each load; key text is not copied from the
            // dictionary here.
            txtWEPKey1x.Text = "";
            txtWEPKey2x.Text = "";
            txtWEPKey3x.Text = "";
            txtWEPKey4x.Text = "";
            // The key index is applied as a SelectedValue, not an index, so it is matched against
            // the combo's values.
            cbWEPIndex.SelectedValue = dict.IW_WebKeyIndex;

            //WPA settings.
            if (dict.IW_WpaAuth == "0") //WPA PSK
            {
                // "0" selects PSK and "1" selects EAP. Any other value, including an empty or
                // unexpected one, falls through to EAP-WPA2.
                radioWPA.Checked = true;
            }
            else if (dict.IW_WpaAuth == "1") //EAP-WPA
            {
                radioEAP.Checked = true;
            }
            else //EAP-WPA2
            {
                radioEAP2.Checked = true;
            }
            cbEAP.SelectedIndex = Convert.ToInt32(dict.IW_EAPMODE);
            cbEAPInner.SelectedIndex = Convert.ToInt32(dict.IW_INNER_VALUE);
            txtUserNamex.Text = dict.IW_Eap_Username;
            // The password, advanced key, private key and PAC password boxes start empty on every
            // load. Only the user name and anonymous identity are filled from the dictionary.
            txtPassword.Text = "";
            txtConfirmPwd.Text = "";
            txtAdvancedKey.Text = "";
            txtEapAnon.Text = dict.IW_EAP_ANON;
            txtEAPPrivateKey.Text = "";
            txtPACPW.Text = "";
            chkVerifyServerCert.Checked = dict.IW_EAP_VERIFY == "1" ? true : false;
            chkEAPPAC.Checked = dict.IW_EAP_AUTO_PAC == "1" ? true : false;

            // The Switch helpers run after all the WLAN values are set and read the controls'
            // current state: mode, security method, PAC, PSK, EAP, then EAP inner protocol.
            // cbSecurityFunction, cbEAP and cbEAPInner must have a non-null SelectedValue here,
            // because ToString on null throws.
            CL4NX_SwitchWLANMode(radioWLANInfra.Checked);
            CL4NX_SwitchSecurityMethod(cbSecurityFunction.SelectedValue.ToString());
            CL4NX_SwitchPAC(chkEAPPAC.Checked);
            CL4NX_SwitchPSK(radioWPA.Checked);
            CL4NX_SwitchEAP(cbEAP.SelectedValue.ToString());
            CL4NX_SwitchEAPInnerProtocol(cbEAP.SelectedValue.ToString(), cbEAPInner.SelectedValue.ToString());

            //These settings are disabled.
            rdWlanDHCP_off.Enabled = false;
            rdWlanDHCP_on.Enabled = false;
            btnWLAN_DHCP.Enabled = false;
            rdRARP_off.Enabled = false;
            rdRARP_on.Enabled = false;
            btnWLAN_RARP.Enabled = false;
            txtSocketTimeout.Enabled = false;
            btnWLAN_socket.Enabled = false;

            //External signal.
            rdoIE_EXTSIG_ENABLED.Checked = dict.IE_EXTSIG == "1" ? true : false;
            // The external-signal enable and retry pairs follow the "1"/"0" rule; the mode and
            // 9-pin selections are direct indexes.
            rdoIE_EXTSIG_DISABLED.Checked = dict.IE_EXTSIG == "0" ? true : false;
            cboIE_EXTMODE.SelectedIndex = Convert.ToInt32(dict.IE_EXTMODE);
            cboEXT_9PIN.SelectedIndex = Convert.ToInt32(dict.IE_EXT_9PIN);
            rdoIE_EXTRETRY_ENABLED.Checked = dict.IE_EXTRETRY == "1" ? true : false;
            rdoIE_EXTRETRY_DISABLED.Checked = dict.IE_EXTRETRY == "0" ? true : false;
            // "2" selects index 0 and "4" selects index 1. Other values leave the selection
            // unchanged; the next combo uses the same mapping.
            if (dict.IE_EXTPRTSTAT == "2")
            {
                cboEXTPRTSTAT.SelectedIndex = 0; // Normal.
            }
            else if (dict.IE_EXTPRTSTAT == "4")
            {
                cboEXTPRTSTAT.SelectedIndex = 1; // Inverted Output logic.
            }
            if (dict.IE_EXTREISUU == "2")
            {
                cboEXTREISUU.SelectedIndex = 0;  // Normal
            }
            else if (dict.IE_EXTREISUU == "4")
            {
                cboEXTREISUU.SelectedIndex = 1;  // Inverted Output logic.
            }
            // The output codes map to indexes in the order OFF, High, Low, Pulse High, Pulse Low,
            // Pulse Mode, Response: "8"→0, "2"→1, "4"→2, "16"→3, "64"→4, "32"→5, "0"→6. For
            // example, "64" selects index 4. An unlisted code leaves the selection unchanged.
            if (dict.IE_EXTRDISPCOMP == "8")
            {
                cboEXTRDISPCOMP.SelectedIndex = 0; //OFF
                // This signal and paper-end are the only two that store their loaded index as a
                // string in an OriginalValue field; for example, code "16" stores "3". An unlisted
                // code leaves that field unchanged too.
                OriginalValueEXTRDISPCOMP = "0";
            }
            else if (dict.IE_EXTRDISPCOMP == "2")
            {
                OriginalValueEXTRDISPCOMP = "1";
                cboEXTRDISPCOMP.SelectedIndex = 1; //High
            }
            else if (dict.IE_EXTRDISPCOMP == "4")
            {
                OriginalValueEXTRDISPCOMP = "2";
                cboEXTRDISPCOMP.SelectedIndex = 2; //Low
            }
            else if (dict.IE_EXTRDISPCOMP == "16")
            {
                OriginalValueEXTRDISPCOMP = "3";
                cboEXTRDISPCOMP.SelectedIndex = 3; //Pulse High
            }
            else if (dict.IE_EXTRDISPCOMP == "64")
            {
                OriginalValueEXTRDISPCOMP = "4";
                cboEXTRDISPCOMP.SelectedIndex = 4; //Pulse Low
            }
            else if (dict.IE_EXTRDISPCOMP == "32")
            {
                OriginalValueEXTRDISPCOMP = "5";
                cboEXTRDISPCOMP.SelectedIndex = 5; //Pulse Mode
            }
            else if (dict.IE_EXTRDISPCOMP == "0")
            {
                OriginalValueEXTRDISPCOMP = "6";
                cboEXTRDISPCOMP.SelectedIndex = 6; //Response
            }

            // Same code-to-index mapping as the signal above, again recording the index in
            // OriginalValueEXTPAPEREND.
            if (dict.IE_EXTPAPEREND == "8")
            {
                OriginalValueEXTPAPEREND = "0";
                cboEXTPAPEREND.SelectedIndex = 0; //OFF
            }
            else if (dict.IE_EXTPAPEREND == "2")
            {
                OriginalValueEXTPAPEREND = "1";
                cboEXTPAPEREND.SelectedIndex = 1; //High
            }
            else if (dict.IE_EXTPAPEREND == "4")
            {
                OriginalValueEXTPAPEREND = "2";
                cboEXTPAPEREND.SelectedIndex = 2; //Low
            }
            else if (dict.IE_EXTPAPEREND == "16")
            {
                OriginalValueEXTPAPEREND = "3";
                cboEXTPAPEREND.SelectedIndex = 3; //Pulse High
            }
            else if (dict.IE_EXTPAPEREND == "64")
            {
                OriginalValueEXTPAPEREND = "4";
                cboEXTPAPEREND.SelectedIndex = 4; //Pulse Low
            }
            else if (dict.IE_EXTPAPEREND == "32")
            {
                OriginalValueEXTPAPEREND = "5";
                cboEXTPAPEREND.SelectedIndex = 5; //Pulse Mode
            }
            else if (dict.IE_EXTPAPEREND == "0")
            {
                OriginalValueEXTPAPEREND = "6";
                cboEXTPAPEREND.SelectedIndex = 6; //Response
            }

            // Same mapping, but no original value is stored. The same holds for the machine-error,
            // print-complete, offline and ribbon-near signals below.
            if (dict.IE_EXTRBNEND == "8")
            {
                cboEXTRBNEND.SelectedIndex = 0; //OFF
            }
            else if (dict.IE_EXTRBNEND == "2")
            {
                cboEXTRBNEND.SelectedIndex = 1; //High
            }
            else if (dict.IE_EXTRBNEND == "4")
            {
                cboEXTRBNEND.SelectedIndex = 2; //Low
            }
            else if (dict.IE_EXTRBNEND == "16")
            {
                cboEXTRBNEND.SelectedIndex = 3; //Pulse High
            }
            else if (dict.IE_EXTRBNEND == "64")
            {
                cboEXTRBNEND.SelectedIndex = 4; //Pulse Low
            }
            else if (dict.IE_EXTRBNEND == "32")
            {
                cboEXTRBNEND.SelectedIndex = 5; //Pulse Mode
            }
            else if (dict.IE_EXTRBNEND == "0")
            {
                cboEXTRBNEND.SelectedIndex = 6; //Response
            }

            // "8" selects OFF at index 0 and "0" selects Response at index 6, as above.
            if (dict.IE_EXTMCNERR == "8")
            {
                cboEXTMCNERR.SelectedIndex = 0; //OFF
            }
            else if (dict.IE_EXTMCNERR == "2")
            {
                cboEXTMCNERR.SelectedIndex = 1; //High
            }
            else if (dict.IE_EXTMCNERR == "4")
            {
                cboEXTMCNERR.SelectedIndex = 2; //Low
            }
            else if (dict.IE_EXTMCNERR == "16")
            {
                cboEXTMCNERR.SelectedIndex = 3; //Pulse High
            }
            else if (dict.IE_EXTMCNERR == "64")
            {
                cboEXTMCNERR.SelectedIndex = 4; //Pulse Low
            }
            else if (dict.IE_EXTMCNERR == "32")
            {
                cboEXTMCNERR.SelectedIndex = 5; //Pulse Mode
            }
            else if (dict.IE_EXTMCNERR == "0")
            {
                cboEXTMCNERR.SelectedIndex = 6; //Response
            }

            // Unlisted codes keep whatever the combo held before.
            if (dict.IE_EXTPRNCOMP == "8")
            {
                cboEXTPRNCOMP.SelectedIndex = 0; //OFF
            }
            else if (dict.IE_EXTPRNCOMP == "2")
            {
                cboEXTPRNCOMP.SelectedIndex = 1; //High
            }
            else if (dict.IE_EXTPRNCOMP == "4")
            {
                cboEXTPRNCOMP.SelectedIndex = 2; //Low
            }
            else if (dict.IE_EXTPRNCOMP == "16")
            {
                cboEXTPRNCOMP.SelectedIndex = 3; //Pulse High
            }
            else if (dict.IE_EXTPRNCOMP == "64")
            {
                cboEXTPRNCOMP.SelectedIndex = 4; //Pulse Low
            }
            else if (dict.IE_EXTPRNCOMP == "32")
            {
                cboEXTPRNCOMP.SelectedIndex = 5; //Pulse Mode
            }
            else if (dict.IE_EXTPRNCOMP == "0")
            {
                cboEXTPRNCOMP.SelectedIndex = 6; //Response
            }

            // The offline signal uses the same seven codes.
            if (dict.IE_EXTOFFLINE == "8")
            {
                cboEXTOFFLINE.SelectedIndex = 0; //OFF
            }
            else if (dict.IE_EXTOFFLINE == "2")
            {
                cboEXTOFFLINE.SelectedIndex = 1; //High
            }
            else if (dict.IE_EXTOFFLINE == "4")
            {
                cboEXTOFFLINE.SelectedIndex = 2; //Low
            }
            else if (dict.IE_EXTOFFLINE == "16")
            {
                cboEXTOFFLINE.SelectedIndex = 3; //Pulse High
            }
            else if (dict.IE_EXTOFFLINE == "64")
            {
                cboEXTOFFLINE.SelectedIndex = 4; //Pulse Low
            }
            else if (dict.IE_EXTOFFLINE == "32")
            {
                cboEXTOFFLINE.SelectedIndex = 5; //Pulse Mode
            }
            else if (dict.IE_EXTOFFLINE == "0")
            {
                cboEXTOFFLINE.SelectedIndex = 6; //Response
            }

            // This is the last external-signal combo filled before the load is marked complete.
            if (dict.IE_EXTRBNNEAR == "8")
            {
                cboEXTRBNNEAR.SelectedIndex = 0; //OFF
            }
            else if (dict.IE_EXTRBNNEAR == "2")
            {
                cboEXTRBNNEAR.SelectedIndex = 1; //High
            }
            else if (dict.IE_EXTRBNNEAR == "4")
            {
                cboEXTRBNNEAR.SelectedIndex = 2; //Low
            }
            else if (dict.IE_EXTRBNNEAR == "16")
            {
                cboEXTRBNNEAR.SelectedIndex = 3; //Pulse High
            }
            else if (dict.IE_EXTRBNNEAR == "64")
            {
                cboEXTRBNNEAR.SelectedIndex = 4; //Pulse Low
            }
            else if (dict.IE_EXTRBNNEAR == "32")
            {
                cboEXTRBNNEAR.SelectedIndex = 5; //Pulse Mode
            }
            else if (dict.IE_EXTRBNNEAR == "0")
            {
                cboEXTRBNNEAR.SelectedIndex = 6; //Response
            }

            // Set only after every control is filled. The early returns and any exception thrown
            // above leave this flag unchanged.
            isFormAfterLoaded = true;

            return true;
        }
        //Get the value in GUI.
        string GetCurrentGUIWepKey(int value)
        {
            string rtnVal = "";
            int radioValue = value;

            // Values 1 to 4 return the text of txtWepKey1 to txtWepKey4. Any other value, 0
            // included, falls back to key 1; for example, 5 returns txtWepKey1.Text. These boxes
            // are separate from the txtWEPKey*x boxes that LoadCL4NX clears.
            switch (radioValue)
            {
                case 1:
                    rtnVal = txtWepKey1.Text;
                    break;
                case 2:
                    rtnVal = txtWepKey2.Text;
                    break;
                case 3:
                    rtnVal = txtWepKey3.Text;
                    break;
                case 4:
                    rtnVal = txtWepKey4.Text;
                    break;
                default:
                    rtnVal = txtWepKey1.Text;
                    break;
            }
            return rtnVal;
        }

        //Chose default value. 
        private void cgWLANDefaultValue()
        {
            //WLAN.
            cbChannel.SelectedItem = "11";
            // These combos are set by item text, so the chosen defaults depend on the items
            // containing exactly these strings.
            cbSecurityType.SelectedItem = "None";

            //WEP.
            cbWLAN_auth.SelectedItem = "Open System";

            //WPA.
            cbWPA_authentication.SelectedItem = "WPA-PSK";
            cbWLAN_Encryption.SelectedItem = "TKIP";
            cbEAP_Auth.SelectedItem = "None";

            //WEP.
            cbWepKeyIndex.SelectedItem = "1";

            //Window title CG.
            Text = "CG " + LanguageStrings.CTICItfcConfDialog;
            // The title starts with the "CG " prefix and is replaced only for the CL4NX series.
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                Text = "CL4NX " + LanguageStrings.CTICItfcConfDialog;
            }
        }

        //Window's load event. 
        private void CTInterfaceConf_Load(object sender, EventArgs e)
        {
            // Every model other than CL4NX gets these fixed starting selections before the serial
            // settings are read.
            if (!printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                //Serial RS-232.
                cbBaudRate.SelectedIndex = 1;
                cbDatabit.SelectedIndex = 0;
                cbParity.SelectedIndex = 0;
                cbFlowCtrl.SelectedIndex = 0;
                cbStopbit.SelectedIndex = 0;

                //Bluetooth.
                cbAuthentication.SelectedIndex = 0;
                cbBlueMode.SelectedIndex = 0;

                //LAN.
                cbLanMode.SelectedIndex = 0;

                //Models that don't support the highest baud rate. 
                if (printer.Model.Equals(ObviBexer.CG4Series)
                    || printer.Model.Equals(ObviBexer.CG4Series)
                    || printer.Model.Equals(ObviBexer.CZ4Series))
                {
                    // Removes the last baud-rate item, so the highest rate is expected to be last
                    // in the list. This runs before readSerialInfo.
                    cbBaudRate.Items.RemoveAt(cbBaudRate.Items.Count - 1);
                }

                //Get the interface setting; the defaults above stay only where the read fails.
                readSerialInfo();
            }
            else 
            {
                //Action for getting CL4NX settings.
                if(!LoadCL4NX())
                {
                    // Shown only when LoadCL4NX returns false. On the read-error path, Close has
                    // already been called on the form.
                    btnRefresh.Visible = true;
                }
            }
        }

        //Tab of the setting.
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when no tab is selected; nothing is read then.
            if (tabControl1.SelectedIndex == -1)
            {
                return;
            }
            // The default-setting label is shown for every tab and hidden again only for LAN
            // below.
            lblDefaultSetting.Visible = true;
            // For CL4NX the method returns after the label update, so the read flags are consulted
            // only for other models.
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                //CL4NX settings are not reloaded on page change.
                return;
            }
            // Tabs are identified by their displayed text, so the lazy reads below depend on these
            // exact captions.
            if (tabControl1.SelectedTab.Text.Equals("Serial RS232"))
            {
                // read[0] to read[3] correspond to the serial, Bluetooth, LAN and IEEE1284 tabs. A
                // tab's read method is called only while its flag is false.
                if (read[0] == false)
                {
                    readSerialInfo();
                }
            }
            else if (tabControl1.SelectedTab.Text.Equals("Bluetooth"))
            {
                // The Bluetooth read also requires tabPage2 to be enabled.
                if (read[1] == false && tabPage2.Enabled == true)
                {
                    readBluetoothInfo();
                }
            }
            else if (tabControl1.SelectedTab.Text.Equals("LAN"))
            {
                if (read[2] == false)
                {
                    readLANInfo();
                }
                // The LAN tab is the only tab that hides the default-setting label.
                lblDefaultSetting.Visible = false;
            }
            else if (tabControl1.SelectedTab.Text.Equals("IEEE1284"))
            {
                // The IEEE1284 read also requires ctIEEEtab to be enabled.
                if (read[3] == false && ctIEEEtab.Enabled == true)
                {
                    readIEEE1284Info();
                }
            }
        }
    }
}
