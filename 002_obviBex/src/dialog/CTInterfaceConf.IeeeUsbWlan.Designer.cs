#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

#endregion

namespace obviBex.dialog
{
    public partial class CTInterfaceConf : Form
    {
        /// <summary>
        /// Lays out the LAN, IEEE1284, USB and wireless tabs; several panels and controls start
        /// hidden or disabled.
        /// </summary>
        private void InitializeComponentPart4()
        {
            label33.Text = "Default Gateway";
            label33.TextAlign = ContentAlignment.MiddleRight;
            panelIL1_2.BorderStyle = BorderStyle.FixedSingle;
            panelIL1_2.Controls.Add(this.txtSubnetMask);
            panelIL1_2.Controls.Add(this.btnSetSubnet);
            panelIL1_2.Controls.Add(this.label32);
            panelIL1_2.Location = new Point(10, 89);
            panelIL1_2.Name = "panelIL1_2";
            panelIL1_2.Size = new Size(465, 38);
            panelIL1_2.TabIndex = 38;
            //
            // txtSubnetMask
            //
            txtSubnetMask.Enabled = false;
            txtSubnetMask.Location = new Point(104, 8);
            txtSubnetMask.Name = "txtSubnetMask";
            txtSubnetMask.Size = new Size(100, 20);
            txtSubnetMask.TabIndex = 3;
            txtSubnetMask.Text = "0.0.0.0";
            //
            // btnSetSubnet
            //
            btnSetSubnet.Enabled = false;
            btnSetSubnet.Location = new Point(382, 8);
            btnSetSubnet.Name = "btnSetSubnet";
            btnSetSubnet.Size = new Size(75, 23);
            btnSetSubnet.TabIndex = 4;
            btnSetSubnet.Text = "Set";
            btnSetSubnet.UseVisualStyleBackColor = true;
            btnSetSubnet.Click += new EventHandler(btnSetSubnet_Click);
            //
            // label32
            //
            label32.Location = new Point(27, 13);
            label32.Name = "label32";
            label32.Size = new Size(70, 13);
            label32.TabIndex = 0;
            label32.Text = "Subnet Mask";
            label32.TextAlign = ContentAlignment.MiddleRight;

            panelIL1_1.BorderStyle = BorderStyle.FixedSingle;
            panelIL1_1.Controls.Add(this.txtIPAddress);
            panelIL1_1.Controls.Add(this.btnSetIP);
            panelIL1_1.Controls.Add(this.label31);
            panelIL1_1.Location = new Point(10, 49);
            panelIL1_1.Name = "panelIL1_1";
            panelIL1_1.Size = new Size(465, 38);
            panelIL1_1.TabIndex = 37;
            //
            // txtIPAddress
            //
            txtIPAddress.Location = new Point(104, 8);
            txtIPAddress.Name = "txtIPAddress";
            txtIPAddress.Size = new Size(100, 20);
            txtIPAddress.Enabled = false;
            txtIPAddress.TabIndex = 1;
            txtIPAddress.Text = "0.0.0.0";
            //
            // btnSetIP
            //
            btnSetIP.Enabled = false;
            btnSetIP.Location = new Point(382, 8);
            btnSetIP.Name = "btnSetIP";
            btnSetIP.Size = new Size(75, 23);
            btnSetIP.TabIndex = 2;
            btnSetIP.Text = "Set";
            btnSetIP.UseVisualStyleBackColor = true;
            btnSetIP.Click += new EventHandler(btnSetIP_Click);
            //
            // label31
            //
            label31.Location = new Point(42, 13);
            label31.Name = "label31";
            label31.Size = new Size(58, 13);
            label31.TabIndex = 0;
            label31.Text = "IP Address";
            label31.TextAlign = ContentAlignment.MiddleRight;

            //
            // label9
            //
            label9.AutoSize = true;
            label9.Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point,
                ((byte)(0)));
            label9.ForeColor = Color.Navy;
            label9.Location = new Point(6, 12);
            label9.Name = "label9";
            label9.Size = new Size(362, 19);
            label9.TabIndex = 35;
            label9.Text = "LAN Interface Settings (For Onboard Lan Only)";
            //================================================================
            ctIEEEtab.Controls.Add(panelIE1);
            ctIEEEtab.Controls.Add(panelIE2);
            ctIEEEtab.Controls.Add(label17);
            ctIEEEtab.Location = new Point(4, 22);
            ctIEEEtab.Name = "ctIEEEtab";
            ctIEEEtab.Padding = new Padding(3);
            ctIEEEtab.Size = new Size(588, 415);
            ctIEEEtab.TabIndex = 3;
            ctIEEEtab.Text = "IEEE1284";
            ctIEEEtab.UseVisualStyleBackColor = true;
            //
            // panelIE1
            //
            panelIE1.BorderStyle = BorderStyle.FixedSingle;
            panelIE1.Controls.Add(this.rdoIEEStatus5);
            panelIE1.Controls.Add(this.label28);
            panelIE1.Controls.Add(this.txtAckLength);
            panelIE1.Controls.Add(this.label27);
            panelIE1.Controls.Add(this.rbSingleBuffer);
            panelIE1.Controls.Add(this.rbMultiBuffer);
            panelIE1.Controls.Add(this.btnIEEESetting);
            panelIE1.Controls.Add(this.label26);
            panelIE1.Location = new Point(10, 39);
            panelIE1.Name = "panelIE1";
            panelIE1.Size = new Size(503, 105);
            panelIE1.TabIndex = 21;
            //
            // rdoIEEStatus5
            //
            rdoIEEStatus5.AutoSize = true;
            rdoIEEStatus5.Enabled = false;
            rdoIEEStatus5.Location = new Point(375, 13);
            rdoIEEStatus5.Name = "rdoIEEStatus5";
            rdoIEEStatus5.Size = new Size(64, 17);
            rdoIEEStatus5.TabIndex = 8;
            rdoIEEStatus5.TabStop = true;
            rdoIEEStatus5.Text = "Status 5";
            rdoIEEStatus5.UseVisualStyleBackColor = true;
            //
            // label28
            //
            label28.AutoSize = true;
            label28.Location = new Point(211, 48);
            label28.Name = "label28";
            label28.Size = new Size(99, 13);
            label28.TabIndex = 7;
            label28.Text = "(010-200) [1=50ns] ";
            //
            // txtAckLength
            //
            txtAckLength.Location = new Point(152, 45);
            txtAckLength.MaxLength = 3;
            txtAckLength.Name = "txtAckLength";
            txtAckLength.Size = new Size(57, 20);
            txtAckLength.TabIndex = 3;
            //
            // label27
            //
            label27.Location = new Point(15, 50);
            label27.Name = "label27";
            label27.Size = new Size(134, 13);
            label27.TabIndex = 5;
            label27.Text = "Acknowledgement Length:";
            label27.TextAlign = ContentAlignment.MiddleRight;
            //
            // rbSingleBuffer
            //
            rbSingleBuffer.AutoSize = true;
            rbSingleBuffer.Location = new Point(257, 13);
            rbSingleBuffer.Name = "rbSingleBuffer";
            rbSingleBuffer.Size = new Size(108, 17);
            rbSingleBuffer.TabIndex = 2;
            rbSingleBuffer.TabStop = true;
            rbSingleBuffer.Text = "Single-Item Buffer";
            rbSingleBuffer.UseVisualStyleBackColor = true;
            //
            // rbMultiBuffer
            //
            rbMultiBuffer.AutoSize = true;
            rbMultiBuffer.Location = new Point(150, 13);
            rbMultiBuffer.Name = "rbMultiBuffer";
            rbMultiBuffer.Size = new Size(101, 17);
            rbMultiBuffer.TabIndex = 1;
            rbMultiBuffer.TabStop = true;
            rbMultiBuffer.Text = "Multi-Item Buffer";
            rbMultiBuffer.UseVisualStyleBackColor = true;
            //
            // btnIEEESetting
            //
            btnIEEESetting.Location = new Point(369, 73);
            btnIEEESetting.Name = "btnIEEESetting";
            btnIEEESetting.Size = new Size(75, 23);
            btnIEEESetting.TabIndex = 4;
            btnIEEESetting.Text = "Set";
            btnIEEESetting.UseVisualStyleBackColor = true;
            btnIEEESetting.Click += new EventHandler(btnIEEESetting_Click);
            //
            // label26
            //
            label26.Location = new Point(36, 17);
            label26.Name = "label26";
            label26.Size = new Size(115, 13);
            label26.TabIndex = 0;
            label26.Text = "Data Received Mode: ";
            label26.TextAlign = ContentAlignment.MiddleRight;
            // panelIE2
            // 
            panelIE2.BorderStyle = BorderStyle.FixedSingle;
            panelIE2.Controls.Add(this.grpBoxStatus5BCCII);
            panelIE2.Controls.Add(this.label53);
            panelIE2.Controls.Add(this.cbIEprotocol);
            panelIE2.Controls.Add(this.btnSetIE);
            panelIE2.Controls.Add(this.label54);
            panelIE2.Location = new Point(10, 34);
            panelIE2.Name = "panelIE2";
            panelIE2.Size = new Size(455, 93);
            panelIE2.TabIndex = 22;
            panelIE2.Visible = false;
            // 
            // grpBoxStatus5BCCII
            // 
            grpBoxStatus5BCCII.Controls.Add(this.radioIEBCCEnabled);
            grpBoxStatus5BCCII.Controls.Add(this.radioIEBCCDisabled);
            grpBoxStatus5BCCII.Location = new Point(97, 41);
            grpBoxStatus5BCCII.Name = "grpBoxStatus5BCCII";
            grpBoxStatus5BCCII.Size = new Size(200, 34);
            grpBoxStatus5BCCII.TabIndex = 33;
            grpBoxStatus5BCCII.TabStop = false;
            // 
            // radioIEBCCEnabled
            // 
            radioIEBCCEnabled.AutoSize = true;
            radioIEBCCEnabled.Location = new Point(6, 10);
            radioIEBCCEnabled.Name = "radioIEBCCEnabled";
            radioIEBCCEnabled.Size = new Size(58, 17);
            radioIEBCCEnabled.TabIndex = 1;
            radioIEBCCEnabled.TabStop = true;
            radioIEBCCEnabled.Text = "Enable";
            radioIEBCCEnabled.UseVisualStyleBackColor = true;
            // 
            // radioIEBCCDisabled
            // 
            radioIEBCCDisabled.AutoSize = true;
            radioIEBCCDisabled.Location = new Point(70, 10);
            radioIEBCCDisabled.Name = "radioIEBCCDisabled";
            radioIEBCCDisabled.Size = new Size(60, 17);
            radioIEBCCDisabled.TabIndex = 2;
            radioIEBCCDisabled.TabStop = true;
            radioIEBCCDisabled.Text = "Disable";
            radioIEBCCDisabled.UseVisualStyleBackColor = true;
            // 
            // label53
            // 
            label53.Location = new Point(12, 21);
            label53.Name = "label53";
            label53.Size = new Size(79, 16);
            label53.TabIndex = 15;
            label53.Text = "Protocol";
            label53.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbIEprotocol
            // 
            this.cbIEprotocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIEprotocol.FormattingEnabled = true;
            this.cbIEprotocol.Items.AddRange(new object[] {
            "Protocol for driver (STATUS4)/cyclic response",
            "Protocol for driver (STATUS4)/ENQ response",
            "STATUS3/ENQ response"});
            this.cbIEprotocol.Location = new Point(97, 16);
            this.cbIEprotocol.Name = "cbIEprotocol";
            this.cbIEprotocol.Size = new Size(272, 21);
            this.cbIEprotocol.TabIndex = 14;
            this.cbIEprotocol.SelectedIndexChanged += new System.EventHandler(this.cbIEprotocol_SelectedIndexChanged);
            // 
            // btnSetIE
            // 
            btnSetIE.Location = new Point(375, 57);
            btnSetIE.Name = "btnSetIE";
            btnSetIE.Size = new Size(75, 23);
            btnSetIE.TabIndex = 4;
            btnSetIE.Text = "Set";
            btnSetIE.UseVisualStyleBackColor = true;
            btnSetIE.Click += new System.EventHandler(this.btnSetIE_Click);
            // 
            // label54
            // 
            label54.Location = new Point(-11, 51);
            label54.Name = "label54";
            label54.Size = new Size(102, 16);
            label54.TabIndex = 0;
            label54.Text = "STATUS5 BCC";
            label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point,
                ((byte)(0)));
            label17.ForeColor = Color.Navy;
            label17.Location = new Point(6, 12);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(316, 19);
            label17.TabIndex = 20;
            label17.Text = "IEEE1284 (Parallel Port) Interface Setting";
            // 
            // tabUSB
            // 
            tabUSB.Controls.Add(label68);
            tabUSB.Controls.Add(panelIU);
            tabUSB.Location = new System.Drawing.Point(4, 22);
            tabUSB.Name = "tabUSB";
            tabUSB.Padding = new Padding(3);
            tabUSB.Size = new System.Drawing.Size(588, 415);
            tabUSB.TabIndex = 6;
            tabUSB.Text = "USB    ";
            tabUSB.UseVisualStyleBackColor = true;
            // 
            // label68
            // 
            label68.AutoSize = true;
            label68.Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point,
                ((byte)(0)));
            label68.ForeColor = Color.Navy;
            label68.Location = new Point(6, 12);
            label68.Name = "label68";
            label68.Size = new Size(124, 19);
            label68.TabIndex = 36;
            label68.Text = "USB I/F Setting";
            // 
            // panelIU
            // 
            panelIU.BorderStyle = BorderStyle.FixedSingle;
            panelIU.Controls.Add(this.label55);
            panelIU.Controls.Add(this.comboUSBProtocol);
            panelIU.Controls.Add(this.radioUSBBCCDisabled);
            panelIU.Controls.Add(this.radioUSBBCCEnabled);
            panelIU.Controls.Add(this.btnUSBSet);
            panelIU.Controls.Add(this.label57);
            panelIU.Location = new Point(10, 34);
            panelIU.Name = "panelIU";
            panelIU.Size = new Size(455, 105);
            panelIU.TabIndex = 23;
            panelIU.Visible = false;
            // 
            // label55
            // 
            label55.Location = new Point(12, 21);
            label55.Name = "label55";
            label55.Size = new Size(79, 16);
            label55.TabIndex = 15;
            label55.Text = "Protocol";
            label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboUSBProtocol
            // 
            this.comboUSBProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUSBProtocol.FormattingEnabled = true;
            this.comboUSBProtocol.Items.AddRange(new object[] {
            "Protocol for driver (STATUS4)/cyclic response",
            "Protocol for driver (STATUS4)/ENQ response",
            "STATUS3/ENQ response"});
            this.comboUSBProtocol.Location = new Point(97, 16);
            this.comboUSBProtocol.Name = "comboUSBProtocol";
            this.comboUSBProtocol.Size = new Size(272, 21);
            this.comboUSBProtocol.TabIndex = 14;
            this.comboUSBProtocol.SelectedIndexChanged += new System.EventHandler(this.comboUSBProtocol_SelectedIndexChanged);
            // 
            // radioUSBBCCDisabled
            // 
            radioUSBBCCDisabled.AutoSize = true;
            radioUSBBCCDisabled.Location = new Point(161, 50);
            radioUSBBCCDisabled.Name = "radioUSBBCCDisabled";
            radioUSBBCCDisabled.Size = new Size(60, 17);
            radioUSBBCCDisabled.TabIndex = 2;
            radioUSBBCCDisabled.TabStop = true;
            radioUSBBCCDisabled.Text = "Disable";
            radioUSBBCCDisabled.UseVisualStyleBackColor = true;
            // 
            // radioUSBBCCEnabled
            // 
            radioUSBBCCEnabled.AutoSize = true;
            radioUSBBCCEnabled.Location = new Point(97, 50);
            radioUSBBCCEnabled.Name = "radioUSBBCCEnabled";
            radioUSBBCCEnabled.Size = new Size(58, 17);
            radioUSBBCCEnabled.TabIndex = 1;
            radioUSBBCCEnabled.TabStop = true;
            radioUSBBCCEnabled.Text = "Enable";
            radioUSBBCCEnabled.UseVisualStyleBackColor = true;
            // 
            // btnUSBSet
            // 
            btnUSBSet.Location = new Point(369, 73);
            btnUSBSet.Name = "btnUSBSet";
            btnUSBSet.Size = new Size(75, 23);
            btnUSBSet.TabIndex = 4;
            btnUSBSet.Text = "Set";
            btnUSBSet.UseVisualStyleBackColor = true;
            btnUSBSet.Click += new System.EventHandler(this.btnUSBSet_Click);
            // 
            // label57
            // 
            label57.Location = new Point(-7, 50);
            label57.Name = "label57";
            label57.Size = new Size(98, 17);
            label57.TabIndex = 0;
            label57.Text = "STATUS5 BCC";
            label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cgWlan
            // 
            cgWlan.Controls.Add(this.panel21);
            cgWlan.Controls.Add(this.panel20);
            cgWlan.Controls.Add(this.panel18);
            cgWlan.Controls.Add(this.panel17);
            cgWlan.Controls.Add(this.panel16);
            cgWlan.Controls.Add(this.panel15);
            cgWlan.Controls.Add(this.panel14);
            cgWlan.Controls.Add(this.panel13);
            cgWlan.Controls.Add(this.panel12);
            cgWlan.Controls.Add(this.panel11);
            cgWlan.Controls.Add(this.panel10);
            cgWlan.Controls.Add(this.label29);
            cgWlan.Location = new Point(4, 22);
            cgWlan.Name = "cgWlan";
            cgWlan.Padding = new Padding(3);
            cgWlan.Size = new Size(588, 415);
            cgWlan.TabIndex = 4;
            cgWlan.Text = "Wireless LAN";
            cgWlan.UseVisualStyleBackColor = true;
            // 
            // panel21
            // 
            panel21.BorderStyle = BorderStyle.FixedSingle;
            panel21.Controls.Add(this.txtWLAN_gateway);
            panel21.Controls.Add(this.btnWLAN_gateway);
            panel21.Controls.Add(this.label46);
            panel21.Location = new Point(10, 107);
            panel21.Name = "panel21";
            panel21.Size = new Size(301, 31);
            panel21.TabIndex = 32;
            //
            // txtWLAN_gateway
            //
            txtWLAN_gateway.Location = new Point(137, 6);
            txtWLAN_gateway.MaxLength = 32;
            txtWLAN_gateway.Name = "txtWLAN_gateway";
            txtWLAN_gateway.Size = new Size(97, 20);
            txtWLAN_gateway.TabIndex = 5;
            txtWLAN_gateway.Text = "0.0.0.0";
            txtWLAN_gateway.TextAlign = HorizontalAlignment.Right;
            //
            // btnWLAN_gateway
            //
            btnWLAN_gateway.Location = new Point(239, 4);
            btnWLAN_gateway.Name = "btnWLAN_gateway";
            btnWLAN_gateway.Size = new Size(52, 23);
            btnWLAN_gateway.TabIndex = 6;
            btnWLAN_gateway.Text = "Set";
            btnWLAN_gateway.UseVisualStyleBackColor = true;
            btnWLAN_gateway.Click += new EventHandler(btnWLAN_gateway_Click);
            //
            // label46
            //
            label46.AutoSize = true;
            label46.Location = new Point(2, 8);
            label46.Name = "label46";
            label46.Size = new Size(86, 13);
            label46.TabIndex = 0;
            label46.Text = "Default Gateway";
            // 
            // panel20
            // 
            panel20.BorderStyle = BorderStyle.FixedSingle;
            panel20.Controls.Add(this.txtWLAN_subnet);
            panel20.Controls.Add(this.btnWLAN_subnet);
            panel20.Controls.Add(this.label45);
            panel20.Location = new Point(10, 71);
            panel20.Name = "panel20";
            panel20.Size = new Size(301, 31);
            panel20.TabIndex = 31;
            //
            // txtWLAN_subnet
            //
            txtWLAN_subnet.Location = new Point(137, 6);
            txtWLAN_subnet.MaxLength = 32;
            txtWLAN_subnet.Name = "txtWLAN_subnet";
            txtWLAN_subnet.Size = new Size(97, 20);
            txtWLAN_subnet.TabIndex = 3;
            txtWLAN_subnet.Text = "255.255.255.0";
            txtWLAN_subnet.TextAlign = HorizontalAlignment.Right;
            //
            // btnWLAN_subnet
            //
            btnWLAN_subnet.Location = new Point(239, 4);
            btnWLAN_subnet.Name = "btnWLAN_subnet";
            btnWLAN_subnet.Size = new Size(52, 23);
            btnWLAN_subnet.TabIndex = 4;
            btnWLAN_subnet.Text = "Set";
            btnWLAN_subnet.UseVisualStyleBackColor = true;
            btnWLAN_subnet.Click += new EventHandler(btnWLAN_subnet_Click);
            //
            // label45
            //
            label45.AutoSize = true;
            label45.Location = new Point(2, 8);
            label45.Name = "label45";
            label45.Size = new Size(70, 13);
            label45.TabIndex = 0;
            label45.Text = "Subnet Mask";
            //
            // panel18
            //
            panel18.BorderStyle = BorderStyle.FixedSingle;
            panel18.Controls.Add(this.txtWLAN_IP);
            panel18.Controls.Add(this.btnWLAN_IP);
            panel18.Controls.Add(this.label44);
            panel18.Location = new Point(10, 34);
            panel18.Name = "panel18";
            panel18.Size = new Size(301, 31);
            panel18.TabIndex = 30;
            //
            // txtWLAN_IP
            //
            txtWLAN_IP.Location = new Point(137, 6);
            txtWLAN_IP.MaxLength = 15;
            txtWLAN_IP.Name = "txtWLAN_IP";
            txtWLAN_IP.Size = new Size(97, 20);
            txtWLAN_IP.TabIndex = 1;
            txtWLAN_IP.Text = "192.168.1.1";
            txtWLAN_IP.TextAlign = HorizontalAlignment.Right;
            //
            // btnWLAN_IP
            //
            btnWLAN_IP.Location = new Point(239, 4);
            btnWLAN_IP.Name = "btnWLAN_IP";
            btnWLAN_IP.Size = new Size(52, 23);
            btnWLAN_IP.TabIndex = 2;
            btnWLAN_IP.Text = "Set";
            btnWLAN_IP.UseVisualStyleBackColor = true;
            btnWLAN_IP.Click += new EventHandler(btnWLAN_IP_Click);
            //
            // label44
            //
            label44.AutoSize = true;
            label44.Location = new Point(2, 8);
            label44.Name = "label44";
            label44.Size = new Size(58, 13);
            label44.TabIndex = 0;
            label44.Text = "IP Address";
            // 
            // panel17
            // 
            panel17.BorderStyle = BorderStyle.FixedSingle;
            panel17.Controls.Add(this.cbChannel);
            panel17.Controls.Add(this.btnWLAN_channel);
            panel17.Controls.Add(this.label43);
            panel17.Location = new Point(317, 179);
            panel17.Name = "panel17";
            panel17.Size = new Size(262, 31);
            panel17.TabIndex = 29;
            //
            // cbChannel
            //
            this.cbChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbChannel.FormattingEnabled = true;
            this.cbChannel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11"});
            this.cbChannel.Location = new Point(159, 4);
            this.cbChannel.Name = "cbChannel";
            this.cbChannel.Size = new Size(35, 21);
            this.cbChannel.TabIndex = 14;
            //
            // btnWLAN_channel
            //
            btnWLAN_channel.Location = new Point(200, 2);
            btnWLAN_channel.Name = "btnWLAN_channel";
            btnWLAN_channel.Size = new Size(52, 23);
            btnWLAN_channel.TabIndex = 15;
            btnWLAN_channel.Text = "Set";
            btnWLAN_channel.UseVisualStyleBackColor = true;
            btnWLAN_channel.Click += new EventHandler(btnWLAN_channel_Click);
            //
            // label43
            //
            label43.AutoSize = true;
            label43.Location = new Point(3, 9);
            label43.Name = "label43";
            label43.Size = new Size(46, 13);
            label43.TabIndex = 0;
            label43.Text = "Channel";
            // 
            // panel16
            // 
            panel16.BorderStyle = BorderStyle.FixedSingle;
            panel16.Controls.Add(this.txtSocketTimeout);
            panel16.Controls.Add(this.btnWLAN_socket);
            panel16.Controls.Add(this.label42);
            panel16.Location = new Point(317, 143);
            panel16.Name = "panel16";
            panel16.Size = new Size(262, 31);
            panel16.TabIndex = 28;
            //
            // txtSocketTimeout
            //
            txtSocketTimeout.Location = new Point(159, 6);
            txtSocketTimeout.MaxLength = 4;
            txtSocketTimeout.Name = "txtSocketTimeout";
            txtSocketTimeout.Size = new Size(32, 20);
            txtSocketTimeout.TabIndex = 9;
            txtSocketTimeout.Text = "60";
            txtSocketTimeout.TextAlign = HorizontalAlignment.Right;
            //
            // btnWLAN_socket
            //
            btnWLAN_socket.Location = new Point(200, 2);
            btnWLAN_socket.Name = "btnWLAN_socket";
            btnWLAN_socket.Size = new Size(52, 23);
            btnWLAN_socket.TabIndex = 10;
            btnWLAN_socket.Text = "Set";
            btnWLAN_socket.UseVisualStyleBackColor = true;
            btnWLAN_socket.Click += new EventHandler(btnWLAN_socket_Click);
            //
            // label42
            //
            label42.AutoSize = true;
            label42.Location = new Point(3, 9);
            label42.Name = "label42";
            label42.Size = new Size(148, 13);
            label42.TabIndex = 0;
            label42.Text = "Socket Timeout (0~3600 sec)";
            // 
            // panel15
            // 
            panel15.BorderStyle = BorderStyle.FixedSingle;
            panel15.Controls.Add(this.txtSSID);
            panel15.Controls.Add(this.btnWLAN_SSID);
            panel15.Controls.Add(this.lbl_ssid);
            panel15.Location = new Point(10, 143);
            panel15.Name = "panel15";
            panel15.Size = new Size(301, 31);
            panel15.TabIndex = 27;
            //
            // txtSSID
            //
            txtSSID.Location = new Point(137, 6);
            txtSSID.MaxLength = 32;
            txtSSID.Name = "txtSSID";
            txtSSID.ScrollBars = ScrollBars.Horizontal;
            txtSSID.Size = new Size(98, 20);
            txtSSID.TabIndex = 7;
            txtSSID.Text = "TELRIVIA";
            txtSSID.TextAlign = HorizontalAlignment.Right;
            //
            // btnWLAN_SSID
            //
            btnWLAN_SSID.Location = new Point(239, 3);
            btnWLAN_SSID.Name = "btnWLAN_SSID";
            btnWLAN_SSID.Size = new Size(52, 23);
            btnWLAN_SSID.TabIndex = 8;
            btnWLAN_SSID.Text = "Set";
            btnWLAN_SSID.UseVisualStyleBackColor = true;
            btnWLAN_SSID.Click += new EventHandler(btnWLAN_SSID_Click);
            //
            // lbl_ssid
            //
            lbl_ssid.AutoSize = true;
            lbl_ssid.Location = new Point(2, 8);
            lbl_ssid.Name = "lbl_ssid";
            lbl_ssid.Size = new Size(119, 13);
            lbl_ssid.TabIndex = 0;
            lbl_ssid.Text = "SSID (1~32 characters)";
            // 
            // panel14
            // 
            panel14.BorderStyle = BorderStyle.FixedSingle;
            panel14.Controls.Add(this.btnWLAN_mode);
            panel14.Controls.Add(this.rdAdhoc);
            panel14.Controls.Add(this.rdInfrastructure);
            panel14.Controls.Add(this.label40);
            panel14.Location = new Point(10, 179);
            panel14.Name = "panel14";
            panel14.Size = new Size(301, 31);
            panel14.TabIndex = 26;
            //
            // btnWLAN_mode
            //
            btnWLAN_mode.Location = new Point(239, 3);
            btnWLAN_mode.Name = "btnWLAN_mode";
            btnWLAN_mode.Size = new Size(52, 23);
            btnWLAN_mode.TabIndex = 13;
            btnWLAN_mode.Text = "Set";
            btnWLAN_mode.UseVisualStyleBackColor = true;
            btnWLAN_mode.Click += new EventHandler(btnWLAN_mode_Click);
            //
            // rdAdhoc
            //
            rdAdhoc.AutoSize = true;
            rdAdhoc.Checked = true;
            rdAdhoc.Location = new Point(167, 7);
            rdAdhoc.Name = "rdAdhoc";
            rdAdhoc.Size = new Size(61, 17);
            rdAdhoc.TabIndex = 12;
            rdAdhoc.TabStop = true;
            rdAdhoc.Text = "Ad-Hoc";
            rdAdhoc.UseVisualStyleBackColor = true;
            //
            // rdInfrastructure
            //
            rdInfrastructure.AutoSize = true;
            rdInfrastructure.Location = new Point(78, 7);
            rdInfrastructure.Name = "rdInfrastructure";
            rdInfrastructure.Size = new Size(87, 17);
            rdInfrastructure.TabIndex = 11;
            rdInfrastructure.Text = "Infrastructure";
            rdInfrastructure.UseVisualStyleBackColor = true;
            //
            // label40
            //
            label40.AutoSize = true;
            label40.Location = new Point(3, 9);
            label40.Name = "label40";
            label40.Size = new Size(69, 13);
            label40.TabIndex = 0;
            label40.Text = "WLAN Mode";
            // 
            // panel13
            // 
            panel13.BorderStyle = BorderStyle.FixedSingle;
            panel13.Controls.Add(this.txtLPDTimeout);
            panel13.Controls.Add(this.btnWLAN_lpd);
            panel13.Controls.Add(this.label39);
            panel13.Location = new Point(317, 253);
            panel13.Name = "panel13";
            panel13.Size = new Size(262, 31);
            panel13.TabIndex = 25;
            //
            // txtLPDTimeout
            //
            txtLPDTimeout.Location = new Point(159, 6);
            txtLPDTimeout.MaxLength = 3;
            txtLPDTimeout.Name = "txtLPDTimeout";
            txtLPDTimeout.Size = new Size(32, 20);
            txtLPDTimeout.TabIndex = 23;
            txtLPDTimeout.Text = "30";
            txtLPDTimeout.TextAlign = HorizontalAlignment.Right;
            //
            // btnWLAN_lpd
            //
            btnWLAN_lpd.Location = new Point(200, 2);
            btnWLAN_lpd.Name = "btnWLAN_lpd";
            btnWLAN_lpd.Size = new Size(52, 23);
            btnWLAN_lpd.TabIndex = 24;
            btnWLAN_lpd.Text = "Set";
            btnWLAN_lpd.UseVisualStyleBackColor = true;
            btnWLAN_lpd.Click += new EventHandler(btnWLAN_lpd_Click);
            //
            // label39
            //
            label39.AutoSize = true;
            label39.Location = new Point(3, 9);
            label39.Name = "label39";
            label39.Size = new Size(115, 13);
            label39.TabIndex = 0;
            label39.Text = "LPD Timeout (30~500)";
            // 
            // panel12
            // 
            panel12.BorderStyle = BorderStyle.FixedSingle;
            panel12.Controls.Add(this.txtFtpTimeout);
            panel12.Controls.Add(this.btnWLAN_ftp);
            panel12.Controls.Add(this.label38);
            panel12.Location = new Point(317, 217);
            panel12.Name = "panel12";
            panel12.Size = new Size(262, 31);
            panel12.TabIndex = 24;
            //
            // txtFtpTimeout
            //
            txtFtpTimeout.Location = new Point(159, 6);
            txtFtpTimeout.MaxLength = 3;
            txtFtpTimeout.Name = "txtFtpTimeout";
            txtFtpTimeout.Size = new Size(32, 20);
            txtFtpTimeout.TabIndex = 19;
            txtFtpTimeout.Text = "30";
            txtFtpTimeout.TextAlign = HorizontalAlignment.Right;
            //
            // btnWLAN_ftp
            //
            btnWLAN_ftp.Location = new Point(200, 2);
            btnWLAN_ftp.Name = "btnWLAN_ftp";
            btnWLAN_ftp.Size = new Size(52, 23);
            btnWLAN_ftp.TabIndex = 20;
            btnWLAN_ftp.Text = "Set";
            btnWLAN_ftp.UseVisualStyleBackColor = true;
            btnWLAN_ftp.Click += new EventHandler(btnWLAN_ftp_Click);
            //
            // label38
            //
            label38.AutoSize = true;
            label38.Location = new Point(3, 9);
            label38.Name = "label38";
            label38.Size = new Size(114, 13);
            label38.TabIndex = 0;
            label38.Text = "FTP Timeout (30~500)";
            // 
            // panel11
            // 
            panel11.BorderStyle = BorderStyle.FixedSingle;
            panel11.Controls.Add(this.btnWLAN_RARP);
            panel11.Controls.Add(this.rdRARP_on);
            panel11.Controls.Add(this.rdRARP_off);
            panel11.Controls.Add(this.label37);
            panel11.Location = new Point(10, 253);
            panel11.Name = "panel11";
            panel11.Size = new Size(301, 31);
            panel11.TabIndex = 23;
            //
            // btnWLAN_RARP
            //
            btnWLAN_RARP.Location = new Point(239, 3);
            btnWLAN_RARP.Name = "btnWLAN_RARP";
            btnWLAN_RARP.Size = new Size(52, 23);
            btnWLAN_RARP.TabIndex = 22;
            btnWLAN_RARP.Text = "Set";
            btnWLAN_RARP.UseVisualStyleBackColor = true;
            btnWLAN_RARP.Click += new EventHandler(btnWLAN_RARP_Click);
            //
            // rdRARP_on
            //
            rdRARP_on.AutoSize = true;
            rdRARP_on.Location = new Point(167, 7);
            rdRARP_on.Name = "rdRARP_on";
            rdRARP_on.Size = new Size(64, 17);
            rdRARP_on.TabIndex = 21;
            rdRARP_on.Text = "Enabled";
            rdRARP_on.UseVisualStyleBackColor = true;
            //
            // rdRARP_off
            //
            rdRARP_off.AutoSize = true;
            rdRARP_off.Checked = true;
            rdRARP_off.Location = new Point(94, 7);
            rdRARP_off.Name = "rdRARP_off";
            rdRARP_off.Size = new Size(66, 17);
            rdRARP_off.TabIndex = 20;
            rdRARP_off.TabStop = true;
            rdRARP_off.Text = "Disabled";
            rdRARP_off.UseVisualStyleBackColor = true;
            //
            // label37
            //
            label37.AutoSize = true;
            label37.Location = new Point(3, 9);
            label37.Name = "label37";
            label37.Size = new Size(37, 13);
            label37.TabIndex = 0;
            label37.Text = "RARP";
            // 
            // panel10
            // 
            panel10.BorderStyle = BorderStyle.FixedSingle;
            panel10.Controls.Add(this.btnWLAN_DHCP);
            panel10.Controls.Add(this.rdWlanDHCP_on);
            panel10.Controls.Add(this.rdWlanDHCP_off);
            panel10.Controls.Add(this.label36);
            panel10.Location = new Point(10, 217);
            panel10.Name = "panel10";
            panel10.Size = new Size(301, 31);
            panel10.TabIndex = 22;
            //
            // btnWLAN_DHCP
            //
            btnWLAN_DHCP.Location = new Point(239, 3);
            btnWLAN_DHCP.Name = "btnWLAN_DHCP";
            btnWLAN_DHCP.Size = new Size(52, 23);
            btnWLAN_DHCP.TabIndex = 18;
            btnWLAN_DHCP.Text = "Set";
            btnWLAN_DHCP.UseVisualStyleBackColor = true;
            btnWLAN_DHCP.Click += new EventHandler(btnWLAN_DHCP_Click);
            //
            // rdWlanDHCP_on
            //
            rdWlanDHCP_on.AutoSize = true;
            rdWlanDHCP_on.Location = new Point(167, 7);
            rdWlanDHCP_on.Name = "rdWlanDHCP_on";
            rdWlanDHCP_on.Size = new Size(64, 17);
            rdWlanDHCP_on.TabIndex = 17;
            rdWlanDHCP_on.Text = "Enabled";
            rdWlanDHCP_on.UseVisualStyleBackColor = true;
            //
            // rdWlanDHCP_off
            //
            rdWlanDHCP_off.AutoSize = true;
            rdWlanDHCP_off.Checked = true;
            rdWlanDHCP_off.Location = new Point(94, 7);
            rdWlanDHCP_off.Name = "rdWlanDHCP_off";
            rdWlanDHCP_off.Size = new Size(66, 17);
            rdWlanDHCP_off.TabIndex = 16;
            rdWlanDHCP_off.TabStop = true;
            rdWlanDHCP_off.Text = "Disabled";
            rdWlanDHCP_off.UseVisualStyleBackColor = true;
            //
            // label36
            //
            label36.AutoSize = true;
            label36.Location = new Point(3, 9);
            label36.Name = "label36";
            label36.Size = new Size(79, 13);
            label36.TabIndex = 0;
            label36.Text = "DHCP/BOOTP";
            //
            // label29
            //
            label29.AutoSize = true;
            label29.Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point,
                ((byte)(0)));
            label29.ForeColor = Color.Navy;
            label29.Location = new Point(6, 12);
            label29.Name = "label29";
            label29.Size = new Size(169, 19);
            label29.TabIndex = 21;
            label29.Text = "Wireless LAN Setting";
            // 
            // cgWlan_security
            // 
            cgWlan_security.Controls.Add(pnlWLANCL4NX);
            cgWlan_security.Controls.Add(panel33);
            cgWlan_security.Controls.Add(panel32);
            cgWlan_security.Controls.Add(panel31);
            cgWlan_security.Controls.Add(panel30);
            cgWlan_security.Controls.Add(panel29);
            cgWlan_security.Controls.Add(panel28);
            cgWlan_security.Controls.Add(panel27);
            cgWlan_security.Controls.Add(panel26);
            cgWlan_security.Controls.Add(panel25);
            cgWlan_security.Controls.Add(panel24);
            cgWlan_security.Controls.Add(panel22);
            cgWlan_security.Controls.Add(label47);
            cgWlan_security.Location = new Point(4, 22);
            cgWlan_security.Name = "cgWlan_security";
            cgWlan_security.Padding = new Padding(3);
            cgWlan_security.Size = new Size(588, 415);
            cgWlan_security.TabIndex = 5;
            cgWlan_security.Text = "Wireless LAN Security";
            cgWlan_security.UseVisualStyleBackColor = true;

            pnlWLANCL4NX.Controls.Add(groupBox7);
            pnlWLANCL4NX.Controls.Add(groupBox8);
            pnlWLANCL4NX.Controls.Add(btnSecurity);
            pnlWLANCL4NX.Location = new System.Drawing.Point(3, 32);
            pnlWLANCL4NX.Name = "pnlWLANCL4NX";
            pnlWLANCL4NX.Size = new System.Drawing.Size(581, 346);
            pnlWLANCL4NX.TabIndex = 34;
            pnlWLANCL4NX.Visible = false;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(panel6);
            groupBox7.Controls.Add(panel9);
            groupBox7.Controls.Add(label70);
            groupBox7.Location = new System.Drawing.Point(8, 0);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(490, 61);
            groupBox7.TabIndex = 44;
            groupBox7.TabStop = false;
            // 
            // panel6
            // 
            panel6.Controls.Add(this.chkHiddenSSID);
            panel6.Controls.Add(this.cbChannelx);
            panel6.Controls.Add(this.lbChannel);
            panel6.Controls.Add(this.txtSSIDx);
            panel6.Controls.Add(this.label21);
            panel6.Location = new System.Drawing.Point(6, 6);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(472, 28);
            panel6.TabIndex = 39;
            //
            // chkHiddenSSID
            //
            this.chkHiddenSSID.AutoSize = true;
            this.chkHiddenSSID.Location = new System.Drawing.Point(240, 6);
            this.chkHiddenSSID.Name = "chkHiddenSSID";
            this.chkHiddenSSID.Size = new System.Drawing.Size(88, 17);
            this.chkHiddenSSID.TabIndex = 39;
            this.chkHiddenSSID.Text = "Hidden SSID";
            this.chkHiddenSSID.UseVisualStyleBackColor = true;
            // 
            // cbChannelx
            // 
            this.cbChannelx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChannelx.FormattingEnabled = true;
            this.cbChannelx.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14"});
            this.cbChannelx.Location = new System.Drawing.Point(399, 4);
            this.cbChannelx.Name = "cbChannelx";
            this.cbChannelx.Size = new System.Drawing.Size(57, 21);
            this.cbChannelx.TabIndex = 38;
            // 
            // lbChannel
            // 
            this.lbChannel.Location = new System.Drawing.Point(349, 8);
            this.lbChannel.Name = "lbChannel";
            this.lbChannel.Size = new System.Drawing.Size(46, 13);
            this.lbChannel.TabIndex = 37;
            this.lbChannel.Text = "Channel";
            this.lbChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSSIDx
            // 
            this.txtSSIDx.Location = new System.Drawing.Point(50, 4);
            this.txtSSIDx.MaxLength = 32;
            this.txtSSIDx.Name = "txtSSIDx";
            this.txtSSIDx.Size = new System.Drawing.Size(177, 20);
            this.txtSSIDx.TabIndex = 4;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 7);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(32, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "SSID";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel9
            // 
            panel9.Controls.Add(this.radioWLANInfra);
            panel9.Controls.Add(this.radioWLANAdHoc);
            panel9.Controls.Add(this.label69);
            panel9.Location = new System.Drawing.Point(6, 36);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(381, 21);
            panel9.TabIndex = 7;
            // 
            // radioWLANInfra
            // 
            radioWLANInfra.AutoSize = true;
            radioWLANInfra.Checked = true;
            radioWLANInfra.Location = new System.Drawing.Point(233, 2);
            radioWLANInfra.Name = "radioWLANInfra";
            radioWLANInfra.Size = new System.Drawing.Size(117, 17);
            radioWLANInfra.TabIndex = 5;
            radioWLANInfra.TabStop = true;
            radioWLANInfra.Text = "Infrastructure Mode";
            radioWLANInfra.UseVisualStyleBackColor = true;
            radioWLANInfra.CheckedChanged += new System.EventHandler(this.radioWLANInfra_CheckedChanged);
            // 
            // radioWLANAdHoc
            // 
            radioWLANAdHoc.AutoSize = true;
            radioWLANAdHoc.Location = new System.Drawing.Point(136, 2);
            radioWLANAdHoc.Name = "radioWLANAdHoc";
            radioWLANAdHoc.Size = new System.Drawing.Size(88, 17);
            radioWLANAdHoc.TabIndex = 4;
            radioWLANAdHoc.Text = "AdHoc Mode";
            radioWLANAdHoc.UseVisualStyleBackColor = true;
            radioWLANAdHoc.CheckedChanged += new System.EventHandler(this.radioWLANAdHoc_CheckedChanged);
            // 
            // label69
            // 
            label69.AutoSize = true;
            label69.Location = new Point(57, 4);
            label69.Name = "label69";
            label69.Size = new Size(69, 13);
            label69.TabIndex = 0;
            label69.Text = "WLAN Mode";
            label69.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label70
            // 
            label70.AutoSize = true;
            label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label70.ForeColor = System.Drawing.Color.Navy;
            label70.Location = new System.Drawing.Point(3, 14);
            label70.Name = "label70";
            label70.Size = new System.Drawing.Size(201, 20);
            label70.TabIndex = 4;
            label70.Text = "Wireless LAN Security 1";
            label70.Visible = false;
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(panel2);
            groupBox8.Location = new System.Drawing.Point(8, 61);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(566, 316);
            groupBox8.TabIndex = 43;
            groupBox8.TabStop = false;
            groupBox8.Text = "Security Setting";
            // 
            // panel2
            // 
            panel2.Controls.Add(this.lblIWFWversion);
            panel2.Controls.Add(this.label243);
            panel2.Controls.Add(this.tabControl2);
            panel2.Controls.Add(this.cbSecurityFunction);
            panel2.Controls.Add(this.label81);
            panel2.Location = new System.Drawing.Point(10, 11);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(550, 271);
            panel2.TabIndex = 25;
            // 
            // lblIWFWversion
            // 
            this.lblIWFWversion.AutoSize = true;
            this.lblIWFWversion.Location = new System.Drawing.Point(420, 5);
            this.lblIWFWversion.Name = "lblIWFWversion";
            this.lblIWFWversion.Size = new System.Drawing.Size(111, 13);
            this.lblIWFWversion.TabIndex = 47;
            this.lblIWFWversion.Text = "FW for WLAN module";
            this.lblIWFWversion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label243
            // 
            this.label243.AutoSize = true;
            this.label243.Location = new System.Drawing.Point(305, 5);
            this.label243.Name = "label243";
            this.label243.Size = new System.Drawing.Size(111, 13);
            this.label243.TabIndex = 46;
            this.label243.Text = "FW for WLAN module";
            this.label243.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabWEP);
            this.tabControl2.Controls.Add(this.tabWPA);
            this.tabControl2.Controls.Add(this.tabEAP);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl2.Location = new System.Drawing.Point(0, 26);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(550, 245);
            this.tabControl2.TabIndex = 45;
            // 
            // tabWEP
            // 
            this.tabWEP.Controls.Add(this.lblWEPhex);
            this.tabWEP.Controls.Add(this.txtWEPKey4x);
            this.tabWEP.Controls.Add(this.label83);
            this.tabWEP.Controls.Add(this.txtWEPKey3x);
            this.tabWEP.Controls.Add(this.label84);
            this.tabWEP.Controls.Add(this.txtWEPKey2x);
            this.tabWEP.Controls.Add(this.label85);
            this.tabWEP.Controls.Add(this.txtWEPKey1x);
            this.tabWEP.Controls.Add(this.label86);
            this.tabWEP.Controls.Add(this.cbWEPIndex);
            this.tabWEP.Controls.Add(this.panel_AuthMethod);
            this.tabWEP.Controls.Add(this.label80);
            this.tabWEP.Controls.Add(this.label79);
            this.tabWEP.Controls.Add(this.radioWEPKEY_ASCII);
            this.tabWEP.Controls.Add(this.radioWEPKEY_HEX);
            this.tabWEP.Location = new System.Drawing.Point(4, 22);
            this.tabWEP.Name = "tabWEP";
            this.tabWEP.Padding = new System.Windows.Forms.Padding(3);
            this.tabWEP.Size = new System.Drawing.Size(542, 219);
            this.tabWEP.TabIndex = 0;
            this.tabWEP.Text = "WEP Config";
            this.tabWEP.UseVisualStyleBackColor = true;
            // 
            // lblWEPhex
            // 
            this.lblWEPhex.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWEPhex.ForeColor = System.Drawing.Color.Gray;
            this.lblWEPhex.Location = new System.Drawing.Point(341, 103);
            this.lblWEPhex.Name = "lblWEPhex";
            this.lblWEPhex.Size = new System.Drawing.Size(116, 40);
            this.lblWEPhex.TabIndex = 47;
            this.lblWEPhex.Text = "(10 or 26 digit Hex) or    (5 or 13 digit ASCII char)";
            this.lblWEPhex.Visible = false;
            // 
            // txtWEPKey4x
            // 
            this.txtWEPKey4x.Location = new System.Drawing.Point(344, 82);
            this.txtWEPKey4x.MaxLength = 26;
            this.txtWEPKey4x.Name = "txtWEPKey4x";
            this.txtWEPKey4x.Size = new System.Drawing.Size(120, 20);
            this.txtWEPKey4x.TabIndex = 44;
            this.txtWEPKey4x.TextChanged += new System.EventHandler(this.txtWEPKey4x_TextChanged);
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(274, 86);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(62, 13);
            this.label83.TabIndex = 45;
            this.label83.Text = "WEP Key 4";
            this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWEPKey3x
            // 
            this.txtWEPKey3x.Location = new System.Drawing.Point(344, 56);
            this.txtWEPKey3x.MaxLength = 26;
            this.txtWEPKey3x.Name = "txtWEPKey3x";
            this.txtWEPKey3x.Size = new System.Drawing.Size(120, 20);
            this.txtWEPKey3x.TabIndex = 42;
            this.txtWEPKey3x.TextChanged += new System.EventHandler(this.txtWEPKey3x_TextChanged);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(274, 60);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(62, 13);
            this.label84.TabIndex = 43;
            this.label84.Text = "WEP Key 3";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWEPKey2x
            // 
            this.txtWEPKey2x.Location = new System.Drawing.Point(129, 82);
            this.txtWEPKey2x.MaxLength = 26;
            this.txtWEPKey2x.Name = "txtWEPKey2x";
            this.txtWEPKey2x.Size = new System.Drawing.Size(120, 20);
            this.txtWEPKey2x.TabIndex = 41;
            this.txtWEPKey2x.TextChanged += new System.EventHandler(this.txtWEPKey2x_TextChanged);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(38, 86);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(62, 13);
            this.label85.TabIndex = 40;
            this.label85.Text = "WEP Key 2";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWEPKey1x
            // 
            this.txtWEPKey1x.Location = new System.Drawing.Point(129, 56);
            this.txtWEPKey1x.MaxLength = 26;
            this.txtWEPKey1x.Name = "txtWEPKey1x";
            this.txtWEPKey1x.Size = new System.Drawing.Size(120, 20);
            this.txtWEPKey1x.TabIndex = 39;
            this.txtWEPKey1x.TextChanged += new System.EventHandler(this.txtWEPKey1x_TextChanged);
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(40, 60);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(62, 13);
            this.label86.TabIndex = 38;
            this.label86.Text = "WEP Key 1";
            this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbWEPIndex
            // 
            this.cbWEPIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWEPIndex.FormattingEnabled = true;
            this.cbWEPIndex.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cbWEPIndex.Location = new System.Drawing.Point(129, 111);
            this.cbWEPIndex.Name = "cbWEPIndex";
            this.cbWEPIndex.Size = new System.Drawing.Size(99, 21);
            this.cbWEPIndex.TabIndex = 4;
            // 
            // panel_AuthMethod
            // 
            this.panel_AuthMethod.Controls.Add(this.rdAuthen2);
            this.panel_AuthMethod.Controls.Add(this.rdAuthen1);
            this.panel_AuthMethod.Controls.Add(this.label78);
            this.panel_AuthMethod.Location = new System.Drawing.Point(9, 12);
            this.panel_AuthMethod.Name = "panel_AuthMethod";
            this.panel_AuthMethod.Size = new System.Drawing.Size(304, 20);
            this.panel_AuthMethod.TabIndex = 37;
            // 
            // rdAuthen2
            // 
            this.rdAuthen2.AutoSize = true;
            this.rdAuthen2.Location = new System.Drawing.Point(214, 2);
            this.rdAuthen2.Name = "rdAuthen2";
            this.rdAuthen2.Size = new System.Drawing.Size(80, 17);
            this.rdAuthen2.TabIndex = 5;
            this.rdAuthen2.Text = "Shared Key";
            this.rdAuthen2.UseVisualStyleBackColor = true;
            // 
            // rdAuthen1
            // 
            this.rdAuthen1.AutoSize = true;
            this.rdAuthen1.Checked = true;
            this.rdAuthen1.Location = new System.Drawing.Point(114, 2);
            this.rdAuthen1.Name = "rdAuthen1";
            this.rdAuthen1.Size = new System.Drawing.Size(88, 17);
            this.rdAuthen1.TabIndex = 4;
            this.rdAuthen1.TabStop = true;
            this.rdAuthen1.Text = "Open System";
            this.rdAuthen1.UseVisualStyleBackColor = true;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(37, 4);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(75, 13);
            this.label78.TabIndex = 0;
            this.label78.Text = "Authentication";
            this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(20, 115);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(82, 13);
            this.label80.TabIndex = 0;
            this.label80.Text = "WEP Key Index";
            this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(15, 146);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(88, 13);
            this.label79.TabIndex = 0;
            this.label79.Text = "WEP Key Format";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label79.Visible = false;
            // 
            // radioWEPKEY_ASCII
            // 
            this.radioWEPKEY_ASCII.AutoSize = true;
            this.radioWEPKEY_ASCII.Checked = true;
            this.radioWEPKEY_ASCII.Location = new System.Drawing.Point(127, 144);
            this.radioWEPKEY_ASCII.Name = "radioWEPKEY_ASCII";
            this.radioWEPKEY_ASCII.Size = new System.Drawing.Size(52, 17);
            this.radioWEPKEY_ASCII.TabIndex = 4;
            this.radioWEPKEY_ASCII.TabStop = true;
            this.radioWEPKEY_ASCII.Text = "ASCII";
            this.radioWEPKEY_ASCII.UseVisualStyleBackColor = true;
            this.radioWEPKEY_ASCII.Visible = false;
            // 
            // radioWEPKEY_HEX
            // 
            this.radioWEPKEY_HEX.AutoSize = true;
            this.radioWEPKEY_HEX.Location = new System.Drawing.Point(190, 144);
            this.radioWEPKEY_HEX.Name = "radioWEPKEY_HEX";
            this.radioWEPKEY_HEX.Size = new System.Drawing.Size(47, 17);
            this.radioWEPKEY_HEX.TabIndex = 5;
            this.radioWEPKEY_HEX.Text = "HEX";
            this.radioWEPKEY_HEX.UseVisualStyleBackColor = true;
            this.radioWEPKEY_HEX.Visible = false;
            // 
            // tabWPA
            // 
            this.tabWPA.Controls.Add(this.label87);
            this.tabWPA.Controls.Add(this.panel_WPAENC);
            this.tabWPA.Controls.Add(this.panel7);
            this.tabWPA.Controls.Add(this.txtAdvancedKey);
            this.tabWPA.Controls.Add(this.lbWPAPSK);
            this.tabWPA.Location = new System.Drawing.Point(4, 22);
            this.tabWPA.Name = "tabWPA";
            this.tabWPA.Padding = new System.Windows.Forms.Padding(3);
            this.tabWPA.Size = new System.Drawing.Size(542, 219);
            this.tabWPA.TabIndex = 1;
            this.tabWPA.Text = "WPA Config";
            this.tabWPA.UseVisualStyleBackColor = true;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label87.ForeColor = System.Drawing.Color.Gray;
            this.label87.Location = new System.Drawing.Point(372, 54);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(150, 16);
            this.label87.TabIndex = 48;
            this.label87.Text = "(8 - 63 digit ASCII or 64 digit Hex)";
            // 
            // panel_WPAENC
            // 
            this.panel_WPAENC.Controls.Add(this.radioWPAAES);
            this.panel_WPAENC.Controls.Add(this.radioWPATKIP);
            this.panel_WPAENC.Controls.Add(this.label76);
            this.panel_WPAENC.Location = new System.Drawing.Point(9, 81);
            this.panel_WPAENC.Name = "panel_WPAENC";
            this.panel_WPAENC.Size = new System.Drawing.Size(288, 25);
            this.panel_WPAENC.TabIndex = 40;
            this.panel_WPAENC.Visible = false;
            // 
            // radioWPAAES
            // 
            this.radioWPAAES.AutoSize = true;
            this.radioWPAAES.Location = new System.Drawing.Point(184, 4);
            this.radioWPAAES.Name = "radioWPAAES";
            this.radioWPAAES.Size = new System.Drawing.Size(46, 17);
            this.radioWPAAES.TabIndex = 13;
            this.radioWPAAES.Text = "AES";
            this.radioWPAAES.UseVisualStyleBackColor = true;
            // 
            // radioWPATKIP
            // 
            this.radioWPATKIP.AutoSize = true;
            this.radioWPATKIP.Checked = true;
            this.radioWPATKIP.Location = new System.Drawing.Point(124, 4);
            this.radioWPATKIP.Name = "radioWPATKIP";
            this.radioWPATKIP.Size = new System.Drawing.Size(49, 17);
            this.radioWPATKIP.TabIndex = 12;
            this.radioWPATKIP.TabStop = true;
            this.radioWPATKIP.Text = "TKIP";
            this.radioWPATKIP.UseVisualStyleBackColor = true;
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(12, 6);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(101, 13);
            this.label76.TabIndex = 11;
            this.label76.Text = "Encryption Method";
            this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.radioEAP2);
            this.panel7.Controls.Add(this.radioEAP);
            this.panel7.Controls.Add(this.radioWPA);
            this.panel7.Controls.Add(this.label77);
            this.panel7.Location = new System.Drawing.Point(9, 19);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(464, 25);
            this.panel7.TabIndex = 39;
            // 
            // radioEAP2
            // 
            this.radioEAP2.AutoSize = true;
            this.radioEAP2.Location = new System.Drawing.Point(332, 4);
            this.radioEAP2.Name = "radioEAP2";
            this.radioEAP2.Size = new System.Drawing.Size(85, 17);
            this.radioEAP2.TabIndex = 14;
            this.radioEAP2.Text = "CCKM (EAP)";
            this.radioEAP2.UseVisualStyleBackColor = true;
            this.radioEAP2.CheckedChanged += new System.EventHandler(this.radioEAP2_CheckedChanged);
            // 
            // radioEAP
            // 
            this.radioEAP.AutoSize = true;
            this.radioEAP.Location = new System.Drawing.Point(224, 4);
            this.radioEAP.Name = "radioEAP";
            this.radioEAP.Size = new System.Drawing.Size(102, 17);
            this.radioEAP.TabIndex = 13;
            this.radioEAP.Text = "Enterprise (EAP)";
            this.radioEAP.UseVisualStyleBackColor = true;
            this.radioEAP.CheckedChanged += new System.EventHandler(this.radioEAP_CheckedChanged);
            // 
            // radioWPA
            // 
            this.radioWPA.AutoSize = true;
            this.radioWPA.Checked = true;
            this.radioWPA.Location = new System.Drawing.Point(115, 3);
            this.radioWPA.Name = "radioWPA";
            this.radioWPA.Size = new System.Drawing.Size(96, 17);
            this.radioWPA.TabIndex = 12;
            this.radioWPA.TabStop = true;
            this.radioWPA.Text = "Personal (PSK)";
            this.radioWPA.UseVisualStyleBackColor = true;
            this.radioWPA.CheckedChanged += new System.EventHandler(this.radioWPA_CheckedChanged);
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(6, 6);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(103, 13);
            this.label77.TabIndex = 11;
            this.label77.Text = "WPA Authentication";
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAdvancedKey
            // 
            this.txtAdvancedKey.Location = new System.Drawing.Point(64, 55);
            this.txtAdvancedKey.MaxLength = 64;
            this.txtAdvancedKey.Name = "txtAdvancedKey";
            this.txtAdvancedKey.Size = new System.Drawing.Size(302, 20);
            this.txtAdvancedKey.TabIndex = 8;
            // 
            // lbWPAPSK
            // 
            this.lbWPAPSK.AutoSize = true;
            this.lbWPAPSK.Location = new System.Drawing.Point(9, 58);
            this.lbWPAPSK.Name = "lbWPAPSK";
            this.lbWPAPSK.Size = new System.Drawing.Size(49, 13);
            this.lbWPAPSK.TabIndex = 0;
            this.lbWPAPSK.Text = "PSK Key";
            this.lbWPAPSK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabEAP
            // 
            this.tabEAP.Controls.Add(this.btnCertificateDownload);
            this.tabEAP.Controls.Add(this.pnlPrivateKey);
            this.tabEAP.Controls.Add(this.pnlAnonID);
            this.tabEAP.Controls.Add(this.pnlPAC);
            this.tabEAP.Controls.Add(this.pnlEAPUNamePW);
            this.tabEAP.Controls.Add(this.panel_EAPAUTH);
            this.tabEAP.Location = new System.Drawing.Point(4, 22);
            this.tabEAP.Name = "tabEAP";
            this.tabEAP.Size = new System.Drawing.Size(542, 219);
            this.tabEAP.TabIndex = 2;
            this.tabEAP.Text = "EAP Config";
            this.tabEAP.UseVisualStyleBackColor = true;
            // 
            // btnCertificateDownload
            // 
            this.btnCertificateDownload.Location = new System.Drawing.Point(419, 140);
            this.btnCertificateDownload.Name = "btnCertificateDownload";
            this.btnCertificateDownload.Size = new System.Drawing.Size(117, 23);
            this.btnCertificateDownload.TabIndex = 55;
            this.btnCertificateDownload.Text = "Certificate Download";
            this.btnCertificateDownload.UseVisualStyleBackColor = true;
            this.btnCertificateDownload.Click += new System.EventHandler(this.btnCertificateDownload_Click);
            // 
            // pnlPrivateKey
            // 
            this.pnlPrivateKey.Controls.Add(this.label92);
            this.pnlPrivateKey.Controls.Add(this.txtEAPPrivateKey);
            this.pnlPrivateKey.Controls.Add(this.label71);
            this.pnlPrivateKey.Location = new System.Drawing.Point(-1, 172);
            this.pnlPrivateKey.Name = "pnlPrivateKey";
            this.pnlPrivateKey.Size = new System.Drawing.Size(543, 29);
        }
    }
}
