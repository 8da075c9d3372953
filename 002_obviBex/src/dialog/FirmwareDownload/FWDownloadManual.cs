/*
 * Runs a manual firmware download for one printer: the user picks a folder, and its .rpu and .mot
 * files are listed (in flash mode, names containing "boot" are left out), reordered or removed,
 * then sent one file per Continue click. Each click sends START_MOT on the UI thread, puts the
 * form into its busy state and hands the file bytes to a nested SendFile running on a worker
 * thread. When the send returns, the worker marshals updateDownloadStatus(true) back to the UI
 * thread through m_DelegateFWDownloadStatus. Once the static fileIndex reaches the list count, the
 * dialog switches to Finish. The Tag strings of the two buttons ("Continue"/"Finish",
 * "Cancel"/"Abort") hold the state that the click and closing handlers test.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using obviBex.Resources.MultiLanguage;
using obviBex.Utils;
using System.Threading;

namespace obviBex.dialog.FirmwareDownload {
	/// <summary>
	/// Dialog form that keeps the ordered file list and the send position; the nested SendFile does
	/// the transport work.
	/// </summary>
	public class FWDownloadManual : System.Windows.Forms.Form {
		
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Bound to updateDownloadStatus in the constructor so a worker thread can reach the form
		/// through Control.Invoke instead of touching controls directly.
		/// </summary>
		public DelegateUpdateFWDownloadStatus m_DelegateFWDownloadStatus;
		private PictureBox printerImg;
		private GroupBox groupBox1;
		private PictureBox printerLogo;
		private TextBox txtInfoName;
		private GroupBox groupBox2;
		private TextBox txtInstruction;
		private Label lblDownloadMode;
		private Label lblDownloadText;
		private GroupBox groupBox3;
		private Button btnDown;
		private Button btnRemove;
		private Button btnUp;
		private ListBox firmwareList;
		private Label lblSize;
		private Label label16;
		private Button btnBrowse;
		private TextBox txtFirmwarePath;
		private Label label3;
		private Label lblFileNote;
		private Button btnContinue;
		private Button btnCancel;
		/// <summary>
		/// Folder chosen in doBrowseDirectory; list items hold bare file names, so full paths are
		/// rebuilt from this when files are removed or sent.
		/// </summary>
		private DirectoryInfo directoryInfo = null;
		/// <summary>
		/// Set true when a send starts and false once every listed file has been sent.
		/// </summary>
		private bool started_flag;
		/// <summary>
		/// Running byte total of the listed files; btnRemove_Click subtracts from it, and a new
		/// folder selection resets it.
		/// </summary>
		private long totalFile_length;
		/// <summary>
		/// Either FLASH_DOWNLOAD or BOOT_DOWNLOAD; it decides both the file filter and the
		/// instruction texts.
		/// </summary>
		private int mode = -1;
		/// <summary>
		/// Index of the next list entry to send. It is static, so all instances share it; it is
		/// reset to 0 only by a folder selection, not by the constructor.
		/// </summary>
		private static int fileIndex = -1;
		private ObviBexer printer;
		/// <summary>
		/// Static flag set by a confirmed Abort so that FormClosing does not ask a second time; the
		/// constructor clears it for each new dialog.
		/// </summary>
		private static Boolean closeForm_flag = false;
		public static string START_MOT = '\u0004' + "1";
		public static int FLASH_DOWNLOAD = 0;
		public static int BOOT_DOWNLOAD = 1;

		/// <summary>
		/// Order matters: controls must exist (InitializeComponent) before displayInfo fills them,
		/// and the localized captions then overwrite the designer defaults.
		/// </summary>
		public FWDownloadManual(ObviBexer printer, int mode) {
			this.printer = printer;
			this.mode = mode;
			closeForm_flag = false;
			InitializeComponent();
			// Created before any send can start, because SendFile.sendCmdFile invokes this field
			// from the worker thread.
			m_DelegateFWDownloadStatus = new DelegateUpdateFWDownloadStatus(updateDownloadStatus);
			displayInfo();

            //多语言
            btnBrowse.Text = LanguageStrings.FWDownload_LM_Browse;        //BROWSE
            btnCancel.Text = LanguageStrings._Cancel;
            btnContinue.Text = LanguageStrings.FWContinueDZ;
            label16.Text = LanguageStrings.FWDownload_LM_TotalFsize + " :";      //Totoal File Size :
            label3.Text = LanguageStrings.FWDownload_SelectFile;          //Select File
            groupBox1.Text = LanguageStrings.FWSelectedPrinterDZ;         //选择打印机
            groupBox2.Text = LanguageStrings.FWDownloadProcedureDZ;       //下载过程
            lblDownloadText.Text = LanguageStrings.FormatDownloadCmd_DownloadMode;   //具体下载step
            groupBox3.Text = LanguageStrings.FWDownload_FWFileToDwn;      //下载固件

            this.Text = LanguageStrings.FWFirmDownlManualDZ;             //Firmware download

        }

        /// <summary>
        /// false marks a send in progress; true marks a finished send. It runs on the UI thread
        /// both directly and through Invoke from SendFile.
        /// </summary>
        public void updateDownloadStatus(Boolean flag) {
			if (flag == false) {
				this.Cursor = Cursors.WaitCursor;
				this.btnContinue.Enabled = false;
				this.btnUp.Enabled = false;
				this.btnDown.Enabled = false;
				// The Tag switch to "Abort" is what makes btnCancel_Click and FormClosing ask for
				// confirmation while a send is running.
				this.btnCancel.Text = LanguageStrings._Abort;
				this.btnCancel.Tag = "Abort";
			} else {
				this.Cursor = Cursors.Default;
				// Up and Down are re-enabled whatever the current selection is; the next selection
				// change recomputes them.
				this.btnContinue.Enabled = true;
				this.btnUp.Enabled = true;
				this.btnDown.Enabled = true;
				// fileIndex is incremented in btnContinue_Click after the worker starts. The
				// Invoke from the worker cannot run until that click handler returns, so here it
				// already counts the file just sent. Example with three files: after the third
				// send fileIndex is 3, equal to Count, so the completion message shows. After the
				// first send it is 1, and the dialog simply waits for the next Continue.
				if (fileIndex == this.firmwareList.Items.Count) {
					MessageBox.Show(LanguageStrings.FWFilesTrCompletesDZ + "\r\n" + LanguageStrings.FWPleaseRestartThePrinterDZ, LanguageStrings.Main_IFConfPrint, MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.btnContinue.Text = LanguageStrings.FWFinishDZ;
					// The "Finish" tag makes the next Continue click close the form instead of
					// sending.
					this.btnContinue.Tag = "Finish";
					this.btnCancel.Text = LanguageStrings._Cancel;
					// Cancel is restored only after the last file; between files the Abort tag
					// stays, so closing still asks for confirmation.
					this.btnCancel.Tag = "Cancel";
					this.started_flag = false;
				}
			}
		}

		private void btnBrowse_Click(object sender, System.EventArgs e) {
			doBrowseDirectory();
		}

		/// <summary>
		/// The dialog result is not checked; only a non-empty SelectedPath loads a folder.
		/// </summary>
		private void doBrowseDirectory() {
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
			folderBrowserDialog.ShowDialog();
			if (folderBrowserDialog.SelectedPath != null && !folderBrowserDialog.SelectedPath.Equals("")) {
				directoryInfo = new DirectoryInfo(folderBrowserDialog.SelectedPath);
				txtFirmwarePath.Text = folderBrowserDialog.SelectedPath;
				displayFirmwareFiles(folderBrowserDialog.SelectedPath);
				// Set after displayFirmwareFiles returns. If the model check below re-opens this
				// browser recursively, the innermost accepted folder wins and the index still ends
				// at 0.
				fileIndex = 0;
			}
		}

		/// <summary>
		/// Rebuilds the list and the size total from scratch for the given folder.
		/// </summary>
		private void displayFirmwareFiles(String path) {
			if (path != null && !path.Equals("")) {
				firmwareList.Items.Clear();
				totalFile_length = 0;
				string firmware_ext = "*.rpu;*.mot";
				// GetFiles takes one pattern at a time, so each extension is queried separately
				// and the results are concatenated, .rpu files first.
				string[] extension = firmware_ext.Split(';');
				ArrayList fileCollection = new ArrayList();
				directoryInfo = new DirectoryInfo(path);
				foreach (string ext in extension) {
					fileCollection.AddRange(directoryInfo.GetFiles(ext));
				}

				FileInfo[] files = (FileInfo[])fileCollection.ToArray(typeof(FileInfo));
				if (files != null) {
					for (int i = 0; i < files.Length; i++) {
						// Any name containing "start.mot" is skipped because the start command is
						// sent separately from START_MOT.
						if (files[i].Name.ToLower().IndexOf("start.mot") == -1) {
							if (mode == BOOT_DOWNLOAD) { //boot mode
								firmwareList.Items.Add(files[i].Name);
								totalFile_length += files[i].Length;
							} else if (mode == FLASH_DOWNLOAD && files[i].Name.ToLower().IndexOf("boot") == -1) { //FLASH mode
								firmwareList.Items.Add(files[i].Name);
								totalFile_length += files[i].Length;
							}
						}
					}
					lblSize.Text = ""+ formatFileSize(totalFile_length);
					// The check runs over every file found, including ones filtered out of the
					// list above.
					checkFirmwareFiles(files); //進行 "完整" 型號名稱檢查
				}
			}
		}

		//進行 "完整" 型號名稱檢查
		private void checkFirmwareFiles(FileInfo[] files) {
			// Warns when any file name (other than exactly start.mot) lacks the model's numeric
			// prefix. Example for the GT series: "13.main.mot" passes and "41.main.mot" triggers
			// the warning.
			bool isFinish = true;
			string modelShortName = "";
			if (printer.Model.Equals(ObviBexer.GTSeries)) {
				modelShortName = "13.";
			} else if (printer.Model.Equals(ObviBexer.HR2Series)) {
				modelShortName = "41.";
			} else if (printer.Model.Equals(ObviBexer.CL6Series)) {
				modelShortName = "05.";
			}

			if (files != null) {
				for (int i = 0; i < files.Length; i++) {
					// StartsWith here is case-sensitive on the original name, while the start.mot
					// test is done on the lowercased name.
					if (!files[i].Name.ToLower().Equals("start.mot") && !files[i].Name.StartsWith(modelShortName)) {
						isFinish = false;
						break;
					}
				}
			}
			
			if (!isFinish) {
				DialogResult dr = MessageBox.Show(LanguageStrings.FWDownload_ModelNameNotmatch + Environment.NewLine +
					LanguageStrings.FontDownload_ClearCartQ3 , LanguageStrings.Main_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				// Answering No re-opens the folder browser, which reloads the list and runs this
				// check again.
				if (dr == DialogResult.No) {
					doBrowseDirectory();
				}
			}
		}

		//格式化檔案大小的顯示: ≤ 1024 即以 bytes 顯示, 大於 1024 即以 K 顯示
		private String formatFileSize(long length) {
			// Sizes over 1024 bytes drop their last three digits and get a thousands comma.
			// Example: 1234567 becomes "1234", then "1,234", giving "1,234 KBytes"; 800 gives
			// "800Bytes", and exactly 1024 stays "1024Bytes".
			String sizeDisplay = "" + length;
			if (length > 1024) {
				sizeDisplay = sizeDisplay.Substring(0, sizeDisplay.Length - 3);
				if (sizeDisplay.Length > 3) {
					sizeDisplay = sizeDisplay.Insert(sizeDisplay.Length - 3, ",");
				}
				sizeDisplay += " K";
			}
			sizeDisplay += "Bytes";
			return sizeDisplay;
		}

		private void btnRemove_Click(object sender, System.EventArgs e) {
			int index = firmwareList.SelectedIndex;
			if (index != -1 && index < firmwareList.Items.Count) {
				// The size is read again from disk so that the total stays in step with what
				// displayFirmwareFiles added.
				String filePath = directoryInfo.FullName + "\\" + firmwareList.Items[index].ToString();
				FileInfo tmpFile = new FileInfo(filePath);
				totalFile_length -= tmpFile.Length;
				lblSize.Text = "" + formatFileSize(totalFile_length);
				firmwareList.Items.RemoveAt(index);
			}
		}

		/// <summary>
		/// Swaps the selected item with the one above it. Setting SelectedIndex fires
		/// SelectedIndexChanged, which re-enables the arrow buttons for the new position.
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e) {
			int index = firmwareList.SelectedIndex;
			if (index != -1 && index != 0) {
				Object value = firmwareList.Items[index];
				firmwareList.Items[index] = firmwareList.Items[index - 1];
				firmwareList.Items[index - 1] = value;
				firmwareList.SelectedIndex = index - 1;
			}
		}

		private void btnDown_Click(object sender, System.EventArgs e) {
			int index = firmwareList.SelectedIndex;
			// The mirror of btnUp_Click; the last item cannot move down.
			if (index != -1 && index != (firmwareList.Items.Count - 1)) {
				Object value = firmwareList.Items[index];
				firmwareList.Items[index] = firmwareList.Items[index + 1];
				firmwareList.Items[index + 1] = value;
				firmwareList.SelectedIndex = index + 1;
			}
		}

		/// <summary>
		/// All three list buttons are disabled first, then enabled only where the selected position
		/// allows: Remove for any selection, Up when not first, Down when not last.
		/// </summary>
		private void firmwareList_SelectedIndexChanged(object sender, System.EventArgs e) {
			int index = this.firmwareList.SelectedIndex;
			btnUp.Enabled = false;
			btnDown.Enabled = false;
			btnRemove.Enabled = false;
			if (index > -1) {
				btnRemove.Enabled = true;
			} else {
				return;
			}
			if (index > 0) {
				btnUp.Enabled = true;
			}
			if (index < firmwareList.Items.Count - 1) {
				btnDown.Enabled = true;
			}
		}

		/// <summary>
		/// seq 0 is the text shown before sending, and seq 1 the text shown after a send starts.
		/// Seq 1 has a text only in flash mode, so in boot mode, and for models not covered below,
		/// the result is an empty string.
		/// </summary>
		private string getDownloadMessages(int seq) {
			String cl_flash_msg = "1. "+LanguageStrings.FWSetDsw2OnDZ + Environment.NewLine +
			"2. "+ LanguageStrings.FWPowUpThePrintYouDZ + Environment.NewLine +
			"3. "+ LanguageStrings.FWPressContinuDZ;
			String cl_flash_started_msg = "1. "+LanguageStrings.FWMonitorProgBaronLCDDZ + Environment.NewLine +
			"2. "+LanguageStrings.FWThePRintGiveBeepDZ + Environment.NewLine +
			"3. "+LanguageStrings.FWPressFeedFlDownReadyDZ + Environment.NewLine +
			"4. "+LanguageStrings.FWPressContBtToDWNLDZ + Environment.NewLine;
			String cl_boot_msg = "1. "+ LanguageStrings.FWSetDsw2OnDZ + Environment.NewLine +
			"2. "+ LanguageStrings.FWPowUpPrinterwhilepressDZ + Environment.NewLine +
			"3. "+ LanguageStrings.FWShouldSeedownOnLCDDZ + Environment.NewLine +
			"4. "+ LanguageStrings.FWPressFeedBrnDZ + Environment.NewLine +
			"5. "+ LanguageStrings.FWProgDownlMessonLCDDZ + Environment.NewLine +
			"6. "+ LanguageStrings.FWpressContToDownlDZ;

			// The GT flash text is built in two pieces and then joined; the result matches the
			// other messages built with single expressions.
			String gt_flash_msg = "1. "+ LanguageStrings.FWPressHoldKeyDZ + Environment.NewLine;
			String gt_flash_msg_next = "2. "+ LanguageStrings.DZTurnOnPrintDZ+"."+Environment.NewLine;
			gt_flash_msg_next += "3. " + LanguageStrings.DzDownlWaitMessOnLCDDZ + Environment.NewLine;
			gt_flash_msg_next += "4. " + LanguageStrings.FWPressContinuDZ;
			gt_flash_msg += gt_flash_msg_next;
			String gt_flash_started_msg = "1. " + LanguageStrings.FWMonitorProgBaronLCDDZ + Environment.NewLine +
			"2. " + LanguageStrings.DZTheLCDWillShowDZ + Environment.NewLine +
			"3. "+ LanguageStrings.DZPressContBtnWhenDZ;
			String gt_boot_msg = "1. " + LanguageStrings.DZPressAndHoldFunctDZ + Environment.NewLine +
			"2. " + LanguageStrings.DZTurnOnPrintDZ + Environment.NewLine +
			"3. "+ LanguageStrings.DZshouldSeebootDownlDZ + Environment.NewLine +
			"4. " + LanguageStrings.DZSelInterfandPressEnterDZ + Environment.NewLine +
			"5. " + LanguageStrings.DZShouldSeeSelIntfcDZ + Environment.NewLine +
			"6. " + LanguageStrings.DZSelectIF2DZ + Environment.NewLine +
			"7. "+ LanguageStrings.DZPrDownlReadyDZ + Environment.NewLine +
			"8. "+ LanguageStrings.FWpressContToDownlDZ;

			if (printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.GZSeries) 
				|| printer.Model.Equals(ObviBexer.LMSeries) || printer.Model.Equals(ObviBexer.M59Series)) {
				if (seq == 0) {
					if (this.mode == FLASH_DOWNLOAD)
						return cl_flash_msg;
					else
						return cl_boot_msg;
				} else if (seq == 1 && this.mode == FLASH_DOWNLOAD) {
					return cl_flash_started_msg;
				}
			} else if (printer.Model.Equals(ObviBexer.GTSeries)) {
				if (seq == 0) {
					if (this.mode == FLASH_DOWNLOAD)
						return gt_flash_msg;
					else
						return gt_boot_msg;
				} else if (seq == 1 && this.mode == FLASH_DOWNLOAD) {
					return gt_flash_started_msg;
				}
			} else if (printer.Model.Equals(ObviBexer.HR2Series)) {
				if (seq == 0) {
					if (this.mode == FLASH_DOWNLOAD)
						return gt_flash_msg;
					else
						return gt_boot_msg;
				} else if (seq == 1 && this.mode == FLASH_DOWNLOAD) {
					return gt_flash_started_msg;
				}
			}
			return "";
		}

		/// <summary>
		/// Fills the printer panel, the file note, the mode label and the pre-send instructions;
		/// the constructor calls it once.
		/// </summary>
		private void displayInfo() {
			showPicture();
			showText();
			showFileNote();
			if (this.mode == FLASH_DOWNLOAD) {
				lblDownloadMode.Text = LanguageStrings.FWFlashDownload;
			} else {
				lblDownloadMode.Text = LanguageStrings.FWBootDownload;
			}
			txtInstruction.Text = getDownloadMessages(0);
		}

		private void showFileNote() {
			//(START.MOT)
			this.lblFileNote.Text = "1. " + LanguageStrings.FWFileNotNeededDZ.Replace("MyValue", "START.mot") + Environment.NewLine;
			lblFileNote.Text += "2." + LanguageStrings.FWTheFirmwFilesWillBeDZ + Environment.NewLine;//(the firmw files will be downloaded)
			lblFileNote.Text += "   " + LanguageStrings.FWPlsUseArroBtnsDZ;//(please use arrow buttons to adjust the sending sequence of the files)
		}

		private void showText() {
			txtInfoName.Text = LanguageStrings.Main_PrinterName + " : " + printer.PsName + Environment.NewLine;
			txtInfoName.Text += LanguageStrings.Main_Model + " : " + printer.Model + Environment.NewLine;
			if (printer.InterfaceType.Equals("LAN INTERFACE")) {
				txtInfoName.Text += LanguageStrings.Main_IPAddress + " : " + printer.IpAddr + Environment.NewLine;
				txtInfoName.Text += LanguageStrings.Main_MacAddress + " : " + printer.MacAddr + Environment.NewLine;
			} else if (printer.InterfaceType.Equals("SERIAL INTERFACE")) {
				txtInfoName.Text += LanguageStrings.Main_SerialComm + Environment.NewLine;//(Serial Comm.)
				// Only the first character of the Parity setting is shown, giving a compact port
				// summary in the form (speed,bits,parity,stop).
				txtInfoName.Text += LanguageStrings.Main_ComPort + " : " +
				printer.SerialCommSetting.PortName + " (" + printer.SerialCommSetting.BitPerSecond + "," +
				printer.SerialCommSetting.DataBits + "," + printer.SerialCommSetting.Parity[0] + "," + printer.SerialCommSetting.StopBits + ")" +
				Environment.NewLine;
			} else if (printer.InterfaceType.Equals("PARALLEL INTERFACE")) {
				txtInfoName.Text += LanguageStrings.Main_LPTComm + Environment.NewLine;//(LPT port)
				txtInfoName.Text += LanguageStrings.Main_LPTPort + " : LPT" + printer.Port + Environment.NewLine;
			} else if (printer.InterfaceType.Equals("USB INTERFACE")) {
				txtInfoName.Text += LanguageStrings.FWUSBPortComDZ + Environment.NewLine;
				txtInfoName.Text += LanguageStrings.FWUSBPortDZ + " : " + USBHelper.GetPortDisplay(printer.Port) + Environment.NewLine;
			}
			txtInfoName.Text += LanguageStrings.Main_FirmwareVersion + " : " + printer.FirmwareVersion;
			
			// Word wrap is off for this box, so a horizontal scroll bar is turned on only when
			// some line measures wider than the box plus 5 pixels.
			Graphics g = this.txtInfoName.CreateGraphics();
			this.txtInfoName.ScrollBars = ScrollBars.None;
			foreach (string str in this.txtInfoName.Lines)
				if ((int)g.MeasureString(str, this.txtInfoName.Font).Width > this.txtInfoName.Size.Width + 5) {
					this.txtInfoName.ScrollBars = ScrollBars.Horizontal;
					break;
				}
			g.Dispose();
		}

		private void showPicture() {
			// Both the printer picture and the logo are loaded from manifest resources embedded in
			// this assembly, chosen by model.
			Assembly executingAssem = Assembly.GetExecutingAssembly();
			if (printer.Model.Equals(ObviBexer.CLSERIES)) {
				printerImg.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.printer.cl408e.gif"));
				printerLogo.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.CL_big.gif"));
            } else if (printer.Model.Equals(ObviBexer.CL4NXSeries)) {
				printerImg.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.printer.CL4NX.gif"));
				printerLogo.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.CL4NX_big.gif"));
			} else if (printer.Model.Equals(ObviBexer.M59Series)) {
				printerImg.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.printer.M5900RVe.gif"));
				printerLogo.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.M59_big.gif"));
			} else if (printer.Model.Equals(ObviBexer.GZSeries)) {
				printerImg.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.printer.GZ4e.gif"));
				printerLogo.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.GZ4e_big.gif"));
			} else if (printer.Model.Equals(ObviBexer.GTSeries)) {
				printerImg.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.printer.GTPrinter.gif"));
				printerLogo.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.GT_big.gif"));
			} else if (printer.Model.Equals(ObviBexer.HR2Series)) {
				printerImg.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.printer.HR2Printer.gif"));
				printerLogo.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.HR2_big.gif"));
			} else if (printer.Model.Equals(ObviBexer.CZ4Series)) {
				printerImg.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.printer.CZ4Printer.gif"));
				printerLogo.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.CZ4_big.gif"));
			} else if (printer.Model.Equals(ObviBexer.GLSeries)) {
				printerImg.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.printer.GLPrinter.gif"));
				printerLogo.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.gl_big.gif"));
			} else if (printer.Model.Equals(ObviBexer.CL6Series)) {
				printerImg.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.printer.cl6xxe.gif"));
				printerLogo.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.CL_big.gif"));
			} else if (printer.Model.Equals(ObviBexer.LMSeries)) {
				printerImg.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.printer.LM4xxe.gif"));
				printerLogo.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.LM_big.gif"));
			} else if (printer.Model.Equals(ObviBexer.S84Series)) {
				printerImg.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.printer.S84.gif"));
				printerLogo.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.s84_big.GIF"));
			} else if (printer.Model.Equals(ObviBexer.CTSeries)) {
				printerImg.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.printer.CT4xxi.gif"));
				printerLogo.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.CT_big.gif"));
			} else if (printer.Model.Equals(ObviBexer.CW4Series)) {
				printerImg.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.printer.CT4xxi.gif"));
				printerLogo.Image = System.Drawing.Image.FromStream(executingAssem.GetManifestResourceStream("obviBex.Resources.images.CT_big.gif"));
			} else {
				// Models not listed clear both pictures.
				printerImg.Image = null;
				printerLogo.Image = null;
			}
		}

		private void btnContinue_Click(object sender, System.EventArgs e) {
			// Tag is compared instead of Text because the Text is localized.
			if (this.btnContinue.Tag.Equals("Finish")) {
				Close();
			} else
				if (this.firmwareList.Items == null || this.firmwareList.Items.Count == 0) {
					MessageBox.Show(LanguageStrings.FWSelFirmwareFilesDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				} else {
					// Once fileIndex reaches Count this does nothing until a new folder resets it,
					// which leaves the last item selected.
					if (fileIndex < this.firmwareList.Items.Count) {
						String cur_file = directoryInfo.FullName + "\\" + firmwareList.Items[fileIndex].ToString();
						// Selecting the item shows the user which file is about to go and also
						// updates the arrow and remove buttons.
						firmwareList.SelectedIndex = fileIndex;
						DialogResult result = MessageBox.Show(LanguageStrings.FWAreYouSureToDownlDZ + "\r\n" + cur_file,
								LanguageStrings.Main_Question, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						if (result == DialogResult.OK) {
							started_flag = true;
							SendFile sf = new SendFile(this.printer);
							// The start command goes out synchronously on the UI thread, so it
							// reaches the printer before the worker begins sending the file.
							sf.sendStartCmd();
							updateDownloadStatus(false);
							// Returns right after starting the worker, so the instruction text and
							// index update happen while the file is still being sent.
							sendFirmwareFile(cur_file); //send the fimware files
																				 
							txtInstruction.Text = getDownloadMessages(1);
							fileIndex++;
						}
					}
				}
		}

		/// <summary>
		/// Reads the whole file into memory on the UI thread, then sends it on a new thread so the
		/// form keeps handling messages.
		/// </summary>
		private void sendFirmwareFile(String filename) {
			StreamReader reader = new StreamReader(filename);

			byte[] buffer = CommonUtilities.ReadFully(reader.BaseStream, 0);
			reader.Close();
			Thread thread = null;
			// This SendFile holds the form so that it can report completion through the delegate.
			SendFile sf = new SendFile(this, printer, buffer);
			thread = new Thread(sf.sendCmdFile);
			thread.Start();
		}

		private void btnCancel_Click(object sender, System.EventArgs e) {
			// During a send, closing needs a Yes answer; the flag stops FormClosing from asking
			// again.
			if (btnCancel.Tag.Equals("Abort")) {
				DialogResult result1 = MessageBox.Show(LanguageStrings.FWItsAppIsNotComplDZ + "\r\n" + LanguageStrings.FWsureToAbordDZ,
						LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (result1 == DialogResult.Yes) {
					closeForm_flag = true;
					Close();
				}
			} else {
				Close();
			}
		}

		private void FWDownloadManual_FormClosing(object sender, FormClosingEventArgs e) {
			// Catches closes that did not come through btnCancel, such as the title bar button; No
			// sets Cancel so the form stays open.
			if (btnCancel.Tag.Equals("Abort") && !closeForm_flag) {
				DialogResult result1 = MessageBox.Show(LanguageStrings.FWItsAppIsNotComplDZ + "\r\n" + LanguageStrings.FWsureToAbordDZ,
						LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (result1 == DialogResult.Yes) {
					Close();
				} else
					e.Cancel = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Only the components container is disposed here; the controls belong to the base
			// form.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FWDownloadManual));
			this.printerImg = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtInfoName = new System.Windows.Forms.TextBox();
			this.printerLogo = new System.Windows.Forms.PictureBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtInstruction = new System.Windows.Forms.TextBox();
			this.lblDownloadMode = new System.Windows.Forms.Label();
			this.lblDownloadText = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblFileNote = new System.Windows.Forms.Label();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.firmwareList = new System.Windows.Forms.ListBox();
			this.lblSize = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.txtFirmwarePath = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnContinue = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.printerImg)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.printerLogo)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// printerImg
			// 
			this.printerImg.Location = new System.Drawing.Point(121, 19);
			this.printerImg.Name = "printerImg";
			this.printerImg.Size = new System.Drawing.Size(88, 77);
			this.printerImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.printerImg.TabIndex = 1;
			this.printerImg.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtInfoName);
			this.groupBox1.Controls.Add(this.printerLogo);
			this.groupBox1.Controls.Add(this.printerImg);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(221, 209);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Selected Printer";
			// 
			// txtInfoName
			// 
			this.txtInfoName.BackColor = System.Drawing.Color.White;
			this.txtInfoName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtInfoName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Italic);
			this.txtInfoName.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.txtInfoName.Location = new System.Drawing.Point(6, 102);
			this.txtInfoName.Multiline = true;
			this.txtInfoName.Name = "txtInfoName";
			this.txtInfoName.ReadOnly = true;
			this.txtInfoName.Size = new System.Drawing.Size(203, 102);
			this.txtInfoName.TabIndex = 11;
			this.txtInfoName.WordWrap = false;
			// 
			// printerLogo
			// 
			this.printerLogo.Location = new System.Drawing.Point(48, 51);
			this.printerLogo.Name = "printerLogo";
			this.printerLogo.Size = new System.Drawing.Size(67, 45);
			this.printerLogo.TabIndex = 2;
			this.printerLogo.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtInstruction);
			this.groupBox2.Controls.Add(this.lblDownloadMode);
			this.groupBox2.Controls.Add(this.lblDownloadText);
			this.groupBox2.Location = new System.Drawing.Point(12, 227);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(599, 209);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Download Procedure";
			// 
			// txtInstruction
			// 
			this.txtInstruction.BackColor = System.Drawing.Color.White;
			this.txtInstruction.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtInstruction.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.txtInstruction.ForeColor = System.Drawing.Color.MidnightBlue;
			this.txtInstruction.Location = new System.Drawing.Point(7, 35);
			this.txtInstruction.Multiline = true;
			this.txtInstruction.Name = "txtInstruction";
			this.txtInstruction.ReadOnly = true;
			this.txtInstruction.Size = new System.Drawing.Size(585, 168);
			this.txtInstruction.TabIndex = 12;
			this.txtInstruction.WordWrap = false;
			// 
			// lblDownloadMode
			// 
			this.lblDownloadMode.AutoSize = true;
			this.lblDownloadMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDownloadMode.Location = new System.Drawing.Point(94, 19);
			this.lblDownloadMode.Name = "lblDownloadMode";
			this.lblDownloadMode.Size = new System.Drawing.Size(0, 13);
			this.lblDownloadMode.TabIndex = 1;
			// 
			// lblDownloadText
			// 
			this.lblDownloadText.AutoSize = true;
			this.lblDownloadText.Location = new System.Drawing.Point(6, 19);
			this.lblDownloadText.Name = "lblDownloadText";
			this.lblDownloadText.Size = new System.Drawing.Size(91, 13);
			this.lblDownloadText.TabIndex = 0;
			this.lblDownloadText.Text = "Download Mode: ";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.BackColor = System.Drawing.Color.Transparent;
			this.groupBox3.Controls.Add(this.lblFileNote);
			this.groupBox3.Controls.Add(this.btnDown);
			this.groupBox3.Controls.Add(this.btnRemove);
			this.groupBox3.Controls.Add(this.btnUp);
			this.groupBox3.Controls.Add(this.firmwareList);
			this.groupBox3.Controls.Add(this.lblSize);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Controls.Add(this.btnBrowse);
			this.groupBox3.Controls.Add(this.txtFirmwarePath);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Location = new System.Drawing.Point(239, 12);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(372, 209);
			this.groupBox3.TabIndex = 15;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Firmware File to Download";
			// 
			// lblFileNote
			// 
			this.lblFileNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFileNote.Location = new System.Drawing.Point(6, 152);
			this.lblFileNote.Name = "lblFileNote";
			this.lblFileNote.Size = new System.Drawing.Size(359, 52);
			this.lblFileNote.TabIndex = 15;
			// 
			// btnDown
			// 
			this.btnDown.Enabled = false;
			this.btnDown.Image = obviBex.Properties.Resources.down;
			this.btnDown.Location = new System.Drawing.Point(199, 77);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(24, 23);
			this.btnDown.TabIndex = 14;
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Enabled = false;
			this.btnRemove.Image = obviBex.Properties.Resources.delete;
			this.btnRemove.Location = new System.Drawing.Point(225, 64);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(24, 23);
			this.btnRemove.TabIndex = 13;
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnUp
			// 
			this.btnUp.Enabled = false;
			this.btnUp.Image = obviBex.Properties.Resources.up;
			this.btnUp.Location = new System.Drawing.Point(199, 53);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(24, 23);
			this.btnUp.TabIndex = 12;
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// firmwareList
			// 
			this.firmwareList.FormattingEnabled = true;
			this.firmwareList.Location = new System.Drawing.Point(9, 54);
			this.firmwareList.Name = "firmwareList";
			this.firmwareList.Size = new System.Drawing.Size(189, 95);
			this.firmwareList.TabIndex = 11;
			this.firmwareList.SelectedIndexChanged += new System.EventHandler(this.firmwareList_SelectedIndexChanged);
			// 
			// lblSize
			// 
			this.lblSize.Location = new System.Drawing.Point(259, 78);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(99, 18);
			this.lblSize.TabIndex = 10;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(255, 64);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(82, 13);
			this.label16.TabIndex = 9;
			this.label16.Text = "Total File Size : ";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(292, 30);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// txtFirmwarePath
			// 
			this.txtFirmwarePath.Location = new System.Drawing.Point(9, 32);
			this.txtFirmwarePath.Name = "txtFirmwarePath";
			this.txtFirmwarePath.ReadOnly = true;
			this.txtFirmwarePath.Size = new System.Drawing.Size(277, 20);
			this.txtFirmwarePath.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(8, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Select File";
			// 
			// btnContinue
			// 
			this.btnContinue.Location = new System.Drawing.Point(233, 443);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(75, 23);
			this.btnContinue.TabIndex = 16;
			this.btnContinue.Tag = "Continue";
			this.btnContinue.Text = "Continue";
			this.btnContinue.UseVisualStyleBackColor = true;
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(314, 443);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 17;
			this.btnCancel.Tag = "Cancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FWDownloadManual
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(623, 504);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnContinue);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(12, 0);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FWDownloadManual";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Firmware Download (Manual)";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FWDownloadManual_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.printerImg)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.printerLogo)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		//==========================================================
		// To send the file from a separate thread
		//==========================================================
		private class SendFile {
			/// <summary>
			/// Each instance serves one operation: either the start command or one file send.
			/// </summary>
			private ObviBexer printer;
			private byte[] buffer;
			private FWDownloadManual parent;

			/// <summary>
			/// Used for file sends; parent receives the completion call.
			/// </summary>
			public SendFile(FWDownloadManual parent, ObviBexer printer, byte[] buffer) {
				this.parent = parent;
				this.printer = printer;
				this.buffer = buffer;
			}

			/// <summary>
			/// Start-only constructor: parent and buffer stay unset, so only sendStartCmd is used
			/// with it.
			/// </summary>
			public SendFile(ObviBexer printer) {
				this.printer = printer;
			}

			/// <summary>
			/// Runs on the worker thread. It chooses the sender that matches the interface string;
			/// an unmatched interface sends nothing but still reports completion.
			/// </summary>
			public void sendCmdFile() {
				if (printer.InterfaceType.Equals("LAN INTERFACE")) {
					CommonUtilities.sendSBPL(printer, buffer, false);
				} else if (printer.InterfaceType.Equals("PARALLEL INTERFACE")) {
					CommonUtilities.sendLPTSBPL(printer, buffer, false);
				} else if (printer.InterfaceType.Equals("SERIAL INTERFACE")) {
					CommonUtilities.sendSerialSBPLCommand(printer, buffer, false);
				} else if (printer.InterfaceType.Equals("USB INTERFACE")) {
					CommonUtilities.sendUSBSBPL(printer, buffer, false);
				}
				try {
					// Invoke runs updateDownloadStatus(true) on the UI thread. The two exceptions
					// are swallowed because the form may already have been closed or disposed by
					// then.
					parent.Invoke(parent.m_DelegateFWDownloadStatus, new Object[] { true });
				} catch (ObjectDisposedException) {
				} catch (InvalidOperationException) {
				}
			}

			/// <summary>
			/// Uses the same interface dispatch as sendCmdFile but sends the fixed START_MOT string
			/// and reports nothing back.
			/// </summary>
			public void sendStartCmd() {
				if (printer.InterfaceType.Equals("LAN INTERFACE")) {
					CommonUtilities.sendSBPL(printer, FWDownloadManual.START_MOT, false);
				} else if (printer.InterfaceType.Equals("PARALLEL INTERFACE")) {
					CommonUtilities.sendLPTSBPL(printer, FWDownloadManual.START_MOT, false);
				} else if (printer.InterfaceType.Equals("SERIAL INTERFACE")) {
					CommonUtilities.sendSerialSBPLCommand(printer, FWDownloadManual.START_MOT, false);
				} else if (printer.InterfaceType.Equals("USB INTERFACE")) {
					CommonUtilities.sendUSBSBPL(printer, FWDownloadManual.START_MOT, false);
				}
			}
		}

	}
}
