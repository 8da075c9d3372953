using System;
using System.Drawing;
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
    public class UDPInterfaceCfg : PrinterDialog
    {
        private CheckBox chkDHCP;
        private CheckBox chkRARP;
        private TextBox txtIP;
        private TextBox txtSubnet;
        private TextBox txtGateway;
        private Button butSet;

        public UDPInterfaceCfg(ObviBexer printer)
            : base(printer)
        {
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
            butSet = addButton(LanguageStrings.CTInterfaceConf_Set, 156, 160, 75, butSet_Click);
            finish(LanguageStrings.UDPInterfaceCfg_Caption, 322, 196);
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

        private void butSet_Click(object sender, EventArgs e)
        {
            CGWLANInfo lan = new CGWLANInfo();
            lan.Dhcp_mode = chkDHCP.Checked ? "1" : "0";
            lan.Rarp_mode = chkRARP.Checked ? "1" : "0";
            string cmd = lan.getSingleCommand(1) + lan.getSingleCommand(2);
            string newIP = null;
            if (txtIP.Enabled)
            {
                TextBox[] boxes = { txtIP, txtSubnet, txtGateway };
                string[] errors = { LanguageStrings.MBInterfaceConfig_InvalidIP, LanguageStrings.MBInterfaceConfig_InvalidSubnet, LanguageStrings.MBInterfaceConfig_InvalidGW };
                string[] addresses = new string[3];
                for (int i = 0; i < boxes.Length; i++)
                {
                    if ((addresses[i] = ipDigits(boxes[i].Text, errors[i])) == null)
                    {
                        boxes[i].Focus();
                        return;
                    }
                }
                cmd += esc("W1" + addresses[0]) + esc("W2" + addresses[1]) + esc("W3" + addresses[2]);
                newIP = txtIP.Text.Trim();
            }
            Exception ex = send(cmd);
            if (ex != null)
            {
                MessageBox.Show(LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (newIP != null && printer.InterfaceType.Equals("LAN INTERFACE"))
            {
                printer.IpAddr = newIP;
            }
            MessageBox.Show(LanguageStrings.CTInterfaceConf_ReqSent2Prn + Environment.NewLine + LanguageStrings.CTInterfaceConf_RestartNote, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
