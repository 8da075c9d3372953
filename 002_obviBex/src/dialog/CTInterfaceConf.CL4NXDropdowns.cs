/*
 * Fills string-keyed collections with code/label pairs and binds each one to a combo box on the
 * form, so the box shows the label while its SelectedValue yields the code string.
 * LoadDropdownCL4NX works through the RS-232, Bluetooth, LAN, IEEE1284, USB, wireless LAN and
 * external interface lists in turn. For most lists it clears the box's items, adds the pairs,
 * wraps the collection in a new BindingSource as DataSource, and then sets DisplayMember to
 * "Value" and ValueMember to "Key". Several collections feed more than one box, and each box gets
 * its own BindingSource. The method only adds to the collections, so it expects them to be empty
 * when it is called.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace obviBex.dialog
{
    public partial class CTInterfaceConf : Form
    {
        /// <summary>
        /// Load Dropdown List Items
        /// </summary>
        private void LoadDropdownCL4NX()
        {
            //<-- RS-232 Tab

            //Baudrate DropDownList
            cbBaudRate.Items.Clear();
            // Keys are codes, not rates: picking "9600bps" makes cbBaudRate.SelectedValue the
            // string "2". The seven keys run from 0 to 6 in rising rate order.
            buorate.Add("0", "2400bps");
            buorate.Add("1", "4800bps");
            buorate.Add("2", "9600bps");
            buorate.Add("3", "19200bps");
            buorate.Add("4", "38400bps");
            buorate.Add("5", "57600bps");
            buorate.Add("6", "115200bps");
            // The collection is enumerated as key/value pairs, which is why DisplayMember and
            // ValueMember name the pair's "Value" and "Key" properties. Every list below sets
            // DataSource first and the two members after it.
            cbBaudRate.DataSource = new BindingSource(buorate, null);
            cbBaudRate.DisplayMember = "Value";
            cbBaudRate.ValueMember = "Key";

            //Databit DropDownList
            cbDatabit.Items.Clear();
            // Code 0 is 8 bits and 1 is 7 bits, so the code is not a bit count and must not be
            // used as one.
            databit.Add("0", "8 bits");
            databit.Add("1", "7 bits");
            cbDatabit.DataSource = new BindingSource(databit, null);
            cbDatabit.DisplayMember = "Value";
            cbDatabit.ValueMember = "Key";

            //Parity DropDownList
            cbParity.Items.Clear();
            // Parity codes are 0 for none, 1 for odd and 2 for even.
            parity.Add("0", "None");
            parity.Add("1", "Odd number");
            parity.Add("2", "Even number");
            cbParity.DataSource = new BindingSource(parity, null);
            cbParity.DisplayMember = "Value";
            cbParity.ValueMember = "Key";

            //Stopbit DropDownList
            cbStopbit.Items.Clear();
            // Stop bit codes are one less than the count: 0 means 1 bit and 1 means 2 bits.
            stopbit.Add("0", "1 bit");
            stopbit.Add("1", "2 bits");
            cbStopbit.DataSource = new BindingSource(stopbit, null);
            cbStopbit.DisplayMember = "Value";
            cbStopbit.ValueMember = "Key";

            //FlowCtrl DropDownList
            cbFlowCtrl.Items.Clear();
            // Flow control codes are not contiguous: 1 and 3 to 7 appear, but 0 and 2 do not, so a
            // value of 0 or 2 has no matching item in this box.
            flowctrl.Add("1", "READY/BUSY MULTI");
            flowctrl.Add("3", "XON/XOFF MULTI");
            flowctrl.Add("4", "Status 4");
            flowctrl.Add("5", "Status 3");
            flowctrl.Add("6", "Status 5");
            flowctrl.Add("7", "NONE");
            cbFlowCtrl.DataSource = new BindingSource(flowctrl, null);
            cbFlowCtrl.DisplayMember = "Value";
            cbFlowCtrl.ValueMember = "Key";
            //-->
            //<-- Bluetooth module Tab
            //Authentication DropDownList
            cboIB_BLUELEVEL.Items.Clear();
            // Five authentication levels, with codes 0 to 4 in the listed order.
            blueauthentication.Add("0", "No authentication");
            blueauthentication.Add("1", "Authentication level 2-1");
            blueauthentication.Add("2", "Authentication level 2-2");
            blueauthentication.Add("3", "Authentication level 3");
            blueauthentication.Add("4", "Authentication level 4");
            cboIB_BLUELEVEL.DataSource = new BindingSource(blueauthentication, null);
            cboIB_BLUELEVEL.DisplayMember = "Value";
            cboIB_BLUELEVEL.ValueMember = "Key";

            //Message Protocol DropDownList
            cboIB_PROTOCOL.Items.Clear();
            // This list puts Status 3 before Status 4, so the same label carries different codes
            // in different boxes: Status 4 is 1 here but 4 in the flow control list.
            bluemode.Add("0", "Status 3");
            bluemode.Add("1", "Status 4");
            bluemode.Add("2", "NONE");
            cboIB_PROTOCOL.DataSource = new BindingSource(bluemode, null);
            cboIB_PROTOCOL.DisplayMember = "Value";
            cboIB_PROTOCOL.ValueMember = "Key";
            //-->

            //<-- LAN Interface Tab
            //Protocol DropDownList
            comboILProtocol.Items.Clear();
            // Status 4 appears twice here, once as periodic (0) and once as ENQ (1).
            lanmode.Add("0", "Status 4 (Periodic)");
            lanmode.Add("1", "Status 4 (ENQ)");
            lanmode.Add("2", "Status 3");
            lanmode.Add("3", "Status 5");
            lanmode.Add("4", "NONE");
            comboILProtocol.DataSource = new BindingSource(lanmode, null);
            comboILProtocol.DisplayMember = "Value";
            comboILProtocol.ValueMember = "Key";

            //Security DropDownList
            ilsnmptrapntp_security.Add("0", "None");
            ilsnmptrapntp_security.Add("1", "Authentication");
            ilsnmptrapntp_security.Add("2", "Privacy");
            cboSNMP_R_SECURITY.Items.Clear();
            cboSNMP_R_SECURITY.DataSource = new BindingSource(ilsnmptrapntp_security, null);
            cboSNMP_R_SECURITY.DisplayMember = "Value";
            cboSNMP_R_SECURITY.ValueMember = "Key";

            // Same ilsnmptrapntp_security collection as above, through a separate BindingSource.
            cboRW_SECURITY.Items.Clear();
            cboRW_SECURITY.DataSource = new BindingSource(ilsnmptrapntp_security, null);
            cboRW_SECURITY.DisplayMember = "Value";
            cboRW_SECURITY.ValueMember = "Key";

            cboTRAP_SECURITY.Items.Clear();
            cboTRAP_SECURITY.DataSource = new BindingSource(ilsnmptrapntp_security, null);
            cboTRAP_SECURITY.DisplayMember = "Value";
            cboTRAP_SECURITY.ValueMember = "Key";

            //Authentication DropDownList
            ilsnmptrapntp_authpass.Add("0", "MD5");
            ilsnmptrapntp_authpass.Add("1", "SHA");
            cboSNMP_R_AUTHPROTCOL.Items.Clear();
            cboSNMP_R_AUTHPROTCOL.DataSource = new BindingSource(ilsnmptrapntp_authpass, null);
            cboSNMP_R_AUTHPROTCOL.DisplayMember = "Value";
            cboSNMP_R_AUTHPROTCOL.ValueMember = "Key";

            cboRW_AUTHPROTCOL.Items.Clear();
            cboRW_AUTHPROTCOL.DataSource = new BindingSource(ilsnmptrapntp_authpass, null);
            cboRW_AUTHPROTCOL.DisplayMember = "Value";
            cboRW_AUTHPROTCOL.ValueMember = "Key";

            cboTRAP_AUTHPROTCOL.Items.Clear();
            cboTRAP_AUTHPROTCOL.DataSource = new BindingSource(ilsnmptrapntp_authpass, null);
            cboTRAP_AUTHPROTCOL.DisplayMember = "Value";
            cboTRAP_AUTHPROTCOL.ValueMember = "Key";

            //Privacy DropDownList
            ilsnmptrapntp_privprotocol.Add("0", "DES");
            ilsnmptrapntp_privprotocol.Add("1", "AES");
            cboSNMP_R_PRIVPROTCOL.Items.Clear();
            cboSNMP_R_PRIVPROTCOL.DataSource = new BindingSource(ilsnmptrapntp_privprotocol, null);
            cboSNMP_R_PRIVPROTCOL.DisplayMember = "Value";
            cboSNMP_R_PRIVPROTCOL.ValueMember = "Key";

            cboRW_PRIVPROTCOL.Items.Clear();
            cboRW_PRIVPROTCOL.DataSource = new BindingSource(ilsnmptrapntp_privprotocol, null);
            cboRW_PRIVPROTCOL.DisplayMember = "Value";
            cboRW_PRIVPROTCOL.ValueMember = "Key";

            cboTRAP_PRIVPROTCOL.Items.Clear();
            cboTRAP_PRIVPROTCOL.DataSource = new BindingSource(ilsnmptrapntp_privprotocol, null);
            cboTRAP_PRIVPROTCOL.DisplayMember = "Value";
            cboTRAP_PRIVPROTCOL.ValueMember = "Key";

            //SNMP Trap Version DropDownList
            iltrap_version.Add("0", "SNMPv1");
            iltrap_version.Add("1", "SNMPv2c");
            iltrap_version.Add("2", "SNMPv3");
            cboTRAP_VERSION.Items.Clear();
            cboTRAP_VERSION.DataSource = new BindingSource(iltrap_version, null);
            cboTRAP_VERSION.DisplayMember = "Value";
            cboTRAP_VERSION.ValueMember = "Key";

            //SNMP Trap Destinations DropDownList
            iltrap_destinations.Add("1", "Destination1");
            iltrap_destinations.Add("2", "Destination2");
            iltrap_destinations.Add("3", "Destination3");
            cboTRAP_DESTINATIONS.Items.Clear();
            cboTRAP_DESTINATIONS.DataSource = new BindingSource(iltrap_destinations, null);
            cboTRAP_DESTINATIONS.DisplayMember = "Value";
            cboTRAP_DESTINATIONS.ValueMember = "Key";

            //IP VERSION DropDownList
            iltrap_ipvversion.Add("4", "IPv4");
            iltrap_ipvversion.Add("6", "IPv6");
            cboTRAP_IPVERSION.Items.Clear();
            cboTRAP_IPVERSION.DataSource = new BindingSource(iltrap_ipvversion, null);
            cboTRAP_IPVERSION.DisplayMember = "Value";
            cboTRAP_IPVERSION.ValueMember = "Key";

            //Telnet Socket Port Retry processing Mode
            ilsocketmode.Add("0", "Normal mode");
            ilsocketmode.Add("1", "Compatible mode");
            cboILSOCKET_CANCEL.Items.Clear();
            cboILSOCKET_CANCEL.DataSource = new BindingSource(ilsocketmode, null);
            cboILSOCKET_CANCEL.DisplayMember = "Value";
            cboILSOCKET_CANCEL.ValueMember = "Key";

            //IPv6 Address Set DropDownList
            ilipv6_adset.Add("0", "AUTO");
            ilipv6_adset.Add("1", "DHCP");
            ilipv6_adset.Add("2", "Manual Setting");
            cboILIPv6_ADDSET.Items.Clear();
            cboILIPv6_ADDSET.DataSource = new BindingSource(ilipv6_adset, null);
            cboILIPv6_ADDSET.DisplayMember = "Value";
            cboILIPv6_ADDSET.ValueMember = "Key";

            //IEEE1284 Tab
            //Protocol DropDownList
            cbIEprotocol.Items.Clear();
            // IEEE1284 protocol keys skip 1: Status4 MULTI is 0, Status5 is 2 and NONE is 3.
            ieprotocol.Add("0", "Status4 MULTI");
            ieprotocol.Add("2", "Status5");
            ieprotocol.Add("3", "NONE");
            cbIEprotocol.DataSource = new BindingSource(ieprotocol, null);
            cbIEprotocol.DisplayMember = "Value";
            cbIEprotocol.ValueMember = "Key";

            //USB Tab 
            //Protocol DropDownList
            comboUSBProtocol.Items.Clear();
            // The USB list uses contiguous codes 0 to 2, so Status5 is 1 here but 2 in the
            // IEEE1284 list. A code from one box cannot be read against another box's list.
            usbprotocol.Add("0", "Status4");
            usbprotocol.Add("1", "Status5");
            usbprotocol.Add("2", "NONE");
            comboUSBProtocol.DataSource = new BindingSource(usbprotocol, null);
            comboUSBProtocol.DisplayMember = "Value";
            comboUSBProtocol.ValueMember = "Key";

            //Wireless LAN -->
            //<-- Customize
            //Channel DropDownList
            cbChannelx.Items.Clear();
            // Channels 1 to 13 inclusive, with key and label the same string; for example, channel
            // 6 has key "6" and label "6".
            for (int i = 1; i <= 13; ++i)
            {
                channel.Add(i.ToString(), i.ToString());
            }
            cbChannelx.DataSource = new BindingSource(channel, null);
            cbChannelx.DisplayMember = "Value";
            cbChannelx.ValueMember = "Key";

            //Security Type DropDownList
            cbSecurityFunction.Items.Clear();
            // Five security types with codes 0 to 4; securitytype2 below repeats the first two
            // entries with the same codes.
            securitytype.Add("0", "None");
            securitytype.Add("1", "WEP");
            securitytype.Add("2", "WPA+WPA2");
            securitytype.Add("3", "WPA2");
            securitytype.Add("4", "Dynamic WEP");
            securitytype2.Add("0", "None");
            securitytype2.Add("1", "WEP");
            cbSecurityFunction.DataSource = new BindingSource(securitytype, null);
            cbSecurityFunction.DisplayMember = "Value";
            cbSecurityFunction.ValueMember = "Key";
            //-->

            //<-- Wireless LAN
            //Inner Authentication DropDownList
            innerfast.Add("0", "MSCHAPv2");
            innerfast.Add("1", "GTC");
            innerfast.Add("2", "TLS");

            innerpeap.Add("0", "MSCHAPv2");
            innerpeap.Add("1", "GTC");
            innerpeap.Add("2", "MD5");
            innerpeap.Add("3", "OTP");
            innerpeap.Add("4", "TLS");

            innerttls.Add("0", "MSCHAPv2");
            innerttls.Add("1", "MSCHAP");
            innerttls.Add("2", "CHAP");
            innerttls.Add("3", "PAP");
            innerttls.Add("4", "EAP-GTC");
            innerttls.Add("5", "EAP-MD5");
            innerttls.Add("6", "EAP-MSCHAPv2");
            innerttls.Add("7", "EAP-OTP");
            innerttls.Add("8", "EAP-TLS");

            // cbEAPInner is bound to the FAST list, which matches key 0 (FAST) in the EAP type
            // list built below. No Items.Clear call comes before this binding.
            cbEAPInner.DataSource = new BindingSource(innerfast, null);
            cbEAPInner.DisplayMember = "Value";
            cbEAPInner.ValueMember = "Key";

            //WEP Key Index DropDownList
            cbWepKeyIndex.Items.Clear();
            // WEP key indexes run from 1 to 4, with the key equal to the label.
            for (int i = 1; i <= 4; ++i)
            {
                wepkeyindex.Add(i.ToString(), i.ToString());
            }
            cbWEPIndex.DataSource = new BindingSource(wepkeyindex, null);
            cbWEPIndex.DisplayMember = "Value";
            cbWEPIndex.ValueMember = "Key";

            //EAP Type DropDownList
            cbEAP.Items.Clear();
            // EAP type codes 0 to 4 are, in order, FAST, LEAP, PEAP, TLS and TTLS.
            eapauth.Add("0", "FAST");
            eapauth.Add("1", "LEAP");
            eapauth.Add("2", "PEAP");
            eapauth.Add("3", "TLS");
            eapauth.Add("4", "TTLS");
            cbEAP.DataSource = new BindingSource(eapauth, null);
            cbEAP.DisplayMember = "Value";
            cbEAP.ValueMember = "Key";
            //-->

            //<-- External I/F
            //External Mode DropDownList
            cboIE_EXTMODE.Items.Clear();
            // External mode codes 0 to 3 stand for TYPE1 to TYPE4, one less than the type number.
            IEDictEXTMODE.Add("0", "TYPE1");
            IEDictEXTMODE.Add("1", "TYPE2");
            IEDictEXTMODE.Add("2", "TYPE3");
            IEDictEXTMODE.Add("3", "TYPE4");

            cboIE_EXTMODE.DataSource = new BindingSource(IEDictEXTMODE, null);
            cboIE_EXTMODE.DisplayMember = "Value";
            cboIE_EXTMODE.ValueMember = "Key";

            // 5 Pins & 7 Pins
            IEDict5_7PINS.Add("2", "Pin 5");
            IEDict5_7PINS.Add("4", "Pin 7");

            //Printer Status DropDownList
            cboEXTPRTSTAT.Items.Clear();
            cboEXTPRTSTAT.DataSource = new BindingSource(IEDict5_7PINS, null);
            cboEXTPRTSTAT.DisplayMember = "Value";
            cboEXTPRTSTAT.ValueMember = "Key";

            //Data Request to Print... DropDownList
            cboEXTREISUU.Items.Clear();
            cboEXTREISUU.DataSource = new BindingSource(IEDict5_7PINS, null);
            cboEXTREISUU.DisplayMember = "Value";
            cboEXTREISUU.ValueMember = "Key";

            //EXT_9PIN DataType DropDownList
            cboEXT_9PIN.Items.Clear();
            // 9-pin data type codes are 0 for MODE1 and 1 for MODE2.
            IEDictEXT_9PIN.Add("0", "MODE1");
            IEDictEXT_9PIN.Add("1", "MODE2");

            cboEXT_9PIN.DataSource = new BindingSource(IEDictEXT_9PIN, null);
            cboEXT_9PIN.DisplayMember = "Value";
            cboEXT_9PIN.ValueMember = "Key";

            // 1 Pin 3 Pin 4 Pin 6 Pin 9 Pin 10 PINs & 25 Pins
            IEDict1_10PINS.Add("8", "Pin 1");
            IEDict1_10PINS.Add("2", "Pin 3");
            IEDict1_10PINS.Add("4", "Pin 4");
            IEDict1_10PINS.Add("16", "Pin 6");
            IEDict1_10PINS.Add("64", "Pin 9");
            IEDict1_10PINS.Add("32", "Pin 10");
            IEDict1_10PINS.Add("0", "Do not specify");

            //Printer-Ready DropDownList
            cboEXTPAPEREND.Items.Clear();
            // From here on, each box binds IEDict1_10PINS through a new BindingSource, so the
            // seven selections stay independent of one another.
            cboEXTPAPEREND.DataSource = new BindingSource(IEDict1_10PINS, null);
            cboEXTPAPEREND.DisplayMember = "Value";
            cboEXTPAPEREND.ValueMember = "Key";

            //Data Request to Send DropDownList
            cboEXTRBNEND.Items.Clear();
            cboEXTRBNEND.DataSource = new BindingSource(IEDict1_10PINS, null);
            cboEXTRBNEND.DisplayMember = "Value";
            cboEXTRBNEND.ValueMember = "Key";

            //Data Request to Busy DropDownList
            cboEXTMCNERR.Items.Clear();
            cboEXTMCNERR.DataSource = new BindingSource(IEDict1_10PINS, null);
            cboEXTMCNERR.DisplayMember = "Value";
            cboEXTMCNERR.ValueMember = "Key";

            //Printer not included DropDownList
            cboEXTPRNCOMP.Items.Clear();
            cboEXTPRNCOMP.DataSource = new BindingSource(IEDict1_10PINS, null);
            cboEXTPRNCOMP.DisplayMember = "Value";
            cboEXTPRNCOMP.ValueMember = "Key";

            //Offline DropDownList
            cboEXTOFFLINE.Items.Clear();
            cboEXTOFFLINE.DataSource = new BindingSource(IEDict1_10PINS, null);
            cboEXTOFFLINE.DisplayMember = "Value";
            cboEXTOFFLINE.ValueMember = "Key";

            //Close Send Request DropDownList
            cboEXTRBNNEAR.Items.Clear();
            cboEXTRBNNEAR.DataSource = new BindingSource(IEDict1_10PINS, null);
            cboEXTRBNNEAR.DisplayMember = "Value";
            cboEXTRBNNEAR.ValueMember = "Key";

            //Print Error DropDownList
            cboEXTRDISPCOMP.Items.Clear();
            // This is the last of the seven boxes that share the pin list. No item is chosen
            // explicitly for any box in this method.
            cboEXTRDISPCOMP.DataSource = new BindingSource(IEDict1_10PINS, null);
            cboEXTRDISPCOMP.DisplayMember = "Value";
            cboEXTRDISPCOMP.ValueMember = "Key";
        }
    }
}
