namespace obviBex.dialog
{
    partial class ConfirmGDownload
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmGDownload));
			this.chkWriteToFile = new System.Windows.Forms.CheckBox();
			this.butCancel = new System.Windows.Forms.Button();
			this.butPrint = new System.Windows.Forms.Button();
			this.lblInstruction = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblDownloadImageList = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// chkWriteToFile
			// 
			this.chkWriteToFile.BackColor = System.Drawing.Color.Transparent;
			this.chkWriteToFile.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkWriteToFile.ForeColor = System.Drawing.Color.Gray;
			this.chkWriteToFile.Location = new System.Drawing.Point(9, 108);
			this.chkWriteToFile.Name = "chkWriteToFile";
			this.chkWriteToFile.Size = new System.Drawing.Size(277, 35);
			this.chkWriteToFile.TabIndex = 7;
			this.chkWriteToFile.Text = "Print to file\r\n(No command will be sent to printer)";
			this.chkWriteToFile.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkWriteToFile.UseVisualStyleBackColor = false;
			this.chkWriteToFile.CheckedChanged += new System.EventHandler(this.chkWriteToFile_CheckedChanged);
			// 
			// butCancel
			// 
			this.butCancel.Location = new System.Drawing.Point(150, 139);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(75, 41);
			this.butCancel.TabIndex = 6;
			this.butCancel.Text = "Cancel";
			this.butCancel.UseVisualStyleBackColor = true;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butPrint
			// 
			this.butPrint.Location = new System.Drawing.Point(69, 139);
			this.butPrint.Name = "butPrint";
			this.butPrint.Size = new System.Drawing.Size(75, 41);
			this.butPrint.TabIndex = 5;
			this.butPrint.Text = "Print";
			this.butPrint.UseVisualStyleBackColor = true;
			this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
			// 
			// lblInstruction
			// 
			this.lblInstruction.BackColor = System.Drawing.Color.Transparent;
			this.lblInstruction.Location = new System.Drawing.Point(0, 53);
			this.lblInstruction.Name = "lblInstruction";
			this.lblInstruction.Size = new System.Drawing.Size(293, 52);
			this.lblInstruction.TabIndex = 8;
			this.lblInstruction.Text = "Please ensure the printer is set to";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(0, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(293, 19);
			this.label1.TabIndex = 9;
			this.label1.Text = "The following image ID will be downloaded:";
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// lblDownloadImageList
			// 
			this.lblDownloadImageList.BackColor = System.Drawing.Color.Transparent;
			this.lblDownloadImageList.Location = new System.Drawing.Point(0, 28);
			this.lblDownloadImageList.Name = "lblDownloadImageList";
			this.lblDownloadImageList.Size = new System.Drawing.Size(293, 19);
			this.lblDownloadImageList.TabIndex = 10;
			this.lblDownloadImageList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ConfirmGDownload
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(292, 192);
			this.Controls.Add(this.lblDownloadImageList);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblInstruction);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butPrint);
			this.Controls.Add(this.chkWriteToFile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfirmGDownload";
			this.Text = "Confirm Download";
			this.Load += new System.EventHandler(this.ConfirmGDownload_Load);
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkWriteToFile;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butPrint;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDownloadImageList;

    }
}
