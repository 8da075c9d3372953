/*
 * Pushes wireless network settings from this form to a device, in four groups: general, WEP,
 * WPA/WPA2 and EAP. Each group's button handler first calls a Validate method, which returns an
 * empty string when the input passes or a message otherwise. It then calls the matching Set
 * method. Each Set method fills a new STWANInfo object one field at a time and sends that field
 * with SendCommand(wan.getSingleCommand(n), false), so every setting goes out as its own command.
 * Free-text values are sent with a trailing NUL character. The CheckedChanged and
 * SelectedIndexChanged handlers switch dependent inputs on and off to match the current choices.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using obviBex.Resources;
using obviBex.Resources.MultiLanguage;
using obviBex.APICommand;

namespace obviBex.dialog {
	/// <summary>
	/// Summary description for CTInterfaceConf.
	/// </summary>
	public partial class CTInterfaceConf : System.Windows.Forms.Form {
		#region ObviBexer Network Config
		/// <summary>
		/// Sends the general wireless settings. Static addresses, SSID and the numeric timeouts are
		/// sent only when their text is non-blank. WLAN mode, DHCP flag and protocol are always
		/// sent. The result is always false, whatever the sends return.
		/// </summary>
		private bool SetNStypeGeneralConfig() {
			bool blnResult = false;
			STWANInfo wan = new STWANInfo();
			String configValue = "";

			// Manual addresses are used only when the DHCP0 radio is checked. With the other radio
			// checked, the IP, subnet and gateway boxes are ignored even if they hold text.
			if (rdoStypeWZ_DHCP0.Checked) {
				byte[] ipbyte = null;
				configValue = txtStypeWZ_IP.Text.Trim();
				if (!configValue.Equals("")) {
					// IPAddress.Parse throws on malformed text. The exception reaches the click
					// handler, which shows its message. Any commands already sent for earlier
					// fields stay sent.
					ipbyte = System.Net.IPAddress.Parse(configValue).GetAddressBytes();
					configValue = String.Format("{0:D3}", ipbyte[0])
						+ String.Format("{0:D3}", ipbyte[1])
						+ String.Format("{0:D3}", ipbyte[2])
						+ String.Format("{0:D3}", ipbyte[3]);
					wan.Ip_address = configValue;
					this.SendCommand(wan.getSingleCommand(3), false);
				}
				configValue = txtStypeWZ_Subnet.Text.Trim();
				if (!configValue.Equals("")) {
					ipbyte = System.Net.IPAddress.Parse(configValue).GetAddressBytes();
					configValue = String.Format("{0:D3}", ipbyte[0])
						+ String.Format("{0:D3}", ipbyte[1])
						+ String.Format("{0:D3}", ipbyte[2])
						+ String.Format("{0:D3}", ipbyte[3]);
					wan.Subnet_mask = configValue;
					this.SendCommand(wan.getSingleCommand(4), false);
				}
				configValue = txtStypeWZ_Gateway.Text.Trim();
				if (!configValue.Equals("")) {
					ipbyte = System.Net.IPAddress.Parse(configValue).GetAddressBytes();
					configValue = String.Format("{0:D3}", ipbyte[0])
						+ String.Format("{0:D3}", ipbyte[1])
						+ String.Format("{0:D3}", ipbyte[2])
						+ String.Format("{0:D3}", ipbyte[3]);
					wan.Default_gateway = configValue;
					this.SendCommand(wan.getSingleCommand(5), false);
				}
			}

			configValue = txtStypeWZ_SSID.Text.Trim();
			if (!configValue.Equals("")) {
				// The SSID gets a NUL terminator. A blank SSID box sends nothing, so the device
				// keeps its current value.
				wan.Ssid = configValue + (char)0x00;
				this.SendCommand(wan.getSingleCommand(11), false);
			}

			// WLAN mode is "1" when the WLANMode1 radio is checked and "0" for any other state.
			if (rdoStypeWZ_WLANMode1.Checked) {
				wan.Wlan_mode = "1";
			} else {
				wan.Wlan_mode = "0";
			}
			this.SendCommand(wan.getSingleCommand(10), false);

			// The flag is the reverse of the radio suffix: DHCP0 checked sends "0", otherwise "1".
			if (rdoStypeWZ_DHCP0.Checked) {
				wan.Dhcp_bootp = "0";
			} else {
				wan.Dhcp_bootp = "1";
			}
            this.SendCommand(wan.getSingleCommand(1), false);

			// This is gated on whether the WLANMode2 radio is enabled, not on whether it is
			// checked. The channel is padded to two digits, so 6 becomes "06". If no item is
			// selected, ToString on a null SelectedItem throws, and the click handler reports the
			// error.
			if (rdoStypeWZ_WLANMode2.Enabled) {
				configValue = cboStypeWZ_Channel.SelectedItem.ToString();
				if (configValue.Length == 1) configValue = "0" + configValue;
				wan.Channel = configValue;
				this.SendCommand(wan.getSingleCommand(12), false);
			}
            configValue = txtSocketTimeout.Text.Trim();
            if (!configValue.Equals("")) {
                // Left-pads the socket timeout to four digits, so "90" becomes "0090". Text of
                // four or more characters is sent unchanged.
                for (int i = 4 - configValue.Length; i > 0; i--) {
                    configValue = "0" + configValue;
                }
                wan.Socket_timeout = configValue;
                this.SendCommand(wan.getSingleCommand(7), false);
            }

            configValue = cboStypeWZ_FTP.Text.Trim();
			if (!configValue.Equals("")) {
				// Numeric values below 30 are replaced by "30", so "5" and "-5" both become "030".
				// A parse failure is swallowed, so non-numeric text is padded and sent as typed.
				// "45" becomes "045".
				int intValue = 30;
				try {
					intValue = Int32.Parse(configValue);
					if (intValue < 30) configValue = "30";
				} catch (Exception) { }
				for (int i = 3 - configValue.Length; i > 0; i--) {
					configValue = "0" + configValue;
				}
				wan.Ftp_timeout = configValue;
				this.SendCommand(wan.getSingleCommand(8), false);
			}

			// Uses the same minimum-30 and three-digit padding rule as the FTP timeout, here for
			// the LPD timeout.
			configValue = cboStypeWZ_LPD.Text.Trim();
			if (!configValue.Equals("")) {
				int intValue = 30;
				try {
					intValue = Int32.Parse(configValue);
					if (intValue < 30) configValue = "30";
				} catch (Exception) { }
				for (int i = 3 - configValue.Length; i > 0; i--) {
					configValue = "0" + configValue;
				}
				wan.Lpd_timeout = configValue;
				this.SendCommand(wan.getSingleCommand(9), false);
			}
			// The protocol is sent as the combo's index, so with nothing selected the value is
			// "-1".
			configValue = cboStypeWZ_Protocol.SelectedIndex.ToString();

			wan.Protocol_raw_setting = configValue;
			this.SendCommand(wan.getSingleCommand(6), false);

			return blnResult;
		}
		#endregion
		#region Handling Controls Event
		/// <summary>
		/// Neither handler reads Checked, so each acts on every check-state change of its own
		/// radio, in both directions.
		/// </summary>
		private void rdoStypeWZ_DHCP1_CheckedChanged(object sender, EventArgs e) {
			txtStypeWZ_IP.Enabled = false;
			txtStypeWZ_Subnet.Enabled = false;
			txtStypeWZ_Gateway.Enabled = false;
		}

		private void rdoStypeWZ_DHCP0_CheckedChanged(object sender, EventArgs e) {
			txtStypeWZ_IP.Enabled = true;
			txtStypeWZ_Subnet.Enabled = true;
			txtStypeWZ_Gateway.Enabled = true;
		}

		/// <summary>
		/// Validate runs before anything is sent, and a non-empty message blocks all commands. The
		/// success box in finally appears only when no error was shown. It reports that the
		/// requests were issued, not that the device accepted them.
		/// </summary>
		private void btnSETWZ_General_Click(object sender, EventArgs e) {
			bool blnError = false;
			String strMessage = "";
			try {
				strMessage = this.ValidateNStypeGeneralConfig();
				if (strMessage.Equals("")) {
					this.SetNStypeGeneralConfig();
				} else {
					blnError = true;
					MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + strMessage);
				}
			} catch (Exception exc) {
				blnError = true;
				MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + exc.Message);
			} finally {
				if (!blnError) {
					MessageBox.Show(LanguageStrings.CTInterfaceConf_ReqSent2Prn, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// The channel combo is enabled when WLANMode1 changes and disabled when WLANMode2 changes.
		/// </summary>
		private void rdoStypeWZ_WLANMode2_CheckedChanged(object sender, EventArgs e) {
			cboStypeWZ_Channel.Enabled = false;
		}

		private void rdoStypeWZ_WLANMode1_CheckedChanged(object sender, EventArgs e) {
			cboStypeWZ_Channel.Enabled = true;
		}
		#endregion
		#region ObviBexer Network WEP Config
		/// <summary>
		/// Checks the four WEP key lengths after trimming: 5 to 13 characters for ASCII and 10 to
		/// 26 for hex. Blank keys are skipped, and nothing is checked when WEP is disabled. If
		/// neither format radio is checked, both bounds stay 0 and any non-blank key fails. Only
		/// the first failing key is reported; for example, an 8-character hex key returns "Invalid
		/// WEP Key 1" when it is key 1.
		/// </summary>
		private String ValidateNStypeWEPConfig() {
			String message = "";
			if (!rdoStypeWepKeyDisable.Checked) {
				int key0 = 0;
				int key1 = 0;
				if (rdoStypeWepKeyAscii.Checked){
					key0 = 13;
					key1 = 5;
				}else if(rdoStypeWepKeyHex.Checked){
					key0 = 26;
					key1 = 10;
				}
				if (txtStypeWZ_Key1.Text.Trim().Length > 0) {
					if (txtStypeWZ_Key1.Text.Trim().Length > key0
						|| txtStypeWZ_Key1.Text.Trim().Length < key1) {
						return "Invalid WEP Key 1";
					}
				}
				if (txtStypeWZ_Key2.Text.Trim().Length > 0) {
					if (txtStypeWZ_Key2.Text.Trim().Length > key0
						|| txtStypeWZ_Key2.Text.Trim().Length < key1) {
						return "Invalid WEP Key 2";
					}
				}
				if (txtStypeWZ_Key3.Text.Trim().Length > 0) {
					if (txtStypeWZ_Key3.Text.Trim().Length > key0
						|| txtStypeWZ_Key3.Text.Trim().Length < key1) {
						return "Invalid WEP Key 3";
					}
				}
				if (txtStypeWZ_Key4.Text.Trim().Length > 0) {
					if (txtStypeWZ_Key4.Text.Trim().Length > key0
						|| txtStypeWZ_Key4.Text.Trim().Length < key1) {
						return "Invalid WEP Key 4";
					}
				}
			}
			return message;
		}

		/// <summary>
		/// Sends the network authentication index (13) and the WEP on/off flag (14) first. Keys 15
		/// to 18 and the key index 19 follow only when WEP is enabled. Each non-blank key is
		/// prefixed "A" for ASCII or "B" for hex and NUL-terminated, so "abcde" in ASCII goes out
		/// as "Aabcde" plus NUL. A blank key is still sent as a lone NUL. The returned value
		/// reflects only the last send.
		/// </summary>
		private bool SetNStypeWEPConfig() {
			bool blnResult = false;
			STWANInfo wan = new STWANInfo();
			String configValue = "";
			configValue = cboStypeWZ_NetworkAuth.SelectedIndex.ToString();
			wan.Network_authentication = configValue;
			blnResult = this.SendCommand(wan.getSingleCommand(13), false);
			if (rdoStypeWepKeyDisable.Checked) {
				wan.Wep_key_setting = "0";
			} else {
				wan.Wep_key_setting = "1";
			}
			blnResult = this.SendCommand(wan.getSingleCommand(14), false);
			if (!rdoStypeWepKeyDisable.Checked) {
				configValue = txtStypeWZ_Key1.Text.Trim();
				if (!configValue.Equals("")) {
					if (rdoStypeWepKeyAscii.Checked){
						configValue = "A" + configValue;
					}else if (rdoStypeWepKeyHex.Checked){
						configValue = "B" + configValue;
					}
				}
				wan.Wep_key1 = configValue + (char)0x00;
				blnResult = this.SendCommand(wan.getSingleCommand(15), false);
				configValue = txtStypeWZ_Key2.Text.Trim();
				if (!configValue.Equals("")) {
					if (rdoStypeWepKeyAscii.Checked){
						configValue = "A" + configValue;
					}else if (rdoStypeWepKeyHex.Checked){
						configValue = "B" + configValue;
					}
				}
				wan.Wep_key2 = configValue + (char)0x00;
				blnResult = this.SendCommand(wan.getSingleCommand(16), false);
				configValue = txtStypeWZ_Key3.Text.Trim();
				if (!configValue.Equals("")) {
					if (rdoStypeWepKeyAscii.Checked){
						configValue = "A" + configValue;
					}else if (rdoStypeWepKeyHex.Checked){
						configValue = "B" + configValue;
					}
				}
				wan.Wep_key3 = configValue + (char)0x00;
				blnResult = this.SendCommand(wan.getSingleCommand(17), false);
				configValue = txtStypeWZ_Key4.Text.Trim();
				if (!configValue.Equals("")) {
					if (rdoStypeWepKeyAscii.Checked){
						configValue = "A" + configValue;
					}else if (rdoStypeWepKeyHex.Checked){
						configValue = "B" + configValue;
					}
				}
				wan.Wep_key4 = configValue + (char)0x00;
				blnResult = this.SendCommand(wan.getSingleCommand(18), false);
				// The key index is the selected item's text, not its position. A null SelectedItem
				// throws here after the four keys have already been sent.
				configValue = cboStypeWZ_WEPKeyInd.SelectedItem.ToString();
				wan.Wepkey_index = configValue;
				blnResult = this.SendCommand(wan.getSingleCommand(19), false);
			}

			return blnResult;
		}

		/// <summary>
		/// Runs the same validate, send and report sequence as the general settings button, for
		/// WEP.
		/// </summary>
		private void btnSETWZ_WEPConfig_Click(object sender, EventArgs e) {
			STWANInfo wan = new STWANInfo();
			bool blnError = false;
			String strMessage = "";
			try {
				strMessage = this.ValidateNStypeWEPConfig();
				if (strMessage.Equals("")) {
					this.SetNStypeWEPConfig();
				} else {
					blnError = true;
					MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + strMessage);
				}
			} catch (Exception exc) {
				blnError = true;
				MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + exc.Message);
			} finally {
				if (!blnError) {
					MessageBox.Show(LanguageStrings.CTInterfaceConf_ReqSent2Prn, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Changing the format clears all four keys so no key typed for the other format stays
		/// behind. MaxLength 13 matches the ASCII upper bound used in validation.
		/// </summary>
		private void rdoStypeWepKeyAscii_CheckedChanged(object sender, EventArgs e) {
			txtStypeWZ_Key1.Enabled = true;
			txtStypeWZ_Key2.Enabled = true;
			txtStypeWZ_Key3.Enabled = true;
			txtStypeWZ_Key4.Enabled = true;
			cboStypeWZ_WEPKeyInd.Enabled = true;
			txtStypeWZ_Key1.MaxLength =13;
			txtStypeWZ_Key2.MaxLength =13;
			txtStypeWZ_Key3.MaxLength =13;
			txtStypeWZ_Key4.MaxLength =13;
			txtStypeWZ_Key1.Text = "";
			txtStypeWZ_Key2.Text = "";
			txtStypeWZ_Key3.Text = "";
			txtStypeWZ_Key4.Text = "";
		}

		/// <summary>
		/// MaxLength 26 matches the hex upper bound used in validation, and the keys are cleared
		/// for the same reason.
		/// </summary>
		private void rdoStypeWepKeyHex_CheckedChanged(object sender, EventArgs e) {
			txtStypeWZ_Key1.Enabled = true;
			txtStypeWZ_Key2.Enabled = true;
			txtStypeWZ_Key3.Enabled = true;
			txtStypeWZ_Key4.Enabled = true;
			cboStypeWZ_WEPKeyInd.Enabled = true;
			txtStypeWZ_Key1.MaxLength =26;
			txtStypeWZ_Key2.MaxLength =26;
			txtStypeWZ_Key3.MaxLength =26;
			txtStypeWZ_Key4.MaxLength =26;
			txtStypeWZ_Key1.Text = "";
			txtStypeWZ_Key2.Text = "";
			txtStypeWZ_Key3.Text = "";
			txtStypeWZ_Key4.Text = "";
		}

		/// <summary>
		/// Clearing the keys along with disabling them leaves no hidden key text when WEP is turned
		/// back on.
		/// </summary>
		private void rdoStypeWepKeyDisable_CheckedChanged(object sender, EventArgs e) {
			txtStypeWZ_Key1.Enabled = false;
			txtStypeWZ_Key2.Enabled = false;
			txtStypeWZ_Key3.Enabled = false;
			txtStypeWZ_Key4.Enabled = false;
			cboStypeWZ_WEPKeyInd.Enabled = false;
			txtStypeWZ_Key1.Text = "";
			txtStypeWZ_Key2.Text = "";
			txtStypeWZ_Key3.Text = "";
			txtStypeWZ_Key4.Text = "";
		}
		#endregion
		#region ObviBexer Network WPA/WPA2 Config
		/// <summary>
		/// The PSK length rule, 8 to 63 characters after trimming, applies only when WPA
		/// authentication index 0 is selected, the index that enables the field.
		/// </summary>
		private String ValidateNStypeWPAWPA2Config() {
			String message = "";

			if (cboStypeWZ_WPAAuth.SelectedIndex == 0
				&& (txtStypeWZ_AdvanceSha.Text.Trim().Length > 63
				|| txtStypeWZ_AdvanceSha.Text.Trim().Length < 8)) {
				return "Invalid PSK Key";
			}
			return message;
		}

		/// <summary>
		/// Sends the network authentication index (13), the WPA auth index (22) and the encryption
		/// index (23), each as the combo's selected index. The pre-shared key (24) follows only for
		/// WPA auth index 0 with a non-blank key, and it is NUL-terminated. The returned value
		/// reflects only the last send.
		/// </summary>
		private bool SetNStypeWPAWPA2Config() {
			bool blnResult = false;
			STWANInfo wan = new STWANInfo();
			String configValue = "";
			configValue = cboStypeWZ_NetworkAuth.SelectedIndex.ToString();
			wan.Network_authentication = configValue;
			blnResult = this.SendCommand(wan.getSingleCommand(13), false);
			configValue = cboStypeWZ_WPAAuth.SelectedIndex.ToString();
			wan.Wpa_wpa2_authentication = configValue;
			blnResult = this.SendCommand(wan.getSingleCommand(22), false);
			configValue = cboStypeWZ_WPAEnc.SelectedIndex.ToString();
			wan.Wpa_wpa2_encryption = configValue;
			blnResult = this.SendCommand(wan.getSingleCommand(23), false);
			if (cboStypeWZ_WPAAuth.SelectedIndex == 0) {
				configValue = txtStypeWZ_AdvanceSha.Text.Trim();
				if (!configValue.Equals("")) {
					wan.Advanced_key_shared = configValue + (char)0x00;
					blnResult = this.SendCommand(wan.getSingleCommand(24), false);
				}
			}

			return blnResult;
		}

		private void btnSETWZ_WPAConfig_Click(object sender, EventArgs e) {
			STWANInfo wan = new STWANInfo();
			bool blnError = false;
			String strMessage = "";
			try {
				strMessage = this.ValidateNStypeWPAWPA2Config();
				if (strMessage.Equals("")) {
					this.SetNStypeWPAWPA2Config();
				} else {
					blnError = true;
					MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + strMessage);
				}
			} catch (Exception exc) {
				blnError = true;
				MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + exc.Message);
			} finally {
				if (!blnError) {
					MessageBox.Show(LanguageStrings.CTInterfaceConf_ReqSent2Prn, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// The PSK box is enabled only for WPA auth index 0, and that choice also disables
		/// tabPage16. Network authentication index 0 re-enables tabPage16 regardless of the WPA
		/// choice, and that check runs last, so it wins.
		/// </summary>
		private void cboStypeWZ_WPAAuth_SelectedIndexChanged(object sender, EventArgs e) {
			txtStypeWZ_AdvanceSha.Enabled = false;
			tabPage16.Enabled = true;
			if (cboStypeWZ_WPAAuth.SelectedIndex == 0) {
				txtStypeWZ_AdvanceSha.Enabled = true;
				tabPage16.Enabled = false;
			}
			if (cboStypeWZ_NetworkAuth.SelectedIndex == 0) {
				tabPage16.Enabled = true;
			}
		}
		#endregion
		#region ObviBexer Network EAP Config
		/// <summary>
		/// All limits apply to trimmed text, and blank fields pass. The password-confirmation
		/// mismatch is checked before the password length, so a mismatched 40-character password
		/// reports the mismatch.
		/// </summary>
		private string ValidateNStypeEAPConfig() {
			string message = "";
			if (txtStypeWZ_Username.Text.Trim().Length > 64) {
				return "Invalid Username";
			}
			if (!txtStypeWZ_Password.Text.Trim().Equals(txtStypeWZ_CPassword.Text.Trim())) {
				return "Invalid Password and Confirm Password";
			}
			if (txtStypeWZ_Password.Text.Trim().Length > 32) {
				return "Invalid Password";
			}
			if (txtStypeWZ_EAPPassSec.Text.Trim().Length > 32) {
				return "Invalid Secret key file password";
			}
			return message;
		}

		/// <summary>
		/// Sends every EAP field on each call, in this order: 13, 20, 21, 28, 29, 30, then 25, 26
		/// and 27 for username, password and secret, then fast roaming (32) before PAC (31). Blank
		/// text fields are sent as a lone NUL. Radio and checkbox states become "1" or "0". The
		/// returned value reflects only the last send.
		/// </summary>
		private bool SetNStypeEAPConfig() {
			bool blnResult = false;
			STWANInfo wan = new STWANInfo();
			String configValue = "";

			configValue = cboStypeWZ_NetworkAuth.SelectedIndex.ToString();
			wan.Network_authentication = configValue;
			blnResult = this.SendCommand(wan.getSingleCommand(13), false);

			if (rdoStypeWZ_IEEE80211.Checked) {
				wan.Ieee8021_authentication = "1";
			} else {
				wan.Ieee8021_authentication = "0";
			}
			blnResult = this.SendCommand(wan.getSingleCommand(20), false);
			configValue = cboStypeWZ_IEE801x.SelectedIndex.ToString();
			wan.Ieee8021x_authentication = configValue;
			blnResult = this.SendCommand(wan.getSingleCommand(21), false);
			configValue = cboStypeWZ_TTLSInt.SelectedIndex.ToString();
			wan.Ttls_internal_authentication = configValue;
			blnResult = this.SendCommand(wan.getSingleCommand(28), false);
			if (cboStypeWZ_TTLSServer1.Checked) {
				wan.Ttls_server_authentication = "1";
			} else {
				wan.Ttls_server_authentication = "0";
			}
			blnResult = this.SendCommand(wan.getSingleCommand(29), false);
			if (cboStypeWZ_PEARServer1.Checked) {
				wan.Pear_server_authentication = "1";
			} else {
				wan.Pear_server_authentication = "0";
			}
			blnResult = this.SendCommand(wan.getSingleCommand(30), false);
			configValue = txtStypeWZ_Username.Text.Trim();
			wan.Eap_username = configValue + (char)0x00;
			blnResult = this.SendCommand(wan.getSingleCommand(25), false);
			configValue = txtStypeWZ_Password.Text.Trim();
			wan.Eap_password = configValue + (char)0x00;
			blnResult = this.SendCommand(wan.getSingleCommand(26), false);
			configValue = txtStypeWZ_EAPPassSec.Text.Trim();
			wan.Eap_password_secret_key = configValue + (char)0x00;
			blnResult = this.SendCommand(wan.getSingleCommand(27), false);
			if (rdoStypeWZ_FastRoaming1.Checked) {
				wan.Fast_roaming = "1";
			} else {
				wan.Fast_roaming = "0";
			}
			blnResult = this.SendCommand(wan.getSingleCommand(32), false);
			if (rdoStypeWZ_PacFile1.Checked) {
				wan.Pac_file_auto = "1";
			} else {
				wan.Pac_file_auto = "0";
			}
			blnResult = this.SendCommand(wan.getSingleCommand(31), false);

			return blnResult;
		}

		/// <summary>
		/// Runs the same validate, send and report sequence as the other groups, for EAP.
		/// </summary>
		private void btnSETWZ_EAPConfig_Click(object sender, EventArgs e) {
			STWANInfo wan = new STWANInfo();
			bool blnError = false;
			String strMessage = "";
			try {
				strMessage = this.ValidateNStypeEAPConfig();
				if (strMessage.Equals("")) {
					this.SetNStypeEAPConfig();
				} else {
					blnError = true;
					MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + strMessage);
				}
			} catch (Exception exc) {
				blnError = true;
				MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + exc.Message);
			} finally {
				if (!blnError) {
					MessageBox.Show(LanguageStrings.CTInterfaceConf_ReqSent2Prn, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Opens the certificate download dialog modally for this form's printer. The call blocks
		/// until that dialog closes.
		/// </summary>
		private void btnSETWZ_Certifcate_Click(object sender, EventArgs e) {
			LanCertDownload dialog = new LanCertDownload(printer);
			dialog.ShowDialog();
		}

		/// <summary>
		/// Enables everything first, then disables what does not apply to the selected 802.1x
		/// method. The TTLS combo, panel5 and panel36 stay on only for index 3, panel23 only for
		/// index 4, and the secret-key password only for index 1. For example, index 3 leaves
		/// panel23 and the secret box disabled.
		/// </summary>
		private void cboStypeWZ_IEE801x_SelectedIndexChanged(object sender, EventArgs e) {
			cboStypeWZ_TTLSInt.Enabled = true;
			panel5.Enabled = true;
			panel23.Enabled = true;
			panel36.Enabled = true;
			txtStypeWZ_EAPPassSec.Enabled = true;
			if (cboStypeWZ_IEE801x.SelectedIndex != 3) {
				cboStypeWZ_TTLSInt.Enabled = false;
				panel5.Enabled = false;
			}
			if (cboStypeWZ_IEE801x.SelectedIndex != 4) {
				panel23.Enabled = false;
			}
			if (cboStypeWZ_IEE801x.SelectedIndex != 3) {
				panel36.Enabled = false;
			}
			if (cboStypeWZ_IEE801x.SelectedIndex != 1) {
				txtStypeWZ_EAPPassSec.Enabled = false;
			}
		}
		#endregion

		private void tabPage17_Click(object sender, EventArgs e) {

		}

        private void tabPage1_Click(object sender, EventArgs e) {

        }

		#region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Designer components are released only on an explicit Dispose, not during
            // finalization. The base form's cleanup always runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion		
	}
}
