/*
 * Builds printer configuration commands from the values in this dialog's controls and sends them
 * to the selected printer. Most settings are framed as ESC "A", ESC plus a setting code and its
 * value digits, then ESC "Z". For the CL4NX series, RS232 and IB settings are written as
 * "KEY:value" lines and wrapped by BuildCommands into a length-prefixed block. Some handlers send
 * through the printer's interface type inline; the others hand the string to SendCommand. The
 * radio-button handlers only enable or disable the address fields.
 */
#region

using System;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

#endregion

namespace obviBex.dialog
{
    public partial class CTInterfaceConf : Form
    {
        /// <summary>
        /// Reads the serial-port settings from the combo boxes and encodes them in the format for
        /// the printer model, then sends the result once over the printer's interface and always
        /// ends with the "request sent" message box.
        /// </summary>
        private void btnSetRS232_Click(object sender, EventArgs e)
        {
            var sBSPL = new System.Text.StringBuilder();

            // For CL4NX the flow-control index is mapped to a protocol code instead of being sent
            // as a digit: 0→"1", 1→"3", 2→"4", 3→"5", 4→"6", 5→"7"; any other index, including -1
            // for no selection, leaves the code empty.
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string STATUS5_BCC = radioIRBCCEnabled.Checked ? "1" : "0";

                string control = "";
                if (cbFlowCtrl.SelectedIndex == 0)
                {
                    control = "1";
                }

                if (cbFlowCtrl.SelectedIndex == 1)
                {
                    control = "3";
                }

                if (cbFlowCtrl.SelectedIndex == 2)
                {
                    control = "4";
                }

                if (cbFlowCtrl.SelectedIndex == 3)
                {
                    control = "5";
                }

                if (cbFlowCtrl.SelectedIndex == 4)
                {
                    control = "6";
                }

                if (cbFlowCtrl.SelectedIndex == 5)
                {
                    control = "7";
                }
                // The STATUS5_BCC line is only included when flow control maps to "6" (combo index
                // 4). For example, index 4 with BCC enabled and every other combo at 0 gives lines
                // STATUS5_BCC:1, BOURATE:0, DATABIT:0, PARITYBIT:0, STOPBIT:0, CONTROL:6, with no
                // newline after the last one.
                string settingtmp = "";
                if (control == "6")
                    settingtmp = settingtmp + "STATUS5_BCC:" + STATUS5_BCC + Environment.NewLine;
                settingtmp = settingtmp + "BOURATE:" + cbBaudRate.SelectedIndex.ToString() + Environment.NewLine;
                settingtmp = settingtmp + "DATABIT:" + cbDatabit.SelectedIndex.ToString() + Environment.NewLine;
                settingtmp = settingtmp + "PARITYBIT:" + cbParity.SelectedIndex.ToString() + Environment.NewLine;
                settingtmp = settingtmp + "STOPBIT:" + cbStopbit.SelectedIndex.ToString() + Environment.NewLine;
                settingtmp = settingtmp + "CONTROL:" + control;
                // The "IR" identifier tags this block as the RS232 setting group inside the PA
                // wrapper.
                sBSPL.Append(BuildCommands(settingtmp, "IR"));
            }
            else if (printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
            {
                // Each combo's SelectedIndex is written as its decimal text, so the printer reads
                // its position in the combo list rather than the displayed rate or bit count; a
                // combo with no selection would insert "-1".
                sBSPL.Append(((char)27));
                sBSPL.Append("A");
                sBSPL.Append(((char)27));
                sBSPL.Append("I2");
                sBSPL.Append(cbBaudRate.SelectedIndex.ToString());
                sBSPL.Append(cbDatabit.SelectedIndex.ToString());
                sBSPL.Append(cbParity.SelectedIndex.ToString());
                sBSPL.Append(cbStopbit.SelectedIndex.ToString());
                sBSPL.Append(cbFlowCtrl.SelectedIndex.ToString());
                // Only the S84EX/S86EX variant adds this extra reception-mode digit: "0" when
                // multiple reception is chosen, otherwise "1".
                sBSPL.Append(rdoReceivedMultiple.Checked ? "0" : "1");
                sBSPL.Append(((char)27));
                sBSPL.Append("Z");
            }
            else
            {
                sBSPL.Append(((char)27));
                sBSPL.Append("A");
                sBSPL.Append(((char)27));
                sBSPL.Append("I2");
                sBSPL.Append(cbBaudRate.SelectedIndex.ToString());
                sBSPL.Append(cbDatabit.SelectedIndex.ToString());
                sBSPL.Append(cbParity.SelectedIndex.ToString());
                sBSPL.Append(cbStopbit.SelectedIndex.ToString());
                sBSPL.Append(cbFlowCtrl.SelectedIndex.ToString());
                sBSPL.Append(((char)27));
                sBSPL.Append("Z");
            }

            // The same command string goes to just one transport, picked by the exact
            // interface-type text; an unrecognised type sends nothing but still shows the success
            // message below.
            try
            {
                string cmds = sBSPL.ToString();
                // For printers not using the standard protocol, the built string is passed through
                // SBPLNonStandConf before sending.
                if (printer.StandardProtocol == false)
                    cmds = CommonUtilities.SBPLNonStandConf(sBSPL.ToString(), printer);

                if (printer.InterfaceType == "LAN INTERFACE")
                    CommonUtilities.sendSBPL(printer, cmds, false);
                else if (printer.InterfaceType == "SERIAL INTERFACE")
                    CommonUtilities.sendSerialSBPLCommand(printer, cmds, false);
                else if (printer.InterfaceType == "PARALLEL INTERFACE")
                    LPTAccess.WriteLPTB(printer.Port, cmds, false);
                else if (printer.InterfaceType == "USB INTERFACE")
                    USBHelper.SendUSBCmd(printer.Port, cmds, false);
            }
            catch (Exception err)
            {
                // Errors from the transport are reported here, and execution then continues to the
                // "request sent" message.
                MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + err.Message);
            }

