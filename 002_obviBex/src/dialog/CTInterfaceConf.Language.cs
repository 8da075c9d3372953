/*
 * Sets the visible text of the interface configuration dialog's controls from the shared
 * LanguageStrings resources. The single method first picks a window title from the connected
 * printer's model. It then works through the serial, Bluetooth, LAN, IEEE1284, wireless and
 * network-service controls, giving each label, button, radio button and tab page its resource
 * string. Some captions join a fixed literal, such as a series name or a value range, to a
 * translated word, and a few edit the control's current text in place. The form's printer field
 * and its controls must already exist when it runs, because both are dereferenced without checks.
 */
using System;
using System.Windows.Forms;

namespace obviBex.dialog
{
	public partial class CTInterfaceConf : Form
	{
		/// <summary>
		/// Reads each LanguageStrings property at the moment of the call and keeps nothing else, so
		/// running it again reassigns every caption. The exceptions are the few captions built with
		/// Replace, whose result depends on the text already in the control. When the same control
		/// is assigned more than once below, the later assignment is the one the user sees, so
		/// edits to a caption must go to its last assignment.
		/// </summary>
		private void ChangeUILangauge()
		{
			// The model checks run top to bottom with Equals on printer.Model, so the first
			// matching constant decides the title. Each branch differs only in the literal series
			// name placed before the same translated suffix.
			if (printer.Model.Equals(ObviBexer.CTSeries))
			{
				// Only the suffix is translated; the series name is a fixed literal. If Main_IfCfg
				// held, say, "Interface Settings", the title would read "CT Series Interface
				// Settings" in every language, with only the second part changing.
				Text = "CT Series " + Resources.MultiLanguage.LanguageStrings.Main_IfCfg;
			}
			else if (printer.Model.Equals(ObviBexer.CZ4Series))
			{
				Text = "CZ Series " + Resources.MultiLanguage.LanguageStrings.Main_IfCfg;
			}
			else if (printer.Model.Equals(ObviBexer.S84EXSeries))
			{
				Text = "S84ex Series " + Resources.MultiLanguage.LanguageStrings.Main_IfCfg;
			}
			else if (printer.Model.Equals(ObviBexer.S86EXSeries))
			{
				Text = "S86ex Series " + Resources.MultiLanguage.LanguageStrings.Main_IfCfg;
			}
			else
			{
				// Fallback for any model value that matches none of the four constants above, so
				// an unlisted model is titled CG Series. A new series needs its own else-if placed
				// before this branch to get a different name.
				Text = "CG Series " + Resources.MultiLanguage.LanguageStrings.Main_IfCfg;
			}
			// The asterisk is prepended in code rather than stored in the resource, so it appears
			// the same in every language and translators must not add their own.
			lblDefaultSetting.Text = "*" + Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_SettingRDefault;
			button1.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Close;
			label7.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_RestartNote;
			// From here the captions are grouped roughly by tab, starting with the serial tab: its
			// tab caption, its field labels and its Set button.
			tabPage1.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_SerialRS232;
			label6.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_StopBit;
			label5.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_DataBit;
			btnSetRS232.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			label4.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_FlowCtrl;
			label3.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Parity;
			label2.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Baudrate;
			// Section heading for the serial tab; it comes after the field labels, but order does
			// not matter here because each control is written once at this point.
			label1.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_SerialIfSettings;
			// Bluetooth tab. All of its Set buttons share the single CTInterfaceConf_Set string,
			// so changing that one resource relabels every Set button on the form at once.
			tabPage2.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Bluetooth;
			btnSetBlueMode.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			label12.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_BluetoothMode;
			// The range 1-20 is a literal in code and only the word for characters is translated.
			// With the English word the caption reads "(1-20 'characters')", keeping the single
			// quotes around the translated word.
			lblIBDeviceNameChars.Text = "(1-20 '" + Resources.MultiLanguage.LanguageStrings.CharacterSelection_Characters + "')";
			btnSetDevName.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			label20.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_DeviceName;
			btnSetBlueAuth.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			label19.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_AuthMode;
			btnSetBluePin.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			label18.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_PinCode;
			label8.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_BTIfSettings;
			// LAN tab. Each Enable/Disable radio pair and each Set button here reuses the general
			// CTInterfaceConf strings rather than strings of its own.
			tabPage3.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_LAN;
			btnSetLanMode.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			label11.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_LanMode;
			radioRARPDisable.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			radioRARPEnable.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			btnSetRARP.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			lblRARP.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_RARPSetting;
			// DHCP and manual addressing share one Set button, btnSetIPMode, assigned just after
			// them.
			radioDHCP.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_DHCP;
			radioManual.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_ManualSetting;
			btnSetIPMode.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			label49.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_IPAddSetting;
			btnSetGateway.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			label33.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_DefaultGW;
			btnSetSubnet.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			label32.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_SubnetMask;
			btnSetIP.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			// This label uses Main_IPAddress, while other IP address labels further down use
			// ADIPaddressDZ; the two keys are separate resources, so each needs its own
			// translation.
			label31.Text = Resources.MultiLanguage.LanguageStrings.Main_IPAddress;
			// Two resource strings joined with one space: if they held "A" and "B" the label would
			// read "A B". Neither string needs to carry its own leading or trailing space.
			label9.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_LanIfSettings + " " + Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_OnboardLanOnly;
			// IEEE1284 is the name of the parallel-port standard, so the tab caption is a literal
			// and is not looked up in the resources.
			ctIEEEtab.Text = "IEEE1284";
			// This range and unit note is fixed text, not a resource lookup, so it reads the same
			// in every language.
			label28.Text = "(010-200) [1=50ns] ";
			// The colon is appended in code, so the resource value itself should not end with one.
			label27.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_ACKLen + ":";
			rbSingleBuffer.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_SingleBuf;
			rbMultiBuffer.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_MultiBuf;
			btnIEEESetting.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			label26.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_DataRecMode + ": ";
			label17.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_LPTIfSetting;
			// From here the assignments move between tabs. Most are Enable/Disable radio pairs and
			// Set buttons that reuse the same few general strings.
			radioIRBCCEnabled.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			radioIRBCCDisabled.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			btnSetRS232.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			rdo_IB_ENABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			rdo_IB_DISABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			btnCL4NXBluetoothSet.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			rdoIB_CRC_ENABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			rdoIB_CRC_DISABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			btnILGeneralSet.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnILSNMPSet.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnIEEESetting.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnUSBSet.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWLAN_IP.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWLAN_subnet.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWLAN_gateway.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWLAN_SSID.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWLAN_mode.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWLAN_DHCP.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWLAN_RARP.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWLAN_socket.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWLAN_channel.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWLAN_ftp.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWLAN_lpd.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnSecurity.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnSetEXT.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnIEEESetting.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnSetIE.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			// The ten pairing-entry Delete buttons all take Main_Delete; the matching entry labels
			// are numbered further down.
			btnPairingInfo1Delete.Text = Resources.MultiLanguage.LanguageStrings.Main_Delete;
			btnPairingInfo2Delete.Text = Resources.MultiLanguage.LanguageStrings.Main_Delete;
			btnPairingInfo3Delete.Text = Resources.MultiLanguage.LanguageStrings.Main_Delete;
			btnPairingInfo4Delete.Text = Resources.MultiLanguage.LanguageStrings.Main_Delete;
			btnPairingInfo5Delete.Text = Resources.MultiLanguage.LanguageStrings.Main_Delete;
			btnPairingInfo6Delete.Text = Resources.MultiLanguage.LanguageStrings.Main_Delete;
			btnPairingInfo7Delete.Text = Resources.MultiLanguage.LanguageStrings.Main_Delete;
			btnPairingInfo8Delete.Text = Resources.MultiLanguage.LanguageStrings.Main_Delete;
			btnPairingInfo9Delete.Text = Resources.MultiLanguage.LanguageStrings.Main_Delete;
			btnPairingInfo10Delete.Text = Resources.MultiLanguage.LanguageStrings.Main_Delete;
			// In this run of radio pairs the Enable string always goes to the control named
			// Enabled, ENABLED or _on, and Disable to its partner. A new pair added here should
			// follow the same order so the pairs stay easy to check.
			radioILDHCPEnabled1.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			radioILDHCPDisabled1.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			radioILBCCEnabled.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			radioILBCCDisabled.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			radioILLPDEnabled.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			radioILLPDDisabled.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			radioILFTPEnabled.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			radioILFTPDisabled.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			rdoSNMP_ENABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			rdoSNMP_DISABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			rdoSNTP_ENABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			rdoSNTP_DISABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			rdoSNTP_ERROR_ENABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			rdoSNTP_ERROR_DISABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			radioUSBBCCEnabled.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			radioUSBBCCDisabled.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			rdWlanDHCP_on.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			rdWlanDHCP_off.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			rdRARP_on.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			rdRARP_off.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			radioIEBCCEnabled.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			radioIEBCCDisabled.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			rdoIE_EXTSIG_ENABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			rdoIE_EXTSIG_DISABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			rdoIE_EXTRETRY_ENABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			rdoIE_EXTRETRY_DISABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			// Two different tab pages, tabPage7 and, further down, tabPage9, both receive
			// CL4NXIGeneralDZ as their caption.
			tabPage7.Text = Resources.MultiLanguage.LanguageStrings.CL4NXIGeneralDZ;
			tabPage13.Text = Resources.MultiLanguage.LanguageStrings.CTICPairingInfoDZ;
			// The entry number is appended as a literal with a space on each side, so entry 1
			// reads "<translated text> 1 " including the trailing space. Entries 1 to 10 go to
			// label185 down to label176 in turn.
			label185.Text = Resources.MultiLanguage.LanguageStrings.CTICPairingInfoDZ + " 1 ";
			label184.Text = Resources.MultiLanguage.LanguageStrings.CTICPairingInfoDZ + " 2 ";
			label183.Text = Resources.MultiLanguage.LanguageStrings.CTICPairingInfoDZ + " 3 ";
			label182.Text = Resources.MultiLanguage.LanguageStrings.CTICPairingInfoDZ + " 4 ";
			label181.Text = Resources.MultiLanguage.LanguageStrings.CTICPairingInfoDZ + " 5 ";
			label180.Text = Resources.MultiLanguage.LanguageStrings.CTICPairingInfoDZ + " 6 ";
			label179.Text = Resources.MultiLanguage.LanguageStrings.CTICPairingInfoDZ + " 7 ";
			label178.Text = Resources.MultiLanguage.LanguageStrings.CTICPairingInfoDZ + " 8 ";
			label177.Text = Resources.MultiLanguage.LanguageStrings.CTICPairingInfoDZ + " 9 ";
			label176.Text = Resources.MultiLanguage.LanguageStrings.CTICPairingInfoDZ + " 10 ";
			// Bluetooth detail captions follow: note text, PIN, authentication level, protocol,
			// CRC mode, device name, address, firmware version and the two timeouts.
			label156.Text = Resources.MultiLanguage.LanguageStrings.CTICNoteDisplValuDZ;
			lblIB_PINCODE.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_PinCode;
			label159.Text = Resources.MultiLanguage.LanguageStrings.CTICAuthLevelDZ;
			label160.Text = Resources.MultiLanguage.LanguageStrings.CTICCommProtForSBPLDZ;
			label161.Text = Resources.MultiLanguage.LanguageStrings.CTICCrcModeDZ;
			lblIB_DEVICENAME.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_DeviceName;
			label312.Text = Resources.MultiLanguage.LanguageStrings.CTICBDAddressDZ;
			label311.Text = Resources.MultiLanguage.LanguageStrings.CTICBDFirmwVersDZ;
			lblIB_SPP_TIME.Text = Resources.MultiLanguage.LanguageStrings.CTICTimeoutSPPLayerDZ;
			lblIB_LMP_TIME.Text = Resources.MultiLanguage.LanguageStrings.CTICTimeoutLMPLayerDZ;
			// Replace edits the control's current text instead of assigning a resource. It swaps
			// the exact, case-sensitive English word "seconds" for the translation. For example,
			// "10 seconds" becomes "10 Sekunden" when the resource holds "Sekunden". On a later
			// call the English word is gone, so the text stays as it is; text with "Seconds"
			// capitalised is never matched.
			label186.Text = label186.Text.Replace("seconds", Resources.MultiLanguage.LanguageStrings.CTICSecondsDZ);
			label187.Text = label187.Text.Replace("seconds", Resources.MultiLanguage.LanguageStrings.CTICSecondsDZ);
			// The same in-place Replace rule applies, here for the lower-case English word
			// "characters".
			label162.Text = label162.Text.Replace("characters", Resources.MultiLanguage.LanguageStrings.CharacterSelection_Characters);
			label150.Text = label50.Text.Replace("digits", Resources.MultiLanguage.LanguageStrings.CTICDigitsDZ);
			// External signal captions. The input labels lbli_0 and lbli_1 and the output labels
			// lblO_0 to lblO_6 each get one string per index.
			label190.Text = Resources.MultiLanguage.LanguageStrings.CTICIExtSignalDZ;
			label191.Text = Resources.MultiLanguage.LanguageStrings.CTICIExtSignSwitchDZ;
			label192.Text = Resources.MultiLanguage.LanguageStrings.CTICISignForReprintDZ;
			lbli_0.Text = Resources.MultiLanguage.LanguageStrings.CTICIStartPrSignalDZ;
			lbli_1.Text = Resources.MultiLanguage.LanguageStrings.CTICIReprSignalDZ;
			lblO_0.Text = Resources.MultiLanguage.LanguageStrings.CTICIPapEndSignDZ;
			lblO_1.Text = Resources.MultiLanguage.LanguageStrings.CTICIRibEndSignDZ;
			lblO_2.Text = Resources.MultiLanguage.LanguageStrings.CTCICMachineError;
			lblO_3.Text = Resources.MultiLanguage.LanguageStrings.CTCICPrComplSIgnalDZ;
			lblO_4.Text = Resources.MultiLanguage.LanguageStrings.CTICOfflSignalDZ;
			lblO_5.Text = Resources.MultiLanguage.LanguageStrings.CTICRibbNearEndSignDZ;
			lblO_6.Text = Resources.MultiLanguage.LanguageStrings.CTICDispComplSignDZ;
			label202.Text = Resources.MultiLanguage.LanguageStrings.CTICDispOutMode9DZ;
			// The Refresh button takes a Main_ string, while the Set buttons next to it keep the
			// shared CTInterfaceConf_Set text.
			btnRefresh.Text = Resources.MultiLanguage.LanguageStrings.Main_Refresh;
			btnILPortsSet.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnILNTPSet.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			rdoReceivedSingle.Text = Resources.MultiLanguage.LanguageStrings.CTICSingItmRecDZ;
			label155.Text = Resources.MultiLanguage.LanguageStrings.CTICReceivMdeDZ;
			rdoReceivedMultiple.Text = Resources.MultiLanguage.LanguageStrings.CTICMultReceiveDZ;
			// tabPage9 gets the same general caption as tabPage7 above.
			tabPage9.Text = Resources.MultiLanguage.LanguageStrings.CL4NXIGeneralDZ;
			// The ports tab follows the numbering pattern of the pairing labels: the literal
			// index, with a space on each side, comes after the translated word.
			tabPage12.Text = Resources.MultiLanguage.LanguageStrings.CTCIportsDZ;
			label138.Text = Resources.MultiLanguage.LanguageStrings.CTCIportsDZ + " 1 ";
			label139.Text = Resources.MultiLanguage.LanguageStrings.CTCIportsDZ + " 2 ";
			label140.Text = Resources.MultiLanguage.LanguageStrings.CTCIportsDZ + " 3 ";
			// IPv4 captions come first: DHCP, address, subnet mask, gateway and the primary and
			// secondary DNS servers. They reuse the subnet and gateway strings of the LAN tab.
			label66.Text = Resources.MultiLanguage.LanguageStrings.CTICDHCPV4SettDZ;
			label56.Text = Resources.MultiLanguage.LanguageStrings.ADIPaddressDZ;
			label58.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_SubnetMask;
			label59.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_DefaultGW;
			label60.Text = Resources.MultiLanguage.LanguageStrings.CTCIIPv4DNPrimDZ;
			label62.Text = Resources.MultiLanguage.LanguageStrings.CTCIIPv4DNSecDZ;
			// IPv6 captions follow: address setting, DNS, default router and subnet prefix.
			label96.Text = Resources.MultiLanguage.LanguageStrings.CTICIPV6AddrSettDZ;
			label98.Text = Resources.MultiLanguage.LanguageStrings.CTCIIPv6DNSPrimaAddDZ;
			label89.Text = Resources.MultiLanguage.LanguageStrings.CTCIIPV6DefRouterDZ;
			label97.Text = Resources.MultiLanguage.LanguageStrings.CTICIPV6SubnPrefDZ;
			label65.Text = Resources.MultiLanguage.LanguageStrings.Cl4NXProtocolDZ;
			label141.Text = Resources.MultiLanguage.LanguageStrings.CTICKeepAliveTimeDZ;
			label142.Text = Resources.MultiLanguage.LanguageStrings.CTICKeepAlliveCntDZ;
			label143.Text = Resources.MultiLanguage.LanguageStrings.CTICSocetCompatibDZ;
			label109.Text = Resources.MultiLanguage.LanguageStrings.CTCIIpv6addressDZ;
			// button4 shares CTCICertDownldDZ with btnCertificateDownload and btnSETWZ_Certifcate
			// further down, so all three show the same certificate-download text.
			button4.Text = Resources.MultiLanguage.LanguageStrings.CTCICertDownldDZ;
			label111.Text = Resources.MultiLanguage.LanguageStrings.CTICSNTPFunctDZ;
			label110.Text = Resources.MultiLanguage.LanguageStrings.CTICSSNTPErrNotDZ;
			label99.Text = Resources.MultiLanguage.LanguageStrings.CTICSTNIPV4DZ;
			label112.Text = Resources.MultiLanguage.LanguageStrings.CTICSNMPSettDZ;
			// SNMP sub-tabs. The same captions, from community name through encryption password,
			// are assigned to one group of labels here and to a second group after the
			// empty-string notes.
			tabPage4.Text = Resources.MultiLanguage.LanguageStrings.CTICReadOnlyDZ;
			tabPage10.Text = Resources.MultiLanguage.LanguageStrings.CTICReadWriteDZ;
			tabPage11.Text = Resources.MultiLanguage.LanguageStrings.CTICTrapDZ;
			rdoTRAP_ENABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			rdoTRAP_DISABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			label101.Text = Resources.MultiLanguage.LanguageStrings.CTICCommunityNameDZ;
			label102.Text = Resources.MultiLanguage.LanguageStrings.WLSUserNameDZ;
			label103.Text = Resources.MultiLanguage.LanguageStrings.CTICSecurityDZ;
			label113.Text = Resources.MultiLanguage.LanguageStrings.CTICAuthProtDZ;
			label114.Text = Resources.MultiLanguage.LanguageStrings.CTICAuthPasswdDZ;
			label115.Text = Resources.MultiLanguage.LanguageStrings.CTICEncrProtocDZ;
			label100.Text = Resources.MultiLanguage.LanguageStrings.CTICEncrPsswdDZ;
			// Six labels take the same CTIEmptStrDisDZ note, one here and one just below, then
			// four more after the second SNMP group.
			label10.Text = Resources.MultiLanguage.LanguageStrings.CTIEmptStrDisDZ;
			label144.Text = Resources.MultiLanguage.LanguageStrings.CTIEmptStrDisDZ;
			label116.Text = Resources.MultiLanguage.LanguageStrings.CTICCommunityNameDZ;
			label118.Text = Resources.MultiLanguage.LanguageStrings.WLSUserNameDZ;
			label120.Text = Resources.MultiLanguage.LanguageStrings.CTICSecurityDZ;
			label122.Text = Resources.MultiLanguage.LanguageStrings.CTICAuthProtDZ;
			label121.Text = Resources.MultiLanguage.LanguageStrings.CTICAuthPasswdDZ;
			label119.Text = Resources.MultiLanguage.LanguageStrings.CTICEncrProtocDZ;
			label117.Text = Resources.MultiLanguage.LanguageStrings.CTICEncrPsswdDZ;
			label145.Text = Resources.MultiLanguage.LanguageStrings.CTIEmptStrDisDZ;
			label146.Text = Resources.MultiLanguage.LanguageStrings.CTIEmptStrDisDZ;
			label147.Text = Resources.MultiLanguage.LanguageStrings.CTIEmptStrDisDZ;
			label148.Text = Resources.MultiLanguage.LanguageStrings.CTIEmptStrDisDZ;
			// Trap settings. The destination labels are numbered like the pairing labels, but by
			// the order of assignment rather than by control name: label127 gets 2 and label129
			// gets 3.
			label123.Text = Resources.MultiLanguage.LanguageStrings.CTICTrapSetDZ;
			label124.Text = Resources.MultiLanguage.LanguageStrings.CTICVersionDZ;
			label125.Text = Resources.MultiLanguage.LanguageStrings.CTICDestinationsDZ;
			label126.Text = Resources.MultiLanguage.LanguageStrings.CTICIPVersionDZ;
			label128.Text = Resources.MultiLanguage.LanguageStrings.CTICDestinationsDZ + " 1 ";
			label127.Text = Resources.MultiLanguage.LanguageStrings.CTICDestinationsDZ + " 2 ";
			label129.Text = Resources.MultiLanguage.LanguageStrings.CTICDestinationsDZ + " 3 ";
			label137.Text = Resources.MultiLanguage.LanguageStrings.CTCICommunityDZ;
			label130.Text = Resources.MultiLanguage.LanguageStrings.WLSUserNameDZ;
			label131.Text = Resources.MultiLanguage.LanguageStrings.CTCEngineID;
			label134.Text = Resources.MultiLanguage.LanguageStrings.CTICSecurityDZ;
			label136.Text = Resources.MultiLanguage.LanguageStrings.CTICAuthProtDZ;
			label135.Text = Resources.MultiLanguage.LanguageStrings.CTICAuthPasswdDZ;
			label133.Text = Resources.MultiLanguage.LanguageStrings.CTICEncrProtocDZ;
			label132.Text = Resources.MultiLanguage.LanguageStrings.CTICEncrPsswdDZ;
			label53.Text = Resources.MultiLanguage.LanguageStrings.Cl4NXProtocolDZ;
			label26.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_DataRecMode;
			rbMultiBuffer.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_MultiBuf;
			rbSingleBuffer.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_SingleBuf;
			label27.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_ACKLen;
			label55.Text = Resources.MultiLanguage.LanguageStrings.Cl4NXProtocolDZ;
			// USB and wireless headings follow. The wireless address fields reuse the same IP,
			// subnet and gateway strings as the wired fields.
			label68.Text = Resources.MultiLanguage.LanguageStrings.CTCIUSBIntfcSettingsDZ;
			label29.Text = Resources.MultiLanguage.LanguageStrings.WLSWLSDZ;
			label44.Text = Resources.MultiLanguage.LanguageStrings.ADIPaddressDZ;
			label45.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_SubnetMask;
			label46.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_DefaultGW;
			// The SSID range 1~32 and the single quotes are literals; only the word for characters
			// is translated.
			lbl_ssid.Text = "SSID (1~32 '" + Resources.MultiLanguage.LanguageStrings.CharacterSelection_Characters + "')";
			label40.Text = Resources.MultiLanguage.LanguageStrings.CTICWLANMDDZ;
			rdInfrastructure.Text = Resources.MultiLanguage.LanguageStrings.CTICInfrastractDZ;
			// The range "(0~3600 sec)", including the abbreviation sec, is fixed English text
			// appended after the translated caption.
			label42.Text = Resources.MultiLanguage.LanguageStrings.CTICSocketTimeoutDZ + " (0~3600 sec)";
			label43.Text = Resources.MultiLanguage.LanguageStrings.MBInterfaceConfig_Channel;
			// The FTP and LPD timeout ranges (30~500) are caption text only; nothing in this
			// method checks entered values against them. The second wireless group below shows
			// (10~900) for the same captions.
			label38.Text = Resources.MultiLanguage.LanguageStrings.CTICFTPTimeoutDZ + " (30~500)";
			label39.Text = Resources.MultiLanguage.LanguageStrings.LPDTimeoutDZ + " (30~500)";
			label188.Text = Resources.MultiLanguage.LanguageStrings.CTCIEXTSettingDZ;
			chkHiddenSSID.Text = Resources.MultiLanguage.LanguageStrings.CTICHiddenSSIDDZ;
			lbChannel.Text = Resources.MultiLanguage.LanguageStrings.MBInterfaceConfig_Channel;
			label69.Text = Resources.MultiLanguage.LanguageStrings.CTICWLANMDDZ;
			radioWLANAdHoc.Text = Resources.MultiLanguage.LanguageStrings.MBInterfaceConfig_Adhoc;
			radioWLANInfra.Text = Resources.MultiLanguage.LanguageStrings.MBInterfaceConfig_Infrastructure;
			// Wireless security group and method. Both label243 and lblIWFWversion then take
			// CTCIFWWLANModeDZ.
			groupBox8.Text = Resources.MultiLanguage.LanguageStrings.CTICSecSetDZ;
			cgWlan_security.Text = Resources.MultiLanguage.LanguageStrings.CTCIWLANSecDZ;
			label81.Text = Resources.MultiLanguage.LanguageStrings.CTICSecMethDZ;
			label243.Text = Resources.MultiLanguage.LanguageStrings.CTCIFWWLANModeDZ;
			lblIWFWversion.Text = Resources.MultiLanguage.LanguageStrings.CTCIFWWLANModeDZ;
			// Captions for the three security tabs, WEP, WPA and EAP, followed by the labels
			// inside each one.
			tabWEP.Text = Resources.MultiLanguage.LanguageStrings.WLSWEPConfigDZ;
			tabWPA.Text = Resources.MultiLanguage.LanguageStrings.WLSWPAConfigDZ;
			tabEAP.Text = Resources.MultiLanguage.LanguageStrings.CTCIEAPConfigDZ;
			label47.Text = Resources.MultiLanguage.LanguageStrings.CTCIAirLanSecSettDZ;
			label78.Text = Resources.MultiLanguage.LanguageStrings.SWlAuthDZ;
			rdAuthen1.Text = Resources.MultiLanguage.LanguageStrings.MBInterfaceConfig_OpenSys;
			rdAuthen2.Text = Resources.MultiLanguage.LanguageStrings.MBInterfaceConfig_SharedKey;
			// The four WEP key labels take the numbered key strings in ascending order here, from
			// label86 for key 1 down to label83 for key 4.
			label86.Text = Resources.MultiLanguage.LanguageStrings.GLWirelessSetting_WEPKey1;
			label85.Text = Resources.MultiLanguage.LanguageStrings.GLWirelessSetting_WEPKey2;
			label84.Text = Resources.MultiLanguage.LanguageStrings.GLWirelessSetting_WEPKey3;
			label83.Text = Resources.MultiLanguage.LanguageStrings.GLWirelessSetting_WEPKey4;
			label80.Text = Resources.MultiLanguage.LanguageStrings.CTCIWEPKeyIndexDZ;
			label77.Text = Resources.MultiLanguage.LanguageStrings.CTCIWPAAuthDZ;
			// The three WPA authentication radios each get their own resource string rather than
			// the shared Enable/Disable pair.
			radioWPA.Text = Resources.MultiLanguage.LanguageStrings.CTCIPersPSKDZ;
			radioEAP.Text = Resources.MultiLanguage.LanguageStrings.CTCIEnterpriseEAPDZ;
			radioEAP2.Text = Resources.MultiLanguage.LanguageStrings.CTCICCKMEAPDZ;
			lbWPAPSK.Text = Resources.MultiLanguage.LanguageStrings.CTCIPSKKeyDZ;
			label76.Text = Resources.MultiLanguage.LanguageStrings.MBIEncryptionMethodDZ;
			label72.Text = Resources.MultiLanguage.LanguageStrings.WSEAPModeDZ;
			label82.Text = Resources.MultiLanguage.LanguageStrings.Cl4NXProtocolDZ;
			chkVerifyServerCert.Text = Resources.MultiLanguage.LanguageStrings.CTICVerifyServCertDZ;
			label75.Text = Resources.MultiLanguage.LanguageStrings.WLSUserNameDZ;
			label74.Text = Resources.MultiLanguage.LanguageStrings.WLSPasswordDZ;
			label73.Text = Resources.MultiLanguage.LanguageStrings.MBInterfaceConfig_ConfirmPasswd;
			chkEAPPAC.Text = Resources.MultiLanguage.LanguageStrings.CTICPACAutoProvDZ;
			label90.Text = Resources.MultiLanguage.LanguageStrings.CTIPassswrdDZ;
			btnCertificateDownload.Text = Resources.MultiLanguage.LanguageStrings.CTCICertDownldDZ;
			label71.Text = Resources.MultiLanguage.LanguageStrings.CTICPrivKeyDZ;
			// The lengths are literals joined directly to the translated word, with no space
			// added. "(0-64" plus X plus ")" gives "(0-64X)", unlike the "(0 - 64 " forms used
			// later, which include the spaces themselves.
			label91.Text = "64" + Resources.MultiLanguage.LanguageStrings.CTICDIGCharDZ + ")";
			label92.Text = "(0-64" + Resources.MultiLanguage.LanguageStrings.CTICDIGCharDZ + ")";
			label93.Text = "(0-63" + Resources.MultiLanguage.LanguageStrings.CTICDIGCharDZ + ")";
			label94.Text = "(0-63" + Resources.MultiLanguage.LanguageStrings.CTICDIGCharDZ + ")";
			label95.Text = "(0-32" + Resources.MultiLanguage.LanguageStrings.CTICDIGCharDZ + ")";
			// The range 30~300 is followed immediately by the translated seconds word, with no
			// separating space unless the resource supplies one.
			label157.Text = "30~300" + Resources.MultiLanguage.LanguageStrings.CTICSecondsDZ;
			// A further Bluetooth group with CRC and discover radio pairs. It reuses the Bluetooth
			// mode and CRC mode strings already assigned above.
			btnEXBlueSet.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			rdoBlueCRCEnable.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			rdoBlueCRCDisable.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			label13.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_BluetoothMode;
			label14.Text = Resources.MultiLanguage.LanguageStrings.CTICCrcModeDZ;
			rdoDiscoverEnable.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			rdoDiscoverDisable.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			lblDiscover.Text = Resources.MultiLanguage.LanguageStrings.CTCIDiscoverDZ;
			label45.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_SubnetMask;
			// The wireless-setting Set buttons all take the shared Set string, so their order here
			// has no effect.
			btnWLAN_SecType.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWepKey1.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWepKey2.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWepKeyIndex.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnEncryption.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnEAP_Auth.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWLAN_auth.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWepKey3.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWepKey4.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnWPA_auth.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnPresharedKey.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnUserName.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnPassword.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnPwdKey.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			// Field labels for wireless authentication: user name, confirm password, pre-shared
			// key, WPA and WLAN authentication, password, EAP and encryption.
			lbl_userName.Text = Resources.MultiLanguage.LanguageStrings.WLSUserNameDZ;
			lbl_confirmPwd.Text = Resources.MultiLanguage.LanguageStrings.MBInterfaceConfig_ConfirmPasswd;
			lbl_presharedKey.Text = Resources.MultiLanguage.LanguageStrings.WLSPreSharedKEyDZ;
			lbl_WPA_authentication.Text = Resources.MultiLanguage.LanguageStrings.CTCIWPAAuthDZ;
			lbl_WLAN_Auth.Text = Resources.MultiLanguage.LanguageStrings.CTCIWlanAuthDZ;
			lbl_password.Text = Resources.MultiLanguage.LanguageStrings.WLSPasswordDZ;
			lbl_EAP_Auth.Text = Resources.MultiLanguage.LanguageStrings.CTCIEAPAuthDZ;
			lbl_encryption.Text = Resources.MultiLanguage.LanguageStrings.SWlEncryptionDZ;
			// The digit range 0~16 is literal, with a single space before the translated word.
			label50.Text = "0~16 " + Resources.MultiLanguage.LanguageStrings.CTICDigitsDZ;
			// Captions for the second wireless group, whose controls carry WZ in their names,
			// start here with its Set buttons.
			btnSETWZ_General.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnSETWZ_WEPConfig.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			button5.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnSETWZ_EAPConfig.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			btnSETWZ_WPAConfig.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Set;
			label212.Text = Resources.MultiLanguage.LanguageStrings.WLSWLSDZ;
			tabPage17.Text = Resources.MultiLanguage.LanguageStrings.CTIGenSettingsaDZ;
			tabPage18.Text = Resources.MultiLanguage.LanguageStrings.CTICSecSetDZ;
			// In this group the control ending in 0 gets Disable and the one ending in 1 gets
			// Enable. The same holds for the DHCP, IEEE8021 and FastRoaming pairs.
			rdoStypeWZ_WLANMode1.Text = Resources.MultiLanguage.LanguageStrings.MBInterfaceConfig_Adhoc;
			rdoStypeWZ_WLANMode2.Text = Resources.MultiLanguage.LanguageStrings.MBInterfaceConfig_Infrastructure;
			rdoStypeWZ_DHCP0.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			rdoStypeWZ_DHCP1.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			label214.Text = Resources.MultiLanguage.LanguageStrings.ADIPaddressDZ;
			label213.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_SubnetMask;
			label168.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_DefaultGW;
			label167.Text = Resources.MultiLanguage.LanguageStrings.InfCfgWndwRawPrSetDZ;
			// This SSID caption uses the same literal range as lbl_ssid but without single quotes
			// around the translated word.
			label217.Text = "SSID (1~32 " + Resources.MultiLanguage.LanguageStrings.CharacterSelection_Characters + ")";
			label215.Text = Resources.MultiLanguage.LanguageStrings.MBInterfaceConfig_Channel;
			label216.Text = Resources.MultiLanguage.LanguageStrings.CTICSocketTimeoutDZ + " (0~3600 sec)";
			// The range (10~900) is literal text appended to the same FTP and LPD timeout strings
			// used above with (30~500).
			label220.Text = Resources.MultiLanguage.LanguageStrings.CTICFTPTimeoutDZ + " (10~900)";
			label219.Text = Resources.MultiLanguage.LanguageStrings.LPDTimeoutDZ + " (10~900)";
			label211.Text = Resources.MultiLanguage.LanguageStrings.InfCfgNetwAuthDZ;
			// WEP key settings. The ASCII and HEX ranges 5~13 and 10~26 are literal. Each ASCII
			// character corresponds to two hexadecimal digits, so 5 characters match 10 digits and
			// 13 match 26.
			tabPage14.Text = Resources.MultiLanguage.LanguageStrings.WLSWEPConfigDZ;
			label169.Text = Resources.MultiLanguage.LanguageStrings.InfConfWepKeySettDZ;
			rdoStypeWepKeyAscii.Text = Resources.MultiLanguage.LanguageStrings.InfConfASCIIValDZ + "(5~13 " + Resources.MultiLanguage.LanguageStrings.CharacterSelection_Characters + ")";
			rdoStypeWepKeyHex.Text = Resources.MultiLanguage.LanguageStrings.InfConfHEXValDZ + "(10~26 " + Resources.MultiLanguage.LanguageStrings.CharacterSelection_Characters + ")";
			rdoStypeWepKeyDisable.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			// The key labels run in reverse here: label170 gets key 4 and label173 gets key 1.
			label170.Text = Resources.MultiLanguage.LanguageStrings.GLWirelessSetting_WEPKey4;
			label171.Text = Resources.MultiLanguage.LanguageStrings.GLWirelessSetting_WEPKey3;
			label172.Text = Resources.MultiLanguage.LanguageStrings.GLWirelessSetting_WEPKey2;
			label173.Text = Resources.MultiLanguage.LanguageStrings.GLWirelessSetting_WEPKey1;
			label175.Text = Resources.MultiLanguage.LanguageStrings.CTCIWEPKeyIndexDZ;
			// WPA2 tab captions: authentication, encryption method and pre-shared key.
			tabPage15.Text = Resources.MultiLanguage.LanguageStrings.CTIWebWPA2ConfigDZ;
			label195.Text = Resources.MultiLanguage.LanguageStrings.InfoConfAuthSettingsDZ;
			label194.Text = Resources.MultiLanguage.LanguageStrings.InfoConfEncrMethSetDZ;
			label196.Text = Resources.MultiLanguage.LanguageStrings.InfoConfPreSharedKDZ;
			tabPage16.Text = Resources.MultiLanguage.LanguageStrings.CTCIEAPConfigDZ;
			// EAP tab captions. The IEEE 802.1X Disable/Enable pair follows the 0/1 rule above.
			label174.Text = Resources.MultiLanguage.LanguageStrings.InfoConfiee8021AuthDZ;
			label209.Text = Resources.MultiLanguage.LanguageStrings.InfoConfTTLSInternAuthDZ;
			label210.Text = Resources.MultiLanguage.LanguageStrings.InfoConfiee8021xAuthDZ;
			rdoStypeWZ_IEEE80210.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			rdoStypeWZ_IEEE80211.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			btnSETWZ_Certifcate.Text = Resources.MultiLanguage.LanguageStrings.CTCICertDownldDZ;
			label15.Text = Resources.MultiLanguage.LanguageStrings.InfoConfTTLSServerAuthDZ;
			label199.Text = Resources.MultiLanguage.LanguageStrings.InfoConfPEAPServerAuthDZ;
			label208.Text = Resources.MultiLanguage.LanguageStrings.WLSUserNameDZ;
			label207.Text = Resources.MultiLanguage.LanguageStrings.WLSPasswordDZ;
			label206.Text = Resources.MultiLanguage.LanguageStrings.MBInterfaceConfig_ConfirmPasswd;
			label166.Text = Resources.MultiLanguage.LanguageStrings.InfoConfSecretKeyFilePassDZ;
			// These length notes put spaces inside the literal. "(0 - 32 " plus X plus ")" gives
			// "(0 - 32 X)".
			label205.Text = "(0 - 64 " + Resources.MultiLanguage.LanguageStrings.CTICDIGCharDZ + ")";
			label204.Text = "(0 - 32 " + Resources.MultiLanguage.LanguageStrings.CTICDIGCharDZ + ")";
			label67.Text = "(0 - 32 " + Resources.MultiLanguage.LanguageStrings.CTICDIGCharDZ + ")";
			label197.Text = "(0 - 32 " + Resources.MultiLanguage.LanguageStrings.CTICDIGCharDZ + ")";
			// FastRoaming follows the same 0 for Disable, 1 for Enable pattern.
			rdoStypeWZ_FastRoaming0.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
			rdoStypeWZ_FastRoaming1.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
			// Last caption in the method; nothing after it depends on assignment order.
			label16.Text = Resources.MultiLanguage.LanguageStrings.InfoConfPACAutProvisDZ;
		}
	}
}
