namespace obviBex.dialog
{
    partial class CL4NXApplicationsConf
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CL4NXApplicationsConf));
            this.label30 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.label189 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPageSBPL = new System.Windows.Forms.TabPage();
            this.btnSBPLSet = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtSB_EUROCODE = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label270 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label258 = new System.Windows.Forms.Label();
            this.cboSB_KANJICODE = new System.Windows.Forms.ComboBox();
            this.cboSB_SHOTAI = new System.Windows.Forms.ComboBox();
            this.label269 = new System.Windows.Forms.Label();
            this.cboSB_KANJI_MODE = new System.Windows.Forms.ComboBox();
            this.label265 = new System.Windows.Forms.Label();
            this.cboSB_PROPORTIONAL = new System.Windows.Forms.ComboBox();
            this.cboSB_CODE_PAGE = new System.Windows.Forms.ComboBox();
            this.label305 = new System.Windows.Forms.Label();
            this.cboSB_ZEROSLASH = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtSB_OFFLINECODE = new System.Windows.Forms.ComboBox();
            this.txtSB_NULLCODE = new System.Windows.Forms.ComboBox();
            this.txtSB_ENQCODE = new System.Windows.Forms.ComboBox();
            this.txtSB_ESCCODE = new System.Windows.Forms.ComboBox();
            this.lblSTXCODE = new System.Windows.Forms.Label();
            this.txtSB_CANCODE = new System.Windows.Forms.ComboBox();
            this.label261 = new System.Windows.Forms.Label();
            this.txtSB_ETXCODE = new System.Windows.Forms.ComboBox();
            this.txtSB_STXCODE = new System.Windows.Forms.ComboBox();
            this.lblESCCODE = new System.Windows.Forms.Label();
            this.label263 = new System.Windows.Forms.Label();
            this.label266 = new System.Windows.Forms.Label();
            this.label306 = new System.Windows.Forms.Label();
            this.label267 = new System.Windows.Forms.Label();
            this.label264 = new System.Windows.Forms.Label();
            this.label304 = new System.Windows.Forms.Label();
            this.label307 = new System.Windows.Forms.Label();
            this.label303 = new System.Windows.Forms.Label();
            this.label308 = new System.Windows.Forms.Label();
            this.label302 = new System.Windows.Forms.Label();
            this.label301 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.rdoSB_CMDERR_ENABLED = new System.Windows.Forms.RadioButton();
            this.rdoSB_CMDERR_DISABLED = new System.Windows.Forms.RadioButton();
            this.label259 = new System.Windows.Forms.Label();
            this.tabPageSZPL = new System.Windows.Forms.TabPage();
            this.txtSZ_SHIFT_OFFSET = new System.Windows.Forms.NumericUpDown();
            this.txtSZ_PITCH_OFFSET = new System.Windows.Forms.NumericUpDown();
            this.txtSZ_DELIMITER = new System.Windows.Forms.ComboBox();
            this.txtSZ_CTR_HEAD = new System.Windows.Forms.ComboBox();
            this.txtSZ_CMD_HEAD = new System.Windows.Forms.ComboBox();
            this.btnSZPLSet = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label300 = new System.Windows.Forms.Label();
            this.label297 = new System.Windows.Forms.Label();
            this.label298 = new System.Windows.Forms.Label();
            this.label299 = new System.Windows.Forms.Label();
            this.btnSZ_Set = new System.Windows.Forms.Button();
            this.cboSZ_PROTOCOL = new System.Windows.Forms.ComboBox();
            this.cboSZ_DATE_FORM = new System.Windows.Forms.ComboBox();
            this.label274 = new System.Windows.Forms.Label();
            this.label273 = new System.Windows.Forms.Label();
            this.label272 = new System.Windows.Forms.Label();
            this.label271 = new System.Windows.Forms.Label();
            this.label268 = new System.Windows.Forms.Label();
            this.label262 = new System.Windows.Forms.Label();
            this.label260 = new System.Windows.Forms.Label();
            this.tabPageSIPL = new System.Windows.Forms.TabPage();
            this.txtSI_EURO = new System.Windows.Forms.ComboBox();
            this.btnSIPLSet = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoSI_ZEROSLASH_ENABLED = new System.Windows.Forms.RadioButton();
            this.rdoSI_ZEROSLASH_DISABLED = new System.Windows.Forms.RadioButton();
            this.label296 = new System.Windows.Forms.Label();
            this.btnSI_Set = new System.Windows.Forms.Button();
            this.label275 = new System.Windows.Forms.Label();
            this.label276 = new System.Windows.Forms.Label();
            this.tabPageSDPL = new System.Windows.Forms.TabPage();
            this.txtSD_CNTCODE = new System.Windows.Forms.ComboBox();
            this.txtSD_CRCODE = new System.Windows.Forms.ComboBox();
            this.txtSD_STXCODE = new System.Windows.Forms.ComboBox();
            this.txtSD_SOHCODE = new System.Windows.Forms.ComboBox();
            this.btnSDPLSet = new System.Windows.Forms.Button();
            this.label292 = new System.Windows.Forms.Label();
            this.label293 = new System.Windows.Forms.Label();
            this.label294 = new System.Windows.Forms.Label();
            this.label295 = new System.Windows.Forms.Label();
            this.btnSD_Set = new System.Windows.Forms.Button();
            this.label278 = new System.Windows.Forms.Label();
            this.label279 = new System.Windows.Forms.Label();
            this.label280 = new System.Windows.Forms.Label();
            this.label281 = new System.Windows.Forms.Label();
            this.cboSD_CONTROL_CODE = new System.Windows.Forms.ComboBox();
            this.label277 = new System.Windows.Forms.Label();
            this.tabPageSTCL = new System.Windows.Forms.TabPage();
            this.txtST_EUROCODE = new System.Windows.Forms.ComboBox();
            this.txtST_CMD_HEAD3 = new System.Windows.Forms.ComboBox();
            this.txtST_CMD_HEAD2 = new System.Windows.Forms.ComboBox();
            this.txtST_CMD_HEAD1 = new System.Windows.Forms.ComboBox();
            this.btnSTCLSet = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoST_ZEROSLASH_ENABLED = new System.Windows.Forms.RadioButton();
            this.rdoST_ZEROSLASH_DISABLED = new System.Windows.Forms.RadioButton();
            this.label291 = new System.Windows.Forms.Label();
            this.label290 = new System.Windows.Forms.Label();
            this.label289 = new System.Windows.Forms.Label();
            this.label288 = new System.Windows.Forms.Label();
            this.btnST_Set = new System.Windows.Forms.Button();
            this.label287 = new System.Windows.Forms.Label();
            this.label286 = new System.Windows.Forms.Label();
            this.label282 = new System.Windows.Forms.Label();
            this.label283 = new System.Windows.Forms.Label();
            this.label284 = new System.Windows.Forms.Label();
            this.cboST_CONTROL_CODE = new System.Windows.Forms.ComboBox();
            this.label285 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPageSBPL.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.tabPageSZPL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSZ_SHIFT_OFFSET)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSZ_PITCH_OFFSET)).BeginInit();
            this.tabPageSIPL.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageSDPL.SuspendLayout();
            this.tabPageSTCL.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(211, 52);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(103, 14);
            this.label30.TabIndex = 7;
            this.label30.Text = "(010-200) [1=50ns] ";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(152, 48);
            this.textBox1.MaxLength = 3;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(57, 20);
            this.textBox1.TabIndex = 6;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(15, 54);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(134, 14);
            this.label34.TabIndex = 5;
            this.label34.Text = "Acknowledgement Length:";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(265, 15);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(111, 18);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Single-Item Buffer";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(150, 14);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(103, 18);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Multi-Item Buffer";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(369, 79);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.TabIndex = 2;
            this.button2.Text = "Set";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(36, 18);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(115, 14);
            this.label35.TabIndex = 0;
            this.label35.Text = "Data Received Mode: ";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(137, 6);
            this.textBox2.MaxLength = 15;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(97, 20);
            this.textBox2.TabIndex = 4;
            this.textBox2.Text = "192.168.1.1";
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(239, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(52, 25);
            this.button3.TabIndex = 3;
            this.button3.Text = "Set";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(2, 9);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(60, 14);
            this.label48.TabIndex = 0;
            this.label48.Text = "IP Address";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(198, 478);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 26;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // textBox6
            // 
            this.textBox6.Enabled = false;
            this.textBox6.Location = new System.Drawing.Point(156, 53);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(147, 20);
            this.textBox6.TabIndex = 37;
            this.textBox6.Text = "0.0.0.0";
            // 
            // textBox7
            // 
            this.textBox7.Enabled = false;
            this.textBox7.Location = new System.Drawing.Point(157, 83);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(147, 20);
            this.textBox7.TabIndex = 38;
            this.textBox7.Text = "0.0.0.0";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(15, 144);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(134, 13);
            this.label104.TabIndex = 40;
            this.label104.Text = " IPv6 DNS primary address";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(52, 118);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(93, 13);
            this.label105.TabIndex = 39;
            this.label105.Text = "Ipv6 Subnet prefix";
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(26, 85);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(125, 16);
            this.label106.TabIndex = 36;
            this.label106.Text = "Ipv6 Default Router";
            this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(34, 51);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(117, 20);
            this.label107.TabIndex = 35;
            this.label107.Text = " IPv6 address";
            this.label107.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(31, 21);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(118, 24);
            this.label108.TabIndex = 33;
            this.label108.Text = "DHCPv4 setting";
            this.label108.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton6);
            this.groupBox2.Controls.Add(this.radioButton7);
            this.groupBox2.Controls.Add(this.radioButton8);
            this.groupBox2.Location = new System.Drawing.Point(154, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(233, 35);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(152, 11);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(60, 17);
            this.radioButton6.TabIndex = 30;
            this.radioButton6.Text = "Disable";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Checked = true;
            this.radioButton7.Location = new System.Drawing.Point(18, 9);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(58, 17);
            this.radioButton7.TabIndex = 28;
            this.radioButton7.TabStop = true;
            this.radioButton7.Text = "Enable";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(86, 9);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(60, 17);
            this.radioButton8.TabIndex = 29;
            this.radioButton8.Text = "Disable";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // label189
            // 
            this.label189.AutoSize = true;
            this.label189.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label189.ForeColor = System.Drawing.Color.Navy;
            this.label189.Location = new System.Drawing.Point(7, 9);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(153, 19);
            this.label189.TabIndex = 42;
            this.label189.Text = "Application Setting";
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.tabControl4);
            this.panel4.Location = new System.Drawing.Point(7, 31);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(470, 441);
            this.panel4.TabIndex = 41;
            // 
            // tabControl4
            // 
            this.tabControl4.Controls.Add(this.tabPageSBPL);
            this.tabControl4.Controls.Add(this.tabPageSZPL);
            this.tabControl4.Controls.Add(this.tabPageSIPL);
            this.tabControl4.Controls.Add(this.tabPageSDPL);
            this.tabControl4.Controls.Add(this.tabPageSTCL);
            this.tabControl4.Location = new System.Drawing.Point(3, 6);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.Size = new System.Drawing.Size(448, 430);
            this.tabControl4.TabIndex = 1;
            // 
            // tabPageSBPL
            // 
            this.tabPageSBPL.Controls.Add(this.btnSBPLSet);
            this.tabPageSBPL.Controls.Add(this.groupBox6);
            this.tabPageSBPL.Controls.Add(this.groupBox5);
            this.tabPageSBPL.Controls.Add(this.groupBox17);
            this.tabPageSBPL.Controls.Add(this.label259);
            this.tabPageSBPL.Location = new System.Drawing.Point(4, 22);
            this.tabPageSBPL.Name = "tabPageSBPL";
            this.tabPageSBPL.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSBPL.Size = new System.Drawing.Size(440, 404);
            this.tabPageSBPL.TabIndex = 0;
            this.tabPageSBPL.Text = "SBPL";
            this.tabPageSBPL.UseVisualStyleBackColor = true;
            // 
            // btnSBPLSet
            // 
            this.btnSBPLSet.Location = new System.Drawing.Point(361, 4);
            this.btnSBPLSet.Name = "btnSBPLSet";
            this.btnSBPLSet.Size = new System.Drawing.Size(75, 23);
            this.btnSBPLSet.TabIndex = 158;
            this.btnSBPLSet.Text = "Set";
            this.btnSBPLSet.UseVisualStyleBackColor = true;
            this.btnSBPLSet.Click += new System.EventHandler(this.btnSBPLSet_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtSB_EUROCODE);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.label270);
            this.groupBox6.Controls.Add(this.groupBox4);
            this.groupBox6.Controls.Add(this.label265);
            this.groupBox6.Controls.Add(this.cboSB_PROPORTIONAL);
            this.groupBox6.Controls.Add(this.cboSB_CODE_PAGE);
            this.groupBox6.Controls.Add(this.label305);
            this.groupBox6.Controls.Add(this.cboSB_ZEROSLASH);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Location = new System.Drawing.Point(8, 169);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(422, 232);
            this.groupBox6.TabIndex = 157;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Font Setting";
            // 
            // txtSB_EUROCODE
            // 
            this.txtSB_EUROCODE.FormattingEnabled = true;
            this.txtSB_EUROCODE.Location = new System.Drawing.Point(100, 96);
            this.txtSB_EUROCODE.Name = "txtSB_EUROCODE";
            this.txtSB_EUROCODE.Size = new System.Drawing.Size(45, 21);
            this.txtSB_EUROCODE.TabIndex = 149;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 27);
            this.label3.TabIndex = 124;
            this.label3.Text = "Proportional";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label270
            // 
            this.label270.Location = new System.Drawing.Point(3, 65);
            this.label270.Name = "label270";
            this.label270.Size = new System.Drawing.Size(85, 27);
            this.label270.TabIndex = 121;
            this.label270.Text = "Code Page";
            this.label270.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label258);
            this.groupBox4.Controls.Add(this.cboSB_KANJICODE);
            this.groupBox4.Controls.Add(this.cboSB_SHOTAI);
            this.groupBox4.Controls.Add(this.label269);
            this.groupBox4.Controls.Add(this.cboSB_KANJI_MODE);
            this.groupBox4.Location = new System.Drawing.Point(6, 123);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(411, 103);
            this.groupBox4.TabIndex = 153;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "2Byte Character Font Setting";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(-3, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 27);
            this.label2.TabIndex = 151;
            this.label2.Text = "Code Page";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label258
            // 
            this.label258.Location = new System.Drawing.Point(-3, 71);
            this.label258.Name = "label258";
            this.label258.Size = new System.Drawing.Size(85, 27);
            this.label258.TabIndex = 90;
            this.label258.Text = "Font Type";
            this.label258.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSB_KANJICODE
            // 
            this.cboSB_KANJICODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSB_KANJICODE.FormattingEnabled = true;
            this.cboSB_KANJICODE.Location = new System.Drawing.Point(94, 48);
            this.cboSB_KANJICODE.Name = "cboSB_KANJICODE";
            this.cboSB_KANJICODE.Size = new System.Drawing.Size(149, 21);
            this.cboSB_KANJICODE.TabIndex = 152;
            this.cboSB_KANJICODE.SelectedIndexChanged += new System.EventHandler(this.cboSB_KANJICODE_SelectedIndexChanged);
            // 
            // cboSB_SHOTAI
            // 
            this.cboSB_SHOTAI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSB_SHOTAI.FormattingEnabled = true;
            this.cboSB_SHOTAI.Location = new System.Drawing.Point(94, 73);
            this.cboSB_SHOTAI.Name = "cboSB_SHOTAI";
            this.cboSB_SHOTAI.Size = new System.Drawing.Size(149, 21);
            this.cboSB_SHOTAI.TabIndex = 98;
            // 
            // label269
            // 
            this.label269.Location = new System.Drawing.Point(-3, 17);
            this.label269.Name = "label269";
            this.label269.Size = new System.Drawing.Size(85, 27);
            this.label269.TabIndex = 122;
            this.label269.Text = "Character Set";
            this.label269.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSB_KANJI_MODE
            // 
            this.cboSB_KANJI_MODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSB_KANJI_MODE.FormattingEnabled = true;
            this.cboSB_KANJI_MODE.Location = new System.Drawing.Point(94, 21);
            this.cboSB_KANJI_MODE.Name = "cboSB_KANJI_MODE";
            this.cboSB_KANJI_MODE.Size = new System.Drawing.Size(149, 21);
            this.cboSB_KANJI_MODE.TabIndex = 124;
            this.cboSB_KANJI_MODE.SelectedIndexChanged += new System.EventHandler(this.cboSB_KANJI_MODE_SelectedIndexChanged);
            // 
            // label265
            // 
            this.label265.Location = new System.Drawing.Point(3, 92);
            this.label265.Name = "label265";
            this.label265.Size = new System.Drawing.Size(85, 27);
            this.label265.TabIndex = 117;
            this.label265.Text = "Euro Code";
            this.label265.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSB_PROPORTIONAL
            // 
            this.cboSB_PROPORTIONAL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSB_PROPORTIONAL.FormattingEnabled = true;
            this.cboSB_PROPORTIONAL.Location = new System.Drawing.Point(100, 46);
            this.cboSB_PROPORTIONAL.Name = "cboSB_PROPORTIONAL";
            this.cboSB_PROPORTIONAL.Size = new System.Drawing.Size(149, 21);
            this.cboSB_PROPORTIONAL.TabIndex = 155;
            // 
            // cboSB_CODE_PAGE
            // 
            this.cboSB_CODE_PAGE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSB_CODE_PAGE.FormattingEnabled = true;
            this.cboSB_CODE_PAGE.Location = new System.Drawing.Point(100, 71);
            this.cboSB_CODE_PAGE.Name = "cboSB_CODE_PAGE";
            this.cboSB_CODE_PAGE.Size = new System.Drawing.Size(149, 21);
            this.cboSB_CODE_PAGE.TabIndex = 123;
            // 
            // label305
            // 
            this.label305.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label305.Location = new System.Drawing.Point(146, 94);
            this.label305.Name = "label305";
            this.label305.Size = new System.Drawing.Size(39, 23);
            this.label305.TabIndex = 149;
            this.label305.Text = "0~255";
            this.label305.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label305.Visible = false;
            // 
            // cboSB_ZEROSLASH
            // 
            this.cboSB_ZEROSLASH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSB_ZEROSLASH.FormattingEnabled = true;
            this.cboSB_ZEROSLASH.Location = new System.Drawing.Point(100, 20);
            this.cboSB_ZEROSLASH.Name = "cboSB_ZEROSLASH";
            this.cboSB_ZEROSLASH.Size = new System.Drawing.Size(149, 21);
            this.cboSB_ZEROSLASH.TabIndex = 154;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 27);
            this.label4.TabIndex = 123;
            this.label4.Text = "Zero Slash";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtSB_OFFLINECODE);
            this.groupBox5.Controls.Add(this.txtSB_NULLCODE);
            this.groupBox5.Controls.Add(this.txtSB_ENQCODE);
            this.groupBox5.Controls.Add(this.txtSB_ESCCODE);
            this.groupBox5.Controls.Add(this.lblSTXCODE);
            this.groupBox5.Controls.Add(this.txtSB_CANCODE);
            this.groupBox5.Controls.Add(this.label261);
            this.groupBox5.Controls.Add(this.txtSB_ETXCODE);
            this.groupBox5.Controls.Add(this.txtSB_STXCODE);
            this.groupBox5.Controls.Add(this.lblESCCODE);
            this.groupBox5.Controls.Add(this.label263);
            this.groupBox5.Controls.Add(this.label266);
            this.groupBox5.Controls.Add(this.label306);
            this.groupBox5.Controls.Add(this.label267);
            this.groupBox5.Controls.Add(this.label264);
            this.groupBox5.Controls.Add(this.label304);
            this.groupBox5.Controls.Add(this.label307);
            this.groupBox5.Controls.Add(this.label303);
            this.groupBox5.Controls.Add(this.label308);
            this.groupBox5.Controls.Add(this.label302);
            this.groupBox5.Controls.Add(this.label301);
            this.groupBox5.Location = new System.Drawing.Point(10, 37);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(420, 126);
            this.groupBox5.TabIndex = 156;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Standard Code";
            // 
            // txtSB_OFFLINECODE
            // 
            this.txtSB_OFFLINECODE.FormattingEnabled = true;
            this.txtSB_OFFLINECODE.Location = new System.Drawing.Point(280, 76);
            this.txtSB_OFFLINECODE.Name = "txtSB_OFFLINECODE";
            this.txtSB_OFFLINECODE.Size = new System.Drawing.Size(45, 21);
            this.txtSB_OFFLINECODE.TabIndex = 162;
            // 
            // txtSB_NULLCODE
            // 
            this.txtSB_NULLCODE.FormattingEnabled = true;
            this.txtSB_NULLCODE.Location = new System.Drawing.Point(83, 96);
            this.txtSB_NULLCODE.Name = "txtSB_NULLCODE";
            this.txtSB_NULLCODE.Size = new System.Drawing.Size(45, 21);
            this.txtSB_NULLCODE.TabIndex = 159;
            // 
            // txtSB_ENQCODE
            // 
            this.txtSB_ENQCODE.FormattingEnabled = true;
            this.txtSB_ENQCODE.Location = new System.Drawing.Point(280, 49);
            this.txtSB_ENQCODE.Name = "txtSB_ENQCODE";
            this.txtSB_ENQCODE.Size = new System.Drawing.Size(45, 21);
            this.txtSB_ENQCODE.TabIndex = 161;
            // 
            // txtSB_ESCCODE
            // 
            this.txtSB_ESCCODE.FormattingEnabled = true;
            this.txtSB_ESCCODE.Location = new System.Drawing.Point(280, 22);
            this.txtSB_ESCCODE.Name = "txtSB_ESCCODE";
            this.txtSB_ESCCODE.Size = new System.Drawing.Size(45, 21);
            this.txtSB_ESCCODE.TabIndex = 160;
            // 
            // lblSTXCODE
            // 
            this.lblSTXCODE.Location = new System.Drawing.Point(6, 17);
            this.lblSTXCODE.Name = "lblSTXCODE";
            this.lblSTXCODE.Size = new System.Drawing.Size(71, 27);
            this.lblSTXCODE.TabIndex = 100;
            this.lblSTXCODE.Text = "STX Code";
            this.lblSTXCODE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSB_CANCODE
            // 
            this.txtSB_CANCODE.FormattingEnabled = true;
            this.txtSB_CANCODE.Location = new System.Drawing.Point(83, 69);
            this.txtSB_CANCODE.Name = "txtSB_CANCODE";
            this.txtSB_CANCODE.Size = new System.Drawing.Size(45, 21);
            this.txtSB_CANCODE.TabIndex = 158;
            // 
            // label261
            // 
            this.label261.Location = new System.Drawing.Point(6, 40);
            this.label261.Name = "label261";
            this.label261.Size = new System.Drawing.Size(71, 27);
            this.label261.TabIndex = 101;
            this.label261.Text = "ETX Code";
            this.label261.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSB_ETXCODE
            // 
            this.txtSB_ETXCODE.FormattingEnabled = true;
            this.txtSB_ETXCODE.Location = new System.Drawing.Point(83, 46);
            this.txtSB_ETXCODE.Name = "txtSB_ETXCODE";
            this.txtSB_ETXCODE.Size = new System.Drawing.Size(45, 21);
            this.txtSB_ETXCODE.TabIndex = 157;
            // 
            // txtSB_STXCODE
            // 
            this.txtSB_STXCODE.FormattingEnabled = true;
            this.txtSB_STXCODE.Location = new System.Drawing.Point(83, 19);
            this.txtSB_STXCODE.Name = "txtSB_STXCODE";
            this.txtSB_STXCODE.Size = new System.Drawing.Size(45, 21);
            this.txtSB_STXCODE.TabIndex = 156;
            // 
            // lblESCCODE
            // 
            this.lblESCCODE.Location = new System.Drawing.Point(189, 19);
            this.lblESCCODE.Name = "lblESCCODE";
            this.lblESCCODE.Size = new System.Drawing.Size(85, 27);
            this.lblESCCODE.TabIndex = 102;
            this.lblESCCODE.Text = "ESC Code";
            this.lblESCCODE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label263
            // 
            this.label263.Location = new System.Drawing.Point(189, 45);
            this.label263.Name = "label263";
            this.label263.Size = new System.Drawing.Size(85, 27);
            this.label263.TabIndex = 103;
            this.label263.Text = "ENQ Code";
            this.label263.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label266
            // 
            this.label266.Location = new System.Drawing.Point(189, 70);
            this.label266.Name = "label266";
            this.label266.Size = new System.Drawing.Size(85, 27);
            this.label266.TabIndex = 116;
            this.label266.Text = "Offline Code";
            this.label266.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label306
            // 
            this.label306.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label306.Location = new System.Drawing.Point(333, 75);
            this.label306.Name = "label306";
            this.label306.Size = new System.Drawing.Size(39, 23);
            this.label306.TabIndex = 148;
            this.label306.Text = "0~255";
            this.label306.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label306.Visible = false;
            // 
            // label267
            // 
            this.label267.Location = new System.Drawing.Point(6, 93);
            this.label267.Name = "label267";
            this.label267.Size = new System.Drawing.Size(71, 27);
            this.label267.TabIndex = 115;
            this.label267.Text = "NULL Code";
            this.label267.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label264
            // 
            this.label264.Location = new System.Drawing.Point(6, 67);
            this.label264.Name = "label264";
            this.label264.Size = new System.Drawing.Size(71, 27);
            this.label264.TabIndex = 104;
            this.label264.Text = "CAN Code";
            this.label264.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label304
            // 
            this.label304.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label304.Location = new System.Drawing.Point(135, 19);
            this.label304.Name = "label304";
            this.label304.Size = new System.Drawing.Size(42, 23);
            this.label304.TabIndex = 142;
            this.label304.Text = "0~255";
            this.label304.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label304.Visible = false;
            // 
            // label307
            // 
            this.label307.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label307.Location = new System.Drawing.Point(135, 97);
            this.label307.Name = "label307";
            this.label307.Size = new System.Drawing.Size(42, 23);
            this.label307.TabIndex = 147;
            this.label307.Text = "0~255";
            this.label307.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label307.Visible = false;
            // 
            // label303
            // 
            this.label303.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label303.Location = new System.Drawing.Point(135, 46);
            this.label303.Name = "label303";
            this.label303.Size = new System.Drawing.Size(42, 23);
            this.label303.TabIndex = 143;
            this.label303.Text = "0~255";
            this.label303.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label303.Visible = false;
            // 
            // label308
            // 
            this.label308.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label308.Location = new System.Drawing.Point(135, 70);
            this.label308.Name = "label308";
            this.label308.Size = new System.Drawing.Size(42, 23);
            this.label308.TabIndex = 146;
            this.label308.Text = "0~255";
            this.label308.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label308.Visible = false;
            // 
            // label302
            // 
            this.label302.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label302.Location = new System.Drawing.Point(333, 21);
            this.label302.Name = "label302";
            this.label302.Size = new System.Drawing.Size(39, 23);
            this.label302.TabIndex = 144;
            this.label302.Text = "0~255";
            this.label302.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label302.Visible = false;
            // 
            // label301
            // 
            this.label301.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label301.Location = new System.Drawing.Point(333, 46);
            this.label301.Name = "label301";
            this.label301.Size = new System.Drawing.Size(39, 23);
            this.label301.TabIndex = 145;
            this.label301.Text = "0~255";
            this.label301.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label301.Visible = false;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.rdoSB_CMDERR_ENABLED);
            this.groupBox17.Controls.Add(this.rdoSB_CMDERR_DISABLED);
            this.groupBox17.Location = new System.Drawing.Point(111, 3);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(233, 35);
            this.groupBox17.TabIndex = 150;
            this.groupBox17.TabStop = false;
            // 
            // rdoSB_CMDERR_ENABLED
            // 
            this.rdoSB_CMDERR_ENABLED.AutoSize = true;
            this.rdoSB_CMDERR_ENABLED.Checked = true;
            this.rdoSB_CMDERR_ENABLED.Location = new System.Drawing.Point(13, 11);
            this.rdoSB_CMDERR_ENABLED.Name = "rdoSB_CMDERR_ENABLED";
            this.rdoSB_CMDERR_ENABLED.Size = new System.Drawing.Size(58, 17);
            this.rdoSB_CMDERR_ENABLED.TabIndex = 28;
            this.rdoSB_CMDERR_ENABLED.TabStop = true;
            this.rdoSB_CMDERR_ENABLED.Text = "Enable";
            this.rdoSB_CMDERR_ENABLED.UseVisualStyleBackColor = true;
            // 
            // rdoSB_CMDERR_DISABLED
            // 
            this.rdoSB_CMDERR_DISABLED.AutoSize = true;
            this.rdoSB_CMDERR_DISABLED.Location = new System.Drawing.Point(86, 11);
            this.rdoSB_CMDERR_DISABLED.Name = "rdoSB_CMDERR_DISABLED";
            this.rdoSB_CMDERR_DISABLED.Size = new System.Drawing.Size(60, 17);
            this.rdoSB_CMDERR_DISABLED.TabIndex = 29;
            this.rdoSB_CMDERR_DISABLED.Text = "Disable";
            this.rdoSB_CMDERR_DISABLED.UseVisualStyleBackColor = true;
            // 
            // label259
            // 
            this.label259.Location = new System.Drawing.Point(10, 7);
            this.label259.Name = "label259";
            this.label259.Size = new System.Drawing.Size(85, 27);
            this.label259.TabIndex = 91;
            this.label259.Text = "Command error";
            this.label259.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageSZPL
            // 
            this.tabPageSZPL.Controls.Add(this.txtSZ_SHIFT_OFFSET);
            this.tabPageSZPL.Controls.Add(this.txtSZ_PITCH_OFFSET);
            this.tabPageSZPL.Controls.Add(this.txtSZ_DELIMITER);
            this.tabPageSZPL.Controls.Add(this.txtSZ_CTR_HEAD);
            this.tabPageSZPL.Controls.Add(this.txtSZ_CMD_HEAD);
            this.tabPageSZPL.Controls.Add(this.btnSZPLSet);
            this.tabPageSZPL.Controls.Add(this.label1);
            this.tabPageSZPL.Controls.Add(this.label300);
            this.tabPageSZPL.Controls.Add(this.label297);
            this.tabPageSZPL.Controls.Add(this.label298);
            this.tabPageSZPL.Controls.Add(this.label299);
            this.tabPageSZPL.Controls.Add(this.btnSZ_Set);
            this.tabPageSZPL.Controls.Add(this.cboSZ_PROTOCOL);
            this.tabPageSZPL.Controls.Add(this.cboSZ_DATE_FORM);
            this.tabPageSZPL.Controls.Add(this.label274);
            this.tabPageSZPL.Controls.Add(this.label273);
            this.tabPageSZPL.Controls.Add(this.label272);
            this.tabPageSZPL.Controls.Add(this.label271);
            this.tabPageSZPL.Controls.Add(this.label268);
            this.tabPageSZPL.Controls.Add(this.label262);
            this.tabPageSZPL.Controls.Add(this.label260);
            this.tabPageSZPL.Location = new System.Drawing.Point(4, 22);
            this.tabPageSZPL.Name = "tabPageSZPL";
            this.tabPageSZPL.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSZPL.Size = new System.Drawing.Size(440, 404);
            this.tabPageSZPL.TabIndex = 1;
            this.tabPageSZPL.Text = "SZPL";
            this.tabPageSZPL.UseVisualStyleBackColor = true;
            // 
            // txtSZ_SHIFT_OFFSET
            // 
            this.txtSZ_SHIFT_OFFSET.Location = new System.Drawing.Point(156, 38);
            this.txtSZ_SHIFT_OFFSET.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.txtSZ_SHIFT_OFFSET.Minimum = new decimal(new int[] {
            120,
            0,
            0,
            -2147483648});
            this.txtSZ_SHIFT_OFFSET.Name = "txtSZ_SHIFT_OFFSET";
            this.txtSZ_SHIFT_OFFSET.Size = new System.Drawing.Size(40, 20);
            this.txtSZ_SHIFT_OFFSET.TabIndex = 164;
            // 
            // txtSZ_PITCH_OFFSET
            // 
            this.txtSZ_PITCH_OFFSET.Location = new System.Drawing.Point(156, 12);
            this.txtSZ_PITCH_OFFSET.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.txtSZ_PITCH_OFFSET.Minimum = new decimal(new int[] {
            120,
            0,
            0,
            -2147483648});
            this.txtSZ_PITCH_OFFSET.Name = "txtSZ_PITCH_OFFSET";
            this.txtSZ_PITCH_OFFSET.Size = new System.Drawing.Size(40, 20);
            this.txtSZ_PITCH_OFFSET.TabIndex = 163;
            // 
            // txtSZ_DELIMITER
            // 
            this.txtSZ_DELIMITER.FormattingEnabled = true;
            this.txtSZ_DELIMITER.Location = new System.Drawing.Point(156, 146);
            this.txtSZ_DELIMITER.Name = "txtSZ_DELIMITER";
            this.txtSZ_DELIMITER.Size = new System.Drawing.Size(45, 21);
            this.txtSZ_DELIMITER.TabIndex = 162;
            // 
            // txtSZ_CTR_HEAD
            // 
            this.txtSZ_CTR_HEAD.FormattingEnabled = true;
            this.txtSZ_CTR_HEAD.Location = new System.Drawing.Point(156, 119);
            this.txtSZ_CTR_HEAD.Name = "txtSZ_CTR_HEAD";
            this.txtSZ_CTR_HEAD.Size = new System.Drawing.Size(45, 21);
            this.txtSZ_CTR_HEAD.TabIndex = 161;
            // 
            // txtSZ_CMD_HEAD
            // 
            this.txtSZ_CMD_HEAD.FormattingEnabled = true;
            this.txtSZ_CMD_HEAD.Location = new System.Drawing.Point(156, 91);
            this.txtSZ_CMD_HEAD.Name = "txtSZ_CMD_HEAD";
            this.txtSZ_CMD_HEAD.Size = new System.Drawing.Size(45, 21);
            this.txtSZ_CMD_HEAD.TabIndex = 160;
            // 
            // btnSZPLSet
            // 
            this.btnSZPLSet.Location = new System.Drawing.Point(361, 4);
            this.btnSZPLSet.Name = "btnSZPLSet";
            this.btnSZPLSet.Size = new System.Drawing.Size(75, 23);
            this.btnSZPLSet.TabIndex = 159;
            this.btnSZPLSet.Text = "Set";
            this.btnSZPLSet.UseVisualStyleBackColor = true;
            this.btnSZPLSet.Click += new System.EventHandler(this.btnSZPLSet_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(199, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 23);
            this.label1.TabIndex = 146;
            this.label1.Text = "-120~120";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label300
            // 
            this.label300.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label300.Location = new System.Drawing.Point(199, 14);
            this.label300.Name = "label300";
            this.label300.Size = new System.Drawing.Size(59, 23);
            this.label300.TabIndex = 144;
            this.label300.Text = "-120~120";
            this.label300.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label297
            // 
            this.label297.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label297.Location = new System.Drawing.Point(202, 144);
            this.label297.Name = "label297";
            this.label297.Size = new System.Drawing.Size(42, 23);
            this.label297.TabIndex = 143;
            this.label297.Text = "0~255";
            this.label297.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label297.Visible = false;
            // 
            // label298
            // 
            this.label298.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label298.Location = new System.Drawing.Point(202, 118);
            this.label298.Name = "label298";
            this.label298.Size = new System.Drawing.Size(42, 23);
            this.label298.TabIndex = 142;
            this.label298.Text = "0~255";
            this.label298.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label298.Visible = false;
            // 
            // label299
            // 
            this.label299.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label299.Location = new System.Drawing.Point(202, 91);
            this.label299.Name = "label299";
            this.label299.Size = new System.Drawing.Size(42, 23);
            this.label299.TabIndex = 141;
            this.label299.Text = "0~255";
            this.label299.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label299.Visible = false;
            // 
            // btnSZ_Set
            // 
            this.btnSZ_Set.Location = new System.Drawing.Point(490, 7);
            this.btnSZ_Set.Name = "btnSZ_Set";
            this.btnSZ_Set.Size = new System.Drawing.Size(75, 23);
            this.btnSZ_Set.TabIndex = 126;
            this.btnSZ_Set.Text = "Set";
            this.btnSZ_Set.UseVisualStyleBackColor = true;
            // 
            // cboSZ_PROTOCOL
            // 
            this.cboSZ_PROTOCOL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSZ_PROTOCOL.FormattingEnabled = true;
            this.cboSZ_PROTOCOL.Location = new System.Drawing.Point(156, 67);
            this.cboSZ_PROTOCOL.Name = "cboSZ_PROTOCOL";
            this.cboSZ_PROTOCOL.Size = new System.Drawing.Size(149, 21);
            this.cboSZ_PROTOCOL.TabIndex = 108;
            // 
            // cboSZ_DATE_FORM
            // 
            this.cboSZ_DATE_FORM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSZ_DATE_FORM.FormattingEnabled = true;
            this.cboSZ_DATE_FORM.Location = new System.Drawing.Point(156, 171);
            this.cboSZ_DATE_FORM.Name = "cboSZ_DATE_FORM";
            this.cboSZ_DATE_FORM.Size = new System.Drawing.Size(149, 21);
            this.cboSZ_DATE_FORM.TabIndex = 107;
            // 
            // label274
            // 
            this.label274.Location = new System.Drawing.Point(8, 167);
            this.label274.Name = "label274";
            this.label274.Size = new System.Drawing.Size(133, 27);
            this.label274.TabIndex = 106;
            this.label274.Text = "Date and time format";
            this.label274.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label273
            // 
            this.label273.Location = new System.Drawing.Point(5, 142);
            this.label273.Name = "label273";
            this.label273.Size = new System.Drawing.Size(133, 27);
            this.label273.TabIndex = 105;
            this.label273.Text = "Delimiter";
            this.label273.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label272
            // 
            this.label272.Location = new System.Drawing.Point(8, 115);
            this.label272.Name = "label272";
            this.label272.Size = new System.Drawing.Size(133, 27);
            this.label272.TabIndex = 104;
            this.label272.Text = "Control head";
            this.label272.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label271
            // 
            this.label271.Location = new System.Drawing.Point(5, 88);
            this.label271.Name = "label271";
            this.label271.Size = new System.Drawing.Size(133, 27);
            this.label271.TabIndex = 103;
            this.label271.Text = "Command head";
            this.label271.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label268
            // 
            this.label268.Location = new System.Drawing.Point(8, 61);
            this.label268.Name = "label268";
            this.label268.Size = new System.Drawing.Size(133, 27);
            this.label268.TabIndex = 102;
            this.label268.Text = "Protocol";
            this.label268.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label262
            // 
            this.label262.Location = new System.Drawing.Point(8, 34);
            this.label262.Name = "label262";
            this.label262.Size = new System.Drawing.Size(133, 27);
            this.label262.TabIndex = 101;
            this.label262.Text = "Label shift offset";
            this.label262.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label260
            // 
            this.label260.Location = new System.Drawing.Point(5, 7);
            this.label260.Name = "label260";
            this.label260.Size = new System.Drawing.Size(133, 27);
            this.label260.TabIndex = 99;
            this.label260.Text = "Pitch offset at top of label";
            this.label260.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageSIPL
            // 
            this.tabPageSIPL.Controls.Add(this.txtSI_EURO);
            this.tabPageSIPL.Controls.Add(this.btnSIPLSet);
            this.tabPageSIPL.Controls.Add(this.groupBox1);
            this.tabPageSIPL.Controls.Add(this.label296);
            this.tabPageSIPL.Controls.Add(this.btnSI_Set);
            this.tabPageSIPL.Controls.Add(this.label275);
            this.tabPageSIPL.Controls.Add(this.label276);
            this.tabPageSIPL.Location = new System.Drawing.Point(4, 22);
            this.tabPageSIPL.Name = "tabPageSIPL";
            this.tabPageSIPL.Size = new System.Drawing.Size(440, 404);
            this.tabPageSIPL.TabIndex = 2;
            this.tabPageSIPL.Text = "SIPL";
            this.tabPageSIPL.UseVisualStyleBackColor = true;
            // 
            // txtSI_EURO
            // 
            this.txtSI_EURO.FormattingEnabled = true;
            this.txtSI_EURO.Location = new System.Drawing.Point(92, 46);
            this.txtSI_EURO.Name = "txtSI_EURO";
            this.txtSI_EURO.Size = new System.Drawing.Size(45, 21);
            this.txtSI_EURO.TabIndex = 161;
            // 
            // btnSIPLSet
            // 
            this.btnSIPLSet.Location = new System.Drawing.Point(361, 4);
            this.btnSIPLSet.Name = "btnSIPLSet";
            this.btnSIPLSet.Size = new System.Drawing.Size(75, 23);
            this.btnSIPLSet.TabIndex = 160;
            this.btnSIPLSet.Text = "Set";
            this.btnSIPLSet.UseVisualStyleBackColor = true;
            this.btnSIPLSet.Click += new System.EventHandler(this.btnSIPLSet_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoSI_ZEROSLASH_ENABLED);
            this.groupBox1.Controls.Add(this.rdoSI_ZEROSLASH_DISABLED);
            this.groupBox1.Location = new System.Drawing.Point(92, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(233, 35);
            this.groupBox1.TabIndex = 151;
            this.groupBox1.TabStop = false;
            // 
            // rdoSI_ZEROSLASH_ENABLED
            // 
            this.rdoSI_ZEROSLASH_ENABLED.AutoSize = true;
            this.rdoSI_ZEROSLASH_ENABLED.Checked = true;
            this.rdoSI_ZEROSLASH_ENABLED.Location = new System.Drawing.Point(13, 11);
            this.rdoSI_ZEROSLASH_ENABLED.Name = "rdoSI_ZEROSLASH_ENABLED";
            this.rdoSI_ZEROSLASH_ENABLED.Size = new System.Drawing.Size(58, 17);
            this.rdoSI_ZEROSLASH_ENABLED.TabIndex = 28;
            this.rdoSI_ZEROSLASH_ENABLED.TabStop = true;
            this.rdoSI_ZEROSLASH_ENABLED.Text = "Enable";
            this.rdoSI_ZEROSLASH_ENABLED.UseVisualStyleBackColor = true;
            // 
            // rdoSI_ZEROSLASH_DISABLED
            // 
            this.rdoSI_ZEROSLASH_DISABLED.AutoSize = true;
            this.rdoSI_ZEROSLASH_DISABLED.Location = new System.Drawing.Point(86, 11);
            this.rdoSI_ZEROSLASH_DISABLED.Name = "rdoSI_ZEROSLASH_DISABLED";
            this.rdoSI_ZEROSLASH_DISABLED.Size = new System.Drawing.Size(60, 17);
            this.rdoSI_ZEROSLASH_DISABLED.TabIndex = 29;
            this.rdoSI_ZEROSLASH_DISABLED.Text = "Disable";
            this.rdoSI_ZEROSLASH_DISABLED.UseVisualStyleBackColor = true;
            // 
            // label296
            // 
            this.label296.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label296.Location = new System.Drawing.Point(141, 46);
            this.label296.Name = "label296";
            this.label296.Size = new System.Drawing.Size(42, 23);
            this.label296.TabIndex = 143;
            this.label296.Text = "0~255";
            this.label296.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label296.Visible = false;
            // 
            // btnSI_Set
            // 
            this.btnSI_Set.Location = new System.Drawing.Point(490, 7);
            this.btnSI_Set.Name = "btnSI_Set";
            this.btnSI_Set.Size = new System.Drawing.Size(75, 23);
            this.btnSI_Set.TabIndex = 127;
            this.btnSI_Set.Text = "Set";
            this.btnSI_Set.UseVisualStyleBackColor = true;
            // 
            // label275
            // 
            this.label275.Location = new System.Drawing.Point(-2, 40);
            this.label275.Name = "label275";
            this.label275.Size = new System.Drawing.Size(88, 27);
            this.label275.TabIndex = 114;
            this.label275.Text = "Euro Code";
            this.label275.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label276
            // 
            this.label276.Location = new System.Drawing.Point(1, 8);
            this.label276.Name = "label276";
            this.label276.Size = new System.Drawing.Size(85, 27);
            this.label276.TabIndex = 112;
            this.label276.Text = "Zero slash";
            this.label276.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageSDPL
            // 
            this.tabPageSDPL.Controls.Add(this.txtSD_CNTCODE);
            this.tabPageSDPL.Controls.Add(this.txtSD_CRCODE);
            this.tabPageSDPL.Controls.Add(this.txtSD_STXCODE);
            this.tabPageSDPL.Controls.Add(this.txtSD_SOHCODE);
            this.tabPageSDPL.Controls.Add(this.btnSDPLSet);
            this.tabPageSDPL.Controls.Add(this.label292);
            this.tabPageSDPL.Controls.Add(this.label293);
            this.tabPageSDPL.Controls.Add(this.label294);
            this.tabPageSDPL.Controls.Add(this.label295);
            this.tabPageSDPL.Controls.Add(this.btnSD_Set);
            this.tabPageSDPL.Controls.Add(this.label278);
            this.tabPageSDPL.Controls.Add(this.label279);
            this.tabPageSDPL.Controls.Add(this.label280);
            this.tabPageSDPL.Controls.Add(this.label281);
            this.tabPageSDPL.Controls.Add(this.cboSD_CONTROL_CODE);
            this.tabPageSDPL.Controls.Add(this.label277);
            this.tabPageSDPL.Location = new System.Drawing.Point(4, 22);
            this.tabPageSDPL.Name = "tabPageSDPL";
            this.tabPageSDPL.Size = new System.Drawing.Size(440, 404);
            this.tabPageSDPL.TabIndex = 3;
            this.tabPageSDPL.Text = "SDPL";
            this.tabPageSDPL.UseVisualStyleBackColor = true;
            // 
            // txtSD_CNTCODE
            // 
            this.txtSD_CNTCODE.FormattingEnabled = true;
            this.txtSD_CNTCODE.Location = new System.Drawing.Point(106, 119);
            this.txtSD_CNTCODE.Name = "txtSD_CNTCODE";
            this.txtSD_CNTCODE.Size = new System.Drawing.Size(45, 21);
            this.txtSD_CNTCODE.TabIndex = 164;
            // 
            // txtSD_CRCODE
            // 
            this.txtSD_CRCODE.FormattingEnabled = true;
            this.txtSD_CRCODE.Location = new System.Drawing.Point(106, 92);
            this.txtSD_CRCODE.Name = "txtSD_CRCODE";
            this.txtSD_CRCODE.Size = new System.Drawing.Size(45, 21);
            this.txtSD_CRCODE.TabIndex = 163;
            // 
            // txtSD_STXCODE
            // 
            this.txtSD_STXCODE.FormattingEnabled = true;
            this.txtSD_STXCODE.Location = new System.Drawing.Point(106, 65);
            this.txtSD_STXCODE.Name = "txtSD_STXCODE";
            this.txtSD_STXCODE.Size = new System.Drawing.Size(45, 21);
            this.txtSD_STXCODE.TabIndex = 162;
            // 
            // txtSD_SOHCODE
            // 
            this.txtSD_SOHCODE.FormattingEnabled = true;
            this.txtSD_SOHCODE.Location = new System.Drawing.Point(106, 37);
            this.txtSD_SOHCODE.Name = "txtSD_SOHCODE";
            this.txtSD_SOHCODE.Size = new System.Drawing.Size(45, 21);
            this.txtSD_SOHCODE.TabIndex = 161;
            // 
            // btnSDPLSet
            // 
            this.btnSDPLSet.Location = new System.Drawing.Point(361, 4);
            this.btnSDPLSet.Name = "btnSDPLSet";
            this.btnSDPLSet.Size = new System.Drawing.Size(75, 23);
            this.btnSDPLSet.TabIndex = 160;
            this.btnSDPLSet.Text = "Set";
            this.btnSDPLSet.UseVisualStyleBackColor = true;
            this.btnSDPLSet.Click += new System.EventHandler(this.btnSDPLSet_Click);
            // 
            // label292
            // 
            this.label292.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label292.Location = new System.Drawing.Point(152, 115);
            this.label292.Name = "label292";
            this.label292.Size = new System.Drawing.Size(42, 23);
            this.label292.TabIndex = 145;
            this.label292.Text = "0~255";
            this.label292.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label292.Visible = false;
            // 
            // label293
            // 
            this.label293.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label293.Location = new System.Drawing.Point(152, 90);
            this.label293.Name = "label293";
            this.label293.Size = new System.Drawing.Size(42, 23);
            this.label293.TabIndex = 144;
            this.label293.Text = "0~255";
            this.label293.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label293.Visible = false;
            // 
            // label294
            // 
            this.label294.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label294.Location = new System.Drawing.Point(152, 64);
            this.label294.Name = "label294";
            this.label294.Size = new System.Drawing.Size(42, 23);
            this.label294.TabIndex = 143;
            this.label294.Text = "0~255";
            this.label294.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label294.Visible = false;
            // 
            // label295
            // 
            this.label295.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label295.Location = new System.Drawing.Point(152, 37);
            this.label295.Name = "label295";
            this.label295.Size = new System.Drawing.Size(42, 23);
            this.label295.TabIndex = 142;
            this.label295.Text = "0~255";
            this.label295.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label295.Visible = false;
            // 
            // btnSD_Set
            // 
            this.btnSD_Set.Location = new System.Drawing.Point(490, 7);
            this.btnSD_Set.Name = "btnSD_Set";
            this.btnSD_Set.Size = new System.Drawing.Size(75, 23);
            this.btnSD_Set.TabIndex = 128;
            this.btnSD_Set.Text = "Set";
            this.btnSD_Set.UseVisualStyleBackColor = true;
            // 
            // label278
            // 
            this.label278.Location = new System.Drawing.Point(6, 113);
            this.label278.Name = "label278";
            this.label278.Size = new System.Drawing.Size(85, 27);
            this.label278.TabIndex = 117;
            this.label278.Text = "CNT Code";
            this.label278.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label279
            // 
            this.label279.Location = new System.Drawing.Point(6, 87);
            this.label279.Name = "label279";
            this.label279.Size = new System.Drawing.Size(85, 27);
            this.label279.TabIndex = 116;
            this.label279.Text = "CR Code";
            this.label279.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label280
            // 
            this.label280.Location = new System.Drawing.Point(6, 61);
            this.label280.Name = "label280";
            this.label280.Size = new System.Drawing.Size(85, 27);
            this.label280.TabIndex = 115;
            this.label280.Text = "STX Code";
            this.label280.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label281
            // 
            this.label281.Location = new System.Drawing.Point(6, 35);
            this.label281.Name = "label281";
            this.label281.Size = new System.Drawing.Size(85, 27);
            this.label281.TabIndex = 114;
            this.label281.Text = "SOH Code";
            this.label281.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSD_CONTROL_CODE
            // 
            this.cboSD_CONTROL_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSD_CONTROL_CODE.FormattingEnabled = true;
            this.cboSD_CONTROL_CODE.Location = new System.Drawing.Point(106, 12);
            this.cboSD_CONTROL_CODE.Name = "cboSD_CONTROL_CODE";
            this.cboSD_CONTROL_CODE.Size = new System.Drawing.Size(149, 21);
            this.cboSD_CONTROL_CODE.TabIndex = 100;
            // 
            // label277
            // 
            this.label277.Location = new System.Drawing.Point(6, 8);
            this.label277.Name = "label277";
            this.label277.Size = new System.Drawing.Size(85, 27);
            this.label277.TabIndex = 99;
            this.label277.Text = "Control Code";
            this.label277.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageSTCL
            // 
            this.tabPageSTCL.Controls.Add(this.txtST_EUROCODE);
            this.tabPageSTCL.Controls.Add(this.txtST_CMD_HEAD3);
            this.tabPageSTCL.Controls.Add(this.txtST_CMD_HEAD2);
            this.tabPageSTCL.Controls.Add(this.txtST_CMD_HEAD1);
            this.tabPageSTCL.Controls.Add(this.btnSTCLSet);
            this.tabPageSTCL.Controls.Add(this.groupBox3);
            this.tabPageSTCL.Controls.Add(this.label291);
            this.tabPageSTCL.Controls.Add(this.label290);
            this.tabPageSTCL.Controls.Add(this.label289);
            this.tabPageSTCL.Controls.Add(this.label288);
            this.tabPageSTCL.Controls.Add(this.btnST_Set);
            this.tabPageSTCL.Controls.Add(this.label287);
            this.tabPageSTCL.Controls.Add(this.label286);
            this.tabPageSTCL.Controls.Add(this.label282);
            this.tabPageSTCL.Controls.Add(this.label283);
            this.tabPageSTCL.Controls.Add(this.label284);
            this.tabPageSTCL.Controls.Add(this.cboST_CONTROL_CODE);
            this.tabPageSTCL.Controls.Add(this.label285);
            this.tabPageSTCL.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTCL.Name = "tabPageSTCL";
            this.tabPageSTCL.Size = new System.Drawing.Size(440, 404);
            this.tabPageSTCL.TabIndex = 4;
            this.tabPageSTCL.Text = "STCL";
            this.tabPageSTCL.UseVisualStyleBackColor = true;
            // 
            // txtST_EUROCODE
            // 
            this.txtST_EUROCODE.FormattingEnabled = true;
            this.txtST_EUROCODE.Location = new System.Drawing.Point(115, 117);
            this.txtST_EUROCODE.Name = "txtST_EUROCODE";
            this.txtST_EUROCODE.Size = new System.Drawing.Size(45, 21);
            this.txtST_EUROCODE.TabIndex = 165;
            // 
            // txtST_CMD_HEAD3
            // 
            this.txtST_CMD_HEAD3.FormattingEnabled = true;
            this.txtST_CMD_HEAD3.Location = new System.Drawing.Point(115, 90);
            this.txtST_CMD_HEAD3.Name = "txtST_CMD_HEAD3";
            this.txtST_CMD_HEAD3.Size = new System.Drawing.Size(45, 21);
            this.txtST_CMD_HEAD3.TabIndex = 164;
            // 
            // txtST_CMD_HEAD2
            // 
            this.txtST_CMD_HEAD2.FormattingEnabled = true;
            this.txtST_CMD_HEAD2.Location = new System.Drawing.Point(115, 63);
            this.txtST_CMD_HEAD2.Name = "txtST_CMD_HEAD2";
            this.txtST_CMD_HEAD2.Size = new System.Drawing.Size(45, 21);
            this.txtST_CMD_HEAD2.TabIndex = 163;
            // 
            // txtST_CMD_HEAD1
            // 
            this.txtST_CMD_HEAD1.FormattingEnabled = true;
            this.txtST_CMD_HEAD1.Location = new System.Drawing.Point(115, 36);
            this.txtST_CMD_HEAD1.Name = "txtST_CMD_HEAD1";
            this.txtST_CMD_HEAD1.Size = new System.Drawing.Size(45, 21);
            this.txtST_CMD_HEAD1.TabIndex = 162;
            // 
            // btnSTCLSet
            // 
            this.btnSTCLSet.Location = new System.Drawing.Point(361, 4);
            this.btnSTCLSet.Name = "btnSTCLSet";
            this.btnSTCLSet.Size = new System.Drawing.Size(75, 23);
            this.btnSTCLSet.TabIndex = 161;
            this.btnSTCLSet.Text = "Set";
            this.btnSTCLSet.UseVisualStyleBackColor = true;
            this.btnSTCLSet.Click += new System.EventHandler(this.btnSTCLSet_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdoST_ZEROSLASH_ENABLED);
            this.groupBox3.Controls.Add(this.rdoST_ZEROSLASH_DISABLED);
            this.groupBox3.Location = new System.Drawing.Point(114, 139);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(233, 35);
            this.groupBox3.TabIndex = 152;
            this.groupBox3.TabStop = false;
            // 
            // rdoST_ZEROSLASH_ENABLED
            // 
            this.rdoST_ZEROSLASH_ENABLED.AutoSize = true;
            this.rdoST_ZEROSLASH_ENABLED.Checked = true;
            this.rdoST_ZEROSLASH_ENABLED.Location = new System.Drawing.Point(13, 11);
            this.rdoST_ZEROSLASH_ENABLED.Name = "rdoST_ZEROSLASH_ENABLED";
            this.rdoST_ZEROSLASH_ENABLED.Size = new System.Drawing.Size(58, 17);
            this.rdoST_ZEROSLASH_ENABLED.TabIndex = 28;
            this.rdoST_ZEROSLASH_ENABLED.TabStop = true;
            this.rdoST_ZEROSLASH_ENABLED.Text = "Enable";
            this.rdoST_ZEROSLASH_ENABLED.UseVisualStyleBackColor = true;
            // 
            // rdoST_ZEROSLASH_DISABLED
            // 
            this.rdoST_ZEROSLASH_DISABLED.AutoSize = true;
            this.rdoST_ZEROSLASH_DISABLED.Location = new System.Drawing.Point(86, 11);
            this.rdoST_ZEROSLASH_DISABLED.Name = "rdoST_ZEROSLASH_DISABLED";
            this.rdoST_ZEROSLASH_DISABLED.Size = new System.Drawing.Size(60, 17);
            this.rdoST_ZEROSLASH_DISABLED.TabIndex = 29;
            this.rdoST_ZEROSLASH_DISABLED.Text = "Disable";
            this.rdoST_ZEROSLASH_DISABLED.UseVisualStyleBackColor = true;
            // 
            // label291
            // 
            this.label291.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label291.Location = new System.Drawing.Point(155, 115);
            this.label291.Name = "label291";
            this.label291.Size = new System.Drawing.Size(42, 23);
            this.label291.TabIndex = 141;
            this.label291.Text = "0~255";
            this.label291.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label291.Visible = false;
            // 
            // label290
            // 
            this.label290.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label290.Location = new System.Drawing.Point(155, 90);
            this.label290.Name = "label290";
            this.label290.Size = new System.Drawing.Size(42, 23);
            this.label290.TabIndex = 140;
            this.label290.Text = "0~255";
            this.label290.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label290.Visible = false;
            // 
            // label289
            // 
            this.label289.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label289.Location = new System.Drawing.Point(155, 64);
            this.label289.Name = "label289";
            this.label289.Size = new System.Drawing.Size(42, 23);
            this.label289.TabIndex = 139;
            this.label289.Text = "0~255";
            this.label289.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label289.Visible = false;
            // 
            // label288
            // 
            this.label288.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label288.Location = new System.Drawing.Point(155, 37);
            this.label288.Name = "label288";
            this.label288.Size = new System.Drawing.Size(42, 23);
            this.label288.TabIndex = 138;
            this.label288.Text = "0~255";
            this.label288.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label288.Visible = false;
            // 
            // btnST_Set
            // 
            this.btnST_Set.Location = new System.Drawing.Point(490, 7);
            this.btnST_Set.Name = "btnST_Set";
            this.btnST_Set.Size = new System.Drawing.Size(75, 23);
            this.btnST_Set.TabIndex = 133;
            this.btnST_Set.Text = "Set";
            this.btnST_Set.UseVisualStyleBackColor = true;
            // 
            // label287
            // 
            this.label287.Location = new System.Drawing.Point(5, 142);
            this.label287.Name = "label287";
            this.label287.Size = new System.Drawing.Size(97, 27);
            this.label287.TabIndex = 131;
            this.label287.Text = "Zero Slash";
            this.label287.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label286
            // 
            this.label286.Location = new System.Drawing.Point(5, 112);
            this.label286.Name = "label286";
            this.label286.Size = new System.Drawing.Size(97, 27);
            this.label286.TabIndex = 129;
            this.label286.Text = "Euro Code";
            this.label286.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label282
            // 
            this.label282.Location = new System.Drawing.Point(5, 86);
            this.label282.Name = "label282";
            this.label282.Size = new System.Drawing.Size(97, 27);
            this.label282.TabIndex = 125;
            this.label282.Text = "Command Head3";
            this.label282.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label283
            // 
            this.label283.Location = new System.Drawing.Point(5, 60);
            this.label283.Name = "label283";
            this.label283.Size = new System.Drawing.Size(97, 27);
            this.label283.TabIndex = 124;
            this.label283.Text = "Command Head2";
            this.label283.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label284
            // 
            this.label284.Location = new System.Drawing.Point(5, 34);
            this.label284.Name = "label284";
            this.label284.Size = new System.Drawing.Size(97, 27);
            this.label284.TabIndex = 123;
            this.label284.Text = "Command Head1";
            this.label284.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboST_CONTROL_CODE
            // 
            this.cboST_CONTROL_CODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboST_CONTROL_CODE.FormattingEnabled = true;
            this.cboST_CONTROL_CODE.Location = new System.Drawing.Point(115, 11);
            this.cboST_CONTROL_CODE.Name = "cboST_CONTROL_CODE";
            this.cboST_CONTROL_CODE.Size = new System.Drawing.Size(149, 21);
            this.cboST_CONTROL_CODE.TabIndex = 122;
            // 
            // label285
            // 
            this.label285.Location = new System.Drawing.Point(5, 7);
            this.label285.Name = "label285";
            this.label285.Size = new System.Drawing.Size(97, 27);
            this.label285.TabIndex = 121;
            this.label285.Text = "Control Code";
            this.label285.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CL4NXApplicationsConf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(485, 506);
            this.Controls.Add(this.label189);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.btnRefresh);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CL4NXApplicationsConf";
            this.Text = "CL4NX Application Configuration";
            this.Load += new System.EventHandler(this.CL4NXApplicationsConf_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabPageSBPL.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.tabPageSZPL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSZ_SHIFT_OFFSET)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSZ_PITCH_OFFSET)).EndInit();
            this.tabPageSIPL.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageSDPL.ResumeLayout(false);
            this.tabPageSTCL.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TabControl tabControl4;
        private System.Windows.Forms.TabPage tabPageSBPL;
        private System.Windows.Forms.Label label305;
        private System.Windows.Forms.Label label306;
        private System.Windows.Forms.Label label307;
        private System.Windows.Forms.Label label308;
        private System.Windows.Forms.Label label301;
        private System.Windows.Forms.Label label302;
        private System.Windows.Forms.Label label303;
        private System.Windows.Forms.Label label304;
        private System.Windows.Forms.ComboBox cboSB_KANJI_MODE;
        private System.Windows.Forms.ComboBox cboSB_CODE_PAGE;
        private System.Windows.Forms.Label label269;
        private System.Windows.Forms.Label label270;
        private System.Windows.Forms.Label label265;
        private System.Windows.Forms.Label label266;
        private System.Windows.Forms.Label label267;
        private System.Windows.Forms.Label label264;
        private System.Windows.Forms.Label label263;
        private System.Windows.Forms.Label lblESCCODE;
        private System.Windows.Forms.Label label261;
        private System.Windows.Forms.Label lblSTXCODE;
        private System.Windows.Forms.ComboBox cboSB_SHOTAI;
        private System.Windows.Forms.Label label259;
        private System.Windows.Forms.Label label258;
        private System.Windows.Forms.TabPage tabPageSZPL;
        private System.Windows.Forms.Label label300;
        private System.Windows.Forms.Label label297;
        private System.Windows.Forms.Label label298;
        private System.Windows.Forms.Label label299;
        private System.Windows.Forms.Button btnSZ_Set;
        private System.Windows.Forms.ComboBox cboSZ_PROTOCOL;
        private System.Windows.Forms.ComboBox cboSZ_DATE_FORM;
        private System.Windows.Forms.Label label274;
        private System.Windows.Forms.Label label273;
        private System.Windows.Forms.Label label272;
        private System.Windows.Forms.Label label271;
        private System.Windows.Forms.Label label268;
        private System.Windows.Forms.Label label262;
        private System.Windows.Forms.Label label260;
        private System.Windows.Forms.TabPage tabPageSIPL;
        private System.Windows.Forms.Label label296;
        private System.Windows.Forms.Button btnSI_Set;
        private System.Windows.Forms.Label label275;
        private System.Windows.Forms.Label label276;
        private System.Windows.Forms.TabPage tabPageSDPL;
        private System.Windows.Forms.Label label292;
        private System.Windows.Forms.Label label293;
        private System.Windows.Forms.Label label294;
        private System.Windows.Forms.Label label295;
        private System.Windows.Forms.Button btnSD_Set;
        private System.Windows.Forms.Label label278;
        private System.Windows.Forms.Label label279;
        private System.Windows.Forms.Label label280;
        private System.Windows.Forms.Label label281;
        private System.Windows.Forms.ComboBox cboSD_CONTROL_CODE;
        private System.Windows.Forms.Label label277;
        private System.Windows.Forms.TabPage tabPageSTCL;
        private System.Windows.Forms.Label label291;
        private System.Windows.Forms.Label label290;
        private System.Windows.Forms.Label label289;
        private System.Windows.Forms.Label label288;
        private System.Windows.Forms.Button btnST_Set;
        private System.Windows.Forms.Label label287;
        private System.Windows.Forms.Label label286;
        private System.Windows.Forms.Label label282;
        private System.Windows.Forms.Label label283;
        private System.Windows.Forms.Label label284;
        private System.Windows.Forms.ComboBox cboST_CONTROL_CODE;
        private System.Windows.Forms.Label label285;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.RadioButton rdoSB_CMDERR_ENABLED;
        private System.Windows.Forms.RadioButton rdoSB_CMDERR_DISABLED;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoSI_ZEROSLASH_ENABLED;
        private System.Windows.Forms.RadioButton rdoSI_ZEROSLASH_DISABLED;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdoST_ZEROSLASH_ENABLED;
        private System.Windows.Forms.RadioButton rdoST_ZEROSLASH_DISABLED;
        private System.Windows.Forms.ComboBox cboSB_KANJICODE;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboSB_PROPORTIONAL;
        private System.Windows.Forms.ComboBox cboSB_ZEROSLASH;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnSBPLSet;
        private System.Windows.Forms.Button btnSZPLSet;
        private System.Windows.Forms.Button btnSIPLSet;
        private System.Windows.Forms.Button btnSDPLSet;
        private System.Windows.Forms.Button btnSTCLSet;
        private System.Windows.Forms.ComboBox txtSB_EUROCODE;
        private System.Windows.Forms.ComboBox txtSB_NULLCODE;
        private System.Windows.Forms.ComboBox txtSB_CANCODE;
        private System.Windows.Forms.ComboBox txtSB_ETXCODE;
        private System.Windows.Forms.ComboBox txtSB_STXCODE;
        private System.Windows.Forms.ComboBox txtSB_OFFLINECODE;
        private System.Windows.Forms.ComboBox txtSB_ENQCODE;
        private System.Windows.Forms.ComboBox txtSB_ESCCODE;
        private System.Windows.Forms.ComboBox txtSI_EURO;
        private System.Windows.Forms.ComboBox txtSZ_DELIMITER;
        private System.Windows.Forms.ComboBox txtSZ_CTR_HEAD;
        private System.Windows.Forms.ComboBox txtSZ_CMD_HEAD;
        private System.Windows.Forms.ComboBox txtSD_CNTCODE;
        private System.Windows.Forms.ComboBox txtSD_CRCODE;
        private System.Windows.Forms.ComboBox txtSD_STXCODE;
        private System.Windows.Forms.ComboBox txtSD_SOHCODE;
        private System.Windows.Forms.ComboBox txtST_EUROCODE;
        private System.Windows.Forms.ComboBox txtST_CMD_HEAD3;
        private System.Windows.Forms.ComboBox txtST_CMD_HEAD2;
        private System.Windows.Forms.ComboBox txtST_CMD_HEAD1;
        private System.Windows.Forms.NumericUpDown txtSZ_SHIFT_OFFSET;
        private System.Windows.Forms.NumericUpDown txtSZ_PITCH_OFFSET;

    }
}
