/*
 * Reads the printer's serial, Bluetooth, onboard LAN and IEEE1284 settings into the dialog's
 * controls, and sends single wireless LAN, Bluetooth and CRC settings back when their buttons are
 * clicked. Each read method builds a query from the character code 1 and a two-letter code. It
 * picks a CommonUtilities send call by matching printer.InterfaceType against four fixed strings,
 * parses the returned string array, and on success sets its own slot in the shared read array. The
 * write handlers branch on printer.Model: CL4NXSeries gets "KEY:value" text wrapped by
 * BuildCommands with a group tag, while other models fill one field of a fresh CGWLANInfo and send
 * getSingleCommand with a setting number. Writes go through SendCommand, which converts the data
 * first when the printer does not use the standard protocol.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using DataConversion;
using obviBex.APICommand;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    public partial class CTInterfaceConf : Form
    {
        #region Serial interface
        /// <summary>
        /// Queries the serial settings with "H2" and loads them into five combo boxes by index.
        /// read[0] is set only when exactly five values are parsed from the reply.
        /// </summary>
        private void readSerialInfo()
        {
            string data = "H2";
            StringBuilder cmd = new StringBuilder();
            // Query layout shared by the read methods: the character with code 1 followed by the
            // two-letter query code.
            cmd.Append(Convert.ToChar(1));
            cmd.Append(data);
            try
            {
                string[] resultData = null;
                if (printer.InterfaceType == "LAN INTERFACE")
                {
                    // On LAN the query is sent up to three times. The loop stops at the first
                    // non-null reply whose length is not 36; if no try gives one, the last reply
                    // is still parsed below, which may be null or 36 entries long.
                    int count = 3;
                    while (count-- > 0)
                    {
                        resultData = CommonUtilities.sendSBPL(printer, cmd.ToString(), true);
                        // Found printing result then break
                        if (resultData != null && resultData.Length != 36)
                        {
                            break;
                        }
                    }

                }
                else if (printer.InterfaceType == "SERIAL INTERFACE")
                {
                    // Serial, parallel and USB are tried only once. An InterfaceType that matches
                    // none of the four strings leaves resultData null, so nothing is parsed and
                    // the controls keep their values.
                    resultData = CommonUtilities.sendSerialSBPLCommand(printer, cmd.ToString(), true);
                }
                else if (printer.InterfaceType == "PARALLEL INTERFACE")
                {
                    resultData = CommonUtilities.sendLPTSBPL(printer, cmd.ToString(), true);
                }
                else if (printer.InterfaceType == "USB INTERFACE")
                {
                    resultData = CommonUtilities.sendUSBSBPL(printer, cmd.ToString(), true);
                }

                if (resultData != null)
                {
                    // Collects the values that follow the first "02" entry of the reply.
                    List<byte> hexData = new List<byte>();
                    // Entries before the first "02" are skipped and the "02" itself is dropped.
                    // Each later entry is converted and added, stopping before the last array
                    // element. Example: ["02","03","01","00","00","02","03"] adds entries 1 to 5,
                    // so the five combos get indexes 3, 1, 0, 0 and 2.
                    for (int i = 0; i < resultData.Length - 1; i++)
                    {
                        if (hexData.Count == 0)
                        {
                            if (!resultData[i].Equals("02"))
                            {
                                continue;
                            }
                            else
                            {
                                // Stepping past the "02" here makes the entry right after it the
                                // first one added below.
                                i++;
                            }
                        }

                        hexData.Add((byte)Conversion.HexToInt(resultData[i]));
                    }

                    // Any other count leaves the combo boxes unchanged and read[0] as it was.
                    // SelectedIndex throws ArgumentOutOfRangeException for a byte past the end of
                    // a combo's items, and the empty catch swallows it. In that case some combos
                    // may already be set while read[0] stays false.
                    if (hexData.Count == 5)
                    {
                        cbBaudRate.SelectedIndex = hexData[0];
                        cbDatabit.SelectedIndex = hexData[1];
                        cbParity.SelectedIndex = hexData[2];
                        cbStopbit.SelectedIndex = hexData[3];
                        cbFlowCtrl.SelectedIndex = hexData[4];
                        read[0] = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Bluetooth interface
        /// <summary>
        /// Queries the Bluetooth settings with "H6". CTBluetoothInfo splits the reply into the PIN,
        /// the two modes, the device name and the ISI, ISW, PSI and PSW values shown in text boxes.
        /// read[1] marks success.
        /// </summary>
        private void readBluetoothInfo()
        {
            string data = "H6";

            StringBuilder cmd = new StringBuilder();
            cmd.Append(Convert.ToChar(1));
            cmd.Append(data);
            try
            {

                string[] resultData = null;
                if (printer.InterfaceType == "LAN INTERFACE")
                {
                    // Same three-try LAN loop as the serial read, with the same stop rule on null
                    // and 36-entry replies.
                    int count = 3;
                    while (count-- > 0)
                    {
                        resultData = CommonUtilities.sendSBPL(printer, cmd.ToString(), true);
                        // Found printing result then break
                        if (resultData != null && resultData.Length != 36)
                        {
                            break;
                        }
                    }

                }
                else if (printer.InterfaceType == "SERIAL INTERFACE")
                {
                    resultData = CommonUtilities.sendSerialSBPLCommand(printer, cmd.ToString(), true);
                }
                else if (printer.InterfaceType == "PARALLEL INTERFACE")
                {
                    resultData = CommonUtilities.sendLPTSBPL(printer, cmd.ToString(), true);
                }
                else if (printer.InterfaceType == "USB INTERFACE")
                {
                    resultData = CommonUtilities.sendUSBSBPL(printer, cmd.ToString(), true);
                }

                if (resultData != null)
                {
                    // Any non-null reply is handed to CTBluetoothInfo without a length check. An
                    // exception from parsing or from setting a control is swallowed by the empty
                    // catch, leaving read[1] false and the controls partly filled.
                    CTBluetoothInfo hexData = new CTBluetoothInfo(resultData);
                    txtPINcode.Text = hexData.PinCode;

                    int ret = 0;
                    // FindString returns the index of the first item whose text starts with the
                    // given string, or -1 when none does. A result of -1 falls back to item 0, so
                    // an unknown mode from the printer shows as the first item instead of
                    // throwing.
                    ret = cbAuthentication.FindString(hexData.AuthenticationMode);
                    cbAuthentication.SelectedIndex = ret < 0 ? 0 : ret;

                    ret = cbBlueMode.FindString(hexData.BluetoothMode);
                    cbBlueMode.SelectedIndex = ret < 0 ? 0 : ret;

                    txtISI.Text = hexData.ISI;
                    txtISW.Text = hexData.ISW;
                    txtPSI.Text = hexData.PSI;
                    txtPSW.Text = hexData.PSW;
                    txtBTDeviceName.Text = hexData.DeviceName;
                    read[1] = true;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Lan interface
        /// <summary>
        /// Reads the onboard LAN settings with two queries. "LA" fills the address fields and the
        /// DHCP and RARP radio buttons and sets read[2]; "H3" then selects the LAN mode combo.
        /// </summary>
        private void readLANInfo()
        {
            #region SBPL net work info

            string data = "LA";
            StringBuilder cmd = new StringBuilder();
            cmd.Append(Convert.ToChar(1));
            cmd.Append(data);

            // Both queries share this try. An exception in the "LA" part jumps to the empty catch,
            // so the "H3" query is then never sent.
            try
            {
                string[] resultData = null;
                if (printer.InterfaceType == "LAN INTERFACE")
                {
                    // Only the "LA" query gets the three-try loop; the "H3" query below is sent
                    // once on every interface.
                    int count = 3;
                    while (count-- > 0)
                    {
                        resultData = CommonUtilities.sendSBPL(printer, cmd.ToString(), true);
                        // Found printing result then break
                        if (resultData != null && resultData.Length != 36)
                        {
                            break;
                        }
                    }

                }
                else if (printer.InterfaceType == "SERIAL INTERFACE")
                {
                    resultData = CommonUtilities.sendSerialSBPLCommand(printer, cmd.ToString(), true);
                }
                else if (printer.InterfaceType == "PARALLEL INTERFACE")
                {
                    resultData = CommonUtilities.sendLPTSBPL(printer, cmd.ToString(), true);
                }
                else if (printer.InterfaceType == "USB INTERFACE")
                {
                    resultData = CommonUtilities.sendUSBSBPL(printer, cmd.ToString(), true);
                }

                if (resultData != null)
                {
                    CTOnboardLAN hexData = new CTOnboardLAN(resultData);
                    txtIPAddress.Text = hexData.IpAddress;
                    txtGateway.Text = hexData.DefaultGateway;
                    txtSubnetMask.Text = hexData.SubnetMask;

                    // Only the exact text "Enabled" checks the DHCP button, and any other value
                    // checks Manual. The RARP pair below follows the same rule.
                    if (hexData.DHCP == "Enabled")
                    {
                        radioDHCP.Checked = true;
                    }
                    else
                    {
                        radioManual.Checked = true;
                    }

                    if (hexData.RARP == "Enabled")
                    {
                        radioRARPEnable.Checked = true;
                    }
                    else
                    {
                        radioRARPDisable.Checked = true;
                    }

                    read[2] = true;
                }

                // "H3"
                data = Convert.ToChar(0x01).ToString() + "H3";
                // Clearing resultData keeps the "LA" reply from being parsed as the "H3" reply
                // when InterfaceType matches none of the branches.
                resultData = null;
                if (printer.InterfaceType == "LAN INTERFACE")
                {
                    resultData = CommonUtilities.sendSBPL(printer, data, true);
                }
                else if (printer.InterfaceType == "SERIAL INTERFACE")
                {
                    resultData = CommonUtilities.sendSerialSBPLCommand(printer, data, true);
                }
                else if (printer.InterfaceType == "PARALLEL INTERFACE")
                {
                    resultData = CommonUtilities.sendLPTSBPL(printer, data, true);
                }
                else if (printer.InterfaceType == "USB INTERFACE")
                {
                    resultData = CommonUtilities.sendUSBSBPL(printer, data, true);
                }

                if (resultData != null)
                {
                    // getSTX gives an offset into the reply, and the mode is read from the entry
                    // one past it. An offset at the end of the array makes the index throw, which
                    // the catch swallows.
                    int offset = CommonUtilities.getSTX(resultData);

                    byte mode = (byte)Conversion.HexToInt(resultData[offset + 1]);
                    // Only modes 0, 1 and 2 are applied as combo indexes; a larger value leaves
                    // cbLanMode unchanged. read[2] does not depend on this step.
                    if (mode >= 0 && mode < (byte)3)
                    {
                        cbLanMode.SelectedIndex = mode;
                    }
                }
            }
            catch (Exception)
            {
            }
            #endregion

        }
        #endregion

        #region IEEE1284 printer info
        /// <summary>
        /// Reads the IEEE1284 receive-buffer mode and ack length with "H1". Unlike the other reads,
        /// every send passes an extra argument of 2000 and there is no retry. A failed read shows
        /// default values instead of leaving the controls alone.
        /// </summary>
        private void readIEEE1284Info()
        {
            // "H1"
            string data = Convert.ToChar(0x01).ToString() + "H1";
            string[] rawData = null;

            try
            {
                if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    rawData = CommonUtilities.sendSBPL(printer, data, true, 2000);
                }
                else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                {
                    rawData = CommonUtilities.sendSerialSBPLCommand(printer, data, true, 2000);
                }
                else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                {
                    rawData = CommonUtilities.sendLPTSBPL(printer, data, true, 2000);
                }
                else if (printer.InterfaceType.Equals("USB INTERFACE"))
                {
                    rawData = CommonUtilities.sendUSBSBPL(printer, data, true, 2000);
                }
            }
            catch (Exception e)
            {
                // A send failure is logged rather than silently swallowed. rawData stays null, so
                // the defaults branch below runs.
                log.Debug("Failed to connect to CT printer. Exception : " + e);
            }

            if (rawData != null)
            {
                // Parsing runs outside the try, so an exception from CTIEEEInfo or its properties
                // reaches the caller of this method.
                CTIEEEInfo ieeeInfo = new CTIEEEInfo(rawData);

                // Any receive mode whose text contains "Multi" selects multi buffer; every other
                // text selects single buffer.
                if (ieeeInfo.ReceiveMode.Contains("Multi"))
                {
                    rbMultiBuffer.Checked = true;
                }
                else
                {
                    rbSingleBuffer.Checked = true;
                }

                txtAckLength.Text = ieeeInfo.AckLength;
                read[3] = true;
            }
            else
            {
                // set default value
                rbMultiBuffer.Checked = true;
                // The defaults are shown but read[3] is not set, so the flag still records that no
                // reply was read.
                txtAckLength.Text = "10";
            }
        }
        #endregion

        #region Common function

        #region Interface Type : LAN, Serial, Bluetooth
        /// <summary>
        /// Sends one settings command and reports the outcome in a message box. The send calls get
        /// false where the read methods pass true, and their return values are ignored.
        /// </summary>
        private void SendCommand(string data)
        {
            bool printDone = true;
            try
            {
                // The conversion runs before the interface switch, so every transport receives the
                // same converted text.
                if (!printer.StandardProtocol)
                {
                    data = CommonUtilities.SBPLNonStandConf(data, printer);
                }

                if (printer.InterfaceType == "LAN INTERFACE")
                {
                    CommonUtilities.sendSBPL(printer, data, false);
                }
                else if (printer.InterfaceType == "SERIAL INTERFACE")
                {
                    CommonUtilities.sendSerialSBPLCommand(printer, data, false);
                }
                else if (printer.InterfaceType == "PARALLEL INTERFACE")
                {
                    CommonUtilities.sendLPTSBPL(printer, data, false);
                }
                else if (printer.InterfaceType == "USB INTERFACE")
                {
                    CommonUtilities.sendUSBSBPL(printer, data, false);
                }
            }
            catch (Exception ex)
            {
                // The exception message is appended to the localized error text, and clearing
                // printDone suppresses the success message.
                MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + ex.Message);
                printDone = false;
            }

            if (printDone)
            {
                MessageBox.Show(LanguageStrings.CTInterfaceConf_ReqSent2Prn,
                        LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Call this function To Send Command for Network parameter only (Update command)
        /// No need To check result
        /// </summary>
        /// <param name="data"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private bool SendCommand(string data, bool showMsg)
        {
            // Unlike the one-argument overload, nothing is caught here and no message box is
            // shown. A conversion or send failure propagates to the caller, and true is returned
            // whenever none occurs.
            if (!printer.StandardProtocol)
            {
                data = CommonUtilities.SBPLNonStandConf(data, printer);
            }

            if (printer.InterfaceType == "LAN INTERFACE")
            {
                CommonUtilities.sendSBPL(printer, data, false);
            }
            else if (printer.InterfaceType == "SERIAL INTERFACE")
            {
                CommonUtilities.sendSerialSBPLCommand(printer, data, false);
            }
            else if (printer.InterfaceType == "PARALLEL INTERFACE")
            {
                CommonUtilities.sendLPTSBPL(printer, data, false);
            }
            else if (printer.InterfaceType == "USB INTERFACE")
            {
                CommonUtilities.sendUSBSBPL(printer, data, false);
            }

            return true;
        }
        #endregion

        #region IWL Series
        /// <summary>
        /// For CL4NX the text box is sent as typed under IPv4_ADDRESS in the "IL" group, without
        /// parsing and even when empty. Other models parse the WLAN address field and send it as
        /// setting 3, and send nothing when it is empty.
        /// </summary>
        private void btnWLAN_IP_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string IPData = "";
                IPData = txtILIPAddress.Text.Trim();
                string cmd = "";
                cmd += "IPv4_ADDRESS:" + IPData;
                // BuildCommands takes the "KEY:value" text and a group tag. Its result goes to
                // SendCommand, which applies the non-standard conversion when needed.
                data += BuildCommands(cmd, "IL");
                SendCommand(data);
            }
            else
            {
                // A fresh CGWLANInfo is made on each click, and only one of its fields is assigned
                // before getSingleCommand is called.
                CGWLANInfo wlan = new CGWLANInfo();
                // IP address
                data = "";
                string IPAddress = txtWLAN_IP.Text.Trim();
                if (!IPAddress.Equals(""))
                {
                    byte[] ip;
                    try
                    {
                        // IPAddress.Parse throws FormatException for text that is not an address.
                        // The user then sees the error text and nothing is sent.
                        ip = System.Net.IPAddress.Parse(IPAddress).GetAddressBytes();
                    }
                    catch (FormatException ex)
                    {
                        MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + ex.Message);
                        return;
                    }
                    data = data + ip[0].ToString("D3") + ip[1].ToString("D3") + ip[2].ToString("D3") + ip[3].ToString("D3");
                    wlan.Ip_address = data;
                    // Setting number 3 is paired with the Ip_address field; the subnet and gateway
                    // handlers use 4 and 5 with their own fields.
                    SendCommand(wlan.getSingleCommand(3));
                }
            }
        }

        /// <summary>
        /// Same two paths as the address button. CL4NX sends IPv4_SUBNETMASK in the "IL" group, and
        /// other models send the parsed mask as setting 4.
        /// </summary>
        private void btnWLAN_subnet_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string IPData = "";
                IPData = txtILSubNet.Text.Trim();
                string cmd = "";
                cmd += "IPv4_SUBNETMASK:" + IPData;
                data += BuildCommands(cmd, "IL");
                SendCommand(data);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                data = "";
                string IPAddress = txtWLAN_subnet.Text.Trim();
                if (!IPAddress.Equals(""))
                {
                    byte[] ip;
                    try
                    {
                        ip = System.Net.IPAddress.Parse(IPAddress).GetAddressBytes();
                    }
                    catch (FormatException ex)
                    {
                        MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + ex.Message);
                        return;
                    }
                    data = data + ip[0].ToString("D3") + ip[1].ToString("D3") + ip[2].ToString("D3") + ip[3].ToString("D3");
                    wlan.Subnet_mask = data;
                    SendCommand(wlan.getSingleCommand(4));
                }
            }
        }

        /// <summary>
        /// Same two paths again. CL4NX sends IPv4_DEFGATEWAY in the "IL" group, and other models
        /// send the parsed gateway as setting 5.
        /// </summary>
        private void btnWLAN_gateway_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string IPData = txtILGateway.Text.Trim();
                string cmd = "";
                cmd += "IPv4_DEFGATEWAY:" + IPData;
                data += BuildCommands(cmd, "IL");
                SendCommand(data);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                data = "";
                string IPAddress = txtWLAN_gateway.Text.Trim();
                if (!IPAddress.Equals(""))
                {
                    byte[] ip;
                    try
                    {
                        ip = System.Net.IPAddress.Parse(IPAddress).GetAddressBytes();
                    }
                    catch (FormatException ex)
                    {
                        MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + ex.Message);
                        return;
                    }
                    data = data + ip[0].ToString("D3") + ip[1].ToString("D3") + ip[2].ToString("D3") + ip[3].ToString("D3");
                    wlan.Default_gateway = data;
                    SendCommand(wlan.getSingleCommand(5));
                }
            }
        }

        /// <summary>
        /// CL4NX sends ESSID in the "IW" group as typed. Other models send setting 10 and skip
        /// empty text.
        /// </summary>
        private void btnWLAN_SSID_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                cmd += "ESSID:" + txtSSID.Text.Trim();
                data += BuildCommands(cmd, "IW");
                SendCommand(data);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                data = txtSSID.Text.Trim();
                if (!data.Equals(""))
                {
                    wlan.SsID = data;
                    SendCommand(wlan.getSingleCommand(10));
                }
            }
        }

        /// <summary>
        /// CL4NX maps Infrastructure to "0" and Ad hoc to "1" in the "IB" group, and sends an empty
        /// value when neither is checked. Other models treat anything but Infrastructure as "1" and
        /// send setting 9.
        /// </summary>
        private void btnWLAN_mode_Click(object sender, EventArgs e)
        {
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                StringBuilder data = new StringBuilder();
                string cmd = "";
                string WLANModeData = "";
                if (rdInfrastructure.Checked){ WLANModeData = "0"; }
                if (rdAdhoc.Checked){ WLANModeData = "1"; }
                cmd += "WLANMODE:" + WLANModeData;
                data.Append(BuildCommands(cmd, "IB"));
                if (!data.Equals(""))
                {
                    SendCommand(data.ToString());
                }
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                if (rdInfrastructure.Checked)
                {
                    wlan.Wlan_LAN_mode = "0";
                }
                else
                {
                    wlan.Wlan_LAN_mode = "1";
                }
                SendCommand(wlan.getSingleCommand(9));
            }
        }

        /// <summary>
        /// There is no CL4NX branch here. Every model gets setting 1, with "0" when the DHCP-off
        /// radio is checked and "1" otherwise.
        /// </summary>
        private void btnWLAN_DHCP_Click(object sender, EventArgs e)
        {
            CGWLANInfo wlan = new CGWLANInfo();
            if (rdWlanDHCP_off.Checked)
            {
                wlan.Dhcp_mode = "0";
            }
            else
            {
                wlan.Dhcp_mode = "1";
            }
            SendCommand(wlan.getSingleCommand(1));
        }

        /// <summary>
        /// RARP follows the DHCP pattern and is sent as setting 2 for every model: "0" when off is
        /// checked, otherwise "1".
        /// </summary>
        private void btnWLAN_RARP_Click(object sender, EventArgs e)
        {
            CGWLANInfo wlan = new CGWLANInfo();
            if (rdRARP_off.Checked)
            {
                wlan.Rarp_mode = "0";
            }
            else
            {
                wlan.Rarp_mode = "1";
            }
            SendCommand(wlan.getSingleCommand(2));
        }

        /// <summary>
        /// Only non-empty text is sent, as setting 6 for every model.
        /// </summary>
        private void btnWLAN_socket_Click(object sender, EventArgs e)
        {
            CGWLANInfo wlan = new CGWLANInfo();
            string data = txtSocketTimeout.Text.Trim();
            if (!data.Equals(""))
            {
                // Left-pads with zeros to four characters. Example: "45" becomes "0045". Text of
                // four or more characters is kept as is, and the text is not checked to be
                // numeric.
                for (int i = 4 - data.Length; i > 0; i--)
                {
                    data = "0" + data;
                }
                wlan.Socket_timeout = data;
                SendCommand(wlan.getSingleCommand(6));
            }
        }

        /// <summary>
        /// Both branches call SelectedItem.ToString() directly, so a channel must be selected. The
        /// CL4NX branch returns after sending, so the setting-11 path below is not reached for that
        /// model.
        /// </summary>
        private void btnWLAN_channel_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                StringBuilder cmd = new StringBuilder();
                string Data = "";
                Data += "CHANNEL:" + cbChannel.SelectedItem.ToString();
                cmd.Append(BuildCommands(Data, "IW"));
                if (!cmd.Equals(""))
                {
                    SendCommand(cmd.ToString());
                }
                return;
            }

            CGWLANInfo wlan = new CGWLANInfo();
            data = cbChannel.SelectedItem.ToString();
            // A single-digit channel gets a leading zero. Example: "6" becomes "06", while "11" is
            // unchanged.
            if (data.Length == 1)
            {
                data = "0" + data;
            }
            wlan.Channel = data;
            SendCommand(wlan.getSingleCommand(11));
        }

        private void btnWLAN_ftp_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                // Empty or non-numeric text is rejected. The CL4NX range accepted here is
                // 0 to 600.
                int intValue;
                if (!int.TryParse(txtFtpTimeout.Text.Trim(), out intValue) || (intValue > 600) || (intValue < 0))
                {
                    MessageBox.Show(LanguageStrings.CTICIncTimValueDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string cmd = "";
                // The trimmed text is sent as typed, so leading zeros that TryParse accepted, as
                // in "030", stay in the command.
                cmd += "FTPJOBTIMEOUT:" + txtFtpTimeout.Text.Trim();
                data += BuildCommands(cmd, "IW");
                SendCommand(data);
            }
            else
            {
                // Other models send setting 7 and skip empty text.
                CGWLANInfo wlan = new CGWLANInfo();
                data = txtFtpTimeout.Text.Trim();
                if (!data.Equals(""))
                {
                    try
                    {
                        // Numeric values below 30, negatives included, are raised to "30".
                        // Non-numeric text throws here, skips the raise, and is still padded and
                        // sent.
                        int value = int.Parse(data);
                        if (value < 30)
                        {
                            data = "30";
                        }
                    }
                    catch (Exception)
                    {
                        //not number
                    }
                    // Left-pads with zeros to three characters. Example: "5" is first raised to
                    // "30" and then becomes "030", while "120" stays "120". Text longer than three
                    // characters is left as is.
                    for (int i = 3 - data.Length; i > 0; i--)
                    {
                        data = "0" + data;
                    }
                    wlan.Ftp_timeout = data;
                    SendCommand(wlan.getSingleCommand(7));
                }
            }
        }
        /// <summary>
        /// For CL4NX the accepted range is 10 to 900 inclusive, and empty or non-numeric text is
        /// rejected. Other models use the FTP rules below and send setting 8.
        /// </summary>
        private void btnWLAN_lpd_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                int nIntRange;
                if (!int.TryParse(txtLPDTimeout.Text.Trim(), out nIntRange) || (nIntRange > 900) || (nIntRange < 10))
                {
                    MessageBox.Show(LanguageStrings.CTICIncTimValueDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string cmd = "";
                cmd += "LPDDISCTIMEOUT:" + txtLPDTimeout.Text.Trim();
                data += BuildCommands(cmd, "IW");
                SendCommand(data);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                data = txtLPDTimeout.Text.Trim();
                if (!data.Equals(""))
                {
                    try
                    {
                        // Same minimum and padding as the FTP timeout. Example: "25" becomes
                        // "030", and "300" stays "300".
                        int value = int.Parse(data);
                        if (value < 30)
                        {
                            data = "30";
                        }
                    }
                    catch (Exception)
                    {
                        //not number
                    }
                    for (int i = 3 - data.Length; i > 0; i--)
                    {
                        data = "0" + data;
                    }
                    wlan.Lpd_timeout = data;
                    SendCommand(wlan.getSingleCommand(8));
                }
            }
        }

        /// <summary>
        /// CL4NX sends the combo text itself under WLANNETWORKSECINF. Other models map the five
        /// names to "0" through "4". Text matching none leaves Security_type as a new CGWLANInfo
        /// holds it, while setting 12 is still sent.
        /// </summary>
        private void btnWLAN_SecType_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                cmd += "WLANNETWORKSECINF:" + cbSecurityType.SelectedItem.ToString();
                data += BuildCommands(cmd, "IW");
                SendCommand(data);
            }
            else{
                CGWLANInfo wlan = new CGWLANInfo();
                data = cbSecurityType.SelectedItem.ToString();
                if (data.Equals("None"))
                {
                    wlan.Security_type = "0";
                }
                else if (data.Equals("WEP"))
                {
                    wlan.Security_type = "1";
                }
                else if (data.Equals("WPA"))
                {
                    wlan.Security_type = "2";
                }
                else if (data.Equals("WPA2"))
                {
                    wlan.Security_type = "3";
                }
                else if (data.Equals("Dynamic WEP"))
                {
                    wlan.Security_type = "4";
                }
                SendCommand(wlan.getSingleCommand(12));
            }
        }

        /// <summary>
        /// CL4NX sends the combo text as WEPAUTH. Other models send "0" for Open System and "1" for
        /// Shared Key as setting 13.
        /// </summary>
        private void btnWLAN_auth_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                cmd += "WEPAUTH:" + cbWLAN_auth.SelectedItem.ToString();
                data += BuildCommands(cmd, "IW");
                SendCommand(data);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                data = cbWLAN_auth.SelectedItem.ToString();
                if (data.Equals("Open System"))
                {
                    wlan.Wlan_authentication = "0";
                }
                else if (data.Equals("Shared Key"))
                {
                    wlan.Wlan_authentication = "1";
                }
                SendCommand(wlan.getSingleCommand(13));
            }
        }
        /// <summary>
        /// Both branches send the key text as typed, empty text included. Keys 1 to 4 use settings
        /// 14 to 17 on models other than CL4NX.
        /// </summary>
        private void btnWepKey1_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                cmd += "WEPKEY1:" + txtWepKey1.Text.Trim();
                data += BuildCommands(cmd, "IW");
                SendCommand(data);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                data = txtWepKey1.Text.Trim();
                wlan.Wep_key1 = data;
                SendCommand(wlan.getSingleCommand(14));
            }
        }

        /// <summary>
        /// Same as key 1, with WEPKEY2 for CL4NX and setting 15 otherwise.
        /// </summary>
        private void btnWepKey2_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                cmd += "WEPKEY2:" + txtWepKey2.Text.Trim();
                data += BuildCommands(cmd, "IW");
                SendCommand(data);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                data = txtWepKey2.Text.Trim();
                wlan.Wep_key2 = data;
                SendCommand(wlan.getSingleCommand(15));
            }
        }

        /// <summary>
        /// Same as key 1, with WEPKEY3 for CL4NX and setting 16 otherwise.
        /// </summary>
        private void btnWepKey3_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                cmd += "WEPKEY3:" + txtWepKey3.Text.Trim();
                data += BuildCommands(cmd, "IW");
                SendCommand(data);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                data = txtWepKey3.Text.Trim();
                wlan.Wep_key3 = data;
                SendCommand(wlan.getSingleCommand(16));
            }
        }

        /// <summary>
        /// Same as key 1, with WEPKEY4 for CL4NX and setting 17 otherwise.
        /// </summary>
        private void btnWepKey4_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                cmd += "WEPKEY4:" + txtWepKey4.Text.Trim();
                data += BuildCommands(cmd, "IW");
                SendCommand(data);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                data = txtWepKey4.Text.Trim();
                wlan.Wep_key4 = data;
                SendCommand(wlan.getSingleCommand(17));
            }
        }

        /// <summary>
        /// The selected combo text is sent unchanged on both branches: WEPKEYINDEX for CL4NX and
        /// setting 18 otherwise.
        /// </summary>
        private void btnWepKeyIndex_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                cmd += "WEPKEYINDEX:" + cbWepKeyIndex.SelectedItem.ToString();
                data += BuildCommands(cmd, "IW");
                SendCommand(data);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                data = cbWepKeyIndex.SelectedItem.ToString();
                wlan.WepKey_index = data;
                SendCommand(wlan.getSingleCommand(18));
            }
        }

        /// <summary>
        /// CL4NX sends the combo text as WPAAUTH. Other models send "0" for WPA-PSK and "1" for EAP
        /// as setting 19.
        /// </summary>
        private void btnWPA_auth_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                cmd += "WPAAUTH:" + cbWPA_authentication.SelectedItem.ToString();
                data += BuildCommands(cmd, "IW");
                SendCommand(data);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                data = cbWPA_authentication.SelectedItem.ToString();
                if (data.Equals("WPA-PSK"))
                {
                    wlan.Authentication = "0";
                }
                else if (data.Equals("EAP"))
                {
                    wlan.Authentication = "1";
                }
                SendCommand(wlan.getSingleCommand(19));
            }
        }

        /// <summary>
        /// CL4NX sends the combo text as WPAPSKMODE. Other models send "0" for TKIP and "1" for AES
        /// as setting 20.
        /// </summary>
        private void btnEncryption_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                cmd += "WPAPSKMODE:" + cbWLAN_Encryption.SelectedItem.ToString();
                data += BuildCommands(cmd, "IW");
                SendCommand(data);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                data = cbWLAN_Encryption.SelectedItem.ToString();
                if (data.Equals("TKIP"))
                {
                    wlan.Encryption = "0";
                }
                else if (data.Equals("AES"))
                {
                    wlan.Encryption = "1";
                }
                SendCommand(wlan.getSingleCommand(20));
            }
        }

        /// <summary>
        /// The pre-shared key is sent as typed on both branches, without the comma and quote checks
        /// used for the EAP fields. Other models use setting 21.
        /// </summary>
        private void btnPresharedKey_Click(object sender, EventArgs e)
        {
            string data = "";
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                cmd += "WPAPSK:" + txtPresharedKey.Text.Trim();
                data += BuildCommands(cmd, "IW");
                SendCommand(data);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                data = txtPresharedKey.Text.Trim();
                wlan.PreShared_key = data;
                SendCommand(wlan.getSingleCommand(21));
            }
        }

        private void btnEAP_Auth_Click(object sender, EventArgs e)
        {
            // The value is read before branching, so the combo needs a selection for every model.
            string value = cbEAP_Auth.SelectedItem.ToString();
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                string data = "";
                cmd += "WPAEAPAuthMode:" + value;
                data += BuildCommands(cmd, "IW");
                SendCommand(data);
            }
            else
            {
                // The codes are not contiguous: None 0, EAP-TLS 2, EAP-PEAP 3, EAP-LEAP 5 and
                // EAP-TTLS 6. They are sent as setting 22, and unmatched text leaves the field as
                // a new CGWLANInfo holds it.
                CGWLANInfo wlan = new CGWLANInfo();
                if (value.Equals("None"))
                {
                    wlan.Eap_authentication = "0";
                }
                else if (value.Equals("EAP-TLS"))
                {
                    wlan.Eap_authentication = "2";
                }
                else if (value.Equals("EAP-PEAP"))
                {
                    wlan.Eap_authentication = "3";
                }
                else if (value.Equals("EAP-LEAP"))
                {
                    wlan.Eap_authentication = "5";
                }
                else if (value.Equals("EAP-TTLS"))
                {
                    wlan.Eap_authentication = "6";
                }
                SendCommand(wlan.getSingleCommand(22));
            }
        }

        private void btnUserName_Click(object sender, EventArgs e)
        {
            string data = txtUsername.Text.Trim();
            // Commas and double quotes are rejected for every model before branching, so neither
            // command is built with them.
            if (data.Contains(",") || data.Contains("\""))
            {
                MessageBox.Show(LanguageStrings.CTICUsrNameContInvCharsDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                string value = "";
                cmd += "EAP_USERNAME:" + data;
                value += BuildCommands(cmd, "IW");
                SendCommand(value);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                wlan.UserName = data;
                // Other models send the user name as setting 23.
                SendCommand(wlan.getSingleCommand(23));
            }
        }

        private void btnPassword_Click(object sender, EventArgs e)
        {
            string value = txtPassword1.Text.Trim();
            string value1 = txtPassowrd2.Text.Trim();
            // Both fields must match exactly after trimming before the character check runs.
            if (!value.Equals(value1))
            {
                MessageBox.Show(LanguageStrings.CTICPasswMismDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Password check unvalid word.
            if (value.Contains(",") || value.Contains("\""))
            {
                MessageBox.Show(LanguageStrings.CTICPasswContInvCharsDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                string Data = "";
                cmd += "EAP_PASSWORD:" + value;
                Data += BuildCommands(cmd, "IW");
                SendCommand(Data);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                wlan.Password = value;
                // Other models send the password as setting 24.
                SendCommand(wlan.getSingleCommand(24));
            }
        }

        private void btnPwdKey_Click(object sender, EventArgs e)
        {
            string data = txtPassword_key.Text.Trim();
            // Password key check unvalid word.
            if (data.Contains(",") || data.Contains("\""))
            {
                MessageBox.Show(LanguageStrings.CTCIPassKeyContInvCharsDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                string value = "";
                // Only the CL4NX branch passes the key through CL4NXEncode. Other models send the
                // raw text as setting 25.
                cmd += "EAP_PRIVATEKEY:" + CommonUtilities.CL4NXEncode(data);
                value += BuildCommands(cmd, "IW");
                SendCommand(value);
            }
            else
            {
                CGWLANInfo wlan = new CGWLANInfo();
                wlan.Password_key = data;
                SendCommand(wlan.getSingleCommand(25));
            }
        }
        #endregion

        #region Bluetooth
        /// <summary>
        /// CL4NX sends PROTOCOL with a one-based index, so the third item gives "PROTOCOL:3". The
        /// S84EX and S86EX series send the zero-based index after "IA", so the same item gives
        /// "IA2". For any other model the builder stays empty.
        /// </summary>
        private void btnSetBlueMode_Click(object sender, EventArgs e)
        {
            StringBuilder data = new StringBuilder();
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                cmd += "PROTOCOL:" + (cbBlueMode.SelectedIndex + 1);
                data.Append(BuildCommands(cmd, "IB"));
            }
            else if (printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
            {
                // 0x1B is the ESC control character. The frame is ESC "A", then ESC "IA" with the
                // index, then ESC "Z".
                data.Append(Convert.ToChar(0x1B));
                data.Append("A");
                data.Append(Convert.ToChar(0x1B));
                data.Append("IA");
                data.Append(cbBlueMode.SelectedIndex.ToString());
                data.Append(Convert.ToChar(0x1B));
                data.Append("Z");
            }

            if (!data.Equals(""))
            {
                SendCommand(data.ToString());
            }
        }

        private void btnCRC_Click(object sender, EventArgs e)
        {
            // Only the CL4NX series gets a CRC command; for other models the builder stays empty.
            StringBuilder data = new StringBuilder();
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string cmd = "";
                string crcValue = "";
                // "0" for disabled and "1" for enabled. If neither radio is checked, "CRC:" is
                // sent with an empty value.
                if (radioCRCDisable.Checked)
                {
                    crcValue = "0";
                }
                if (radioCRCEnable.Checked)
                {
                    crcValue = "1";
                }
                cmd += "CRC:" + crcValue;
                data.Append(BuildCommands(cmd, "IB"));
            }
            if (!data.Equals(""))
            {
                SendCommand(data.ToString());
            }
        }

        #endregion

        #region 0.08 SP

        /**
         * This method occurs by being clicked the IEEE1284 Interface Enabled radio button
         */
        private void radioIBEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires when this button is unchecked as well as when it is checked.
            // This call therefore also runs when the Disabled button is selected.
            EnableIBControls(true);
        }

        /**
         * This method occurs by being clicked the IEEE1284 Interface Disabled radio button
         */
        private void radioIBDisabled_CheckedChanged(object sender, EventArgs e)
        {
            // Like the Enabled handler, this runs on both check and uncheck of the Disabled
            // button.
            EnableIBControls(false);
        }

        #endregion
        #endregion
    }
}
