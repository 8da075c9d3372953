using System;
using System.Windows.Forms;
using log4net;

namespace obviBex.dialog
{
    public partial class CTInterfaceConf : System.Windows.Forms.Form
    {

        /// <summary>
        /// Lays out the Bluetooth and LAN controls; every control must already exist.
        /// </summary>
        private void InitializeComponentPart2()
        {

            //
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label151);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(557, 292);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "General";
            this.tabPage7.UseVisualStyleBackColor = true;
            
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label150.Location = new System.Drawing.Point(294, 15);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(59, 13);
            this.label150.TabIndex = 79;
            this.label150.Text = "0~16 digits";
            // 
            // txtIB_BLUEVERSION
            // 
            this.txtIB_BLUEVERSION.Location = new System.Drawing.Point(183, 231);
            this.txtIB_BLUEVERSION.MaxLength = 3;
            this.txtIB_BLUEVERSION.Name = "txtIB_BLUEVERSION";
            this.txtIB_BLUEVERSION.ReadOnly = true;
            this.txtIB_BLUEVERSION.Size = new System.Drawing.Size(141, 20);
            this.txtIB_BLUEVERSION.TabIndex = 78;
            // 
            // label311
            // 
            this.label311.Location = new System.Drawing.Point(60, 233);
            this.label311.Name = "label311";
            this.label311.Size = new System.Drawing.Size(105, 20);
            this.label311.TabIndex = 77;
            this.label311.Text = "BD Firmware Version";
            this.label311.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIB_BLUEADDRESS
            // 
            this.txtIB_BLUEADDRESS.Location = new System.Drawing.Point(183, 207);
            this.txtIB_BLUEADDRESS.MaxLength = 2;
            this.txtIB_BLUEADDRESS.Name = "txtIB_BLUEADDRESS";
            this.txtIB_BLUEADDRESS.ReadOnly = true;
            this.txtIB_BLUEADDRESS.Size = new System.Drawing.Size(141, 20);
            this.txtIB_BLUEADDRESS.TabIndex = 76;
            // 
            // label312
            // 
            this.label312.Location = new System.Drawing.Point(93, 213);
            this.label312.Name = "label312";
            this.label312.Size = new System.Drawing.Size(72, 13);
            this.label312.TabIndex = 75;
            this.label312.Text = "BD Address";
            this.label312.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label187
            // 
            this.label187.AutoSize = true;
            this.label187.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label187.Location = new System.Drawing.Point(226, 292);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(77, 13);
            this.label187.TabIndex = 74;
            this.label187.Text = "1~999 seconds";
            // 
            // label186
            // 
            this.label186.AutoSize = true;
            this.label186.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label186.Location = new System.Drawing.Point(226, 264);
            this.label186.Name = "label186";
            this.label186.Size = new System.Drawing.Size(71, 13);
            this.label186.TabIndex = 73;
            this.label186.Text = "1~10 seconds";
            // 
            // cboIB_BLUELEVEL
            // 
            this.cboIB_BLUELEVEL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIB_BLUELEVEL.FormattingEnabled = true;
            this.cboIB_BLUELEVEL.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboIB_BLUELEVEL.Location = new System.Drawing.Point(183, 37);
            this.cboIB_BLUELEVEL.Name = "cboIB_BLUELEVEL";
            this.cboIB_BLUELEVEL.Size = new System.Drawing.Size(149, 21);
            this.cboIB_BLUELEVEL.TabIndex = 24;
            // 
            // txtIB_LMP_TIME
            // 
            this.txtIB_LMP_TIME.Location = new System.Drawing.Point(182, 288);
            this.txtIB_LMP_TIME.MaxLength = 3;
            this.txtIB_LMP_TIME.Name = "txtIB_LMP_TIME";
            this.txtIB_LMP_TIME.Size = new System.Drawing.Size(40, 20);
            this.txtIB_LMP_TIME.TabIndex = 72;
            // 
            // lblIB_PINCODE
            // 
            this.lblIB_PINCODE.Location = new System.Drawing.Point(112, 17);
            this.lblIB_PINCODE.Name = "lblIB_PINCODE";
            this.lblIB_PINCODE.Size = new System.Drawing.Size(53, 13);
            this.lblIB_PINCODE.TabIndex = 18;
            this.lblIB_PINCODE.Text = "PIN Code";
            this.lblIB_PINCODE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIB_LMP_TIME
            // 
            this.lblIB_LMP_TIME.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIB_LMP_TIME.Location = new System.Drawing.Point(3, 285);
            this.lblIB_LMP_TIME.Name = "lblIB_LMP_TIME";
            this.lblIB_LMP_TIME.Size = new System.Drawing.Size(162, 26);
            this.lblIB_LMP_TIME.TabIndex = 71;
            this.lblIB_LMP_TIME.Text = "Time to timeout for disconnection (LMP layer)";
            this.lblIB_LMP_TIME.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIB_PINCODE
            // 
            this.txtIB_PINCODE.Location = new System.Drawing.Point(183, 11);
            this.txtIB_PINCODE.MaxLength = 16;
            this.txtIB_PINCODE.Name = "txtIB_PINCODE";
            this.txtIB_PINCODE.Size = new System.Drawing.Size(110, 20);
            this.txtIB_PINCODE.TabIndex = 19;
            this.txtIB_PINCODE.Text = "0000000000000000";
            // 
            // txtIB_SPP_TIME
            // 
            this.txtIB_SPP_TIME.Location = new System.Drawing.Point(182, 261);
            this.txtIB_SPP_TIME.MaxLength = 2;
            this.txtIB_SPP_TIME.Name = "txtIB_SPP_TIME";
            this.txtIB_SPP_TIME.Size = new System.Drawing.Size(40, 20);
            this.txtIB_SPP_TIME.TabIndex = 70;
            // 
            // label159
            // 
            this.label159.AutoSize = true;
            this.label159.Location = new System.Drawing.Point(60, 44);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(104, 13);
            this.label159.TabIndex = 23;
            this.label159.Text = "Authentication Level";
            // 
            // lblIB_SPP_TIME
            // 
            this.lblIB_SPP_TIME.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIB_SPP_TIME.Location = new System.Drawing.Point(3, 255);
            this.lblIB_SPP_TIME.Name = "lblIB_SPP_TIME";
            this.lblIB_SPP_TIME.Size = new System.Drawing.Size(162, 28);
            this.lblIB_SPP_TIME.TabIndex = 69;
            this.lblIB_SPP_TIME.Text = "Time to timeout for disconnection (SPP layer)";
            this.lblIB_SPP_TIME.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIB_ISI
            // 
            this.lblIB_ISI.AutoSize = true;
            this.lblIB_ISI.Location = new System.Drawing.Point(145, 70);
            this.lblIB_ISI.Name = "lblIB_ISI";
            this.lblIB_ISI.Size = new System.Drawing.Size(20, 13);
            this.lblIB_ISI.TabIndex = 28;
            this.lblIB_ISI.Text = "ISI";
            // 
            // txtIB_ISI
            // 
            this.txtIB_ISI.Location = new System.Drawing.Point(183, 64);
            this.txtIB_ISI.MaxLength = 4;
            this.txtIB_ISI.Name = "txtIB_ISI";
            this.txtIB_ISI.Size = new System.Drawing.Size(41, 20);
            this.txtIB_ISI.TabIndex = 25;
            this.txtIB_ISI.Text = "0800";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.rdoIB_CRC_ENABLED);
            this.groupBox12.Controls.Add(this.rdoIB_CRC_DISABLED);
            this.groupBox12.Location = new System.Drawing.Point(182, 143);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(233, 35);
            this.groupBox12.TabIndex = 67;
            this.groupBox12.TabStop = false;
            // 
            // rdoIB_CRC_ENABLED
            // 
            this.rdoIB_CRC_ENABLED.AutoSize = true;
            this.rdoIB_CRC_ENABLED.Checked = true;
            this.rdoIB_CRC_ENABLED.Location = new System.Drawing.Point(13, 11);
            this.rdoIB_CRC_ENABLED.Name = "rdoIB_CRC_ENABLED";
            this.rdoIB_CRC_ENABLED.Size = new System.Drawing.Size(58, 17);
            this.rdoIB_CRC_ENABLED.TabIndex = 28;
            this.rdoIB_CRC_ENABLED.TabStop = true;
            this.rdoIB_CRC_ENABLED.Text = "Enable";
            this.rdoIB_CRC_ENABLED.UseVisualStyleBackColor = true;
            // 
            // rdoIB_CRC_DISABLED
            // 
            this.rdoIB_CRC_DISABLED.AutoSize = true;
            this.rdoIB_CRC_DISABLED.Location = new System.Drawing.Point(86, 11);
            this.rdoIB_CRC_DISABLED.Name = "rdoIB_CRC_DISABLED";
            this.rdoIB_CRC_DISABLED.Size = new System.Drawing.Size(60, 17);
            this.rdoIB_CRC_DISABLED.TabIndex = 29;
            this.rdoIB_CRC_DISABLED.Text = "Disable";
            this.rdoIB_CRC_DISABLED.UseVisualStyleBackColor = true;
            // 
            // lblIB_ISW
            // 
            this.lblIB_ISW.AutoSize = true;
            this.lblIB_ISW.Location = new System.Drawing.Point(137, 95);
            this.lblIB_ISW.Name = "lblIB_ISW";
            this.lblIB_ISW.Size = new System.Drawing.Size(28, 13);
            this.lblIB_ISW.TabIndex = 30;
            this.lblIB_ISW.Text = "ISW";
            // 
            // txtIB_ISW
            // 
            this.txtIB_ISW.Location = new System.Drawing.Point(183, 89);
            this.txtIB_ISW.MaxLength = 4;
            this.txtIB_ISW.Name = "txtIB_ISW";
            this.txtIB_ISW.Size = new System.Drawing.Size(41, 20);
            this.txtIB_ISW.TabIndex = 26;
            this.txtIB_ISW.Text = "0012";
            // 
            // lblIB_PSI
            // 
            this.lblIB_PSI.AutoSize = true;
            this.lblIB_PSI.Location = new System.Drawing.Point(349, 68);
            this.lblIB_PSI.Name = "lblIB_PSI";
            this.lblIB_PSI.Size = new System.Drawing.Size(24, 13);
            this.lblIB_PSI.TabIndex = 31;
            this.lblIB_PSI.Text = "PSI";
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label162.Location = new System.Drawing.Point(328, 188);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(81, 13);
            this.label162.TabIndex = 43;
            this.label162.Text = "1~53 characters";
            // 
            // txtIB_PSI
            // 
            this.txtIB_PSI.Location = new System.Drawing.Point(379, 64);
            this.txtIB_PSI.MaxLength = 4;
            this.txtIB_PSI.Name = "txtIB_PSI";
            this.txtIB_PSI.Size = new System.Drawing.Size(41, 20);
            this.txtIB_PSI.TabIndex = 27;
            this.txtIB_PSI.Text = "0800";
            // 
            // txtIB_DEVICENAME
            // 
            this.txtIB_DEVICENAME.Location = new System.Drawing.Point(182, 184);
            this.txtIB_DEVICENAME.MaxLength = 20;
            this.txtIB_DEVICENAME.Name = "txtIB_DEVICENAME";
            this.txtIB_DEVICENAME.Size = new System.Drawing.Size(142, 20);
            this.txtIB_DEVICENAME.TabIndex = 44;
            this.txtIB_DEVICENAME.Text = "TELRIVIA MOBILE PRINTER";
            // 
            // lblIB_PSW
            // 
            this.lblIB_PSW.AutoSize = true;
            this.lblIB_PSW.Location = new System.Drawing.Point(341, 93);
            this.lblIB_PSW.Name = "lblIB_PSW";
            this.lblIB_PSW.Size = new System.Drawing.Size(32, 13);
            this.lblIB_PSW.TabIndex = 32;
            this.lblIB_PSW.Text = "PSW";
            // 
            // lblIB_DEVICENAME
            // 
            this.lblIB_DEVICENAME.Location = new System.Drawing.Point(93, 190);
            this.lblIB_DEVICENAME.Name = "lblIB_DEVICENAME";
            this.lblIB_DEVICENAME.Size = new System.Drawing.Size(72, 13);
            this.lblIB_DEVICENAME.TabIndex = 42;
            this.lblIB_DEVICENAME.Text = "Device Name";
            this.lblIB_DEVICENAME.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIB_PSW
            // 
            this.txtIB_PSW.Location = new System.Drawing.Point(379, 89);
            this.txtIB_PSW.MaxLength = 4;
            this.txtIB_PSW.Name = "txtIB_PSW";
            this.txtIB_PSW.Size = new System.Drawing.Size(41, 20);
            this.txtIB_PSW.TabIndex = 29;
            this.txtIB_PSW.Text = "0012";
            // 
            // label161
            // 
            this.label161.Location = new System.Drawing.Point(92, 158);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(73, 13);
            this.label161.TabIndex = 39;
            this.label161.Text = "CRC Mode";
            this.label161.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label154.Location = new System.Drawing.Point(224, 68);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(61, 13);
            this.label154.TabIndex = 33;
            this.label154.Text = "0; 12~1000";
            // 
            // cboIB_PROTOCOL
            // 
            this.cboIB_PROTOCOL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIB_PROTOCOL.FormattingEnabled = true;
            this.cboIB_PROTOCOL.Items.AddRange(new object[] {
            "Status 4",
            "Status 3"});
            this.cboIB_PROTOCOL.Location = new System.Drawing.Point(182, 118);
            this.cboIB_PROTOCOL.Name = "cboIB_PROTOCOL";
            this.cboIB_PROTOCOL.Size = new System.Drawing.Size(121, 21);
            this.cboIB_PROTOCOL.TabIndex = 38;
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label153.Location = new System.Drawing.Point(224, 93);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(60, 13);
            this.label153.TabIndex = 34;
            this.label153.Text = "0; 11~1000";
            // 
            // label160
            // 
            this.label160.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label160.Location = new System.Drawing.Point(33, 114);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(132, 34);
            this.label160.TabIndex = 37;
            this.label160.Text = "Communication Protocol (for SBPL)";
            this.label160.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label152.Location = new System.Drawing.Point(420, 68);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(49, 13);
            this.label152.TabIndex = 35;
            this.label152.Text = "12~1000";
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label151.Location = new System.Drawing.Point(420, 93);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(48, 13);
            this.label151.TabIndex = 36;
            this.label151.Text = "11~1000";
            // 
            // tabPage13
            // 
            this.tabPage13.AutoScroll = true;
            this.tabPage13.Controls.Add(this.btnPairingInfo10Delete);
            this.tabPage13.Controls.Add(this.btnPairingInfo9Delete);
            this.tabPage13.Controls.Add(this.btnPairingInfo8Delete);
            this.tabPage13.Controls.Add(this.btnPairingInfo7Delete);
            this.tabPage13.Controls.Add(this.btnPairingInfo6Delete);
            this.tabPage13.Controls.Add(this.btnPairingInfo5Delete);
            this.tabPage13.Controls.Add(this.btnPairingInfo4Delete);
            this.tabPage13.Controls.Add(this.btnPairingInfo3Delete);
            this.tabPage13.Controls.Add(this.btnPairingInfo2Delete);
            this.tabPage13.Controls.Add(this.btnPairingInfo1Delete);
            this.tabPage13.Controls.Add(this.label156);
            this.tabPage13.Controls.Add(this.txtIB_PAIRING_INFO10);
            this.tabPage13.Controls.Add(this.txtIB_PAIRING_INFO9);
            this.tabPage13.Controls.Add(this.txtIB_PAIRING_INFO8);
            this.tabPage13.Controls.Add(this.txtIB_PAIRING_INFO7);
            this.tabPage13.Controls.Add(this.txtIB_PAIRING_INFO6);
            this.tabPage13.Controls.Add(this.txtIB_PAIRING_INFO5);
            this.tabPage13.Controls.Add(this.txtIB_PAIRING_INFO4);
            this.tabPage13.Controls.Add(this.txtIB_PAIRING_INFO3);
            this.tabPage13.Controls.Add(this.txtIB_PAIRING_INFO2);
            this.tabPage13.Controls.Add(this.txtIB_PAIRING_INFO1);
            this.tabPage13.Controls.Add(this.label176);
            this.tabPage13.Controls.Add(this.label177);
            this.tabPage13.Controls.Add(this.label178);
            this.tabPage13.Controls.Add(this.label179);
            this.tabPage13.Controls.Add(this.label180);
            this.tabPage13.Controls.Add(this.label181);
            this.tabPage13.Controls.Add(this.label182);
            this.tabPage13.Controls.Add(this.label183);
            this.tabPage13.Controls.Add(this.label184);
            this.tabPage13.Controls.Add(this.label185);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Size = new System.Drawing.Size(557, 292);
            this.tabPage13.TabIndex = 2;
            this.tabPage13.Text = "Pairing Info";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // btnPairingInfo10Delete
            // 
            this.btnPairingInfo10Delete.Location = new System.Drawing.Point(476, 111);
            this.btnPairingInfo10Delete.Name = "btnPairingInfo10Delete";
            this.btnPairingInfo10Delete.Size = new System.Drawing.Size(52, 23);
            this.btnPairingInfo10Delete.TabIndex = 91;
            this.btnPairingInfo10Delete.Text = "Delete";
            this.btnPairingInfo10Delete.UseVisualStyleBackColor = true;
            this.btnPairingInfo10Delete.Click += new System.EventHandler(this.btnPairingInfo10Delete_Click);
            // 
            // btnPairingInfo9Delete
            // 
            this.btnPairingInfo9Delete.Location = new System.Drawing.Point(476, 85);
            this.btnPairingInfo9Delete.Name = "btnPairingInfo9Delete";
            this.btnPairingInfo9Delete.Size = new System.Drawing.Size(52, 23);
            this.btnPairingInfo9Delete.TabIndex = 90;
            this.btnPairingInfo9Delete.Text = "Delete";
            this.btnPairingInfo9Delete.UseVisualStyleBackColor = true;
            this.btnPairingInfo9Delete.Click += new System.EventHandler(this.btnPairingInfo9Delete_Click);
            // 
            // btnPairingInfo8Delete
            // 
            this.btnPairingInfo8Delete.Location = new System.Drawing.Point(476, 60);
            this.btnPairingInfo8Delete.Name = "btnPairingInfo8Delete";
            this.btnPairingInfo8Delete.Size = new System.Drawing.Size(52, 23);
            this.btnPairingInfo8Delete.TabIndex = 89;
            this.btnPairingInfo8Delete.Text = "Delete";
            this.btnPairingInfo8Delete.UseVisualStyleBackColor = true;
            this.btnPairingInfo8Delete.Click += new System.EventHandler(this.btnPairingInfo8Delete_Click);
            // 
            // btnPairingInfo7Delete
            // 
            this.btnPairingInfo7Delete.Location = new System.Drawing.Point(476, 35);
            this.btnPairingInfo7Delete.Name = "btnPairingInfo7Delete";
            this.btnPairingInfo7Delete.Size = new System.Drawing.Size(52, 23);
            this.btnPairingInfo7Delete.TabIndex = 88;
            this.btnPairingInfo7Delete.Text = "Delete";
            this.btnPairingInfo7Delete.UseVisualStyleBackColor = true;
            this.btnPairingInfo7Delete.Click += new System.EventHandler(this.btnPairingInfo7Delete_Click);
            // 
            // btnPairingInfo6Delete
            // 
            this.btnPairingInfo6Delete.Location = new System.Drawing.Point(476, 9);
            this.btnPairingInfo6Delete.Name = "btnPairingInfo6Delete";
            this.btnPairingInfo6Delete.Size = new System.Drawing.Size(52, 23);
            this.btnPairingInfo6Delete.TabIndex = 87;
            this.btnPairingInfo6Delete.Text = "Delete";
            this.btnPairingInfo6Delete.UseVisualStyleBackColor = true;
            this.btnPairingInfo6Delete.Click += new System.EventHandler(this.btnPairingInfo6Delete_Click);
            // 
            // btnPairingInfo5Delete
            // 
            this.btnPairingInfo5Delete.Location = new System.Drawing.Point(207, 112);
            this.btnPairingInfo5Delete.Name = "btnPairingInfo5Delete";
            this.btnPairingInfo5Delete.Size = new System.Drawing.Size(52, 23);
            this.btnPairingInfo5Delete.TabIndex = 86;
            this.btnPairingInfo5Delete.Text = "Delete";
            this.btnPairingInfo5Delete.UseVisualStyleBackColor = true;
            this.btnPairingInfo5Delete.Click += new System.EventHandler(this.btnPairingInfo5Delete_Click);
            // 
            // btnPairingInfo4Delete
            // 
            this.btnPairingInfo4Delete.Location = new System.Drawing.Point(207, 86);
            this.btnPairingInfo4Delete.Name = "btnPairingInfo4Delete";
            this.btnPairingInfo4Delete.Size = new System.Drawing.Size(52, 23);
            this.btnPairingInfo4Delete.TabIndex = 85;
            this.btnPairingInfo4Delete.Text = "Delete";
            this.btnPairingInfo4Delete.UseVisualStyleBackColor = true;
            this.btnPairingInfo4Delete.Click += new System.EventHandler(this.btnPairingInfo4Delete_Click);
            // 
            // btnPairingInfo3Delete
            // 
            this.btnPairingInfo3Delete.Location = new System.Drawing.Point(207, 61);
            this.btnPairingInfo3Delete.Name = "btnPairingInfo3Delete";
            this.btnPairingInfo3Delete.Size = new System.Drawing.Size(52, 23);
            this.btnPairingInfo3Delete.TabIndex = 84;
            this.btnPairingInfo3Delete.Text = "Delete";
            this.btnPairingInfo3Delete.UseVisualStyleBackColor = true;
            this.btnPairingInfo3Delete.Click += new System.EventHandler(this.btnPairingInfo3Delete_Click);
            // 
            // btnPairingInfo2Delete
            // 
            this.btnPairingInfo2Delete.Location = new System.Drawing.Point(207, 36);
            this.btnPairingInfo2Delete.Name = "btnPairingInfo2Delete";
            this.btnPairingInfo2Delete.Size = new System.Drawing.Size(52, 23);
            this.btnPairingInfo2Delete.TabIndex = 83;
            this.btnPairingInfo2Delete.Text = "Delete";
            this.btnPairingInfo2Delete.UseVisualStyleBackColor = true;
            this.btnPairingInfo2Delete.Click += new System.EventHandler(this.btnPairingInfo2Delete_Click);
            // 
            // btnPairingInfo1Delete
            // 
            this.btnPairingInfo1Delete.Location = new System.Drawing.Point(207, 10);
            this.btnPairingInfo1Delete.Name = "btnPairingInfo1Delete";
            this.btnPairingInfo1Delete.Size = new System.Drawing.Size(52, 23);
            this.btnPairingInfo1Delete.TabIndex = 82;
            this.btnPairingInfo1Delete.Text = "Delete";
            this.btnPairingInfo1Delete.UseVisualStyleBackColor = true;
            this.btnPairingInfo1Delete.Click += new System.EventHandler(this.btnPairingInfo1Delete_Click);
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label156.Location = new System.Drawing.Point(17, 152);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(232, 14);
            this.label156.TabIndex = 81;
            this.label156.Text = "Note: Display values are not actual values";
            // 
            // txtIB_PAIRING_INFO10
            // 
            this.txtIB_PAIRING_INFO10.Location = new System.Drawing.Point(355, 114);
            this.txtIB_PAIRING_INFO10.MaxLength = 20;
            this.txtIB_PAIRING_INFO10.Name = "txtIB_PAIRING_INFO10";
            this.txtIB_PAIRING_INFO10.Size = new System.Drawing.Size(115, 20);
            this.txtIB_PAIRING_INFO10.TabIndex = 80;
            // 
            // txtIB_PAIRING_INFO9
            // 
            this.txtIB_PAIRING_INFO9.Location = new System.Drawing.Point(355, 88);
            this.txtIB_PAIRING_INFO9.MaxLength = 20;
            this.txtIB_PAIRING_INFO9.Name = "txtIB_PAIRING_INFO9";
            this.txtIB_PAIRING_INFO9.Size = new System.Drawing.Size(115, 20);
            this.txtIB_PAIRING_INFO9.TabIndex = 79;
            // 
            // txtIB_PAIRING_INFO8
            // 
            this.txtIB_PAIRING_INFO8.Location = new System.Drawing.Point(355, 62);
            this.txtIB_PAIRING_INFO8.MaxLength = 20;
            this.txtIB_PAIRING_INFO8.Name = "txtIB_PAIRING_INFO8";
            this.txtIB_PAIRING_INFO8.Size = new System.Drawing.Size(115, 20);
            this.txtIB_PAIRING_INFO8.TabIndex = 78;
            // 
            // txtIB_PAIRING_INFO7
            // 
            this.txtIB_PAIRING_INFO7.Location = new System.Drawing.Point(355, 36);
            this.txtIB_PAIRING_INFO7.MaxLength = 20;
            this.txtIB_PAIRING_INFO7.Name = "txtIB_PAIRING_INFO7";
            this.txtIB_PAIRING_INFO7.Size = new System.Drawing.Size(115, 20);
            this.txtIB_PAIRING_INFO7.TabIndex = 77;
            // 
            // txtIB_PAIRING_INFO6
            // 
            this.txtIB_PAIRING_INFO6.Location = new System.Drawing.Point(355, 10);
            this.txtIB_PAIRING_INFO6.MaxLength = 20;
            this.txtIB_PAIRING_INFO6.Name = "txtIB_PAIRING_INFO6";
            this.txtIB_PAIRING_INFO6.Size = new System.Drawing.Size(115, 20);
            this.txtIB_PAIRING_INFO6.TabIndex = 76;
            // 
            // txtIB_PAIRING_INFO5
            // 
            this.txtIB_PAIRING_INFO5.Location = new System.Drawing.Point(97, 112);
            this.txtIB_PAIRING_INFO5.MaxLength = 20;
            this.txtIB_PAIRING_INFO5.Name = "txtIB_PAIRING_INFO5";
            this.txtIB_PAIRING_INFO5.Size = new System.Drawing.Size(105, 20);
            this.txtIB_PAIRING_INFO5.TabIndex = 75;
            // 
            // txtIB_PAIRING_INFO4
            // 
            this.txtIB_PAIRING_INFO4.Location = new System.Drawing.Point(97, 87);
            this.txtIB_PAIRING_INFO4.MaxLength = 20;
            this.txtIB_PAIRING_INFO4.Name = "txtIB_PAIRING_INFO4";
            this.txtIB_PAIRING_INFO4.Size = new System.Drawing.Size(105, 20);
            this.txtIB_PAIRING_INFO4.TabIndex = 74;
            // 
            // txtIB_PAIRING_INFO3
            // 
            this.txtIB_PAIRING_INFO3.Location = new System.Drawing.Point(97, 61);
            this.txtIB_PAIRING_INFO3.MaxLength = 20;
            this.txtIB_PAIRING_INFO3.Name = "txtIB_PAIRING_INFO3";
            this.txtIB_PAIRING_INFO3.Size = new System.Drawing.Size(105, 20);
            this.txtIB_PAIRING_INFO3.TabIndex = 73;
            // 
            // txtIB_PAIRING_INFO2
            // 
            this.txtIB_PAIRING_INFO2.Location = new System.Drawing.Point(97, 36);
            this.txtIB_PAIRING_INFO2.MaxLength = 20;
            this.txtIB_PAIRING_INFO2.Name = "txtIB_PAIRING_INFO2";
            this.txtIB_PAIRING_INFO2.Size = new System.Drawing.Size(105, 20);
            this.txtIB_PAIRING_INFO2.TabIndex = 72;
            // 
            // txtIB_PAIRING_INFO1
            // 
            this.txtIB_PAIRING_INFO1.Location = new System.Drawing.Point(97, 10);
            this.txtIB_PAIRING_INFO1.MaxLength = 20;
            this.txtIB_PAIRING_INFO1.Name = "txtIB_PAIRING_INFO1";
            this.txtIB_PAIRING_INFO1.Size = new System.Drawing.Size(105, 20);
            this.txtIB_PAIRING_INFO1.TabIndex = 71;
            // 
            // label176
            // 
            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(266, 117);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(75, 13);
            this.label176.TabIndex = 63;
            this.label176.Text = "Pairing Info 10";
            // 
            // label177
            // 
            this.label177.AutoSize = true;
            this.label177.Location = new System.Drawing.Point(271, 91);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(69, 13);
            this.label177.TabIndex = 61;
            this.label177.Text = "Pairing Info 9";
            // 
            // label178
            // 
            this.label178.AutoSize = true;
            this.label178.Location = new System.Drawing.Point(271, 65);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(69, 13);
            this.label178.TabIndex = 59;
            this.label178.Text = "Pairing Info 8";
            // 
            // label179
            // 
            this.label179.AutoSize = true;
            this.label179.Location = new System.Drawing.Point(271, 40);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(69, 13);
            this.label179.TabIndex = 57;
            this.label179.Text = "Pairing Info 7";
            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.Location = new System.Drawing.Point(271, 14);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(69, 13);
            this.label180.TabIndex = 55;
            this.label180.Text = "Pairing Info 6";
            // 
            // label181
            // 
            this.label181.AutoSize = true;
            this.label181.Location = new System.Drawing.Point(13, 116);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(69, 13);
            this.label181.TabIndex = 53;
            this.label181.Text = "Pairing Info 5";
            // 
            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.Location = new System.Drawing.Point(13, 91);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(69, 13);
            this.label182.TabIndex = 51;
            this.label182.Text = "Pairing Info 4";
            // 
            // label183
            // 
            this.label183.AutoSize = true;
            this.label183.Location = new System.Drawing.Point(13, 65);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(69, 13);
            this.label183.TabIndex = 49;
            this.label183.Text = "Pairing Info 3";
            // 
            // label184
            // 
            this.label184.AutoSize = true;
            this.label184.Location = new System.Drawing.Point(13, 40);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(69, 13);
            this.label184.TabIndex = 47;
            this.label184.Text = "Pairing Info 2";
            // 
            // label185
            // 
            this.label185.AutoSize = true;
            this.label185.Location = new System.Drawing.Point(13, 14);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(69, 13);
            this.label185.TabIndex = 45;
            this.label185.Text = "Pairing Info 1";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.rdo_IB_ENABLED);
            this.groupBox11.Controls.Add(this.rdo_IB_DISABLED);
            this.groupBox11.Location = new System.Drawing.Point(88, 3);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(233, 35);
            this.groupBox11.TabIndex = 66;
            this.groupBox11.TabStop = false;
            // 
            // rdo_IB_ENABLED
            // 
            this.rdo_IB_ENABLED.AutoSize = true;
            this.rdo_IB_ENABLED.Checked = true;
            this.rdo_IB_ENABLED.Location = new System.Drawing.Point(13, 11);
            this.rdo_IB_ENABLED.Name = "rdo_IB_ENABLED";
            this.rdo_IB_ENABLED.Size = new System.Drawing.Size(58, 17);
            this.rdo_IB_ENABLED.TabIndex = 28;
            this.rdo_IB_ENABLED.TabStop = true;
            this.rdo_IB_ENABLED.Text = "Enable";
            this.rdo_IB_ENABLED.UseVisualStyleBackColor = true;
            this.rdo_IB_ENABLED.CheckedChanged += new System.EventHandler(this.rdo_IB_ENABLED_CheckedChanged);
            // 
            // rdo_IB_DISABLED
            // 
            this.rdo_IB_DISABLED.AutoSize = true;
            this.rdo_IB_DISABLED.Location = new System.Drawing.Point(86, 11);
            this.rdo_IB_DISABLED.Name = "rdo_IB_DISABLED";
            this.rdo_IB_DISABLED.Size = new System.Drawing.Size(60, 17);
            this.rdo_IB_DISABLED.TabIndex = 29;
            this.rdo_IB_DISABLED.Text = "Disable";
            this.rdo_IB_DISABLED.UseVisualStyleBackColor = true;
            this.rdo_IB_DISABLED.CheckedChanged += new System.EventHandler(this.rdo_IB_DISABLED_CheckedChanged);
            // 
            // btnCL4NXBluetoothSet
            // 
            this.btnCL4NXBluetoothSet.Location = new System.Drawing.Point(489, 8);
            this.btnCL4NXBluetoothSet.Name = "btnCL4NXBluetoothSet";
            this.btnCL4NXBluetoothSet.Size = new System.Drawing.Size(75, 23);
            this.btnCL4NXBluetoothSet.TabIndex = 45;
            this.btnCL4NXBluetoothSet.Text = "Set";
            this.btnCL4NXBluetoothSet.UseVisualStyleBackColor = true;
            this.btnCL4NXBluetoothSet.Click += new System.EventHandler(this.btnCL4NXBluetoothSet_Click);
            // 
            // label149
            // 
            this.label149.Location = new System.Drawing.Point(9, 15);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(73, 13);
            this.label149.TabIndex = 20;
            this.label149.Text = "Bluetooth";
            this.label149.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelEXBlueMode
            // 
            this.panelEXBlueMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEXBlueMode.Controls.Add(this.rdoBlueCRCDisable);
            this.panelEXBlueMode.Controls.Add(this.rdoBlueCRCEnable);
            this.panelEXBlueMode.Controls.Add(this.cboBlueMode);
            this.panelEXBlueMode.Controls.Add(this.label14);
            this.panelEXBlueMode.Controls.Add(this.btnEXBlueSet);
            this.panelEXBlueMode.Controls.Add(this.label13);
            this.panelEXBlueMode.Location = new System.Drawing.Point(10, 178);
            this.panelEXBlueMode.Name = "panelEXBlueMode";
            this.panelEXBlueMode.Size = new System.Drawing.Size(497, 68);
            this.panelEXBlueMode.TabIndex = 26;
            this.panelEXBlueMode.Visible = false;
            // 
            // rdoBlueCRCDisable
            // 
            this.rdoBlueCRCDisable.AutoSize = true;
            this.rdoBlueCRCDisable.Location = new System.Drawing.Point(181, 38);
            this.rdoBlueCRCDisable.Name = "rdoBlueCRCDisable";
            this.rdoBlueCRCDisable.Size = new System.Drawing.Size(60, 17);
            this.rdoBlueCRCDisable.TabIndex = 14;
            this.rdoBlueCRCDisable.Text = "Disable";
            this.rdoBlueCRCDisable.UseVisualStyleBackColor = true;
            // 
            // rdoBlueCRCEnable
            // 
            this.rdoBlueCRCEnable.AutoSize = true;
            this.rdoBlueCRCEnable.Checked = true;
            this.rdoBlueCRCEnable.Location = new System.Drawing.Point(103, 38);
            this.rdoBlueCRCEnable.Name = "rdoBlueCRCEnable";
            this.rdoBlueCRCEnable.Size = new System.Drawing.Size(58, 17);
            this.rdoBlueCRCEnable.TabIndex = 13;
            this.rdoBlueCRCEnable.TabStop = true;
            this.rdoBlueCRCEnable.Text = "Enable";
            this.rdoBlueCRCEnable.UseVisualStyleBackColor = true;
            // 
            // cboBlueMode
            // 
            this.cboBlueMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBlueMode.FormattingEnabled = true;
            this.cboBlueMode.Items.AddRange(new object[] {
            "Status 4",
            "Status 3"});
            this.cboBlueMode.Location = new System.Drawing.Point(103, 7);
            this.cboBlueMode.Name = "cboBlueMode";
            this.cboBlueMode.Size = new System.Drawing.Size(121, 21);
            this.cboBlueMode.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(21, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(73, 13);
            this.label14.TabIndex = 12;
            this.label14.Text = "CRC Mode";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnEXBlueSet
            // 
            this.btnEXBlueSet.Location = new System.Drawing.Point(368, 4);
            this.btnEXBlueSet.Name = "btnEXBlueSet";
            this.btnEXBlueSet.Size = new System.Drawing.Size(75, 23);
            this.btnEXBlueSet.TabIndex = 10;
            this.btnEXBlueSet.Text = "Set";
            this.btnEXBlueSet.UseVisualStyleBackColor = true;
            this.btnEXBlueSet.Click += new System.EventHandler(this.btnEXBlueSet_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(14, 11);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Bluetooth Mode";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelIBCRC
            // 
            this.panelIBCRC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIBCRC.Controls.Add(this.radioCRCDisable);
            this.panelIBCRC.Controls.Add(this.radioCRCEnable);
            this.panelIBCRC.Controls.Add(this.label51);
            this.panelIBCRC.Controls.Add(this.btnCRC);
            this.panelIBCRC.Location = new System.Drawing.Point(10, 213);
            this.panelIBCRC.Name = "panelIBCRC";
            this.panelIBCRC.Size = new System.Drawing.Size(455, 33);
            this.panelIBCRC.TabIndex = 24;
            // 
            // radioCRCDisable
            // 
            this.radioCRCDisable.AutoSize = true;
            this.radioCRCDisable.Enabled = false;
            this.radioCRCDisable.Location = new System.Drawing.Point(184, 7);
            this.radioCRCDisable.Name = "radioCRCDisable";
            this.radioCRCDisable.Size = new System.Drawing.Size(60, 17);
            this.radioCRCDisable.TabIndex = 14;
            this.radioCRCDisable.Text = "Disable";
            this.radioCRCDisable.UseVisualStyleBackColor = true;
            // 
            // radioCRCEnable
            // 
            this.radioCRCEnable.AutoSize = true;
            this.radioCRCEnable.Checked = true;
            this.radioCRCEnable.Enabled = false;
            this.radioCRCEnable.Location = new System.Drawing.Point(101, 7);
            this.radioCRCEnable.Name = "radioCRCEnable";
            this.radioCRCEnable.Size = new System.Drawing.Size(58, 17);
            this.radioCRCEnable.TabIndex = 13;
            this.radioCRCEnable.TabStop = true;
            this.radioCRCEnable.Text = "Enable";
            this.radioCRCEnable.UseVisualStyleBackColor = true;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(19, 9);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(73, 13);
            this.label51.TabIndex = 12;
            this.label51.Text = "CRC Mode";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCRC
            // 
            this.btnCRC.Enabled = false;
            this.btnCRC.Location = new System.Drawing.Point(369, 4);
            this.btnCRC.Name = "btnCRC";
            this.btnCRC.Size = new System.Drawing.Size(75, 23);
            this.btnCRC.TabIndex = 10;
            this.btnCRC.Text = "Set";
            this.btnCRC.UseVisualStyleBackColor = true;
            this.btnCRC.Click += new System.EventHandler(this.btnCRC_Click);
            // 
            // panelIBMode
            // 
            this.panelIBMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIBMode.Controls.Add(this.cbBlueMode);
            this.panelIBMode.Controls.Add(this.btnSetBlueMode);
            this.panelIBMode.Controls.Add(this.label12);
            this.panelIBMode.Location = new System.Drawing.Point(10, 178);
            this.panelIBMode.Name = "panelIBMode";
            this.panelIBMode.Size = new System.Drawing.Size(455, 30);
            this.panelIBMode.TabIndex = 23;
            // 
            // cbBlueMode
            // 
            this.cbBlueMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBlueMode.FormattingEnabled = true;
            this.cbBlueMode.Items.AddRange(new object[] {
            "Status 4",
            "Status 3"});
            this.cbBlueMode.Location = new System.Drawing.Point(103, 3);
            this.cbBlueMode.Name = "cbBlueMode";
            this.cbBlueMode.Size = new System.Drawing.Size(121, 21);
            this.cbBlueMode.TabIndex = 9;
            // 
            // btnSetBlueMode
            // 
            this.btnSetBlueMode.Location = new System.Drawing.Point(368, 1);
            this.btnSetBlueMode.Name = "btnSetBlueMode";
            this.btnSetBlueMode.Size = new System.Drawing.Size(75, 23);
            this.btnSetBlueMode.TabIndex = 10;
            this.btnSetBlueMode.Text = "Set";
            this.btnSetBlueMode.UseVisualStyleBackColor = true;
            this.btnSetBlueMode.Click += new System.EventHandler(this.btnSetBlueMode_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(14, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Bluetooth Mode";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelIBDeviceName
            // 
            this.panelIBDeviceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIBDeviceName.Controls.Add(this.lblIBDeviceNameChars);
            this.panelIBDeviceName.Controls.Add(this.btnSetDevName);
            this.panelIBDeviceName.Controls.Add(this.txtBTDeviceName);
            this.panelIBDeviceName.Controls.Add(this.label20);
            this.panelIBDeviceName.Location = new System.Drawing.Point(10, 251);
            this.panelIBDeviceName.Name = "panelIBDeviceName";
            this.panelIBDeviceName.Size = new System.Drawing.Size(497, 40);
            this.panelIBDeviceName.TabIndex = 22;
            // 
            // lblIBDeviceNameChars
            // 
            this.lblIBDeviceNameChars.AutoSize = true;
            this.lblIBDeviceNameChars.Location = new System.Drawing.Point(240, 15);
            this.lblIBDeviceNameChars.Name = "lblIBDeviceNameChars";
            this.lblIBDeviceNameChars.Size = new System.Drawing.Size(87, 13);
            this.lblIBDeviceNameChars.TabIndex = 3;
            this.lblIBDeviceNameChars.Text = "(1-20 characters)";
            // 
            // btnSetDevName
            // 
            this.btnSetDevName.Location = new System.Drawing.Point(368, 8);
            this.btnSetDevName.Name = "btnSetDevName";
            this.btnSetDevName.Size = new System.Drawing.Size(75, 23);
            this.btnSetDevName.TabIndex = 12;
            this.btnSetDevName.Text = "Set";
            this.btnSetDevName.UseVisualStyleBackColor = true;
            this.btnSetDevName.Click += new System.EventHandler(this.btnSetDevName_Click);
            // 
            // txtBTDeviceName
            // 
            this.txtBTDeviceName.Location = new System.Drawing.Point(92, 12);
            this.txtBTDeviceName.MaxLength = 20;
            this.txtBTDeviceName.Name = "txtBTDeviceName";
            this.txtBTDeviceName.Size = new System.Drawing.Size(142, 20);
            this.txtBTDeviceName.TabIndex = 11;
            this.txtBTDeviceName.Text = "TELRIVIA MOBILE PRINTER";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(19, 16);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(72, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "Device Name";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelIBAuthentication
            // 
            this.panelIBAuthentication.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIBAuthentication.Controls.Add(this.rdoDiscoverDisable);
            this.panelIBAuthentication.Controls.Add(this.rdoDiscoverEnable);
            this.panelIBAuthentication.Controls.Add(this.lblDiscover);
            this.panelIBAuthentication.Controls.Add(this.lblPSWRange);
            this.panelIBAuthentication.Controls.Add(this.lblPSIRange);
            this.panelIBAuthentication.Controls.Add(this.lblISWRange);
            this.panelIBAuthentication.Controls.Add(this.lblISRange);
            this.panelIBAuthentication.Controls.Add(this.txtPSW);
            this.panelIBAuthentication.Controls.Add(this.label24);
            this.panelIBAuthentication.Controls.Add(this.txtPSI);
            this.panelIBAuthentication.Controls.Add(this.label25);
            this.panelIBAuthentication.Controls.Add(this.txtISW);
            this.panelIBAuthentication.Controls.Add(this.label23);
            this.panelIBAuthentication.Controls.Add(this.txtISI);
            this.panelIBAuthentication.Controls.Add(this.label22);
            this.panelIBAuthentication.Controls.Add(this.cbAuthentication);
            this.panelIBAuthentication.Controls.Add(this.btnSetBlueAuth);
            this.panelIBAuthentication.Controls.Add(this.label19);
            this.panelIBAuthentication.Location = new System.Drawing.Point(10, 87);
            this.panelIBAuthentication.Name = "panelIBAuthentication";
            this.panelIBAuthentication.Size = new System.Drawing.Size(497, 85);
            this.panelIBAuthentication.TabIndex = 21;
            // 
            // rdoDiscoverDisable
            // 
            this.rdoDiscoverDisable.AutoSize = true;
            this.rdoDiscoverDisable.Location = new System.Drawing.Point(410, 11);
            this.rdoDiscoverDisable.Name = "rdoDiscoverDisable";
            this.rdoDiscoverDisable.Size = new System.Drawing.Size(60, 17);
            this.rdoDiscoverDisable.TabIndex = 20;
            this.rdoDiscoverDisable.Text = "Disable";
            this.rdoDiscoverDisable.UseVisualStyleBackColor = true;
            this.rdoDiscoverDisable.Visible = false;
            this.rdoDiscoverDisable.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // rdoDiscoverEnable
            // 
            this.rdoDiscoverEnable.AutoSize = true;
            this.rdoDiscoverEnable.Checked = true;
            this.rdoDiscoverEnable.Location = new System.Drawing.Point(346, 11);
            this.rdoDiscoverEnable.Name = "rdoDiscoverEnable";
            this.rdoDiscoverEnable.Size = new System.Drawing.Size(58, 17);
            this.rdoDiscoverEnable.TabIndex = 19;
            this.rdoDiscoverEnable.TabStop = true;
            this.rdoDiscoverEnable.Text = "Enable";
            this.rdoDiscoverEnable.UseVisualStyleBackColor = true;
            this.rdoDiscoverEnable.Visible = false;
            this.rdoDiscoverEnable.CheckedChanged += new System.EventHandler(this.rdoDiscoverEnable_CheckedChanged);
            // 
            // lblDiscover
            // 
            this.lblDiscover.AutoSize = true;
            this.lblDiscover.Location = new System.Drawing.Point(291, 11);
            this.lblDiscover.Name = "lblDiscover";
            this.lblDiscover.Size = new System.Drawing.Size(49, 13);
            this.lblDiscover.TabIndex = 18;
            this.lblDiscover.Text = "Discover";
            // 
            // lblPSWRange
            // 
            this.lblPSWRange.AutoSize = true;
            this.lblPSWRange.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPSWRange.Location = new System.Drawing.Point(263, 63);
            this.lblPSWRange.Name = "lblPSWRange";
            this.lblPSWRange.Size = new System.Drawing.Size(98, 13);
            this.lblPSWRange.TabIndex = 17;
            this.lblPSWRange.Text = "(0x0012 to 0x0997)";
            // 
            // lblPSIRange
            // 
            this.lblPSIRange.AutoSize = true;
            this.lblPSIRange.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPSIRange.Location = new System.Drawing.Point(263, 38);
            this.lblPSIRange.Name = "lblPSIRange";
            this.lblPSIRange.Size = new System.Drawing.Size(98, 13);
            this.lblPSIRange.TabIndex = 16;
            this.lblPSIRange.Text = "(0x0015 to 0x1000)";
            // 
            // lblISWRange
            // 
            this.lblISWRange.AutoSize = true;
            this.lblISWRange.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblISWRange.Location = new System.Drawing.Point(85, 63);
            this.lblISWRange.Name = "lblISWRange";
            this.lblISWRange.Size = new System.Drawing.Size(98, 13);
            this.lblISWRange.TabIndex = 15;
            this.lblISWRange.Text = "(0x0012 to 0x0997)";
            // 
            // lblISRange
            // 
            this.lblISRange.AutoSize = true;
            this.lblISRange.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblISRange.Location = new System.Drawing.Point(85, 37);
            this.lblISRange.Name = "lblISRange";
            this.lblISRange.Size = new System.Drawing.Size(98, 13);
            this.lblISRange.TabIndex = 14;
            this.lblISRange.Text = "(0x0015 to 0x1000)";
            // 
            // txtPSW
            // 
            this.txtPSW.Location = new System.Drawing.Point(222, 58);
            this.txtPSW.MaxLength = 4;
            this.txtPSW.Name = "txtPSW";
            this.txtPSW.Size = new System.Drawing.Size(41, 20);
            this.txtPSW.TabIndex = 7;
            this.txtPSW.Text = "0100";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(193, 61);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(32, 13);
            this.label24.TabIndex = 12;
            this.label24.Text = "PSW";
            // 
            // txtPSI
            // 
            this.txtPSI.Location = new System.Drawing.Point(222, 33);
            this.txtPSI.MaxLength = 4;
            this.txtPSI.Name = "txtPSI";
            this.txtPSI.Size = new System.Drawing.Size(41, 20);
            this.txtPSI.TabIndex = 6;
            this.txtPSI.Text = "0800";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(196, 36);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(24, 13);
            this.label25.TabIndex = 10;
            this.label25.Text = "PSI";
            // 
            // txtISW
            // 
            this.txtISW.Location = new System.Drawing.Point(44, 58);
            this.txtISW.MaxLength = 4;
            this.txtISW.Name = "txtISW";
            this.txtISW.Size = new System.Drawing.Size(41, 20);
            this.txtISW.TabIndex = 5;
            this.txtISW.Text = "0700";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(16, 61);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(28, 13);
            this.label23.TabIndex = 8;
            this.label23.Text = "ISW";
            // 
            // txtISI
            // 
            this.txtISI.Location = new System.Drawing.Point(44, 33);
            this.txtISI.MaxLength = 4;
            this.txtISI.Name = "txtISI";
            this.txtISI.Size = new System.Drawing.Size(41, 20);
            this.txtISI.TabIndex = 4;
            this.txtISI.Text = "0800";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(21, 36);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(20, 13);
            this.label22.TabIndex = 6;
            this.label22.Text = "ISI";
            // 
            // cbAuthentication
            // 
            this.cbAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAuthentication.FormattingEnabled = true;
            this.cbAuthentication.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cbAuthentication.Location = new System.Drawing.Point(127, 8);
            this.cbAuthentication.Name = "cbAuthentication";
            this.cbAuthentication.Size = new System.Drawing.Size(149, 21);
            this.cbAuthentication.TabIndex = 3;
            // 
            // btnSetBlueAuth
            // 
            this.btnSetBlueAuth.Location = new System.Drawing.Point(369, 54);
            this.btnSetBlueAuth.Name = "btnSetBlueAuth";
            this.btnSetBlueAuth.Size = new System.Drawing.Size(75, 23);
            this.btnSetBlueAuth.TabIndex = 8;
            this.btnSetBlueAuth.Text = "Set";
            this.btnSetBlueAuth.UseVisualStyleBackColor = true;
            this.btnSetBlueAuth.Click += new System.EventHandler(this.btnSetBlueAuth_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 11);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(105, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Authentication Mode";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnSetBluePin);
            this.panel1.Controls.Add(this.txtPINcode);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Location = new System.Drawing.Point(10, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(497, 43);
            this.panel1.TabIndex = 20;
            // 
            // btnSetBluePin
            // 
            this.btnSetBluePin.Location = new System.Drawing.Point(172, 7);
            this.btnSetBluePin.Name = "btnSetBluePin";
            this.btnSetBluePin.Size = new System.Drawing.Size(75, 23);
            this.btnSetBluePin.TabIndex = 2;
            this.btnSetBluePin.Text = "Set";
            this.btnSetBluePin.UseVisualStyleBackColor = true;
            this.btnSetBluePin.Click += new System.EventHandler(this.btnSetBluePin_Click);
            // 
            // txtPINcode
            // 
            this.txtPINcode.Location = new System.Drawing.Point(59, 10);
            this.txtPINcode.MaxLength = 16;
            this.txtPINcode.Name = "txtPINcode";
            this.txtPINcode.Size = new System.Drawing.Size(110, 20);
            this.txtPINcode.TabIndex = 1;
            this.txtPINcode.Text = "0000000000000000";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(3, 13);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "PIN Code";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Navy;
            this.label8.Location = new System.Drawing.Point(6, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(225, 19);
            this.label8.TabIndex = 19;
            this.label8.Text = "BlueTooth Interface Settings";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tabLAN);
            this.tabPage3.Controls.Add(this.panelIL1_6);
            this.tabPage3.Controls.Add(this.panelIL1_5);
            this.tabPage3.Controls.Add(this.panelIL1_4);
            this.tabPage3.Controls.Add(this.panelIL1_3);
            this.tabPage3.Controls.Add(this.panelIL1_2);
            this.tabPage3.Controls.Add(this.panelIL1_1);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(588, 415);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "LAN";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabLAN
            // 
            this.tabLAN.Controls.Add(this.tabPage9);
            this.tabLAN.Controls.Add(this.tabPage12);
            this.tabLAN.Controls.Add(this.tabPage5);
            this.tabLAN.Controls.Add(this.tabPage6);
            this.tabLAN.Location = new System.Drawing.Point(10, 42);
            this.tabLAN.Name = "tabLAN";
            this.tabLAN.SelectedIndex = 0;
            this.tabLAN.Size = new System.Drawing.Size(563, 370);
            this.tabLAN.TabIndex = 57;
            // 
            // tabPage9
            // 
            this.tabPage9.AutoScroll = true;
            this.tabPage9.Controls.Add(this.label158);
            this.tabPage9.Controls.Add(this.label157);
            this.tabPage9.Controls.Add(this.cboILIPv6_ADDSET);
            this.tabPage9.Controls.Add(this.label109);
            this.tabPage9.Controls.Add(this.txtILIPv6_ADDRESS);
            this.tabPage9.Controls.Add(this.txtILIPv6_PREFIX);
            this.tabPage9.Controls.Add(this.btnILGeneralSet);
            this.tabPage9.Controls.Add(this.txtILIPv6_DNSPrimaryIPAddress);
            this.tabPage9.Controls.Add(this.label98);
            this.tabPage9.Controls.Add(this.label97);
            this.tabPage9.Controls.Add(this.label89);
            this.tabPage9.Controls.Add(this.label96);
            this.tabPage9.Controls.Add(this.txtILIPv6_ROUTER);
            this.tabPage9.Controls.Add(this.label62);
            this.tabPage9.Controls.Add(this.label60);
            this.tabPage9.Controls.Add(this.txtILPrimary);
            this.tabPage9.Controls.Add(this.txtILSecondary);
            this.tabPage9.Controls.Add(this.groupBox1);
            this.tabPage9.Controls.Add(this.label143);
            this.tabPage9.Controls.Add(this.cboILSOCKET_CANCEL);
            this.tabPage9.Controls.Add(this.txtILKEEPALIVECOUNT);
            this.tabPage9.Controls.Add(this.label142);
            this.tabPage9.Controls.Add(this.txtILKEEPALIVETIME);
            this.tabPage9.Controls.Add(this.label141);
            this.tabPage9.Controls.Add(this.label66);
            this.tabPage9.Controls.Add(this.button4);
            this.tabPage9.Controls.Add(this.label56);
            this.tabPage9.Controls.Add(this.txtILIPAddress);
            this.tabPage9.Controls.Add(this.groupBox6);
            this.tabPage9.Controls.Add(this.label58);
            this.tabPage9.Controls.Add(this.groupBox5);
            this.tabPage9.Controls.Add(this.txtILSubNet);
            this.tabPage9.Controls.Add(this.groupBoxILStatusBCC);
            this.tabPage9.Controls.Add(this.label59);
            this.tabPage9.Controls.Add(this.groupBox3);
            this.tabPage9.Controls.Add(this.txtILGateway);
            this.tabPage9.Controls.Add(this.label65);
            this.tabPage9.Controls.Add(this.comboILProtocol);
            this.tabPage9.Controls.Add(this.label61);
            this.tabPage9.Controls.Add(this.label64);
            this.tabPage9.Controls.Add(this.label63);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(555, 344);
            this.tabPage9.TabIndex = 5;
            this.tabPage9.Text = "General";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label158.Location = new System.Drawing.Point(229, 466);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(59, 13);
            this.label158.TabIndex = 82;
            this.label158.Text = "1~99 times";
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label157.Location = new System.Drawing.Point(229, 442);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(83, 13);
            this.label157.TabIndex = 81;
            this.label157.Text = "30~300 seconds";
            // 
            // cboILIPv6_ADDSET
            // 
            this.cboILIPv6_ADDSET.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboILIPv6_ADDSET.FormattingEnabled = true;
            this.cboILIPv6_ADDSET.Location = new System.Drawing.Point(164, 173);
            this.cboILIPv6_ADDSET.Name = "cboILIPv6_ADDSET";
            this.cboILIPv6_ADDSET.Size = new System.Drawing.Size(154, 21);
            this.cboILIPv6_ADDSET.TabIndex = 80;
            this.cboILIPv6_ADDSET.SelectedIndexChanged += new System.EventHandler(this.cboILIPv6_ADDSET_SelectedIndexChanged);
            // 
            // label109
            // 
            this.label109.Location = new System.Drawing.Point(42, 200);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(117, 20);
            this.label109.TabIndex = 78;
            this.label109.Text = " IPv6 Address";
            this.label109.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtILIPv6_ADDRESS
            // 
            this.txtILIPv6_ADDRESS.Location = new System.Drawing.Point(165, 201);
            this.txtILIPv6_ADDRESS.Name = "txtILIPv6_ADDRESS";
            this.txtILIPv6_ADDRESS.Size = new System.Drawing.Size(147, 20);
            this.txtILIPv6_ADDRESS.TabIndex = 79;
            this.txtILIPv6_ADDRESS.Text = "0.0.0.0";
            // 
            // txtILIPv6_PREFIX
            // 
            this.txtILIPv6_PREFIX.Location = new System.Drawing.Point(165, 283);
            this.txtILIPv6_PREFIX.MaxLength = 3;
            this.txtILIPv6_PREFIX.Name = "txtILIPv6_PREFIX";
            this.txtILIPv6_PREFIX.Size = new System.Drawing.Size(147, 20);
            this.txtILIPv6_PREFIX.TabIndex = 76;
            // 
            // btnILGeneralSet
            // 
            this.btnILGeneralSet.Location = new System.Drawing.Point(456, 40);
            this.btnILGeneralSet.Name = "btnILGeneralSet";
            this.btnILGeneralSet.Size = new System.Drawing.Size(75, 23);
            this.btnILGeneralSet.TabIndex = 2;
            this.btnILGeneralSet.Text = "Set";
            this.btnILGeneralSet.UseVisualStyleBackColor = true;
            this.btnILGeneralSet.Click += new System.EventHandler(this.btnILSet_Click);
            // 
            // txtILIPv6_DNSPrimaryIPAddress
            // 
            this.txtILIPv6_DNSPrimaryIPAddress.Location = new System.Drawing.Point(165, 227);
            this.txtILIPv6_DNSPrimaryIPAddress.Name = "txtILIPv6_DNSPrimaryIPAddress";
            this.txtILIPv6_DNSPrimaryIPAddress.Size = new System.Drawing.Size(147, 20);
            this.txtILIPv6_DNSPrimaryIPAddress.TabIndex = 77;
            this.txtILIPv6_DNSPrimaryIPAddress.Text = "0.0.0.0";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(23, 229);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(136, 13);
            this.label98.TabIndex = 75;
            this.label98.Text = " IPv6 DNS Primary Address";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(63, 286);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(94, 13);
            this.label97.TabIndex = 74;
            this.label97.Text = "Ipv6 Subnet Prefix";
            // 
            // label89
            // 
            this.label89.Location = new System.Drawing.Point(32, 259);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(125, 16);
            this.label89.TabIndex = 71;
            this.label89.Text = "Ipv6 Default Router";
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(46, 173);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(117, 20);
            this.label96.TabIndex = 70;
            this.label96.Text = " IPv6 Address Setting";
            this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtILIPv6_ROUTER
            // 
            this.txtILIPv6_ROUTER.Location = new System.Drawing.Point(165, 256);
            this.txtILIPv6_ROUTER.Name = "txtILIPv6_ROUTER";
            this.txtILIPv6_ROUTER.Size = new System.Drawing.Size(147, 20);
            this.txtILIPv6_ROUTER.TabIndex = 73;
            this.txtILIPv6_ROUTER.Text = "0.0.0.0";
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(7, 150);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(156, 16);
            this.label62.TabIndex = 67;
            this.label62.Text = "IPv4 DNS Secondary Address";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(15, 119);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(148, 20);
            this.label60.TabIndex = 66;
            this.label60.Text = "IPv4 DNS Primary Address";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtILPrimary
            // 
            this.txtILPrimary.Enabled = false;
            this.txtILPrimary.Location = new System.Drawing.Point(165, 121);
            this.txtILPrimary.Name = "txtILPrimary";
            this.txtILPrimary.Size = new System.Drawing.Size(147, 20);
            this.txtILPrimary.TabIndex = 68;
            this.txtILPrimary.Text = "0.0.0.0";
            // 
            // txtILSecondary
            // 
            this.txtILSecondary.Enabled = false;
            this.txtILSecondary.Location = new System.Drawing.Point(166, 148);
            this.txtILSecondary.Name = "txtILSecondary";
            this.txtILSecondary.Size = new System.Drawing.Size(147, 20);
            this.txtILSecondary.TabIndex = 69;
            this.txtILSecondary.Text = "0.0.0.0";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioILDHCPEnabled1);
            this.groupBox1.Controls.Add(this.radioILDHCPDisabled1);
            this.groupBox1.Location = new System.Drawing.Point(164, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(233, 35);
            this.groupBox1.TabIndex = 65;
            this.groupBox1.TabStop = false;
            // 
            // radioILDHCPEnabled1
            // 
            this.radioILDHCPEnabled1.AutoSize = true;
            this.radioILDHCPEnabled1.Checked = true;
            this.radioILDHCPEnabled1.Location = new System.Drawing.Point(13, 11);
            this.radioILDHCPEnabled1.Name = "radioILDHCPEnabled1";
            this.radioILDHCPEnabled1.Size = new System.Drawing.Size(58, 17);
            this.radioILDHCPEnabled1.TabIndex = 28;
            this.radioILDHCPEnabled1.TabStop = true;
            this.radioILDHCPEnabled1.Text = "Enable";
            this.radioILDHCPEnabled1.UseVisualStyleBackColor = true;
            this.radioILDHCPEnabled1.CheckedChanged += new System.EventHandler(this.radioILDHCPEnabled1_CheckedChanged);
            // 
            // radioILDHCPDisabled1
            // 
            this.radioILDHCPDisabled1.AutoSize = true;
            this.radioILDHCPDisabled1.Location = new System.Drawing.Point(86, 11);
            this.radioILDHCPDisabled1.Name = "radioILDHCPDisabled1";
            this.radioILDHCPDisabled1.Size = new System.Drawing.Size(60, 17);
            this.radioILDHCPDisabled1.TabIndex = 29;
            this.radioILDHCPDisabled1.Text = "Disable";
            this.radioILDHCPDisabled1.UseVisualStyleBackColor = true;
            this.radioILDHCPDisabled1.CheckedChanged += new System.EventHandler(this.radioILDHCPDisabled1_CheckedChanged);
        }
    }
}
