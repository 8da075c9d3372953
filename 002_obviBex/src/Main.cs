/*
 * Builds the main window of a printer management tool: a printer tree on the left and, on the
 * right, info, task and recently-used tool panels plus a folder panel. The constructor runs in a
 * fixed order. It lays out the designer controls, picks the icon, works out the local profile
 * path, configures log4net and calls initGUI to place the tree and folder panel. It then binds
 * delegates that worker threads use to reach the UI, sets the language and loads a profile. Last,
 * it fills the recent-tool links and, if enabled, starts a five-second remote status timer. When
 * VelrotroDataVersion is set, named menu and toolbar items are removed instead of loading tool
 * links.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net.NetworkInformation;

using obviBex.dialog;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;
using obviBex.Properties;

using System.Timers;

namespace obviBex {
	public partial class Main : System.Windows.Forms.Form {
		/// <summary>
		/// initGUI moves this tree into splitContainer1.Panel1 and gives it treeImageList for node
		/// icons and treeConnectionImageList for state icons.
		/// </summary>
		private TreeView treeView;
		/// <summary>
		/// Root of the printer tree, named "Main" and tagged "0". initGUI adds it with the globe
		/// icon after clearing the tree, so it is always the first top-level node.
		/// </summary>
		public TreeNode mainTreeNode = new TreeNode("Main");
		private ArrayList treeArrayList = new ArrayList();
		/// <summary>
		/// initGUI calls addTreeImageList before assigning this list and the connection list to the
		/// tree.
		/// </summary>
		private ImageList treeImageList;
		private ImageList treeConnectionImageList;
		private Dictionary<string, ConfigurationInfo> configForms = new Dictionary<string, ConfigurationInfo>();
		private LabelInfo labelForm = new LabelInfo();
		private PrinterHeadInfo printHeadForm = new PrinterHeadInfo();

		/// <summary>
		/// Read by doRecentlyTool to disable the font download link for GZSeries printers; null
		/// means no printer is selected, and then the link stays enabled.
		/// </summary>
		private ObviBexer currentSelectedPrinter = null;
		/// <summary>
		/// Created in initGUI, docked to fill Panel2 and kept hidden until shown; its four link
		/// callbacks are wired to the folder and add-printer handlers.
		/// </summary>
		private dialog.FolderInfo folderPanel = null;
		public dialog.FolderInfo FolderPanelAccess { get { return folderPanel; } set { folderPanel = value; } }

		private Thread labelConfThread = null;
		private Thread configurationThread = null;
		private Thread printerHeadThread = null;
        private bool _ExitByMenu = false;
        /// <summary>
        /// Interval in milliseconds, 5000 = five seconds, given to _timer when remote status
        /// monitoring is on.
        /// </summary>
        private const int remotaAccessInitialInterval = 5000;
        /// <summary>
        /// Exists only when preferences.RemoteStatusMonitor is true at construction; otherwise it
        /// stays null.
        /// </summary>
        private System.Timers.Timer _timer;
        private static string stat;
        private int requeryTimes;
        private System.ComponentModel.IContainer components;

		public int fwDownload_mode = -1;
        private bool FlagLocalCurrentProfile = true;
        private FormWindowState _LastWndState = FormWindowState.Maximized;
        private List<ObviBexer> prinersToSendList = new List<ObviBexer>();
        /// <summary>
        /// Guards the Elapsed subscription so the handler is attached once; the constructor clears
        /// it the first time the timer is set up.
        /// </summary>
        private bool timerThickFirstTime = true;
        public string previousStatus = "";
        private bool FlagFirstToolLink = true;

		/// <summary>
		/// The constructor binds these delegates to UI-updating methods of this form so that code
		/// on other threads can hand its updates to the UI thread through them.
		/// </summary>
		public DelegateAddNode m_DelegateAddNode;
		public DelegateChangeCursor m_DelegateChangeCursor;
		public DelegateExpandTreeView m_DelegateExpandTreeView;
		public DelegateUpdateTreeNode m_DelegateUpdateTreeNode;
		public DelegateVoid m_DelegateRefreshTreeNodeInfo;
        public DelegateControlButton m_DelegateControlButton;
        public DelegateListObviBexerStrInt m_SelTreeviewPrinter;
        public DelegateStringString m_ShowAlertPopup;
        private static int DiscoveryThreadFlag = -1;
        private static int DiscoveryThreadDoneCnt = 0;
        /// <summary>
        /// Built at the end of initGUI; each image's index is its position in the load order, so
        /// new images belong at the end to keep existing indexes valid.
        /// </summary>
        private System.Windows.Forms.ImageList cMenuImgList;

		/// <summary>
		/// Full path of the local profile: the executable path followed by "\data\profile.xml", the
		/// same file loadNodes imports from.
		/// </summary>
		private string LocalProfileName;
        public AlertPopup alertPopup;

        private string gettingStatus;

		/// <summary>
		/// Returns the tree's selection, which is null when no node is selected.
		/// </summary>
		public TreeNode currentSelectedNode {
			get { return treeView.SelectedNode; }
		}
		/// <summary>
		/// Dereferences SelectedNode directly, so callers must ensure a node is selected or a
		/// NullReferenceException is thrown.
		/// </summary>
		private int currentSelectedNodeIndex { get { return treeView.SelectedNode.Index; } }

		public string GettingStatus { get { return gettingStatus; } set { gettingStatus = value; } }

		#region Windows Form Designer generated code
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expandToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutThisApplicationToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem autoDiscoverToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton addPrinterTS;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.PictureBox printerImg;
		private System.Windows.Forms.Label printerNameLbl;
		private System.Windows.Forms.Label modelLbl;
		private System.Windows.Forms.PictureBox printerLogo;
		private System.Windows.Forms.Label macAddressLbl;
		private System.Windows.Forms.Label ipAddressLbl;
		private System.Windows.Forms.ToolStripMenuItem printerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addNewPrinterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removePrinterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expandToolStripMenuItem1;
		private System.Windows.Forms.Label firmwareVersionLBL;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton searchPrinter;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.Button printerConfButton;
		private System.Windows.Forms.Button labelConfButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem firmwareDownloadToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStripMenuItem graphicsConversionToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton toolStripButton5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.Button btnMBInterfaceConf;
		private System.Windows.Forms.ToolStripMenuItem fontDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
		private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem graphicsDownloadToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton ts_GraphicDownload;
		/// <summary>
		/// initGUI copies this bar's size to folderPanel before docking it.
		/// </summary>
		private Salamander.Windows.Forms.CollapsiblePanelBar collapsiblePanelBar1;
		private Salamander.Windows.Forms.CollapsiblePanel infoPanel;
		private Salamander.Windows.Forms.CollapsiblePanel taskPanel;
		private System.Windows.Forms.ToolStripButton toolStripButton8;
		private System.Windows.Forms.ToolStripMenuItem sendSBPLCommandsToolStripMenuItem;

		private System.Windows.Forms.TextBox txtInfoName;
		private Salamander.Windows.Forms.CollapsiblePanel toolPanel;
		/// <summary>
		/// EnableAllRecentMenu and DisableRecentMenu look these five labels up by the names
		/// "function1" to "function5", so renaming them breaks those lookups.
		/// </summary>
		private System.Windows.Forms.LinkLabel function1;
		private System.Windows.Forms.LinkLabel function4;
		private System.Windows.Forms.LinkLabel function3;
		private System.Windows.Forms.LinkLabel function2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;

		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem massApplyConfiguratoinToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem;
		private System.Windows.Forms.Button butPrinterHeadInfo;
		private System.Windows.Forms.ToolStripMenuItem checkForUpdateToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.LinkLabel function5;
		private System.Windows.Forms.ToolStripMenuItem iPAssignmentToolToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton ts_IpAssignment;
        private System.Windows.Forms.ToolStripButton ts_SendSBPLCommand;
        private System.Windows.Forms.ToolStripButton ts_massApply;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem showToolbarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem formatDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton ts_formatdownload;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem savePrinterConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applyPrinterConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendSBPLToPrinterDriverToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton ts_sendPrinterDriver;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem unitConvertorToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusAlertsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsStatusAlert;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton tsUnitConvertor;
        private System.Windows.Forms.ToolStripMenuItem useExtraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem useLocalProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem closeExternalProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoDiscoverInterfaceSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tHDownloaderToolStripMenuItem;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ContextMenuStrip cms_Notify;
		private System.Windows.Forms.ToolStripMenuItem minimizeOnCloseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hideToTrayToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;

		/// <summary>
		/// Order matters: the controls exist after InitializeComponent, initGUI needs them, and the
		/// profile and recent tools are loaded only after the language and Main.preferences are
		/// set.
		/// </summary>
		public Main(Preferences preferences) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Gives the info name box a dark blue text colour.
			this.txtInfoName.ForeColor = System.Drawing.Color.DarkBlue;
			
			this._ExitByMenu = false;

            if (CommonUtilities.VelrotroDataVersion)  {
                this.Icon = obviBex.Properties.Resources.velrotroIcon;
            }
            else  {
                this.Icon = obviBex.Properties.Resources.icon1;
            }
			// The local profile lives in a "data" folder under the executable path, for example
			// "C:\App\data\profile.xml" when the executable path is "C:\App".
			LocalProfileName = CommonUtilities.getExecutablePath();
			LocalProfileName += "\\data\\profile.xml";

			// only check for spooler at app start up
			SpoolerHelper.TheAppFlag = SpoolerHelper.IsSpoolerRunning;

			// With no arguments, log4net reads its settings from the application configuration
			// file; later log calls depend on this having run.
			log4net.Config.XmlConfigurator.Configure();

			// Sets up the tree, root node, folder panel and image lists before anything else
			// touches them.
			initGUI();
			// for thread update main thread UI
			m_DelegateAddNode = new DelegateAddNode(addTreeNode);
			m_DelegateChangeCursor = new DelegateChangeCursor(changeCursor);
			m_DelegateExpandTreeView = new DelegateExpandTreeView(expandTreeView);
			m_DelegateUpdateTreeNode = new DelegateUpdateTreeNode(updateTreeNodeStatus);
			m_DelegateRefreshTreeNodeInfo = new DelegateVoid(RefreshTreeNodeInfo);
            m_DelegateControlButton = new DelegateControlButton(controlButton);
            m_SelTreeviewPrinter = new DelegateListObviBexerStrInt(SelTreeviewPrinter);
            m_ShowAlertPopup = new DelegateStringString(OnShowAlertPopup);

            // Double buffering with all painting in WM_PAINT and user painting reduces flicker
            // when the form redraws.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            // The popup and the alert dispatcher thread are created before any profile loading, so
            // alerts raised during loading already have somewhere to go.
            alertPopup = new AlertPopup();
			AlertDispatcher.InitThread();

			// A LanguageIndex of -1 means no language was saved. A culture whose parent is
			// "zh-CHS" gets index 1; any other culture gets index 0. For example, a zh-CN culture
			// whose parent name is "zh-CHS" picks 1, and en-US picks 0.
			if (preferences.LanguageIndex == -1) {
				if (Thread.CurrentThread.CurrentCulture.Parent.Name == "zh-CHS")
					preferences.LanguageIndex = 1;
				else
					preferences.LanguageIndex = 0;
			}
			// A failure to switch language is shown in a message box, and construction goes on
			// with whatever strings are loaded.
			try {
				ChangeUILangauge(Main.LangStrings[preferences.LanguageIndex]);
			}
			catch (Exception ee) {
				MessageBox.Show(ee.Message.ToString());
			}

			// Methods such as loadNodes read the static Main.preferences, so it is stored here
			// before any profile is opened.
			Main.preferences = preferences;

			// A valid external profile takes priority; otherwise the local profile at
			// LocalProfileName is opened.
			if (preferences.ValidExternalProfile)
				OpenExternalProfile(preferences.ExternalProfileName);
			else
				OpenProfile(LocalProfileName);

			// analyse last used tools
			loadRecentlyUsedTools(preferences.QueueList);

            // When the flag is set, the named tools are removed from the menus instead of having
            // tool links loaded.
            if (CommonUtilities.VelrotroDataVersion)  {
                DisableFunctionsForVelrotro();
            }
            else {
			    DynLoadToolLinks();
            }

			// Until we can make it work with multiple printers, we should not implement this tool
			// or at least, hide the tool for now.
			toolStripButton2.Visible = false;

			this.addInterfaceIconToAssembly();

			// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread.
			// Setting Enabled already starts it, so the later Start call changes nothing.
			if (preferences.RemoteStatusMonitor) {
				_timer = new System.Timers.Timer();
				// Set the Interval to 5 seconds.
				_timer.Interval = remotaAccessInitialInterval;
				_timer.Enabled = true;

				// Only the first pass through here attaches the handler, which prevents
				// _timer_Elapsed from being subscribed twice.
				if (timerThickFirstTime) {
					timerThickFirstTime = false;
					// Hook up the Elapsed event for the timer. 
					this._timer.Elapsed += new System.Timers.ElapsedEventHandler((s, e1) => { _timer_Elapsed(s, e1); });
					_timer.Start();
				}
			}
		}
        /// <summary>
        /// The text is always replaced. The popup is positioned and shown only when hidden, so a
        /// second alert updates the open popup without moving it. The popup's right edge lines up
        /// with the right edge of the screen holding this form, at the top. For example, a screen
        /// at X 1920 that is 1920 wide, with a popup 300 wide, gives Left = 1920 + 1920 - 300 =
        /// 3540.
        /// </summary>
        private void OnShowAlertPopup(string info, string status) {
            alertPopup.InfoString = info;
            alertPopup.StatusString = status;
            if (!alertPopup.Visible) {
                alertPopup.Left = Screen.FromControl(this).Bounds.X + Screen.FromControl(this).Bounds.Width - alertPopup.Width;
                alertPopup.Top = 0;
                alertPopup.Show(this);
            }
        }
		/// <summary>
		/// Runs the resize logic once at load so the layout matches the initial window size;
		/// Main_Resize must accept null arguments for this call.
		/// </summary>
		private void Main_Load(object sender, System.EventArgs e)
		{
			Main_Resize(null, null);
		}
		/// <summary>
		/// Each loop removes items by Name. After RemoveAt it decrements i, because the next item
		/// moves into the freed index. For example, if items 2 and 3 both match, removing 2 shifts
		/// the old item 3 to index 2, and i-- makes the loop check it instead of skipping it.
		/// </summary>
		private void DisableFunctionsForVelrotro()
		{
			// remove items from tools menu
			for (int i = 0; i < toolsToolStripMenuItem.DropDownItems.Count; i++)
			{
                if (
                     toolsToolStripMenuItem.DropDownItems[i].Name.Equals("iPAssignmentToolToolStripMenuItem") ||
                     toolsToolStripMenuItem.DropDownItems[i].Name.Equals("formatDownloadToolStripMenuItem") ||
                     toolsToolStripMenuItem.DropDownItems[i].Name.Equals("statusAlertsToolStripMenuItem") ||
                     toolsToolStripMenuItem.DropDownItems[i].Name.Equals("fontDownloadToolStripMenuItem") ||
                     toolsToolStripMenuItem.DropDownItems[i].Name.Equals("graphicsDownloadToolStripMenuItem") ||
				     toolsToolStripMenuItem.DropDownItems[i].Name.Equals("graphicsConversionToolStripMenuItem"))
				{
					toolsToolStripMenuItem.DropDownItems.RemoveAt(i);
                    i--;
				}
			}

			// remove from tool strip pictures
			for (int i = 0; i < toolStrip.Items.Count; i++)
			{
                if (toolStrip.Items[i].Name.Equals("ts_formatdownload") || 
                    toolStrip.Items[i].Name.Equals("tsStatusAlert") ||
                    toolStrip.Items[i].Name.Equals("ts_IpAssignment") ||
				    toolStrip.Items[i].Name.Equals("toolStripButton2") ||
				    toolStrip.Items[i].Name.Equals("toolStripButton6") ||
				    toolStrip.Items[i].Name.Equals("ts_GraphicDownload") ||
				    toolStrip.Items[i].Name.Equals("toolStripButton5"))
				{
					toolStrip.Items.RemoveAt(i);
					i--;
				}
			}

			//
			// remove help menu items
			//
			for (int i = 0; i < helpToolStripMenuItem.DropDownItems.Count; i++)
			{
				if (helpToolStripMenuItem.DropDownItems[i].Name.Equals("toolStripMenuItem3") ||
					helpToolStripMenuItem.DropDownItems[i].Name.Equals("toolStripMenuItem4") ||
					helpToolStripMenuItem.DropDownItems[i].Name.Equals("checkForUpdateToolStripMenuItem") ||
					helpToolStripMenuItem.DropDownItems[i].Name.Equals("toolStripSeparator6") ||
					helpToolStripMenuItem.DropDownItems[i].Name.Equals("toolStripMenuItem1"))
				{
					helpToolStripMenuItem.DropDownItems.RemoveAt(i);
					i--;
				}
			}

            // Replaces the window title and the About item's icon.
            this.Text = "Velrotro Data All-In-One Printer Utilities";
            aboutThisApplicationToolStripMenuItem.Image = (Image)obviBex.Properties.Resources.velrotroIcon1;

		}

		/// <summary>
		/// Failures in the tree and panel setup are logged, not thrown. The image list region below
		/// sits outside the try, so an exception there, such as a missing resource, leaves initGUI.
		/// </summary>
		void initGUI() {
			try {
                WindowState = FormWindowState.Maximized;

				// The three collapsible panels start hidden, as does folderPanel below.
				infoPanel.Visible = false;
				taskPanel.Visible = false;
				toolPanel.Visible = false;

				folderPanel = new dialog.FolderInfo(Resources.MultiLanguage.LanguageStrings.FIFolderInfoDZ);

				splitContainer1.Panel2.Controls.Add(folderPanel);
				folderPanel.fOnCreateFolder = new DelegateVoid(OnCreateFolderLinkClick);
				folderPanel.fOnRenameFolder = new DelegateVoid(OnRenameFolderLinkClick);
				folderPanel.fOnDeleteFolder = new DelegateVoid(OnDeleteFolderLinkClick);
				folderPanel.fOnAddPrinter = new DelegateVoid(OnAddPrinterLinkClick);

				// The size is copied first; once docked with Fill, the panel takes the size of
				// Panel2 on layout.
				folderPanel.Size = collapsiblePanelBar1.Size;
				folderPanel.Dock = DockStyle.Fill;

				folderPanel.Visible = false;

				//then we create and add our tree image list
                addTreeImageList();

				// Panel1 is cleared so the tree is its only control.
				splitContainer1.Panel1.Controls.Clear();
				splitContainer1.Panel1.Controls.Add(treeView);

				treeView.Nodes.Clear();
				treeView.ExpandAll();
				treeView.ImageList = treeImageList;
				treeView.StateImageList = treeConnectionImageList;
				// The root node gets the globe icon and the tag "0".
				mainTreeNode.ImageIndex = TREENODE_GLOBE_ICON;
				mainTreeNode.Name = "Main";
				mainTreeNode.Tag = "0";
				treeView.Nodes.Add(mainTreeNode);
			}
			catch (Exception e) {
                log.Error("Error in initGUI : " + e);
			}

            #region cMenuImgList
            // Images are read from resources embedded in this assembly under
            // "obviBex.Resources.images."; the trailing comments record each image's index.
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            cMenuImgList = new ImageList();
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.delete.gif")));                      // 00000.	delete.gif
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.addPrinter.gif")));                  // 00001.	addPrinter.gif
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.Control_SaveFileDialog.gif")));       // 00002.	Control_SaveFileDialog.gif
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.newfolder.ico")));                   // 00003.	newfolder.ico
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.firmwareDownload.png")));            // 00004.	firmwareDownload.png
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.printer.gif")));                     // 00005.	printer.gif
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.applyConf.png")));                   // 00006.	applyConf.png
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.RefreshDocViewHS.png")));            // 00007.	RefreshDocViewHS.png
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.saveHS.png")));                      // 00008.	saveHS.png
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.RenameFolderHS.png")));              // 00009.	RenameFolderHS.png
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.mbStatusMonitor.gif")));             // 00010.	mbStatusMonitor.gif
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.changeInterface.gif")));             // 00011.	changeInterface.gif
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.battery.gif")));                     // 00012.	battery.gif
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.exclamation.png")));                 // 00013.	exclamation.png
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.protocol.png")));                    // 00014.	protocol.png
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.RFID.gif")));                        // 00015.	RFID.gif
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.Clock.png")));                       // 00016.	Clock.png
            cMenuImgList.Images.Add(Image.FromStream(myAssembly.GetManifestResourceStream("obviBex.Resources.images.ThumbnailViewHS.png")));             // 00017. ThumbnailViewHS.png
            #endregion
        }

		/// <summary>
		/// Does nothing unless preferences.LoadTreeView is set. It imports exe\data\profile.xml
		/// into the tree, passing this form to the importer, then expands every node.
		/// </summary>
		void loadNodes() {
			if (preferences.LoadTreeView) {
				//Load TreeView from file
				string exePath = CommonUtilities.getExecutablePath();
				string pathString = "data";
				string execPath = exePath + "\\" + pathString;
				string profilePath = execPath + "\\profile.xml";

				treeView.Refresh();
				TreeViewImport.importFromXML(profilePath, treeView, this);
				treeView.ExpandAll();
			}
		}

		/// <summary>
		/// A null queue leaves the links as designed. Entries are taken in the queue's ToArray
		/// order and fill function1 to function5 in turn. Entries beyond the fifth are ignored, and
		/// labels past the last entry are left untouched. For example, a queue of three tools sets
		/// function1 to function3 only.
		/// </summary>
		void loadRecentlyUsedTools(Queue q) {
			if (q != null) {
				object[] ret = q.ToArray();
				for (int i = 0; i < ret.Length; i++) {
					if (i == 0)
						doRecentlyTool(ret[i].ToString(), function1, pictureBox1);
					else if (i == 1)
						doRecentlyTool(ret[i].ToString(), function2, pictureBox2);
					else if (i == 2)
						doRecentlyTool(ret[i].ToString(), function3, pictureBox3);
					else if (i == 3)
						doRecentlyTool(ret[i].ToString(), function4, pictureBox4);
					else if (i == 4)
						doRecentlyTool(ret[i].ToString(), function5, pictureBox5);
				}
			}
		}
		/// <summary>
		/// Re-reads the caption of each of the five links from the current language strings without
		/// changing images, visibility or enabled state.
		/// </summary>
		void updateRecentlyTools() {
			doUpdateRecentlyTools(function1);
			doUpdateRecentlyTools(function2);
			doUpdateRecentlyTools(function3);
			doUpdateRecentlyTools(function4);
			doUpdateRecentlyTools(function5);
		}
		/// <summary>
		/// A label with no Tag, or with a tag not matched below, keeps its current text.
		/// </summary>
		void doUpdateRecentlyTools(LinkLabel label) {
			if (label.Tag != null) {
				string s = label.Tag.ToString();
                if (s.Equals("GraphicsConversion")) {
					label.Text = Resources.MultiLanguage.LanguageStrings.Main_graphicsConversionToolStripMenuItem;
				}
                else if (s.Equals("SendSBPLCommand")) {
					label.Text = Resources.MultiLanguage.LanguageStrings.Main_sendSBPLCommandsToolStripMenuItem;
				}
                else if (s.Equals("IpAssignment")) {
					label.Text = Resources.MultiLanguage.LanguageStrings.Main_iPAssignmentToolToolStripMenuItem;
				}
                else if (s.Equals("GraphicsDownload")) {
					label.Text = Resources.MultiLanguage.LanguageStrings.Main_graphicsDownloadToolStripMenuItem;
				}
                else if (s.Equals("MassApply")) {
					label.Text = Resources.MultiLanguage.LanguageStrings.Main_massApplyConfiguratoinToolStripMenuItem;
				}
                else if (s.Equals("FirmwareDownload")) {
					label.Text = Resources.MultiLanguage.LanguageStrings.Main_firmwareDownloadToolStripMenuItem;
				}
                else if (s.Equals("FontDownload")) {
					label.Text = Resources.MultiLanguage.LanguageStrings.Main_fontDownloadToolStripMenuItem;
				}
                else if (s.Equals("FormatDownload")) {
                    label.Text = Resources.MultiLanguage.LanguageStrings.Main_FormatDownload;
                }
            }
        }
		/// <summary>
		/// Looks up "function1" to "function5" through every child control and enables the first
		/// match for each name that is a LinkLabel.
		/// </summary>
		private void EnableAllRecentMenu() {
			for (int i = 1; i < 6; i++) {
				Control[] controls = Controls.Find("function" + i, true);
				if (controls.Length > 0) {
					if (controls[0] is LinkLabel) {
						(controls[0] as LinkLabel).Enabled = true;
					}
				}
			}
		}
		/// <summary>
		/// Disables only visible links whose Tag equals menuItem; hidden links and links with no
		/// Tag are left alone. The Tag is cast to string, which matches the string keys that
		/// doRecentlyTool stores.
		/// </summary>
		private void DisableRecentMenu(string menuItem) {
			for (int i = 1; i < 6; i++) {
				Control[] controls = Controls.Find("function" + i, true);
				if (controls.Length > 0) {
					if (controls[0] is LinkLabel) {
						LinkLabel lnkLabel = (controls[0] as LinkLabel);
						if (lnkLabel.Tag != null && lnkLabel.Visible == true && (string)lnkLabel.Tag == menuItem)
							lnkLabel.Enabled = false;
					}
				}
			}
		}
		/// <summary>
		/// Shows and enables the link and its picture and stores the tool key in the link's Tag,
		/// which the update, enable and disable methods later match against. A key not listed below
		/// leaves the pair visible with its previous image and text.
		/// </summary>
		void doRecentlyTool(string fstr, LinkLabel label, PictureBox picture) {
			label.Visible = true;
			picture.Visible = true;
			label.Enabled = true;
			label.Tag = fstr;
            if (fstr.Equals("GraphicsConversion")) {
				picture.Image = obviBex.Properties.Resources.graphicConvert;
				label.Text = Resources.MultiLanguage.LanguageStrings.Main_graphicsConversionToolStripMenuItem;
			} else if (fstr.Equals("SendSBPLCommand")) {
				picture.Image = obviBex.Properties.Resources.Control_SaveFileDialog;
				label.Text = Resources.MultiLanguage.LanguageStrings.Main_sendSBPLCommandsToolStripMenuItem;
			} else if (fstr.Equals("IpAssignment")) {
				picture.Image = obviBex.Properties.Resources.net_link;
				label.Text = Resources.MultiLanguage.LanguageStrings.Main_iPAssignmentToolToolStripMenuItem;
			} else if (fstr.Equals("GraphicsDownload")) {
				picture.Image = obviBex.Properties.Resources.graphics;
				label.Text = Resources.MultiLanguage.LanguageStrings.Main_graphicsDownloadToolStripMenuItem;
			} else if (fstr.Equals("MassApply")) {
				picture.Image = obviBex.Properties.Resources.multiple;
				label.Text = Resources.MultiLanguage.LanguageStrings.Main_massApplyConfiguratoinToolStripMenuItem;
			} else if (fstr.Equals("FirmwareDownload")) {
				picture.Image = obviBex.Properties.Resources.firmwareDownload1;
				label.Text = Resources.MultiLanguage.LanguageStrings.Main_firmwareDownloadToolStripMenuItem;
			} else if (fstr.Equals("FontDownload")) {
                picture.Image = obviBex.Properties.Resources.fontGraphic;
				label.Text = Resources.MultiLanguage.LanguageStrings.Main_fontDownloadToolStripMenuItem;
                // Font download is disabled only when the selected printer's Model is GZSeries;
                // with no printer selected, the link stays enabled.
                if (currentSelectedPrinter != null && currentSelectedPrinter.Model == ObviBexer.GZSeries) {
                    label.Enabled = false;
                }
            }
            else if (fstr.Equals("FormatDownload"))
            {
                picture.Image = obviBex.Properties.Resources.FormatDownload;
                label.Text = Resources.MultiLanguage.LanguageStrings.Main_FormatDownload;
            }
            else if (fstr.Equals("SendPrinterDriver"))
            {
                picture.Image = obviBex.Properties.Resources.sendDriver;
                label.Text = Resources.MultiLanguage.LanguageStrings.Main_SendPrinterDriver;
            }
            
        }
        #endregion
    }
}
