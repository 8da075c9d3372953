/*
 * Choosing a printer fills the graphic types, and choosing a type fills the memory slots. Open
 * adds list rows carrying a GraphicsDownloadInfo in the Tag. A row whose ImageIndex is 0 shows the
 * registered icon and is treated as stored on the printer; -1 means it is only listed. Each
 * printer operation copies the control values it needs on the UI thread, then runs on a background
 * thread started by StartWorker, which disables the controls. EndOnUI re-enables them through
 * BeginInvoke and shows the result. Logo operations are wrapped in GoDownloadMode and
 * EndDownloadMode. myThread holds the last thread started, and closing is refused while it is
 * still alive.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using obviBex.APICommand.FontCommands;
using obviBex.dialog;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex
{
    /// <summary>
    /// Graphics (logo) download dialog. The user picks a printer, memory slot and graphic type,
    /// adds image files under a registration ID, and downloads (ConfirmGDownload calls
    /// DownloadStart), test-prints, deletes or lists them. Types: 0 BMP graphics, 1 SATO graphics
    /// (a file already holding ESC GB data), 2 PCX, 3 logo (FD command; DE command on CL4NX).
    /// The printer work runs on worker threads through GraphicDownloadCmd.
    /// </summary>
    public class GraphicsDownload : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Index of the logo entry in the type combo; indexes 0 to 2 follow GraphicTypes and choose
        /// the send method in DownloadStart.
        /// </summary>
        private const int TYPE_LOGO = 3;
        /// <summary>
        /// List rows store this display text, and TypeIndex maps it back to an index by position.
        /// </summary>
        private static readonly string[] GraphicTypes = { "BMP Graphics", "SATO Graphics", "PCX Graphics", "Logo [FD Command]" };
        /// <summary>
        /// Shown instead of the fourth GraphicTypes entry when the printer is CL4NX.
        /// </summary>
        private const string LogoDE = "Logo [DE Command]";

        /// <summary>
        /// Public so code outside the dialog can call back into it; the constructor binds all three
        /// to this dialog's methods.
        /// </summary>
        public DelegateCheckExitingLogo m_DelegateCheckExitingLogo;
        public DelegateClearAll m_DelegateClearAll;
        public DelegateLogoInformation m_DelegateLogoInformation;

        private Main parent;
        /// <summary>
        /// Keyed by the printer's display text in cbRegPrinter.
        /// </summary>
        private Dictionary<string, ObviBexer> regPrinterList = new Dictionary<string, ObviBexer>();
        /// <summary>
        /// Overwritten by each new thread, so FormClosing only checks the most recent one.
        /// </summary>
        private Thread myThread;

        private GroupBox grpPrinter;
        private Label lblPrinter;
        private ComboBox cbRegPrinter;
        private Label lblSlot;
        private ComboBox cbSlotNumber;
        private Label lblType;
        private ComboBox cbGraphicType;
        private GroupBox grpImages;
        private ListView listViewToDownload;
        private Label lblRegId;
        private NumericUpDown neRegID;
        private Button btnOpen;
        private Button btnDownload;
        private Button btnTestPrint;
        private Button btnDelete;
        private Button btnDeleteAll;
        private Button btnDisplay;
        private PictureBox pictureBox;
        private Label lblStatus;
        private Button btnClose;

        public GraphicsDownload(Main parent)
        {
            InitializeComponent();
            this.parent = parent;
            this.m_DelegateCheckExitingLogo = new DelegateCheckExitingLogo(this.CheckExistingLogo);
            this.m_DelegateClearAll = new DelegateClearAll(this.ClearAllLogo);
            this.m_DelegateLogoInformation = new DelegateLogoInformation(this.UpdateLogoInformation);
            ChangeUILangauge();
            // Fills the combo and the dictionary, passing the printer of the selected tree node
            // when that node's Tag is an ObviBexer.
            FontDownload.populateRegPrinter(parent, cbRegPrinter, regPrinterList,
                parent.SelectedTreeviewNode == null ? null : parent.SelectedTreeviewNode.Tag as ObviBexer);
        }

        #region Printer, slot and type

        private ObviBexer SelectedPrinter
        {
            // Looks the printer up by the combo text; null when nothing is selected.
            get { return cbRegPrinter.SelectedItem == null ? null : regPrinterList[cbRegPrinter.SelectedItem.ToString()]; }
        }

        private string SlotName
        {
            get { return cbSlotNumber.SelectedItem == null ? "" : cbSlotNumber.SelectedItem.ToString(); }
        }

        /// <summary>
        /// Slot number sent to the printer: the combo index plus 1, always 2 for DR308e and GZ, and
        /// 2 for the third entry on S84EX/S86EX.
        /// </summary>
        private int SlotIndex(ObviBexer printer)
        {
            // Default example: the second slot entry (index 1) gives 2; the S84EX/S86EX override
            // below turns the third entry's 3 into 2.
            int slot = cbSlotNumber.SelectedIndex + 1;
            if (printer.Model == ObviBexer.DR308e || printer.Model == ObviBexer.GZSeries)
            {
                slot = 2;
            }
            if (cbSlotNumber.SelectedIndex == 2 && (printer.Model == ObviBexer.S84EXSeries || printer.Model == ObviBexer.S86EXSeries))
            {
                slot = 2;
            }
            return slot;
        }

        private static bool IsMB(ObviBexer printer)
        {
            return printer.Model == ObviBexer.MB200I || printer.Model == ObviBexer.MB400I || printer.Model == ObviBexer.MB410I;
        }

        /// <summary>
        /// The type list depends on the model, and rows belong to the previous printer, so both are
        /// rebuilt.
        /// </summary>
        private void cbRegPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            ObviBexer printer = SelectedPrinter;
            cbGraphicType.Items.Clear();
            if (printer == null)
            {
                return;
            }
            for (int i = 0; i < GraphicTypes.Length; i++)
            {
                cbGraphicType.Items.Add(i == TYPE_LOGO && printer.Model.Equals(ObviBexer.CL4NXSeries) ? LogoDE : GraphicTypes[i]);
            }
            // Setting the index raises cbGraphicType_SelectedIndexChanged, which fills the slot
            // combo.
            cbGraphicType.SelectedIndex = printer.Model.Equals(ObviBexer.CL4NXSeries) || IsMB(printer) ? TYPE_LOGO : 0;
            listViewToDownload.Items.Clear();
        }

        /// <summary>
        /// Logos go to the FD slots, the other types to the model's memory card slots.
        /// </summary>
        private void cbGraphicType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ObviBexer printer = SelectedPrinter;
            cbSlotNumber.Items.Clear();
            if (printer == null)
            {
                return;
            }
            string model = printer.Model.Trim();
            // Null from the lookup leaves the slot combo empty, and actions that need a slot then
            // return early.
            string[] slots = cbGraphicType.SelectedIndex == TYPE_LOGO ? NXFormatDownload.getRegCardSlotsFD(model) : NXFormatDownload.getRegCardSlots(model);
            if (slots != null)
            {
                cbSlotNumber.Items.AddRange(slots);
                cbSlotNumber.SelectedIndex = 0;
            }
            // Logo IDs go up to 99 and other IDs up to 999.
            neRegID.Maximum = cbGraphicType.SelectedIndex == TYPE_LOGO ? 99 : 999;
            btnDisplay.Enabled = cbGraphicType.SelectedIndex == TYPE_LOGO;
        }

        #endregion

        #region Image list

        /// <summary>
        /// A file is rejected when a PCX file is not 1 bit per pixel, when a non-logo file exceeds
        /// 99999 bytes, or when a row with the same ID and type text already exists; e.g. a second
        /// BMP with ID 5 is refused, but a SATO graphic with ID 5 is accepted.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (SelectedPrinter == null || cbGraphicType.SelectedIndex == -1)
            {
                return;
            }
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = LanguageStrings.GraphicsDownload_SelImage4Dwn;
            if (cbGraphicType.SelectedIndex == 2)
            {
                dialog.Filter = "PCX (*.PCX)|*.PCX|All files (*.*)|*.*";
            }
            else if (cbGraphicType.SelectedIndex == 1)
            {
                dialog.Filter = "All files (*.*)|*.*";
            }
            else
            {
                dialog.Filter = LanguageStrings.GraphicsDownload_Images + " (*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";
            }
            if (dialog.ShowDialog(this) != DialogResult.OK || !File.Exists(dialog.FileName))
            {
                return;
            }
            string file = dialog.FileName;
            if (cbGraphicType.SelectedIndex == 2 && !GraphicDownloadCmd.IsPCX1bppFile(file))
            {
                MessageBox.Show(LanguageStrings.GraphicsDownload_OpenImageFail, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            long size = new FileInfo(file).Length;
            if (cbGraphicType.SelectedIndex != TYPE_LOGO && size > 99999)
            {
                MessageBox.Show(LanguageStrings.GraphicsDownload_FileSize2Big, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (ListViewItem listed in listViewToDownload.Items)
            {
                if (listed.SubItems[1].Text.Equals(neRegID.Value.ToString()) && listed.SubItems[3].Text.Equals(cbGraphicType.SelectedItem.ToString()))
                {
                    MessageBox.Show(LanguageStrings.GDTheImageIDAlreadyEXDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            GraphicDownloadCmd.GraphicsDownloadInfo info = new GraphicDownloadCmd.GraphicsDownloadInfo();
            info.imageId = (int)neRegID.Value;
            info.imageFilename = file;
            // This value is handed to the 1-bit image loaders in DownloadLogo.
            info.ditherMode = 128;
            info.imageType = cbGraphicType.SelectedItem.ToString();
            // Column layout: 0 icon, 1 ID, 2 file path, 3 type text, 4 empty and hidden (width 0),
            // 5 size in bytes.
            ListViewItem item = new ListViewItem("");
            item.SubItems.Add(info.imageId.ToString());
            item.SubItems.Add(file);
            item.SubItems.Add(info.imageType);
            item.SubItems.Add("");
            item.SubItems.Add(size.ToString());
            item.ImageIndex = -1;
            item.Tag = info;
            listViewToDownload.Items.Add(item);
            // The next ID is suggested, wrapping to 1 after the maximum, e.g. 99 to 1 for logos.
            neRegID.Value = neRegID.Value < neRegID.Maximum ? neRegID.Value + 1 : 1;
        }

        private ListViewItem SelectedItem
        {
            get { return listViewToDownload.SelectedItems.Count == 0 ? null : listViewToDownload.SelectedItems[0]; }
        }

        /// <summary>
        /// Any text starting with "Logo" covers both the FD and DE names; an unknown text gives -1.
        /// </summary>
        private int TypeIndex(ListViewItem item)
        {
            string type = item.SubItems[3].Text;
            return type.StartsWith("Logo") ? TYPE_LOGO : Array.IndexOf(GraphicTypes, type);
        }

        /// <summary>
        /// Rows read from the printer have no Tag and get no preview; a loaded image is copied so
        /// the file is not kept open.
        /// </summary>
        private void listViewToDownload_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pictureBox.Image != null)
            {
                pictureBox.Image.Dispose();
                pictureBox.Image = null;
            }
            ListViewItem item = SelectedItem;
            if (item == null || item.Tag == null)
            {
                return;
            }
            try
            {
                using (Image image = Image.FromFile(((GraphicDownloadCmd.GraphicsDownloadInfo)item.Tag).imageFilename))
                {
                    pictureBox.Image = new Bitmap(image);
                }
            }
            catch (Exception)
            {
                // PCX and SATO graphics files have no preview
            }
        }

        #endregion

        #region Download

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Rows filled by UpdateLogoInformation have no Tag, so only rows added with Open can
            // be downloaded.
            ListViewItem item = SelectedItem;
            if (item == null || item.Tag == null)
            {
                MessageBox.Show(LanguageStrings.GDPleaseSelectGraphDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ConfirmGDownload confirm = new ConfirmGDownload(this, SelectedPrinter.Model, cbGraphicType.SelectedItem, (GraphicDownloadCmd.GraphicsDownloadInfo)item.Tag);
            confirm.StartPosition = FormStartPosition.CenterParent;
            confirm.ShowDialog(this);
        }

        /// <summary>
        /// Called by ConfirmGDownload. With writeToFile the commands go to a file the user picks and
        /// nothing is sent to the printer.
        /// </summary>
        public void DownloadStart(bool writeToFile)
        {
            ListViewItem item = SelectedItem;
            if (item == null || item.Tag == null)
            {
                return;
            }
            string filename = null;
            if (writeToFile)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Title = LanguageStrings.FDChooseAFileFoRDZ + " " + LanguageStrings.GDGraphicsDZ;
                dialog.Filter = "All files (*.*)|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                filename = dialog.FileName;
            }
            // Control values are read here on the UI thread, because the worker must not touch
            // controls.
            ObviBexer printer = SelectedPrinter;
            GraphicDownloadCmd.GraphicsDownloadInfo info = (GraphicDownloadCmd.GraphicsDownloadInfo)item.Tag;
            int typeIdx = TypeIndex(item);
            int slotIdx = SlotIndex(printer);
            string slotName = SlotName;
            // GoDownloadMode runs on the UI thread and may wait for the operator or sleep; a
            // cancel or failure ends the download before anything is sent.
            if (typeIdx == TYPE_LOGO && !GoDownloadMode(printer, filename))
            {
                return;
            }
            StartWorker(delegate ()
            {
                string message;
                bool ok = false;
                try
                {
                    if (typeIdx == TYPE_LOGO)
                    {
                        message = DownloadLogo(printer, slotName, info, filename, out ok);
                    }
                    else
                    {
                        byte[] data = File.ReadAllBytes(info.imageFilename);
                        // Index 0 sends BMP data, 1 SATO data, and anything else PCX data.
                        if (typeIdx == 0)
                        {
                            GraphicDownloadCmd.SendGraphicBMP(data, slotIdx, info.imageId, printer, filename);
                        }
                        else if (typeIdx == 1)
                        {
                            GraphicDownloadCmd.SendGraphics(data, slotIdx, info.imageId, printer, filename);
                        }
                        else
                        {
                            GraphicDownloadCmd.SendGraphicPCX(data, slotIdx, info.imageId, printer, filename);
                        }
                        // For non-logo types, success means the send returned without an
                        // exception.
                        ok = true;
                        message = filename != null ? LanguageStrings.GDPintToFileSuccessDZ : LanguageStrings.GDGraphDownlSuccDZ;
                    }
                }
                catch (Exception ex)
                {
                    log.Debug("GraphicsDownload(DownloadStart): " + ex.Message);
                    message = LanguageStrings.GDFaildwnlGraphDZ + " " + ex.Message;
                }
                EndOnUI(delegate ()
                {
                    // Only a real download marks the row as stored; writing to a file leaves it
                    // unmarked.
                    if (ok && filename == null)
                    {
                        item.ImageIndex = 0;
                    }
                    MessageBox.Show(message, ok ? LanguageStrings.GDGraphDownlSuccDZ : LanguageStrings.GDGraphDownlErrorDZ, MessageBoxButtons.OK,
                        ok ? MessageBoxIcon.Information : MessageBoxIcon.Error);
                }, message);
            }, "GraphicDownload");
        }

        /// <summary>
        /// Logo download with the FD command (DE on CL4NX): the image as a 1-bit raster.
        /// </summary>
        private string DownloadLogo(ObviBexer printer, string slotName, GraphicDownloadCmd.GraphicsDownloadInfo info, string filename, out bool ok)
        {
            // Runs on the worker thread. The image is loaded once as a bitmap only for its size,
            // then again as raw 1-bit bytes for the command.
            ok = false;
            int w, h;
            using (Bitmap bmp = CxImageClassLib.CxImageCL.LoadCXImage1bppBMP(info.imageFilename, info.ditherMode))
            {
                w = bmp.Width;
                h = bmp.Height;
            }
            byte[] imgbytes = CxImageClassLib.CxImageCL.LoadCXImage1bppBytesData(info.imageFilename, info.ditherMode);
            string ret;
            try
            {
                // The slot must be selected before the logo is sent; a failed selection becomes
                // the failure message through the catch below.
                if (!GraphicDownloadCmd.SendSelectSlot(printer, slotName, filename))
                {
                    throw new Exception(LanguageStrings.GDunableToselectDZ);
                }
                if (printer.Model == ObviBexer.CL4NXSeries)
                {
                    // The first two characters of the printer's Protocol are passed on, and a
                    // reply starting with "Error" counts as failure.
                    ret = GraphicDownloadCmd.SendGraphicDE(imgbytes, info.imageId, w, h, Path.GetFileName(info.imageFilename), imgbytes.Length, printer, filename, printer.Protocol.Substring(0, 2));
                    ok = !ret.StartsWith("Error");
                    if (filename != null)
                    {
                        ret = LanguageStrings.GDLogoDownlSuccDZ;
                    }
                }
                else if (GraphicDownloadCmd.SendGraphicFD(imgbytes, info.imageId, w, h, Path.GetFileName(info.imageFilename), imgbytes.Length, printer, filename))
                {
                    ok = true;
                    ret = LanguageStrings.GDLogoDownlSuccDZ;
                }
                else
                {
                    ret = LanguageStrings.GDLogoDownlFailDZ;
                }
            }
            catch (Exception ex)
            {
                ret = LanguageStrings.GDFToDownlLogoDZ + " " + ex.Message;
            }
            // EndDownloadMode's text is appended whether the logo went through or not, so the
            // printer is released from download mode after a failure too.
            return ret + "\r\n\r\n" + EndDownloadMode(printer, filename);
        }

        #endregion

        #region Test print, delete and display

        private void btnTestPrint_Click(object sender, EventArgs e)
        {
            ListViewItem item = SelectedItem;
            if (item == null)
            {
                MessageBox.Show(LanguageStrings.GDPleaseSelectGraphDZ, LanguageStrings.Main_TestPrint, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ObviBexer printer = SelectedPrinter;
            // Test-print position by model: M10E at (1500, 300); MB and DR308e at (30, 50); all
            // others at (300, 300).
            Point position = printer.Model.Equals(ObviBexer.M10ESeries) ? new Point(1500, 300) : new Point(300, 300);
            if (IsMB(printer) || printer.Model == ObviBexer.DR308e)
            {
                position = new Point(30, 50);
            }
            try
            {
                // Runs on the UI thread, and it also works for rows read from the printer, which
                // have an ID and type text but no Tag.
                GraphicDownloadCmd.PrintGraphic(SlotIndex(printer), int.Parse(item.SubItems[1].Text), printer, position, TypeIndex(item), null, "");
                MessageBox.Show(LanguageStrings.GDGraphTestPrSentDZs, LanguageStrings.GDTestprntSentDZ, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(LanguageStrings.GDFailtoSendGrapgPrintDZ + " " + ex.Message, LanguageStrings.GDGraphTestprntErrorDZ, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            ListViewItem item = SelectedItem;
            if (item == null)
            {
                MessageBox.Show(LanguageStrings.GDPleaseSelectGraphDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // ImageIndex 0 is the registered marker set after a download or by Display.
            if (item.ImageIndex != 0)
            {
                // not on the printer: only taken off the list
                item.Remove();
                return;
            }
            ObviBexer printer = SelectedPrinter;
            int regid = int.Parse(item.SubItems[1].Text);
            int typeIdx = TypeIndex(item);
            int slotIdx = SlotIndex(printer);
            StartWorker(delegate ()
            {
                string message;
                bool ok = false;
                try
                {
                    // CL4NX logos are deleted with DH plus the protocol prefix, other logos with
                    // the FD delete, and other types by slot, ID and type.
                    if (typeIdx == TYPE_LOGO && printer.Model == ObviBexer.CL4NXSeries)
                    {
                        ok = GraphicDownloadCmd.DeleteGraphicDH(slotIdx, regid, printer, null, printer.Protocol.Substring(0, 2));
                    }
                    else if (typeIdx == TYPE_LOGO)
                    {
                        ok = GraphicDownloadCmd.FDDeleteGraphic(slotIdx, regid, printer);
                    }
                    else
                    {
                        ok = GraphicDownloadCmd.DeleteGraphic(slotIdx, regid, printer, typeIdx);
                    }
                    message = ok ? LanguageStrings.GDGraphDelSuccDZ : LanguageStrings.GDFailToDelGraphDZ;
                }
                catch (Exception ex)
                {
                    message = LanguageStrings.GDFailToDelGraphDZ + " " + ex.Message;
                }
                EndOnUI(delegate ()
                {
                    if (ok)
                    {
                        // The row stays in the list but is no longer marked as stored.
                        item.ImageIndex = -1;
                    }
                    MessageBox.Show(message, ok ? LanguageStrings.GDGraphDelSuccDZ : LanguageStrings.GDGraphDelErrorDZ, MessageBoxButtons.OK,
                        ok ? MessageBoxIcon.Information : MessageBoxIcon.Error);
                }, message);
            }, "GraphicDelete");
        }

        /// <summary>
        /// Logos: the slot is read first (CheckLogoExists) and then cleared (ClearAllFonts), which
        /// also removes fonts. Other types are cleared with one delete-all command.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // Only the currently selected type and slot are cleared.
            ObviBexer printer = SelectedPrinter;
            if (printer == null || cbGraphicType.SelectedIndex == -1 || cbSlotNumber.SelectedItem == null)
            {
                return;
            }
            if (MessageBox.Show(LanguageStrings.GraphicsDownload_ClearMemConfirm, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            int typeIdx = cbGraphicType.SelectedIndex;
            string slotName = SlotName;
            int slotIdx = SlotIndex(printer);
            // For logos the busy state set by StartWorker lasts across CheckLogoExists,
            // CheckExistingLogo, ClearAllFonts and ClearAllLogo, and ends only when
            // FinishInBackground's EndOnUI runs.
            if (typeIdx == TYPE_LOGO)
            {
                if (!GoDownloadMode(printer, null))
                {
                    return;
                }
                StartWorker(delegate () { GraphicDownloadCmd.CheckLogoExists(this, printer, slotName); }, "GraphicCheckLogo");
                return;
            }
            StartWorker(delegate ()
            {
                string message;
                bool ok = false;
                try
                {
                    ok = GraphicDownloadCmd.ClearGraphicMemory(slotIdx, printer, typeIdx);
                    // The success text is used whenever no exception occurred; only the icon and
                    // the row marks follow the returned flag.
                    message = LanguageStrings.GDDelAllGraphSuccessDZ;
                }
                catch (Exception ex)
                {
                    message = LanguageStrings.GDDelAllgraphErrorDZ + " " + ex.Message;
                }
                EndOnUI(delegate ()
                {
                    if (ok)
                    {
                        MarkTypeNotRegistered(typeIdx);
                    }
                    MessageBox.Show(message, LanguageStrings.Main_Information, MessageBoxButtons.OK, ok ? MessageBoxIcon.Information : MessageBoxIcon.Error);
                }, message);
            }, "GraphicClear");
        }

        private void MarkTypeNotRegistered(int typeIdx)
        {
            foreach (ListViewItem item in listViewToDownload.Items)
            {
                if (TypeIndex(item) == typeIdx)
                {
                    item.ImageIndex = -1;
                }
            }
        }

        /// <summary>
        /// Result of CheckLogoExists: clear only when the slot could be read and holds entries;
        /// with logos in it the user confirms first.
        /// </summary>
        private void CheckExistingLogo(bool logoExist, FontMemory fontMemory, string message)
        {
            ObviBexer printer = SelectedPrinter;
            // Clearing goes ahead only when the read succeeded and found entries. A declined
            // confirmation replaces the message with "fonts not cleared". Every other outcome goes
            // straight to ending download mode.
            if (fontMemory != null && fontMemory.FontConfig.Length > 0 && message.Equals(LanguageStrings.FontDownloadCommand_FontRetrievalSuccess))
            {
                if (!logoExist || MessageBox.Show(LanguageStrings.FontDownload_LogoExisitProceed, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string slotName = SlotName;
                    // StartThread is used instead of StartWorker because the dialog is still busy
                    // from btnDeleteAll_Click.
                    myThread = StartThread(delegate () { GraphicDownloadCmd.ClearAllFonts(this, printer, slotName); }, "GraphicClearAll");
                    return;
                }
                message = LanguageStrings.FontDownload_FontsNotclear;
            }
            FinishInBackground(printer, message);
        }

        private void ClearAllLogo(bool successful, string message)
        {
            if (successful)
            {
                MarkTypeNotRegistered(TYPE_LOGO);
            }
            FinishInBackground(SelectedPrinter, message);
        }

        /// <summary>
        /// Takes the printer out of download mode on a worker thread, then shows the message.
        /// </summary>
        private void FinishInBackground(ObviBexer printer, string message)
        {
            myThread = StartThread(delegate ()
            {
                // EndDownloadMode may send a reset and wait for a reply, so it runs off the UI
                // thread; EndOnUI then clears the busy state.
                string extra = EndDownloadMode(printer, null);
                EndOnUI(delegate ()
                {
                    MessageBox.Show(message + "\r\n\r\n" + extra, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }, message);
            }, "GraphicEnd");
        }

        private void btnDisplay_Click(object sender, EventArgs e)
        {
            ObviBexer printer = SelectedPrinter;
            // Display is only enabled for the logo type, and download mode is entered before the
            // read.
            if (printer == null || cbSlotNumber.SelectedItem == null || !GoDownloadMode(printer, null))
            {
                return;
            }
            string slotName = SlotName;
            StartWorker(delegate ()
            {
                string message = LanguageStrings.FontDownloadCommand_FontRetrievalSuccess;
                FontMemory result = null;
                try
                {
                    result = GraphicDownloadCmd.DisplayAllGraphics(printer, slotName);
                    if (result == null)
                    {
                        message = LanguageStrings.FontDownloadCommand_FontRetrievalError;
                    }
                    // Download mode is ended only when the read did not throw.
                    EndDownloadMode(printer, null);
                }
                catch (Exception ex)
                {
                    log.Debug("GraphicsDownload(GetGraphics): " + ex.Message);
                    message = LanguageStrings.FontDownloadCommand_FontRetrievalError;
                }
                try
                {
                    // BeginInvoke throws InvalidOperationException once the form's handle is gone,
                    // and the result is then dropped.
                    this.BeginInvoke(this.m_DelegateLogoInformation, new object[] { result, message });
                }
                catch (InvalidOperationException)
                {
                }
            }, "GraphicDisplay");
        }

        /// <summary>
        /// Puts the logos read from the slot into the list, marked as on the printer.
        /// </summary>
        private void UpdateLogoInformation(FontMemory fontMemory, string message)
        {
            // Called through m_DelegateLogoInformation; it ends the busy state started by
            // btnDisplay_Click.
            EndWorker(message);
            ObviBexer printer = SelectedPrinter;
            if (fontMemory != null)
            {
                // The type text is taken from the current combo so the rows match the FD or DE
                // name of this printer.
                string type = cbGraphicType.Items[TYPE_LOGO].ToString();
                // Rows already marked as stored logos are replaced by the fresh read; listed but
                // undownloaded rows are kept.
                for (int i = listViewToDownload.Items.Count - 1; i >= 0; i--)
                {
                    if (listViewToDownload.Items[i].SubItems[3].Text.Equals(type) && listViewToDownload.Items[i].ImageIndex == 0)
                    {
                        listViewToDownload.Items[i].Remove();
                    }
                }
                foreach (FontConfig config in fontMemory.FontConfig)
                {
                    // Entries whose Type is either of these two control-character pairs are
                    // skipped.
                    if (config.Type.Equals("\0\0") || config.Type.Equals("\0\x0003"))
                    {
                        continue;
                    }
                    string id = config.FontType;
                    // For MB models or internal flash the ID comes from the file name with ".DLF"
                    // and "sbpl00" removed; otherwise FontType is used.
                    if (IsMB(printer) || SlotName.Equals(FontMemory.INTERNAL_FLASH))
                    {
                        id = config.FontID.Replace(".DLF", "").Replace("sbpl00", "");
                    }
                    int number;
                    // A numeric ID loses its leading zeros, e.g. "007" becomes "7", to match the
                    // IDs written by Open.
                    if (int.TryParse(id, out number))
                    {
                        id = number.ToString();
                    }
                    ListViewItem item = new ListViewItem("");
                    item.SubItems.Add(id);
                    item.SubItems.Add(config.FontID);
                    item.SubItems.Add(type);
                    item.SubItems.Add("");
                    item.SubItems.Add(config.TotalSize);
                    // These rows have no Tag, so they can be test-printed or deleted but not
                    // downloaded or previewed.
                    item.ImageIndex = 0;
                    listViewToDownload.Items.Add(item);
                }
            }
            MessageBox.Show(message, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Download mode

        /// <summary>
        /// Puts the printer into download mode for the logo (FD) commands. CT, D5 and MB models are
        /// switched by the operator; CL4NX and file output need nothing.
        /// </summary>
        private bool GoDownloadMode(ObviBexer printer, string filename)
        {
            // Returning true means go ahead; false means the operator cancelled or the switch
            // command failed.
            if (!string.IsNullOrEmpty(filename) || printer.Model == ObviBexer.CL4NXSeries)
            {
                return true;
            }
            if (printer.Model == ObviBexer.CTSeries || printer.Model == ObviBexer.D5Series)
            {
                return MessageBox.Show(LanguageStrings.GDPlsDownlModeDZ + Environment.NewLine + LanguageStrings.GDDsWSzhow1DZ + Environment.NewLine + LanguageStrings.GDClOkWhenReadyDZ,
                    LanguageStrings.GDSWithtoDownlModeDZ, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK;
            }
            if (IsMB(printer))
            {
                return MessageBox.Show(LanguageStrings.GDPlsDownlModeDZ + Environment.NewLine + LanguageStrings.GDDSW1ClickOKWhenreadyDZ,
                    LanguageStrings.GDSWithtoDownlModeDZ, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK;
            }
            // The escape character is mapped through ChangeCharSBPLNonStd so the command fits the
            // printer's SBPL mode.
            string esc = "" + CommonUtilities.ChangeCharSBPLNonStd((char)27, printer);
            string cmd = esc + "A" + esc + "DL" + esc + "Z";
            if (printer.Model.Equals(ObviBexer.CG2Series) || printer.Model.Equals(ObviBexer.CG4Series) || printer.Model.Equals(ObviBexer.CZ4Series))
            {
                cmd = esc + "A" + esc + "DL,1" + esc + "Z";
            }
            try
            {
                CommonUtilities.GenericSendSBPL(printer, cmd, false);
                this.Cursor = Cursors.WaitCursor;
                // A fixed wait for the printer to switch: 8 seconds over LAN and 3 seconds
                // otherwise; the UI thread is blocked meanwhile.
                Thread.Sleep(printer.InterfaceType.Equals("LAN INTERFACE") ? 8000 : 3000);
                this.Cursor = Cursors.Default;
                return true;
            }
            catch (Exception x)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(LanguageStrings.GDFtSwToDownlModeDZ + " " + x.Message, LanguageStrings.GDSWToDownlModErrDZ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Message after a logo operation; models other than CT, D5, MB and CL4NX are restarted
        /// with RS0.
        /// </summary>
        private static string EndDownloadMode(ObviBexer printer, string filename)
        {
            // Static because it runs on worker threads; the returned text is appended to the
            // operation's message.
            if (!string.IsNullOrEmpty(filename))
            {
                return LanguageStrings.GDPintToFileSuccessDZ;
            }
            if (printer.Model == ObviBexer.CL4NXSeries)
            {
                return "";
            }
            if (printer.Model == ObviBexer.CTSeries || printer.Model == ObviBexer.D5Series)
            {
                return LanguageStrings.GDPleaseswitch13DZ;
            }
            if (IsMB(printer))
            {
                return LanguageStrings.GDPleaseswitch14DZ;
            }
            string esc = "" + CommonUtilities.ChangeCharSBPLNonStd((char)27, printer);
            try
            {
                string[] reply = CommonUtilities.GenericSendSBPL(printer, esc + "A" + esc + "RS0" + esc + "Z", true, 2500);
                // No reply to RS0 asks the user to restart the printer by hand.
                return reply == null ? LanguageStrings.Main_RestartPrinterManual : "";
            }
            catch (Exception x)
            {
                return LanguageStrings.GDFailToRestPrRintreDZ + " " + x.Message + Environment.NewLine + LanguageStrings.Main_RestartPrinterManual;
            }
        }

        #endregion

        #region Worker

        private Thread StartThread(ThreadStart work, string name)
        {
            // Background threads do not keep the process alive; copying the UI culture makes
            // LanguageStrings on the worker return the same language as the dialog.
            Thread thread = new Thread(work);
            thread.Name = name;
            thread.IsBackground = true;
            thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            thread.Start();
            return thread;
        }

        private void StartWorker(ThreadStart work, string name)
        {
            SetBusy(true);
            lblStatus.Text = LanguageStrings.WDProcPLSWaitDZ;
            myThread = StartThread(work, name);
        }

        private void EndWorker(string message)
        {
            SetBusy(false);
            // Only the first line of the message goes to the status label; an empty message leaves
            // it blank.
            lblStatus.Text = message.Split('\r', '\n')[0];
        }

        /// <summary>
        /// From a worker thread: ends the busy state and runs done on the UI thread.
        /// </summary>
        private void EndOnUI(MethodInvoker done, string message)
        {
            try
            {
                this.BeginInvoke((MethodInvoker)delegate ()
                {
                    EndWorker(message);
                    done();
                });
            }
            catch (InvalidOperationException)
            {
                // the dialog is gone
            }
        }

        private void SetBusy(bool busy)
        {
            this.Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
            // Disabling the groups stops a second operation from starting while a worker runs.
            grpPrinter.Enabled = !busy;
            grpImages.Enabled = !busy;
            btnClose.Enabled = !busy;
        }

        private void GraphicsDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close, including the title-bar button, is refused silently while the last thread
            // runs.
            if (myThread != null && myThread.IsAlive)
            {
                e.Cancel = true;
            }
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ChangeUILangauge()
        {
            this.Text = LanguageStrings.GraphicsDownload;
            grpPrinter.Text = LanguageStrings.GraphicsDownload_SelPrnSlot;
            lblPrinter.Text = LanguageStrings.GraphicsDownload_RegPrinter;
            lblSlot.Text = LanguageStrings.GraphicsDownload_MemorySlot;
            lblType.Text = LanguageStrings.GraphicsDownload_GraphicType;
            grpImages.Text = LanguageStrings.GraphicsDownload_SelPicFile;
            lblRegId.Text = LanguageStrings.GraphicsDownload_RegID;
            btnOpen.Text = LanguageStrings.GraphicsDownload_Open;
            btnDownload.Text = LanguageStrings.GraphicsDownload_Download;
            btnTestPrint.Text = LanguageStrings.Main_TestPrint;
            btnDelete.Text = LanguageStrings.GraphicsDownload_DeleteStored;
            btnDeleteAll.Text = LanguageStrings.GraphicsDownload_DelAll;
            btnDisplay.Text = LanguageStrings.FontDownload_Display;
            btnClose.Text = LanguageStrings.CTInterfaceConf_Close;
            // Column 0 holds only the icon, and column 4 is hidden, so neither gets a header.
            listViewToDownload.Columns[1].Text = LanguageStrings.GDImageIDDZ;
            listViewToDownload.Columns[2].Text = LanguageStrings.GDImageFileDZ;
            listViewToDownload.Columns[3].Text = LanguageStrings.GraphicsDownload_GraphicType;
            listViewToDownload.Columns[5].Text = LanguageStrings.GraphicsDownload_FileSize;
        }

        /// <summary>
        /// Every label gets a fixed 120x20 size; callers change it where needed.
        /// </summary>
        private static Label NewLabel(int x, int y)
        {
            Label label = new Label();
            label.Location = new Point(x, y);
            label.Size = new Size(120, 20);
            return label;
        }

        /// <summary>
        /// The only image in the list's ImageList is the registered icon, so ImageIndex 0 shows it
        /// and -1 shows nothing. The ID box starts at 1 to 999 until a type narrows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            grpPrinter = new GroupBox();
            grpPrinter.Location = new Point(10, 8);
            grpPrinter.Size = new Size(660, 100);
            lblPrinter = NewLabel(10, 20);
            cbRegPrinter = new ComboBox();
            cbRegPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            cbRegPrinter.Location = new Point(135, 18);
            cbRegPrinter.Size = new Size(510, 21);
            cbRegPrinter.SelectedIndexChanged += new EventHandler(cbRegPrinter_SelectedIndexChanged);
            lblType = NewLabel(10, 46);
            cbGraphicType = new ComboBox();
            cbGraphicType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGraphicType.Location = new Point(135, 44);
            cbGraphicType.Size = new Size(200, 21);
            cbGraphicType.SelectedIndexChanged += new EventHandler(cbGraphicType_SelectedIndexChanged);
            lblSlot = NewLabel(10, 72);
            cbSlotNumber = new ComboBox();
            cbSlotNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSlotNumber.Location = new Point(135, 70);
            cbSlotNumber.Size = new Size(200, 21);
            grpPrinter.Controls.AddRange(new Control[] { lblPrinter, cbRegPrinter, lblType, cbGraphicType, lblSlot, cbSlotNumber });

            grpImages = new GroupBox();
            grpImages.Location = new Point(10, 113);
            grpImages.Size = new Size(660, 250);
            listViewToDownload = new ListView();
            listViewToDownload.Location = new Point(10, 18);
            listViewToDownload.Size = new Size(400, 222);
            listViewToDownload.View = View.Details;
            listViewToDownload.FullRowSelect = true;
            listViewToDownload.HideSelection = false;
            listViewToDownload.MultiSelect = false;
            listViewToDownload.Columns.Add("", 19);
            listViewToDownload.Columns.Add("", 40);
            listViewToDownload.Columns.Add("", 170);
            listViewToDownload.Columns.Add("", 100);
            listViewToDownload.Columns.Add("", 0);
            listViewToDownload.Columns.Add("", 60);
            ImageList images = new ImageList();
            images.Images.Add(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("obviBex.Resources.images.registered.gif")));
            images.ImageSize = new Size(12, 13);
            listViewToDownload.SmallImageList = images;
            listViewToDownload.SelectedIndexChanged += new EventHandler(listViewToDownload_SelectedIndexChanged);
            lblRegId = NewLabel(420, 20);
            lblRegId.Size = new Size(90, 20);
            neRegID = new NumericUpDown();
            neRegID.Location = new Point(515, 18);
            neRegID.Size = new Size(60, 20);
            neRegID.Minimum = 1;
            neRegID.Maximum = 999;
            btnOpen = FontDownload.NewButton(420, 44, new EventHandler(btnOpen_Click));
            btnDownload = FontDownload.NewButton(420, 72, new EventHandler(btnDownload_Click));
            btnTestPrint = FontDownload.NewButton(420, 100, new EventHandler(btnTestPrint_Click));
            btnDelete = FontDownload.NewButton(420, 128, new EventHandler(btnDelete_Click));
            btnDeleteAll = FontDownload.NewButton(420, 156, new EventHandler(btnDeleteAll_Click));
            btnDisplay = FontDownload.NewButton(420, 184, new EventHandler(btnDisplay_Click));
            pictureBox = new PictureBox();
            pictureBox.Location = new Point(525, 44);
            pictureBox.Size = new Size(125, 165);
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.BorderStyle = BorderStyle.FixedSingle;
            grpImages.Controls.AddRange(new Control[] { listViewToDownload, lblRegId, neRegID, btnOpen, btnDownload, btnTestPrint, btnDelete, btnDeleteAll, btnDisplay, pictureBox });

            lblStatus = new Label();
            lblStatus.Location = new Point(12, 373);
            lblStatus.Size = new Size(540, 30);
            btnClose = FontDownload.NewButton(575, 370, new EventHandler(btnClose_Click));

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(680, 410);
            this.Controls.AddRange(new Control[] { grpPrinter, grpImages, lblStatus, btnClose });
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "GraphicsDownload";
            this.FormClosing += new FormClosingEventHandler(GraphicsDownload_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
