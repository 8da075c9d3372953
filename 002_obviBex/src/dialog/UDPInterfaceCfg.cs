using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// IP settings of the printers that have neither the MB nor the CT interface dialog. Set
    /// sends, through the printer's own interface (CommonUtilities.GenericSendSBPL): DHCP and
    /// RARP as ESC A ESC WZ 1,x / 2,x ESC Z (CGWLANInfo keys 1 and 2), and for manual addressing
    /// the address, subnet mask and gateway as ESC A ESC W1/W2/W3 + 12 digits ESC Z. A LAN
    /// printer's address in the tree follows the new manual address.
    /// </summary>
    public class UDPInterfaceCfg : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private ObviBexer printer;
        private CheckBox chkDHCP;
        private CheckBox chkRARP;
        private TextBox txtIP;
        private TextBox txtSubnet;
        private TextBox txtGateway;
        private Button butSet;
        private Button butClose;

        public UDPInterfaceCfg(ObviBexer printer)
        {
            this.printer = printer;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            chkDHCP = new CheckBox { Text = LanguageStrings.UDPInterfaceCfg_UseDHCP, Location = new Point(12, 12), Size = new Size(300, 20) };
            chkRARP = new CheckBox { Text = LanguageStrings.UDPInterfaceCfg_UseRARP, Location = new Point(12, 36), Size = new Size(300, 20) };
            chkDHCP.CheckedChanged += delegate { enableAddress(); };
            chkRARP.CheckedChanged += delegate { enableAddress(); };
            Controls.Add(chkDHCP);
            Controls.Add(chkRARP);
            txtIP = addField(LanguageStrings.Main_IPAddress, 66);
            txtSubnet = addField(LanguageStrings.CTInterfaceConf_SubnetMask, 94);
            txtGateway = addField(LanguageStrings.CTInterfaceConf_DefaultGW, 122);
            txtIP.Text = printer.IpAddr;
            butSet = new Button { Text = LanguageStrings.CTInterfaceConf_Set, Location = new Point(156, 160), Size = new Size(75, 25) };
            butSet.Click += new EventHandler(butSet_Click);
            butClose = new Button { Text = LanguageStrings.CTInterfaceConf_Close, Location = new Point(237, 160), Size = new Size(75, 25) };
            butClose.Click += delegate { Close(); };
            Controls.Add(butSet);
            Controls.Add(butClose);
            Text = LanguageStrings.UDPInterfaceCfg_Caption + " - " + printer.PsName;
            ClientSize = new Size(324, 196);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ResumeLayout(false);
        }

        private TextBox addField(string caption, int y)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(12, y + 3), Size = new Size(140, 20) });
            TextBox box = new TextBox { Location = new Point(156, y), Size = new Size(156, 20) };
            Controls.Add(box);
            return box;
        }

        private void enableAddress()
        {
            bool manual = !chkDHCP.Checked && !chkRARP.Checked;
            txtIP.Enabled = manual;
            txtSubnet.Enabled = manual;
            txtGateway.Enabled = manual;
        }

        private static string digits(string text)
        {
            byte[] b = IPAddress.Parse(text.Trim()).GetAddressBytes();
            return b[0].ToString("D3") + b[1].ToString("D3") + b[2].ToString("D3") + b[3].ToString("D3");
        }

        private static string esc(string body)
        {
            return "" + (char)27 + "A" + (char)27 + body + (char)27 + "Z";
        }

        private void butSet_Click(object sender, EventArgs e)
        {
            CGWLANInfo lan = new CGWLANInfo();
            lan.Dhcp_mode = chkDHCP.Checked ? "1" : "0";
            lan.Rarp_mode = chkRARP.Checked ? "1" : "0";
            string cmd = lan.getSingleCommand(1) + lan.getSingleCommand(2);
            string newIP = null;
            if (txtIP.Enabled)
            {
                IPAddress check;
                TextBox[] boxes = { txtIP, txtSubnet, txtGateway };
                string[] errors = { LanguageStrings.MBInterfaceConfig_InvalidIP, LanguageStrings.MBInterfaceConfig_InvalidSubnet, LanguageStrings.MBInterfaceConfig_InvalidGW };
                for (int i = 0; i < boxes.Length; i++)
                {
                    if (!IPAddress.TryParse(boxes[i].Text.Trim(), out check) || check.GetAddressBytes().Length != 4)
                    {
                        MessageBox.Show(errors[i], LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        boxes[i].Focus();
                        return;
                    }
                }
                cmd += esc("W1" + digits(txtIP.Text)) + esc("W2" + digits(txtSubnet.Text)) + esc("W3" + digits(txtGateway.Text));
                newIP = txtIP.Text.Trim();
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                CommonUtilities.GenericSendSBPL(printer, cmd, false);
                if (newIP != null && printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    printer.IpAddr = newIP;
                }
                Cursor = Cursors.Default;
                MessageBox.Show(LanguageStrings.CTInterfaceConf_ReqSent2Prn + Environment.NewLine + LanguageStrings.CTInterfaceConf_RestartNote, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                log.Debug("UDPInterfaceCfg - Exception : " + ex);
                MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
