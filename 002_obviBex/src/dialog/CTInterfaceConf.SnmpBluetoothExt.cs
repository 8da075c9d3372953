/*
 * Turns the CTInterfaceConf dialog's SNMP, Bluetooth, extended-interface and wireless settings
 * into text commands and keeps the controls in a consistent state. Each Set handler reads the
 * current control values and builds a newline-separated list of "KEY:value" lines. It passes that
 * list with a group tag ("IL", "IB" or "IE") to BuildCommands and hands the result to SendCommand;
 * the Bluetooth mode button instead sends a raw escape-framed string. The radio and combo change
 * handlers enable or disable groups of controls, and the pin handlers recolour labels so duplicate
 * pin assignments are flagged before a Set is allowed. LoadS84S86exDefault and
 * ValidateNStypeGeneralConfig reset and check the wireless general page.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;


using obviBex.Resources.MultiLanguage;
using obviBex;
using System.Net;

namespace obviBex.dialog
{
    /// <summary>
    /// CT Interface Configuration.
    /// </summary>
    public partial class CTInterfaceConf : System.Windows.Forms.Form
    {
        #region CTInterfaceConf Methods

        #region LF SNMP Set Save Button
        /// <summary>
        /// Builds the SNMP block as "KEY:value" lines joined by Environment.NewLine. With SNMP
        /// disabled the whole command is just "SNMP:0". With SNMP on but traps off it ends at
        /// "SNMP_TRAP:0". With both on, the trap lines follow, and the last one carries no trailing
        /// newline.
        /// </summary>
        private void btnILSNMPSet_Click(object sender, System.EventArgs e)
        {
            StringBuilder TotalCommand = new StringBuilder();
            string Command = "";

            // Radio states become the "1"/"0" flags the command text expects; both flags are read
            // up front so the later branches only test them.
            string SNMP_ENABLED = rdoSNMP_ENABLED.Checked ? "1" : "0";
            string TRAP_ENABLED = rdoTRAP_ENABLED.Checked ? "1" : "0";

            // The SNMP flag line is always first, so the receiver sees the on/off state even when
            // no other settings follow.
            Command = "SNMP:" + SNMP_ENABLED;

            if (SNMP_ENABLED.Equals("1"))
            {
                Command += System.Environment.NewLine; //NEW LINE
                // Free-text fields (names and passwords) go through CL4NXEncode before being
                // written, while combo boxes send their raw SelectedIndex. A combo with nothing
                // selected therefore sends "-1".
                Command += "SNMP_R_COMMUNITY_NAME:" + CommonUtilities.CL4NXEncode(txtSNMP_R_COMMUNITY.Text) + System.Environment.NewLine;     //SNMP READ COMMUNITY NAME (MAX 32) BASE64 ENCODED
                Command += "SNMP_R_USER_NAME:" + CommonUtilities.CL4NXEncode(txtSNMP_R_USER_NAME.Text) + System.Environment.NewLine;          //SNMP USER NAME (MAX 32) BASE64 ENCODED
                Command += "SNMP_R_SECURITY:" + cboSNMP_R_SECURITY.SelectedIndex.ToString() + System.Environment.NewLine;  //SNMP SECURITY LEVEL:0-2
                Command += "SNMP_R_AUTHPROTCOL:" + cboSNMP_R_AUTHPROTCOL.SelectedIndex.ToString() + System.Environment.NewLine;  //SNMP AUTH PROTOCOL:0-2   
                Command += "SNMP_R_AUTHPASS:" + CommonUtilities.CL4NXEncode(txtSNMP_R_AUTHPASS.Text) + System.Environment.NewLine;            //SNMP READ AUTH-PASSWORD (MAX32) BASE64 ENCODED
                Command += "SNMP_R_PRIVPROTCOL:" + cboSNMP_R_PRIVPROTCOL.SelectedIndex.ToString() + System.Environment.NewLine;//SNMP PRIVACY PROTOCOL:0-1 

                Command += "SNMP_RW_COMMUNITY_NAME:" + CommonUtilities.CL4NXEncode(txtRW_COMMUNITY_NAME.Text) + System.Environment.NewLine;    //SNMP READ-WRITE COMMUNITY NAME (MAX32) BASE64 ENCODED
                Command += "SNMP_RW_USER_NAME:" + CommonUtilities.CL4NXEncode(txtRW_USER_NAME.Text) + System.Environment.NewLine;         //SNMP READ-WRITE USERNAME (MAX 32) BASE64 ENCODED
                Command += "SNMP_RW_SECURITY:" + cboRW_SECURITY.SelectedIndex.ToString() + System.Environment.NewLine;  //SNMP SECURITY LEVEL:0-2 
                Command += "SNMP_RW_AUTHPROTCOL:" + cboRW_AUTHPROTCOL.SelectedIndex.ToString() + System.Environment.NewLine;  //SNMP AUTH PROTOCOL:0-2 
                Command += "SNMP_RW_AUTHPASS:" + CommonUtilities.CL4NXEncode(txtRW_AUTHPASS.Text) + System.Environment.NewLine;           //SNMP AUTH-PASSWORD (MAX 32) BASE64 ENCODED
                Command += "SNMP_RW_PRIVPROTCOL:" + cboRW_PRIVPROTCOL.SelectedIndex.ToString() + System.Environment.NewLine;//SNMP PRIVACY PROTOCOL:0-1 
                Command += "SNMP_RW_PRIVPASS:" + CommonUtilities.CL4NXEncode(txtRW_PRIVPASS.Text) + System.Environment.NewLine;          //SNMP PRIVACY PASSWORD (MAX 6) BASE64 ENCODED
        
                // The trap flag is written without a trailing newline; the branch below adds the
                // newline only when trap lines follow, so a disabled trap leaves no blank line at
                // the end.
                Command += "SNMP_TRAP:" + TRAP_ENABLED;

                if (rdoTRAP_ENABLED.Checked)
                {
                    Command += System.Environment.NewLine; //NEW LINE
                    Command += "SNMP_TRAP_VERSION:" + cboTRAP_VERSION.SelectedIndex.ToString() + System.Environment.NewLine;//SNMP TRAP VERSION:0-2

                    string DESTINATIONS = "";
                    // Maps the zero-based combo position to a one-based destination count: index 0
                    // sends "1", index 2 sends "3". Any other index leaves DESTINATIONS empty and
                    // "SNMP_TRAP_DESTINATIONS:" is sent with no value.
                    if (cboTRAP_DESTINATIONS.SelectedIndex == 0) {DESTINATIONS = "1";}
                    else if (cboTRAP_DESTINATIONS.SelectedIndex == 1) {DESTINATIONS = "2";}
                    else if (cboTRAP_DESTINATIONS.SelectedIndex == 2) {DESTINATIONS = "3";}
                    Command += "SNMP_TRAP_DESTINATIONS:" + DESTINATIONS + System.Environment.NewLine; //NO OF DESTINATIONS:1 -3
                    string IPVERSION = "";
                    // The IP version combo picks both the key suffix and the version number. Index
                    // 0 writes the three "...v4" destination keys and IPVERSION "4"; index 1
                    // writes the "...v6" keys and "6". Any other index writes no destination lines
                    // and an empty IPVERSION.
                    if (cboTRAP_IPVERSION.SelectedIndex == 0)
                    {
                        IPVERSION = "4";
                        Command += "SNMP_TRAP_DESTINATION1v4:" + txtTRAP_DESTINATION1.Text + System.Environment.NewLine;     //SNMP TRAP DESTINATION1:
                        Command += "SNMP_TRAP_DESTINATION2v4:" + txtTRAP_DESTINATION2.Text + System.Environment.NewLine;     //SNMP TRAP DESTINATION2:
                        Command += "SNMP_TRAP_DESTINATION3v4:" + txtTRAP_DESTINATION3.Text + System.Environment.NewLine;     //SNMP TRAP DESTINATION3:
                    }
                    else if (cboTRAP_IPVERSION.SelectedIndex == 1)
                    {
                        IPVERSION = "6";
                        Command += "SNMP_TRAP_DESTINATION1v6:" + txtTRAP_DESTINATION1.Text + System.Environment.NewLine;     //SNMP TRAP DESTINATION1:
                        Command += "SNMP_TRAP_DESTINATION2v6:" + txtTRAP_DESTINATION2.Text + System.Environment.NewLine;     //SNMP TRAP DESTINATION2:
                        Command += "SNMP_TRAP_DESTINATION3v6:" + txtTRAP_DESTINATION3.Text + System.Environment.NewLine;     //SNMP TRAP DESTINATION3:
                    }

                    // Written after the destination lines, so the version value always matches the
                    // suffix of the keys just emitted.
                    Command += "SNMP_TRAP_IPVERSION:" + IPVERSION + System.Environment.NewLine;     //SNMP TRAP IPVERSION:
                    Command += "SNMP_TRAP_COMMUNITY:" + CommonUtilities.CL4NXEncode(txtTRAP_COMMUNITY.Text) + System.Environment.NewLine;        //SNMP COMMUNITY NAME (MAX 32) BASE64 ENCODED
                    Command += "SNMP_TRAP_USER:" + CommonUtilities.CL4NXEncode(txtTRAP_USER.Text) + System.Environment.NewLine;                  //SNMP USER NAME (MAX 32) BASE64 ENCODED
                    // The engine ID is the only trap text field written without CL4NXEncode.
                    Command += "SNMP_TRAP_ENGINEID:" + txtTRAP_ENGINEID.Text + System.Environment.NewLine;              //SNMP ENGINE ID
                    Command += "SNMP_TRAP_SECURITY:" + cboTRAP_SECURITY.SelectedIndex.ToString() + System.Environment.NewLine;  //SNMP SECURITY LEVEL:0-2
                    Command += "SNMP_TRAP_AUTHPROTCOL:" + cboTRAP_AUTHPROTCOL.SelectedIndex.ToString() + System.Environment.NewLine;  //SNMP AUTH PROTOCOL:0-2
                    Command += "SNMP_TRAP_AUTHPASS:" + CommonUtilities.CL4NXEncode(txtTRAP_AUTHPASS.Text) + System.Environment.NewLine; //SNMP AUTH-PASSWORD (MAX 32) BASE64 ENCODED
                    Command += "SNMP_TRAP_PRIVPROTCOL:" + cboTRAP_PRIVPROTCOL.SelectedIndex.ToString() + System.Environment.NewLine;//SNMP PRIVACY PROTOCOL:0-1 
                    // Final line of the fully enabled command; it has no trailing newline,
                    // matching the other exit points of the command text.
                    Command += "SNMP_TRAP_PRIVPASS:" + CommonUtilities.CL4NXEncode(txtTRAP_PRIVPASS.Text); //SNMP PRIVACY PASSWORD (MAX 6) BASE64 ENCODED
                }
            }

            // The assembled text and the "IL" tag are handed to BuildCommands, and the returned
            // text is what SendCommand transmits.
            TotalCommand.Append(BuildCommands(Command, "IL"));
            if (!TotalCommand.Equals(""))
            {
                SendCommand(TotalCommand.ToString());
            }

        }
        #endregion

        #region LF SNTP Set Save Button
        private void rdoSNTP_ENABLED_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableSNTP(true);
        }

        private void rdoSNTP_DISABLED_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableSNTP(false);
        }
        #endregion
 
        #region LF SNMP Methods
       
        private void rdoSNMP_ENABLED_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableSNMP(true);
        }

        private void rdoSNMP_DISABLED_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableSNMP(false);
        }

        /// <summary>
        /// Enables or disables the whole SNMP tab at once, so every SNMP and trap control follows
        /// the SNMP radio pair.
        /// </summary>
        private void EnableSNMP(bool flag)
        {
            tabSNMPContents.Enabled = flag;
        }

        /// <summary>
        /// Only the SNTP error group and the IPv4 address box follow the SNTP radio pair; other
        /// controls on that page are left as they are.
        /// </summary>
        private void EnableSNTP(bool flag)
        {
            grpBxSNTPError.Enabled = flag;
            txtILNTP_IPv4_ADD.Enabled = flag;
        }

        /// <summary>
        /// Toggles every trap control individually rather than a container, so the trap fields can
        /// be disabled while the rest of the SNMP tab stays usable.
        /// </summary>
        private void EnableTrap(bool flag)
        {
            cboTRAP_VERSION.Enabled = flag;
            cboTRAP_DESTINATIONS.Enabled = flag;
            cboTRAP_IPVERSION.Enabled = flag;
            txtTRAP_DESTINATION1.Enabled = flag;
            txtTRAP_DESTINATION2.Enabled = flag;
            txtTRAP_DESTINATION3.Enabled = flag;
            txtTRAP_COMMUNITY.Enabled = flag;
            txtTRAP_USER.Enabled = flag;
            txtTRAP_ENGINEID.Enabled = flag;
            cboTRAP_SECURITY.Enabled = flag;
            cboTRAP_AUTHPROTCOL.Enabled = flag;
            txtTRAP_AUTHPASS.Enabled = flag;
            cboTRAP_PRIVPROTCOL.Enabled = flag;
            txtTRAP_PRIVPASS.Enabled = flag;
        }

        /// <summary>
        /// Groups the four manually entered IPv6 fields so they can be switched together.
        /// </summary>
        private void EnableIPV6Controls(bool flag)
        {
            txtILIPv6_ADDRESS.Enabled = flag;
            txtILIPv6_DNSPrimaryIPAddress.Enabled = flag;
            txtILIPv6_ROUTER.Enabled = flag;
            txtILIPv6_PREFIX.Enabled = flag;
        }

        private void rdoTRAP_ENABLED_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableTrap(true);
        }

        private void rdoTRAP_DISABLED_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableTrap(false);
        }

        /// <summary>
        /// Only the first address-setting choice (index 0) leaves the IPv6 address, DNS, router and
        /// prefix boxes editable; every other choice disables them.
        /// </summary>
        private void cboILIPv6_ADDSET_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cboILIPv6_ADDSET.SelectedIndex == 0)
            {
                EnableIPV6Controls(true);
            }
            else
            {
                EnableIPV6Controls(false);
            }
        }
        #endregion

        #region CL4NX Methods
        /// <summary>
        /// Sends the Bluetooth settings under the "IB" tag. When Bluetooth is enabled it first
        /// requires eight text fields to be non-empty; when it is disabled it sends only
        /// "BLUETOOTH:0".
        /// </summary>
        private void btnCL4NXBluetoothSet_Click(object sender, System.EventArgs e)
        {
            string IB_ENABLED = rdo_IB_ENABLED.Checked ? "1" : "0";
            string IB_CRC_ENABLED = rdoIB_CRC_ENABLED.Checked ? "1" : "0";
            string Command = "";
            StringBuilder TotalCommand = new StringBuilder();

            if (IB_ENABLED == "1")
            {
                // Checks run in a fixed order and stop at the first empty field. The message names
                // that field's label, and the method returns without sending anything.
                if (this.txtIB_PINCODE.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show(LanguageStrings.CTICInavalidDZ + " '" + lblIB_PINCODE.Text + "'. ", LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
                else if (this.txtIB_DEVICENAME.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show(LanguageStrings.CTICInavalidDZ + " '" + lblIB_DEVICENAME.Text + "'.", LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
                else if (this.txtIB_SPP_TIME.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show(LanguageStrings.CTICInavalidDZ + " '" + lblIB_SPP_TIME.Text + "'.", LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
                else if (this.txtIB_LMP_TIME.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show(LanguageStrings.CTICInavalidDZ + " '" + lblIB_LMP_TIME.Text + "'.", LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
                else if (this.txtIB_ISI.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show(LanguageStrings.CTICInavalidDZ + " '" + lblIB_ISI.Text + "'.", LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
                else if (this.txtIB_ISW.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show(LanguageStrings.CTICInavalidDZ + " '" + lblIB_ISW.Text + "'.", LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
                else if (this.txtIB_PSI.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show(LanguageStrings.CTICInavalidDZ + " '" + lblIB_PSI.Text + "'.", LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
                else if (this.txtIB_PSW.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show(LanguageStrings.CTICInavalidDZ + " '" + lblIB_PSW.Text + "'.", LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }
            }


            // The enable flag line is always sent; the detailed lines are appended only when
            // Bluetooth is on, and they start with the newline that ends this line.
            Command = "BLUETOOTH:" + IB_ENABLED;
            if (IB_ENABLED == "1")
            {
                Command += System.Environment.NewLine;
                // Only the PIN code is passed through CL4NXEncode; the interval, window, name and
                // time values are sent as typed, and BLUELEVEL and PROTOCOL are sent as combo
                // indexes.
                Command += "PINCODE:" + CommonUtilities.CL4NXEncode(txtIB_PINCODE.Text.ToString()) + System.Environment.NewLine;
                Command += "ISI:" + txtIB_ISI.Text.ToString() + System.Environment.NewLine;
                Command += "ISW:" + txtIB_ISW.Text.ToString() + System.Environment.NewLine;
                Command += "PSI:" + txtIB_PSI.Text.ToString() + System.Environment.NewLine;
                Command += "PSW:" + txtIB_PSW.Text.ToString() + System.Environment.NewLine;
                Command += "BLUELEVEL:" + cboIB_BLUELEVEL.SelectedIndex.ToString() + System.Environment.NewLine;
                Command += "PROTOCOL:" + cboIB_PROTOCOL.SelectedIndex.ToString() + System.Environment.NewLine;
                Command += "DEVICENAME:" + txtIB_DEVICENAME.Text.ToString() + System.Environment.NewLine;
                Command += "SPP_TIME:" + txtIB_SPP_TIME.Text.ToString() + System.Environment.NewLine;
                Command += "LMP_TIME:" + txtIB_LMP_TIME.Text.ToString() + System.Environment.NewLine;
                // Pairing entries are trimmed before sending, unlike the other text fields, and
                // may be empty because they are not checked above.
                Command += "PAIRING_INFO1:" + txtIB_PAIRING_INFO1.Text.Trim() + System.Environment.NewLine;
                Command += "PAIRING_INFO2:" + txtIB_PAIRING_INFO2.Text.Trim() + System.Environment.NewLine;
                Command += "PAIRING_INFO3:" + txtIB_PAIRING_INFO3.Text.Trim() + System.Environment.NewLine;
                Command += "PAIRING_INFO4:" + txtIB_PAIRING_INFO4.Text.Trim() + System.Environment.NewLine;
                Command += "PAIRING_INFO5:" + txtIB_PAIRING_INFO5.Text.Trim() + System.Environment.NewLine;
                Command += "PAIRING_INFO6:" + txtIB_PAIRING_INFO6.Text.Trim() + System.Environment.NewLine;
                Command += "PAIRING_INFO7:" + txtIB_PAIRING_INFO7.Text.Trim() + System.Environment.NewLine;
                Command += "PAIRING_INFO8:" + txtIB_PAIRING_INFO8.Text.Trim() + System.Environment.NewLine;
                Command += "PAIRING_INFO9:" + txtIB_PAIRING_INFO9.Text.Trim() + System.Environment.NewLine;
                // Last line carries no trailing newline, matching the single-line disabled case.
                Command += "PAIRING_INFO10:" + txtIB_PAIRING_INFO10.Text.Trim();
            }
            // Uses the "IB" tag; CL4NXDeletePairingInfo sends through the same tag.
            TotalCommand.Append(BuildCommands(Command, "IB"));
            if (!TotalCommand.Equals(""))
            {
                SendCommand(TotalCommand.ToString());
            }
        }

        /// <summary>
        /// The Bluetooth settings tab follows the enable radio; disabling it here matches the Set
        /// handler, which ignores those fields when Bluetooth is off.
        /// </summary>
        private void rdo_IB_ENABLED_CheckedChanged(object sender, System.EventArgs e)
        {
            this.tabIB_InterfaceSettings.Enabled = true;
        }

        private void rdo_IB_DISABLED_CheckedChanged(object sender, System.EventArgs e)
        {
            this.tabIB_InterfaceSettings.Enabled = false;
        }

        #endregion

        #region CL4NX Sets
        /// <summary>
        /// Sends the extended-interface ("IE") settings. It refuses to send while any two outputs
        /// share a pin, showing the duplicate-pin message instead.
        /// </summary>
        private void btnSetEXT_Click(object sender, System.EventArgs e)
        {
            // Re-running the check here also refreshes the red and black label colours, so the
            // user sees which entries clash.
            if (!DoPinValidationCheck())
            {
                System.Windows.Forms.MessageBox.Show(LanguageStrings.CTICInvPinDuplNotDZ, LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }
            string Command = "";
            StringBuilder TotalCommand = new StringBuilder();

            string EXTSIG_ENABLED = rdoIE_EXTSIG_ENABLED.Checked ? "1" : "0";
            string EXTRETRY_ENABLED = rdoIE_EXTRETRY_ENABLED.Checked ? "1" : "0";

            //Get pin selected from lists and get the values

            string EXTRDISPCOMP = (string)cboEXTRDISPCOMP.SelectedValue; // 1-10
            // SelectedValue is cast straight to string, so these combos must be bound to string
            // values; a value of "0" is treated elsewhere as an unused pin that may repeat.
            string EXTRBNNEAR = (string)cboEXTRBNNEAR.SelectedValue;   // 1-10
            string EXTPRNCOMP = (string)cboEXTPRNCOMP.SelectedValue;  // 1-10
            string EXTOFFLINE = (string)cboEXTOFFLINE.SelectedValue;   // 1-10
            string EXTMCNERR = (string)cboEXTMCNERR.SelectedValue;   // 1-10
            string EXTRBNEND = (string)cboEXTRBNEND.SelectedValue;   // 1-10
            string EXTPAPEREND = (string)cboEXTPAPEREND.SelectedValue;  // 1-10
            
            // Both status combos map position to a pin number the same way: index 0 sends "2" and
            // index 1 sends "4". With nothing selected the value is sent empty.
            string EXTPRTSTAT = "";
            if (cboEXTPRTSTAT.SelectedIndex.ToString() == "0")
                EXTPRTSTAT = "2";  //EXT-PIN2
            else if (cboEXTPRTSTAT.SelectedIndex.ToString() == "1")
                EXTPRTSTAT = "4";  //EXT-PIN4
    
            string EXTREISUU = "";
            if (cboEXTREISUU.SelectedIndex.ToString() == "0")
                EXTREISUU = "2";   //EXT-PIN2
            else if (cboEXTREISUU.SelectedIndex.ToString() == "1")
                EXTREISUU = "4";   //EXT-PIN4


            // Unlike the SNMP and Bluetooth commands, every line is always sent; there is no
            // enable branch that shortens the command.
            Command += "EXTSIG:" + EXTSIG_ENABLED + System.Environment.NewLine;     //ENABLE EXTENDED INTERFACE SIGNAL
            Command += "EXTMODE:" + cboIE_EXTMODE.SelectedIndex.ToString() + System.Environment.NewLine;  //EXTENDED INTERFACE MODE (0-3)
            Command += "EXTRETRY:" + EXTRETRY_ENABLED + System.Environment.NewLine;  //ENABLE EXTEND INTERFACE RETRY CONDITION

            Command += "EXTPRTSTAT:" + EXTPRTSTAT + System.Environment.NewLine;
            Command += "EXTREISUU:" + EXTREISUU + System.Environment.NewLine;
            Command += "EXTPAPEREND:" + EXTPAPEREND + System.Environment.NewLine;  // 1-10
            Command += "EXTRBNEND:" + EXTRBNEND + System.Environment.NewLine;   // 1-10
            Command += "EXTMCNERR:" + EXTMCNERR + System.Environment.NewLine;   // 1-10
            Command += "EXTPRNCOMP:" + EXTPRNCOMP + System.Environment.NewLine;  // 1-10
            Command += "EXTOFFLINE:" + EXTOFFLINE + System.Environment.NewLine;  // 1-10
            Command += "EXTRBNNEAR:" + EXTRBNNEAR + System.Environment.NewLine;  // 1-10
            Command += "EXTRDISPCOMP:" + EXTRDISPCOMP + System.Environment.NewLine;  // 1-10
             // Last line has no trailing newline; the 9-pin option is sent as its combo index.
             Command += "EXT_9PIN:" + cboEXT_9PIN.SelectedIndex.ToString() ;
           
            TotalCommand.Append(BuildCommands(Command, "IE"));

            if (!TotalCommand.Equals(""))
            {
                SendCommand(TotalCommand.ToString());
            }
        }

        /// <summary>
        /// Each pin combo revalidates on change so the label colours update live, before Set is
        /// pressed.
        /// </summary>
        private void cboEXTPRTSTAT_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoPinValidationCheck();
        }

        private void cboEXTREISUU_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoPinValidationCheck();
        }

        /// <summary>
        /// The two status combos share the same index-to-pin mapping, so equal indexes mean both
        /// outputs would use the same pin. In that case both labels turn red and the check fails;
        /// otherwise both return to black.
        /// </summary>
        private bool ValidatePin5_7()
        {
            if (cboEXTPRTSTAT.SelectedIndex == cboEXTREISUU.SelectedIndex)
            {
                lbli_0.ForeColor = Color.Red;
                lbli_1.ForeColor = Color.Red;
                return false;
            }
            else
            {
                lbli_0.ForeColor = Color.Black;
                lbli_1.ForeColor = Color.Black;
                  
                return true;
            }
        }

        /// <summary>
        /// Checks the seven 1-10 pin outputs for duplicates. All seven labels are reset to black
        /// first, and checkPin then repaints only the clashing ones red, so colours never linger
        /// from an earlier clash.
        /// </summary>
        private bool ValidatePin1To10()
        {
            // The array order defines the indexes checkPin uses to colour pinLables, so pinLables
            // must hold at least seven labels in this same order.
            string[] pins = { (string)cboEXTPAPEREND.SelectedValue, (string)cboEXTRBNEND.SelectedValue, (string)cboEXTMCNERR.SelectedValue, (string)cboEXTPRNCOMP.SelectedValue, (string)cboEXTOFFLINE.SelectedValue, (string)cboEXTRBNNEAR.SelectedValue, (string)cboEXTRDISPCOMP.SelectedValue };

            lblO_0.ForeColor = Color.Black;
            lblO_1.ForeColor = Color.Black;
            lblO_2.ForeColor = Color.Black;
            lblO_3.ForeColor = Color.Black;
            lblO_4.ForeColor = Color.Black;
            lblO_5.ForeColor = Color.Black;
            lblO_6.ForeColor = Color.Black;


            bool result = true;
            // Every entry is checked, not just until the first failure, so all clashing labels are
            // coloured. For example {"1","2","1","0","0","3","4"} marks positions 0 and 2 red and
            // returns false, while the two "0" entries pass.
            for (int i = 0; i < pins.Length; i++)
            {
                if (!checkPin(i, pins))
                    result = false;

            }
            return result;
            
        }


        /// <summary>
        /// Compares one pin against all the others and returns false if any other entry holds the
        /// same value. Both labels of each clashing pair are coloured red.
        /// </summary>
        private bool checkPin(int idx, string[] pins)
        {

            // "0" is treated as an unassigned pin, so any number of outputs may hold it without
            // counting as duplicates.
            if (pins[idx] == "0")
                return true;
            bool result = true;
            for (int i = 0; i < pins.Length; i++)
            {
                
                // Skipping its own position keeps an entry from matching itself; a clash is found
                // twice, once from each side, and simply repaints the same labels.
                if (i != idx)
                    if (pins[idx] == pins[i])
                    {
                       
                            pinLables[idx].ForeColor = Color.Red;
                            pinLables[i].ForeColor = Color.Red;
                            result = false;
                        
                    }
            }
            return result;
           
        }

        /// <summary>
        /// Combines both pin checks and returns true only if neither finds a clash; the Set handler
        /// and every pin combo handler call it.
        /// </summary>
        private bool DoPinValidationCheck()
        {
            // With no labels in pinLables it reports success without touching any colours, since
            // checkPin indexes into that list.
            if (pinLables.Count == 0)
                return true;
            bool result = true;
            if (!ValidatePin5_7())
                result = false;
            if (!ValidatePin1To10() || !ValidatePin5_7())
                result = false;
               
            return result;
        
        }

        private void cboEXTPAPEREND_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoPinValidationCheck();
        }

        private void cboEXTRBNEND_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoPinValidationCheck();
        }

        private void cboEXTMCNERR_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoPinValidationCheck();
        }

        private void cboEXTPRNCOMP_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoPinValidationCheck();
        }

        private void cboEXTOFFLINE_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoPinValidationCheck();
        }

        private void cboEXTRBNNEAR_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoPinValidationCheck();
        }

        private void cboEXTRDISPCOMP_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoPinValidationCheck();
        }

        private void cboEXT_9PIN_SelectedIndexChanged(object sender, EventArgs e)
        {
    
        }

        #endregion

        #region Delete Bluetooth Pairing Info
        /// <summary>
        /// Asks the device to clear one stored pairing slot (1-10) by sending "PAIRINGn:1" under
        /// the "IB" tag, then reloads the Bluetooth page through LoadCL4NX.
        /// </summary>
        private void CL4NXDeletePairingInfo(int pairing)
        {
            string IB_ENABLED = rdo_IB_ENABLED.Checked ? "1" : "0";
            string IB_CRC_ENABLED = rdoIB_CRC_ENABLED.Checked ? "1" : "0";
            string Command = "";
            StringBuilder TotalCommand = new StringBuilder();

            // Only when the Bluetooth radio is on is a pairing line built; otherwise, or for a
            // slot outside 1-10, Command stays empty and that empty text still goes through
            // BuildCommands and SendCommand.
            if (IB_ENABLED == "1")
            {
                switch (pairing)
                {
                    case 1:
                        Command = Command + "PAIRING1:1";
                        break;
                    case 2:
                        Command = Command + "PAIRING2:1";
                        break;
                    case 3:
                        Command = Command + "PAIRING3:1";
                        break;
                    case 4:
                        Command = Command + "PAIRING4:1";
                        break;
                    case 5:
                        Command = Command + "PAIRING5:1";
                        break;
                    case 6:
                        Command = Command + "PAIRING6:1";
                        break;
                    case 7:
                        Command = Command + "PAIRING7:1";
                        break;
                    case 8:
                        Command = Command + "PAIRING8:1";
                        break;
                    case 9:
                        Command = Command + "PAIRING9:1";
                        break;
                    case 10:
                        Command = Command + "PAIRING10:1";
                        break;

                }
            }
            // Send and reload happen regardless of which branch ran, so the page is refreshed
            // after every delete click.
            TotalCommand.Append(BuildCommands(Command, "IB"));
            if (!TotalCommand.Equals(""))
            {
                SendCommand(TotalCommand.ToString());
            }
            //Update Labels with empty values
            LoadCL4NX();
        }

        private void btnPairingInfo1Delete_Click(object sender, System.EventArgs e)
        {
            CL4NXDeletePairingInfo(1);
        }

        private void btnPairingInfo2Delete_Click(object sender, System.EventArgs e)
        {
            CL4NXDeletePairingInfo(2);
        }

        private void btnPairingInfo3Delete_Click(object sender, System.EventArgs e)
        {
            CL4NXDeletePairingInfo(3);
        }

        private void btnPairingInfo4Delete_Click(object sender, System.EventArgs e)
        {
            CL4NXDeletePairingInfo(4);
        }

        private void btnPairingInfo5Delete_Click(object sender, System.EventArgs e)
        {
            CL4NXDeletePairingInfo(5);
        }

        private void btnPairingInfo6Delete_Click(object sender, System.EventArgs e)
        {
            CL4NXDeletePairingInfo(6);
        }

        private void btnPairingInfo7Delete_Click(object sender, System.EventArgs e)
        {
            CL4NXDeletePairingInfo(7);
        }

        private void btnPairingInfo8Delete_Click(object sender, System.EventArgs e)
        {
            CL4NXDeletePairingInfo(8);
        }

        private void btnPairingInfo9Delete_Click(object sender, System.EventArgs e)
        {
            CL4NXDeletePairingInfo(9);
        }

        private void btnPairingInfo10Delete_Click(object sender, System.EventArgs e)
        {
            CL4NXDeletePairingInfo(10);
        }

        #endregion

        #endregion

        /// <summary>
        /// Sends the Bluetooth mode and CRC setting as one raw string, bypassing BuildCommands. The
        /// string is framed by ESC characters: ESC "A" ESC "IA", then mode index, comma and CRC
        /// flag, then ESC "Z".
        /// </summary>
        private void btnEXBlueSet_Click(object sender, System.EventArgs e)
        {
            {
                string Command;
                Command = '\u001B' + "A" + '\u001B' + "IA";
                // For example, mode index 2 with CRC enabled gives ESC "A" ESC "IA2,1" ESC "Z".
                Command += cboBlueMode.SelectedIndex.ToString(); Command += ",";

                if (rdoBlueCRCEnable.Checked)

                    Command += "1";
                else
                    Command += "0";

                Command += '\u001B' + "Z";
                if (!Command.Equals(""))
                {
                    SendCommand(Command.ToString());
                }
            }
        }

        /// <summary>
        /// Choosing this option fills the two interval boxes with fixed values and makes them
        /// editable.
        /// </summary>
        private void rdoDiscoverEnable_CheckedChanged(object sender, EventArgs e)
        {
            txtISI.Text = "0800";
            txtISW.Text = "0700";
            txtISI.Enabled = true;
            txtISW.Enabled = true;
        }

        /// <summary>
        /// The opposite option writes zeros into both boxes and locks them, so the zeros are what
        /// any later read sees.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            txtISI.Text = "0000";
            txtISW.Text = "0000";
            txtISI.Enabled = false;
            txtISW.Enabled = false;
        }
     

        private void label134_Click(object sender, EventArgs e)
        {

        }

        private void label137_Click(object sender, EventArgs e)
        {

        }
            
 
      
        private void label125_Click(object sender, EventArgs e)
        {

        }

        private void label128_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Puts the wireless general, security and EAP controls back to fixed default values. The
        /// tab enablement it sets (tabPage14 and tabPage16 on, tabPage15 off) is the same state the
        /// NetworkAuth handler produces for index 0, which is the authentication index chosen here.
        /// </summary>
        private void LoadS84S86exDefault()
        {
            // Address, mask and gateway are written as dotted strings that
            // ValidateNStypeGeneralConfig's IPAddress.TryParse checks accept.
            this.rdoStypeWZ_DHCP0.Checked = true;
            this.txtStypeWZ_IP.Text = "192.168.1.1";
            this.txtStypeWZ_Subnet.Text = "255.255.255.0";
            this.txtStypeWZ_Gateway.Text = "0.0.0.0";
            this.txtStypeWZ_SSID.Text = "TELRIVIA_PRINTER";
            this.cboStypeWZ_Protocol.SelectedIndex = 3;
            this.cboStypeWZ_Channel.SelectedIndex = 5;
            // Timeouts are set through Text rather than SelectedIndex, so the validator reads
            // these exact strings; 30 lies inside the 10-900 FTP/LPD range and 60 is under the
            // 3600 socket limit.
            this.cboStypeWZ_Socket.Text = "60";
            this.cboStypeWZ_FTP.Text = "30";
            this.cboStypeWZ_LPD.Text = "30";

            //Wireless Settings
            this.rdoStypeWZ_WLANMode1.Checked = true; //infrastrure
            this.cboStypeWZ_NetworkAuth.SelectedIndex = 0;
            this.tabPage14.Enabled = true;
            this.tabPage15.Enabled = false;
            this.tabPage16.Enabled = true;
            this.cboStypeWZ_WPAAuth.SelectedIndex = 0;
            this.txtStypeWZ_AdvanceSha.Enabled = true;

            //WEP Wise
            this.rdoStypeWepKeyAscii.Checked = true;
            this.txtStypeWZ_Key1.Text = "";
            this.txtStypeWZ_Key2.Text = "";
            this.txtStypeWZ_Key3.Text = "";
            this.txtStypeWZ_Key4.Text = "";
            // Key boxes are cleared and capped at 13 characters to match the ASCII key format
            // selected just above.
            this.txtStypeWZ_Key1.MaxLength = 13;
            this.txtStypeWZ_Key2.MaxLength = 13;
            this.txtStypeWZ_Key3.MaxLength = 13;
            this.txtStypeWZ_Key4.MaxLength = 13;
            this.cboStypeWZ_WEPKeyInd.SelectedIndex = 0;

            //WPA WPA2
            this.cboStypeWZ_WPAEnc.SelectedIndex = 0;
            this.txtStypeWZ_AdvanceSha.Text = "telrivia_printer";

            //LEAP NS EAP
            this.rdoStypeWZ_IEEE80210.Checked = true;
            this.cboStypeWZ_TTLSInt.SelectedIndex = 0;
            this.txtStypeWZ_Username.Text = "";
            this.txtStypeWZ_Password.Text = "";
            this.txtStypeWZ_EAPPassSec.Text = "";
            this.rdoStypeWZ_FastRoaming0.Checked = true;
            this.rdoStypeWZ_PacFile0.Checked = true;
            this.cboStypeWZ_TTLSServer0.Checked = true;
            this.cboStypeWZ_PEARServer0.Checked = true;
            this.cboStypeWZ_IEE801x.SelectedIndex = 1;
        }

        /// <summary>
        /// Sets which security tabs are usable for the chosen network authentication. Index 1
        /// leaves only tabPage14 on, and index 0 turns on tabPage14 and tabPage16. Any other index
        /// turns on all three, except that tabPage16 stays off while the WPA authentication combo
        /// is at index 0.
        /// </summary>
        private void cboStypeWZ_NetworkAuth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three tabs are first disabled so that each branch below starts from the same
            // state.
            this.tabPage14.Enabled = false;
            this.tabPage15.Enabled = false;
            this.tabPage16.Enabled = false;


            if (this.cboStypeWZ_NetworkAuth.SelectedIndex == 1)
            {
                this.tabPage14.Enabled = true;
                this.tabPage15.Enabled = false;
                this.tabPage16.Enabled = false;
                return;
            }

            if (this.cboStypeWZ_NetworkAuth.SelectedIndex == 0)
            {
                this.tabPage14.Enabled = true;
                this.tabPage15.Enabled = false;
                this.tabPage16.Enabled = true;
                return;
            }
                // Reached only for indexes other than 0 and 1.
                this.tabPage14.Enabled = true;
                this.tabPage15.Enabled = true;
                this.tabPage16.Enabled = true;

                // The WPA authentication choice is read here but this handler runs only on
                // NetworkAuth changes, so changing the WPA combo alone does not update tabPage16
                // here.
                if (this.cboStypeWZ_WPAAuth.SelectedIndex == 0)
                    this.tabPage16.Enabled = false;

               
                
                return;
        }

        /// <summary>
        /// Checks the wireless general page and returns the first error message found, or an empty
        /// string when everything passes. The messages are fixed English strings, not
        /// LanguageStrings entries.
        /// </summary>
        private string ValidateNStypeGeneralConfig()
        {
            string Retvalue = "";

            // SSID must be 1 to 32 characters after trimming; surrounding spaces do not count
            // toward either limit.
            if (this.txtStypeWZ_SSID.Text.Trim().Length == 0)
                return "Invalid SSID";
            if (this.txtStypeWZ_SSID.Text.Trim().Length > 32)
                return "Invalid SSID";
            // Each timeout must be non-empty, and the range check below runs only when
            // CommonUtilities.IsInteger accepts the trimmed text.
            if (this.cboStypeWZ_Socket.Text.Trim().Length == 0)
                return "Invalid Socket Timeout";
            if (this.cboStypeWZ_Socket.Text.Trim().Length != 0)
                if (CommonUtilities.IsInteger(this.cboStypeWZ_Socket.Text.Trim()))
                {
                    // Socket timeout has only an upper bound: "3600" passes, "3601" fails, and "0"
                    // passes.
                    if (Convert.ToInt32(this.cboStypeWZ_Socket.Text.Trim()) > 3600)
                        return "Invalid Socket Timeout";
                }

            if (this.cboStypeWZ_FTP.Text.Trim().Length == 0)
                return "Invalid FTP Timeout";
            if (this.cboStypeWZ_FTP.Text.Trim().Length != 0)
                if (CommonUtilities.IsInteger(this.cboStypeWZ_FTP.Text.Trim()))
                {
                    // FTP timeout must be 10 to 900 inclusive: "9" fails, "10" and "900" pass.
                    if (Convert.ToInt32(this.cboStypeWZ_FTP.Text.Trim()) < 10 || Convert.ToInt32(this.cboStypeWZ_FTP.Text.Trim()) > 900)
                        return "Invalid FTP Timeout";
                }

            if (this.cboStypeWZ_LPD.Text.Trim().Length == 0)
                return "Invalid LPD Timeout";
            if (this.cboStypeWZ_LPD.Text.Trim().Length != 0)
                if (CommonUtilities.IsInteger(this.cboStypeWZ_LPD.Text.Trim()))
                {
                    // LPD timeout uses the same inclusive 10-900 range as FTP.
                    if (Convert.ToInt32(this.cboStypeWZ_LPD.Text.Trim()) < 10 || Convert.ToInt32(this.cboStypeWZ_LPD.Text.Trim()) > 900)
                        return "Invalid LPD Timeout";
                }


            // Address fields are checked only while rdoStypeWZ_DHCP0 is checked; otherwise they
            // are ignored whatever they contain.
            if (this.rdoStypeWZ_DHCP0.Checked)
            {
                if (this.txtStypeWZ_IP.Text.Trim().Length == 0)
                    return "Invalid IP Address";
                IPAddress NewAddress;
                // IPAddress.TryParse accepts both IPv4 and IPv6 text, so either form passes this
                // check.
                if (IPAddress.TryParse(this.txtStypeWZ_IP.Text.Trim(), out NewAddress) == false)
                    return "Invalid IP Address";
                else
                {
                    if (this.txtStypeWZ_Subnet.Text.Trim().Length == 0)
                        return "Invalid Subnet Mask";
                    if (IPAddress.TryParse(this.txtStypeWZ_Subnet.Text.Trim(), out NewAddress) == false)
                        return "Invalid Subnet Mask";

                    if (this.txtStypeWZ_Subnet.Text.Trim().Length == 0)
                        return "Invalid Default Gateway";
                    if (IPAddress.TryParse(this.txtStypeWZ_Gateway.Text.Trim(), out NewAddress) == false)
                        return "Invalid Default Gateway";
                }
            }
            // Empty string signals that every check passed.
            return Retvalue;
        }


    }
}
