/*
 * Provides a dialog that sends raw SBPL command bytes to one printer, either typed into a text box
 * or read whole from a file, and can read back and display a reply. Each Send and Query handler
 * picks its transport by comparing printer.InterfaceType to one of four fixed strings (LAN,
 * serial, parallel, USB) and calls the matching helper. Query handlers clear the receive panes
 * first, then pass the reply, an array of hex strings, to ShowReceivedData, which fills an ASCII
 * view and a 16-per-row hex view. Status messages go through SetStatusText, and each status label
 * has its own timer that resets it. Collapse handlers resize neighbouring panels so the space
 * freed by a collapsed panel goes to the other one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using DataConversion;
using obviBex.Utils;


namespace obviBex.dialog
{
	public class SBPLCommandDlg : Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;

		private Salamander.Windows.Forms.CollapsiblePanelBar collapsiblePanelBar1;
		private Salamander.Windows.Forms.CollapsiblePanel collapsiblePanel1;
		private Salamander.Windows.Forms.CollapsiblePanel collapsiblePanel2;

		private System.Windows.Forms.Button btnSendText;
		private System.Windows.Forms.TextBox txtCommandText;
		private System.Windows.Forms.TextBox txtCommandFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnQueryText;
		private System.Windows.Forms.Button btnClearText;
		private System.Windows.Forms.Button btnQueryFile;
		private System.Windows.Forms.Button btnSendFile;
		private System.Windows.Forms.Button btnClearReceived;
		private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lbStatus1;
        private System.Windows.Forms.ToolStripStatusLabel lbStatus2;
        /// <summary>
        /// Resets lbStatus1 to "Ready" 5000 ms after SetStatusText starts it; timer2 does the same
        /// for lbStatus2, blanking it.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private Salamander.Windows.Forms.CollapsiblePanelBar collapsiblePanelBar2;
        private Salamander.Windows.Forms.CollapsiblePanel collapsiblePanel4;
        private System.Windows.Forms.TextBox txtHex;
        private Salamander.Windows.Forms.CollapsiblePanel collapsiblePanel3;
        private System.Windows.Forms.TextBox txtReceive;
        private System.Windows.Forms.TextBox txtHexHead;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTotalByte;
        private System.Windows.Forms.Button btnHexClear;
        private System.Windows.Forms.Button btnFileLoad;
        private System.Windows.Forms.Button butSTX;
        private System.Windows.Forms.Button butETX;
        private System.Windows.Forms.Button butESC;
        private System.Windows.Forms.Button butSOH;
        private System.Windows.Forms.Button butEOT;
        private System.Windows.Forms.Button butENQ;
        private Label label2;

        private Main pParent;
        /// <summary>
        /// Target of every send and query, and the source of the window title; Load and all send
        /// handlers dereference it, so it must be set before the form is shown.
        /// </summary>
        private ObviBexer printer;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the two timers, so disposing it stops and releases them with the
			// form.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SBPLCommandDlg));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.collapsiblePanelBar1 = new Salamander.Windows.Forms.CollapsiblePanelBar();
            this.collapsiblePanel2 = new Salamander.Windows.Forms.CollapsiblePanel();
            this.butETX = new System.Windows.Forms.Button();
            this.butESC = new System.Windows.Forms.Button();
            this.butSOH = new System.Windows.Forms.Button();
            this.butEOT = new System.Windows.Forms.Button();
            this.butENQ = new System.Windows.Forms.Button();
            this.butSTX = new System.Windows.Forms.Button();
            this.btnFileLoad = new System.Windows.Forms.Button();
            this.btnQueryText = new System.Windows.Forms.Button();
            this.btnSendText = new System.Windows.Forms.Button();
            this.btnClearText = new System.Windows.Forms.Button();
            this.txtCommandText = new System.Windows.Forms.TextBox();
            this.collapsiblePanel1 = new Salamander.Windows.Forms.CollapsiblePanel();
            this.btnQueryFile = new System.Windows.Forms.Button();
            this.btnSendFile = new System.Windows.Forms.Button();
            this.txtCommandFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.collapsiblePanelBar2 = new Salamander.Windows.Forms.CollapsiblePanelBar();
            this.collapsiblePanel4 = new Salamander.Windows.Forms.CollapsiblePanel();
            this.btnHexClear = new System.Windows.Forms.Button();
            this.txtTotalByte = new System.Windows.Forms.TextBox();
            this.txtHex = new System.Windows.Forms.TextBox();
            this.txtHexHead = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.collapsiblePanel3 = new Salamander.Windows.Forms.CollapsiblePanel();
            this.txtReceive = new System.Windows.Forms.TextBox();
            this.btnClearReceived = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbStatus1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbStatus2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBar1)).BeginInit();
            this.collapsiblePanelBar1.SuspendLayout();
            this.collapsiblePanel2.SuspendLayout();
            this.collapsiblePanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBar2)).BeginInit();
            this.collapsiblePanelBar2.SuspendLayout();
            this.collapsiblePanel4.SuspendLayout();
            this.collapsiblePanel3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.collapsiblePanelBar1);
            this.groupBox1.Location = new System.Drawing.Point(2, 2);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(540, 245);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Send";
            // 
            // collapsiblePanelBar1
            // 
            this.collapsiblePanelBar1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.collapsiblePanelBar1.Border = 8;
            this.collapsiblePanelBar1.Controls.Add(this.collapsiblePanel2);
            this.collapsiblePanelBar1.Controls.Add(this.collapsiblePanel1);
            this.collapsiblePanelBar1.Location = new System.Drawing.Point(8, 17);
            this.collapsiblePanelBar1.Margin = new System.Windows.Forms.Padding(2);
            this.collapsiblePanelBar1.Name = "collapsiblePanelBar1";
            this.collapsiblePanelBar1.Size = new System.Drawing.Size(528, 224);
            this.collapsiblePanelBar1.Spacing = 8;
            this.collapsiblePanelBar1.TabIndex = 0;
            // 
            // collapsiblePanel2
            // 
            this.collapsiblePanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.collapsiblePanel2.BackColor = System.Drawing.Color.AliceBlue;
            this.collapsiblePanel2.Controls.Add(this.label2);
            this.collapsiblePanel2.Controls.Add(this.butETX);
            this.collapsiblePanel2.Controls.Add(this.btnFileLoad);
            this.collapsiblePanel2.Controls.Add(this.butESC);
            this.collapsiblePanel2.Controls.Add(this.butENQ);
            this.collapsiblePanel2.Controls.Add(this.butSOH);
            this.collapsiblePanel2.Controls.Add(this.butEOT);
            this.collapsiblePanel2.Controls.Add(this.btnQueryText);
            this.collapsiblePanel2.Controls.Add(this.butSTX);
            this.collapsiblePanel2.Controls.Add(this.btnSendText);
            this.collapsiblePanel2.Controls.Add(this.btnClearText);
            this.collapsiblePanel2.Controls.Add(this.txtCommandText);
            this.collapsiblePanel2.EndColour = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(212)))), ((int)(((byte)(247)))));
            this.collapsiblePanel2.Image = null;
            this.collapsiblePanel2.Location = new System.Drawing.Point(8, 70);
            this.collapsiblePanel2.Margin = new System.Windows.Forms.Padding(2);
            this.collapsiblePanel2.Name = "collapsiblePanel2";
            this.collapsiblePanel2.PanelState = Salamander.Windows.Forms.PanelState.Expanded;
            this.collapsiblePanel2.Size = new System.Drawing.Size(512, 152);
            this.collapsiblePanel2.StartColour = System.Drawing.Color.White;
            this.collapsiblePanel2.TabIndex = 1;
            this.collapsiblePanel2.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel2.TitleFontColour = System.Drawing.Color.Navy;
            this.collapsiblePanel2.TitleText = "Command Text";
            // 
            // butETX
            // 
            this.butETX.Location = new System.Drawing.Point(238, 29);
            this.butETX.Margin = new System.Windows.Forms.Padding(2);
            this.butETX.Name = "butETX";
            this.butETX.Size = new System.Drawing.Size(46, 21);
            this.butETX.TabIndex = 11;
            this.butETX.Text = "ETX";
            this.butETX.UseVisualStyleBackColor = true;
            this.butETX.Click += new System.EventHandler(this.butETX_Click);
            // 
            // butESC
            // 
            this.butESC.Location = new System.Drawing.Point(288, 29);
            this.butESC.Margin = new System.Windows.Forms.Padding(2);
            this.butESC.Name = "butESC";
            this.butESC.Size = new System.Drawing.Size(46, 21);
            this.butESC.TabIndex = 10;
            this.butESC.Text = "ESC";
            this.butESC.UseVisualStyleBackColor = true;
            this.butESC.Click += new System.EventHandler(this.butESC_Click);
            // 
            // butSOH
            // 
            this.butSOH.Location = new System.Drawing.Point(338, 29);
            this.butSOH.Margin = new System.Windows.Forms.Padding(2);
            this.butSOH.Name = "butSOH";
            this.butSOH.Size = new System.Drawing.Size(46, 21);
            this.butSOH.TabIndex = 9;
            this.butSOH.Text = "SOH";
            this.butSOH.UseVisualStyleBackColor = true;
            this.butSOH.Click += new System.EventHandler(this.butSOH_Click);
            // 
            // butEOT
            // 
            this.butEOT.Location = new System.Drawing.Point(388, 29);
            this.butEOT.Margin = new System.Windows.Forms.Padding(2);
            this.butEOT.Name = "butEOT";
            this.butEOT.Size = new System.Drawing.Size(46, 21);
            this.butEOT.TabIndex = 8;
            this.butEOT.Text = "EOT";
            this.butEOT.UseVisualStyleBackColor = true;
            this.butEOT.Click += new System.EventHandler(this.butEOT_Click);
            // 
            // butENQ
            // 
            this.butENQ.Location = new System.Drawing.Point(438, 29);
            this.butENQ.Margin = new System.Windows.Forms.Padding(2);
            this.butENQ.Name = "butENQ";
            this.butENQ.Size = new System.Drawing.Size(46, 21);
            this.butENQ.TabIndex = 7;
            this.butENQ.Text = "ENQ";
            this.butENQ.UseVisualStyleBackColor = true;
            this.butENQ.Click += new System.EventHandler(this.butENQ_Click);
            // 
            // butSTX
            // 
            this.butSTX.Location = new System.Drawing.Point(188, 29);
            this.butSTX.Margin = new System.Windows.Forms.Padding(2);
            this.butSTX.Name = "butSTX";
            this.butSTX.Size = new System.Drawing.Size(46, 21);
            this.butSTX.TabIndex = 6;
            this.butSTX.Text = "STX";
            this.butSTX.UseVisualStyleBackColor = true;
            this.butSTX.Click += new System.EventHandler(this.butSTX_Click);
            // 
            // btnFileLoad
            // 
            this.btnFileLoad.Location = new System.Drawing.Point(462, 101);
            this.btnFileLoad.Margin = new System.Windows.Forms.Padding(2);
            this.btnFileLoad.Name = "btnFileLoad";
            this.btnFileLoad.Size = new System.Drawing.Size(46, 21);
            this.btnFileLoad.TabIndex = 5;
            this.btnFileLoad.Text = "<-- File";
            this.btnFileLoad.UseVisualStyleBackColor = true;
            this.btnFileLoad.Click += new System.EventHandler(this.btnFileLoad_Click);
            // 
            // btnQueryText
            // 
            this.btnQueryText.Location = new System.Drawing.Point(462, 78);
            this.btnQueryText.Margin = new System.Windows.Forms.Padding(2);
            this.btnQueryText.Name = "btnQueryText";
            this.btnQueryText.Size = new System.Drawing.Size(46, 21);
            this.btnQueryText.TabIndex = 4;
            this.btnQueryText.Text = "Query";
            this.btnQueryText.UseVisualStyleBackColor = true;
            this.btnQueryText.Click += new System.EventHandler(this.btnQueryText_Click);
            // 
            // btnSendText
            // 
            this.btnSendText.Location = new System.Drawing.Point(462, 54);
            this.btnSendText.Margin = new System.Windows.Forms.Padding(2);
            this.btnSendText.Name = "btnSendText";
            this.btnSendText.Size = new System.Drawing.Size(46, 21);
            this.btnSendText.TabIndex = 1;
            this.btnSendText.Text = "Send";
            this.btnSendText.UseVisualStyleBackColor = true;
            this.btnSendText.Click += new System.EventHandler(this.btnSendText_Click);
            // 
            // btnClearText
            // 
            this.btnClearText.Location = new System.Drawing.Point(462, 125);
            this.btnClearText.Margin = new System.Windows.Forms.Padding(2);
            this.btnClearText.Name = "btnClearText";
            this.btnClearText.Size = new System.Drawing.Size(46, 21);
            this.btnClearText.TabIndex = 3;
            this.btnClearText.Text = "Clear";
            this.btnClearText.UseVisualStyleBackColor = true;
            this.btnClearText.Click += new System.EventHandler(this.btnClearText_Click);
            // 
            // txtCommandText
            // 
            this.txtCommandText.Location = new System.Drawing.Point(11, 54);
            this.txtCommandText.Margin = new System.Windows.Forms.Padding(2);
            this.txtCommandText.Multiline = true;
            this.txtCommandText.Name = "txtCommandText";
            this.txtCommandText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCommandText.Size = new System.Drawing.Size(446, 94);
            this.txtCommandText.TabIndex = 2;
            // 
            // collapsiblePanel1
            // 
            this.collapsiblePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.collapsiblePanel1.BackColor = System.Drawing.Color.AliceBlue;
            this.collapsiblePanel1.Controls.Add(this.btnQueryFile);
            this.collapsiblePanel1.Controls.Add(this.btnSendFile);
            this.collapsiblePanel1.Controls.Add(this.txtCommandFile);
            this.collapsiblePanel1.Controls.Add(this.btnBrowse);
            this.collapsiblePanel1.EndColour = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(212)))), ((int)(((byte)(247)))));
            this.collapsiblePanel1.Image = null;
            this.collapsiblePanel1.Location = new System.Drawing.Point(8, 8);
            this.collapsiblePanel1.Margin = new System.Windows.Forms.Padding(2);
            this.collapsiblePanel1.Name = "collapsiblePanel1";
            this.collapsiblePanel1.PanelState = Salamander.Windows.Forms.PanelState.Expanded;
            this.collapsiblePanel1.Size = new System.Drawing.Size(512, 54);
            this.collapsiblePanel1.StartColour = System.Drawing.Color.White;
            this.collapsiblePanel1.TabIndex = 0;
            this.collapsiblePanel1.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel1.TitleFontColour = System.Drawing.Color.Navy;
            this.collapsiblePanel1.TitleText = "Send Command File";
            this.collapsiblePanel1.PanelStateChanged += new Salamander.Windows.Forms.PanelStateChangedEventHandler(this.collapsiblePanel1_PanelStateChanged_1);
            // 
            // btnQueryFile
            // 
            this.btnQueryFile.Location = new System.Drawing.Point(462, 25);
            this.btnQueryFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnQueryFile.Name = "btnQueryFile";
            this.btnQueryFile.Size = new System.Drawing.Size(46, 21);
            this.btnQueryFile.TabIndex = 5;
            this.btnQueryFile.Text = "Query";
            this.btnQueryFile.UseVisualStyleBackColor = true;
            this.btnQueryFile.Click += new System.EventHandler(this.btnQueryFile_Click);
            // 
            // btnSendFile
            // 
            this.btnSendFile.Location = new System.Drawing.Point(421, 25);
            this.btnSendFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnSendFile.Name = "btnSendFile";
            this.btnSendFile.Size = new System.Drawing.Size(40, 21);
            this.btnSendFile.TabIndex = 4;
            this.btnSendFile.Text = "Send";
            this.btnSendFile.UseVisualStyleBackColor = true;
            this.btnSendFile.Click += new System.EventHandler(this.btnSendFile_Click);
            // 
            // txtCommandFile
            // 
            this.txtCommandFile.Location = new System.Drawing.Point(11, 26);
            this.txtCommandFile.Margin = new System.Windows.Forms.Padding(2);
            this.txtCommandFile.Name = "txtCommandFile";
            this.txtCommandFile.ReadOnly = true;
            this.txtCommandFile.Size = new System.Drawing.Size(355, 20);
            this.txtCommandFile.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(370, 25);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(2);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(51, 21);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.collapsiblePanelBar2);
            this.groupBox2.Location = new System.Drawing.Point(2, 251);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(540, 280);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Receive";
            // 
            // collapsiblePanelBar2
            // 
            this.collapsiblePanelBar2.BackColor = System.Drawing.Color.CornflowerBlue;
            this.collapsiblePanelBar2.Border = 8;
            this.collapsiblePanelBar2.Controls.Add(this.collapsiblePanel4);
            this.collapsiblePanelBar2.Controls.Add(this.collapsiblePanel3);
            this.collapsiblePanelBar2.Location = new System.Drawing.Point(8, 17);
            this.collapsiblePanelBar2.Margin = new System.Windows.Forms.Padding(2);
            this.collapsiblePanelBar2.Name = "collapsiblePanelBar2";
            this.collapsiblePanelBar2.Size = new System.Drawing.Size(528, 259);
            this.collapsiblePanelBar2.Spacing = 8;
            this.collapsiblePanelBar2.TabIndex = 5;
            // 
            // collapsiblePanel4
            // 
            this.collapsiblePanel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.collapsiblePanel4.BackColor = System.Drawing.Color.AliceBlue;
            this.collapsiblePanel4.Controls.Add(this.btnHexClear);
            this.collapsiblePanel4.Controls.Add(this.txtTotalByte);
            this.collapsiblePanel4.Controls.Add(this.txtHex);
            this.collapsiblePanel4.Controls.Add(this.txtHexHead);
            this.collapsiblePanel4.Controls.Add(this.label1);
            this.collapsiblePanel4.EndColour = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(212)))), ((int)(((byte)(247)))));
            this.collapsiblePanel4.Image = null;
            this.collapsiblePanel4.Location = new System.Drawing.Point(8, 133);
            this.collapsiblePanel4.Margin = new System.Windows.Forms.Padding(2);
            this.collapsiblePanel4.Name = "collapsiblePanel4";
            this.collapsiblePanel4.PanelState = Salamander.Windows.Forms.PanelState.Expanded;
            this.collapsiblePanel4.Size = new System.Drawing.Size(512, 122);
            this.collapsiblePanel4.StartColour = System.Drawing.Color.White;
            this.collapsiblePanel4.TabIndex = 1;
            this.collapsiblePanel4.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel4.TitleFontColour = System.Drawing.Color.Navy;
            this.collapsiblePanel4.TitleText = "Hex Data";
            this.collapsiblePanel4.PanelStateChanged += new Salamander.Windows.Forms.PanelStateChangedEventHandler(this.collapsiblePanel4_PanelStateChanged);
            // 
            // btnHexClear
            // 
            this.btnHexClear.Location = new System.Drawing.Point(462, 67);
            this.btnHexClear.Margin = new System.Windows.Forms.Padding(2);
            this.btnHexClear.Name = "btnHexClear";
            this.btnHexClear.Size = new System.Drawing.Size(46, 81);
            this.btnHexClear.TabIndex = 8;
            this.btnHexClear.Text = "Clear ALL";
            this.btnHexClear.UseVisualStyleBackColor = true;
            this.btnHexClear.Visible = false;
            this.btnHexClear.Click += new System.EventHandler(this.btnClearReceived_Click);
            // 
            // txtTotalByte
            // 
            this.txtTotalByte.Location = new System.Drawing.Point(460, 43);
            this.txtTotalByte.Margin = new System.Windows.Forms.Padding(2);
            this.txtTotalByte.Name = "txtTotalByte";
            this.txtTotalByte.ReadOnly = true;
            this.txtTotalByte.Size = new System.Drawing.Size(50, 20);
            this.txtTotalByte.TabIndex = 7;
            // 
            // txtHex
            // 
            this.txtHex.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHex.Location = new System.Drawing.Point(14, 43);
            this.txtHex.Margin = new System.Windows.Forms.Padding(2);
            this.txtHex.Multiline = true;
            this.txtHex.Name = "txtHex";
            this.txtHex.ReadOnly = true;
            this.txtHex.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHex.Size = new System.Drawing.Size(444, 73);
            this.txtHex.TabIndex = 4;
            // 
            // txtHexHead
            // 
            this.txtHexHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHexHead.Location = new System.Drawing.Point(32, 27);
            this.txtHexHead.Margin = new System.Windows.Forms.Padding(2);
            this.txtHexHead.Multiline = true;
            this.txtHexHead.Name = "txtHexHead";
            this.txtHexHead.ReadOnly = true;
            this.txtHexHead.Size = new System.Drawing.Size(408, 24);
            this.txtHexHead.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(458, 27);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Total byte";
            // 
            // collapsiblePanel3
            // 
            this.collapsiblePanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.collapsiblePanel3.BackColor = System.Drawing.Color.AliceBlue;
            this.collapsiblePanel3.Controls.Add(this.txtReceive);
            this.collapsiblePanel3.Controls.Add(this.btnClearReceived);
            this.collapsiblePanel3.EndColour = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(212)))), ((int)(((byte)(247)))));
            this.collapsiblePanel3.Image = null;
            this.collapsiblePanel3.Location = new System.Drawing.Point(8, 8);
            this.collapsiblePanel3.Margin = new System.Windows.Forms.Padding(2);
            this.collapsiblePanel3.Name = "collapsiblePanel3";
            this.collapsiblePanel3.PanelState = Salamander.Windows.Forms.PanelState.Expanded;
            this.collapsiblePanel3.Size = new System.Drawing.Size(512, 117);
            this.collapsiblePanel3.StartColour = System.Drawing.Color.White;
            this.collapsiblePanel3.TabIndex = 0;
            this.collapsiblePanel3.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel3.TitleFontColour = System.Drawing.Color.Navy;
            this.collapsiblePanel3.TitleText = "ASCII Text";
            this.collapsiblePanel3.PanelStateChanged += new Salamander.Windows.Forms.PanelStateChangedEventHandler(this.collapsiblePanel3_PanelStateChanged);
            // 
            // txtReceive
            // 
            this.txtReceive.Location = new System.Drawing.Point(11, 26);
            this.txtReceive.Margin = new System.Windows.Forms.Padding(2);
            this.txtReceive.Multiline = true;
            this.txtReceive.Name = "txtReceive";
            this.txtReceive.ReadOnly = true;
            this.txtReceive.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReceive.Size = new System.Drawing.Size(446, 82);
            this.txtReceive.TabIndex = 4;
            // 
            // btnClearReceived
            // 
            this.btnClearReceived.Location = new System.Drawing.Point(462, 26);
            this.btnClearReceived.Margin = new System.Windows.Forms.Padding(2);
            this.btnClearReceived.Name = "btnClearReceived";
            this.btnClearReceived.Size = new System.Drawing.Size(46, 81);
            this.btnClearReceived.TabIndex = 4;
            this.btnClearReceived.Text = "Clear ALL";
            this.btnClearReceived.UseVisualStyleBackColor = true;
            this.btnClearReceived.Click += new System.EventHandler(this.btnClearReceived_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbStatus1,
            this.lbStatus2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 535);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new System.Drawing.Size(543, 23);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lbStatus1
            // 
            this.lbStatus1.AutoSize = false;
            this.lbStatus1.Name = "lbStatus1";
            this.lbStatus1.Size = new System.Drawing.Size(333, 18);
            this.lbStatus1.Text = "lbStatus1";
            this.lbStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbStatus2
            // 
            this.lbStatus2.AutoSize = false;
            this.lbStatus2.Name = "lbStatus2";
            this.lbStatus2.Size = new System.Drawing.Size(333, 18);
            this.lbStatus2.Text = "lbStatus2";
            this.lbStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 5000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label2.Location = new System.Drawing.Point(11, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(176, 15);
            this.label2.TabIndex = 12;
            this.label2.Text = "Click to enter special character:";
            // 
            // SBPLCommandDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(543, 558);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SBPLCommandDlg";
            this.Text = "Send RAW SBPL Commands to Printer";
            this.Load += new System.EventHandler(this.SBPLCommandDlg_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SBPLCommandDlg_FormClosed);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBar1)).EndInit();
            this.collapsiblePanelBar1.ResumeLayout(false);
            this.collapsiblePanel2.ResumeLayout(false);
            this.collapsiblePanel2.PerformLayout();
            this.collapsiblePanel1.ResumeLayout(false);
            this.collapsiblePanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBar2)).EndInit();
            this.collapsiblePanelBar2.ResumeLayout(false);
            this.collapsiblePanel4.ResumeLayout(false);
            this.collapsiblePanel4.PerformLayout();
            this.collapsiblePanel3.ResumeLayout(false);
            this.collapsiblePanel3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	
		/// <summary>
		/// parent and selectedprinter are only stored here; the printer must be non-null because
		/// Load reads its fields as soon as the form appears.
		/// </summary>
		public SBPLCommandDlg(Main parent, ObviBexer selectedprinter)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.pParent = parent;
			this.printer = selectedprinter;
		}

		/// <summary>
		/// Builds the controls only, leaving printer null, so this form can only be shown once
		/// something else supplies a printer.
		/// </summary>
		public SBPLCommandDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Builds a title such as "Send RAW SBPL Commands to Printer [ name : LPT1 ]" for a
		/// parallel printer whose Port is 1; an interface string that matches none of the four adds
		/// no port part but still gets the closing bracket.
		/// </summary>
		private void SBPLCommandDlg_Load(object sender, EventArgs e)
		{
			this.lbStatus1.Text = "Ready";
			this.lbStatus2.Text = "";

            this.Text = "Send RAW SBPL Commands to Printer [ " + CommonUtilities.trim(printer.PsName.Trim());

			if (printer.InterfaceType == "LAN INTERFACE") {
				this.Text += " : " + printer.IpAddr;
			} else if (printer.InterfaceType == "SERIAL INTERFACE") {
				this.Text += " : " + printer.SerialCommSetting.PortName;
			} else if (printer.InterfaceType == "PARALLEL INTERFACE") {
				this.Text += " : LPT" + printer.Port;
			} else if (printer.InterfaceType == "USB INTERFACE") {
				this.Text += " : " + USBHelper.GetPortDisplay(printer.Port);
			}

			this.Text += " ]";
		}

		/// <summary>
		/// Accepts only a file that still exists after the dialog closes; the path goes into the
		/// read-only txtCommandFile, which all file handlers read later.
		/// </summary>
		private void btnBrowse_Click(object sender, EventArgs e)
		{
            OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			dlg.FilterIndex = 1;
            dlg.Title = obviBex.Resources.MultiLanguage.LanguageStrings.DZOpenSBPLDZ;
			dlg.RestoreDirectory = true;

			if(dlg.ShowDialog() == DialogResult.OK)  
			{
				if (System.IO.File.Exists(dlg.FileName))
				{
					this.txtCommandFile.Text = dlg.FileName;
					System.IO.FileInfo fInfo = new System.IO.FileInfo(dlg.FileName);
                    // Shows the size in the panel header, for example "Send Command File [512
                    // byte]" for a 512-byte file.
                    collapsiblePanel1.TitleText = "Send Command File [" + fInfo.Length + " byte]";
					this.SetStatusText("File selected : " + dlg.FileName, 1);
				}
				else
				{
					MessageBox.Show("File : " + dlg.FileName + " does not exist.");
				}
			}
		}

		/// <summary>
		/// Sends the file's bytes unchanged through the transport matching printer.InterfaceType
		/// without waiting for a reply; the final false argument asks each helper not to read back.
		/// </summary>
		private void btnSendFile_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				byte[] buf = ReadAllInFile(this.txtCommandFile.Text);
				// ReadAllInFile returns null when no file has been chosen, so the handler returns
				// quietly with no message.
				if (buf == null) 
				{
					this.Cursor = Cursors.Default;
					return;
				}
				if (printer.InterfaceType.Equals("LAN INTERFACE")) {
					CommonUtilities.sendSBPL(printer, buf, false);
				} else if (printer.InterfaceType.Equals("SERIAL INTERFACE")) {
					CommonUtilities.setSerialPGCommand(printer, buf);
				} else if (printer.InterfaceType.Equals("PARALLEL INTERFACE")) {
					LPTAccess.WriteLPT(printer.Port, buf, false);
				} else if (printer.InterfaceType.Equals("USB INTERFACE")) {
					CommonUtilities.sendUSBSBPL(printer, buf, false);
				}

				// These status lines are set whenever no exception was thrown, including when
				// InterfaceType matched none of the four branches.
				this.SetStatusText("Command sent to printer successfully.", 1);
				this.SetStatusText("Total byte sent : " + buf.Length, 2);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Same transport choice as btnSendFile_Click, but passes true so each helper waits for and
		/// returns the printer's reply.
		/// </summary>
		private void btnQueryFile_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// Clears the ASCII, hex and total views first so that an empty or failed reply leaves
			// no data from an earlier query on screen.
			this.btnClearReceived_Click(null, null);

			try
			{
				byte[] buf = ReadAllInFile(this.txtCommandFile.Text);
				if (buf == null) 
				{
					this.Cursor = Cursors.Default;
					return;
				}
				String[] reply = null;

				if (printer.InterfaceType.Equals("LAN INTERFACE"))
				{
					reply = CommonUtilities.sendSBPL(printer, buf, true);
				}
					else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
				{
					reply = CommonUtilities.sendSerialSBPLCommand(printer, buf, true);
				}
					else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
				{
					reply = LPTAccess.WriteLPT(printer.Port, buf, true);
				}
					else if (printer.InterfaceType.Equals("USB INTERFACE"))
				{
					reply = CommonUtilities.sendUSBSBPL(printer, buf, true);
				}

				// reply holds one hex string per received byte, so its Length is the byte count
				// shown; null and empty arrays are both treated as no reply.
				if (reply == null || reply.Length <= 0)
				{
					this.SetStatusText("No Reply from Printer", 1);
				} else {
					this.SetStatusText("Total byte received : " + reply.Length, 2);
					//Display the received RAW/Hex/ASCII data
					ShowReceivedData(reply);
				}
				this.SetStatusText("Command sent to printer successfully.", 1);
			}
			catch (Exception ee)
			{
				// The dialog title is chosen only by whether the exception message contains the
				// lowercase word "write"; any other failure is reported as a read timeout.
				if (ee.Message.Contains("write"))
				{
					this.SetStatusText("Cannot write to Printer serial port", 1);
					MessageBox.Show(ee.Message, "Write Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
				} else {
					this.SetStatusText("Error! No Reply from Printer", 1);
					MessageBox.Show(ee.Message, "Read Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		
		/// <summary>
		/// Reads the whole file in one Read call into a buffer sized from the stream length; an
		/// empty filename returns null instead of throwing, and a short read throws.
		/// </summary>
		public static byte[] ReadAllInFile(string filename)
		{
			if (filename.Length <= 0) return null;

			System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);

			byte[] buffer = new byte[fs.Length];
			int bytesRead = fs.Read(buffer, 0, (int)fs.Length);
			if (bytesRead != fs.Length) 
			{
				throw new System.Exception("Error Reading File");
			}
			fs.Close();

			return buffer;
		}

		/// <summary>
		/// Inserts STX (0x02) at the caret position; String.Insert adds the character without
		/// removing any selected text. The five handlers below do the same for ETX, ESC, SOH, EOT
		/// and ENQ.
		/// </summary>
		private void butSTX_Click(object sender, EventArgs e)
		{
            this.txtCommandText.Text = this.txtCommandText.Text.Insert(txtCommandText.SelectionStart, ((char)0x02).ToString());
        }

		private void butETX_Click(object sender, EventArgs e)
		{
            this.txtCommandText.Text = this.txtCommandText.Text.Insert(txtCommandText.SelectionStart, ((char)0x03).ToString());
        }

		private void butESC_Click(object sender, EventArgs e)
		{
            this.txtCommandText.Text = this.txtCommandText.Text.Insert(txtCommandText.SelectionStart, ((char)0x1b).ToString());
        }

		private void butSOH_Click(object sender, EventArgs e)
		{
            this.txtCommandText.Text = this.txtCommandText.Text.Insert(txtCommandText.SelectionStart, ((char)0x01).ToString());
        }

		private void butEOT_Click(object sender, EventArgs e)
		{
            this.txtCommandText.Text = this.txtCommandText.Text.Insert(txtCommandText.SelectionStart, ((char)0x04).ToString());
        }

		private void butENQ_Click(object sender, EventArgs e)
		{
            this.txtCommandText.Text = this.txtCommandText.Text.Insert(txtCommandText.SelectionStart, ((char)0x05).ToString());
        }

        /// <summary>
        /// Trim removes leading and trailing whitespace such as a final CR/LF; the inserted control
        /// characters STX, ETX, ESC, SOH, EOT and ENQ are not whitespace, so they survive.
        /// </summary>
        private void btnSendText_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			String cmd = this.txtCommandText.Text.Trim();
			try
			{
				if (printer.InterfaceType.Equals("LAN INTERFACE")) {
					CommonUtilities.sendSBPL(printer, cmd, false);
				} else if (printer.InterfaceType.Equals("SERIAL INTERFACE")) {
					CommonUtilities.setSerialPGCommand(printer, cmd);
				} else if (printer.InterfaceType.Equals("PARALLEL INTERFACE")) {
					LPTAccess.WriteLPT(printer.Port, cmd, false);
				} else if (printer.InterfaceType.Equals("USB INTERFACE")) {
					CommonUtilities.sendUSBSBPL(printer, cmd, false);
				}

				this.SetStatusText("Command sent to printer successfully.", 1);
				// cmd.Length counts characters of the trimmed string, not encoded bytes.
				this.SetStatusText("Total byte sent : " + cmd.Length, 2);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Mirrors btnQueryFile_Click for the typed text, except that the no-reply and failure
		/// messages go to the right-hand status label (index 2) instead of the left one.
		/// </summary>
		private void btnQueryText_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
            this.btnClearReceived_Click(null, null);

            String cmd = this.txtCommandText.Text.Trim();
			try
			{
				String[] reply = null;

				if (printer.InterfaceType.Equals("LAN INTERFACE"))
				{
					reply = CommonUtilities.sendSBPL(printer, cmd, true);
				}
					else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
				{
					reply = CommonUtilities.sendSerialSBPLCommand(printer, cmd, true);
				}
					else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
				{
					reply = LPTAccess.WriteLPT(printer.Port, cmd, true);
				}
					else if (printer.InterfaceType.Equals("USB INTERFACE"))
				{
					reply = CommonUtilities.sendUSBSBPL(printer, cmd, true);
				}

				if (reply == null || reply.Length <= 0)
				{
					this.SetStatusText("No Reply from Printer", 2);
				} else {
					this.SetStatusText("Total byte received : " + reply.Length, 2);
					//Display the received RAW/Hex/ASCII data
					ShowReceivedData(reply);
				}
				this.SetStatusText("Command sent to printer successfully.", 1);
			}
			catch (Exception ee)
			{
				if (ee.Message.Contains("write"))
				{
					this.SetStatusText("Cannot write to Printer serial port", 2);
					MessageBox.Show(ee.Message, "Write Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
				} else {
					this.SetStatusText("Error! No Reply from Printer", 2);
					MessageBox.Show(ee.Message, "Read Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Loads the chosen file as text into the command box for editing; with no file chosen or a
		/// missing file it does nothing.
		/// </summary>
		private void btnFileLoad_Click(object sender, EventArgs e)
		{
            if (System.IO.File.Exists(this.txtCommandFile.Text))
            {
                this.txtCommandText.Text = System.IO.File.ReadAllText(this.txtCommandFile.Text);
            }
        }

		private void btnClearText_Click(object sender, EventArgs e)
		{
			this.txtCommandText.Text = "";
		}

		/// <summary>
		/// Also wired to btnHexClear and called by both query handlers; the hex column header
		/// txtHexHead is left as it is.
		/// </summary>
		private void btnClearReceived_Click(object sender, EventArgs e)
		{
            this.txtReceive.Text = "";
            this.txtHex.Text = "";
            txtTotalByte.Text = "";
		}

		/// <summary>
		/// Index 1 selects the left label and any other value selects the right one; the matching
		/// timer is started so its tick later restores the default text.
		/// </summary>
		private void SetStatusText(String text, int idx)
		{
			if (idx == 1) {
				this.lbStatus1.Text = text;
				this.timer1.Start();
			} else {
				this.lbStatus2.Text = text;
				this.timer2.Start();
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			this.lbStatus1.Text = "Ready";
			this.timer1.Stop();
		}

		private void timer2_Tick(object sender, EventArgs e)
		{
			this.lbStatus2.Text = "";
			this.timer2.Stop();
		}


        /// <summary>
        /// Collapsing the file panel gives its space to the command panel: panel height 120 to 150
        /// and text box 94 to 124, both 30 taller.
        /// </summary>
        private void collapsiblePanel1_PanelStateChanged_1(object sender, Salamander.Windows.Forms.PanelEventArgs e)
        {
            if (collapsiblePanel1.PanelState == Salamander.Windows.Forms.PanelState.Collapsed)
            {
                collapsiblePanel2.Height = 150;
                txtCommandText.Height = 124;
            }
            else
            {
                collapsiblePanel2.Height = 120;
                txtCommandText.Height = 94;
            }
        }

        /// <summary>
        /// Acts only while the hex panel is expanded. With the ASCII panel collapsed the hex panel
        /// grows from 122 to 215 and shows its own Clear ALL button, because btnClearReceived sits
        /// inside the collapsed ASCII panel.
        /// </summary>
        private void collapsiblePanel3_PanelStateChanged(object sender, Salamander.Windows.Forms.PanelEventArgs e)
        {
            if (collapsiblePanel4.PanelState == Salamander.Windows.Forms.PanelState.Collapsed) return;
            
            if (collapsiblePanel3.PanelState == Salamander.Windows.Forms.PanelState.Collapsed)
            {
                collapsiblePanel4.Height = 215;
                txtHex.Height = 166;
                btnHexClear.Visible = true;
            }
            else
            {
                collapsiblePanel4.Height = 122;
                txtHex.Height = 73;
                btnHexClear.Visible = false;
            }
        }

        /// <summary>
        /// Acts only while the ASCII panel is expanded. Collapsing the hex panel moves it down by
        /// 90 (133 to 223) and makes the ASCII panel 90 taller (117 to 207), with its text box
        /// growing by the same 90.
        /// </summary>
        private void collapsiblePanel4_PanelStateChanged(object sender, Salamander.Windows.Forms.PanelEventArgs e)
        {
            if (collapsiblePanel3.PanelState == Salamander.Windows.Forms.PanelState.Collapsed) return;

            if (collapsiblePanel4.PanelState == Salamander.Windows.Forms.PanelState.Collapsed)
            {
                collapsiblePanel4.Top = 223;
                collapsiblePanel3.Height = 207;
                txtReceive.Height = 172;
            }
            else
            {
                collapsiblePanel4.Top = 133;
                collapsiblePanel3.Height = 117;
                txtReceive.Height = 82;
            }
        }

        /// <summary>
        /// Each reply entry is a hex string; HexToInt turns it into a character for the ASCII view,
        /// and the raw string is also written to the hex grid under a header reading 00 to 0F.
        /// </summary>
        private void ShowReceivedData(String[] reply)
        {
            this.txtReceive.Text = "";
            this.txtHex.Text = "";

            String strGAP = "  ";
            txtHexHead.Text = " ";
            int i;
            for (i = 0; i < 16; i++)
            {
                txtHexHead.AppendText(i.ToString("X2"));
                if (i != 15) txtHexHead.AppendText(strGAP);
            }
            int ttl = 0;

            for (i = 0; i < reply.Length; i++)
            {
                string single = "";
                single += (char)Conversion.HexToInt(reply[i]);
                txtReceive.AppendText(single);

                // The row label ttl starts at 0 and grows by 10 per full row, printed with D2:
                // after 16 entries the next row is labelled "10", after 32 it is "20".
                if (i == 0) txtHex.AppendText(ttl.ToString("D2") + "| ");
                txtHex.AppendText(reply[i]);
                
                // (i+1) % 16 == 0 ends a row after every 16th entry, for example i = 15 or i = 31.
                // When the count is an exact multiple of 16, a final label with no data follows.
                if (i > 0 && ((i+1) % 16 == 0))
                {
                    ttl += 10;
                    txtHex.AppendText(Environment.NewLine);
                    txtHex.AppendText(ttl.ToString("D2")+"| ");
                }
                else txtHex.AppendText(strGAP);

                // Rewritten on every pass, so the box always ends at reply.Length; an empty reply
                // would leave it unchanged, but both callers only call this method with a
                // non-empty reply.
                txtTotalByte.Text = reply.Length.ToString(); ;
            }
        }

        /// <summary>
        /// Wired to FormClosed in InitializeComponent; it takes no action when the dialog closes.
        /// </summary>
        private void SBPLCommandDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void collapsiblePanel1_PanelStateChanged(object sender, Salamander.Windows.Forms.PanelEventArgs e)
        {

        }

        private void collapsiblePanel1_StyleChanged(object sender, EventArgs e)
        {

        }
    }
}
