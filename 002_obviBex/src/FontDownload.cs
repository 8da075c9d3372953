/*
 * Lets the user assemble a list of TrueType and bitmap fonts, send them to one memory slot of a
 * chosen printer or write the commands to a file, and list, delete or clear the fonts stored in
 * that slot. Printer and slot combos are filled first; changing either clears the stored-font
 * listing, which belongs to the old choice. Each printer operation goes through StartWorker, which
 * disables the dialog and starts one background thread; the matching callback calls EndWorker to
 * re-enable it. The pending list can be saved to and reloaded from a binary .dat file whose layout
 * is fixed by btnSaveList_Click and btnLoadList_Click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using obviBex.APICommand.FontCommands;
using obviBex.dialog;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex
{
    /// <summary>
    /// Font download dialog. The user picks a printer and memory slot, builds a list of TrueType
    /// fonts (FontSelection) and bitmap fonts (BitmapFontSelection), and downloads them to the
    /// printer or writes them to a file (ConfirmDownload, PrintToFile). It also lists, deletes and
    /// clears the fonts stored in the slot. All printer work runs in FontDownloadCommand on a
    /// worker thread, which reports back through the m_Delegate* fields.
    /// </summary>
    public class FontDownload : Form
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// First value of a saved list file; btnLoadList_Click rejects any file whose first string
        /// differs.
        /// </summary>
        private const string MagicCode = "INFO: Font List Data Storage";
        /// <summary>
        /// Written right after MagicCode; loading accepts any version of 1 or more.
        /// </summary>
        private const int FontListFormatVersion = 1;

        /// <summary>
        /// Created in the constructor, each bound to the private handler of the same name.
        /// </summary>
        public DelegateSetToDownloadFontEntry m_DelegateSetToDownloadFontEntry;
        public DelegateUpdateDownloadedListView m_DelegateUpdateDownloadedListView;
        public DelegateCheckLogoFontExist m_DelegateCheckLogoFontExist;
        public DelegateDownloadStatus m_DelegateDownloadStatus;
        public DelegateSetMBFontEntry m_DelegateSetMBFontEntry;

        private Main parent;
        /// <summary>
        /// Keyed by the display text built in populateRegPrinter, which is also the combo item, so
        /// SelectedPrinter maps a selection back to its printer.
        /// </summary>
        private Dictionary<string, ObviBexer> regPrinterList = new Dictionary<string, ObviBexer>();
        /// <summary>
        /// Filled through WriteToFileName; startFontDownload reads it only after PrintToFile
        /// returns OK.
        /// </summary>
        private string writeToFileName = "";
        /// <summary>
        /// The last worker started; FormClosing refuses to close while it is alive.
        /// </summary>
        private Thread myThread;

        private GroupBox grpPrinter;
        private Label lblPrinter;
        private ComboBox cbRegPrinter;
        private Label lblSlot;
        private ComboBox cbSlotNumber;
        private GroupBox grpToDownload;
        private ListView listViewToDownload;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnRemoveAll;
        private Button btnLoadList;
        private Button btnSaveList;
        private Button btnDownload;
        private GroupBox grpDownloaded;
        private ListView listViewDownloaded;
        private Button btnDisplay;
        private Button btnDelete;
        private Button btnClear;
        private Label lblStatus;
        private Button btnClose;
        private ContextMenu addMenu;

        /// <summary>
        /// InitializeComponent must run first, since ChangeUILangauge and populateRegPrinter set
        /// control texts and items. Selecting a printer in populateRegPrinter fires
        /// cbRegPrinter_SelectedIndexChanged, which fills the slot combo.
        /// </summary>
        public FontDownload(Main parent, ObviBexer printer)
        {
            InitializeComponent();
            this.parent = parent;
            this.m_DelegateSetToDownloadFontEntry = new DelegateSetToDownloadFontEntry(this.SetToDownloadFontEntry);
            this.m_DelegateSetMBFontEntry = new DelegateSetMBFontEntry(this.SetMBFontEntry);
            this.m_DelegateUpdateDownloadedListView = new DelegateUpdateDownloadedListView(this.UpdateDownloadedListView);
            this.m_DelegateCheckLogoFontExist = new DelegateCheckLogoFontExist(this.CheckLogoFontExist);
            this.m_DelegateDownloadStatus = new DelegateDownloadStatus(this.DownloadStatus);
            ChangeUILangauge();
            populateRegPrinter(parent, cbRegPrinter, regPrinterList, printer);
        }

        public string WriteToFileName
        {
            get { return writeToFileName; }
            set { writeToFileName = value; }
        }

        /// <summary>
        /// Null when no printer is selected; otherwise a dictionary lookup by the selected display
        /// text.
        /// </summary>
        private ObviBexer SelectedPrinter
        {
            get
            {
                if (cbRegPrinter.SelectedItem == null)
                {
                    return null;
                }
                return regPrinterList[cbRegPrinter.SelectedItem.ToString()];
            }
        }

        /// <summary>
        /// Empty string when no slot is selected, so comparisons against it never meet null.
        /// </summary>
        private string CardType
        {
            get { return cbSlotNumber.SelectedItem == null ? "" : cbSlotNumber.SelectedItem.ToString(); }
        }

        /// <summary>
        /// True for the three MB models; these take bitmap fonts only and delete fonts by name.
        /// </summary>
        private static bool IsMB(ObviBexer printer)
        {
            return printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB410I);
        }

        #region Printer and slot

        /// <summary>
        /// Fills a printer combo and its list from the main tree (TH2 printers skipped), each named
        /// with its model and address, and selects selected (else the first). GraphicsDownload
        /// fills its own the same way.
        /// </summary>
        internal static void populateRegPrinter(Main parent, ComboBox cbRegPrinter, Dictionary<string, ObviBexer> regPrinterList, ObviBexer selected)
        {
            // With no tree nodes the combo stays empty and nothing is selected.
            ArrayList nodes = parent.getMainTreeViewNodes();
            if (nodes == null)
            {
                return;
            }
            foreach (object node in nodes)
            {
                ObviBexer x = (ObviBexer)node;
                // TH2 series printers are never offered for font download.
                if (x.Model.Equals(ObviBexer.TH2Series))
                {
                    continue;
                }
                // Display text starts with the trimmed name; an interface type outside the four
                // branches below adds nothing more.
                string info = CommonUtilities.trim(x.PsName.Trim());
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
                    info = info + " ( " + x.Model + " - Port: USB" + USBHelper.GetPortDisplay(x.Port) + ")";
                }
                // A second printer with the same display text is skipped, because the text is the
                // dictionary key.
                if (regPrinterList.ContainsKey(info))
                {
                    continue;
                }
                regPrinterList.Add(info, x);
                cbRegPrinter.Items.Add(info);
                // Matched by reference, so only the very object passed in is preselected.
                if ((object)x == (object)selected)
                {
                    cbRegPrinter.SelectedIndex = cbRegPrinter.Items.Count - 1;
                }
            }
            // With no match the first printer is selected, which also fills the slot combo through
            // the change handler.
            if (cbRegPrinter.SelectedIndex == -1 && cbRegPrinter.Items.Count > 0)
            {
                cbRegPrinter.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Slots offered for fonts: the model's memory slots, or internal flash where the model has
        /// no card slot for fonts.
        /// </summary>
        private void cbRegPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both lists are cleared first, so a printer with no usable slots leaves the slot
            // combo empty.
            cbSlotNumber.Items.Clear();
            listViewDownloaded.Items.Clear();
            ObviBexer printer = SelectedPrinter;
            if (printer == null)
            {
                return;
            }
            string model = printer.Model.Trim();
            List<string> slots = new List<string>();
            // Card slots reported as NOT_SUPPORTED are dropped.
            string[] cardSlots = NXFormatDownload.getRegCardSlots(model);
            if (cardSlots != null)
            {
                foreach (string slot in cardSlots)
                {
                    if (!slot.Equals(FontMemory.NOT_SUPPORTED))
                    {
                        slots.Add(slot);
                    }
                }
            }
            // The list from getRegCardSlotsFD is used only when no card slot remains.
            if (slots.Count == 0 && NXFormatDownload.getRegCardSlotsFD(model) != null)
            {
                slots.AddRange(NXFormatDownload.getRegCardSlotsFD(model));
            }
            foreach (string slot in slots)
            {
                cbSlotNumber.Items.Add(slot);
            }
            // Selecting the first slot fires cbSlotNumber_SelectedIndexChanged, which clears the
            // listing again.
            if (cbSlotNumber.Items.Count > 0)
            {
                cbSlotNumber.SelectedIndex = 0;
            }
        }

        private void cbSlotNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A listing shown earlier belongs to the previous slot, so it is dropped until Display
            // is pressed again.
            listViewDownloaded.Items.Clear();
        }

        #endregion

        #region Fonts to download

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ObviBexer printer = SelectedPrinter;
            if (printer == null)
            {
                MessageBox.Show(LanguageStrings.FontDownload_SelectPrinterFirst, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Bitmap fonts are only stored in internal flash (and never on CL4NX); MB printers
            // take bitmap fonts only.
            addMenu.MenuItems[0].Enabled = !IsMB(printer);
            addMenu.MenuItems[1].Enabled = (IsMB(printer) || CardType.Equals(FontMemory.INTERNAL_FLASH)) && !printer.Model.Equals(ObviBexer.CL4NXSeries);
            // Example: an MB printer gets only the bitmap item; a CL4NX printer on internal flash
            // gets only the TrueType item; other printers on internal flash get both.
            addMenu.Show(btnAdd, new Point(0, btnAdd.Height));
        }

        private void AddTTF_Click(object sender, EventArgs e)
        {
            // The selection dialog is modal; it adds entries through this form's delegates before
            // ShowDialog returns.
            FontSelection selection = new FontSelection(this, SelectedPrinter);
            selection.StartPosition = FormStartPosition.CenterParent;
            selection.ShowDialog(this);
        }

        private void AddBitmap_Click(object sender, EventArgs e)
        {
            BitmapFontSelection selection = new BitmapFontSelection(this, SelectedPrinter);
            selection.StartPosition = FormStartPosition.CenterParent;
            selection.ShowDialog(this);
        }

        /// <summary>
        /// Called by FontSelection. fontFile is the file name; it is kept relative to the font
        /// folder, where FontDownloadCommand reads it from.
        /// </summary>
        private void SetToDownloadFontEntry(string fontName, string fontFile, string fileSize, string styleCode, string para)
        {
            // TrueType entries keep the style code and use the recall parameter as given; the
            // fields for bitmap ranges stay at their defaults.
            FontDownloadCommand.FontDownloadInfo info = new FontDownloadCommand.FontDownloadInfo();
            info.fontName = fontName;
            info.fontFile = RelativeFontFile(fontFile);
            info.styleCode = styleCode;
            info.recallPara = para;
            info.isTTF = true;
            AddToDownloadList(info, fileSize);
        }

        /// <summary>
        /// Called by BitmapFontSelection.
        /// </summary>
        private void SetMBFontEntry(string fontId, string fontName, string fontFile, string fontSize, string fontCharacters,
            string fontStyle, SortedDictionary<int, List<Point>> SelUniChars, float sizePt, bool bold, bool italic)
        {
            // The bitmap font's ID is stored as its recall parameter, which AddToDownloadList uses
            // for duplicate checks.
            FontDownloadCommand.FontDownloadInfo info = new FontDownloadCommand.FontDownloadInfo();
            info.fontName = fontName;
            info.fontFile = RelativeFontFile(fontFile);
            info.styleCode = FontDownloadCommand.STYLE_CODE_DEFAULT;
            info.recallPara = fontId;
            info.seledUniChars = SelUniChars;
            // The point size is truncated, so 10.5 pt is stored as 10.
            info.size = (int)sizePt;
            info.bold = bold;
            info.italic = italic;
            // start and end begin at the extremes and become the lowest X and highest Y of all
            // chosen ranges; ranges (32,126) and (160,255) give start 32, end 255. With no ranges
            // they stay at int.MaxValue and 0.
            info.start = int.MaxValue;
            info.end = 0;
            foreach (List<Point> ranges in SelUniChars.Values)
            {
                foreach (Point range in ranges)
                {
                    info.start = Math.Min(info.start, range.X);
                    info.end = Math.Max(info.end, range.Y);
                }
            }
            info.isTTF = false;
            AddToDownloadList(info, fontCharacters);
        }

        /// <summary>
        /// Looks for a font-map path with the same file name lying under the font folder and
        /// returns the part after the folder. Example: folder C:\Fonts and path C:\Fonts\sub\a.ttf
        /// give sub\a.ttf. With no such path the name is returned unchanged.
        /// </summary>
        private static string RelativeFontFile(string fontFile)
        {
            string folder = FontUtil.getFontFolder();
            foreach (string path in FontUtil.getFontMap().Values)
            {
                if (Path.GetFileName(path).Equals(Path.GetFileName(fontFile)) && path.StartsWith(folder))
                {
                    return path.Substring(folder.Length).TrimStart('/', '\\');
                }
            }
            return fontFile;
        }

        /// <summary>
        /// An entry is refused when its recall parameter matches a listed one, or when its name
        /// matches one of the same kind; a TrueType and a bitmap font of the same name can both be
        /// listed if their recall parameters differ.
        /// </summary>
        private void AddToDownloadList(FontDownloadCommand.FontDownloadInfo info, string sizeText)
        {
            foreach (ListViewItem listed in listViewToDownload.Items)
            {
                FontDownloadCommand.FontDownloadInfo other = (FontDownloadCommand.FontDownloadInfo)listed.Tag;
                if (other.recallPara.Equals(info.recallPara) || (other.fontName.Equals(info.fontName) && other.isTTF == info.isTTF))
                {
                    MessageBox.Show(LanguageStrings.FontDownload_DuplicateFont, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            ListViewItem item = new ListViewItem(info.fontName);
            item.SubItems.Add(info.fontFile);
            item.SubItems.Add(sizeText);
            // Style column shows the style code for TrueType, and the words for bold and italic
            // for bitmap fonts.
            item.SubItems.Add(info.isTTF ? info.styleCode : (info.bold ? LanguageStrings.BitmapFontSelection_Bold + " " : "") + (info.italic ? LanguageStrings.BitmapFontSelection_Itatic : ""));
            item.SubItems.Add(info.recallPara);
            // The Tag holds the full entry; GetDownloadInfos and the list file read from it, not
            // from the visible columns.
            item.Tag = info;
            listViewToDownload.Items.Add(item);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (listViewToDownload.SelectedItems.Count == 0)
            {
                return;
            }
            // Only the first selected item is used; the list allows a single selection.
            ListViewItem item = listViewToDownload.SelectedItems[0];
            string question = LanguageStrings.FontDownload_Want2Remove + " " + item.Text + " " + LanguageStrings.FontDownload_FromList;
            if (MessageBox.Show(question, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                item.Remove();
            }
        }

        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            if (listViewToDownload.Items.Count == 0)
            {
                return;
            }
            if (MessageBox.Show(LanguageStrings.FontDownload_RemoveAllFontFromList, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                listViewToDownload.Items.Clear();
            }
        }

        /// <summary>
        /// Entries come out in list order, which is the order handed to ConfirmDownload and
        /// FontDownloadCommand.
        /// </summary>
        private FontDownloadCommand.FontDownloadInfo[] GetDownloadInfos()
        {
            FontDownloadCommand.FontDownloadInfo[] infos = new FontDownloadCommand.FontDownloadInfo[listViewToDownload.Items.Count];
            for (int i = 0; i < infos.Length; i++)
            {
                infos[i] = (FontDownloadCommand.FontDownloadInfo)listViewToDownload.Items[i].Tag;
            }
            return infos;
        }

        #endregion

        #region Download

        private void btnDownload_Click(object sender, EventArgs e)
        {
            ObviBexer printer = SelectedPrinter;
            if (printer == null || cbSlotNumber.SelectedItem == null)
            {
                MessageBox.Show(LanguageStrings.FontDownload_SelectPrinterFirst, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (listViewToDownload.Items.Count == 0)
            {
                MessageBox.Show(LanguageStrings.FontSelection_PlsSelFont, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // ConfirmDownload gets the entries and slot; it calls startFontDownload to go ahead.
            ConfirmDownload confirm = new ConfirmDownload(this, GetDownloadInfos(), CardType, printer);
            confirm.StartPosition = FormStartPosition.CenterParent;
            confirm.ShowDialog(this);
        }

        /// <summary>
        /// Called by ConfirmDownload. With printToFile the commands are written to the file chosen
        /// in PrintToFile and nothing is sent to the printer.
        /// </summary>
        public void startFontDownload(bool printToFile)
        {
            // Printer, entries and slot are read on the UI thread, before the worker starts.
            ObviBexer printer = SelectedPrinter;
            FontDownloadCommand.FontDownloadInfo[] infos = GetDownloadInfos();
            string filename = null;
            if (printToFile)
            {
                // Font names are joined with commas for the PrintToFile dialog, with the last
                // comma trimmed.
                string names = "";
                foreach (FontDownloadCommand.FontDownloadInfo info in infos)
                {
                    names += info.fontName + ",";
                }
                PrintToFile ptoFile = new PrintToFile(this, names.TrimEnd(','));
                // Cancelling the file dialog ends the download before any worker is started.
                if (ptoFile.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                filename = this.WriteToFileName;
            }
            // filename stays null when not printing to file.
            FontDownloadCommand command = new FontDownloadCommand(filename, printer, CardType, infos, this);
            StartWorker(new ThreadStart(command.DownloadFont), "FontDownload");
        }

        /// <summary>
        /// Result of a download or a clear.
        /// </summary>
        private void DownloadStatus(bool result, string message)
        {
            // The dialog is re-enabled and the status line set before the message box, so both are
            // already updated while it is open.
            EndWorker(message);
            MessageBox.Show(message, result ? LanguageStrings.Main_Information : LanguageStrings.Main_Error, MessageBoxButtons.OK,
                result ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        #endregion

        #region Fonts in the printer

        private void btnDisplay_Click(object sender, EventArgs e)
        {
            ObviBexer printer = SelectedPrinter;
            if (printer == null || cbSlotNumber.SelectedItem == null)
            {
                MessageBox.Show(LanguageStrings.FontDownload_SelectPrinterFirst, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The listing is cleared at once, so an old one never shows while the slot is being
            // read.
            listViewDownloaded.Items.Clear();
            FontDownloadCommand command = new FontDownloadCommand(printer, CardType, this);
            StartWorker(new ThreadStart(command.DisplayAllFont), "FontDisplay");
        }

        /// <summary>
        /// List of the fonts read from the slot; fontMemory is null when reading failed.
        /// </summary>
        private void UpdateDownloadedListView(FontMemory fontMemory, string message)
        {
            // Called when the read ends, also when it failed; the message is shown in every case
            // with the information icon.
            EndWorker(message);
            listViewDownloaded.Items.Clear();
            if (fontMemory != null)
            {
                ObviBexer printer = SelectedPrinter;
                foreach (FontConfig config in fontMemory.FontConfig)
                {
                    // Entries whose Type is two NUL characters are skipped.
                    if (config.Type.Equals("\0\0"))
                    {
                        continue;
                    }
                    // Column 0 holds the ID btnDelete_Click sends to the printer, column 1 the
                    // font ID, column 2 the size.
                    ListViewItem item = new ListViewItem(DeleteId(printer, config));
                    item.SubItems.Add(config.FontID);
                    item.SubItems.Add(config.TotalSize);
                    listViewDownloaded.Items.Add(item);
                }
            }
            MessageBox.Show(message, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The ID the printer deletes a font by: the name on CL4NX, MB and internal flash, the
        /// recall parameter on the cards.
        /// </summary>
        private string DeleteId(ObviBexer printer, FontConfig config)
        {
            // Example: a font on a card of a printer other than CL4NX or MB is deleted by its
            // FontType; the same font on internal flash by its FontID.
            if (printer.Model.Equals(ObviBexer.CL4NXSeries) || IsMB(printer) || CardType.Equals(FontMemory.INTERNAL_FLASH))
            {
                return config.FontID;
            }
            // Leading NUL characters of FontType are dropped before it is shown and used as the
            // ID.
            return config.FontType.TrimStart('\0');
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (listViewDownloaded.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = listViewDownloaded.SelectedItems[0];
            string question = LanguageStrings.FontDownload_Want2Del + " " + item.SubItems[1].Text + " " + LanguageStrings.FontDownload_FromMemDev;
            if (MessageBox.Show(question, LanguageStrings.FontDownload_ConfirmDetele, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            ObviBexer printer = SelectedPrinter;
            // Printer, slot and ID are read on the UI thread and captured, because the worker
            // thread must not touch the controls.
            string cardType = CardType;
            string fontId = item.Text;
            // The anonymous method is passed as the worker's ThreadStart; only this thread talks
            // to the printer.
            StartWorker(delegate ()
            {
                bool deleted = FontDownloadCommand.DeleteSpecifiedFont(printer, fontId, cardType);
                try
                {
                    // The result is marshalled back to the UI thread, where the status, the list
                    // and the message box are updated.
                    this.BeginInvoke((MethodInvoker)delegate ()
                    {
                        string message = deleted ? LanguageStrings.FontDownload_FontDelSuccess : LanguageStrings.FontDownload_UnknownErrorOcurred;
                        EndWorker(message);
                        if (deleted)
                        {
                            // The row is removed only when the printer reports success, so a
                            // failed delete leaves the listing as it was.
                            item.Remove();
                        }
                        MessageBox.Show(message, LanguageStrings.Main_Information, MessageBoxButtons.OK, deleted ? MessageBoxIcon.Information : MessageBoxIcon.Error);
                    });
                }
                catch (InvalidOperationException)
                {
                    // the dialog was closed meanwhile
                }
            }, "FontDelete");
        }

        /// <summary>
        /// Clearing first reads the slot (CheckLogoExist), so the user is warned when logos would
        /// be cleared too.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ObviBexer printer = SelectedPrinter;
            if (printer == null || cbSlotNumber.SelectedItem == null)
            {
                MessageBox.Show(LanguageStrings.FontDownload_SelectPrinterFirst, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show(LanguageStrings.FontDownload_ClearCardContent, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            FontDownloadCommand command = new FontDownloadCommand(printer, CardType, this);
            // First step of the clear: the slot is read, and CheckLogoFontExist decides whether
            // ClearAllFonts runs.
            StartWorker(new ThreadStart(command.CheckLogoExist), "FontCheckLogo");
        }

        private void CheckLogoFontExist(bool logoExist, FontMemory fontMemory, string message)
        {
            EndWorker(message);
            // The clear goes ahead only when the read returned the success message and at least
            // one entry; otherwise the message is shown and nothing is cleared.
            if (fontMemory != null && fontMemory.FontConfig.Length > 0 && message.Equals(LanguageStrings.FontDownloadCommand_FontRetrievalSuccess))
            {
                // When logos exist and the user declines, the slot is left untouched and the user
                // is told the fonts were not cleared.
                if (logoExist && MessageBox.Show(LanguageStrings.FontDownload_LogoExisitProceed, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    MessageBox.Show(LanguageStrings.FontDownload_FontsNotclear + " " + LanguageStrings.FontDownload_PlsRestartPrn, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                listViewDownloaded.Items.Clear();
                FontDownloadCommand command = new FontDownloadCommand(SelectedPrinter, CardType, this);
                // Second worker of the clear; DownloadStatus receives its result.
                StartWorker(new ThreadStart(command.ClearAllFonts), "FontClear");
            }
            else
            {
                MessageBox.Show(message, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region Worker

        /// <summary>
        /// SetBusy disables every group and the Close button first, so no second worker can be
        /// started while this one runs.
        /// </summary>
        private void StartWorker(ThreadStart work, string name)
        {
            SetBusy(true);
            lblStatus.Text = LanguageStrings.WDProcPLSWaitDZ;
            myThread = new Thread(work);
            myThread.Name = name;
            // A background thread does not keep the process alive when the application exits.
            myThread.IsBackground = true;
            // The UI culture is copied so language strings looked up on the worker match the
            // dialog's language.
            myThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            myThread.Start();
        }

        /// <summary>
        /// Each worker callback calls this on the UI thread to undo SetBusy and show its message.
        /// </summary>
        private void EndWorker(string message)
        {
            SetBusy(false);
            lblStatus.Text = message;
        }

        private void SetBusy(bool busy)
        {
            this.Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
            grpPrinter.Enabled = !busy;
            grpToDownload.Enabled = !busy;
            grpDownloaded.Enabled = !busy;
            btnClose.Enabled = !busy;
        }

        /// <summary>
        /// While a worker is alive the close is cancelled; Close is disabled then too, but this
        /// also covers the title-bar button.
        /// </summary>
        private void FontDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (myThread != null && myThread.IsAlive)
            {
                // Keep the dialog while the printer is being talked to.
                e.Cancel = true;
            }
        }

        #endregion

        #region Save and load the list

        private void btnSaveList_Click(object sender, EventArgs e)
        {
            if (listViewToDownload.Items.Count == 0)
            {
                MessageBox.Show(LanguageStrings.FontDownload_NoItemSave, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Data File (*.dat)|*.dat|All File (*.*)|*.*";
            dialog.Title = LanguageStrings.FontDownload_SaveList;
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                // FileMode.Create overwrites an existing file. Strings are written length-prefixed
                // in UTF-8, and btnLoadList_Click reads the fields back in exactly this order.
                using (BinaryWriter bw = new BinaryWriter(File.Open(dialog.FileName, FileMode.Create), Encoding.UTF8))
                {
                    bw.Write(MagicCode);
                    bw.Write(FontListFormatVersion);
                    bw.Write(listViewToDownload.Items.Count);
                    foreach (ListViewItem item in listViewToDownload.Items)
                    {
                        FontDownloadCommand.FontDownloadInfo info = (FontDownloadCommand.FontDownloadInfo)item.Tag;
                        // Each item starts with the text of its size column, which is not kept in
                        // the entry itself.
                        bw.Write(item.SubItems[2].Text);
                        // Null strings are written as empty strings, so loading never fails on
                        // them.
                        bw.Write(info.fontName ?? "");
                        bw.Write(info.fontFile ?? "");
                        bw.Write(info.styleCode ?? "");
                        bw.Write(info.recallPara ?? "");
                        bw.Write(info.isTTF);
                        bw.Write(info.size);
                        bw.Write(info.bold);
                        bw.Write(info.italic);
                        bw.Write(info.start);
                        bw.Write(info.end);
                        // The chosen ranges of all keys are flattened into one list; the keys are
                        // not written.
                        List<Point> ranges = new List<Point>();
                        if (info.seledUniChars != null)
                        {
                            foreach (List<Point> list in info.seledUniChars.Values)
                            {
                                ranges.AddRange(list);
                            }
                        }
                        bw.Write(ranges.Count);
                        foreach (Point range in ranges)
                        {
                            bw.Write(range.X);
                            bw.Write(range.Y);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Fail to save font list into file : " + ex.Message);
                MessageBox.Show(LanguageStrings.FontDownload_FailedSaveFile + ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnLoadList_Click(object sender, EventArgs e)
        {
            // With entries already listed, Cancel keeps them and loads nothing.
            if (listViewToDownload.Items.Count > 0 &&
                MessageBox.Show(LanguageStrings.FontDownload_LoadFileClear, LanguageStrings.Main_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Data File (*.dat)|*.dat|All File (*.*)|*.*";
            dialog.Title = LanguageStrings.FontDownload_LoadList;
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            if (!File.Exists(dialog.FileName))
            {
                MessageBox.Show(LanguageStrings.FontDownload_FileNotFound, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The list is cleared before reading, so a file that fails midway leaves the entries
            // read up to that point.
            listViewToDownload.Items.Clear();
            try
            {
                using (BinaryReader br = new BinaryReader(File.Open(dialog.FileName, FileMode.Open), Encoding.UTF8))
                {
                    // The magic string and a version of at least 1 are required; anything else
                    // ends the load through the catch below.
                    if (br.ReadString() != MagicCode || br.ReadInt32() < 1)
                    {
                        throw new Exception(LanguageStrings.GDInvalidFontDZ);
                    }
                    int count = br.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        string sizeText = br.ReadString();
                        FontDownloadCommand.FontDownloadInfo info = new FontDownloadCommand.FontDownloadInfo();
                        info.fontName = br.ReadString();
                        info.fontFile = br.ReadString();
                        info.styleCode = br.ReadString();
                        info.recallPara = br.ReadString();
                        info.isTTF = br.ReadBoolean();
                        info.size = br.ReadInt32();
                        info.bold = br.ReadBoolean();
                        info.italic = br.ReadBoolean();
                        info.start = br.ReadInt32();
                        info.end = br.ReadInt32();
                        // The saved ranges are put back under the single key 0, and an entry with
                        // no ranges keeps seledUniChars unset.
                        int ranges = br.ReadInt32();
                        if (ranges > 0)
                        {
                            List<Point> list = new List<Point>();
                            for (int r = 0; r < ranges; r++)
                            {
                                int x = br.ReadInt32();
                                list.Add(new Point(x, br.ReadInt32()));
                            }
                            info.seledUniChars = new SortedDictionary<int, List<Point>>();
                            info.seledUniChars.Add(0, list);
                        }
                        // Loaded entries go through the same duplicate check, so a repeated entry
                        // in the file is refused with its own message.
                        AddToDownloadList(info, sizeText);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(LanguageStrings.GDFailToLoadFontFromDZ + " " + ex.Message);
                MessageBox.Show(LanguageStrings.FontDownload_FailedLoadFile + ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ChangeUILangauge()
        {
            this.Text = LanguageStrings.Main_DownloadFont;
            grpPrinter.Text = LanguageStrings.FontDownload_Printers;
            lblPrinter.Text = LanguageStrings.FontDownload_SelPrinter;
            lblSlot.Text = LanguageStrings.FontDownload_MemSlot;
            grpToDownload.Text = LanguageStrings.FontDownload_Fonts2Dwn;
            // Column order must match the SubItems order written in AddToDownloadList.
            listViewToDownload.Columns[0].Text = LanguageStrings.ConfigurationInfo_Name;
            listViewToDownload.Columns[1].Text = LanguageStrings.FWDownload_LM_FontFile;
            listViewToDownload.Columns[2].Text = LanguageStrings.GraphicsDownload_FileSize;
            listViewToDownload.Columns[3].Text = LanguageStrings.FontSelection_StyleCode;
            listViewToDownload.Columns[4].Text = LanguageStrings.FontSelection_RecallParam;
            btnAdd.Text = LanguageStrings.FontDownload_AddFont;
            btnRemove.Text = LanguageStrings.FontDownload_RemoveFont;
            btnRemoveAll.Text = LanguageStrings.FontDownload_RemoveAll;
            btnLoadList.Text = LanguageStrings.FontDownload_LoadList;
            btnSaveList.Text = LanguageStrings.FontDownload_SaveList;
            btnDownload.Text = LanguageStrings.GraphicsDownload_Download;
            grpDownloaded.Text = LanguageStrings.FontDownload_DwnFonts;
            // Column order matches UpdateDownloadedListView: delete ID, font ID, size.
            listViewDownloaded.Columns[0].Text = LanguageStrings.FDFontIDDZ;
            listViewDownloaded.Columns[1].Text = LanguageStrings.ConfigurationInfo_Name;
            listViewDownloaded.Columns[2].Text = LanguageStrings.GraphicsDownload_FileSize;
            btnDisplay.Text = LanguageStrings.FontDownload_Display;
            btnDelete.Text = LanguageStrings.Main_Delete;
            btnClear.Text = LanguageStrings.FontDownload_Clear;
            btnClose.Text = LanguageStrings.CTInterfaceConf_Close;
            // Item 0 is TrueType and item 1 bitmap; btnAdd_Click enables them by these indexes.
            addMenu.MenuItems[0].Text = LanguageStrings.SelectDownloadMode_SelectTTF;
            addMenu.MenuItems[1].Text = LanguageStrings.SelectDownloadMode_SelectedChars;
        }

        /// <summary>
        /// Every button made here is 95 by 25 and has its click handler attached.
        /// </summary>
        internal static Button NewButton(int x, int y, EventHandler click)
        {
            Button button = new Button();
            button.Location = new Point(x, y);
            button.Size = new Size(95, 25);
            button.UseVisualStyleBackColor = true;
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Single selection and full-row select match the handlers that use only SelectedItems[0];
        /// HideSelection off keeps the selection visible while a message box has focus.
        /// </summary>
        private static ListView NewListView(int x, int y, int width, int height, int[] columnWidths)
        {
            ListView list = new ListView();
            list.Location = new Point(x, y);
            list.Size = new Size(width, height);
            list.FullRowSelect = true;
            list.HideSelection = false;
            list.MultiSelect = false;
            list.View = View.Details;
            foreach (int columnWidth in columnWidths)
            {
                list.Columns.Add("", columnWidth);
            }
            return list;
        }

        /// <summary>
        /// Combo handlers are attached here, before the constructor fills the printer combo, so the
        /// first selection already fills the slots.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            grpPrinter = new GroupBox();
            grpPrinter.Location = new Point(10, 8);
            grpPrinter.Size = new Size(620, 75);
            lblPrinter = new Label();
            lblPrinter.Location = new Point(10, 20);
            lblPrinter.Size = new Size(130, 20);
            cbRegPrinter = new ComboBox();
            cbRegPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            cbRegPrinter.Location = new Point(145, 18);
            cbRegPrinter.Size = new Size(460, 21);
            cbRegPrinter.SelectedIndexChanged += new EventHandler(cbRegPrinter_SelectedIndexChanged);
            lblSlot = new Label();
            lblSlot.Location = new Point(10, 47);
            lblSlot.Size = new Size(130, 20);
            cbSlotNumber = new ComboBox();
            cbSlotNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSlotNumber.Location = new Point(145, 45);
            cbSlotNumber.Size = new Size(200, 21);
            cbSlotNumber.SelectedIndexChanged += new EventHandler(cbSlotNumber_SelectedIndexChanged);
            grpPrinter.Controls.AddRange(new Control[] { lblPrinter, cbRegPrinter, lblSlot, cbSlotNumber });

            grpToDownload = new GroupBox();
            grpToDownload.Location = new Point(10, 88);
            grpToDownload.Size = new Size(620, 190);
            listViewToDownload = NewListView(10, 18, 495, 162, new int[] { 130, 150, 70, 80, 55 });
            btnAdd = NewButton(515, 18, new EventHandler(btnAdd_Click));
            btnRemove = NewButton(515, 46, new EventHandler(btnRemove_Click));
            btnRemoveAll = NewButton(515, 74, new EventHandler(btnRemoveAll_Click));
            btnLoadList = NewButton(515, 102, new EventHandler(btnLoadList_Click));
            btnSaveList = NewButton(515, 130, new EventHandler(btnSaveList_Click));
            btnDownload = NewButton(515, 158, new EventHandler(btnDownload_Click));
            grpToDownload.Controls.AddRange(new Control[] { listViewToDownload, btnAdd, btnRemove, btnRemoveAll, btnLoadList, btnSaveList, btnDownload });

            addMenu = new ContextMenu();
            addMenu.MenuItems.Add(new MenuItem("TrueType", new EventHandler(AddTTF_Click)));
            addMenu.MenuItems.Add(new MenuItem("Bitmap", new EventHandler(AddBitmap_Click)));

            grpDownloaded = new GroupBox();
            grpDownloaded.Location = new Point(10, 283);
            grpDownloaded.Size = new Size(620, 150);
            listViewDownloaded = NewListView(10, 18, 495, 122, new int[] { 90, 300, 90 });
            btnDisplay = NewButton(515, 18, new EventHandler(btnDisplay_Click));
            btnDelete = NewButton(515, 46, new EventHandler(btnDelete_Click));
            btnClear = NewButton(515, 74, new EventHandler(btnClear_Click));
            grpDownloaded.Controls.AddRange(new Control[] { listViewDownloaded, btnDisplay, btnDelete, btnClear });

            lblStatus = new Label();
            lblStatus.Location = new Point(12, 443);
            lblStatus.Size = new Size(500, 30);
            btnClose = NewButton(535, 443, new EventHandler(btnClose_Click));

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(640, 480);
            this.Controls.AddRange(new Control[] { grpPrinter, grpToDownload, grpDownloaded, lblStatus, btnClose });
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FontDownload";
            this.FormClosing += new FormClosingEventHandler(FontDownload_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
