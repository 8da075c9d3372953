/*
 * Manages a list of printer format definitions read from text files, and sends those formats to a
 * registered printer and memory slot for download, test printing or deletion. The list can also be
 * saved to and loaded from a binary file. Every action looks the printer up in regPrinterList by
 * the text of cbRegPrinter. It turns the slot combo's index into a slot number, with some models
 * overriding that number. Slow printer work runs on worker threads, which hand results back to the
 * UI thread through the delegate fields, called with Invoke or BeginInvoke. In each list row,
 * sub-item 1 holds the format id and sub-item 2 holds the data. An ImageIndex of 0 marks the row
 * as present on the printer; -1 marks it as only listed locally.
 */
namespace obviBex.dialog
{
    using log4net;
    using obviBex;
    using obviBex.APICommand;
    using obviBex.APICommand.FontCommands;
    using obviBex.Resources.MultiLanguage;
    using obviBex.Utils;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class NXFormatDownload : Form
    {
        /// <summary>
        /// Written into every saved list file right after the marker. LoadFontListFromFile rejects
        /// versions below 1 and accepts any higher value.
        /// </summary>
        private const int GraphicsListFormatVersion = 1;
        /// <summary>
        /// First string in a saved list file. LoadFontListFromFile compares it before reading
        /// anything else and refuses the file on any mismatch.
        /// </summary>
        private const string MagicCode = "INFO: Format List Data Storage";
        private Button btnClose;
        private Button btnDelete;
        private Button btnDeleteALL;
        private Button btnDownload;
        private Button btnLoadList;
        private Button btnOpen;
        private Button btnSaveList;
        private Button btnTestPrint;
        private Button btnCardStatus;
        private Button btnCardFormat;
        private ComboBox cbRegPrinter;
        private ComboBox cbSlotNumber;
        private IContainer components;
        /// <summary>
        /// Delegate fields bound in the constructor. Workers call them through Invoke or
        /// BeginInvoke, so the cursor, labels and list are only changed on the form's own thread.
        /// </summary>
        public DelegateChangeCursor m_DelegateChangeCursor;
        public DelegateClearAllFormat m_DelegateClearAllFormat;
        public DelegateCheckExitingFormat m_DelegateCheckExitingFormat;
        public DelegateFormatInformation m_DelegateFormatInformation;
        public DelegateUpdateIntMemSpace m_DelegateUpdateIntMemSpace;
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Keys are the exact display strings placed in cbRegPrinter, because every lookup uses
        /// cbRegPrinter.SelectedItem.ToString(). Two printers with the same display string would
        /// make Dictionary.Add throw in populateRegPrinter.
        /// </summary>
        private Dictionary<string, ObviBexer> regPrinterList = new Dictionary<string, ObviBexer>();
        private int cbpp = 1;
        private int FsizeMax = 0x1869f;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Supplies the printer nodes and the currently selected tree node that populateRegPrinter
        /// reads.
        /// </summary>
        private Main parent;
        /// <summary>
        /// Callback for bkw_DoFormatDelete results. It is posted with BeginInvoke, so the worker
        /// does not wait for the message box.
        /// </summary>
        private DelegateObject fOnEndFD;
        /// <summary>
        /// Callback for bkw_DoFDDWN results, posted the same way.
        /// </summary>
        private DelegateObject fOnEndFDDWN;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lbRegIDInfo;
        private Label txt_intMemInfo;
        private ListView listViewToDownload;
        private GroupBox groupBox1;
        private GroupBox grpSelectPictureFile;
        private GroupBox grpSelectPrinter;
        private GroupBox intMem_grp;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button butDisplayFormat;
        private NumericUpDown neRegID;
        private PictureBox pictureBox1;
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Path of the file most recently picked in btnOpen_Click. DoOpenFile appends it to the
        /// format id to build the list-item key, so it must be set before DoOpenFile runs.
        /// </summary>
        private string ImgFileName;
        /// <summary>
        /// Printer captured on the UI thread before the display or memory refresh work, so
        /// sendRefreshFontSize can read it without touching the combo box from another thread.
        /// </summary>
        private ObviBexer currentSelectPrinter;
        private ToolTip toolTip1;
        /// <summary>
        /// Serial speed saved by DisplayLogo before it forces 115200. The bkw_End handlers write it
        /// back for MB200I/MB400I/MB410I printers on a serial interface.
        /// </summary>
        private string ori_bps = "";
        /// <summary>
        /// DownloadStart and TestGPrint read this through WriteToFileName after PrintFormatToFile
        /// returns OK, and pass it on as the output file name.
        /// </summary>
        private string writeToFileName = "";
        /// <summary>
        /// Row under the most recent mouse press in the list, or null when empty space was clicked.
        /// Delete, Download, Test Print and the context-menu handlers act on it.
        /// </summary>
        private ListViewItem toDownloadItem;
        private FormatDownloadCmd.FormatDownloadInfo gdItem;
        /// <summary>
        /// Each new worker started from this form replaces the reference. FormClosing interrupts
        /// only the thread held here at that moment.
        /// </summary>
        private Thread myThread;
        /// <summary>
        /// FormClosing does not stop this thread. sendRefreshFontSize checks IsHandleCreated before
        /// its last Invoke calls instead.
        /// </summary>
        private Thread intMemRefreshThread;
        /// <summary>
        /// Created on demand by startStatusWait. stopStatusWait closes it and sets it to null, so
        /// the next start builds a new dialog.
        /// </summary>
        private StatusWaitDialog waitstatusdlg;

        /// <summary>
        /// Download, Delete and Test Print start disabled until a list row is pressed. Filling the
        /// printer combo selects the entry for the main tree's selected node. Through
        /// cbRegPrinter_SelectedIndexChanged, that selection also fills the slot combo before the
        /// form is shown.
        /// </summary>
        public NXFormatDownload(Main _parent)
        {
            this.InitializeComponent();
            this.parent = _parent;
            this.btnDownload.Enabled = false;
            this.btnDelete.Enabled = false;
            this.btnTestPrint.Enabled = false;
            this.fOnEndFD = new DelegateObject(this.bkw_EndFormatDelete);
            this.fOnEndFDDWN = new DelegateObject(this.bkw_EndFDDWN);
            this.m_DelegateChangeCursor = new DelegateChangeCursor(this.changeCursor);
            this.m_DelegateUpdateIntMemSpace = new DelegateUpdateIntMemSpace(this.UpdateInternalMemory);
            this.m_DelegateFormatInformation = new DelegateFormatInformation(this.UpdateLogoInformation);
            this.m_DelegateClearAllFormat = new DelegateClearAllFormat(this.UpdateClearAllInformation);
            this.m_DelegateCheckExitingFormat = new DelegateCheckExitingFormat(this.ConfirmClearAll);
            this.populateRegPrinter();
            this.ChangeUILangauge();
            this.setImageList();
            // Disabled only after populateRegPrinter has chosen the entry, so the printer picked
            // in the main window stays fixed while this form is open.
            this.cbRegPrinter.Enabled = false;
        }

        public string WriteToFileName
        {
            get
            {
                return this.writeToFileName;
            }
            set
            {
                this.writeToFileName = value;
            }
        }

        /// <summary>
        /// Sends a card-format command for the selected slot when both a printer and a slot are
        /// chosen. The result of the send is not checked; the success box follows a fixed 9-second
        /// wait.
        /// </summary>
        private void btnCardFormat_Click(object sender, EventArgs e)
        {
            if (cbRegPrinter.SelectedItem != null && cbSlotNumber.SelectedIndex != -1)
            {
                ObviBexer printer = regPrinterList[cbRegPrinter.SelectedItem.ToString()];
                string format = "BJF";
                // CG2, CG4, CZ4, HR2 and CL4NX models use the "FM" code here; every other model
                // keeps "BJF".
                if ((printer.Model == ObviBexer.CG2Series) || (printer.Model == ObviBexer.CG4Series) || (printer.Model == ObviBexer.CZ4Series) || (printer.Model == ObviBexer.HR2Series) || printer.Model == ObviBexer.CL4NXSeries)
                    format = "FM";
                
                string slotType = "1";
                // The slot number is the combo index plus one, so the first entry sends "1". The
                // "1" assigned just above is always overwritten.
                slotType = (cbSlotNumber.SelectedIndex + 1).ToString();
                // DR308e and GZ always send slot "2", whatever is selected. The GZ list has only
                // EXTENDED_MEMORY, so its single entry would otherwise be "1".
                if (printer.Model == ObviBexer.DR308e || printer.Model == ObviBexer.GZSeries)
                    slotType = "2";
                if (cbSlotNumber.SelectedIndex == 2)
                {
                    // S84EX/S86EX slot lists are INTERNAL_FLASH, SD_CARD, USB_MEMORY. Choosing the
                    // third entry (index 2) would give "3", but it is sent as "2" instead.
                    if (printer.Model == ObviBexer.S84EXSeries || printer.Model == ObviBexer.S86EXSeries)
                    {
                        slotType = "2";
                    }
                }
                
                // Builds four escape-led parts: A; CC followed by the slot digit; the format code
                // followed by fixed text; and Z. Each escape character goes through
                // ChangeCharSBPLNonStd together with the printer instead of being inserted as is.
                string cmd = CommonUtilities.ChangeCharSBPLNonStd('\x1b', printer) + "A" + CommonUtilities.ChangeCharSBPLNonStd('\x1b', printer) + "CC" + slotType + CommonUtilities.ChangeCharSBPLNonStd('\x1b', printer) + format + "TELRIVIACard" + CommonUtilities.ChangeCharSBPLNonStd('\x1b', printer) + "Z";
                this.Cursor = Cursors.WaitCursor;
                CommonUtilities.GenericSendSBPL(printer, cmd, false);                
                // Sleeps on the UI thread, so the window does not respond for nine seconds before
                // the message appears.
                Thread.Sleep(9000);
                this.Cursor = Cursors.Default;
                MessageBox.Show(LanguageStrings.SBPLCommSentToPrSuccDZ);
            }
        }

        /// <summary>
        /// Sends a card-status request for the selected slot. Its code is "FP" for CG2, CG4, CZ4
        /// and HR2 and "BJS" for everything else; unlike card formatting, CL4NX is not in the "FP"
        /// group.
        /// </summary>
        private void btnCardStatus_Click(object sender, EventArgs e)
        {
            if (cbRegPrinter.SelectedItem != null && cbSlotNumber.SelectedIndex != -1)
            {
                ObviBexer printer = regPrinterList[cbRegPrinter.SelectedItem.ToString()];
                string format = "BJS";
                if ((printer.Model == ObviBexer.CG2Series) || (printer.Model == ObviBexer.CG4Series) || (printer.Model == ObviBexer.CZ4Series) || (printer.Model == ObviBexer.HR2Series))
                    format = "FP";

                string slotType = "1";
                // Same index-plus-one rule as card formatting, but there is no S84EX/S86EX remap
                // here, so the third entry on those models is sent as "3".
                slotType = (cbSlotNumber.SelectedIndex + 1).ToString();
                if (printer.Model == ObviBexer.DR308e || printer.Model == ObviBexer.GZSeries)
                    slotType = "2";

                string cmd = CommonUtilities.ChangeCharSBPLNonStd('\x1b', printer) + "A" + CommonUtilities.ChangeCharSBPLNonStd('\x1b', printer) + "CC" + slotType + CommonUtilities.ChangeCharSBPLNonStd('\x1b', printer) + format + CommonUtilities.ChangeCharSBPLNonStd('\x1b', printer) + "Z";
                this.Cursor = Cursors.WaitCursor;
                CommonUtilities.GenericSendSBPL(printer, cmd, false);                
                this.Cursor = Cursors.Default;
                MessageBox.Show(LanguageStrings.GDMcstpsSentDZ);
            }
        }
        
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Deletes the pressed row's format from the printer on the UI thread, using the slot
        /// number derived the same way as for downloading. Only an exception leads to the error
        /// box; the Boolean that DeleteFormat returns is not examined.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.toDownloadItem != null)
            {
                ObviBexer printer = this.regPrinterList[this.cbRegPrinter.SelectedItem.ToString()];                
                // The format id comes from sub-item 1 of the row. int.Parse needs that text to be
                // a plain integer.
                int formatId = int.Parse(this.toDownloadItem.SubItems[1].Text);
                int slotId = 1;
                slotId = this.cbSlotNumber.SelectedIndex + 1;
                if (printer.Model == ObviBexer.DR308e || printer.Model == ObviBexer.GZSeries)
                    slotId = 2;

                if (this.cbSlotNumber.SelectedIndex == 2)
                {
                    if (printer.Model == ObviBexer.S84EXSeries || printer.Model == ObviBexer.S86EXSeries)
                    {
                        slotId = 2;
                    }
                }


                try
                {
                    // The warning is shown first, and the delete starts only after the user
                    // dismisses it.
                    MessageBox.Show(LanguageStrings.GDmakeSureIsinOnlModeDZ, LanguageStrings.Main_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    FormatDownloadCmd.DeleteFormat(slotId, formatId, printer);
                    // Clearing the image index marks the row as no longer on the printer. The next
                    // mouse press then offers Download instead of Remove.
                    this.toDownloadItem.ImageIndex = -1;
                    MessageBox.Show(LanguageStrings.MFormat_DeletedSucVal.Replace("<value1>", LanguageStrings.MFormat_Format).Replace("<value2>", formatId.ToString()), LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, LanguageStrings.UDPAssign_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Worker that expects an object array ordered as printer, slot string, format id, lm,
        /// Fchr, file name. It loads the image file, selects the slot, sends the graphic, then ends
        /// download mode. It posts [ret, printer, finalMessage] to bkw_EndFDDWN.
        /// </summary>
        private void bkw_DoFDDWN(object Argument)
        {
            object[] msgArry = (object[])Argument;
            string fileName = (string)msgArry[5];
            string ret = "";
            string finalMessage = "";
            ObviBexer printer = (ObviBexer)msgArry[0];
            string slotType = (string)msgArry[1];
            int formatId = (int)msgArry[2];
            int lm = (int)msgArry[3];
            
            string Fchr = (string)msgArry[4];

            try
            {
                // The bitmap is loaded only for its width and height. The bytes actually sent come
                // from the second load, and the bitmap is disposed once both are read.
                Bitmap bmp = CxImageClassLib.CxImageCL.LoadCXImage1bppBMP(fileName, lm);
                int w = bmp.Width;
                int h = bmp.Height;

                Thread.Sleep(500);
                byte[] imgbytes = CxImageClassLib.CxImageCL.LoadCXImage1bppBytesData(fileName, lm);
                Thread.Sleep(500);

                bmp.Dispose();

                // Models other than MB200I, MB400I, MB410I and CT series wait an extra five
                // seconds before the slot is selected.
                if (printer.Model != ObviBexer.MB200I && printer.Model != ObviBexer.MB400I && printer.Model != ObviBexer.MB410I && printer.Model != ObviBexer.CTSeries)
                {
                    Thread.Sleep(5000);
                }
                if (GraphicDownloadCmd.SendSelectSlot(printer, slotType, fileName))
                {
                    if (printer.Model == ObviBexer.CL4NXSeries)
                    {
                        // CL4NX printers take the DE path, and its returned string becomes the
                        // result text directly. The first two characters of printer.Protocol are
                        // passed along, so Protocol must have at least two characters.
                        ret = GraphicDownloadCmd.SendGraphicDE(imgbytes, formatId, w, h, Path.GetFileName(fileName), imgbytes.Length, printer, Fchr, printer.Protocol.Substring(0, 2));
                    }
                    else if (GraphicDownloadCmd.SendGraphicFD(imgbytes, formatId, w, h, Path.GetFileName(fileName), imgbytes.Length, printer, Fchr))
                    {
                        ret = LanguageStrings.GDLogoDownlSuccDZ;
                    }
                    else
                    {
                        Thread.Sleep(1000);
                        ret = LanguageStrings.GDLogoDownlFailDZ;
                    }
                }
                else
                {
                    // Failing to select the slot becomes an exception. The catch below turns it
                    // into the download-failure text plus this message, and still tries to end
                    // download mode.
                    throw new Exception(LanguageStrings.GDunableToselectDZ);
                }
                finalMessage = this.EndDownloadMode(printer, Fchr);
            }
            catch (ThreadInterruptedException)
            {
                return;
            }
            catch (Exception x)
            {
                // Guarded separately so that an interrupt during the one-second pause still exits
                // quietly. Any other failure while ending download mode is dropped, leaving
                // finalMessage empty.
                try
                {
                    ret = LanguageStrings.GDFToDownlLogoDZ + " " + x.Message;
                    Thread.Sleep(1000);
                    finalMessage = this.EndDownloadMode(printer, Fchr);
                }
                catch (ThreadInterruptedException)
                {
                    return;
                }
                catch (Exception)
                {
                }
            }
            object[] paramArry = new object[3];
            paramArry[0] = ret;
            paramArry[1] = printer;
            paramArry[2] = finalMessage;
            // BeginInvoke queues bkw_EndFDDWN on the UI thread and returns straight away, so the
            // worker finishes without waiting for the user.
            this.BeginInvoke(this.fOnEndFDDWN, new object[] { paramArry });
        }

        /// <summary>
        /// Worker form of the delete. It expects an object array of printer, int slot, int format
        /// id and file name, waits five seconds for most models, then posts [ret, printer, ""] to
        /// bkw_EndFormatDelete. An interrupt ends it without posting.
        /// </summary>
        private void bkw_DoFormatDelete(object Argument)
        {
            object[] msgArry = (object[])Argument;
            ObviBexer printer = (ObviBexer)msgArry[0];
            int slotType = (int)msgArry[1];
            int formatId = (int)msgArry[2];           
            string fileName = (string)msgArry[3];
            string ret = "";
            string finalMessage = "";
            try
            {
                if (printer.Model != ObviBexer.MB200I && printer.Model != ObviBexer.MB400I && printer.Model != ObviBexer.MB410I && printer.Model != ObviBexer.CTSeries)
                {
                    Thread.Sleep(5000);
                }
                if (FormatDownloadCmd.DeleteFormat(slotType, formatId, printer))
                {
                    ret = LanguageStrings.MFormat_DeletedSucVal.Replace("<value1>", LanguageStrings.MFormat_Format).Replace("<value2>", formatId.ToString());
                }
                else
                {
                    Thread.Sleep(1000);
                    // A false result from DeleteFormat is reported as no reply from the printer,
                    // after a one-second pause.
                    ret = LanguageStrings.UDPAssignIPCfg_NoReplyFromPrinter;
                }
            }
            catch (ThreadInterruptedException)
            {
                return;
            }
            catch (Exception x)
            {
                try
                {
                    ret = LanguageStrings.GDFailToDelLogoDZ + " " + x.Message;
                    Thread.Sleep(1000);                    
                }
                catch (ThreadInterruptedException)
                {
                    return;
                }
                catch (Exception)
                {
                }                
            }
            object[] paramArry = new object[3];
            paramArry[0] = ret;
            paramArry[1] = printer;
            paramArry[2] = finalMessage;
            this.BeginInvoke(this.fOnEndFD, new object[] { paramArry });
        }

        /// <summary>
        /// Runs on the UI thread when a graphic download finishes. It closes the wait dialog,
        /// restores the serial speed that DisplayLogo changed, re-enables Close and marks the
        /// pressed row as present.
        /// </summary>
        private void bkw_EndFDDWN(object e_result)
        {
            object[] resultArray = (object[])e_result;
            string msg = (string)resultArray[0];
            ObviBexer printer = (ObviBexer)resultArray[1];
            string extraMsg = "";
            // The length check lets a two-element result array through, with no extra text.
            if (resultArray.Length > 2)
            {
                extraMsg = (string)resultArray[2];
            }
            this.stopStatusWait();
            if (printer.Model == ObviBexer.MB200I || printer.Model == ObviBexer.MB400I || printer.Model == ObviBexer.MB410I)
            {
                if (printer.InterfaceType == "SERIAL INTERFACE")
                {
                    printer.SerialCommSetting.BitPerSecond = this.ori_bps;
                }
            }
            this.btnClose.Enabled = true;
            this.Cursor = Cursors.Default;
            if (this.toDownloadItem != null)
            {
                this.toDownloadItem.ImageIndex = 0;
            }
            // The title and icon depend only on whether msg begins with the literal "Fail". Any
            // other text gets the success title.
            if (!msg.StartsWith("Fail"))
            {
                MessageBox.Show(msg + "\r\n\r\n" + extraMsg, LanguageStrings.GDLogoDownlSuccDZ, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(msg + "\r\n\r\n" + extraMsg, LanguageStrings.GDLogoDownlFailDZ, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// UI-thread end of a delete. It does the same cleanup as bkw_EndFDDWN, but leaves the list
        /// rows unchanged.
        /// </summary>
        private void bkw_EndFormatDelete(object e_result)
        {
            object[] resultArray = (object[])e_result;
            string msg = (string)resultArray[0];
            ObviBexer printer = (ObviBexer)resultArray[1];
            string extraMsg = "";
            if (resultArray.Length > 2)
            {
                extraMsg = (string)resultArray[2];
            }
            stopStatusWait();
            if (printer.Model == ObviBexer.MB200I || printer.Model == ObviBexer.MB400I || printer.Model == ObviBexer.MB410I)
            {
                if (printer.InterfaceType == "SERIAL INTERFACE")
                {
                    printer.SerialCommSetting.BitPerSecond = this.ori_bps;
                }
            }
            this.btnClose.Enabled = true;
            this.Cursor = Cursors.Default;
            if (!msg.StartsWith("Fail"))
            {
                MessageBox.Show(msg + "\r\n\r\n" + extraMsg, LanguageStrings.GDLogoDelSuccessDZ, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(msg + "\r\n\r\n" + extraMsg, LanguageStrings.GDLogoDeleteFailedDZ, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        
        /// <summary>
        /// Copies the pressed row's id and data into gdItem, waits one second (0x3e8 ms), then
        /// opens ConfirmFormatDownload modally with the printer model and gdItem. With no row
        /// pressed, it shows the select-a-format error instead.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (this.toDownloadItem != null)
            {
                ObviBexer printer = this.regPrinterList[this.cbRegPrinter.SelectedItem.ToString()];                
                this.gdItem = new FormatDownloadCmd.FormatDownloadInfo();
                // Convert.ToInt32 needs sub-item 1 to hold a number. Rows added by DoOpenFile
                // always take it from neRegID, which keeps it between 1 and 999.
                this.gdItem.formatId = Convert.ToInt32(this.toDownloadItem.SubItems[1].Text);
                this.gdItem.formatData = this.toDownloadItem.SubItems[2].Text;
                Thread.Sleep(0x3e8);
                new ConfirmFormatDownload(this, printer.Model, this.gdItem).ShowDialog();
            }
            else
            {
                MessageBox.Show(LanguageStrings.MFormat_PleaseSelect.Replace("<value>", LanguageStrings.MFormat_Format.ToLower()), LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sends gdItem to the printer. With confirmDownload true, it first asks PrintFormatToFile
        /// for a target file and returns on anything but OK; with false it passes null as the file
        /// name. An exception from SendFormat is not caught here and reaches the caller.
        /// </summary>
        public void DownloadStart(bool confirmDownload)
        {
            string writeToFile = "";
            if (confirmDownload)
            {
                PrintFormatToFile ptoFile = new PrintFormatToFile(this, "Format");
                if (ptoFile.ShowDialog() == DialogResult.OK)
                {
                    writeToFile = this.WriteToFileName;
                }
                else
                {
                    return;
                }
            }
            else
            {
                writeToFile = null;
            }
            this.Cursor = Cursors.WaitCursor;
            ObviBexer printer = this.regPrinterList[this.cbRegPrinter.SelectedItem.ToString()];
            int slotType = 1;            
            // Slot number is index plus one, with DR308e and GZ forced to 2 and the third
            // S84EX/S86EX entry mapped to 2. This is the same rule as card formatting and
            // deletion.
            slotType = this.cbSlotNumber.SelectedIndex + 1;
            if (printer.Model == ObviBexer.DR308e || printer.Model == ObviBexer.GZSeries)
                slotType = 2;
            
            if (this.cbSlotNumber.SelectedIndex == 2)
            {
                if (printer.Model == ObviBexer.S84EXSeries || printer.Model == ObviBexer.S86EXSeries)
                {
                    slotType = 2;
                }
            }
            this.Cursor = Cursors.WaitCursor;
            // Blocks the UI thread for two seconds (0x7d0 ms). The wait cursor is reset before
            // SendFormat runs.
            Thread.Sleep(0x7d0);
            this.Cursor = Cursors.Default;
            FormatDownloadCmd.SendFormat(slotType, Convert.ToInt32(this.gdItem.formatId), this.gdItem.formatData, printer, writeToFile);
            // Shown whenever SendFormat returns without throwing; no result value is checked.
            MessageBox.Show(LanguageStrings.FormatDownloadCmd_Success, LanguageStrings.AssignIP_Info, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (this.toDownloadItem != null)
            {
                // Marks the pressed row as present on the printer, so the context menu then offers
                // Remove for it.
                this.toDownloadItem.ImageIndex = 0;
            }
            this.Cursor = Cursors.Default;
        }
        
        /// <summary>
        /// After a yes/no confirmation, calls DeleteFormat with -1 in place of a single format id,
        /// for the derived slot. The local list is not changed.
        /// </summary>
        private void btnDeleteALL_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(LanguageStrings.MFormat_AreYou.Replace("<value>", LanguageStrings.MFormat_Format.ToLower()), LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                ObviBexer printer = this.regPrinterList[this.cbRegPrinter.SelectedItem.ToString()];                
                int slotId = 1;
                slotId = this.cbSlotNumber.SelectedIndex + 1;
                if (printer.Model == ObviBexer.DR308e || printer.Model == ObviBexer.GZSeries)
                    slotId = 2;

                if (this.cbSlotNumber.SelectedIndex == 2)
                {
                    if (printer.Model == ObviBexer.S84EXSeries || printer.Model == ObviBexer.S86EXSeries)
                    {
                        slotId = 2;
                    }
                }


                try
                {
                    MessageBox.Show(LanguageStrings.GDmakeSureIsinOnlModeDZ, LanguageStrings.Main_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    FormatDownloadCmd.DeleteFormat(slotId, -1, printer);                    
                    MessageBox.Show(LanguageStrings.MFormat_DeletedSuc.Replace("<value>", LanguageStrings.MFormat_Format.ToLower()), LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, LanguageStrings.UDPAssign_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        
        #region Clear ALl Formats
        /// <summary>
        /// UI-thread target of m_DelegateCheckExitingFormat. It goes ahead only when fontMemory has
        /// entries and message equals the font-retrieval success text; otherwise it just shows
        /// message. If logoExist is set the user must agree before the clearing worker starts, and
        /// declining shows the not-cleared notice.
        /// </summary>
        private void ConfirmClearAll( bool logoExist, FontMemory fontMemory, string message)
        {
            this.stopStatusWait();
            this.btnClose.Enabled = true;
            this.Cursor = Cursors.Default;
            if ((fontMemory != null) && (fontMemory.FontConfig.Length > 0) && message.Equals(LanguageStrings.FontDownloadCommand_FontRetrievalSuccess))
            {
                DialogResult result = DialogResult.Yes;
                ObviBexer printer = this.regPrinterList[this.cbRegPrinter.SelectedItem.ToString()];
                string str = LanguageStrings.FontDownload_LogoExisitProceed;
                if (logoExist)
                {
                    result = MessageBox.Show(str, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                if (result == DialogResult.Yes)
                {
                    this.myThread = new Thread(new ParameterizedThreadStart(this.ClearingAllFormats));
                    this.myThread.Name = "ClearingAllFormats";
                    // The worker gets [printer, slot name]. Storing it in myThread lets
                    // FormClosing interrupt it.
                    this.myThread.Start(new object[] { printer, this.cbSlotNumber.SelectedItem.ToString() });
                }
                else
                {
                    MessageBox.Show(LanguageStrings.FontDownload_FontsNotclear +" "+LanguageStrings.FWDownload_CT_PlsRestartPrn, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show(message, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Worker that unpacks [printer, slot name] and then only ends download mode for the
        /// printer. The returned text is dropped, nothing is posted back to the UI, and failures
        /// are only logged at debug level.
        /// </summary>
        private void ClearingAllFormats(object Argument)
        {
            try
            {
                object[] msgArry = (Argument) as object[];
                ObviBexer printer = (ObviBexer)msgArry[0];
                string slotType = (string)msgArry[1];
                EndDownloadMode(printer, null);
            }
            catch (Exception ex)
            {
                log.Debug("GraphicsDownload(ClearingAllFormats): " + ex.Message);
            }
            
        }

        /// <summary>
        /// UI-thread target of m_DelegateClearAllFormat. It always shows message. When message
        /// begins with the clear-successful text, rows whose sub-item 3 reads "Logo [FD Command]"
        /// and are marked present are unmarked.
        /// </summary>
        private void UpdateClearAllInformation(bool successful, string message)
        {
            stopStatusWait();
            this.btnClose.Enabled = true;
            this.Cursor = Cursors.Default;            
            MessageBox.Show(message, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (message.StartsWith(LanguageStrings.FontDownloadCommand_ClearFontSuccessful))
            {
                ListView list = listViewToDownload;
                // Walks from the last row to the first. Only image indexes change, so no row is
                // removed during the walk.
                for (int i = list.Items.Count - 1; i > -1; i--)
                {
                    if (list.Items[i].ImageIndex == 0 && list.Items[i].SubItems[3].Text.Equals("Logo [FD Command]"))
                    {
                        listViewToDownload.Items[i].ImageIndex = -1;
                    }
                }
            }
        }
        #endregion

        private void CheckExistingLogo(object Argument)
        {
            try
            {
                object[] msgArry = (Argument) as object[];
                ObviBexer printer = (ObviBexer)msgArry[0];
                string slotNumber = (string)msgArry[1];                
            }
            catch (Exception ex)
            {
                log.Debug("GraphicsDownload(CheckExistingLogo): " + ex.Message);
            }
        }

        /// <summary>
        /// Target of m_DelegateChangeCursor, so a worker thread can change the form's cursor
        /// through Invoke.
        /// </summary>
        private void changeCursor(Cursor cursor)
        {
            this.Cursor = cursor;
        }

        /// <summary>
        /// Adds one format row from file text, using the current neRegID value as its id. It
        /// rejects the text if any row already has that id or if the text lacks "/N,". The new row
        /// starts unmarked, and the id then advances so the next file gets a fresh number.
        /// </summary>
        private void DoOpenFile(string pDta)
        {
            for (int i = 0; i < this.listViewToDownload.Items.Count; i++)
            {
                // Compares the text of sub-item 1 against neRegID.Text. An id already present,
                // including one shown from the printer, blocks the add.
                if (this.listViewToDownload.Items[i].SubItems[1].Text.Equals(this.neRegID.Text))
                {
                    MessageBox.Show(LanguageStrings.MFormat_FormatExists.Replace("<value>", LanguageStrings.MFormat_Format), LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            if (!pDta.Contains("/N,"))
            {
                MessageBox.Show(LanguageStrings.MFormat_InvalidSyntax.Replace("<value>", LanguageStrings.MFormat_Format), LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The key is the id followed by the full file path; it is only used to find the item
            // again on the next lines.
            string key = this.neRegID.Text + this.ImgFileName;
            this.listViewToDownload.Items.Add(key, "", 0);
            this.listViewToDownload.Items[key].SubItems.Add(this.neRegID.Text);
            this.listViewToDownload.Items[key].SubItems.Add(pDta);
            // Items.Add set image 0 from its third argument, so the row is reset here to unmarked.
            this.listViewToDownload.Items[key].ImageIndex = -1;
            this.ChangeFormatId();
        }

        /// <summary>
        /// Advances neRegID by one and wraps past Maximum back to 1. With the designer limits of 1
        /// to 999, 998 becomes 999 and 999 becomes 1.
        /// </summary>
        private void ChangeFormatId()
        {
            decimal nextId = this.neRegID.Value + 1;
            if (nextId > this.neRegID.Maximum)
            {
                nextId = 1;
            }
            this.neRegID.Value = nextId;
        }
               
        /// <summary>
        /// Public entry that reads the graphics stored on the printer. GoDownloadMode runs without
        /// prompts and without a file. On success it disables Close, shows the wait dialog and
        /// starts GetGraphics with [printer, slot name]. GetGraphics later hands its result to
        /// UpdateLogoInformation.
        /// </summary>
        public void DisplayLogo()
        {
            Cursor = Cursors.WaitCursor;
            ObviBexer printer = regPrinterList[cbRegPrinter.SelectedItem.ToString()];
            if (GoDownloadMode(printer, false, null))
            {
                if (printer.Model == ObviBexer.MB200I || printer.Model == ObviBexer.MB400I || printer.Model == ObviBexer.MB410I)
                {
                    // MB200I/MB400I/MB410I printers on a serial interface are switched to 115200
                    // for the transfer. The old speed is kept in ori_bps.
                    if (printer.InterfaceType == "SERIAL INTERFACE")
                    {
                        ori_bps = printer.SerialCommSetting.BitPerSecond;
                        printer.SerialCommSetting.BitPerSecond = "115200";
                    }
                }
                btnClose.Enabled = false;
                startStatusWait();
                myThread = new Thread(new ParameterizedThreadStart(this.GetGraphics));
                myThread.Name = "FDGraphicDPY";
                myThread.Start(new object[] { printer, cbSlotNumber.SelectedItem.ToString() });
            }
            else
            {
                // If entering download mode fails, only the cursor is restored. No worker is
                // started and Close stays enabled.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Produces the text to show after a transfer. A non-empty file name returns the
        /// file-success text without contacting the printer, and CL4NX returns "". CT, D5 and MB
        /// models return a localized instruction without sending anything. All other models are
        /// sent the A, RS0, Z sequence and get "" or a restart-manually text, depending on the
        /// reply.
        /// </summary>
        private string EndDownloadMode(ObviBexer printer, string filename)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                return LanguageStrings.GDPintToFileSuccessDZ;
            }
            else if (printer.Model == ObviBexer.CL4NXSeries)
            { // needs no action
                return "";
            }
            else
            {
                string msg = "";
                if (printer.Model == ObviBexer.CTSeries || printer.Model == ObviBexer.D5Series)
                {
                    msg = LanguageStrings.GDPleaseswitch13DZ;
                }
                else if (printer.Model == ObviBexer.MB200I || printer.Model == ObviBexer.MB400I || printer.Model == ObviBexer.MB410I)
                {
                    msg = LanguageStrings.GDPleaseswitch14DZ;
                }
                else
                {                    
                    string cmd = CommonUtilities.ChangeCharSBPLNonStd((char)27, printer) + "A" + CommonUtilities.ChangeCharSBPLNonStd((char)27, printer) + "RS0" + CommonUtilities.ChangeCharSBPLNonStd((char)27, printer) + "Z";

                    try
                    {
                        if (printer.Model.Equals(ObviBexer.CG2Series) || printer.Model.Equals(ObviBexer.CG4Series) || printer.Model.Equals(ObviBexer.CZ4Series))
                        {
                            Thread.Sleep(5000);
                            // For CG2/CG4/CZ4, the send comes after a five-second pause and passes
                            // 5000 as the final argument. Only a reply of more than two elements
                            // whose second element is not "45" asks for a manual restart; a null
                            // or short reply leaves msg empty.
                            string[] sentStatus = CommonUtilities.GenericSendSBPL(printer, cmd, true, 5000);
                            if (sentStatus != null && sentStatus.Length > 2 && !(sentStatus[1].Equals("45")))
                                msg = LanguageStrings.Main_RestartPrinterManual;
                        }                           
                        else
                        {
                            // Other models pass 2500 as the final argument. A null reply asks for
                            // a manual restart, while any reply is followed by a four-second wait.
                            string[] sentStatus = CommonUtilities.GenericSendSBPL(printer, cmd, true, 2500);
                            if (sentStatus == null)
                                msg = LanguageStrings.Main_RestartPrinterManual;
                            else Thread.Sleep(4000);
                        }
                       
                    }
                    catch (Exception x)
                    {
                        // An exception becomes the failure text, the exception message and the
                        // manual-restart hint, so the caller still receives a string.
                        msg = LanguageStrings.GDFailToRestPrRintreDZ + " " + x.Message + System.Environment.NewLine + LanguageStrings.Main_RestartPrinterManual;
                    }

                }
                return msg;
            }
        }

        /// <summary>
        /// Worker that reads every stored graphic for the slot, ends download mode, and posts
        /// [result, msg] to UpdateLogoInformation. On any exception msg switches to the failure
        /// literal. The post still happens, with result null unless retrieval had already
        /// succeeded.
        /// </summary>
        private void GetGraphics(object Argument)
        {
            string msg = "Graphics retrieval successful.";
            FontMemory result = null;
            try
            {
                object[] msgArry = (object[])Argument;
                ObviBexer printer = (ObviBexer)msgArry[0];
                string slotType = (string)msgArry[1];                
                result = GraphicDownloadCmd.DisplayAllGraphics(printer, slotType);
                EndDownloadMode(printer, null);
            }
            catch (Exception ex)
            {
                log.Debug("GraphicsDownload(GetGraphics): " + ex.Message);
                msg = "Graphics retrieval failed.";
            }
            this.BeginInvoke(this.m_DelegateFormatInformation, new Object[] { result, msg });
        }

        /// <summary>
        /// Rebuilds the printer-side rows from the retrieved entries. Rows marked present with
        /// "Logo [FD Command]" are dropped first. Each entry is then added as a marked row,
        /// replacing an unmarked row with the same id. A null fontMemory or config array leaves the
        /// list unchanged, but the message box is still shown.
        /// </summary>
        private void UpdateLogoInformation(FontMemory fontMemory, string message)
        {
            stopStatusWait();
            this.btnClose.Enabled = true;
            this.Cursor = Cursors.Default;
            ObviBexer printer = this.regPrinterList[this.cbRegPrinter.SelectedItem.ToString()];
            string slotName = this.cbSlotNumber.SelectedItem.ToString();
            if (fontMemory != null)
            {
                FontConfig[] configs = fontMemory.FontConfig;
                if (configs != null)
                {
                    // Runs backwards because rows are removed inside the loop; going forwards
                    // would skip the row that moves into each freed index.
                    for (int i = this.listViewToDownload.Items.Count - 1; i >= 0; i--)
                    {
                        if (this.listViewToDownload.Items[i].SubItems[3].Text.Equals("Logo [FD Command]") && this.listViewToDownload.Items[i].ImageIndex == 0)
                        {
                            this.listViewToDownload.Items[i].Remove();
                        }
                    }
                    for (int k = 0; k < configs.Length; k++)
                    {
                        // Entries whose Type equals either of these two control-character pairs
                        // are skipped entirely.
                        if (!configs[k].Type.Equals("\0\0") && !configs[k].Type.Equals("\0\x0003"))
                        {
                            bool addItem = true;
                            bool replaceItem = false;
                            int replaceIndex = 0;
                            if (this.listViewToDownload.Items.Count > 0)
                            {
                                for (int p = 0; p < this.listViewToDownload.Items.Count; p++)
                                {
                                    string id;
                                    // The id used for matching is FontID for MB models or the
                                    // internal-flash slot, and FontType otherwise.
                                    if (printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB410I))
                                    {
                                        id = configs[k].FontID;
                                    }
                                    else if (slotName.Equals(FontMemory.INTERNAL_FLASH))
                                    {
                                        id = configs[k].FontID;
                                    }
                                    else
                                    {
                                        id = configs[k].FontType;
                                    }
                                    ListViewItem listed = this.listViewToDownload.Items[p];
                                    // Because marked FD rows were removed above, this skip only
                                    // matches a row added earlier in this same pass for an equal
                                    // id.
                                    if (listed.SubItems[1].Text.Equals(id) && listed.SubItems[3].Text.Equals("Logo [FD Command]") && listed.ImageIndex == 0)
                                    {
                                        addItem = false;
                                        break;
                                    }
                                    if (listed.SubItems[1].Text.Equals(id) && listed.SubItems[3].Text.Equals("Logo [FD Command]") && listed.ImageIndex == -1)
                                    {
                                        replaceItem = true;
                                        replaceIndex = p;
                                        break;
                                    }
                                }
                            }
                            if (addItem)
                            {
                                if (replaceItem)
                                {
                                    this.listViewToDownload.Items[replaceIndex].Remove();
                                }
                                ListViewItem det = new ListViewItem();
                                if (printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB410I))
                                {
                                    det.SubItems.Add(configs[k].FontID);
                                }
                                else if (slotName.Equals(FontMemory.INTERNAL_FLASH))
                                {
                                    // Internal-flash ids are reduced to a number. For example,
                                    // "sbpl0007.DLF" loses ".DLF" and "sbpl00", leaving "07",
                                    // which Convert.ToInt16 turns into 7 and is shown as "7".
                                    string fontId = configs[k].FontID;
                                    fontId = fontId.Replace(".DLF", "").Replace("sbpl00", "");
                                    int idNumber = Convert.ToInt16(fontId);
                                    det.SubItems.Add(idNumber.ToString());
                                }
                                else
                                {
                                    det.SubItems.Add(configs[k].FontType);
                                }
                                // CL4NX rows are labelled "Logo [DE Command]" with "-" as their
                                // size; other models get "Logo [FD Command]" and the entry's
                                // TotalSize.
                                if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                                {
                                    det.SubItems.Add("");
                                    det.SubItems.Add("Logo [DE Command]");
                                    det.SubItems.Add("");
                                    det.SubItems.Add("-");
                                }
                                else
                                {
                                    det.SubItems.Add("");
                                    det.SubItems.Add("Logo [FD Command]");
                                    det.SubItems.Add("");
                                    det.SubItems.Add(configs[k].TotalSize);
                                }
                                det.ImageIndex = 0;
                                this.listViewToDownload.Items.Add(det);
                            }
                        }
                    }
                }
            }
            MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Closes the wait dialog and, if myThread is sleeping or running, interrupts it and waits
        /// up to two seconds. The workers catch ThreadInterruptedException and return without
        /// posting to the closing form.
        /// </summary>
        private void GraphicsDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            stopStatusWait();

            if (myThread != null)
            {
                if (myThread.ThreadState == ThreadState.WaitSleepJoin || myThread.ThreadState == ThreadState.Running)
                {
                    myThread.Interrupt();
                    myThread.Join(2000);
                }
            }
        }

        /// <summary>
        /// Prepares the printer before a transfer; a non-empty file name returns true at once. CT,
        /// D5, MB, M10E and M84PRO models only get a switch-mode prompt when flag is set. CL4NX
        /// returns true right after the optional prompt. Other models are sent the DL sequence,
        /// then wait SetSleepTime. Apart from CL4NX and the file case, the result comes from
        /// SetPrinterCardSlot for the selected slot.
        /// </summary>
        private bool GoDownloadMode(ObviBexer printer, bool flag, string filename)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                return true;
            }
            if (printer.Model == ObviBexer.CTSeries || printer.Model == ObviBexer.D5Series)
            {                
                if (flag)
                {
                    MessageBox.Show(LanguageStrings.GDPlsDownlModeDZ + System.Environment.NewLine + LanguageStrings.GDDsWSzhow1DZ + System.Environment.NewLine + LanguageStrings.GDClOkWhenReadyDZ, LanguageStrings.GDSWithtoDownlModeDZ, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (printer.Model == ObviBexer.MB200I || printer.Model == ObviBexer.MB400I || printer.Model == ObviBexer.MB410I)
            {                
                if (flag)
                {
                    MessageBox.Show(LanguageStrings.GDPlsDownlModeDZ + System.Environment.NewLine + LanguageStrings.GDDSW1ClickOKWhenreadyDZ, LanguageStrings.GDSWithtoDownlModeDZ, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (printer.Model.Equals(ObviBexer.M10ESeries) || printer.Model.Equals(ObviBexer.M84PROSeries))
            {                
                if (flag)
                {
                    MessageBox.Show(LanguageStrings.GDPrintinFlashDownModeDZ + System.Environment.NewLine + LanguageStrings.GDDWS2UpDZ, LanguageStrings.GDSwithtoFlDownlModeDZ, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else 
            {
                if (flag)
                {
                    MessageBox.Show(LanguageStrings.GDmakeSureIsinOnlModeDZ, LanguageStrings.ConfirmTestPrint_OnlineMode, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (printer.Model == ObviBexer.CL4NXSeries)
                { // needs no action
                    return true;
                }
                string cmd = "" + CommonUtilities.ChangeCharSBPLNonStd((char)27, printer) + "A" + CommonUtilities.ChangeCharSBPLNonStd((char)27, printer) + "DL" + CommonUtilities.ChangeCharSBPLNonStd((char)27, printer) + "Z";
                // CG2, CG4 and CZ4 are sent "DL,1" in place of plain "DL".
                if (printer.Model.Equals(ObviBexer.CG2Series) || printer.Model.Equals(ObviBexer.CG4Series) || printer.Model.Equals(ObviBexer.CZ4Series))
                {
                    cmd = "" + CommonUtilities.ChangeCharSBPLNonStd((char)27, printer) + "A" + CommonUtilities.ChangeCharSBPLNonStd((char)27, printer) + "DL,1" + CommonUtilities.ChangeCharSBPLNonStd((char)27, printer) + "Z";
                }


                try
                {
                    // Printers without the standard protocol have the whole command rewritten by
                    // SBPLNonStandConf before sending.
                    if (!printer.StandardProtocol)
                    {
                        cmd = CommonUtilities.SBPLNonStandConf(cmd, printer);
                    }
                    CommonUtilities.GenericSendSBPL(printer, cmd, false);
                    // The pause length comes from SetSleepTime. For example, a GL series printer
                    // on LAN waits 3000 + 5000 = 8000 ms on the UI thread.
                    Thread.Sleep(SetSleepTime(printer));
                }
                catch (Exception x)
                {
                    // A send failure shows the switch-mode error and returns false without trying
                    // to select the slot.
                    MessageBox.Show(LanguageStrings.GDFtSwToDownlModeDZ + " " + x.Message + System.Environment.NewLine, LanguageStrings.GDSWToDownlModErrDZ, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            return SetPrinterCardSlot(printer, cbSlotNumber.SelectedItem.ToString());            
        }

        /// <summary>
        /// Does nothing unless a printer is selected. Each press records the row under the pointer,
        /// sets which buttons are enabled, and on a right click builds a new context menu for that
        /// row.
        /// </summary>
        private void listViewToDownload_MouseDown(object sender, MouseEventArgs e)
        {
            ContextMenu cm = new ContextMenu();
            if (this.cbRegPrinter.SelectedItem != null)
            {
                this.toDownloadItem = this.listViewToDownload.GetItemAt(e.X, e.Y);
                if (e.Button == MouseButtons.Right)
                {
                    MenuItem mi = new MenuItem(LanguageStrings.FontDownload_Add, new EventHandler(this.btnOpen_Click));
                    cm.MenuItems.Add(mi);

                    if (this.toDownloadItem != null)
                    {
                        MenuItem item2;
                        // A row marked present offers Remove, wired to btnDelete_Click; an
                        // unmarked row offers Download, wired to btnDownload_Click.
                        if (this.toDownloadItem.ImageIndex == 0)
                        {
                            item2 = new MenuItem(LanguageStrings.FontDownload_Remove, new EventHandler(this.btnDelete_Click));
                            cm.MenuItems.Add(item2);
                        }
                        else
                        {
                            item2 = new MenuItem(LanguageStrings.GraphicsDownload_Download, new EventHandler(this.btnDownload_Click));
                            cm.MenuItems.Add(item2);
                        }
                        MenuItem item3 = new MenuItem(LanguageStrings.Main_TestPrint, new EventHandler(this.btnTestPrint_Click));
                        cm.MenuItems.Add(item3);
                        MenuItem item4 = new MenuItem(LanguageStrings.MFormat_RemoveFormat.Replace("<value>", LanguageStrings.MFormat_Format), new EventHandler(this.RemoveFormatsFromList));
                        cm.MenuItems.Add(item4);
                        MenuItem item5 = new MenuItem(LanguageStrings.MFormat_RemoveAllFormat.Replace("<value>", LanguageStrings.MFormat_Format), new EventHandler(this.RemoveAllFormatsFromList));
                        cm.MenuItems.Add(item5);
                    }
                    this.listViewToDownload.ContextMenu = cm;
                }
                // Test Print stays enabled even when empty space is pressed; TestGPrint then shows
                // its select-a-format message.
                if (this.toDownloadItem == null)
                {
                    this.btnDownload.Enabled = false;
                    this.btnDelete.Enabled = false;
                    this.btnTestPrint.Enabled = true;
                }
                else if (this.toDownloadItem.ImageIndex == 0)
                {
                    this.btnDownload.Enabled = false;
                    this.btnDelete.Enabled = true;
                    this.btnTestPrint.Enabled = true;
                }
                else
                {
                    this.btnDownload.Enabled = true;
                    this.btnDelete.Enabled = false;
                    this.btnTestPrint.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Confirms before discarding a non-empty list. The list is cleared before the file dialog
        /// opens, so cancelling that dialog still leaves the list empty.
        /// </summary>
        private void btnLoadList_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Title = LanguageStrings.GraphicsDownload_Open;
            if ((this.listViewToDownload.Items.Count > 0) && (MessageBox.Show(LanguageStrings.FontDownload_LoadFileClear, LanguageStrings.Main_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel))
            {
                return;
            }
            this.listViewToDownload.Items.Clear();
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.LoadFontListFromFile(this.openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Reads the chosen .TXT/.PRN file in full as format data. ImgFileName is set first because
        /// DoOpenFile uses it in the row key.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = @"Images (*.TXT;*.PRN;)|*.TXT;*.PRN;|All files (*.*)|*.*";            
            dialog.Title = LanguageStrings.GraphicsDownload_SelImage4Dwn;
            dialog.FilterIndex = 0;
            if ((dialog.ShowDialog() == DialogResult.OK) && File.Exists(dialog.FileName))
            {
                this.ImgFileName = dialog.FileName;
                DoOpenFile(File.ReadAllText(dialog.FileName));
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Opens MemorySlotInfo modally for the printer selected in cbRegPrinter.
        /// </summary>
        private void lbl_information_Click(object sender, EventArgs e)
        {
            ObviBexer printer = this.regPrinterList[this.cbRegPrinter.SelectedItem.ToString()];
            MemorySlotInfo slotInfo = new MemorySlotInfo(printer);
            slotInfo.ShowDialog();
        }

        /// <summary>
        /// Refuses to save an empty list; otherwise writes the list to the file chosen in the save
        /// dialog.
        /// </summary>
        private void btnSaveList_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.Title = LanguageStrings.GraphicsConversion_Save;
            if (this.listViewToDownload.Items.Count == 0)
            {
                MessageBox.Show(LanguageStrings.FontDownload_NoItemSave, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.SaveFontList2File(this.saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Opens ConfirmFormatTestPrint modally, passing this form.
        /// </summary>
        private void btnTestPrint_Click(object sender, EventArgs e)
        {
            new ConfirmFormatTestPrint(this).ShowDialog();
        }

        /// <summary>
        /// Test-prints the pressed row's format for the derived slot. With confirmGTP true,
        /// PrintFormatToFile supplies a target file and a cancel returns; with false, null is
        /// passed. The message text depends on whether a file name was used.
        /// </summary>
        public void TestGPrint(bool confirmGTP)
        {
            if (this.toDownloadItem != null)
            {
                string writeToFile = "";
                PrintFormatToFile ptoFile;
                if (confirmGTP)
                {
                    ptoFile = new PrintFormatToFile(this, LanguageStrings.GDGraphicsDZ);
                    if (ptoFile.ShowDialog() == DialogResult.OK)
                    {
                        writeToFile = this.WriteToFileName;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    writeToFile = null;
                }
                ObviBexer printer = this.regPrinterList[this.cbRegPrinter.SelectedItem.ToString()];
                int slotType = 1;                
                slotType = this.cbSlotNumber.SelectedIndex + 1;
                if (printer.Model == ObviBexer.DR308e || printer.Model == ObviBexer.GZSeries)
                    slotType = 2;


                if (this.cbSlotNumber.SelectedIndex == 2)
                {
                    if (printer.Model == ObviBexer.S84EXSeries || printer.Model == ObviBexer.S86EXSeries)
                    {
                        slotType = 2;
                    }
                }

                try
                {
                    Point position;
                    // The print position depends on the model. M10E uses (1500, 300), most others
                    // (300, 300) (0x12c), and MB200I/MB400I/MB410I and DR308e are overridden to
                    // (30, 50).
                    if (printer.Model.Equals(ObviBexer.M10ESeries))
                    {
                        position = new Point(1500, 300);
                    }
                    else
                    {
                        position = new Point(0x12c, 0x12c);
                    }
                    if (printer.Model == ObviBexer.MB400I || printer.Model == ObviBexer.MB200I || printer.Model == ObviBexer.MB410I || printer.Model == ObviBexer.DR308e)
                    {
                        position = new Point(30, 50);
                    }
                    FormatDownloadCmd.PrintFormat(slotType, int.Parse(this.listViewToDownload.SelectedItems[0].SubItems[1].Text), printer, position, writeToFile);
                    if (string.IsNullOrEmpty(writeToFile))
                    {
                        MessageBox.Show(LanguageStrings.MFormat_TestPrint.Replace("<value>", LanguageStrings.MFormat_Format), LanguageStrings.GDTestprntSentDZ, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(LanguageStrings.MFormat_TestPrintFile.Replace("<value>", LanguageStrings.MFormat_Format), LanguageStrings.GDTestprntSentDZ, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(LanguageStrings.MFormat_TestPrintFailed.Replace("<value>", LanguageStrings.MFormat_Format) + " " + ex.Message, LanguageStrings.GDGraphTestprntErrorDZ, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show(LanguageStrings.MFormat_PleaseSelectTest.Replace("<value>", LanguageStrings.MFormat_Format), LanguageStrings.Main_TestPrint, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Captures the selected printer for displayFormats, empties the list and lists the formats
        /// stored on the printer. Test Print is disabled until a row is pressed again.
        /// </summary>
        private void butDisplayLogo_Click(object sender, EventArgs e)
        {
            this.currentSelectPrinter = this.regPrinterList[this.cbRegPrinter.SelectedItem.ToString()];
            this.listViewToDownload.Items.Clear();
            this.displayFormats("FMT");           
            this.btnTestPrint.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the slot choices whenever the printer changes, using the trimmed model name.
        /// </summary>
        private void cbRegPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.cbRegPrinter.SelectedItem.ToString()))
            {
                string model = this.regPrinterList[this.cbRegPrinter.SelectedItem.ToString()].Model.Trim();                
                this.ReloadMemoryCardSlot(model);
            }
        }
        
        /// <summary>
        /// Adds rows only for CL4NX printers whose combo text contains "CL4NX Series". The ids come
        /// as one comma-separated string from FontMemory.GetGraphicIDs, and each becomes a marked
        /// row with "-" as data; "1,5,12" gives three rows. Any other model adds nothing, and a
        /// missing printer reports not-online.
        /// </summary>
        private void displayFormats(string grType)
        {
            try
            {               
                this.Cursor = Cursors.WaitCursor;
                if (this.currentSelectPrinter != null)
                {
                    if (this.currentSelectPrinter.Model.Equals(ObviBexer.CL4NXSeries))
                    {
                        if (this.cbRegPrinter.SelectedItem.ToString().Contains("CL4NX Series"))
                        {
                            string[] formatID_arry = FontMemory.GetGraphicIDs(this.currentSelectPrinter, grType).Split(new char[]{','});

                            // Splitting an empty string yields one empty element, so this check
                            // stops an empty reply from adding a blank row.
                            if (grType.Contains("FMT") && formatID_arry[0].ToString() != "")
                            {
                                for (int g = 0; g < formatID_arry.Length; g++)
                                {
                                    ListViewItem det = new ListViewItem();
                                    det.SubItems[0].Text = "";
                                    det.ImageIndex = 0;
                                    det.SubItems.Add(formatID_arry[g].ToString());
                                    det.SubItems.Add("-");
                                    det.SubItems.Add("");   
                                    this.listViewToDownload.Items.Add(det);
                                }
                            }
                        }
                        else
                        {
                            this.listViewToDownload.Items.Clear();
                        }
                    }
                }
                else
                {
                    this.listViewToDownload.Items.Clear();
                    MessageBox.Show(LanguageStrings.MFormat_NotOnlineConn, LanguageStrings.UDPAssign_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.listViewToDownload.Items.Clear();
                log.Debug("displayFormats(...): " + ex.Message);
                MessageBox.Show(ex.Message, LanguageStrings.UDPAssign_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        

        /// <summary>
        /// Fills cbRegPrinter and regPrinterList from the main window's printer nodes, skipping TH2
        /// series. Each entry's display string is the trimmed name followed by model and address in
        /// the form "Name ( Model - IP: address)". Afterwards it selects the entry whose printer is
        /// the same object as the main tree's selected node.
        /// </summary>
        private void populateRegPrinter()
        {
            ArrayList mainTreeViewNodes = this.parent.getMainTreeViewNodes();
            ObviBexer selectedTreeview = this.parent.SelectedTreeviewNode.Tag as ObviBexer;
            if (mainTreeViewNodes != null)
            {
                ObviBexer x = null;
                string info = "";
                this.cbRegPrinter.Items.Clear();
                this.regPrinterList.Clear();
                for (int i = 0; i < mainTreeViewNodes.Count; i++)
                {
                    x = (ObviBexer)mainTreeViewNodes[i];

                    if (x.Model.Equals(ObviBexer.TH2Series)) continue;

                    info = x.PsName.Trim();
                    info = CommonUtilities.trim(info);
                    // Only LAN, serial, parallel and USB interfaces get the bracketed suffix; any
                    // other interface leaves just the name.
                    if (x.InterfaceType.Equals("LAN INTERFACE"))
                    {
                        info = info + " ( " + x.Model + " - IP: " + x.IpAddr + ")";
                    }
                    else if (x.InterfaceType.Equals("SERIAL INTERFACE"))
                    {
                        info = info + " ( " + x.Model + " - Port: " + x.SerialCommSetting.PortName + ")";
                    }
                    else if (x.InterfaceType.Equals("PARALLEL INTERFACE"))
                    {
                        info = info + " ( " + x.Model + " - Port: LPT" + x.Port + ")";
                    }
                    else if (x.InterfaceType.Equals("USB INTERFACE"))
                    {
                        info = info + " ( " + x.Model + " - Port: USB" + obviBex.Utils.USBHelper.GetPortDisplay(x.Port) + ")";
                    }

                    this.regPrinterList.Add(info, x);
                    this.cbRegPrinter.Items.Add(info);
                }
                ObviBexer value = null;
                for (int i = 0; i < this.cbRegPrinter.Items.Count; i++)
                {
                    string key = this.cbRegPrinter.Items[i].ToString();

                    this.regPrinterList.TryGetValue(key, out value);

                    // Compared by reference, not by value, so only the exact object attached to
                    // the tree node is selected.
                    if ((object)value == (object)selectedTreeview)
                    {
                        this.cbRegPrinter.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Starts sendRefreshFontSize on a new thread that carries the UI culture, so localized
        /// strings in the worker match the form. The picture box is re-enabled at once, not when
        /// the refresh ends.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.pictureBox1.Enabled = false;
            this.currentSelectPrinter = this.regPrinterList[this.cbRegPrinter.SelectedItem.ToString()];
            this.intMemRefreshThread = new Thread(new ThreadStart(this.sendRefreshFontSize));
            this.intMemRefreshThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            this.intMemRefreshThread.Start();
            this.pictureBox1.Enabled = true;
        }

        /// <summary>
        /// Only CG2, CG4 and CZ4 printers are pinged, with a 120 ms timeout; every other model
        /// counts as reachable without a network check.
        /// </summary>
        private bool PingPrinter(ObviBexer pingPrinter)
        {
            if (pingPrinter.Model.Equals(ObviBexer.CG2Series) || pingPrinter.Model.Equals(ObviBexer.CG4Series) || pingPrinter.Model.Equals(ObviBexer.CZ4Series))
            {
                Ping pingClient = new Ping();
                PingReply reply = pingClient.Send(pingPrinter.IpAddr, 120);
                if (reply.Status != IPStatus.Success)
                {
                    return false;
                }
            }
            return true;
        }
                
        /// <summary>
        /// Replaces the slot choices, including the designer's "1" and "2", with the model's list.
        /// CL, CL6 and M59 preselect index 1, which is EXTENDED_MEMORY in their list; other models
        /// preselect index 0. A null list leaves the combo empty.
        /// </summary>
        private void ReloadMemoryCardSlot(string model)
        {
            this.cbSlotNumber.Items.Clear();
            string[] slots = null;
            slots = getRegCardSlots(model);
            if (slots != null)
            {
                foreach (string i in slots)
                {
                    this.cbSlotNumber.Items.Add(i);
                }
                if (this.regPrinterList[this.cbRegPrinter.SelectedItem.ToString()].Model.Equals(ObviBexer.CLSERIES) || this.regPrinterList[this.cbRegPrinter.SelectedItem.ToString()].Model.Equals(ObviBexer.CL6Series) || this.regPrinterList[this.cbRegPrinter.SelectedItem.ToString()].Model.Equals(ObviBexer.M59Series))
                {
                    this.cbSlotNumber.SelectedIndex = 1;
                }
                else
                {
                    this.cbSlotNumber.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Gives the slot names offered for each model, or null for any model not listed. Order
        /// matters because callers send the index plus one as the slot number; for CL4NX,
        /// INTERNAL_FLASH sends 1 and EXTENDED_MEMORY sends 2.
        /// </summary>
        public static string[] getRegCardSlots(string model)
        {
            string[] slots = null;
            if (model.Equals(ObviBexer.CL6Series) || model.Equals(ObviBexer.CLSERIES) || model.Equals(ObviBexer.M10ESeries) || model.Equals(ObviBexer.M59Series))
            {
                slots = new string[] { FontMemory.PCMCIA, FontMemory.EXTENDED_MEMORY };
            }
            else if (model.Equals(ObviBexer.GZSeries))
            {
                slots = new string[] { FontMemory.EXTENDED_MEMORY };
            }
            else if (model.Equals(ObviBexer.CL4NXSeries))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH, FontMemory.EXTENDED_MEMORY };
            }
            else if (model.Equals(ObviBexer.M84PROSeries) || model.Equals(ObviBexer.M84xxSESeries))
            {
                slots = new string[] { FontMemory.COMPACT_FLASH, FontMemory.EXTENDED_MEMORY };
            }
            else if (model.Equals(ObviBexer.GTSeries))
            {
                slots = new string[] { FontMemory.CARTRIDGE_MEMORY };
            }
            else if (model.Equals(ObviBexer.HR2Series))
            {
                slots = new string[] { FontMemory.CARTRIDGE_MEMORY };
            }
            else if (model.Equals(ObviBexer.GLSeries))
            {
                slots = new string[] { FontMemory.CARTRIDGE_MEMORY, FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.CTSeries) || model.Equals(ObviBexer.D5Series) || model.Equals(ObviBexer.CW4Series))
            {
                slots = new string[] { FontMemory.NOT_SUPPORTED };
            }
            else if (model.Equals(ObviBexer.CXSeries))
            {
                slots = new string[] { FontMemory.NOT_SUPPORTED };
            }
            else if (model.Equals(ObviBexer.MB200I) || model.Equals(ObviBexer.MB400I) || model.Equals(ObviBexer.MB410I))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.S84Series) || model.Equals(ObviBexer.LTSeries))
            {
                slots = new string[] { FontMemory.COMPACT_FLASH };
            }
            else if (model.Equals(ObviBexer.S84EXSeries) || model.Equals(ObviBexer.S86EXSeries))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH, FontMemory.SD_CARD, FontMemory.USB_MEMORY };
            }
            else if (model.Equals(ObviBexer.DR308e))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.CG2Series) || model.Equals(ObviBexer.CG4Series) || model.Equals(ObviBexer.CZ4Series))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.TG3Series))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            return slots;
        }

        /// <summary>
        /// Each listed model gets a single INTERNAL_FLASH entry; any other model gets null.
        /// </summary>
        public static string[] getRegCardSlotsFD(string model)
        {
            string[] slots = null;
            if (model.Equals(ObviBexer.CL6Series) || model.Equals(ObviBexer.CLSERIES) || model.Equals(ObviBexer.GZSeries) || model.Equals(ObviBexer.M10ESeries) || model.Equals(ObviBexer.M84xxSESeries) || model.Equals(ObviBexer.M84PROSeries) || model.Equals(ObviBexer.M59Series))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.CL4NXSeries))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.GTSeries))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.GLSeries))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.CTSeries) || model.Equals(ObviBexer.D5Series) || model.Equals(ObviBexer.CW4Series))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.CXSeries))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.MB200I) || model.Equals(ObviBexer.MB400I) || model.Equals(ObviBexer.MB410I))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.S84Series) || model.Equals(ObviBexer.LTSeries))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.S84EXSeries) || model.Equals(ObviBexer.S86EXSeries))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.DR308e))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.CG2Series) || model.Equals(ObviBexer.CG4Series) || model.Equals(ObviBexer.CZ4Series))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            else if (model.Equals(ObviBexer.TG3Series))
            {
                slots = new string[] { FontMemory.INTERNAL_FLASH };
            }
            return slots;
        }

        /// <summary>
        /// UI-thread target of m_DelegateUpdateIntMemSpace; null clears the label. When both font
        /// and graphic areas are completely empty, only the total is shown; otherwise it shows
        /// "empty/total". "{0:0,0}" groups digits, so 1234567 shows as 1,234,567, and it pads to
        /// two digits, so 5 shows as 05.
        /// </summary>
        private void UpdateInternalMemory(FreeMemoryDict memDict)
        {
            if (memDict == null)
            {
                this.txt_intMemInfo.Text = "";
                return;
            }
            if (memDict.FontEmptyArea == memDict.FontTotalArea && memDict.GraphicEmptyArea == memDict.GraphicTotalArea)
            {
                // int.Parse requires the area fields to hold plain integer text; a parse failure
                // is not caught here.
                this.txt_intMemInfo.Text = string.Format("{0:0,0}", int.Parse(memDict.FontTotalArea)) + "(Byte)";
            }
            else
            {
                this.txt_intMemInfo.Text = string.Format("{0:0,0}", int.Parse(memDict.FontEmptyArea)) + "/" + string.Format("{0:0,0}", int.Parse(memDict.FontTotalArea)) + "(Byte)";
            }
        }
        
        /// <summary>
        /// After a yes/no prompt naming the pressed row's id, with trailing NUL and space
        /// characters trimmed, removes the list's focused row and disables Download, Delete and
        /// Test Print. Nothing is sent to the printer.
        /// </summary>
        private void RemoveFormatsFromList(object sender, EventArgs e)
        {
            string translation = string.Format("{0} " + LanguageStrings.MFormat_Format + " Id {1} {2}", LanguageStrings.FontDownload_Want2Remove, this.toDownloadItem.SubItems[1].Text.TrimEnd(new char[] { '\0', ' ' }), LanguageStrings.FontDownload_FromList);
            DialogResult dlgRes = MessageBox.Show(translation, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgRes == DialogResult.Yes)
            {
                this.listViewToDownload.FocusedItem.Remove();
                if (this.btnDownload.Enabled)
                {
                    this.btnDownload.Enabled = false;
                }
                if (this.btnDelete.Enabled)
                {
                    this.btnDelete.Enabled = false;
                }
                if (this.btnTestPrint.Enabled)
                {
                    this.btnTestPrint.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Clears the local list after confirmation and disables the three action buttons; the
        /// printer is not contacted.
        /// </summary>
        private void RemoveAllFormatsFromList(object sender, EventArgs e)
        {
            string translation = string.Format("{0} all " + LanguageStrings.MFormat_Format.ToLower() + " {1}", LanguageStrings.FontDownload_Want2Remove, LanguageStrings.FontDownload_FromList);
            DialogResult dlgRes = MessageBox.Show(translation, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgRes == DialogResult.Yes)
            {
                this.listViewToDownload.Items.Clear();
                if (this.btnDownload.Enabled)
                {
                    this.btnDownload.Enabled = false;
                }
                if (this.btnDelete.Enabled)
                {
                    this.btnDelete.Enabled = false;
                }
                if (this.btnTestPrint.Enabled)
                {
                    this.btnTestPrint.Enabled = false;
                }
            }
        }


        /// <summary>
        /// Sends the two-byte query from GetCardType and reads the reply. getSTX gives the position
        /// of the start marker, and the element after it must be "32". Only the internal-flash slot
        /// can return true; any other slot, or a null reply, gives false.
        /// </summary>
        private bool SetPrinterCardSlot(ObviBexer printer, string cardType){
            bool ret = true;
            ret = false;
            int stx = 0;
            string[] resp = CommonUtilities.GenericSendSBPL(printer, this.GetCardType(cardType), true);
            if (resp != null)
            {
                stx = CommonUtilities.getSTX(resp);
                if (cardType.Equals(FontMemory.INTERNAL_FLASH))
                {
                    if (((resp != null) && (resp.Length > 0)) && resp[stx + 1].Equals("32"))
                    {
                        ret = true;
                    }
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Maps a slot name to a two-byte query. CARTRIDGE_MEMORY and PCMCIA share one pair, as do
        /// EXTENDED_MEMORY and EXTENDED_MEMORY2. Names not listed, such as SD_CARD or USB_MEMORY,
        /// leave the array at its default.
        /// </summary>
        private byte[] GetCardType(string cardType)
        {
            byte[] formatTypeArray = new byte[2];
            if (cardType.Equals(FontMemory.CARTRIDGE_MEMORY))
            {                
                formatTypeArray[0] = (byte)4;
                formatTypeArray[1] = (byte)52;
            }
            else if (cardType.Equals(FontMemory.INTERNAL_FLASH))
            {
                formatTypeArray[0] = (byte)4;
                formatTypeArray[1] = (byte)50;
            }
            else if (cardType.Equals(FontMemory.COMPACT_FLASH))
            {
                formatTypeArray[0] = (byte)4;
                formatTypeArray[1] = (byte)54;
            }
            else if (cardType.Equals(FontMemory.PCMCIA))
            {
                formatTypeArray[0] = (byte)4;
                formatTypeArray[1] = (byte)52;
            }
            else if (cardType.Equals(FontMemory.EXTENDED_MEMORY))
            {
                formatTypeArray[0] = (byte)4;
                formatTypeArray[1] = (byte)51;
            }
            else if (cardType.Equals(FontMemory.EXTENDED_MEMORY2))
            {
                formatTypeArray[0] = (byte)4;
                formatTypeArray[1] = (byte)51;
            }
            return formatTypeArray;
        }

        /// <summary>
        /// Worker behind the refresh icon. It sets the wait cursor through Invoke, reads free and
        /// total memory and passes a FreeMemoryDict to UpdateInternalMemory. Invoke blocks until
        /// each UI update finishes. Errors are logged and clear the label, and the cursor is always
        /// restored if the form still has a handle.
        /// </summary>
        private void sendRefreshFontSize()
        {
            try
            {
                ObviBexer printer = this.currentSelectPrinter;
                this.Invoke(this.m_DelegateChangeCursor, new Object[] { Cursors.WaitCursor });
                
                if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                {
                    // CL4NX printers report memory through ObviBexerNX.getPrinterInfo. The EB
                    // query below is never used for them.
                    ObviBexerNX obviBexer = new ObviBexerNX(printer);
                    // For CL4NX, memory figures come from the ObviBexerNX printer info, and the
                    // query loop below is not used.
                    obviBexer = obviBexer.getPrinterInfo();
                    FreeMemoryDict memDict = new FreeMemoryDict(obviBexer.Mem_From, true);
                    this.Invoke(this.m_DelegateUpdateIntMemSpace, new object[] { memDict });                    
                }
                else
                {                    
                    String sbplRefreshFontSize = "" + '\x0001' + "EB";
                    string[] rawMessage = null;
                    int dataLength = -1;
                    // Makes up to three attempts and stops early once the reply's data length
                    // equals FreeMemoryDict.DATA_LENGTH. After three short replies, the last one
                    // is still parsed below.
                    for (int cntRetries = 0; cntRetries < 3 && dataLength != FreeMemoryDict.DATA_LENGTH; cntRetries++)
                    {
                        if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                        {
                            rawMessage = CommonUtilities.sendSerialSBPLCommand(printer, CommonUtilities.String2ByteArray(sbplRefreshFontSize), true);
                        }
                        else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                        {
                            rawMessage = CommonUtilities.sendLPTSBPL(printer, CommonUtilities.String2ByteArray(sbplRefreshFontSize), true);
                        }
                        else if (printer.InterfaceType.Equals("USB INTERFACE"))
                        {
                            rawMessage = CommonUtilities.sendUSBSBPL(printer, CommonUtilities.String2ByteArray(sbplRefreshFontSize), true);
                        }
                        else if (PingPrinter(printer))
                        {
                            rawMessage = CommonUtilities.sendSBPL(printer, CommonUtilities.String2ByteArray(sbplRefreshFontSize), true);
                        }
                        dataLength = CommonUtilities.getDataLengthSTXETX(rawMessage);
                    }

                    FreeMemoryDict memDict = new FreeMemoryDict(rawMessage);
                    this.Invoke(this.m_DelegateUpdateIntMemSpace, new object[] { memDict });
                }
            }
            catch (Exception ex)
            {
                log.Debug("Error while trying to get internal font storage information: " + ex);
                if (this.IsHandleCreated)
                {
                    this.Invoke(this.m_DelegateUpdateIntMemSpace, new Object[] { null });
                }
            }            
            finally
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(this.m_DelegateChangeCursor, new Object[] { Cursors.Default });
                }
            }
        }

        /// <summary>
        /// Returns how long GoDownloadMode waits after switching mode; any model not listed gets
        /// 5000 ms. LAN adds 5000 ms for every model. CG2/CG4/CZ4 add their own LAN extra as well:
        /// on LAN, 5000 + 2000 + 7000 + 10000 + 5000 = 29000 ms, and on serial, 14000 ms.
        /// </summary>
        private int SetSleepTime(ObviBexer printer)
        {
            int sTime;
            if (printer.Model.Equals(ObviBexer.GLSeries))
            {
                sTime = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.GTSeries))
            {
                sTime = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.HR2Series))
            {
                sTime = 8000;
            }            
            else if (printer.Model.Equals(ObviBexer.S84Series) || printer.Model.Equals(ObviBexer.LTSeries) || printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
            {
                sTime = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.GZSeries) || printer.Model.Equals(ObviBexer.M59Series))
            {
                sTime = 10000;
            }
            else  if (printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB410I))
            {
                sTime = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.M10ESeries))
            {
                sTime = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.M84xxSESeries))
            {
                sTime = 5000;
            }
            else if (printer.Model.Equals(ObviBexer.CG2Series) || printer.Model.Equals(ObviBexer.CG4Series) || printer.Model.Equals(ObviBexer.CZ4Series))
            {
                sTime = 5000;
                sTime += 2000;
                sTime += 7000;
                if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    sTime += 10000;
                }
            }
            else if (printer.Model.Equals(ObviBexer.TG3Series))
            {
                sTime = 5000;
            }
            else
            {
                sTime = 5000;
            }

            if (printer.InterfaceType.Equals("LAN INTERFACE"))
            {
                sTime += 5000;
            }
            
            return sTime;
        }

        /// <summary>
        /// Both image lists hold one image at index 0. A row with ImageIndex 0 therefore shows the
        /// registered mark, and -1 shows none, which is the present-on-printer flag used throughout
        /// the form.
        /// </summary>
        private void setImageList()
        {
            ImageList lViewImageList = new ImageList();
            ImageList smallViewImageList = new ImageList();
            Assembly _assembly = Assembly.GetExecutingAssembly();
            lViewImageList.Images.Add(System.Drawing.Image.FromStream(_assembly.GetManifestResourceStream("obviBex.Resources.images.registered.gif")));
            lViewImageList.ImageSize = new System.Drawing.Size(12, 13);

            smallViewImageList.Images.Add(System.Drawing.Image.FromStream(_assembly.GetManifestResourceStream("obviBex.Resources.images.registered.gif")));
            smallViewImageList.ImageSize = new System.Drawing.Size(12, 13);

            this.listViewToDownload.SmallImageList = lViewImageList;
            this.listViewToDownload.LargeImageList = smallViewImageList;            
        }
                
        #region Print & SaveFonts
        /// <summary>
        /// Writes the marker string, the version, whether the current slot is internal flash, and
        /// the row count. For each row it then writes sub-items 1 and 2 as strings, a flag, and the
        /// Tag text when present. BinaryWriter length-prefixes each string, which
        /// LoadFontListFromFile relies on.
        /// </summary>
        private void SaveFontList2File(string fname)
        {
            Stream strm = null;
            try
            {
                bool isInternalFlash = this.cbSlotNumber.SelectedItem.ToString() == obviBex.APICommand.FontCommands.FontMemory.INTERNAL_FLASH;
                strm = File.Open(fname, FileMode.Create);
                BinaryWriter bw = new BinaryWriter(strm, Encoding.UTF8);
                bw.Write(MagicCode);
                bw.Write(GraphicsListFormatVersion);
                bw.Write(isInternalFlash);
                bw.Write(listViewToDownload.Items.Count);
                foreach (ListViewItem lvItem in listViewToDownload.Items)
                {
                    for (int i = 1; i < 3; i++)
                    {
                        bw.Write(lvItem.SubItems[i].Text ?? "");
                    }
                    if (lvItem.Tag != null)
                    {
                        bw.Write(true);
                        bw.Write(lvItem.Tag.ToString());
                    }
                    else
                    {
                        bw.Write(false);
                    }
                }
                bw.Flush();
            }
            catch (Exception ex)
            {
                log.Error("Fail to save font list into file : " + ex.Message);
                MessageBox.Show(LanguageStrings.FontDownload_FailedSaveFile + ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Closing the stream in finally also releases the file after a failed write; the
                // writer was flushed before.
                if (strm != null) strm.Close();
            }
        }

        /// <summary>
        /// Reads the layout written by SaveFontList2File in the same order. It rejects a wrong
        /// marker or a version below 1. The saved internal-flash flag must match the current slot:
        /// a list saved on INTERNAL_FLASH cannot load while EXTENDED_MEMORY is selected, and the
        /// reverse is also refused.
        /// </summary>
        private void LoadFontListFromFile(string fname)
        {
            if (!File.Exists(fname))
            {
                MessageBox.Show(LanguageStrings.FontDownload_FileNotFound, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Stream strm = null;
            try
            {
                strm = File.Open(fname, FileMode.Open);
                BinaryReader br = new BinaryReader(strm, Encoding.UTF8);
                String magic = br.ReadString();
                if (magic != MagicCode)
                {
                    throw new Exception(LanguageStrings.GDInvalidFontDZ +" ");
                }
                int version = br.ReadInt32();
                if (version < 1)
                {
                    throw new Exception(LanguageStrings.GDInvFlieFrmtVersDZ);
                }
                bool isInternalFlash = br.ReadBoolean();
                if ((isInternalFlash && this.cbSlotNumber.SelectedItem.ToString() != obviBex.APICommand.FontCommands.FontMemory.INTERNAL_FLASH) ||
                    (!isInternalFlash && this.cbSlotNumber.SelectedItem.ToString() == obviBex.APICommand.FontCommands.FontMemory.INTERNAL_FLASH))
                {
                    throw new Exception(LanguageStrings.GDInvSlotTypeDZ +" "+
                        (isInternalFlash ? LanguageStrings.GdIsOnlyForIntFlashDZ : LanguageStrings.GDNotForInternalFlashDZ)
                        );
                }
                int cnt = br.ReadInt32();
                for (int i = 0; i < cnt; i++)
                {
                    ListViewItem newItem = new ListViewItem { };
                    // Each row is padded to the column count, three here, so sub-items 1 and 2
                    // exist before they are filled.
                    while (newItem.SubItems.Count < listViewToDownload.Columns.Count)
                    {
                        newItem.SubItems.Add("");
                    }
                    for (int j = 1; j < 3; j++)
                    {
                        newItem.SubItems[j].Text = br.ReadString();
                    }
                    bool hasdata = br.ReadBoolean();
                    if (hasdata)
                    {
                        newItem.Tag = br.ReadString();
                    }
                    // Rows are added one at a time, so those read before an error stay in the list
                    // when the failure is reported.
                    listViewToDownload.Items.Add(newItem);
                }
            }
            catch (Exception ex)
            {
                log.Error(LanguageStrings.GDFailToLoadFontFromDZ + " " + ex.Message);
                MessageBox.Show(LanguageStrings.FontDownload_FailedLoadFile + ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (strm != null) strm.Close();
            }
        }        
        #endregion

        /// <summary>
        /// Shows the shared wait dialog, centred horizontally on the form and 233 pixels below its
        /// top. For a form at X 100 and width 657 with a dialog width of 300, X is 100 + 328 - 150
        /// = 278.
        /// </summary>
        private void startStatusWait()
        {            
            if (waitstatusdlg == null)
            {                
                waitstatusdlg = new StatusWaitDialog(StatusWaitDialog.PROGRESSING);                
            }
            waitstatusdlg.Show();
            waitstatusdlg.BringToFront();           
            waitstatusdlg.Cursor = Cursors.WaitCursor;
            Point p4thisForm = this.Location;            
            Point p4waitstatusdlg = new Point(p4thisForm.X + this.Width / 2 - waitstatusdlg.Width / 2, this.Location.Y + 233);
            waitstatusdlg.Location = p4waitstatusdlg;
        }

        /// <summary>
        /// Safe to call when no dialog is open, as the end handlers and FormClosing do.
        /// </summary>
        private void stopStatusWait()
        {
            if (waitstatusdlg != null)
            {
                waitstatusdlg.Close();
                waitstatusdlg = null;
            }
        }

        /// <summary>
        /// label1, label2 and grpSelectPrinter are assigned twice; for grpSelectPrinter the later
        /// value, FontDownload_Printers, is the one shown.
        /// </summary>
        private void ChangeUILangauge() {
            this.Text = LanguageStrings.FormatDownload_FormatDownloadTitle;
            this.grpSelectPrinter.Text = LanguageStrings.GraphicsDownload_SelPrnSlot;
            this.btnDeleteALL.Text = LanguageStrings.GraphicsDownload_DelAll;
            this.btnTestPrint.Text = LanguageStrings.Main_TestPrint;
            this.btnDelete.Text = LanguageStrings.Main_Delete;
            this.lbRegIDInfo.Text = LanguageStrings.MFormat_Format + " ID [1-999]";
            this.btnDownload.Text = LanguageStrings.GraphicsDownload_Download;            
            this.label1.Text = LanguageStrings.GraphicsDownload_MemorySlot;
            this.btnClose.Text = LanguageStrings.CTInterfaceConf_Close;
            this.label2.Text = LanguageStrings.GraphicsDownload_RegPrinter;
            this.grpSelectPictureFile.Text = "";
            this.btnOpen.Text = LanguageStrings.GraphicsDownload_Open;           
            this.label1.Text = LanguageStrings.GraphicsDownload_MemorySlot;
            this.label2.Text = LanguageStrings.GraphicsDownload_RegPrinter;
            this.grpSelectPrinter.Text = LanguageStrings.FontDownload_Printers; 
            this.btnCardFormat.Text = LanguageStrings.GDFormatCardDZ;
            this.btnCardStatus.Text = LanguageStrings.GDPrintCardStatusDZ;
            this.butDisplayFormat.Text = LanguageStrings.FontDownload_Display;
            this.btnLoadList.Text = LanguageStrings.FontDownload_LoadList;
            this.btnSaveList.Text = LanguageStrings.FontDownload_SaveList;
            this.columnHeader2.Text = LanguageStrings.MFormat_Format + " ID";
            this.toolTip1.SetToolTip(this.butDisplayFormat, LanguageStrings.MFormat_DisplayFormatIns.Replace("<value>", LanguageStrings.MFormat_Format.ToLower()));
            this.columnHeader3.Text = LanguageStrings.SBPLDataDZ;
            this.groupBox1.Text = LanguageStrings.MFormat_Operation.Replace("<value>", LanguageStrings.MFormat_Format);
            this.label3.Text = LanguageStrings.GDAvailableTotSizeDZ;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NXFormatDownload));
            this.grpSelectPictureFile = new System.Windows.Forms.GroupBox();
            this.btnSaveList = new System.Windows.Forms.Button();
            this.btnLoadList = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCardStatus = new System.Windows.Forms.Button();
            this.btnCardFormat = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.lbRegIDInfo = new System.Windows.Forms.Label();
            this.neRegID = new System.Windows.Forms.NumericUpDown();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnTestPrint = new System.Windows.Forms.Button();
            this.btnDeleteALL = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.butDisplayFormat = new System.Windows.Forms.Button();
            this.listViewToDownload = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.intMem_grp = new System.Windows.Forms.GroupBox();
            this.txt_intMemInfo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbRegPrinter = new System.Windows.Forms.ComboBox();
            this.grpSelectPrinter = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSlotNumber = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.grpSelectPictureFile.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.neRegID.BeginInit();
            this.intMem_grp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grpSelectPrinter.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSelectPictureFile
            // 
            this.grpSelectPictureFile.BackColor = System.Drawing.Color.Transparent;
            this.grpSelectPictureFile.Controls.Add(this.btnSaveList);
            this.grpSelectPictureFile.Controls.Add(this.btnLoadList);
            this.grpSelectPictureFile.Controls.Add(this.groupBox1);
            this.grpSelectPictureFile.Controls.Add(this.listViewToDownload);
            this.grpSelectPictureFile.Location = new System.Drawing.Point(12, 85);
            this.grpSelectPictureFile.Name = "grpSelectPictureFile";
            this.grpSelectPictureFile.Size = new System.Drawing.Size(617, 329);
            this.grpSelectPictureFile.TabIndex = 2;
            this.grpSelectPictureFile.TabStop = false;
            // 
            // btnSaveList
            // 
            this.btnSaveList.Location = new System.Drawing.Point(501, 292);
            this.btnSaveList.Name = "btnSaveList";
            this.btnSaveList.Size = new System.Drawing.Size(104, 25);
            this.btnSaveList.TabIndex = 30;
            this.btnSaveList.Text = "Save List";
            this.btnSaveList.UseVisualStyleBackColor = true;
            this.btnSaveList.Click += new System.EventHandler(this.btnSaveList_Click);
            // 
            // btnLoadList
            // 
            this.btnLoadList.Location = new System.Drawing.Point(392, 292);
            this.btnLoadList.Name = "btnLoadList";
            this.btnLoadList.Size = new System.Drawing.Size(103, 25);
            this.btnLoadList.TabIndex = 29;
            this.btnLoadList.Text = "Load List";
            this.btnLoadList.UseVisualStyleBackColor = true;
            this.btnLoadList.Click += new System.EventHandler(this.btnLoadList_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCardStatus);
            this.groupBox1.Controls.Add(this.btnCardFormat);
            this.groupBox1.Controls.Add(this.btnOpen);
            this.groupBox1.Controls.Add(this.lbRegIDInfo);
            this.groupBox1.Controls.Add(this.neRegID);
            this.groupBox1.Controls.Add(this.btnDownload);
            this.groupBox1.Controls.Add(this.btnTestPrint);
            this.groupBox1.Controls.Add(this.btnDeleteALL);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.butDisplayFormat);
            this.groupBox1.Location = new System.Drawing.Point(6, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(605, 103);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Format Operations";
            // 
            // btnCardStatus
            // 
            this.btnCardStatus.Location = new System.Drawing.Point(476, 10);
            this.btnCardStatus.Name = "btnCardStatus";
            this.btnCardStatus.Size = new System.Drawing.Size(111, 32);
            this.btnCardStatus.TabIndex = 31;
            this.btnCardStatus.Text = "Print Card Status";
            this.btnCardStatus.UseVisualStyleBackColor = true;
            this.btnCardStatus.Click += new System.EventHandler(this.btnCardStatus_Click);
            // 
            // btnCardFormat
            // 
            this.btnCardFormat.Location = new System.Drawing.Point(360, 10);
            this.btnCardFormat.Name = "btnCardFormat";
            this.btnCardFormat.Size = new System.Drawing.Size(110, 32);
            this.btnCardFormat.TabIndex = 30;
            this.btnCardFormat.Text = "Format Card";
            this.btnCardFormat.UseVisualStyleBackColor = true;
            this.btnCardFormat.Click += new System.EventHandler(this.btnCardFormat_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(9, 48);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(90, 39);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "Add";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // lbRegIDInfo
            // 
            this.lbRegIDInfo.AutoSize = true;
            this.lbRegIDInfo.Location = new System.Drawing.Point(6, 22);
            this.lbRegIDInfo.Name = "lbRegIDInfo";
            this.lbRegIDInfo.Size = new System.Drawing.Size(92, 13);
            this.lbRegIDInfo.TabIndex = 13;
            this.lbRegIDInfo.Text = "Format ID [1-999]:";
            // 
            // neRegID
            // 
            this.neRegID.Location = new System.Drawing.Point(117, 20);
            this.neRegID.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.neRegID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.neRegID.Name = "neRegID";
            this.neRegID.Size = new System.Drawing.Size(48, 20);
            this.neRegID.TabIndex = 14;
            this.neRegID.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(105, 48);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(90, 39);
            this.btnDownload.TabIndex = 11;
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnTestPrint
            // 
            this.btnTestPrint.Location = new System.Drawing.Point(489, 48);
            this.btnTestPrint.Name = "btnTestPrint";
            this.btnTestPrint.Size = new System.Drawing.Size(90, 38);
            this.btnTestPrint.TabIndex = 17;
            this.btnTestPrint.Text = "Test Print";
            this.btnTestPrint.UseVisualStyleBackColor = true;
            this.btnTestPrint.Click += new System.EventHandler(this.btnTestPrint_Click);
            // 
            // btnDeleteALL
            // 
            this.btnDeleteALL.Location = new System.Drawing.Point(297, 48);
            this.btnDeleteALL.Name = "btnDeleteALL";
            this.btnDeleteALL.Size = new System.Drawing.Size(90, 38);
            this.btnDeleteALL.TabIndex = 21;
            this.btnDeleteALL.Text = "Delete All";
            this.btnDeleteALL.UseVisualStyleBackColor = true;
            this.btnDeleteALL.Click += new System.EventHandler(this.btnDeleteALL_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(201, 48);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 39);
            this.btnDelete.TabIndex = 16;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // butDisplayFormat
            // 
            this.butDisplayFormat.Location = new System.Drawing.Point(393, 48);
            this.butDisplayFormat.Name = "butDisplayFormat";
            this.butDisplayFormat.Size = new System.Drawing.Size(90, 38);
            this.butDisplayFormat.TabIndex = 27;
            this.butDisplayFormat.Text = "Display";
            this.toolTip1.SetToolTip(this.butDisplayFormat, "Display graphics that are installed.");
            this.butDisplayFormat.UseVisualStyleBackColor = true;
            this.butDisplayFormat.Click += new System.EventHandler(this.butDisplayLogo_Click);
            // 
            // listViewToDownload
            // 
            this.listViewToDownload.BackgroundImageTiled = true;
            this.listViewToDownload.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewToDownload.FullRowSelect = true;
            this.listViewToDownload.HideSelection = false;
            this.listViewToDownload.Location = new System.Drawing.Point(6, 120);
            this.listViewToDownload.MultiSelect = false;
            this.listViewToDownload.Name = "listViewToDownload";
            this.listViewToDownload.Size = new System.Drawing.Size(605, 166);
            this.listViewToDownload.TabIndex = 26;
            this.listViewToDownload.UseCompatibleStateImageBehavior = false;
            this.listViewToDownload.View = System.Windows.Forms.View.Details;
            this.listViewToDownload.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewToDownload_MouseDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 19;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Format ID";
            this.columnHeader2.Width = 67;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Data";
            this.columnHeader3.Width = 500;
            // 
            // intMem_grp
            // 
            this.intMem_grp.Controls.Add(this.txt_intMemInfo);
            this.intMem_grp.Controls.Add(this.label3);
            this.intMem_grp.Controls.Add(this.pictureBox1);
            this.intMem_grp.Location = new System.Drawing.Point(361, 39);
            this.intMem_grp.Name = "intMem_grp";
            this.intMem_grp.Size = new System.Drawing.Size(251, 28);
            this.intMem_grp.TabIndex = 17;
            this.intMem_grp.TabStop = false;
            // 
            // txt_intMemInfo
            // 
            this.txt_intMemInfo.AutoSize = true;
            this.txt_intMemInfo.Location = new System.Drawing.Point(108, 13);
            this.txt_intMemInfo.Name = "txt_intMemInfo";
            this.txt_intMemInfo.Size = new System.Drawing.Size(0, 13);
            this.txt_intMemInfo.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Available/Total Size:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::obviBex.Properties.Resources.RefreshDocViewHS;
            this.pictureBox1.Location = new System.Drawing.Point(228, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Refresh to get the updated memory storage information");
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(264, 424);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Registered Printer";
            // 
            // cbRegPrinter
            // 
            this.cbRegPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRegPrinter.FormattingEnabled = true;
            this.cbRegPrinter.Location = new System.Drawing.Point(99, 17);
            this.cbRegPrinter.Name = "cbRegPrinter";
            this.cbRegPrinter.Size = new System.Drawing.Size(291, 21);
            this.cbRegPrinter.TabIndex = 7;
            this.cbRegPrinter.SelectedIndexChanged += new System.EventHandler(this.cbRegPrinter_SelectedIndexChanged);
            // 
            // grpSelectPrinter
            // 
            this.grpSelectPrinter.BackColor = System.Drawing.Color.Transparent;
            this.grpSelectPrinter.Controls.Add(this.intMem_grp);
            this.grpSelectPrinter.Controls.Add(this.label1);
            this.grpSelectPrinter.Controls.Add(this.cbSlotNumber);
            this.grpSelectPrinter.Controls.Add(this.label2);
            this.grpSelectPrinter.Controls.Add(this.cbRegPrinter);
            this.grpSelectPrinter.Location = new System.Drawing.Point(12, 12);
            this.grpSelectPrinter.Name = "grpSelectPrinter";
            this.grpSelectPrinter.Size = new System.Drawing.Size(617, 74);
            this.grpSelectPrinter.TabIndex = 10;
            this.grpSelectPrinter.TabStop = false;
            this.grpSelectPrinter.Text = "Printers";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Memory Slot";
            // 
            // cbSlotNumber
            // 
            this.cbSlotNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSlotNumber.FormattingEnabled = true;
            this.cbSlotNumber.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cbSlotNumber.Location = new System.Drawing.Point(99, 45);
            this.cbSlotNumber.MaxDropDownItems = 5;
            this.cbSlotNumber.Name = "cbSlotNumber";
            this.cbSlotNumber.Size = new System.Drawing.Size(178, 21);
            this.cbSlotNumber.TabIndex = 10;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 8000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Storage Information";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Data File (*.dat)|*.dat|All File (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Data File (*.dat)|*.dat|All File (*.*)|*.*";
            // 
            // NXFormatDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(641, 452);
            this.Controls.Add(this.grpSelectPictureFile);
            this.Controls.Add(this.grpSelectPrinter);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "NXFormatDownload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Format Download";
            this.toolTip1.SetToolTip(this, "Display graphics that are installed. (Only for FD Command)");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GraphicsDownload_FormClosing);
            this.grpSelectPictureFile.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.neRegID.EndInit();
            this.intMem_grp.ResumeLayout(false);
            this.intMem_grp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grpSelectPrinter.ResumeLayout(false);
            this.grpSelectPrinter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
