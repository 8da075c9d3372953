/*
 * Turns the connection settings chosen in this dialog into printer command text, and enables or
 * disables related fields as the user changes selections. Each Set button gathers control values
 * into newline-separated KEY:value lines and passes them with a two-letter tag (II, IU, IL or IW)
 * to BuildCommands. The result is then sent through SendCommand. The wireless path runs
 * btnSecurity_Click, then CL4NX_GatherAllGUIData, which calls ValidateCL4NXEntry first and then
 * appends EAP lines from CL4NX_GetEAPModeDetailGUI. The change handlers set Enabled flags that the
 * gather and validate steps read later, so those flags decide which lines are checked and sent.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms.VisualStyles;

namespace obviBex.dialog
{
	/// <summary>
	/// This dialog window is for the user to set up the connection controls
	/// </summary>
	public partial class CTInterfaceConf : Form
	{
		/// <summary>
		/// When I clicked this button, the interface will fire this event "btnSetIE_Click"
		/// and send the command to printer
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSetIE_Click(object sender, EventArgs e)
		{
			//Add the eport parallel command
			StringBuilder commands = new StringBuilder();

			// The BCC radio becomes 1 or 0, but it is only written when the chosen protocol maps
			// to code "2".
			Int32 checkState = this.radioIEBCCEnabled.Checked ? 1 : 0;

			String protocolString = "";
			// The combo index maps to protocol codes that skip 1: index 0 gives "0", 1 gives "2"
			// and 2 gives "3". Any other index, such as -1 with nothing selected, leaves
			// protocolString empty, and "PROTOCOL:" then goes out with no value.
			Int32 indx = this.cbIEprotocol.SelectedIndex;
			if (indx.ToString() == "0")
			{
				protocolString = "0";
			}
			else if (this.cbIEprotocol.SelectedIndex.ToString() == "1")
			{
				protocolString = "2";
			}
			else if (this.cbIEprotocol.SelectedIndex.ToString() == "2")
			{
				protocolString = "3";
			}

			String ieData = "";
			// The STATUS5_BCC line is added only for index 1, which is the same index
			// cbIEprotocol_SelectedIndexChanged uses to enable the BCC group. For example, index 1
			// with BCC enabled gives "STATUS5_BCC:1", a newline, then "PROTOCOL:2".
			if (protocolString == "2") ieData = ieData + "STATUS5_BCC:" + checkState + Environment.NewLine;
			ieData = ieData + "PROTOCOL:" + protocolString;
			// The PROTOCOL line is last and has no trailing newline.
			commands.Append(BuildCommands(ieData, "II"));

			if (!commands.Equals(""))
			{
				this.SendCommand(commands.ToString());
			}
		}

		/// <summary>
		/// When I clicked this button, the interface will fire this event "btnUSBSet_Click"
		/// and send the command to printer
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnUSBSet_Click(object sender, EventArgs e)
		{
			StringBuilder commands = new StringBuilder();

			// S84EX and S86EX models get a raw escape sequence, and CL4NX gets KEY:value text. Any
			// other model leaves the builder empty.
			if (this.printer.Model.Equals(ObviBexer.S84EXSeries)
				|| this.printer.Model.Equals(ObviBexer.S86EXSeries))
			{
				// The 0-based protocol index is inserted as decimal digits between the escape
				// prefix and suffix. For example, index 2 gives ESC "A" ESC "I42" ESC "Z".
				commands.Append((Char)27 + "A" + (Char)27 + "I4");
				commands.Append(this.comboUSBProtocol.SelectedIndex.ToString());
				commands.Append((Char)27 + "Z");
			}
			else if (this.printer.Model.Equals(ObviBexer.CL4NXSeries))
			{
				Int32 checkState = this.radioUSBBCCEnabled.Checked ? 1 : 0;

				String usbData = "";
				Int32 usbIndx = this.comboUSBProtocol.SelectedIndex;
				// Unlike the IE path, the raw combo index is sent as the protocol value. BCC is
				// written only at index 1, the index at which
				// comboUSBProtocol_SelectedIndexChanged enables the USB BCC radios.
				if (usbIndx.ToString() == "1") usbData = usbData + "STATUS5_BCC:" + checkState + Environment.NewLine;
				usbData = usbData + "PROTOCOL:" + this.comboUSBProtocol.SelectedIndex.ToString();
				commands.Append(BuildCommands(usbData, "IU"));
			}

			if (!commands.Equals(""))
			{
				this.SendCommand(commands.ToString());
			}
		}

		/// <summary>
		/// When I clicked this button, the interface will fire this event "btnILSet_Click"
		/// and send the command to printer
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnILSet_Click(object sender, EventArgs e)
		{
			StringBuilder commands = new StringBuilder();

			String IPAddress = "";
			String SubNetMask = "";
			String Gateway = "";
			String DNSPrimaryIPAddr = "";
			String DNSSecondaryIPAddr = "";
			// Each radio pair is turned into the string "1" or "0" so it can be appended directly.
			String checkState = this.radioILBCCEnabled.Checked ? "1" : "0";

			String checkState2 = this.radioILLPDEnabled.Checked ? "1" : "0";
			String checkState3 = this.radioILFTPEnabled.Checked ? "1" : "0";
			String checkState4 = this.radioILDHCPEnabled.Checked ? "1" : "0";

			// The address boxes are trimmed, while the keepalive and IPv6 boxes below are sent
			// exactly as typed.
			IPAddress = this.txtILIPAddress.Text.Trim();
			SubNetMask = this.txtILSubNet.Text.Trim();
			Gateway = this.txtILGateway.Text.Trim();
			DNSPrimaryIPAddr = this.txtILPrimary.Text.Trim();
			DNSSecondaryIPAddr = this.txtILSecondary.Text.Trim();

			String ilData = "";
			// DHCP is written first. The static IPv4 lines follow only when DHCP is off, so with
			// DHCP on the printer receives no address fields at all.
			ilData = "DHCPv4:" + checkState4 + Environment.NewLine;
            if (checkState4 == "0")
            {
                ilData = ilData + "IPv4_ADDRESS:" + IPAddress + Environment.NewLine;
                ilData = ilData + "IPv4_SUBNETMASK:" + SubNetMask + Environment.NewLine;
                ilData = ilData + "IPv4_DEFGATEWAY:" + Gateway + Environment.NewLine;
                ilData = ilData + "IPv4_DNSPrimaryIPAddress:" + DNSPrimaryIPAddr + Environment.NewLine;
                ilData = ilData + "IPv4_DNSSecondaryIPAddress:" + DNSSecondaryIPAddr + Environment.NewLine;
            }

			ilData = ilData + "LPD:" + checkState2 + Environment.NewLine;
			ilData = ilData + "FTP:" + checkState3 + Environment.NewLine;
			ilData = ilData + "KEEPALIVETIME:" + this.txtILKEEPALIVETIME.Text + Environment.NewLine;
			ilData = ilData + "KEEPALIVECOUNT:" + this.txtILKEEPALIVECOUNT.Text + Environment.NewLine;
			// Combo indexes are sent as decimal numbers, which is -1 when nothing is selected.
			ilData = ilData + "SOCKET_CANCEL:" + this.cboILSOCKET_CANCEL.SelectedIndex.ToString() + Environment.NewLine;
			ilData = ilData + "IPv6_ADDSET:" + this.cboILIPv6_ADDSET.SelectedIndex.ToString() + Environment.NewLine;
			ilData = ilData + "IPv6_ADDRESS:" + this.txtILIPv6_ADDRESS.Text + Environment.NewLine;
			ilData = ilData + "IPv6_ROUTER:" + this.txtILIPv6_ROUTER.Text + Environment.NewLine;
			ilData = ilData + "IPv6_PREFIX:" + this.txtILIPv6_PREFIX.Text + Environment.NewLine;
			ilData = ilData + "IPv6_DNSPrimaryIPAddress:" + this.txtILIPv6_DNSPrimaryIPAddress.Text + Environment.NewLine;

			Int32 indx = this.comboILProtocol.SelectedIndex;
			// BCC is written only at protocol index 3, the index at which
			// comboILProtocol_SelectedIndexChanged enables the BCC group box.
			if (indx.ToString() == "3") ilData = ilData + "STATUS5_BCC:" + checkState + Environment.NewLine;
            // PROTOCOL is the final line and has no trailing newline, like the other Set handlers.
            ilData = ilData + "PROTOCOL:" + this.comboILProtocol.SelectedIndex.ToString();
            commands.Append(BuildCommands(ilData, "IL"));

			if (!commands.Equals(""))
			{
				this.SendCommand(commands.ToString());
			}
		}

		/// <summary>
		/// Enables or disables the static IPv4 boxes. The DHCP radio handlers below pass false when
		/// DHCP is enabled and true when it is disabled.
		/// </summary>
		private void CL4NXEnableILControls(Boolean flag)
		{
			this.txtILIPAddress.Enabled = flag;
			this.txtILSubNet.Enabled = flag;
			this.txtILGateway.Enabled = flag;
			this.txtILPrimary.Enabled = flag;
			this.txtILSecondary.Enabled = flag;
		}

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // If LoadCL4NX reports failure, the refresh button is shown so the user can retry. On
            // success its visibility is left as it is.
            if (!LoadCL4NX()) this.btnRefresh.Visible = true;
        }

        private void radioWLANInfra_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers pass radioWLANInfra.Checked, so whichever radio fires, the
            // result follows the infrastructure radio's state.
            this.CL4NX_SwitchWLANMode(this.radioWLANInfra.Checked);
        }

        private void radioWLANAdHoc_CheckedChanged(object sender, EventArgs e)
        {
            this.CL4NX_SwitchWLANMode(this.radioWLANInfra.Checked);
        }

        private void CL4NX_SwitchWLANMode(Boolean isWLANInfra)
        {
            // The current security value is saved before the DataSource is replaced, so it can be
            // reselected after rebinding.
            String selItem = this.cbSecurityFunction.SelectedValue == null ? "" : this.cbSecurityFunction.SelectedValue.ToString();

            if (isWLANInfra)
            {
                // The infrastructure list restores the previous value without a check. The ad hoc
                // list restores it only when securitytype2 contains that key.
                this.cbSecurityFunction.DataSource = new BindingSource(securitytype, null);
                if (!string.IsNullOrEmpty(selItem)) this.cbSecurityFunction.SelectedValue = selItem;
            }
            else
            {
                this.cbSecurityFunction.DataSource = new BindingSource(securitytype2, null);
                if (!string.IsNullOrEmpty(selItem) && securitytype2.ContainsKey(selItem)) this.cbSecurityFunction.SelectedValue = selItem;
            }

            // The WPA and EAP tabs are usable only in infrastructure mode and the channel only in
            // ad hoc mode, which matches the gather step writing CHANNEL only for ad hoc.
            this.tabWPA.Enabled = isWLANInfra;
            this.tabEAP.Enabled = isWLANInfra;

            this.lbChannel.Enabled = !isWLANInfra;
            this.cbChannelx.Enabled = !isWLANInfra;
        }

        private void btnSecurity_Click(object sender, EventArgs e)
        {
            // The gather step returns an empty string only when ValidateCL4NXEntry fails, because
            // a successful run always adds at least the WLANMODE line. In that case the validation
            // message has already been shown and this message follows it.
            var data = CL4NX_GatherAllGUIData();
            if (string.IsNullOrEmpty(data))
            {
                MessageBox.Show(obviBex.Resources.MultiLanguage.LanguageStrings.CTICNoDataToSetDZ);
                return;
            }

            String commands = BuildCommands(data, "IW");

            if (!commands.Equals(""))
            {
                this.SendCommand(commands);
            }
        }

        /// <summary>
        /// Maps true to "1" and false to "0", the flag format used by the KEY:value lines.
        /// </summary>
        public static string GetSettingBool(bool value)
        {
            return value ? "1" : "0";
        }

        private string CL4NX_GatherAllGUIData()
        {
            if (!ValidateCL4NXEntry()) return "";

            String data = "";
            // WLANMODE is 1 for ad hoc and 0 for infrastructure, taken from the ad hoc radio.
            data = data + "WLANMODE:" + GetSettingBool(this.radioWLANAdHoc.Checked) + Environment.NewLine;
            data = data + "ESSID:" + this.txtSSIDx.Text.Trim() + Environment.NewLine;
            data = data + "HIDEESSID:" + GetSettingBool(this.chkHiddenSSID.Checked) + Environment.NewLine;

            // The same security combo value is sent under WLANNETWORKSECAD in ad hoc mode and
            // under WLANNETWORKSECINF in infrastructure mode. Only ad hoc adds CHANNEL.
            if (this.radioWLANAdHoc.Checked)
            {
                data = data + "CHANNEL:" + this.cbChannelx.SelectedValue + Environment.NewLine;
                data = data + "WLANNETWORKSECAD:" + this.cbSecurityFunction.SelectedValue + Environment.NewLine;
            }
            else
            {
                data = data + "WLANNETWORKSECINF:" + this.cbSecurityFunction.SelectedValue + Environment.NewLine;
            }

            // The security code picks the extra lines. Code 0 adds nothing, 1 adds the WEP lines,
            // 2 and 3 add WPAAUTH and possibly a PSK, and any code above 1 adds EAP lines when
            // tabEAP is enabled.
            Int32 security = Convert.ToInt32(this.cbSecurityFunction.SelectedValue);
            if (security == 1)
            {
                data = data + "WEPAUTH:" + GetSettingBool(this.rdAuthen2.Checked) + Environment.NewLine;
                data = data + "WEPKEYINDEX:" + this.cbWEPIndex.SelectedValue + Environment.NewLine;
                // Only non-empty WEP key boxes are sent, each passed through CL4NXEncode, which
                // matches the validation skipping empty boxes.
                if (this.txtWEPKey1x.Text.Length > 0) data = data + "WEPKEY1:" + CommonUtilities.CL4NXEncode(this.txtWEPKey1x.Text) + Environment.NewLine;
                if (this.txtWEPKey2x.Text.Length > 0) data = data + "WEPKEY2:" + CommonUtilities.CL4NXEncode(this.txtWEPKey2x.Text) + Environment.NewLine;
                if (this.txtWEPKey3x.Text.Length > 0) data = data + "WEPKEY3:" + CommonUtilities.CL4NXEncode(this.txtWEPKey3x.Text) + Environment.NewLine;
                if (this.txtWEPKey4x.Text.Length > 0) data = data + "WEPKEY4:" + CommonUtilities.CL4NXEncode(this.txtWEPKey4x.Text) + Environment.NewLine;
            }
            else if (security > 1)
            {
                if (security < 4)
                {
                    // WPAAUTH is 0 for the WPA radio, 1 for the EAP radio, and 2 for any other
                    // radio.
                    data = data + "WPAAUTH:" + (this.radioWPA.Checked ? "0" : this.radioEAP.Checked ? "1" : "2") + Environment.NewLine;
                    if (this.radioWPA.Checked)
                    {
                        data = data + "PSK:" + CommonUtilities.CL4NXEncode(this.txtAdvancedKey.Text) + Environment.NewLine;
                    }
                }

                // tabEAP.Enabled is set by CL4NX_SwitchPSK, which disables it when WPA-PSK is
                // chosen, so PSK and EAP lines are not sent together.
                if (this.tabEAP.Enabled)
                {
                    data = data + "EAPMODE:" + this.cbEAP.SelectedValue + Environment.NewLine;
                    data += CL4NX_GetEAPModeDetailGUI(this.cbEAP.SelectedValue.ToString());
                }
            }

            return data;
        }

        public static bool IsHexString(string str)
        {
            // The whole string must consist of one or more hex digits, so an empty string fails.
            return Regex.IsMatch(str, "^[A-Fa-f0-9]+$");
        }

        /// <summary>
        /// Each check throws an Exception with a message, and the first failure ends validation.
        /// The single catch shows that message in one box and returns false.
        /// </summary>
        private bool ValidateCL4NXEntry()
        {
            try
            {
                String value;
                Int32 security = Convert.ToInt32(this.cbSecurityFunction.SelectedValue);
                if (security == 1)
                {
                    // Empty WEP boxes are skipped here, as they are in the gather step.
                    if (this.txtWEPKey1x.Text.Length > 0) ValidateWEPKey(this.txtWEPKey1x.Text, "1");
                    if (this.txtWEPKey2x.Text.Length > 0) ValidateWEPKey(this.txtWEPKey2x.Text, "2");
                    if (this.txtWEPKey3x.Text.Length > 0) ValidateWEPKey(this.txtWEPKey3x.Text, "3");
                    if (this.txtWEPKey4x.Text.Length > 0) ValidateWEPKey(this.txtWEPKey4x.Text, "4");
                }

                if (security > 1)
                {
                    // A PSK is checked only for codes 2 and 3 with the WPA radio. It must be
                    // non-empty, and exactly 64 characters means all hex; otherwise it needs 8 to
                    // 63 characters. For example, 7 characters fail, 20 pass, and 64 non-hex
                    // characters fail.
                    if (security < 4 && this.radioWPA.Checked)
                    {
                        value = this.txtAdvancedKey.Text;
                        if (value.Length == 0) throw new Exception("PSK Key cannot be empty!");
                        if (value.Length == 64)
                        {
                            if (!IsHexString(value)) throw new Exception("PSK Key must be hex!");
                        }
                        else if (value.Length < 8 || value.Length > 63)
                        {
                            throw new Exception("PSK Key must be 8-63 dight ASCII characters!");
                        }
                    }

                    // The EAP fields are checked only when tabEAP is enabled, the same condition
                    // the gather step uses. The username is trimmed before its length check, but
                    // the password is not.
                    if (this.tabEAP.Enabled)
                    {
                        value = this.txtUserNamex.Text.Trim();
                        if (value.Length > 63) throw new Exception("EAP Username must be  0 - 63 digit!");

                        value = this.txtPassword.Text;
                        if (value.Length > 32) throw new Exception("EAP Password must be  0 - 32 digit!");
                        if (value != this.txtConfirmPwd.Text) throw new Exception("EAP Password Confirm fail!");

                        // The PAC password is checked only when the PAC panel is enabled and the
                        // box is not empty.
                        if (this.pnlPAC.Enabled && this.txtPACPW.Text.Length > 0 && !IsHexString(this.txtPACPW.Text))
                        {
                            throw new Exception("PAC P/W must be hex!");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(obviBex.Resources.MultiLanguage.LanguageStrings.CTICWLANValFailedDZ + ": " + ex.Message,
                    obviBex.Resources.MultiLanguage.LanguageStrings.CTICWLANValFailedDZ,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lengths of 5, 13, 10 and 26 are accepted. Only 10 and 26 must be hex, so "ABCDEFGHIJ"
        /// (10 characters, not hex) fails while any 5-character text passes.
        /// </summary>
        private void ValidateWEPKey(string str, string idx)
        {
            if (str.Length != 5 && str.Length != 13 && str.Length != 10 && str.Length != 26)
            {
                throw new Exception("WEB Key " + idx + " must be (10 or 26 digit Hex) or (5 or 13 digit ASCII char)!");
            }

            if ((str.Length == 10 || str.Length == 26) && !IsHexString(str))
            {
                throw new Exception("WEP Key " + idx + " must be hex!");
            }
        }

        /// <summary>
        /// Clears all modified flags. Each text-changed handler below marks key n at index n minus
        /// one.
        /// </summary>
        private void ResetWEPKeyFlags()
        {
            for (int i = 0; i < WEPKeyModified.Length; i++)
            {
                WEPKeyModified[i] = false;
            }
        }

        private void txtWEPKey1x_TextChanged(object sender, EventArgs e)
        {
            WEPKeyModified[0] = true;
        }

        private void txtWEPKey3x_TextChanged(object sender, EventArgs e)
        {
            WEPKeyModified[2] = true;
        }

        private void txtWEPKey2x_TextChanged(object sender, EventArgs e)
        {
            WEPKeyModified[1] = true;
        }

        private void txtWEPKey4x_TextChanged(object sender, EventArgs e)
        {
            WEPKeyModified[3] = true;
        }

        private void cbEAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CL4NX_SwitchEAP(this.cbEAP.SelectedValue.ToString());
        }

        /// <summary>
        /// Every EAP-related control is disabled first, and each mode then enables its own subset.
        /// Mode "1", like any unmatched value, leaves them all disabled.
        /// </summary>
        private void CL4NX_SwitchEAP(string data)
        {
            this.pnlAnonID.Enabled = false;
            this.chkVerifyServerCert.Enabled = false;
            this.cbEAPInner.Enabled = false;
            this.pnlPrivateKey.Enabled = false;
            this.pnlPAC.Enabled = false;

            // The inner selection is saved before rebinding and restored only if the new list
            // contains it.
            String selItem = this.cbEAPInner.SelectedValue == null ? "" : this.cbEAPInner.SelectedValue.ToString();

            // Modes 0, 2 and 4 rebind the inner list to the fast, peap or ttls set. Mode 0 enables
            // every panel, while mode 3 enables only certificate verification and the private key.
            switch (data)
            {
                case "0":
                    this.cbEAPInner.DataSource = new BindingSource(innerfast, null);
                    if (!string.IsNullOrEmpty(selItem) && innerfast.ContainsKey(selItem)) this.cbEAPInner.SelectedValue = selItem;
                    this.pnlAnonID.Enabled = true;
                    this.chkVerifyServerCert.Enabled = true;
                    this.cbEAPInner.Enabled = true;
                    this.pnlPrivateKey.Enabled = true;
                    this.pnlPAC.Enabled = true;
                    break;
                case "1":
                    break;
                case "2":
                    this.cbEAPInner.DataSource = new BindingSource(innerpeap, null);
                    if (!string.IsNullOrEmpty(selItem) && innerpeap.ContainsKey(selItem)) this.cbEAPInner.SelectedValue = selItem;
                    this.pnlAnonID.Enabled = true;
                    this.chkVerifyServerCert.Enabled = true;
                    this.cbEAPInner.Enabled = true;
                    break;
                case "3":
                    this.chkVerifyServerCert.Enabled = true;
                    this.pnlPrivateKey.Enabled = true;
                    break;
                case "4":
                    this.cbEAPInner.DataSource = new BindingSource(innerttls, null);
                    if (!string.IsNullOrEmpty(selItem) && innerttls.ContainsKey(selItem)) this.cbEAPInner.SelectedValue = selItem;
                    this.cbEAPInner.Enabled = true;
                    this.pnlAnonID.Enabled = true;
                    this.chkVerifyServerCert.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// The username and encoded password are always written, and the mode then adds its own
        /// lines. Mode "1" shares the "2" branch and writes INNER_PEAP.
        /// </summary>
        private string CL4NX_GetEAPModeDetailGUI(string data)
        {
            String detail = "";
            detail = detail + "EAP_USERNAME:" + this.txtUserNamex.Text.Trim() + Environment.NewLine;
            detail = detail + "EAP_PASSWORD:" + CommonUtilities.CL4NXEncode(this.txtPassword.Text) + Environment.NewLine;

            String verify = this.chkVerifyServerCert.Checked ? "1" : "0";

            switch (data)
            {
                case "0":
                    detail = detail + "INNER_FAST:" + this.cbEAPInner.SelectedValue + Environment.NewLine;
                    detail = detail + "EAP_ANON:" + this.txtEapAnon.Text.Trim() + Environment.NewLine;
                    detail = detail + "EAP_VERIFY:" + verify + Environment.NewLine;
                    detail = detail + "EAP_PRIVATEKEY:" + CommonUtilities.CL4NXEncode(this.txtEAPPrivateKey.Text) + Environment.NewLine;
                    // The PAC password is sent only when the auto-PAC box is unchecked, which
                    // matches CL4NX_SwitchPAC enabling its text box only in that case.
                    detail = detail + "EAP_AUTO_PAC:" + (this.chkEAPPAC.Checked ? "1" : "0") + Environment.NewLine;
                    if (!this.chkEAPPAC.Checked)
                    {
                        detail = detail + "EAP_PAC_PASS:" + CommonUtilities.CL4NXEncode(this.txtPACPW.Text) + Environment.NewLine;
                    }
                    this.pnlPAC.Enabled = true;
                    break;
                case "1":
                case "2":
                    detail = detail + "INNER_PEAP:" + this.cbEAPInner.SelectedValue + Environment.NewLine;
                    detail = detail + "EAP_ANON:" + this.txtEapAnon.Text.Trim() + Environment.NewLine;
                    detail = detail + "EAP_VERIFY:" + verify + Environment.NewLine;
                    // The private key is written only when its panel is enabled, which
                    // CL4NX_SwitchEAPInnerProtocol decides from the mode and inner pair.
                    if (this.pnlPrivateKey.Enabled)
                    {
                        detail = detail + "EAP_PRIVATEKEY:" + CommonUtilities.CL4NXEncode(this.txtEAPPrivateKey.Text) + Environment.NewLine;
                    }
                    break;
                case "3":
                    detail = detail + "EAP_VERIFY:" + verify + Environment.NewLine;
                    detail = detail + "EAP_PRIVATEKEY:" + CommonUtilities.CL4NXEncode(this.txtEAPPrivateKey.Text) + Environment.NewLine;
                    break;
                case "4":
                    detail = detail + "INNER_TTLS:" + this.cbEAPInner.SelectedValue + Environment.NewLine;
                    detail = detail + "EAP_ANON:" + this.txtEapAnon.Text.Trim() + Environment.NewLine;
                    detail = detail + "EAP_VERIFY:" + verify + Environment.NewLine;
                    if (this.pnlPrivateKey.Enabled)
                    {
                        detail = detail + "EAP_PRIVATEKEY:" + CommonUtilities.CL4NXEncode(this.txtEAPPrivateKey.Text) + Environment.NewLine;
                    }
                    break;
            }

            return detail;
        }

        /// <summary>
        /// Enables the private key panel only for the mode/inner pairs 0/2, 2/4 and 4/8, and
        /// returns the same flag. Every other pair, such as 2/3, disables the panel.
        /// </summary>
        private bool CL4NX_SwitchEAPInnerProtocol(string eapMode, string eapInner)
        {
            bool usePrivateKey = false;
            if (eapMode == "0" && eapInner == "2")
            {
                usePrivateKey = true;
            }
            else if (eapMode == "2" && eapInner == "4")
            {
                usePrivateKey = true;
            }
            else if (eapMode == "4" && eapInner == "8")
            {
                usePrivateKey = true;
            }

            this.pnlPrivateKey.Enabled = usePrivateKey;
            return usePrivateKey;
        }

        private void cbSecurityFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CL4NX_SwitchSecurityMethod(this.cbSecurityFunction.SelectedValue.ToString());
        }

        /// <summary>
        /// tabControl2 is enabled first so that only code "0" ends up disabled. An unmatched code
        /// leaves the individual tabs as they were.
        /// </summary>
        private void CL4NX_SwitchSecurityMethod(string data)
        {
            this.tabControl2.Enabled = true;

            switch (data)
            {
                case "0":
                    this.tabControl2.Enabled = false;
                    break;
                case "1":
                    this.tabWEP.Enabled = true;
                    this.tabWPA.Enabled = false;
                    this.tabEAP.Enabled = false;
                    break;
                case "2":
                case "3":
                    this.tabWEP.Enabled = false;
                    this.tabWPA.Enabled = true;
                    this.tabEAP.Enabled = true;
                    // Codes 2 and 3 reapply the PSK switch so tabEAP follows the WPA radio, while
                    // code 4 forces PSK off so the EAP tab stays enabled.
                    this.CL4NX_SwitchPSK(this.radioWPA.Checked);
                    break;
                case "4":
                    this.tabWEP.Enabled = false;
                    this.tabWPA.Enabled = false;
                    this.tabEAP.Enabled = true;
                    this.CL4NX_SwitchPSK(false);
                    break;
            }
        }

        private void cbEAPInner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Checks both combos for a selected value before converting them to strings for the
            // private key switch.
            if (this.cbEAP.SelectedValue != null && this.cbEAPInner.SelectedValue != null)
            {
                this.CL4NX_SwitchEAPInnerProtocol(this.cbEAP.SelectedValue.ToString(), this.cbEAPInner.SelectedValue.ToString());
            }
        }

        private void chkEAPPAC_CheckedChanged(object sender, EventArgs e)
        {
            this.CL4NX_SwitchPAC(this.chkEAPPAC.Checked);
        }

        private void CL4NX_SwitchPAC(bool value)
        {
            // The PAC password box is usable only when automatic PAC is off.
            this.txtPACPW.Enabled = !value;
        }

        private void radioWPA_CheckedChanged(object sender, EventArgs e)
        {
            // All three radio handlers pass radioWPA.Checked, so the PSK state follows the WPA
            // radio whichever of them fires.
            this.CL4NX_SwitchPSK(this.radioWPA.Checked);
        }

        private void radioEAP_CheckedChanged(object sender, EventArgs e)
        {
            this.CL4NX_SwitchPSK(this.radioWPA.Checked);
        }

        private void radioEAP2_CheckedChanged(object sender, EventArgs e)
        {
            this.CL4NX_SwitchPSK(this.radioWPA.Checked);
        }

        /// <summary>
        /// PSK on enables the key box and its label and disables the EAP tab. PSK off reverses all
        /// three.
        /// </summary>
        private void CL4NX_SwitchPSK(bool wpaPSK)
        {
            if (wpaPSK)
            {
                this.txtAdvancedKey.Enabled = true;
                this.tabEAP.Enabled = false;
                this.lbWPAPSK.Enabled = true;
                return;
            }

            this.lbWPAPSK.Enabled = false;
            this.txtAdvancedKey.Enabled = false;
            this.tabEAP.Enabled = true;
        }

        private void btnCertificateDownload_Click(Object sender, EventArgs e)
        {
            LanCertDownload dialog = new LanCertDownload(this.printer);
            dialog.ShowDialog();
        }

        private void cbFlowCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only CL4NX printers react here. Flow control index 4 enables the BCC radios and any
            // other index disables them.
            if (this.printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                if (this.cbFlowCtrl.SelectedIndex == 4)
                {
                    this.CL4NXEnableIRBCC(true);
                }
                else
                {
                    this.CL4NXEnableIRBCC(false);
                }
            }
        }

        private void CL4NXEnableIRBCC(Boolean flag)
        {
            this.radioIRBCCEnabled.Enabled = flag;
            this.radioIRBCCDisabled.Enabled = flag;
        }

        private void cbIEprotocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                // Index 1 is also the index btnSetIE_Click maps to protocol code "2", the only
                // case it sends STATUS5_BCC.
                if (this.cbIEprotocol.SelectedIndex == 1)
                {
                    this.CL4NXEnableIIBCC(true);
                }
                else
                {
                    this.CL4NXEnableIIBCC(false);
                }
            }
        }

        private void CL4NXEnableIIBCC(Boolean flag)
        {
            this.grpBoxStatus5BCCII.Enabled = flag;
        }

        private void comboUSBProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                // Index 1 matches the index at which btnUSBSet_Click adds the STATUS5_BCC line.
                if (this.comboUSBProtocol.SelectedIndex == 1)
                {
                    this.CL4NXEnableIUBCC(true);
                }
                else
                {
                    this.CL4NXEnableIUBCC(false);
                }
            }
        }

        private void CL4NXEnableIUBCC(Boolean flag)
        {
            this.radioUSBBCCEnabled.Enabled = flag;
            this.radioUSBBCCDisabled.Enabled = flag;
        }

        private void comboILProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                // Index 3 matches the index at which btnILSet_Click adds the STATUS5_BCC line.
                if (this.comboILProtocol.SelectedIndex == 3)
                {
                    this.CL4NXEnableILBCC(true);
                }
                else
                {
                    this.CL4NXEnableILBCC(false);
                }
            }
        }

        private void CL4NXEnableILBCC(Boolean flag)
        {
            this.groupBoxILStatusBCC.Enabled = flag;
        }

        private void radioILDHCPEnabled1_CheckedChanged(object sender, EventArgs e)
        {
            // Turning DHCP on disables the static IPv4 boxes, whose values btnILSet_Click also
            // leaves out in that case.
            this.CL4NXEnableILControls(false);
        }

        private void radioILDHCPDisabled1_CheckedChanged(object sender, EventArgs e)
        {
            this.CL4NXEnableILControls(true);
        }

        private void btnILPortsSet_Click(object sender, EventArgs e)
        {
            StringBuilder commands = new StringBuilder();
            String ilData = "";
            // The ports are sent exactly as typed under the same IL tag as the main network
            // settings, but as a separate command.
            ilData = "PORT1:" + this.txtILPort1.Text + Environment.NewLine;
            ilData = ilData + "PORT2:" + this.txtILPort2.Text + Environment.NewLine;
            ilData = ilData + "PORT3:" + this.txtILPort3.Text;
            commands.Append(BuildCommands(ilData, "IL"));

            if (!commands.Equals(""))
            {
                this.SendCommand(commands.ToString());
            }
        }

        private void btnILNTPSet_Click(object sender, EventArgs e)
        {
            StringBuilder commands = new StringBuilder();
            String ilData = "";
            String checkState = this.rdoSNTP_ENABLED.Checked ? "1" : "0";
            String eRROR = this.rdoSNTP_ERROR_ENABLED.Checked ? "1" : "0";
            // When SNTP is disabled, only "SNTP_ENABLED:0" is sent. When it is enabled, a newline,
            // the server address and the error flag follow, for example "SNTP_ENABLED:1",
            // "NTP_IPv4_ADD:<text>", "SNTP_ERROR:0".
            ilData = "SNTP_ENABLED:" + checkState;
            if (checkState.Equals("1"))
            {
                ilData = ilData + Environment.NewLine;
                ilData = ilData + "NTP_IPv4_ADD:" + this.txtILNTP_IPv4_ADD.Text + Environment.NewLine;
                ilData = ilData + "SNTP_ERROR:" + eRROR;
            }
            commands.Append(BuildCommands(ilData, "IL"));

            if (!commands.Equals(""))
            {
                this.SendCommand(commands.ToString());
            }
        }
    }
}
