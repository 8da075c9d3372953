/*
 * Builds the printer interface configuration dialog and shapes it to the selected printer model.
 * The constructor creates the controls, stores the printer and sets the icon, then checks
 * `printer.Model` through a chain of branches. Each branch removes or hides the tab pages that do
 * not apply to that model. Some branches also fill the combo boxes or load default control values.
 * The instance dictionaries map a code string to display text and are bound to combo boxes, so a
 * combo's `SelectedValue` is the code and the display is the text. A final step fills `pinLables`
 * in a fixed order for the rest of the class to index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

using log4net;


using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// Summary description for CTInterfaceConf.
    /// </summary>
    public partial class CTInterfaceConf : System.Windows.Forms.Form
    {
        #region Member

        /// <summary>
        /// The logger's name comes from the declaring type through reflection, so it follows the
        /// class if the class is renamed.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Four flags that all start as false, the default for a new `bool` array; the code shown
        /// here never sets them.
        /// </summary>
        private bool[] read = new bool[4];

        /// <summary>
        /// Four per-key flags, all false at construction; the constructor shown here never writes
        /// them.
        /// </summary>
        private bool[] WEPKeyModified = new bool[4];

        /// <summary>
        /// Starts empty and is not assigned in the constructor or in `LoadDefaultCL4NX`.
        /// </summary>
        private string OriginalValueEXTPAPEREND = "";

        /// <summary>
        /// Starts empty and is not assigned in the constructor or in `LoadDefaultCL4NX`.
        /// </summary>
        private string OriginalValueEXTRDISPCOMP = "";

        /// <summary>
        /// Each lookup maps a code key to the text shown in a combo box. Of these, only `buorate`,
        /// `flowctrl`, `usbprotocol` and `bluemode` are filled here, and only in the S84EX/S86EX
        /// branch. They are instance fields and the constructor runs once per instance, so the
        /// `Add` calls never meet an existing key.
        /// </summary>
        Dictionary<string, string> buorate = new Dictionary<string, string>();
        Dictionary<string, string> databit = new Dictionary<string, string>();
        Dictionary<string, string> parity = new Dictionary<string, string>();
        Dictionary<string, string> stopbit = new Dictionary<string, string>();
        Dictionary<string, string> flowctrl = new Dictionary<string, string>();
        Dictionary<string, string> blueauthentication = new Dictionary<string, string>();
        Dictionary<string, string> bluemode = new Dictionary<string, string>();
        Dictionary<string, string> ieprotocol = new Dictionary<string, string>();

        Dictionary<string, string> lanmode = new Dictionary<string, string>();
        Dictionary<string, string> channel = new Dictionary<string, string>();
        Dictionary<string, string> securitytype = new Dictionary<string, string>();
        Dictionary<string, string> securitytype2 = new Dictionary<string, string>();
        Dictionary<string, string> wlanauth = new Dictionary<string, string>();
        Dictionary<string, string> wepkeyindex = new Dictionary<string, string>();
        Dictionary<string, string> wlanencryption = new Dictionary<string, string>();
        Dictionary<string, string> eapauth = new Dictionary<string, string>();
        Dictionary<string, string> wpaauthentication = new Dictionary<string, string>();
        Dictionary<string, string> usbprotocol = new Dictionary<string, string>();
        Dictionary<string, string> innerfast = new Dictionary<string, string>();
        Dictionary<string, string> innerpeap = new Dictionary<string, string>();
        Dictionary<string, string> innerttls = new Dictionary<string, string>();
        Dictionary<string, string> ilsnmptrapntp_security = new Dictionary<string, string>();
        Dictionary<string, string> ilsnmptrapntp_authpass = new Dictionary<string, string>();
        Dictionary<string, string> ilsnmptrapntp_privprotocol = new Dictionary<string, string>();
        Dictionary<string, string> iltrap_version = new Dictionary<string, string>();
        Dictionary<string, string> iltrap_destinations = new Dictionary<string, string>();
        Dictionary<string, string> iltrap_ipvversion = new Dictionary<string, string>();
        Dictionary<string, string> ilsocketmode = new Dictionary<string, string>();
        Dictionary<string, string> ilipv6_adset = new Dictionary<string, string>();
        Dictionary<string, string> ibpairing = new Dictionary<string, string>();

        /// <summary>
        /// Further key-to-text lookups with the same shape; none of them is filled by the code in
        /// the constructor or in `LoadDefaultCL4NX`.
        /// </summary>
        Dictionary<string, string> IBDictRFID_PITCH = new Dictionary<string, string>();
        Dictionary<string, string> IBDictRFID_LABEL_DATA = new Dictionary<string, string>();
        Dictionary<string, string> IBDictRFID_VERIFY = new Dictionary<string, string>();
        Dictionary<string, string> IBDictRFID_ERROR_SLASH = new Dictionary<string, string>();
        Dictionary<string, string> IBDictRFID_ERROR_OUTPUT = new Dictionary<string, string>();
        Dictionary<string, string> IBDictLENGTH_OF_PULSE = new Dictionary<string, string>();
        Dictionary<string, string> IBDictMCS_SERIALIZE = new Dictionary<string, string>();
        Dictionary<string, string> IBDictTAG_CHIP_MAKER = new Dictionary<string, string>();
        Dictionary<string, string> IBDictPREENCODED_TAG = new Dictionary<string, string>();
        Dictionary<string, string> IBDictMCS_PREFIX_DIGIT = new Dictionary<string, string>();
        Dictionary<string, string> IBDictASSIGN_PREFIX = new Dictionary<string, string>();
        Dictionary<string, string> IBDictINPUT_PREFIX = new Dictionary<string, string>();
        Dictionary<string, string> IBDictLOG_RFID_DATA = new Dictionary<string, string>();
        Dictionary<string, string> IBDictDATA_TO_RECORD = new Dictionary<string, string>();
        Dictionary<string, string> IEDictEXTMODE = new Dictionary<string, string>();
        Dictionary<string, string> IEDict5_7PINS = new Dictionary<string, string>();
        Dictionary<string, string> IEDictEXT_9PIN = new Dictionary<string, string>();
        Dictionary<string, string> IEDict1_10PINS = new Dictionary<string, string>();
        /// <summary>
        /// Seven labels, `lblO_0` through `lblO_6`, are added at the end of the constructor in that
        /// order, so list index i always holds `lblO_i`.
        /// </summary>
        List<Label> pinLables = new List<Label>();
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="selprinter"></param>
        public CTInterfaceConf(ObviBexer selprinter)
        {
            // `InitializeComponent` must run first because every control touched below is created
            // there. `printer` must be assigned before the model checks, or `printer.Model` would
            // be read from an unset field.
            InitializeComponent();
            printer = selprinter;
            ChangeUILangauge();

            // The window icon depends only on the `CommonUtilities.RalmeVexVersion` flag, not on
            // the printer model.
            if (CommonUtilities.RalmeVexVersion)
            {
                Icon = Properties.Resources.okiIcon;
            }
            else
            {
                Icon = Properties.Resources.icon1;
            }

            // The model is matched with `Equals` against the `ObviBexer` series constants. The
            // first match wins, and any model not listed falls through to the final `else`.
            if (printer.Model.Equals(ObviBexer.CG2Series))
            {
                // For CG2, the LAN tab is hidden and the IEEE tab is disabled. `tabPage2`, USB,
                // WLANSType and EXT are removed, while `cgWlan` and `cgWlan_security` stay.
                // `cgWLANDefaultValue` then runs against the pages that remain.
                tabLAN.Visible = false;
                ctIEEEtab.Enabled = false;
                tabControl1.TabPages.Remove(tabPage2);
                tabControl1.TabPages.Remove(tabUSB);
                tabControl1.TabPages.Remove(tabWLANSType);
                tabControl1.TabPages.Remove(tabEXT);
                cgWLANDefaultValue();
            }
            else if (printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
            {
                // The title is the model name followed by the localized dialog name, so it differs
                // per series.
                this.Text = selprinter.Model + " " + obviBex.Resources.MultiLanguage.LanguageStrings.CTICItfcConfDialog;
                tabControl1.TabPages.Remove(cgWlan);
                tabControl1.TabPages.Remove(tabEXT);
                tabControl1.TabPages.Remove(cgWlan_security);
                tabLAN.Visible = false;
                LoadS84S86exDefault();
                // These toggles enable or show the S84EX/S86EX-specific controls, such as the
                // discover radios and the IU and Bluetooth mode panels. They disable the USB BCC
                // radios and hide IL1_5, IL1_6 and the CL4NX WLAN panel.
                this.rdoReceivedMultiple.Enabled = true;
                this.rdoReceivedSingle.Enabled = true;
                this.rdoIEEStatus5.Enabled = true;
                this.panelIU.Visible = true;
                this.radioUSBBCCEnabled.Enabled = false;
                this.radioUSBBCCDisabled.Enabled = false;
                this.panelEXBlueMode.Visible = true;
                this.lblDiscover.Visible = true;
                this.rdoDiscoverEnable.Visible = true;
                this.rdoDiscoverEnable.Enabled = true;
                this.rdoDiscoverDisable.Visible = true;
                this.panelIL1_5.Visible = false;
                this.panelIL1_6.Visible = false;
                this.pnlWLANCL4NX.Visible = false;
                // Designer items are cleared so the list comes only from the bound dictionary.
                // Binding a `BindingSource` over a `Dictionary` exposes its `KeyValuePair`
                // entries: `DisplayMember` "Value" shows the text and `ValueMember` "Key" makes
                // `SelectedValue` the code. For example, choosing "9600bps" yields `SelectedValue`
                // "2".
                cbBaudRate.Items.Clear();
                buorate.Add("0", "2400bps");
                buorate.Add("1", "4800bps");
                buorate.Add("2", "9600bps");
                buorate.Add("3", "19200bps");
                buorate.Add("4", "38400bps");
                buorate.Add("5", "57600bps");
                buorate.Add("6", "115200bps");
                cbBaudRate.DataSource = new BindingSource(buorate, null);
                cbBaudRate.DisplayMember = "Value";
                cbBaudRate.ValueMember = "Key";

                cbFlowCtrl.Items.Clear();
                // Flow-control codes "0" to "6" carry the display strings exactly as written. A
                // caller reading `SelectedValue` gets the code, not the text.
                flowctrl.Add("0", "READY/BUSY control (single item receive)");
                flowctrl.Add("1", "READY/BUSY control (multiple receive)");
                flowctrl.Add("2", "XON/XOO (single item receive)");
                flowctrl.Add("3", "Status 4");
                flowctrl.Add("4", "Status 3");
                flowctrl.Add("5", "Status 5");
                flowctrl.Add("6", "Status 2");
                cbFlowCtrl.DataSource = new BindingSource(flowctrl, null);
                cbFlowCtrl.DisplayMember = "Value";
                cbFlowCtrl.ValueMember = "Key";

                // The USB protocol and Bluetooth mode combos are bound the same way, each with two
                // codes, "0" and "1".
                comboUSBProtocol.Items.Clear();
                usbprotocol.Add("0", "Status4");
                usbprotocol.Add("1", "Status5");
                comboUSBProtocol.DataSource = new BindingSource(usbprotocol, null);
                comboUSBProtocol.DisplayMember = "Value";
                comboUSBProtocol.ValueMember = "Key";

                cboBlueMode.Items.Clear();
                bluemode.Add("0", "Status 4");
                bluemode.Add("1", "Status 3");
                cboBlueMode.DataSource = new BindingSource(bluemode, null);
                cboBlueMode.DisplayMember = "Value";
                cboBlueMode.ValueMember = "Key";
            }
            else if (printer.Model.Equals(ObviBexer.CG4Series) || printer.Model.Equals(ObviBexer.CZ4Series))
            {
                // CG4 and CZ4 share one branch: the LAN tab is hidden and six pages are removed,
                // including both WLAN pages. No defaults or lists are loaded for them here.
                tabLAN.Visible = false;
                tabControl1.TabPages.Remove(tabPage2);
                tabControl1.TabPages.Remove(cgWlan);
                tabControl1.TabPages.Remove(cgWlan_security);
                tabControl1.TabPages.Remove(tabUSB);
                tabControl1.TabPages.Remove(tabWLANSType);
                tabControl1.TabPages.Remove(tabEXT);

            }
            else if (printer.Model.Equals(ObviBexer.CL6PlusSeries))
            {
                // CL6Plus, CT and CW4 each keep `tabPage2` but remove the two WLAN pages, USB,
                // WLANSType and EXT.
                tabLAN.Visible = false;
                tabControl1.TabPages.Remove(cgWlan);
                tabControl1.TabPages.Remove(cgWlan_security);
                tabControl1.TabPages.Remove(tabUSB);
                tabControl1.TabPages.Remove(tabWLANSType);
                tabControl1.TabPages.Remove(tabEXT);
            }
            else if (printer.Model.Equals(ObviBexer.CTSeries))
            {
                tabLAN.Visible = false;
                tabControl1.TabPages.Remove(cgWlan);
                tabControl1.TabPages.Remove(cgWlan_security);
                tabControl1.TabPages.Remove(tabUSB);
                tabControl1.TabPages.Remove(tabWLANSType);
                tabControl1.TabPages.Remove(tabEXT);
            }
            else if (printer.Model.Equals(ObviBexer.CW4Series))
            {
                this.tabLAN.Visible = false;
                tabControl1.TabPages.Remove(cgWlan);
                tabControl1.TabPages.Remove(cgWlan_security);
                tabControl1.TabPages.Remove(tabUSB);
                tabControl1.TabPages.Remove(tabWLANSType);
                tabControl1.TabPages.Remove(tabEXT);
            }
            else if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                // For CL4NX, the constructor removes only WLANSType; `LoadDefaultCL4NX` removes
                // `cgWlan` later. `LoadDropdownCL4NX` must run before `LoadDefaultCL4NX`, because
                // the defaults set `SelectedIndex` values. A `SelectedIndex` beyond a combo's item
                // count throws `ArgumentOutOfRangeException`.
                tabControl1.TabPages.Remove(tabWLANSType);
                panelCL4NXBluetooth.Visible = true;
                LoadDropdownCL4NX();
                LoadDefaultCL4NX();
            }
            else if (printer.Model.Equals(ObviBexer.D5Series))
            {
                // D5 removes the same pages as CL6Plus plus `tabPage2`, leaving the fewest tabs of
                // the branches that remove pages.
                this.tabLAN.Visible = false;
                tabControl1.TabPages.Remove(cgWlan);
                tabControl1.TabPages.Remove(cgWlan_security);
                tabControl1.TabPages.Remove(tabPage2);
                tabControl1.TabPages.Remove(tabUSB);
                tabControl1.TabPages.Remove(tabWLANSType);
                tabControl1.TabPages.Remove(tabEXT);
            }
            else
            {
                // Any unrecognised model keeps both WLAN pages and `tabPage2`, and loses
                // WLANSType, USB and EXT.
                tabLAN.Visible = false;
                tabControl1.TabPages.Remove(tabWLANSType);
                tabControl1.TabPages.Remove(tabUSB);
                tabControl1.TabPages.Remove(tabEXT);
            }
            // Filled after the model branches for every model, so the list holds all seven labels
            // whatever was removed above.
            pinLables.Add(lblO_0);
            pinLables.Add(lblO_1);
            pinLables.Add(lblO_2);
            pinLables.Add(lblO_3);
            pinLables.Add(lblO_4);
            pinLables.Add(lblO_5);
            pinLables.Add(lblO_6);
        }
        /// <summary>
        /// Puts every CL4NX control back to fixed starting values and shows the refresh button. The
        /// combo defaults are positions in lists filled elsewhere, so this method relies on those
        /// lists already existing.
        /// </summary>
        private void LoadDefaultCL4NX()
        {
            this.Text = "CL4NX " + obviBex.Resources.MultiLanguage.LanguageStrings.CTICItfcConfDialog;
            label7.Text = "";
            lblDefaultSetting.Text = "";
            btnRefresh.Visible = true;
            // ---------------------------------------------------------
            // Serial Parameter
            // ---------------------------------------------------------
            cbBaudRate.SelectedIndex = 6;
            // The `SelectedIndex` values are list positions, not dictionary keys. Reordering a
            // combo's items changes which option becomes the default.
            cbParity.SelectedIndex = 0;
            cbStopbit.SelectedIndex = 0;
            cbFlowCtrl.SelectedIndex = 4;
            cbDatabit.SelectedIndex = 0;
            radioIRBCCEnabled.Enabled = true;
            radioIRBCCDisabled.Enabled = true;
            // Both radios of each pair are set explicitly so the intended one is checked
            // regardless of the designer's initial state.
            radioIRBCCEnabled.Checked = false;
            radioIRBCCDisabled.Checked = true;

            rdo_IB_ENABLED.Checked = true;
            rdo_IB_DISABLED.Checked = false;
            txtIB_PINCODE.Text = "0000";
            cboIB_BLUELEVEL.SelectedIndex = 0;
            // The Bluetooth interval and window boxes get numeric strings here, and their text is
            // stored as typed.
            txtIB_ISI.Text = "800";
            txtIB_ISW.Text = "12";
            txtIB_PSI.Text = "800";
            txtIB_PSW.Text = "12";
            cboIB_PROTOCOL.SelectedIndex = 1;
            rdoIB_CRC_ENABLED.Checked = false;
            rdoIB_CRC_DISABLED.Checked = true;
            txtIB_DEVICENAME.Text = "TELRIVIA PRINTER";
            txtIB_BLUEADDRESS.Text = "";
            txtIB_BLUEVERSION.Text = "";
            txtIB_SPP_TIME.Text = "0";
            txtIB_LMP_TIME.Text = "100";
            // All ten pairing-info boxes start empty, as do the Bluetooth address and version
            // boxes above.
            txtIB_PAIRING_INFO1.Text = "";
            txtIB_PAIRING_INFO2.Text = "";
            txtIB_PAIRING_INFO3.Text = "";
            txtIB_PAIRING_INFO4.Text = "";
            txtIB_PAIRING_INFO5.Text = "";
            txtIB_PAIRING_INFO6.Text = "";
            txtIB_PAIRING_INFO7.Text = "";
            txtIB_PAIRING_INFO8.Text = "";
            txtIB_PAIRING_INFO9.Text = "";
            txtIB_PAIRING_INFO10.Text = "";

            // ---------------------------------------------------------
            // IEEE Abstract Parameter|
            // ---------------------------------------------------------
            panelIE1.Visible = false;
            // Only `panelIE2` is shown for CL4NX; `panelIE1` is hidden.
            panelIE2.Visible = true;

            cbIEprotocol.SelectedIndex = 0;
            radioIEBCCEnabled.Checked = false;
            radioIEBCCDisabled.Checked = true;

            // ---------------------------------------------------------
            // USB Parameter
            // ---------------------------------------------------------
            panelIU.Visible = true;

            comboUSBProtocol.SelectedIndex = 0;
            radioUSBBCCEnabled.Checked = false;
            radioUSBBCCDisabled.Checked = true;

            // ---------------------------------------------------------
            // LAN Parameter
            // ---------------------------------------------------------
            label9.Text = obviBex.Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_LanIfSettings;
            // All six IL1 panels are hidden, so only the LAN controls outside them stay visible
            // for this model.
            panelIL1_1.Visible = false;
            panelIL1_2.Visible = false;
            panelIL1_3.Visible = false;
            panelIL1_4.Visible = false;
            panelIL1_5.Visible = false;
            panelIL1_6.Visible = false;

            txtILIPAddress.Text = "0.0.0.0";
            txtILSubNet.Text = "255.255.255.0";
            txtILGateway.Text = "0.0.0.0";
            txtILPrimary.Text = "0.0.0.0";
            txtILSecondary.Text = "0.0.0.0";
            radioILDHCPEnabled.Checked = true;
            radioILDHCPDisabled.Checked = false;
            radioILBCCEnabled.Checked = false;
            radioILBCCDisabled.Checked = true;
            radioILLPDEnabled.Checked = false;
            radioILLPDDisabled.Checked = true;
            radioILFTPEnabled.Checked = false;
            radioILFTPDisabled.Checked = true;
            comboILProtocol.SelectedIndex = 1;
            txtILPort1.Text = "1024";
            txtILPort1.Text = "1025";
            txtILPort1.Text = "9100";

            // ---------------------------------------------------------
            // Advanced LAN Parameter
            // ---------------------------------------------------------
            rdoSNTP_ENABLED.Checked = false;
            rdoSNTP_DISABLED.Checked = true;
            txtILNTP_IPv4_ADD.Text = "0.0.0.0";
            rdoSNTP_ERROR_ENABLED.Checked = false;
            rdoSNTP_DISABLED.Checked = true;

            // The SNMP read-only, read-write and trap groups each get default community and user
            // names, index 0 for security and protocol choices, and fixed pass-phrase text.
            txtSNMP_R_COMMUNITY.Text = "public";
            txtSNMP_R_USER_NAME.Text = "rouser";
            cboSNMP_R_SECURITY.SelectedIndex = 0;
            cboSNMP_R_AUTHPROTCOL.SelectedIndex = 0;
            txtSNMP_R_AUTHPASS.Text = "mypassword";
            cboSNMP_R_PRIVPROTCOL.SelectedIndex = 0;
            txtSNMP_R_PRIVPASS.Text = "mypassword";
            txtRW_COMMUNITY_NAME.Text = "private";
            txtRW_USER_NAME.Text = "rwuser";
            cboRW_SECURITY.SelectedIndex = 0;
            cboRW_AUTHPROTCOL.SelectedIndex = 0;
            txtRW_AUTHPASS.Text = "mypassword";
            cboRW_PRIVPROTCOL.SelectedIndex = 0;
            txtRW_PRIVPASS.Text = "mypassword";
            rdoTRAP_ENABLED.Checked = false;
            rdoTRAP_DISABLED.Checked = true;
            cboTRAP_VERSION.SelectedIndex = 0;
            cboTRAP_DESTINATIONS.SelectedIndex = 0;
            cboTRAP_IPVERSION.SelectedIndex = 0;
            // The IPv6 address, router and primary DNS start as all-zero eight-group addresses
            // with a prefix length of 64. The keep-alive time and count get 180 and 17.
            cboILIPv6_ADDSET.SelectedIndex = 1;
            txtILIPv6_ADDRESS.Text = "0:0:0:0:0:0:0:0";
            txtILIPv6_ROUTER.Text = "0:0:0:0:0:0:0:0";
            txtILIPv6_PREFIX.Text = "64";
            txtILIPv6_DNSPrimaryIPAddress.Text = "0:0:0:0:0:0:0:0";
            txtILKEEPALIVETIME.Text = "180";
            txtILKEEPALIVECOUNT.Text = "17";
            cboILSOCKET_CANCEL.SelectedIndex = 0;
            if (cboTRAP_IPVERSION.SelectedIndex == 0)
            {
                txtTRAP_DESTINATION1.Text = "0.0.0.0";
                txtTRAP_DESTINATION2.Text = "0.0.0.0";
                txtTRAP_DESTINATION3.Text = "0.0.0.0";
            }
            else
            {
                txtTRAP_DESTINATION1.Text = "0:0:0:0:0:0:0:0";
                txtTRAP_DESTINATION2.Text = "0:0:0:0:0:0:0:0";
                txtTRAP_DESTINATION3.Text = "0:0:0:0:0:0:0:0";
            }
            txtTRAP_COMMUNITY.Text = "trapcom";
            txtTRAP_USER.Text = "trapuser";
            txtTRAP_ENGINEID.Text = "";
            cboTRAP_SECURITY.SelectedIndex = 0;
            cboTRAP_AUTHPROTCOL.SelectedIndex = 0;
            txtTRAP_AUTHPASS.Text = "mypassword";
            cboTRAP_PRIVPROTCOL.SelectedIndex = 0;
            txtTRAP_PRIVPASS.Text = "mypassword";

            // The CL4NX WLAN panel is shown with hidden SSID unchecked. Removing `cgWlan` here
            // means this method, not the constructor branch, is what drops that page for CL4NX.
            pnlWLANCL4NX.Visible = true;
            chkHiddenSSID.Checked = false;
            tabControl1.TabPages.Remove(cgWlan);

            // ---------------------------------------------------------
            // EXT
            // ---------------------------------------------------------
            rdoIE_EXTSIG_ENABLED.Checked = false;
            rdoIE_EXTSIG_DISABLED.Checked = true;
            cboIE_EXTMODE.SelectedIndex = 0;
            rdoIE_EXTRETRY_ENABLED.Checked = false;
            rdoIE_EXTRETRY_DISABLED.Checked = true;
            cboEXTPAPEREND.SelectedIndex = 0;
            cboEXTRBNEND.SelectedIndex = 0;
            cboEXTMCNERR.SelectedIndex = 0;
            cboEXTPRNCOMP.SelectedIndex = 0;
            cboEXTOFFLINE.SelectedIndex = 0;
            cboEXTRBNNEAR.SelectedIndex = 0;
            cboEXTRDISPCOMP.SelectedIndex = 0;
            cboEXT_9PIN.SelectedIndex = 0;
        }
        #endregion
    }
}
