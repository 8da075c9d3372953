/*
 * Builds a fixed-layout settings dialog with four groups (wired LAN, wireless LAN, Bluetooth,
 * IrDA) and a printer list, and turns each group's Set click into an SBPL command string. Each
 * click handler checks its inputs in order and stops at the first bad value, showing an error and
 * sending nothing. When all inputs pass, it hands the framed commands to this class's send. send
 * picks the targets: the selected list entries when multiple selection is checked and something is
 * selected, otherwise the dialog's own printer. The list is filled once at construction, and its
 * item order must match samePrinters because send maps selected indices straight back into that
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// Interface configuration of the MB200i/400i/410i. Each group's Set button builds SBPL
    /// commands and sends them through SendSBPL, to this printer or, with multiple selection on,
    /// to every printer chosen in the list (printers of the same model in the tree).
    /// Commands: IP address, subnet mask and gateway ESC A ESC W1/W2/W3 + 12 digits ESC Z (as for
    /// the CT series); socket timeout and the WLAN settings ESC A ESC WZ key,value ESC Z
    /// (CGWLANInfo keys: 6 socket timeout, 9 WLAN mode, 11 channel, 12 security, 13 WEP
    /// authentication, 14 WEP key 1, 18 WEP key index, 19 WPA authentication, 20 encryption,
    /// 21 pre-shared key, 22 EAP method, 23 user name, 24 password); Bluetooth device name
    /// ESC A ESC I8 name ESC Z and PIN ESC A ESC I6 pin ESC Z; IrDA sleep time
    /// ESC A ESC IR + 4 digits (seconds) ESC Z.
    /// </summary>
    public class MBInterfaceConfig : PrinterDialog
    {
        /// <summary>
        /// Public delegates wrapping ChangeCursor and ShowMessage, built in the constructor before
        /// any Set button can be clicked.
        /// </summary>
        public DelegateChangeCursor m_DelegateChangeCursor;
        public DelegateShowMessage m_DelegateShowMessage;

        /// <summary>
        /// Kept only so loadPrinters can query the main window's tree.
        /// </summary>
        private Main main;

        private CheckBox chkMulti;
        private ListBox lstPrinters;
        /// <summary>
        /// Starts empty so it is never null; item i of lstPrinters is always samePrinters[i], since
        /// loadPrinters adds both in the same order and nothing else changes either.
        /// </summary>
        private List<ObviBexer> samePrinters = new List<ObviBexer>();

        private TextBox txtIP, txtSubnet, txtGateway, txtSockTimeout;
        private ComboBox cbWlanMode, cbChannel, cbSecurity, cbAuthType, cbWepIndex, cbWpaAuth, cbEncrypt, cbEap;
        private TextBox txtWepKey, txtPSK, txtUser, txtPassword, txtConfirm;
        private TextBox txtDeviceName, txtPin;
        private TextBox txtSleep;

        public MBInterfaceConfig(ObviBexer printer, Main main)
            : base(printer)
        {
            // main must be set before loadPrinters uses it, and InitializeComponent must run first
            // because loadPrinters fills lstPrinters; the base constructor has already stored
            // printer, which InitializeComponent reads for the IP box.
            this.main = main;
            m_DelegateChangeCursor = new DelegateChangeCursor(this.ChangeCursor);
            m_DelegateShowMessage = new DelegateShowMessage(this.ShowMessage);
            InitializeComponent();
            loadPrinters();
        }

        private void ChangeCursor(Cursor cursor)
        {
            this.Cursor = cursor;
        }

        private void ShowMessage(string message)
        {
            // An empty message stands for success without details, so the generic completed text
            // is shown instead.
            if (message.Length == 0)
            {
                message = LanguageStrings.MBInterfaceConfig_OperationCompleted;
            }
            MessageBox.Show(message, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region Layout
        /// <summary>
        /// Row cursor shared by group, field and setButton: group resets it to 0, field places at
        /// it and advances it, setButton places at it without advancing.
        /// </summary>
        private int row;

        private GroupBox group(string title, int x, int y, int height)
        {
            GroupBox g = new GroupBox { Text = title, Location = new Point(x, y), Size = new Size(380, height) };
            Controls.Add(g);
            row = 0;
            return g;
        }

        /// <summary>
        /// Label and control share one 26-pixel row, with the control 2 pixels higher; for example,
        /// the third field of a group (row 2) gets its label at y 72 and its control at y 70.
        /// </summary>
        private T field<T>(GroupBox g, string caption, T control) where T : Control
        {
            g.Controls.Add(new Label { Text = caption, Location = new Point(8, 20 + row * 26), Size = new Size(170, 20) });
            control.Location = new Point(180, 18 + row * 26);
            control.Width = 190;
            g.Controls.Add(control);
            row++;
            return control;
        }

        /// <summary>
        /// Selecting index 0 whenever there are items keeps SelectedItem non-null, which the WLAN
        /// handler relies on for the channel and WEP index lists.
        /// </summary>
        private static ComboBox combo(IEnumerable<string> items)
        {
            ComboBox c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (string item in items)
            {
                c.Items.Add(item);
            }
            if (c.Items.Count > 0)
            {
                c.SelectedIndex = 0;
            }
            return c;
        }

        private void setButton(GroupBox g, EventHandler handler)
        {
            // The button goes on the current row at x 295, so that row must stay free of fields;
            // in the LAN group the row++ after the IP button does this, putting the socket timeout
            // on row 4.
            Button b = new Button { Text = LanguageStrings.CTInterfaceConf_Set, Location = new Point(295, 18 + row * 26), Size = new Size(75, 23) };
            b.Click += handler;
            g.Controls.Add(b);
        }

        /// <summary>
        /// The wireless group's 13 fields fill rows 0 to 12, so its button lands on row 13 at y
        /// 356, just inside the 380-pixel box.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            GroupBox lan = group(LanguageStrings.MBInterfaceConfig_IFSetting, 8, 8, 185);
            txtIP = field(lan, LanguageStrings.Main_IPAddress, new TextBox());
            txtSubnet = field(lan, LanguageStrings.CTInterfaceConf_SubnetMask, new TextBox());
            txtGateway = field(lan, LanguageStrings.CTInterfaceConf_DefaultGW, new TextBox());
            txtIP.Text = printer.IpAddr;
            setButton(lan, butSetIP_Click);
            row++;
            txtSockTimeout = field(lan, LanguageStrings.MBInterfaceConfig_SockTimeout, new TextBox());
            setButton(lan, butSetSocket_Click);

            GroupBox wlan = group(LanguageStrings.MBInterfaceConfig_WLanInfSettings, 8, 200, 380);
            cbWlanMode = field(wlan, LanguageStrings.MBInterfaceConfig_WlanMode, combo(MBWebWLANCFG.A_wlan_modes));
            List<string> channels = new List<string>();
            for (int i = 1; i <= 14; i++)
            {
                channels.Add(i.ToString());
            }
            cbChannel = field(wlan, LanguageStrings.MBInterfaceConfig_Channel, combo(channels));
            cbSecurity = field(wlan, LanguageStrings.MBInterfaceConfig_SecurityFunc, combo(MBWebWLANCFG.A_security_modes));
            cbAuthType = field(wlan, LanguageStrings.MBInterfaceConfig_AuthMethod, combo(MBWebWLANCFG.A_wlan_auth_types));
            txtWepKey = field(wlan, LanguageStrings.MBInterfaceConfig_WepKey, new TextBox());
            cbWepIndex = field(wlan, LanguageStrings.MBInterfaceConfig_WepKeyIdx, combo(new[] { "1", "2", "3", "4" }));
            cbWpaAuth = field(wlan, LanguageStrings.MBInterfaceConfig_AuthFunc, combo(MBWebWLANCFG.A_wpa_auth));
            cbEncrypt = field(wlan, LanguageStrings.MBInterfaceConfig_WlanSecurity, combo(MBWebWLANCFG.A_encrypt_modes));
            txtPSK = field(wlan, LanguageStrings.MBInterfaceConfig_AdvCommKey, new TextBox());
            cbEap = field(wlan, LanguageStrings.MBInterfaceConfig_EAPAuth, combo(MBWebWLANCFG.A_eap_modes));
            txtUser = field(wlan, LanguageStrings.MBInterfaceConfig_UserName, new TextBox());
            txtPassword = field(wlan, LanguageStrings.MBInterfaceConfig_Password, new TextBox { UseSystemPasswordChar = true });
            txtConfirm = field(wlan, LanguageStrings.MBInterfaceConfig_ConfirmPasswd, new TextBox { UseSystemPasswordChar = true });
            setButton(wlan, butSetWlan_Click);

            GroupBox blue = group(LanguageStrings.MBInterfaceConfig_MBBluetooth, 396, 8, 110);
            txtDeviceName = field(blue, LanguageStrings.MBInterfaceConfig_DeviceName, new TextBox { MaxLength = 20 });
            txtPin = field(blue, LanguageStrings.CTInterfaceConf_PinCode, new TextBox { MaxLength = 16 });
            setButton(blue, butSetBluetooth_Click);

            GroupBox irda = group(LanguageStrings.MBInterfaceConfig_MBIRDA, 396, 125, 80);
            txtSleep = field(irda, LanguageStrings.MBInterfaceConfig_GotoSleep, new TextBox());
            setButton(irda, butSetIrda_Click);

            chkMulti = new CheckBox { Text = LanguageStrings.MBInterfaceConfig_EnableMultiSel, Location = new Point(396, 215), Size = new Size(380, 20) };
            chkMulti.CheckedChanged += delegate { lstPrinters.Enabled = chkMulti.Checked; };
            Controls.Add(chkMulti);
            Controls.Add(new Label { Text = LanguageStrings.MBInterfaceConfig_PressCtrl, Location = new Point(396, 238), Size = new Size(380, 20) });
            lstPrinters = new ListBox { Location = new Point(396, 260), Size = new Size(380, 280), SelectionMode = SelectionMode.MultiExtended, Enabled = false };
            Controls.Add(lstPrinters);
            finish(LanguageStrings.MBInterfaceConfig_MBInfCfg, 785, 588);
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Lists the printers of the same model in the tree for multiple selection.
        /// </summary>
        private void loadPrinters()
        {
            try
            {
                // A null result keeps the empty list and an exception replaces it with a new empty
                // one, so the dialog still opens, only with nothing to select.
                List<ObviBexer> list = main.m_SelTreeviewPrinter(printer.Model, 1);
                if (list != null)
                {
                    samePrinters = list;
                }
            }
            catch (Exception)
            {
                samePrinters = new List<ObviBexer>();
            }
            foreach (ObviBexer p in samePrinters)
            {
                // Entries read as name followed by the address in brackets.
                lstPrinters.Items.Add(p.PsName + " (" + p.IpAddr + ")");
            }
        }

        /// <summary>
        /// Sends on a worker thread; SendSBPL reports back through the two delegates.
        /// </summary>
        private void send(string sbpl)
        {
            // This method has the same signature as PrinterDialog.send(string), so calls to send
            // in this class reach it rather than GenericSendSBPL; the wait cursor is set before
            // either path and is not restored here.
            Cursor = Cursors.WaitCursor;
            // Checked with nothing selected falls back to this dialog's own printer.
            if (chkMulti.Checked && lstPrinters.SelectedIndices.Count > 0)
            {
                List<ObviBexer> targets = new List<ObviBexer>();
                foreach (int i in lstPrinters.SelectedIndices)
                {
                    targets.Add(samePrinters[i]);
                }
                // The multiple path calls doSendMultiple on the current thread, while the single
                // path below starts a new thread.
                new SendSBPL(targets, sbpl, this).doSendMultiple();
            }
            else
            {
                new Thread(new SendSBPL(printer, sbpl, this).doSendSingle).Start();
            }
        }

        private void butSetIP_Click(object sender, EventArgs e)
        {
            // ipDigits shows its own error and returns null, so the first invalid address ends the
            // click with nothing sent.
            string ip = ipDigits(txtIP.Text, LanguageStrings.MBInterfaceConfig_InvalidIP);
            if (ip == null) return;
            string subnet = ipDigits(txtSubnet.Text, LanguageStrings.MBInterfaceConfig_InvalidSubnet);
            if (subnet == null) return;
            string gateway = ipDigits(txtGateway.Text, LanguageStrings.MBInterfaceConfig_InvalidGW);
            if (gateway == null) return;
            // The three settings go out as one string of three frames, each body a code plus 12
            // digits, three per octet.
            send(esc("W1" + ip) + esc("W2" + subnet) + esc("W3" + gateway));
        }

        private void butSetSocket_Click(object sender, EventArgs e)
        {
            int seconds;
            // Accepts whole seconds 0 to 3600 after trimming; D4 pads to four digits, so 30
            // becomes 0030.
            if (!int.TryParse(txtSockTimeout.Text.Trim(), out seconds) || seconds < 0 || seconds > 3600)
            {
                MessageBox.Show(LanguageStrings.MBInterfaceConfig_InvalidSockTO + " " + LanguageStrings.MBInterfaceConfig_valuebtw0_3600, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CGWLANInfo wlan = new CGWLANInfo();
            wlan.Socket_timeout = seconds.ToString("D4");
            send(wlan.getSingleCommand(6));
        }

        private void butSetWlan_Click(object sender, EventArgs e)
        {
            CGWLANInfo wlan = new CGWLANInfo();
            // The mode list is {Adhoc, Infrastructure}; the printer takes 0 infrastructure, 1 ad hoc.
            wlan.Wlan_LAN_mode = cbWlanMode.SelectedIndex == 1 ? "0" : "1";
            // The list holds 1 to 14, padded to two digits, so 7 is sent as 07.
            wlan.Channel = int.Parse(cbChannel.SelectedItem.ToString()).ToString("D2");
            // The security setting is sent as the list index itself, and the same index decides
            // which extra keys follow below.
            wlan.Security_type = cbSecurity.SelectedIndex.ToString();
            StringBuilder cmd = new StringBuilder();
            // Mode, channel and security are always added first, but any later validation failure
            // returns before send, so none of this string is sent then.
            cmd.Append(wlan.getSingleCommand(9)).Append(wlan.getSingleCommand(11)).Append(wlan.getSingleCommand(12));

            int security = cbSecurity.SelectedIndex;
            // Indexes 1 and 4 add WEP authentication, key and key index; index 4 also adds the EAP
            // keys in the block further down.
            if (security == 1 || security == 4)
            {
                // WEP keys are 5 or 13 characters, or 10 or 26 hex digits.
                string key = txtWepKey.Text.Trim();
                if (key.Length != 5 && key.Length != 13 && key.Length != 10 && key.Length != 26)
                {
                    MessageBox.Show(LanguageStrings.MBInterfaceConfig_MinWepch + Environment.NewLine + LanguageStrings.MBInterfaceConfig_MinHexWep, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                wlan.Wlan_authentication = cbAuthType.SelectedIndex.ToString();
                wlan.Wep_key1 = key;
                wlan.WepKey_index = cbWepIndex.SelectedItem.ToString();
                cmd.Append(wlan.getSingleCommand(13)).Append(wlan.getSingleCommand(14)).Append(wlan.getSingleCommand(18));
            }
            else if (security == 2 || security == 3)
            {
                wlan.Authentication = cbWpaAuth.SelectedIndex.ToString();
                wlan.Encryption = cbEncrypt.SelectedIndex.ToString();
                cmd.Append(wlan.getSingleCommand(19)).Append(wlan.getSingleCommand(20));
                if (cbWpaAuth.SelectedIndex == 0)
                {
                    string psk = txtPSK.Text;
                    // The key is not trimmed, so surrounding spaces count towards the 8 to 63
                    // characters.
                    if (psk.Length < 8 || psk.Length > 63)
                    {
                        MessageBox.Show(LanguageStrings.MBInterfaceConfig_MinAdvCh, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    wlan.PreShared_key = psk;
                    cmd.Append(wlan.getSingleCommand(21));
                }
            }
            // && binds tighter than ||: EAP keys are added for index 2 or 3 with authentication
            // index 1, or for index 4 whatever authentication is chosen.
            if ((security == 2 || security == 3) && cbWpaAuth.SelectedIndex == 1 || security == 4)
            {
                // Empty user name and password pass; only a mismatch or more than 32 characters is
                // rejected.
                if (txtPassword.Text != txtConfirm.Text || txtPassword.Text.Length > 32 || txtUser.Text.Length > 32)
                {
                    MessageBox.Show(LanguageStrings.MBInterfaceConfig_InvalidPasswd + " " + LanguageStrings.MBInterfaceConfig_Max32Ch, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                wlan.Eap_authentication = cbEap.SelectedIndex.ToString();
                wlan.UserName = txtUser.Text;
                wlan.Password = txtPassword.Text;
                cmd.Append(wlan.getSingleCommand(22)).Append(wlan.getSingleCommand(23)).Append(wlan.getSingleCommand(24));
            }
            send(cmd.ToString());
        }

        private void butSetBluetooth_Click(object sender, EventArgs e)
        {
            string name = txtDeviceName.Text;
            if (name.Length == 0 || name.Length > 20)
            {
                MessageBox.Show(LanguageStrings.MBInterfaceConfig_InvalidDeviceName, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string pin = txtPin.Text;
            // Characters are checked before length, so an empty PIN passes this loop and is caught
            // by the length test below.
            foreach (char c in pin)
            {
                if (!char.IsDigit(c))
                {
                    MessageBox.Show(LanguageStrings.MBInterfaceConfig_OnlyNumPin, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (pin.Length == 0 || pin.Length > 16)
            {
                MessageBox.Show(LanguageStrings.MBInterfaceConfig_InvalidPin, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Name and PIN are sent together as two frames in one string.
            send(esc("I8" + name) + esc("I6" + pin));
        }

        private void butSetIrda_Click(object sender, EventArgs e)
        {
            int seconds;
            // Same 0 to 3600 range as the socket timeout, so 600 seconds is sent as IR0600.
            if (!int.TryParse(txtSleep.Text.Trim(), out seconds) || seconds < 0 || seconds > 3600)
            {
                MessageBox.Show(LanguageStrings.MBInterfaceConfig_InvalidInputOf + " " + LanguageStrings.MBInterfaceConfig_GotoSleep + " " + LanguageStrings.MBInterfaceConfig_valuebtw0_3600, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            send(esc("IR" + seconds.ToString("D4")));
        }
    }
}
