using System.Drawing;
using System;
using System.Windows.Forms;
namespace obviBex.dialog
{
	partial class ConfirmDownload : Form
	{		
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmDownload));
			button1 = new System.Windows.Forms.Button();
			button2 = new System.Windows.Forms.Button();
			lblMessage = new System.Windows.Forms.Label();
			chkWriteToFile = new System.Windows.Forms.CheckBox();
			lblInstruction = new System.Windows.Forms.Label();
			lblMode = new System.Windows.Forms.Label();
			lblFontName = new System.Windows.Forms.Label();
			SuspendLayout();
			//
			//button1
			//
			button1.Location = new System.Drawing.Point(68, 242);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(75, 41);
			button1.TabIndex = 0;
			button1.Text = "Download Now";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new System.EventHandler(button1_Click);
			//
			//button2
			//
			button2.Location = new System.Drawing.Point(149, 242);
			button2.Name = "button2";
			button2.Size = new System.Drawing.Size(75, 41);
			button2.TabIndex = 1;
			button2.Text = "Cancel";
			button2.UseVisualStyleBackColor = true;
			button2.Click += new System.EventHandler(button2_Click);
			//
			//lblMessage
			//
			lblMessage.BackColor = System.Drawing.Color.Transparent;
			lblMessage.Location = new System.Drawing.Point(12, 9);
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new System.Drawing.Size(268, 33);
			lblMessage.TabIndex = 2;
			//
			//chkWriteToFile
			//
			chkWriteToFile.BackColor = System.Drawing.Color.Transparent;
			chkWriteToFile.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			chkWriteToFile.ForeColor = System.Drawing.Color.Gray;
			chkWriteToFile.Location = new System.Drawing.Point(10, 201);
			chkWriteToFile.Name = "chkWriteToFile";
			chkWriteToFile.Size = new System.Drawing.Size(277, 38);
			chkWriteToFile.TabIndex = 4;
			chkWriteToFile.Text = "Print to file\r" + "\n" + "(No command will be sent to printer)";
			chkWriteToFile.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			chkWriteToFile.UseVisualStyleBackColor = false;
			chkWriteToFile.CheckedChanged += new System.EventHandler(chkWriteToFile_CheckedChanged);
			//
			//lblInstruction
			//
			lblInstruction.BackColor = System.Drawing.Color.Transparent;
			lblInstruction.Location = new System.Drawing.Point(9, 156);
			lblInstruction.Name = "lblInstruction";
			lblInstruction.Size = new System.Drawing.Size(275, 42);
			lblInstruction.TabIndex = 5;
			lblInstruction.Text = "Please ensure the printer cartridge is placed properly and is set to";
			//
			//lblMode
			//
			lblMode.AutoSize = true;
			lblMode.BackColor = System.Drawing.Color.Transparent;
			lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			lblMode.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			lblMode.Location = new System.Drawing.Point(49, 170);
			lblMode.Name = "lblMode";
			lblMode.Size = new System.Drawing.Size(78, 13);
			lblMode.TabIndex = 6;
			lblMode.Text = "Online Mode";
			//
			//lblFontName
			//
			lblFontName.BackColor = System.Drawing.Color.Transparent;
			lblFontName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			lblFontName.Location = new System.Drawing.Point(12, 64);
			lblFontName.Name = "lblFontName";
			lblFontName.Size = new System.Drawing.Size(268, 61);
			lblFontName.TabIndex = 7;
			lblFontName.Visible = false;
			//
			//ConfirmDownload
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			ClientSize = new System.Drawing.Size(292, 285);
			Controls.Add(this.lblFontName);
			Controls.Add(this.lblMode);
			Controls.Add(this.lblInstruction);
			Controls.Add(this.chkWriteToFile);
			Controls.Add(this.lblMessage);
			Controls.Add(this.button2);
			Controls.Add(this.button1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ConfirmDownload";
			ShowInTaskbar = false;
			SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Confirm Download";
			ResumeLayout(false);
			PerformLayout();
		}
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.CheckBox chkWriteToFile;
		private System.Windows.Forms.Label lblInstruction;
		private System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.Label lblFontName;
		#endregion
	}
}