            MessageBox.Show(LanguageStrings.CTInterfaceConf_ReqSent2Prn,
                            LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Wraps "KEY:value" lines in two length-prefixed headers: an inner "identifier,n," line,
        /// then an outer (char)18 + "PA,m," prefix. The inner count n is the ASCII byte length of
        /// settingtmp plus one newline; the outer count m is the byte length of the whole inner
        /// block. For example, settingtmp "DEVICENAME:AB" (13 bytes) with a two-character newline
        /// gives n = 15. The inner block is then "IB,15," + newline + the 13 bytes, 21 bytes in
        /// all, so the result starts with (char)18 + "PA,21,".
        /// </summary>
        private string BuildCommands(string settingtmp, string identifier)
        {
            string A = identifier + ",{b}{/b},";
            A += Environment.NewLine;
            // The {b}{/b} placeholder is swapped for the count only after the newline is appended,
            // so the header text itself is excluded from n.
            A = A.Replace("{b}{/b}",
                System.Text.Encoding.ASCII.GetBytes(settingtmp + Environment.NewLine).Length.ToString());
            A += settingtmp;
            string csb = ((char) 18) + "PA,{a}{/a},";
            csb = csb.Replace("{a}{/a}", System.Text.Encoding.ASCII.GetBytes(A).Length.ToString());
            csb += A;
            return csb;
        }

        /// <summary>
        /// Switches the PIN box and the four IB panels on or off together.
        /// </summary>
        private void EnableIBControls(bool flag)
        {
            txtPINcode.Enabled = flag;
            panelIBCRC.Enabled = flag;
            panelIBDeviceName.Enabled = flag;
            panelIBAuthentication.Enabled = flag;
            panelIBMode.Enabled = flag;
        }

        /// <summary>
        /// Sends the PIN with setting code "I6". Text longer than 16 characters is cut to its first
        /// 16 before framing; shorter or empty text is sent as it is.
        /// </summary>
        private void btnSetBluePin_Click(object sender, EventArgs e)
        {
            var sBSPL = new System.Text.StringBuilder();
            sBSPL.Append(((char) 27));
            sBSPL.Append("A");
            sBSPL.Append(((char) 27));
            sBSPL.Append("I6");
            string pincode = txtPINcode.Text;
            if (pincode.Length > 16)
                pincode = pincode.Substring(0, 16);

            sBSPL.Append(pincode);
            sBSPL.Append(((char) 27));
            sBSPL.Append("Z");
            if (!sBSPL.Equals(""))
                SendCommand(sBSPL.ToString());
        }

        /// <summary>
        /// CL4NX gets the authentication level and the four text fields as key lines in an "IB"
        /// block. S84EX/S86EX get the same values concatenated directly after code "I7". For any
        /// other model the builder stays empty, and the length check skips sending.
        /// </summary>
        private void btnSetBlueAuth_Click(object sender, EventArgs e)
        {
            var sBSPL = new System.Text.StringBuilder();
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string settingtmp = "";
                // BLUELEVEL carries the authentication combo's index, not its displayed text.
                settingtmp = "BLUELEVEL:" + cbAuthentication.SelectedIndex.ToString()
                             + Environment.NewLine;
                settingtmp = settingtmp + "ISI:" + txtISI.Text.ToString() + Environment.NewLine;
                settingtmp = settingtmp + "ISW:" + txtISW.Text.ToString() + Environment.NewLine;
                settingtmp = settingtmp + "PSI:" + txtPSI.Text.ToString() + Environment.NewLine;
                settingtmp = settingtmp + "PSW:" + txtPSW.Text.ToString();
                sBSPL.Append(BuildCommands(settingtmp, "IB"));
            }
            else if (printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
            {
                sBSPL.Append(((char) 27));
                sBSPL.Append("A");
                sBSPL.Append(((char) 27));
                sBSPL.Append("I7");
                sBSPL.Append(cbAuthentication.SelectedIndex.ToString());
                sBSPL.Append(txtISI.Text.ToString());
                sBSPL.Append(txtISW.Text.ToString());
                sBSPL.Append(txtPSI.Text.ToString());
                sBSPL.Append(txtPSW.Text.ToString());
                sBSPL.Append(((char) 27));
                sBSPL.Append("Z");
            }
            if (sBSPL.Length > 0)
                SendCommand(sBSPL.ToString());
        }

        /// <summary>
        /// Sets the device name. CL4NX refuses names over 20 characters with an error box and sends
        /// nothing. Other models silently truncate to 20 characters and send them with code "I8".
        /// </summary>
        private void btnSetDevName_Click(object sender, EventArgs e)
        {
            var sBSPL = new System.Text.StringBuilder();
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                if (txtBTDeviceName.Text.Length > 20)
                {
                    MessageBox.Show(LanguageStrings.CTICInVDevEnterMax20DZ, LanguageStrings.Main_Error,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string settingtmp = "";
                settingtmp = settingtmp + "DEVICENAME:" + txtBTDeviceName.Text.ToString();
                sBSPL.Append(BuildCommands(settingtmp, "IB"));
            }
            else
            {
                sBSPL.Append(((char)27));
                sBSPL.Append("A");
                sBSPL.Append(((char)27));
                sBSPL.Append("I8");
                string devname = txtBTDeviceName.Text;
                if (devname.Length > 20)
                    devname = devname.Substring(0, 20);

                sBSPL.Append(devname);
                sBSPL.Append(((char)27));
                sBSPL.Append("Z");
            }

            if (!sBSPL.Equals(""))
                SendCommand(sBSPL.ToString());
        }

        private void btnSetIP_Click(object sender, EventArgs e)
        {
            string command = "";
            command = command + ((char) 27) + "A" + ((char) 27) + "W1";
            System.Net.IPAddress adr;
            if (!System.Net.IPAddress.TryParse(txtIPAddress.Text.Trim(), out adr))
            {
                MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter, LanguageStrings.Main_Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // GetAddressBytes returns 4 bytes for IPv4 and 16 for IPv6; only indexes 0 to 3 are
            // read.
            byte[] adrBytes = adr.GetAddressBytes();
            command = command + adrBytes[0].ToString("D3") + adrBytes[1].ToString("D3") +
                      adrBytes[2].ToString("D3") + adrBytes[3].ToString("D3");
            command = command + ((char) 27) + "Z";
            if (!command.Equals(""))
                SendCommand(command);
        }

        /// <summary>
        /// Same twelve-digit address encoding as btnSetIP_Click, under code "W2" for the subnet
        /// mask.
        /// </summary>
        private void btnSetSubnet_Click(object sender, EventArgs e)
        {
            string command = "";
            command = command + ((char) 27) + "A" + ((char) 27) + "W2";
            System.Net.IPAddress adr;
            if (!System.Net.IPAddress.TryParse(txtSubnetMask.Text.Trim(), out adr))
            {
                MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter, LanguageStrings.Main_Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            byte[] adrBytes = adr.GetAddressBytes();
            command = command + adrBytes[0].ToString("D3") + adrBytes[1].ToString("D3") +
                      adrBytes[2].ToString("D3") + adrBytes[3].ToString("D3");
            command = command + ((char) 27) + "Z";
            if (!command.Equals(""))
                SendCommand(command);
        }

        /// <summary>
        /// Same twelve-digit address encoding as btnSetIP_Click, under code "W3" for the gateway.
        /// </summary>
        private void btnSetGateway_Click(object sender, EventArgs e)
        {
            string command = "";
            command = command + ((char) 27) + "A" + ((char) 27) + "W3";
            System.Net.IPAddress adr;
            if (!System.Net.IPAddress.TryParse(txtGateway.Text.Trim(), out adr))
            {
                MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter, LanguageStrings.Main_Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            byte[] adrBytes = adr.GetAddressBytes();
            command = command + adrBytes[0].ToString("D3") + adrBytes[1].ToString("D3") +
                      adrBytes[2].ToString("D3") + adrBytes[3].ToString("D3");
            command = command + ((char) 27) + "Z";
            if (!command.Equals(""))
                SendCommand(command);
        }

        /// <summary>
        /// Sends code "WI" with "1" when DHCP is selected and "0" otherwise.
        /// </summary>
        private void btnSetIPMode_Click(object sender, EventArgs e)
        {
            string sBSPL = "";
            sBSPL = sBSPL + ((char) 27) + "A" + ((char) 27) + "WI";
            if (radioDHCP.Checked)
                sBSPL = sBSPL + "1";
            else
                sBSPL = sBSPL + "0";
            sBSPL = sBSPL + ((char) 27) + "Z";
            if (!sBSPL.Equals(""))
                SendCommand(sBSPL);
        }

        /// <summary>
        /// Sends code "WM" with "1" when RARP is enabled and "0" otherwise.
        /// </summary>
        private void btnSetRARP_Click(object sender, EventArgs e)
        {
            string sBSPL = "";
            sBSPL = sBSPL + ((char) 27) + "A" + ((char) 27) + "WM";
            if (radioRARPEnable.Checked)
                sBSPL = sBSPL + "1";
            else
                sBSPL = sBSPL + "0";
            sBSPL = sBSPL + ((char) 27) + "Z";
            SendCommand(sBSPL);
        }

        /// <summary>
        /// Returns without sending when no LAN mode is chosen, so the index written after "I3" is
        /// never -1.
        /// </summary>
        private void btnSetLanMode_Click(object sender, EventArgs e)
        {
            if (cbLanMode.SelectedIndex < 0)
                return;
            string sBSPL = "";
            sBSPL = sBSPL + ((char) 27) + "A" + ((char) 27) + "I3";
            sBSPL = sBSPL + cbLanMode.SelectedIndex.ToString();
            sBSPL = sBSPL + ((char) 27) + "Z";
            if (!sBSPL.Equals(""))
                SendCommand(sBSPL);
        }

        /// <summary>
        /// Selecting DHCP disables all three address fields and their buttons.
        /// </summary>
        private void radioDHCP_CheckedChanged(object sender, EventArgs e)
        {
            if (radioDHCP.Checked)
                setDHCP(false);
        }

        /// <summary>
        /// Selecting manual mode re-enables all three address fields and their buttons.
        /// </summary>
        private void radioManual_CheckedChanged(object sender, EventArgs e)
        {
            if (radioManual.Checked)
                setDHCP(true);
        }

        /// <summary>
        /// While DHCP is selected, a RARP change keeps all address fields disabled and returns, so
        /// the RARP choice cannot re-enable them. Otherwise, enabling RARP disables only the IP
        /// address field.
        /// </summary>
        private void radioRARPEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (radioDHCP.Checked)
            {
                setDHCP(false);
                return;
            }
            if (radioRARPEnable.Checked)
                setRARP(false);
        }

        /// <summary>
        /// Mirrors radioRARPEnable_CheckedChanged: DHCP still takes precedence, and disabling RARP
        /// re-enables the IP address field.
        /// </summary>
        private void radioRARPDisable_CheckedChanged(object sender, EventArgs e)
        {
            if (radioDHCP.Checked)
            {
                setDHCP(false);
                return;
            }
            if (radioRARPDisable.Checked)
                setRARP(true);
        }

        private void setDHCP(bool flag)
        {
            txtIPAddress.Enabled = flag;
            btnSetIP.Enabled = flag;
            txtSubnetMask.Enabled = flag;
            btnSetSubnet.Enabled = flag;
            txtGateway.Enabled = flag;
            btnSetGateway.Enabled = flag;
        }

        /// <summary>
        /// Unlike setDHCP, the flag only affects the IP address field and its button; subnet mask
        /// and gateway are always left enabled.
        /// </summary>
        private void setRARP(bool flag)
        {
            txtIPAddress.Enabled = flag;
            btnSetIP.Enabled = flag;
            txtSubnetMask.Enabled = true;
            btnSetSubnet.Enabled = true;
            txtGateway.Enabled = true;
            btnSetGateway.Enabled = true;
        }

        /// <summary>
        /// Validates the acknowledgement length before building any command. Empty text, text that
        /// IsInteger rejects, and values outside 10..200 each show an error and return.
        /// </summary>
        private void btnIEEESetting_Click(object sender, EventArgs e)
        {
            if (txtAckLength.Text.Trim().Equals(""))
            {
                MessageBox.Show(LanguageStrings.CTInterfaceConf_InvalidAckValue,
                                LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!CommonUtilities.IsInteger(txtAckLength.Text.Trim()))
            {
                MessageBox.Show(LanguageStrings.CTInterfaceConf_InvalidAckLen,
                                LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int ackLen = int.Parse(txtAckLength.Text.Trim());
            if (ackLen < 10 || ackLen > 200)
            {
                MessageBox.Show(LanguageStrings.CTInterfaceConf_InvalidAckLen,
                                LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string sBSPL = "";
            // The mode digit is "0" for multi-buffer. S84EX/S86EX additionally allow "2" for the
            // status-5 option, and every other case is "1".
            if (printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
            {
                sBSPL = ((char) 27) + "A" + ((char) 27) + "I1";
                if (rbMultiBuffer.Checked)
                    sBSPL += "0";
                else if (rdoIEEStatus5.Checked)
                    sBSPL += "2";
                else
                    sBSPL += "1";

                // Pads the length to three digits when it has two: "50" is sent as "050", while
                // "150" is sent unchanged. The range check guarantees one of these two lengths.
                if (txtAckLength.Text.Trim().Length == 2)
                    sBSPL += "0";
                sBSPL += txtAckLength.Text.Trim();
                sBSPL += ((char) 27) + "Z";
            }
            else
            {
                sBSPL = ((char) 27) + "A" + ((char) 27) + "I1";
                if (rbMultiBuffer.Checked)
                    sBSPL += "0";
                else
                    sBSPL += "1";

                if (txtAckLength.Text.Trim().Length == 2)
                    sBSPL += "0";
                sBSPL += txtAckLength.Text.Trim();
                sBSPL += ((char) 27) + "Z";
            }

            // This handler sends directly, with no try/catch and no non-standard-protocol
            // conversion. The parallel port goes through sendLPTSBPL here, rather than the
            // WriteLPTB call used for RS232.
            if (printer.InterfaceType.Equals("LAN INTERFACE"))
                CommonUtilities.sendSBPL(printer, sBSPL, false);
            else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                CommonUtilities.sendSerialSBPLCommand(printer, sBSPL, false);
            else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                CommonUtilities.sendLPTSBPL(printer, sBSPL, false);
            else if (printer.InterfaceType.Equals("USB INTERFACE"))
                USBHelper.SendUSBCmd(printer.Port, sBSPL, false);

            MessageBox.Show(LanguageStrings.CTInterfaceConf_ReqSent2Prn,
                            LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Closes the dialog without sending anything.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
