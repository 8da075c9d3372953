/*
 * A dialog that sends raw SBPL command bytes to one printer, taken either from a chosen file or
 * from typed text, and shows any reply. The Send and Query handlers pick a transport by comparing
 * printer.InterfaceType with four fixed strings (LAN, serial, parallel, USB) and call the matching
 * CommonUtilities or LPTAccess helper. Query passes true and gets back a string array holding one
 * hex string per received byte. ShowReceivedData renders that array both as ASCII text and as a
 * 16-column hex grid. Status messages go to two status labels, and each label is reset by its own
 * five-second timer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using AEPLib;
using DataConversion;

namespace obviBex.dialog
{
	public class SBPLCommandDlgNew : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns both timers, because they were created with this container, so disposing it also
		/// releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private Salamander.Windows.Forms.CollapsiblePanelBar collapsiblePanelBar1;
		private Salamander.Windows.Forms.CollapsiblePanel collapsiblePanel1;
		private Salamander.Windows.Forms.CollapsiblePanel collapsiblePanel2;
		private System.Windows.Forms.Button btnSendText;
		private System.Windows.Forms.TextBox txtCommandText;
		/// <summary>
		/// Read-only path box. Browse fills it, and Send File, Query File and the load-to-text
		/// button all read it.
		/// </summary>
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
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Timer timer2;
		private Salamander.Windows.Forms.CollapsiblePanelBar collapsiblePanelBar2;
		private Salamander.Windows.Forms.CollapsiblePanel collapsiblePanel4;
		private Salamander.Windows.Forms.CollapsiblePanel collapsiblePanel3;
		/// <summary>
		/// Filled only by ShowReceivedData and emptied by btnClearReceived_Click.
		/// </summary>
		private System.Windows.Forms.TextBox txtReceive;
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
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvHex;	
        /// <summary>
        /// The owning main window, stored by the two-argument constructor.
        /// </summary>
        private Main pParent;
        /// <summary>
        /// The target printer. Load, and every send and query handler, read its InterfaceType
        /// together with its address or port.
        /// </summary>
        private ObviBexer printer;

        /// <summary>
        /// Disposing components also stops and releases timer1 and timer2, since
        /// InitializeComponent created them inside that container.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SBPLCommandDlgNew));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lbStatus1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lbStatus2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.collapsiblePanelBar2 = new Salamander.Windows.Forms.CollapsiblePanelBar();
			this.collapsiblePanel4 = new Salamander.Windows.Forms.CollapsiblePanel();
			this.btnHexClear = new System.Windows.Forms.Button();
			this.txtTotalByte = new System.Windows.Forms.TextBox();
			this.dgvHex = new System.Windows.Forms.DataGridView();
			this.label1 = new System.Windows.Forms.Label();
			this.collapsiblePanel3 = new Salamander.Windows.Forms.CollapsiblePanel();
			this.txtReceive = new System.Windows.Forms.TextBox();
			this.btnClearReceived = new System.Windows.Forms.Button();
			this.collapsiblePanelBar1 = new Salamander.Windows.Forms.CollapsiblePanelBar();
			this.collapsiblePanel2 = new Salamander.Windows.Forms.CollapsiblePanel();
			this.label2 = new System.Windows.Forms.Label();
			this.butETX = new System.Windows.Forms.Button();
			this.btnFileLoad = new System.Windows.Forms.Button();
			this.butESC = new System.Windows.Forms.Button();
			this.butENQ = new System.Windows.Forms.Button();
			this.butSOH = new System.Windows.Forms.Button();
			this.butEOT = new System.Windows.Forms.Button();
			this.btnQueryText = new System.Windows.Forms.Button();
			this.butSTX = new System.Windows.Forms.Button();
			this.btnSendText = new System.Windows.Forms.Button();
			this.btnClearText = new System.Windows.Forms.Button();
			this.txtCommandText = new System.Windows.Forms.TextBox();
			this.collapsiblePanel1 = new Salamander.Windows.Forms.CollapsiblePanel();
			this.btnQueryFile = new System.Windows.Forms.Button();
			this.btnSendFile = new System.Windows.Forms.Button();
			this.txtCommandFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBar2)).BeginInit();
			this.collapsiblePanelBar2.SuspendLayout();
			this.collapsiblePanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvHex)).BeginInit();
			this.collapsiblePanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBar1)).BeginInit();
			this.collapsiblePanelBar1.SuspendLayout();
			this.collapsiblePanel2.SuspendLayout();
			this.collapsiblePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.collapsiblePanelBar1);
			this.groupBox1.Location = new System.Drawing.Point(2, 2);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox1.Size = new System.Drawing.Size(540, 245);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Send";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.collapsiblePanelBar2);
			this.groupBox2.Location = new System.Drawing.Point(2, 251);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox2.Size = new System.Drawing.Size(540, 323);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Receive";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbStatus1,
            this.lbStatus2});
			this.statusStrip1.Location = new System.Drawing.Point(0, 577);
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
			// collapsiblePanelBar2
			// 
			this.collapsiblePanelBar2.BackColor = System.Drawing.Color.CornflowerBlue;
			this.collapsiblePanelBar2.Border = 8;
			this.collapsiblePanelBar2.Controls.Add(this.collapsiblePanel4);
			this.collapsiblePanelBar2.Controls.Add(this.collapsiblePanel3);
			this.collapsiblePanelBar2.Location = new System.Drawing.Point(8, 17);
			this.collapsiblePanelBar2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.collapsiblePanelBar2.Name = "collapsiblePanelBar2";
			this.collapsiblePanelBar2.Size = new System.Drawing.Size(528, 301);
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
			this.collapsiblePanel4.Controls.Add(this.dgvHex);
			this.collapsiblePanel4.Controls.Add(this.label1);
			this.collapsiblePanel4.EndColour = System.Drawing.Color.FromArgb(((System.Byte)(199)), ((System.Byte)(212)), ((System.Byte)(247)));
			this.collapsiblePanel4.Image = null;
			this.collapsiblePanel4.Location = new System.Drawing.Point(8, 133);
			this.collapsiblePanel4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.collapsiblePanel4.Name = "collapsiblePanel4";
			this.collapsiblePanel4.PanelState = Salamander.Windows.Forms.PanelState.Expanded;
			this.collapsiblePanel4.Size = new System.Drawing.Size(512, 165);
			this.collapsiblePanel4.StartColour = System.Drawing.Color.White;
			this.collapsiblePanel4.TabIndex = 1;
			this.collapsiblePanel4.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.collapsiblePanel4.TitleFontColour = System.Drawing.Color.Navy;
			this.collapsiblePanel4.TitleText = "Hex Data";
			this.collapsiblePanel4.PanelStateChanged += new Salamander.Windows.Forms.PanelStateChangedEventHandler(this.collapsiblePanel4_PanelStateChanged);
			// 
			// btnHexClear
			// 
			this.btnHexClear.Location = new System.Drawing.Point(462, 67);
			this.btnHexClear.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
			this.txtTotalByte.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.txtTotalByte.Name = "txtTotalByte";
			this.txtTotalByte.ReadOnly = true;
			this.txtTotalByte.Size = new System.Drawing.Size(50, 20);
			this.txtTotalByte.TabIndex = 7;
			// 
			// dgvHex
			// 
			this.dgvHex.AllowUserToAddRows = false;
			this.dgvHex.AllowUserToDeleteRows = false;
			this.dgvHex.AllowUserToResizeColumns = false;
			this.dgvHex.AllowUserToResizeRows = false;
			this.dgvHex.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvHex.Location = new System.Drawing.Point(11, 27);
			this.dgvHex.Name = "dgvHex";
			this.dgvHex.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.dgvHex.RowTemplate.Height = 20;
			this.dgvHex.Size = new System.Drawing.Size(444, 132);
			this.dgvHex.TabIndex = 9;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(458, 27);
			this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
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
			this.collapsiblePanel3.EndColour = System.Drawing.Color.FromArgb(((System.Byte)(199)), ((System.Byte)(212)), ((System.Byte)(247)));
			this.collapsiblePanel3.Image = null;
			this.collapsiblePanel3.Location = new System.Drawing.Point(8, 8);
			this.collapsiblePanel3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.collapsiblePanel3.Name = "collapsiblePanel3";
			this.collapsiblePanel3.PanelState = Salamander.Windows.Forms.PanelState.Expanded;
			this.collapsiblePanel3.Size = new System.Drawing.Size(512, 117);
			this.collapsiblePanel3.StartColour = System.Drawing.Color.White;
			this.collapsiblePanel3.TabIndex = 0;
			this.collapsiblePanel3.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.collapsiblePanel3.TitleFontColour = System.Drawing.Color.Navy;
			this.collapsiblePanel3.TitleText = "ASCII Text";
			this.collapsiblePanel3.PanelStateChanged += new Salamander.Windows.Forms.PanelStateChangedEventHandler(this.collapsiblePanel3_PanelStateChanged);
			// 
			// txtReceive
			// 
			this.txtReceive.Location = new System.Drawing.Point(11, 26);
			this.txtReceive.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
			this.btnClearReceived.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnClearReceived.Name = "btnClearReceived";
			this.btnClearReceived.Size = new System.Drawing.Size(46, 81);
			this.btnClearReceived.TabIndex = 4;
			this.btnClearReceived.Text = "Clear ALL";
			this.btnClearReceived.UseVisualStyleBackColor = true;
			this.btnClearReceived.Click += new System.EventHandler(this.btnClearReceived_Click);
			// 
			// collapsiblePanelBar1
			// 
			this.collapsiblePanelBar1.BackColor = System.Drawing.Color.CornflowerBlue;
			this.collapsiblePanelBar1.Border = 8;
			this.collapsiblePanelBar1.Controls.Add(this.collapsiblePanel2);
			this.collapsiblePanelBar1.Controls.Add(this.collapsiblePanel1);
			this.collapsiblePanelBar1.Location = new System.Drawing.Point(8, 17);
			this.collapsiblePanelBar1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
			this.collapsiblePanel2.EndColour = System.Drawing.Color.FromArgb(((System.Byte)(199)), ((System.Byte)(212)), ((System.Byte)(247)));
			this.collapsiblePanel2.Image = null;
			this.collapsiblePanel2.Location = new System.Drawing.Point(8, 70);
			this.collapsiblePanel2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.collapsiblePanel2.Name = "collapsiblePanel2";
			this.collapsiblePanel2.PanelState = Salamander.Windows.Forms.PanelState.Expanded;
			this.collapsiblePanel2.Size = new System.Drawing.Size(512, 152);
			this.collapsiblePanel2.StartColour = System.Drawing.Color.White;
			this.collapsiblePanel2.TabIndex = 1;
			this.collapsiblePanel2.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.collapsiblePanel2.TitleFontColour = System.Drawing.Color.Navy;
			this.collapsiblePanel2.TitleText = "Command Text";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.SystemColors.Desktop;
			this.label2.Location = new System.Drawing.Point(11, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(176, 15);
			this.label2.TabIndex = 12;
			this.label2.Text = "Click to enter special character:";
			// 
			// butETX
			// 
			this.butETX.Location = new System.Drawing.Point(238, 29);
			this.butETX.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.butETX.Name = "butETX";
			this.butETX.Size = new System.Drawing.Size(46, 21);
			this.butETX.TabIndex = 11;
			this.butETX.Text = "ETX";
			this.butETX.UseVisualStyleBackColor = true;
			this.butETX.Click += new System.EventHandler(this.butETX_Click);
			// 
			// btnFileLoad
			// 
			this.btnFileLoad.Location = new System.Drawing.Point(462, 101);
			this.btnFileLoad.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnFileLoad.Name = "btnFileLoad";
			this.btnFileLoad.Size = new System.Drawing.Size(46, 21);
			this.btnFileLoad.TabIndex = 5;
			this.btnFileLoad.Text = "<-- File";
			this.btnFileLoad.UseVisualStyleBackColor = true;
			this.btnFileLoad.Click += new System.EventHandler(this.btnFileLoad_Click);
			// 
			// butESC
			// 
			this.butESC.Location = new System.Drawing.Point(288, 29);
			this.butESC.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.butESC.Name = "butESC";
			this.butESC.Size = new System.Drawing.Size(46, 21);
			this.butESC.TabIndex = 10;
			this.butESC.Text = "ESC";
			this.butESC.UseVisualStyleBackColor = true;
			this.butESC.Click += new System.EventHandler(this.butESC_Click);
			// 
			// butENQ
			// 
			this.butENQ.Location = new System.Drawing.Point(438, 29);
			this.butENQ.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.butENQ.Name = "butENQ";
			this.butENQ.Size = new System.Drawing.Size(46, 21);
			this.butENQ.TabIndex = 7;
			this.butENQ.Text = "ENQ";
			this.butENQ.UseVisualStyleBackColor = true;
			this.butENQ.Click += new System.EventHandler(this.butENQ_Click);
			// 
			// butSOH
			// 
			this.butSOH.Location = new System.Drawing.Point(338, 29);
			this.butSOH.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
			this.butEOT.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.butEOT.Name = "butEOT";
			this.butEOT.Size = new System.Drawing.Size(46, 21);
			this.butEOT.TabIndex = 8;
			this.butEOT.Text = "EOT";
			this.butEOT.UseVisualStyleBackColor = true;
			this.butEOT.Click += new System.EventHandler(this.butEOT_Click);
			// 
			// btnQueryText
			// 
			this.btnQueryText.Location = new System.Drawing.Point(462, 78);
			this.btnQueryText.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnQueryText.Name = "btnQueryText";
			this.btnQueryText.Size = new System.Drawing.Size(46, 21);
			this.btnQueryText.TabIndex = 4;
			this.btnQueryText.Text = "Query";
			this.btnQueryText.UseVisualStyleBackColor = true;
			this.btnQueryText.Click += new System.EventHandler(this.btnQueryText_Click);
			// 
			// butSTX
			// 
			this.butSTX.Location = new System.Drawing.Point(188, 29);
			this.butSTX.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.butSTX.Name = "butSTX";
			this.butSTX.Size = new System.Drawing.Size(46, 21);
			this.butSTX.TabIndex = 6;
			this.butSTX.Text = "STX";
			this.butSTX.UseVisualStyleBackColor = true;
			this.butSTX.Click += new System.EventHandler(this.butSTX_Click);
			// 
			// btnSendText
			// 
			this.btnSendText.Location = new System.Drawing.Point(462, 54);
			this.btnSendText.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
			this.btnClearText.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
			this.txtCommandText.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
			this.collapsiblePanel1.EndColour = System.Drawing.Color.FromArgb(((System.Byte)(199)), ((System.Byte)(212)), ((System.Byte)(247)));
			this.collapsiblePanel1.Image = null;
			this.collapsiblePanel1.Location = new System.Drawing.Point(8, 8);
			this.collapsiblePanel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.collapsiblePanel1.Name = "collapsiblePanel1";
			this.collapsiblePanel1.PanelState = Salamander.Windows.Forms.PanelState.Expanded;
			this.collapsiblePanel1.Size = new System.Drawing.Size(512, 54);
			this.collapsiblePanel1.StartColour = System.Drawing.Color.White;
			this.collapsiblePanel1.TabIndex = 0;
			this.collapsiblePanel1.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.collapsiblePanel1.TitleFontColour = System.Drawing.Color.Navy;
			this.collapsiblePanel1.TitleText = "Send Command File";
			this.collapsiblePanel1.PanelStateChanged += new Salamander.Windows.Forms.PanelStateChangedEventHandler(this.collapsiblePanel1_PanelStateChanged_1);
			// 
			// btnQueryFile
			// 
			this.btnQueryFile.Location = new System.Drawing.Point(462, 25);
			this.btnQueryFile.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
			this.btnSendFile.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
			this.txtCommandFile.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.txtCommandFile.Name = "txtCommandFile";
			this.txtCommandFile.ReadOnly = true;
			this.txtCommandFile.Size = new System.Drawing.Size(355, 20);
			this.txtCommandFile.TabIndex = 1;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(370, 25);
			this.btnBrowse.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(51, 21);
			this.btnBrowse.TabIndex = 3;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// SBPLCommandDlgNew
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(543, 600);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SBPLCommandDlgNew";
			this.Text = "Send RAW SBPL Commands to Printer";
			this.Load += new System.EventHandler(this.SBPLCommandDlg_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SBPLCommandDlg_FormClosed);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBar2)).EndInit();
			this.collapsiblePanelBar2.ResumeLayout(false);
			this.collapsiblePanel4.ResumeLayout(false);
			this.collapsiblePanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvHex)).EndInit();
			this.collapsiblePanel3.ResumeLayout(false);
			this.collapsiblePanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBar1)).EndInit();
			this.collapsiblePanelBar1.ResumeLayout(false);
			this.collapsiblePanel2.ResumeLayout(false);
			this.collapsiblePanel2.PerformLayout();
			this.collapsiblePanel1.ResumeLayout(false);
			this.collapsiblePanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// ChangeUILangauge must run after InitializeComponent because it overwrites the designer
		/// texts. The window title it sets is later replaced by Load.
		/// </summary>
		public SBPLCommandDlgNew(Main parent, ObviBexer selectedprinter)
		{
			InitializeComponent();
			this.ChangeUILangauge();

			pParent = parent;
			printer = selectedprinter;
		}

		/// <summary>
		/// Builds the controls only; no localized texts are applied and no printer is set.
		/// </summary>
		public SBPLCommandDlgNew()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Builds the title as a prefix plus the trimmed printer name plus an address that depends
        /// on the interface. For example, a parallel printer with Port 1 gives "... [ name : LPT1
        /// ]". Any interface type other than the four listed gets no address part.
        /// </summary>
        private void SBPLCommandDlg_Load(object sender, System.EventArgs e)
		{
			this.lbStatus1.Text = "Ready";
			this.lbStatus2.Text = "";

			this.Text = "Send RAW SBPL Commands to Printer [ " + CommonUtilities.trim(printer.PsName.Trim());
			if (printer.InterfaceType == "LAN INTERFACE")
				this.Text = this.Text + " : " + printer.IpAddr;
			else if (printer.InterfaceType == "SERIAL INTERFACE")
				this.Text = this.Text + " : " + printer.SerialCommSetting.PortName;
			else if (printer.InterfaceType == "PARALLEL INTERFACE")
				this.Text = this.Text + " : LPT" + printer.Port;
            else if (printer.InterfaceType == "USB INTERFACE")
                this.Text = this.Text + " : " + obviBex.Utils.USBHelper.GetPortDisplay(printer.Port);
			this.Text += " ]";
		}

		/// <summary>
		/// Only a file that still exists is accepted. Its full path goes into txtCommandFile, and
		/// its size is shown in the file panel title.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
            
			openFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			openFileDialog1.FilterIndex = 1 ;
            openFileDialog1.Title = obviBex.Resources.MultiLanguage.LanguageStrings.DZOpenSBPLDZ;
			openFileDialog1.RestoreDirectory = true;

			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				if(File.Exists(openFileDialog1.FileName))
				{
					txtCommandFile.Text = openFileDialog1.FileName;
					FileInfo fileInfo = new FileInfo(openFileDialog1.FileName);
					// This replaces the localized panel title with the byte count, e.g. "Send
					// Command File [120 byte]".
					this.collapsiblePanel1.TitleText = "Send Command File [" + fileInfo.Length.ToString() + " byte]";

					this.SetStatusText("File selected : " + openFileDialog1.FileName, 1) ;

				}
				else
					MessageBox.Show("File : " + openFileDialog1.FileName + " does not exist.");
			}
		}

		/// <summary>
		/// Reads the whole file into memory and sends it without waiting for a reply. An empty path
		/// makes ReadAllInFile return null, and the handler then returns without any message. The
		/// success status is shown whenever no exception is thrown.
		/// </summary>
		private void btnSendFile_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			try
			{
				byte[] pandoData = ReadAllInFile(txtCommandFile.Text);
				if (pandoData == null)
				{
					this.Cursor = Cursors.Default;
					return ;
				}
				if (printer.InterfaceType.Equals("LAN INTERFACE"))  //LAN
					CommonUtilities.sendSBPL(printer, pandoData,false);
				else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))  //Serial
					CommonUtilities.setSerialPGCommand(printer,pandoData);
				else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))   //Parallel
					obviBex.Utils.LPTAccess.WriteLPT(printer.Port,pandoData,false);
                else if (printer.InterfaceType.Equals("USB INTERFACE"))
                    CommonUtilities.sendUSBSBPL(printer, pandoData, false);
				
				SetStatusText("Command sent to printer successfully.", 1);
				// The count shown is the array length, which equals the file size in bytes.
				SetStatusText("Total byte sent : " + pandoData.Length, 2);
			}
			catch (Exception except)
			{
                System.Windows.Forms.MessageBox.Show(except.Message, "Exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Clears the previous reply first, then sends the file with a reply expected. Serial uses
		/// sendSerialSBPLCommand here instead of the send-only setSerialPGCommand.
		/// </summary>
		private void btnQueryFile_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			btnClearReceived_Click(null, null);

			try
			{
				byte[] sbplData = ReadAllInFile(txtCommandFile.Text);
				if (sbplData == null)
				{
					this.Cursor = Cursors.Default;
					return ;
				}
                string[] reply = null;
				if (printer.InterfaceType.Equals("LAN INTERFACE"))  //LAN
					reply = CommonUtilities.sendSBPL(printer, sbplData, true);
				else if (printer.InterfaceType.Equals("SERIAL INTERFACE")) //Serial
					reply = CommonUtilities.sendSerialSBPLCommand(printer, sbplData, true);
				else if (printer.InterfaceType.Equals("PARALLEL INTERFACE") )  //Parallel
                    reply = obviBex.Utils.LPTAccess.WriteLPT(printer.Port, sbplData, true);
                else if (printer.InterfaceType.Equals("USB INTERFACE"))
                    reply = CommonUtilities.sendUSBSBPL(printer, sbplData, true);

				// A null or empty array counts as no reply. Otherwise each element is one received
				// byte, so Length is the byte count.
				if (reply == null || reply.Length <= 0)
				{
					SetStatusText("No Reply from Printer", 1) ;
				}
				else
				{
					SetStatusText("Total byte received : " + reply.Length, 2) ;
					ShowReceivedData(reply);
				}

				// Both branches above end here, so label 1 shows this text afterwards even when
				// label 1 was just set to the no-reply message.
				SetStatusText("Command sent to printer successfully.", 1);
			}
			catch (Exception except)
			{
				// The message text is searched for "write" to tell a write failure from a read
				// timeout. Any other message, whatever its cause, is reported under the "Read
				// Timeout" caption.
				if (except.Message.Contains("write"))
				{
					SetStatusText("Cannot write to Printer serial port", 1) ;
					MessageBox.Show(except.Message , "Write Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					SetStatusText("Error! No Reply from Printer", 1) ;
					MessageBox.Show(except.Message, "Read Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Returns null for an empty path so callers can quietly abort. Otherwise it opens the file
		/// read-only, lets other readers share it, and reads it with a single Read call.
		/// </summary>
		public static byte[] ReadAllInFile(string filename)
		{
			if (filename.Length <= 0)
				return null;
			
			//read the sbpl command file into a buffer
			System.IO.FileStream inflip = 
                new System.IO.FileStream(filename,
                System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
			// The buffer is sized from the stream length, and that length is cast to int for the
			// read, so the file must fit in an int-sized array.
			byte[] buffer = new byte[inflip.Length];
			int countbytes = inflip.Read(buffer,0,(int)inflip.Length);
			// A read that returns fewer bytes than the file length throws "Error Reading File"
			// instead of returning a partial buffer.
			if (countbytes != inflip.Length)
				throw new Exception("Error Reading File");
			inflip.Close();

			return buffer;
		}

		/// <summary>
		/// Inserts the character with code 2 at the caret position of the command text box. The
		/// five handlers that follow work the same way, using codes 3, 27, 1, 4 and 5.
		/// </summary>
		private void butSTX_Click(object sender, System.EventArgs e)
		{
			txtCommandText.Text = txtCommandText.Text.Insert(txtCommandText.SelectionStart, (Char.ConvertFromUtf32(2).ToString()));
		}

		private void butETX_Click(object sender, System.EventArgs e)
		{
			txtCommandText.Text = txtCommandText.Text.Insert(txtCommandText.SelectionStart, (Char.ConvertFromUtf32(3).ToString()));
		}

		private void butESC_Click(object sender, System.EventArgs e)
		{
			txtCommandText.Text = txtCommandText.Text.Insert(txtCommandText.SelectionStart, (Char.ConvertFromUtf32(27).ToString()));
		}

		private void butSOH_Click(object sender, System.EventArgs e)
		{
			txtCommandText.Text = txtCommandText.Text.Insert(txtCommandText.SelectionStart, (Char.ConvertFromUtf32(1).ToString()));
		}

		private void butEOT_Click(object sender, System.EventArgs e)
		{
			txtCommandText.Text = txtCommandText.Text.Insert(txtCommandText.SelectionStart, (Char.ConvertFromUtf32(4).ToString()));
		}

		private void butENQ_Click(object sender, System.EventArgs e)
		{
			txtCommandText.Text = txtCommandText.Text.Insert(txtCommandText.SelectionStart, (Char.ConvertFromUtf32(5).ToString()));
		}

		/// <summary>
		/// Sends the command text through the string overloads of the transport helpers, without
		/// waiting for a reply. Trim removes only whitespace such as spaces and line breaks at the
		/// ends, so control characters inserted by the buttons above stay in place.
		/// </summary>
		private void btnSendText_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			string sbplCommand = txtCommandText.Text.Trim();

			try
			{
				if (printer.InterfaceType.Equals("LAN INTERFACE"))  //LAN
					CommonUtilities.sendSBPL(printer, sbplCommand, false);
				else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))  //Serial
					CommonUtilities.setSerialPGCommand(printer, sbplCommand);
				else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))   //Parallel
                    obviBex.Utils.LPTAccess.WriteLPT(printer.Port, sbplCommand, false);
                else if (printer.InterfaceType.Equals("USB INTERFACE"))
                    CommonUtilities.sendUSBSBPL(printer, sbplCommand, false);
				
				SetStatusText("Command sent to printer successfully.", 1);
				// The count shown is the character count of the trimmed string.
				SetStatusText("Total byte sent : " + sbplCommand.Length, 2);
			}
			catch (Exception except)
			{
                System.Windows.Forms.MessageBox.Show(except.Message, "Exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Follows the same steps as btnQueryFile_Click, but sends the trimmed text, and reports
		/// no-reply and error messages on status label 2 instead of label 1.
		/// </summary>
		private void btnQueryText_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			btnClearReceived_Click(null, null);

			string sbplCommand = txtCommandText.Text.Trim();

			try
			{
                string[] reply = null;
				if (printer.InterfaceType.Equals("LAN INTERFACE"))  //LAN
					reply = CommonUtilities.sendSBPL(printer, sbplCommand, true);
				else if (printer.InterfaceType.Equals("SERIAL INTERFACE")) //Serial
					reply = CommonUtilities.sendSerialSBPLCommand(printer, sbplCommand, true);
				else if (printer.InterfaceType.Equals("PARALLEL INTERFACE") )  //Parallel
                    reply = obviBex.Utils.LPTAccess.WriteLPT(printer.Port, sbplCommand, true);
                else if (printer.InterfaceType.Equals("USB INTERFACE"))
                    reply = CommonUtilities.sendUSBSBPL(printer, sbplCommand, true);

				// Same test as in the file query: null or an empty array means the printer sent
				// nothing back.
				if (reply == null || reply.Length <= 0)
				{
					SetStatusText("No Reply from Printer", 2) ;
				}
				else
				{
					SetStatusText("Total byte received : " + reply.Length, 2) ;
					ShowReceivedData(reply);
				}

				SetStatusText("Command sent to printer successfully.", 1);
					
			}
			catch (Exception except)
			{
				// Same "write" substring test as in the file query, used to choose between the
				// write and read messages.
				if (except.Message.Contains("write"))
				{
					SetStatusText("Cannot write to Printer serial port", 2) ;
					MessageBox.Show(except.Message , "Write Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					SetStatusText("Error! No Reply from Printer", 2) ;
					MessageBox.Show(except.Message, "Read Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Copies the selected file into the editor so it can be edited before sending, and does
		/// nothing if no existing file is selected. File.ReadAllText decodes the bytes as text,
		/// whereas Send File passes the raw bytes unchanged.
		/// </summary>
		private void btnFileLoad_Click(object sender, System.EventArgs e)
		{
			if (File.Exists(this.txtCommandFile.Text))
			{
				this.txtCommandText.Text = File.ReadAllText(this.txtCommandFile.Text);
			}
		}

		private void btnClearText_Click(object sender, System.EventArgs e)
		{
			this.txtCommandText.Text = "";
		}

		/// <summary>
		/// Also wired to the hex panel's clear button. Both query handlers call it directly with
		/// null arguments, which it ignores.
		/// </summary>
		private void btnClearReceived_Click(object sender, System.EventArgs e)
		{
			this.txtReceive.Text = "";
			dgvHex.DataSource = null;
			this.txtTotalByte.Text = "";
		}
		/// <summary>
		/// An idx of 1 targets the left label, and any other value targets the right one. Each call
		/// starts that label's timer, whose tick resets the label.
		/// </summary>
		private void SetStatusText(string text, int idx) 
		{
			if (idx == 1)
			{
				this.lbStatus1.Text = text;
				this.timer1.Start();
			}
			else
			{
				this.lbStatus2.Text = text;
				this.timer2.Start();
			}
		}

		/// <summary>
		/// Restores the idle text and stops the timer, so each start produces a single reset.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			this.lbStatus1.Text = "Ready";
			this.timer1.Stop();
		}

		private void timer2_Tick(object sender, System.EventArgs e)
		{
			this.lbStatus2.Text = "";
			this.timer2.Stop();
		}

        /// <summary>
        /// When the file panel collapses, the command text panel and its text box each grow by 30
        /// pixels to fill the space. Expanding it restores heights of 120 and 94.
        /// </summary>
        private void collapsiblePanel1_PanelStateChanged_1(object sender, Salamander.Windows.Forms.PanelEventArgs e)
		{
			if (this.collapsiblePanel1.PanelState == Salamander.Windows.Forms.PanelState.Collapsed)
			{
				this.collapsiblePanel2.Height = 150;
				this.txtCommandText.Height = 124;
			}
			else
			{
				this.collapsiblePanel2.Height = 120;
				this.txtCommandText.Height = 94;
			}
		}

        /// <summary>
        /// Resizing only happens while the hex panel is expanded. Collapsing the ASCII panel
        /// enlarges the hex panel to 215 and shows the grid and its clear button. Expanding the
        /// ASCII panel shrinks the hex panel to 122 and hides them.
        /// </summary>
        private void collapsiblePanel3_PanelStateChanged(object sender, Salamander.Windows.Forms.PanelEventArgs e)
		{
			if (this.collapsiblePanel4.PanelState == Salamander.Windows.Forms.PanelState.Collapsed)
			{
				//do nothing
				return ;
			}

			if (this.collapsiblePanel3.PanelState == Salamander.Windows.Forms.PanelState.Collapsed)
			{
				this.collapsiblePanel4.Height = 215;
				this.dgvHex.Visible = true;
				this.btnHexClear.Visible = true;
			}
			else
			{
				this.collapsiblePanel4.Height = 122;
				this.dgvHex.Visible = false;
				this.btnHexClear.Visible = false;
			}
		}

        /// <summary>
        /// Only acts while the ASCII panel is expanded. Collapsing the hex panel moves it down to
        /// 223 and grows the ASCII panel to 207 and its text box to 172. Expanding it restores the
        /// designer values of 133, 117 and 82.
        /// </summary>
        private void collapsiblePanel4_PanelStateChanged(object sender, Salamander.Windows.Forms.PanelEventArgs e)
		{
			if (this.collapsiblePanel3.PanelState == Salamander.Windows.Forms.PanelState.Collapsed)
			{
				//do nothing
				return ;
			}
			
			if (this.collapsiblePanel4.PanelState == Salamander.Windows.Forms.PanelState.Collapsed)
			{
				this.collapsiblePanel4.Top = 223;

				this.collapsiblePanel3.Height = 207;
				this.txtReceive.Height = 172;
			}
			else
			{
				this.collapsiblePanel4.Top = 133;

				this.collapsiblePanel3.Height = 117;
				this.txtReceive.Height = 82;
			}
		}

		/// <summary>
		/// Expects a non-empty array in which each element is one byte written as a hex string. The
		/// text view converts each element to a character, and the grid lays the original hex
		/// strings out 16 to a row, with column headers 00 to 0F.
		/// </summary>
		private void ShowReceivedData(string[] reply)
		{
			this.txtReceive.Text = "";
			dgvHex.DataSource = null;

			StringBuilder strbuilder = new StringBuilder();
			int i;
			string tmp;
			for(i=0; i<reply.Length; i++)
			{
				tmp = "";
				// For example, "41" becomes 'A' and "00" becomes NUL, which the next line replaces
				// with '.'. Other non-printing bytes are appended unchanged.
				tmp += (char) Conversion.HexToInt(reply[i]);
				strbuilder.Append(tmp.Replace('\0', '.'));
			}
			this.txtReceive.AppendText(strbuilder.ToString());
			

			DataTable dataTable = new DataTable();


			// The row count is rounded up. For 20 bytes, 20 / 16 gives 1, and the remainder of 4
			// adds one more row, so there are 2 rows and the last holds 4 values.
			int numberOfRows = reply.Length / 16;

			if (dataTable != null)
			{
				//create columns
				for(i=0; i<16; i++)
				{
					dataTable.Columns.Add(i.ToString("X2"));
				}

				//create rows
				if (reply.Length % 16 != 0) numberOfRows+=1;
				for(i=0; i<numberOfRows; i++)
				{
					// An empty value array creates a row whose cells are all empty, so unused
					// cells in the last row stay blank.
					dataTable.Rows.Add(new object[]{});
				}
			}
			
			//rows binding
			int j, m=0;
			// m walks through the whole reply across all rows. The break stops at the final byte;
			// with exactly 32 bytes, m reaches 32 at the end of row 2, and no third row exists.
			for(i=0; i<numberOfRows; i++)
			{
				for(j=0; j<16; j++)
				{
					dataTable.Rows[i][j] = reply[m];
					m++;
					if (m == reply.Length) break;
				}
			}

			this.dgvHex.DataSource = dataTable;

			for(int n=0; n<this.dgvHex.Columns.Count; n++)
			{
				// A fixed width of 25 pixels is applied after binding, because the columns only
				// exist once DataSource is set.
				dgvHex.Columns[n].Width = 25;
			}


			// Equals the number of reply elements, one per received byte.
			this.txtTotalByte.Text = reply.Length.ToString();
		}

		/// <summary>
		/// Replaces designer texts with localized strings. Load later replaces the window title,
		/// and Browse later replaces the file panel title. The Clear and Browse buttons reuse
		/// strings from other dialogs.
		/// </summary>
		private void ChangeUILangauge()
		{
			this.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_WindowTitle;
			this.statusStrip1.Text = "statusStrip1";
			this.groupBox2.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_Received;
			this.collapsiblePanel4.TitleText = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_HexData;
			this.btnHexClear.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_ClearAll;
			this.label1.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_TotalByte;
			this.collapsiblePanel3.TitleText = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_AsciiText;
			this.btnClearReceived.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_ClearAll;
			this.groupBox1.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_Send;
			this.collapsiblePanel2.TitleText = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_CommandText;
			this.label2.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_SpecialCharacter + ":";
			this.butETX.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_ETX;
			this.btnFileLoad.Text = "<--" + obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_File;
			this.butESC.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_ESC;
			this.butENQ.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_ENQ;
			this.butSOH.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_SOH;
			this.butEOT.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_EOT;
			this.btnQueryText.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_Query;
			this.butSTX.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_STX;
			this.btnSendText.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_Send;
			this.btnClearText.Text = obviBex.Resources.MultiLanguage.LanguageStrings.FontDownload_Clear;
			this.collapsiblePanel1.TitleText = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_SendCommandFile;
			this.btnQueryFile.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_Query;
			this.btnSendFile.Text = obviBex.Resources.MultiLanguage.LanguageStrings.SBPLCommandDlgNew_Send;
			this.btnBrowse.Text = obviBex.Resources.MultiLanguage.LanguageStrings.FWDownload_LM_Browse;

		}

		/// <summary>
		/// Empty, so closing the form does nothing beyond the default behaviour.
		/// </summary>
		private void SBPLCommandDlg_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			
		}

		/// <summary>
		/// Empty. File panel state changes are handled by collapsiblePanel1_PanelStateChanged_1,
		/// which InitializeComponent wires up.
		/// </summary>
		private void collapsiblePanel1_PanelStateChanged(object sender, Salamander.Windows.Forms.PanelEventArgs e)
		{

		}

		/// <summary>
		/// Empty handler with no effect.
		/// </summary>
		private void collapsiblePanel1_StyleChanged(object sender, System.EventArgs e)
		{

		}
    }
}
