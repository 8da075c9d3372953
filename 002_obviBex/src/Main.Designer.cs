namespace obviBex
{
	public partial class Main
	{
		/// <summary>
		/// Loads one of the embedded images (obviBex.Resources.images.*); null when it is missing.
		/// </summary>
		private static System.Drawing.Image DesignerImage(string name)
		{
			System.IO.Stream stream = typeof(Main).Assembly.GetManifestResourceStream("obviBex.Resources.images." + name);
			return stream == null ? null : System.Drawing.Image.FromStream(stream);
		}

		/// <summary>
		/// Required method for Designer support: builds the menus, the toolbar, the status strip,
		/// the tree on the left, the collapsible task panels on the right and the tray icon.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.savePrinterConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.applyPrinterConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.useExtraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.useLocalProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeExternalProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.printerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addNewPrinterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removePrinterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autoDiscoverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autoDiscoverInterfaceSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.expandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.expandToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.firmwareDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.fontDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphicsDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphicsConversionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.formatDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.sendSBPLCommandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sendSBPLToPrinterDriverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.massApplyConfiguratoinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.iPAssignmentToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.unitConvertorToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusAlertsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.tHDownloaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showToolbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.checkForUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutThisApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.addPrinterTS = new System.Windows.Forms.ToolStripButton();
			this.searchPrinter = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			System.Windows.Forms.ToolStripSeparator toolStripSeparatorTools = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
			this.ts_GraphicDownload = new System.Windows.Forms.ToolStripButton();
			this.ts_formatdownload = new System.Windows.Forms.ToolStripButton();
			this.ts_SendSBPLCommand = new System.Windows.Forms.ToolStripButton();
			this.ts_sendPrinterDriver = new System.Windows.Forms.ToolStripButton();
			this.ts_massApply = new System.Windows.Forms.ToolStripButton();
			this.ts_IpAssignment = new System.Windows.Forms.ToolStripButton();
			this.tsStatusAlert = new System.Windows.Forms.ToolStripButton();
			this.tsUnitConvertor = new System.Windows.Forms.ToolStripButton();
			this.cms_Notify = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hideToTrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.minimizeOnCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.treeView = new System.Windows.Forms.TreeView();
			this.collapsiblePanelBar1 = new Salamander.Windows.Forms.CollapsiblePanelBar();
			this.infoPanel = new Salamander.Windows.Forms.CollapsiblePanel();
			this.printerLogo = new System.Windows.Forms.PictureBox();
			this.printerImg = new System.Windows.Forms.PictureBox();
			this.txtInfoName = new System.Windows.Forms.TextBox();
			this.printerNameLbl = new System.Windows.Forms.Label();
			this.modelLbl = new System.Windows.Forms.Label();
			this.macAddressLbl = new System.Windows.Forms.Label();
			this.ipAddressLbl = new System.Windows.Forms.Label();
			this.firmwareVersionLBL = new System.Windows.Forms.Label();
			this.taskPanel = new Salamander.Windows.Forms.CollapsiblePanel();
			this.button1 = new System.Windows.Forms.Button();
			this.printerConfButton = new System.Windows.Forms.Button();
			this.labelConfButton = new System.Windows.Forms.Button();
			this.btnMBInterfaceConf = new System.Windows.Forms.Button();
			this.butPrinterHeadInfo = new System.Windows.Forms.Button();
			this.toolPanel = new Salamander.Windows.Forms.CollapsiblePanel();
			this.function1 = new System.Windows.Forms.LinkLabel();
			this.function2 = new System.Windows.Forms.LinkLabel();
			this.function3 = new System.Windows.Forms.LinkLabel();
			this.function4 = new System.Windows.Forms.LinkLabel();
			this.function5 = new System.Windows.Forms.LinkLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.cms_Notify.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBar1)).BeginInit();
			this.collapsiblePanelBar1.SuspendLayout();
			this.infoPanel.SuspendLayout();
			this.taskPanel.SuspendLayout();
			this.toolPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.printerLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.printerImg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.printerToolStripMenuItem,
			this.expandToolStripMenuItem,
			this.toolsToolStripMenuItem,
			this.optionsToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(1016, 24);
			this.menuStrip.TabIndex = 0;
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Text = "&File";
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.saveToolStripMenuItem,
			this.toolStripMenuItem2,
			this.toolStripMenuItem5,
			this.savePrinterConfigurationToolStripMenuItem,
			this.applyPrinterConfigurationToolStripMenuItem,
			this.toolStripSeparator9,
			this.useExtraToolStripMenuItem,
			this.useLocalProfileToolStripMenuItem,
			this.closeExternalProfileToolStripMenuItem,
			this.toolStripSeparator3,
			this.exitToolStripMenuItem1});
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Text = "Export Profile";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Text = "Import Profile";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			// 
			// savePrinterConfigurationToolStripMenuItem
			// 
			this.savePrinterConfigurationToolStripMenuItem.Name = "savePrinterConfigurationToolStripMenuItem";
			this.savePrinterConfigurationToolStripMenuItem.Text = "Save Printer Configuration";
			this.savePrinterConfigurationToolStripMenuItem.Click += new System.EventHandler(this.savePrinterConfigurationToolStripMenuItem_Click);
			// 
			// applyPrinterConfigurationToolStripMenuItem
			// 
			this.applyPrinterConfigurationToolStripMenuItem.Name = "applyPrinterConfigurationToolStripMenuItem";
			this.applyPrinterConfigurationToolStripMenuItem.Text = "Apply Printer Configuration";
			this.applyPrinterConfigurationToolStripMenuItem.Click += new System.EventHandler(this.applyPrinterConfigurationToolStripMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			// 
			// useExtraToolStripMenuItem
			// 
			this.useExtraToolStripMenuItem.Name = "useExtraToolStripMenuItem";
			this.useExtraToolStripMenuItem.Text = "Open External Profile";
			this.useExtraToolStripMenuItem.Click += new System.EventHandler(this.useExtraToolStripMenuItem_Click);
			// 
			// useLocalProfileToolStripMenuItem
			// 
			this.useLocalProfileToolStripMenuItem.Name = "useLocalProfileToolStripMenuItem";
			this.useLocalProfileToolStripMenuItem.Text = "Switch to External Profile";
			this.useLocalProfileToolStripMenuItem.Click += new System.EventHandler(this.useLocalProfileToolStripMenuItem_Click);
			// 
			// closeExternalProfileToolStripMenuItem
			// 
			this.closeExternalProfileToolStripMenuItem.Name = "closeExternalProfileToolStripMenuItem";
			this.closeExternalProfileToolStripMenuItem.Text = "Close External Profile";
			this.closeExternalProfileToolStripMenuItem.Click += new System.EventHandler(this.closeExternalProfileToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			// 
			// exitToolStripMenuItem1
			// 
			this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
			this.exitToolStripMenuItem1.Text = "E&xit";
			this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
			// 
			// printerToolStripMenuItem
			// 
			this.printerToolStripMenuItem.Name = "printerToolStripMenuItem";
			this.printerToolStripMenuItem.Text = "&Printer";
			this.printerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.addNewPrinterToolStripMenuItem,
			this.removePrinterToolStripMenuItem,
			this.autoDiscoverToolStripMenuItem,
			this.autoDiscoverInterfaceSetupToolStripMenuItem});
			// 
			// addNewPrinterToolStripMenuItem
			// 
			this.addNewPrinterToolStripMenuItem.Name = "addNewPrinterToolStripMenuItem";
			this.addNewPrinterToolStripMenuItem.Text = "Add New Printer";
			this.addNewPrinterToolStripMenuItem.Click += new System.EventHandler(this.addNewPrinterToolStripMenuItem_Click);
			// 
			// removePrinterToolStripMenuItem
			// 
			this.removePrinterToolStripMenuItem.Name = "removePrinterToolStripMenuItem";
			this.removePrinterToolStripMenuItem.Text = "Remove Printer";
			this.removePrinterToolStripMenuItem.Click += new System.EventHandler(this.removePrinterToolStripMenuItem_Click);
			// 
			// autoDiscoverToolStripMenuItem
			// 
			this.autoDiscoverToolStripMenuItem.Name = "autoDiscoverToolStripMenuItem";
			this.autoDiscoverToolStripMenuItem.Text = "Auto Discover";
			this.autoDiscoverToolStripMenuItem.Click += new System.EventHandler(this.autoDiscoverToolStripMenuItem_Click);
			// 
			// autoDiscoverInterfaceSetupToolStripMenuItem
			// 
			this.autoDiscoverInterfaceSetupToolStripMenuItem.Name = "autoDiscoverInterfaceSetupToolStripMenuItem";
			this.autoDiscoverInterfaceSetupToolStripMenuItem.Text = "Auto Discovery Interface Setup";
			this.autoDiscoverInterfaceSetupToolStripMenuItem.Click += new System.EventHandler(this.autoDiscoverInterfaceSetupToolStripMenuItem_Click);
			// 
			// expandToolStripMenuItem
			// 
			this.expandToolStripMenuItem.Name = "expandToolStripMenuItem";
			this.expandToolStripMenuItem.Text = "&View";
			this.expandToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.expandToolStripMenuItem1,
			this.collapseAllToolStripMenuItem});
			// 
			// expandToolStripMenuItem1
			// 
			this.expandToolStripMenuItem1.Name = "expandToolStripMenuItem1";
			this.expandToolStripMenuItem1.Text = "Expand All";
			this.expandToolStripMenuItem1.Click += new System.EventHandler(this.expandToolStripMenuItem1_Click);
			// 
			// collapseAllToolStripMenuItem
			// 
			this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
			this.collapseAllToolStripMenuItem.Text = "Collapse All";
			this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Text = "&Tools";
			this.toolsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.toolsToolStripMenuItem_DropDownOpening);
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.firmwareDownloadToolStripMenuItem,
			this.toolStripSeparator2,
			this.fontDownloadToolStripMenuItem,
			this.graphicsDownloadToolStripMenuItem,
			this.graphicsConversionToolStripMenuItem,
			this.formatDownloadToolStripMenuItem,
			this.toolStripSeparator4,
			this.sendSBPLCommandsToolStripMenuItem,
			this.sendSBPLToPrinterDriverToolStripMenuItem,
			this.toolStripSeparator5,
			this.massApplyConfiguratoinToolStripMenuItem,
			this.iPAssignmentToolToolStripMenuItem,
			this.toolStripSeparator7,
			this.unitConvertorToolToolStripMenuItem,
			this.statusAlertsToolStripMenuItem,
			this.toolStripSeparator8,
			this.tHDownloaderToolStripMenuItem});
			// 
			// firmwareDownloadToolStripMenuItem
			// 
			this.firmwareDownloadToolStripMenuItem.Name = "firmwareDownloadToolStripMenuItem";
			this.firmwareDownloadToolStripMenuItem.Text = "Firmware Download";
			this.firmwareDownloadToolStripMenuItem.Click += new System.EventHandler(this.firmwareDownloadToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// fontDownloadToolStripMenuItem
			// 
			this.fontDownloadToolStripMenuItem.Name = "fontDownloadToolStripMenuItem";
			this.fontDownloadToolStripMenuItem.Text = "Font Download";
			this.fontDownloadToolStripMenuItem.Click += new System.EventHandler(this.fontDownloadToolStripMenuItem_Click);
			// 
			// graphicsDownloadToolStripMenuItem
			// 
			this.graphicsDownloadToolStripMenuItem.Name = "graphicsDownloadToolStripMenuItem";
			this.graphicsDownloadToolStripMenuItem.Text = "Graphics Download";
			this.graphicsDownloadToolStripMenuItem.Click += new System.EventHandler(this.graphicsDownloadToolStripMenuItem_Click);
			// 
			// graphicsConversionToolStripMenuItem
			// 
			this.graphicsConversionToolStripMenuItem.Name = "graphicsConversionToolStripMenuItem";
			this.graphicsConversionToolStripMenuItem.Text = "Graphics Conversion";
			this.graphicsConversionToolStripMenuItem.Click += new System.EventHandler(this.graphicsConversionToolStripMenuItem_Click);
			// 
			// formatDownloadToolStripMenuItem
			// 
			this.formatDownloadToolStripMenuItem.Name = "formatDownloadToolStripMenuItem";
			this.formatDownloadToolStripMenuItem.Text = "Format Download";
			this.formatDownloadToolStripMenuItem.Click += new System.EventHandler(this.formatDownloadToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			// 
			// sendSBPLCommandsToolStripMenuItem
			// 
			this.sendSBPLCommandsToolStripMenuItem.Name = "sendSBPLCommandsToolStripMenuItem";
			this.sendSBPLCommandsToolStripMenuItem.Text = "Send SBPL Commands";
			this.sendSBPLCommandsToolStripMenuItem.Click += new System.EventHandler(this.sendSBPLCommandsToolStripMenuItem_Click);
			// 
			// sendSBPLToPrinterDriverToolStripMenuItem
			// 
			this.sendSBPLToPrinterDriverToolStripMenuItem.Name = "sendSBPLToPrinterDriverToolStripMenuItem";
			this.sendSBPLToPrinterDriverToolStripMenuItem.Text = "Send SBPL to Printer Driver";
			this.sendSBPLToPrinterDriverToolStripMenuItem.Click += new System.EventHandler(this.sendSBPLToPrinterDriverToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			// 
			// massApplyConfiguratoinToolStripMenuItem
			// 
			this.massApplyConfiguratoinToolStripMenuItem.Name = "massApplyConfiguratoinToolStripMenuItem";
			this.massApplyConfiguratoinToolStripMenuItem.Text = "Mass Apply Configuration";
			this.massApplyConfiguratoinToolStripMenuItem.Click += new System.EventHandler(this.massApplyConfiguratoinToolStripMenuItem_Click);
			// 
			// iPAssignmentToolToolStripMenuItem
			// 
			this.iPAssignmentToolToolStripMenuItem.Name = "iPAssignmentToolToolStripMenuItem";
			this.iPAssignmentToolToolStripMenuItem.Text = "IP Assignment Tool";
			this.iPAssignmentToolToolStripMenuItem.Click += new System.EventHandler(this.iPAssignmentToolToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			// 
			// unitConvertorToolToolStripMenuItem
			// 
			this.unitConvertorToolToolStripMenuItem.Name = "unitConvertorToolToolStripMenuItem";
			this.unitConvertorToolToolStripMenuItem.Text = "Unit Convertor";
			this.unitConvertorToolToolStripMenuItem.Click += new System.EventHandler(this.dataConversionToolToolStripMenuItem_Click);
			// 
			// statusAlertsToolStripMenuItem
			// 
			this.statusAlertsToolStripMenuItem.Name = "statusAlertsToolStripMenuItem";
			this.statusAlertsToolStripMenuItem.Text = "Status Alerts";
			this.statusAlertsToolStripMenuItem.Click += new System.EventHandler(this.statusAlertsToolStripMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			// 
			// tHDownloaderToolStripMenuItem
			// 
			this.tHDownloaderToolStripMenuItem.Name = "tHDownloaderToolStripMenuItem";
			this.tHDownloaderToolStripMenuItem.Text = "TH Downloader";
			this.tHDownloaderToolStripMenuItem.Click += new System.EventHandler(this.tHDownloaderToolStripMenuItem_Click);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Text = "&Options";
			this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.preferencesToolStripMenuItem,
			this.showToolbarToolStripMenuItem});
			// 
			// preferencesToolStripMenuItem
			// 
			this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
			this.preferencesToolStripMenuItem.Text = "Preferences";
			this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
			// 
			// showToolbarToolStripMenuItem
			// 
			this.showToolbarToolStripMenuItem.Name = "showToolbarToolStripMenuItem";
			this.showToolbarToolStripMenuItem.Text = "Hide Toolbar";
			this.showToolbarToolStripMenuItem.Click += new System.EventHandler(this.showToolbarToolStripMenuItem_Click);
			this.showToolbarToolStripMenuItem.Tag = "HIDE";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Text = "&Help";
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem3,
			this.toolStripMenuItem4,
			this.toolStripSeparator6,
			this.checkForUpdateToolStripMenuItem,
			this.toolStripMenuItem1,
			this.aboutThisApplicationToolStripMenuItem});
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Text = "FAQ";
			this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Text = "Technical Support";
			this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			// 
			// checkForUpdateToolStripMenuItem
			// 
			this.checkForUpdateToolStripMenuItem.Name = "checkForUpdateToolStripMenuItem";
			this.checkForUpdateToolStripMenuItem.Text = "Check for Update";
			this.checkForUpdateToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdateToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			// 
			// aboutThisApplicationToolStripMenuItem
			// 
			this.aboutThisApplicationToolStripMenuItem.Name = "aboutThisApplicationToolStripMenuItem";
			this.aboutThisApplicationToolStripMenuItem.Text = "About This Application";
			this.aboutThisApplicationToolStripMenuItem.Click += new System.EventHandler(this.aboutThisApplicationToolStripMenuItem_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButton3,
			this.toolStripButton4,
			this.toolStripSeparator1,
			this.addPrinterTS,
			this.searchPrinter,
			this.toolStripButton2,
			this.toolStripButton1,
			toolStripSeparatorTools,
			this.toolStripButton8,
			this.toolStripButton5,
			this.toolStripButton6,
			this.ts_GraphicDownload,
			this.ts_formatdownload,
			this.ts_SendSBPLCommand,
			this.ts_sendPrinterDriver,
			this.ts_massApply,
			this.ts_IpAssignment,
			this.tsStatusAlert,
			this.tsUnitConvertor});
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStrip.Location = new System.Drawing.Point(0, 24);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(1016, 27);
			this.toolStrip.TabIndex = 1;
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton3.Image = DesignerImage("saveHS.png");
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Text = "Export Profile";
			this.toolStripButton3.ToolTipText = "Export Profile";
			this.toolStripButton3.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton4.Image = DesignerImage("applyConf.png");
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Text = "Import Profile";
			this.toolStripButton4.ToolTipText = "Import Profile";
			this.toolStripButton4.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// addPrinterTS
			// 
			this.addPrinterTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.addPrinterTS.Image = DesignerImage("addPrinter.gif");
			this.addPrinterTS.Name = "addPrinterTS";
			this.addPrinterTS.Text = "Add Printer";
			this.addPrinterTS.ToolTipText = "Add Printer";
			this.addPrinterTS.Click += new System.EventHandler(this.addPrinterTS_Click);
			// 
			// searchPrinter
			// 
			this.searchPrinter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.searchPrinter.Image = global::obviBex.Properties.Resources.RefreshDocViewHS;
			this.searchPrinter.Name = "searchPrinter";
			this.searchPrinter.Text = "Auto Discovery";
			this.searchPrinter.ToolTipText = "Auto Discovery";
			this.searchPrinter.Click += new System.EventHandler(this.searchPrinter_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Image = DesignerImage("globe.gif");
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Text = "Search Printer by IP";
			this.toolStripButton2.ToolTipText = "Search Printer by IP";
			this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = global::obviBex.Properties.Resources.delete;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Text = "Delete";
			this.toolStripButton1.ToolTipText = "Delete";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripSeparatorTools
			// 
			toolStripSeparatorTools.Name = "toolStripSeparatorTools";
			// 
			// toolStripButton8
			// 
			this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton8.Image = global::obviBex.Properties.Resources.firmwareDownload1;
			this.toolStripButton8.Name = "toolStripButton8";
			this.toolStripButton8.Text = "Firmware Download";
			this.toolStripButton8.ToolTipText = "Firmware Download";
			this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
			// 
			// toolStripButton5
			// 
			this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton5.Image = global::obviBex.Properties.Resources.graphicConvert;
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Text = "Graphics Conversion";
			this.toolStripButton5.ToolTipText = "Graphics Conversion";
			this.toolStripButton5.Click += new System.EventHandler(this.graphicsConversionToolStripMenuItem_Click);
			// 
			// toolStripButton6
			// 
			this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton6.Image = global::obviBex.Properties.Resources.fontGraphic;
			this.toolStripButton6.Name = "toolStripButton6";
			this.toolStripButton6.Text = "Font Download";
			this.toolStripButton6.ToolTipText = "Font Download";
			this.toolStripButton6.Click += new System.EventHandler(this.fontDownloadToolStripMenuItem_Click);
			// 
			// ts_GraphicDownload
			// 
			this.ts_GraphicDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts_GraphicDownload.Image = global::obviBex.Properties.Resources.graphics;
			this.ts_GraphicDownload.Name = "ts_GraphicDownload";
			this.ts_GraphicDownload.Text = "Graphics Download";
			this.ts_GraphicDownload.ToolTipText = "Graphics Download";
			this.ts_GraphicDownload.Click += new System.EventHandler(this.toolStripButton7_Click);
			// 
			// ts_formatdownload
			// 
			this.ts_formatdownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts_formatdownload.Image = global::obviBex.Properties.Resources.FormatDownload;
			this.ts_formatdownload.Name = "ts_formatdownload";
			this.ts_formatdownload.Text = "Format Download";
			this.ts_formatdownload.ToolTipText = "Format Download";
			this.ts_formatdownload.Click += new System.EventHandler(this.ts_formatdownload_Click);
			// 
			// ts_SendSBPLCommand
			// 
			this.ts_SendSBPLCommand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts_SendSBPLCommand.Image = global::obviBex.Properties.Resources.Control_SaveFileDialog;
			this.ts_SendSBPLCommand.Name = "ts_SendSBPLCommand";
			this.ts_SendSBPLCommand.Text = "Send SBPL Commands";
			this.ts_SendSBPLCommand.ToolTipText = "Send SBPL Commands";
			this.ts_SendSBPLCommand.Click += new System.EventHandler(this.ts_SendSBPLCommand_Click);
			// 
			// ts_sendPrinterDriver
			// 
			this.ts_sendPrinterDriver.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts_sendPrinterDriver.Image = global::obviBex.Properties.Resources.sendDriver;
			this.ts_sendPrinterDriver.Name = "ts_sendPrinterDriver";
			this.ts_sendPrinterDriver.Text = "Send SBPL to Printer Driver";
			this.ts_sendPrinterDriver.ToolTipText = "Send SBPL to Printer Driver";
			this.ts_sendPrinterDriver.Click += new System.EventHandler(this.sendSBPLToPrinterDriverToolStripMenuItem_Click);
			// 
			// ts_massApply
			// 
			this.ts_massApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts_massApply.Image = global::obviBex.Properties.Resources.multiple;
			this.ts_massApply.Name = "ts_massApply";
			this.ts_massApply.Text = "Mass Apply Configuration";
			this.ts_massApply.ToolTipText = "Mass Apply Configuration";
			this.ts_massApply.Click += new System.EventHandler(this.ts_massApply_Click);
			// 
			// ts_IpAssignment
			// 
			this.ts_IpAssignment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts_IpAssignment.Image = global::obviBex.Properties.Resources.net_link;
			this.ts_IpAssignment.Name = "ts_IpAssignment";
			this.ts_IpAssignment.Text = "IP Assignment Tool";
			this.ts_IpAssignment.ToolTipText = "IP Assignment Tool";
			this.ts_IpAssignment.Click += new System.EventHandler(this.ts_IpAssignment_Click);
			// 
			// tsStatusAlert
			// 
			this.tsStatusAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsStatusAlert.Image = DesignerImage("exclamation.png");
			this.tsStatusAlert.Name = "tsStatusAlert";
			this.tsStatusAlert.Text = "Status Alerts";
			this.tsStatusAlert.ToolTipText = "Status Alerts";
			this.tsStatusAlert.Click += new System.EventHandler(this.statusAlertsToolStripMenuItem_Click);
			// 
			// tsUnitConvertor
			// 
			this.tsUnitConvertor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsUnitConvertor.Image = DesignerImage("Clock.png");
			this.tsUnitConvertor.Name = "tsUnitConvertor";
			this.tsUnitConvertor.Text = "Unit Convertor";
			this.tsUnitConvertor.ToolTipText = "Unit Convertor";
			this.tsUnitConvertor.Click += new System.EventHandler(this.dataConversionToolToolStripMenuItem_Click);
			// 
			// cms_Notify
			// 
			this.cms_Notify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.restoreToolStripMenuItem,
			this.hideToTrayToolStripMenuItem,
			this.toolStripSeparator10,
			this.minimizeOnCloseToolStripMenuItem,
			this.toolStripSeparator11,
			this.exitToolStripMenuItem});
			this.cms_Notify.Name = "cms_Notify";
			this.cms_Notify.Opening += new System.ComponentModel.CancelEventHandler(this.cms_Notify_Opening);
			// 
			// restoreToolStripMenuItem
			// 
			this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
			this.restoreToolStripMenuItem.Text = "Restore";
			this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
			// 
			// hideToTrayToolStripMenuItem
			// 
			this.hideToTrayToolStripMenuItem.Name = "hideToTrayToolStripMenuItem";
			this.hideToTrayToolStripMenuItem.Text = "Hide to Tray";
			this.hideToTrayToolStripMenuItem.Click += new System.EventHandler(this.hideToTrayToolStripMenuItem_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			// 
			// minimizeOnCloseToolStripMenuItem
			// 
			this.minimizeOnCloseToolStripMenuItem.Name = "minimizeOnCloseToolStripMenuItem";
			this.minimizeOnCloseToolStripMenuItem.Text = "Minimize on Close";
			this.minimizeOnCloseToolStripMenuItem.Click += new System.EventHandler(this.minimizeOnCloseToolStripMenuItem_Click);
			this.minimizeOnCloseToolStripMenuItem.CheckOnClick = true;
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusLabel});
			this.statusStrip.AutoSize = false;
			this.statusStrip.Location = new System.Drawing.Point(0, 706);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(1016, 22);
			this.statusStrip.TabIndex = 3;
			// 
			// statusLabel
			// 
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(1001, 17);
			this.statusLabel.Spring = true;
			this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 51);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.treeView);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.collapsiblePanelBar1);
			this.splitContainer1.Size = new System.Drawing.Size(1016, 655);
			this.splitContainer1.SplitterDistance = 762;
			this.splitContainer1.TabIndex = 2;
			// 
			// treeView
			// 
			this.treeView.AllowDrop = true;
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.HideSelection = false;
			this.treeView.LabelEdit = true;
			this.treeView.Location = new System.Drawing.Point(0, 0);
			this.treeView.Name = "treeView";
			this.treeView.ShowNodeToolTips = true;
			this.treeView.Size = new System.Drawing.Size(762, 655);
			this.treeView.TabIndex = 0;
			this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
			this.treeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_BeforeLabelEdit);
			this.treeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
			this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
			this.treeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
			this.treeView.Leave += new System.EventHandler(this.treeView_Leave);
			// 
			// collapsiblePanelBar1
			// 
			this.collapsiblePanelBar1.BackColor = System.Drawing.Color.CornflowerBlue;
			this.collapsiblePanelBar1.Border = 8;
			this.collapsiblePanelBar1.Controls.Add(this.toolPanel);
			this.collapsiblePanelBar1.Controls.Add(this.taskPanel);
			this.collapsiblePanelBar1.Controls.Add(this.infoPanel);
			this.collapsiblePanelBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.collapsiblePanelBar1.Location = new System.Drawing.Point(0, 0);
			this.collapsiblePanelBar1.Name = "collapsiblePanelBar1";
			this.collapsiblePanelBar1.Size = new System.Drawing.Size(250, 655);
			this.collapsiblePanelBar1.Spacing = 8;
			this.collapsiblePanelBar1.TabIndex = 0;
			// 
			// infoPanel
			// 
			this.infoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.infoPanel.BackColor = System.Drawing.Color.AliceBlue;
			this.infoPanel.Controls.Add(this.printerLogo);
			this.infoPanel.Controls.Add(this.printerImg);
			this.infoPanel.Controls.Add(this.txtInfoName);
			this.infoPanel.Controls.Add(this.printerNameLbl);
			this.infoPanel.Controls.Add(this.modelLbl);
			this.infoPanel.Controls.Add(this.macAddressLbl);
			this.infoPanel.Controls.Add(this.ipAddressLbl);
			this.infoPanel.Controls.Add(this.firmwareVersionLBL);
			this.infoPanel.EndColour = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(212)))), ((int)(((byte)(247)))));
			this.infoPanel.Image = null;
			this.infoPanel.Location = new System.Drawing.Point(8, 8);
			this.infoPanel.Name = "infoPanel";
			this.infoPanel.PanelState = Salamander.Windows.Forms.PanelState.Expanded;
			this.infoPanel.Size = new System.Drawing.Size(234, 276);
			this.infoPanel.StartColour = System.Drawing.Color.White;
			this.infoPanel.TabIndex = 0;
			this.infoPanel.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.infoPanel.TitleFontColour = System.Drawing.Color.Navy;
			this.infoPanel.TitleText = "Information";
			// 
			// printerLogo
			// 
			this.printerLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.printerLogo.Location = new System.Drawing.Point(8, 30);
			this.printerLogo.Name = "printerLogo";
			this.printerLogo.Size = new System.Drawing.Size(218, 110);
			this.printerLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.printerLogo.TabIndex = 0;
			this.printerLogo.TabStop = false;
			// 
			// printerImg
			// 
			this.printerImg.Location = new System.Drawing.Point(8, 146);
			this.printerImg.Name = "printerImg";
			this.printerImg.Size = new System.Drawing.Size(218, 36);
			this.printerImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.printerImg.TabIndex = 1;
			this.printerImg.TabStop = false;
			// 
			// txtInfoName
			// 
			this.txtInfoName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtInfoName.BackColor = System.Drawing.Color.AliceBlue;
			this.txtInfoName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtInfoName.Location = new System.Drawing.Point(8, 188);
			this.txtInfoName.Multiline = true;
			this.txtInfoName.Name = "txtInfoName";
			this.txtInfoName.ReadOnly = true;
			this.txtInfoName.Size = new System.Drawing.Size(218, 82);
			this.txtInfoName.TabIndex = 2;
			this.txtInfoName.TabStop = false;
			this.txtInfoName.WordWrap = false;
			// 
			// printerNameLbl
			// 
			this.printerNameLbl.Location = new System.Drawing.Point(8, 188);
			this.printerNameLbl.Name = "printerNameLbl";
			this.printerNameLbl.Size = new System.Drawing.Size(100, 16);
			this.printerNameLbl.Visible = false;
			// 
			// modelLbl
			// 
			this.modelLbl.Location = new System.Drawing.Point(8, 204);
			this.modelLbl.Name = "modelLbl";
			this.modelLbl.Size = new System.Drawing.Size(100, 16);
			this.modelLbl.Visible = false;
			// 
			// macAddressLbl
			// 
			this.macAddressLbl.Location = new System.Drawing.Point(8, 220);
			this.macAddressLbl.Name = "macAddressLbl";
			this.macAddressLbl.Size = new System.Drawing.Size(100, 16);
			this.macAddressLbl.Visible = false;
			// 
			// ipAddressLbl
			// 
			this.ipAddressLbl.Location = new System.Drawing.Point(8, 236);
			this.ipAddressLbl.Name = "ipAddressLbl";
			this.ipAddressLbl.Size = new System.Drawing.Size(100, 16);
			this.ipAddressLbl.Visible = false;
			// 
			// firmwareVersionLBL
			// 
			this.firmwareVersionLBL.Location = new System.Drawing.Point(8, 252);
			this.firmwareVersionLBL.Name = "firmwareVersionLBL";
			this.firmwareVersionLBL.Size = new System.Drawing.Size(100, 16);
			this.firmwareVersionLBL.Visible = false;
			// 
			// taskPanel
			// 
			this.taskPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.taskPanel.BackColor = System.Drawing.Color.AliceBlue;
			this.taskPanel.Controls.Add(this.button1);
			this.taskPanel.Controls.Add(this.printerConfButton);
			this.taskPanel.Controls.Add(this.labelConfButton);
			this.taskPanel.Controls.Add(this.btnMBInterfaceConf);
			this.taskPanel.Controls.Add(this.butPrinterHeadInfo);
			this.taskPanel.EndColour = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(212)))), ((int)(((byte)(247)))));
			this.taskPanel.Image = null;
			this.taskPanel.Location = new System.Drawing.Point(8, 292);
			this.taskPanel.Name = "taskPanel";
			this.taskPanel.PanelState = Salamander.Windows.Forms.PanelState.Expanded;
			this.taskPanel.Size = new System.Drawing.Size(234, 200);
			this.taskPanel.StartColour = System.Drawing.Color.White;
			this.taskPanel.TabIndex = 1;
			this.taskPanel.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.taskPanel.TitleFontColour = System.Drawing.Color.Navy;
			this.taskPanel.TitleText = "Configuration";
			this.taskPanel.Resize += new System.EventHandler(this.taskPanel_Resize);
			// 
			// button1
			// 
			this.button1.Image = global::obviBex.Properties.Resources.infoIcon;
			this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button1.Location = new System.Drawing.Point(29, 32);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(175, 28);
			this.button1.TabIndex = 0;
			this.button1.Text = "   Edit Information";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.editPrinterInformation);
			this.button1.MouseHover += new System.EventHandler(this.editImgBtn_MouseHover);
			this.button1.MouseLeave += new System.EventHandler(this.editImgBtn_MouseLeave);
			// 
			// printerConfButton
			// 
			this.printerConfButton.Image = DesignerImage("applyConf.png");
			this.printerConfButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.printerConfButton.Location = new System.Drawing.Point(29, 64);
			this.printerConfButton.Name = "printerConfButton";
			this.printerConfButton.Size = new System.Drawing.Size(175, 28);
			this.printerConfButton.TabIndex = 1;
			this.printerConfButton.Text = "   Printer Configuration";
			this.printerConfButton.UseVisualStyleBackColor = true;
			this.printerConfButton.Click += new System.EventHandler(this.printerConfButton_Click);
			// 
			// labelConfButton
			// 
			this.labelConfButton.Image = DesignerImage("ThumbnailViewHS.png");
			this.labelConfButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelConfButton.Location = new System.Drawing.Point(29, 96);
			this.labelConfButton.Name = "labelConfButton";
			this.labelConfButton.Size = new System.Drawing.Size(175, 28);
			this.labelConfButton.TabIndex = 2;
			this.labelConfButton.Text = "  Label Configuration";
			this.labelConfButton.UseVisualStyleBackColor = true;
			this.labelConfButton.Click += new System.EventHandler(this.labelConfButton_Click);
			// 
			// btnMBInterfaceConf
			// 
			this.btnMBInterfaceConf.Image = DesignerImage("changeInterface.gif");
			this.btnMBInterfaceConf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMBInterfaceConf.Location = new System.Drawing.Point(29, 128);
			this.btnMBInterfaceConf.Name = "btnMBInterfaceConf";
			this.btnMBInterfaceConf.Size = new System.Drawing.Size(175, 28);
			this.btnMBInterfaceConf.TabIndex = 3;
			this.btnMBInterfaceConf.Text = " Interface Configuration";
			this.btnMBInterfaceConf.UseVisualStyleBackColor = true;
			this.btnMBInterfaceConf.Click += new System.EventHandler(this.btnMBInterfaceConf_Click);
			// 
			// butPrinterHeadInfo
			// 
			this.butPrinterHeadInfo.Location = new System.Drawing.Point(29, 161);
			this.butPrinterHeadInfo.Name = "butPrinterHeadInfo";
			this.butPrinterHeadInfo.Size = new System.Drawing.Size(175, 28);
			this.butPrinterHeadInfo.TabIndex = 4;
			this.butPrinterHeadInfo.Text = "Printer Head Information";
			this.butPrinterHeadInfo.UseVisualStyleBackColor = true;
			this.butPrinterHeadInfo.Click += new System.EventHandler(this.butPrinterHeadInfo_Click);
			// 
			// toolPanel
			// 
			this.toolPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.toolPanel.BackColor = System.Drawing.Color.AliceBlue;
			this.toolPanel.Controls.Add(this.pictureBox1);
			this.toolPanel.Controls.Add(this.function1);
			this.toolPanel.Controls.Add(this.pictureBox2);
			this.toolPanel.Controls.Add(this.function2);
			this.toolPanel.Controls.Add(this.pictureBox3);
			this.toolPanel.Controls.Add(this.function3);
			this.toolPanel.Controls.Add(this.pictureBox4);
			this.toolPanel.Controls.Add(this.function4);
			this.toolPanel.Controls.Add(this.pictureBox5);
			this.toolPanel.Controls.Add(this.function5);
			this.toolPanel.EndColour = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(212)))), ((int)(((byte)(247)))));
			this.toolPanel.Image = null;
			this.toolPanel.Location = new System.Drawing.Point(8, 500);
			this.toolPanel.Name = "toolPanel";
			this.toolPanel.PanelState = Salamander.Windows.Forms.PanelState.Expanded;
			this.toolPanel.Size = new System.Drawing.Size(234, 164);
			this.toolPanel.StartColour = System.Drawing.Color.White;
			this.toolPanel.TabIndex = 2;
			this.toolPanel.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolPanel.TitleFontColour = System.Drawing.Color.Navy;
			this.toolPanel.TitleText = "Recently Used Tools";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(12, 32);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(20, 20);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// function1
			// 
			this.function1.AutoSize = true;
			this.function1.Location = new System.Drawing.Point(38, 35);
			this.function1.Name = "function1";
			this.function1.Size = new System.Drawing.Size(60, 13);
			this.function1.TabIndex = 1;
			this.function1.TabStop = true;
			this.function1.Visible = false;
			this.function1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.function1_LinkClicked);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Location = new System.Drawing.Point(12, 58);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(20, 20);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox2.TabIndex = 2;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Visible = false;
			// 
			// function2
			// 
			this.function2.AutoSize = true;
			this.function2.Location = new System.Drawing.Point(38, 61);
			this.function2.Name = "function2";
			this.function2.Size = new System.Drawing.Size(60, 13);
			this.function2.TabIndex = 3;
			this.function2.TabStop = true;
			this.function2.Visible = false;
			this.function2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.function2_LinkClicked);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Location = new System.Drawing.Point(12, 84);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(20, 20);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox3.TabIndex = 4;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Visible = false;
			// 
			// function3
			// 
			this.function3.AutoSize = true;
			this.function3.Location = new System.Drawing.Point(38, 87);
			this.function3.Name = "function3";
			this.function3.Size = new System.Drawing.Size(60, 13);
			this.function3.TabIndex = 5;
			this.function3.TabStop = true;
			this.function3.Visible = false;
			this.function3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.function3_LinkClicked);
			// 
			// pictureBox4
			// 
			this.pictureBox4.Location = new System.Drawing.Point(12, 110);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(20, 20);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox4.TabIndex = 6;
			this.pictureBox4.TabStop = false;
			this.pictureBox4.Visible = false;
			// 
			// function4
			// 
			this.function4.AutoSize = true;
			this.function4.Location = new System.Drawing.Point(38, 113);
			this.function4.Name = "function4";
			this.function4.Size = new System.Drawing.Size(60, 13);
			this.function4.TabIndex = 7;
			this.function4.TabStop = true;
			this.function4.Visible = false;
			this.function4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.function4_LinkClicked);
			// 
			// pictureBox5
			// 
			this.pictureBox5.Location = new System.Drawing.Point(12, 136);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(20, 20);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox5.TabIndex = 8;
			this.pictureBox5.TabStop = false;
			this.pictureBox5.Visible = false;
			// 
			// function5
			// 
			this.function5.AutoSize = true;
			this.function5.Location = new System.Drawing.Point(38, 139);
			this.function5.Name = "function5";
			this.function5.Size = new System.Drawing.Size(60, 13);
			this.function5.TabIndex = 9;
			this.function5.TabStop = true;
			this.function5.Visible = false;
			this.function5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.function5_LinkClicked);
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.ContextMenuStrip = this.cms_Notify;
			this.notifyIcon1.Icon = global::obviBex.Properties.Resources.icon1;
			this.notifyIcon1.Text = "All-In-One Printer Utility";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
			// 
			// Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 728);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.Controls.Add(this.statusStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "Main";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "All-In-One Printer Utility";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
			this.Load += new System.EventHandler(this.Main_Load);
			this.Resize += new System.EventHandler(this.Main_Resize);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.cms_Notify.ResumeLayout(false);
			this.infoPanel.ResumeLayout(false);
			this.infoPanel.PerformLayout();
			this.taskPanel.ResumeLayout(false);
			this.toolPanel.ResumeLayout(false);
			this.toolPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.printerLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.printerImg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBar1)).EndInit();
			this.collapsiblePanelBar1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
