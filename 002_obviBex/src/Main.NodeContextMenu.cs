/*
 * Builds the right-click menu for each node of the printer tree, and runs the periodic report for
 * printers that have remote status monitoring turned on. treeView_NodeMouseClick picks the menu
 * layout from the node's icon, and for printer nodes it also goes by model and interface. The
 * remote monitor item calls RemoteStandardProtocol, which flips p.RemoteStatusMonitor and rebuilds
 * prinersToSendList through searchForRemotStatusMonitor. _timer_Elapsed rebuilds that same list on
 * each tick, queries each listed printer with two SBPL commands, parses the reply lines and posts
 * the values to a web service. The handlers share prinersToSendList, _timer, timerThickFirstTime
 * and currentSelectedPrinter.
 */
namespace	obviBex
{
	using	System;
	using	System.Windows.Forms;
	using	System.Text;
	using	System.Text.RegularExpressions;
	using	System.Threading;
	using	System.Diagnostics;
	using 	System.Net.Sockets;
	using	DataConversion;

	using	obviBex.Utils;
	using	obviBex.Resources.MultiLanguage;
	using	Microsoft.Win32;
	using	System.Xml.Serialization;


	public partial class Main : System.Windows.Forms.Form {

		#region COMMON
		/// <summary>
		/// Rebuilds the clicked node's context menu from scratch on each click. The layout is
		/// chosen by the node's ImageIndex: the folder icon, the globe icon, or anything else,
		/// which is treated as a printer. SelectedNode is set before the button check, so later
		/// code reading treeView.SelectedNode sees the clicked node whichever mouse button was
		/// used.
		/// </summary>
		private void treeView_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e) 
		{
			// A menu is created on every click, but only the right-button path fills it and
			// attaches it to the node.
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.ImageList = cMenuImgList;
			treeView.SelectedNode = e.Node;
			if (e.Button == MouseButtons.Right) 
			{ 
				if (treeView.SelectedNode == null) 
				{
					return;
				}
				// Folder menu: indices 0 to 2 are rename, delete and create, 3 is the separator
				// and 4 is add printer. That is why index 3 gets no image and no Enabled setting.
				// The editing items are enabled only when FlagLocalCurrentProfile is true.
				if (treeView.SelectedNode.ImageIndex == TREENODE_FOLDER_ICON) 
				{
					menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_RenameFolder, null,new EventHandler(renameFolder));
					menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_DeleteFolder, null,new EventHandler(deleteFolder));
					menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_CreateFolder, null, new EventHandler(addFolder));
					menu.Items.Add("-");
					menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_AddPrinter, null, new EventHandler(addPrinterCall));
					menu.Items[0].ImageIndex = 9;
					menu.Items[1].ImageIndex = 0;
					menu.Items[2].ImageIndex = 3;
					menu.Items[4].ImageIndex = 1;
					treeView.SelectedNode.ContextMenuStrip = menu;
					menu.Items[0].Enabled = this.FlagLocalCurrentProfile;
					menu.Items[1].Enabled = this.FlagLocalCurrentProfile;
					menu.Items[2].Enabled = this.FlagLocalCurrentProfile;
					menu.Items[4].Enabled = this.FlagLocalCurrentProfile;
				}
				else if (treeView.SelectedNode.ImageIndex == TREENODE_GLOBE_ICON) 
				{
					// Globe menu: Expand All at 0 and Refresh at 2 stay enabled whatever the
					// profile. Only Add Printer at 3 and Create Folder at 4 follow
					// FlagLocalCurrentProfile. Expand All gets no image.
					menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_ExpandAll, null, new EventHandler(mainExpandAll));
					menu.Items.Add("-");
					menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_Refresh, null, new EventHandler(refreshTreeView));
					menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_AddPrinter, null, new EventHandler(addPrinterCall));
					menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_CreateFolder, null, new EventHandler(addFolder));					
					menu.Items[2].ImageIndex = 7;
					menu.Items[3].ImageIndex = 1;
					menu.Items[4].ImageIndex = 3;
					treeView.SelectedNode.ContextMenuStrip = menu;
					menu.Items[3].Enabled = this.FlagLocalCurrentProfile;
					menu.Items[4].Enabled = this.FlagLocalCurrentProfile;
				}
				else 
				{
					// i counts the items already added. Where it is incremented right after an
					// Add, menu.Items[i] after the next Add points at that new item, which is how
					// ImageIndex reaches the intended entry. Delete is always item 0.
					int i = 0;
					// Any node that is neither a folder nor the globe is treated as a printer node
					// whose Tag holds a ObviBexer; a different Tag type would make this cast
					// throw.
					ObviBexer p = (ObviBexer) treeView.SelectedNode.Tag;
					
					menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_Delete, null, new EventHandler(deletePrinter));
					menu.Items[i].ImageIndex = 0;
					menu.Items[i].Enabled = this.FlagLocalCurrentProfile;
					i++;
					
					// TH2Series printers get only the Delete item, since every other entry below
					// sits inside this check.
					if (!p.Model.Equals(ObviBexer.TH2Series))
					{
							// The test print submenu has three branches. This one covers every
							// model except the three MB models and GLSeries. The MB models take
							// the next branch, and GLSeries, the only model left, takes the last
							// one.
							if (!p.Model.Equals(ObviBexer.MB200I) &&
							    !p.Model.Equals(ObviBexer.MB400I) &&
							    !p.Model.Equals(ObviBexer.MB410I) &&
							    !p.Model.Equals(ObviBexer.GLSeries))
							{
								ToolStripMenuItem testPrint_menu = new ToolStripMenuItem(Resources.MultiLanguage.LanguageStrings.Main_TestPrint);
								
								// CG4, CG2 and CZ4 label their first entry as a factory adjustment
								// print but wire it to userSmallTP. CL4NXSeries gets no small user
								// print at all.
								if (p.Model.Equals(ObviBexer.CG4Series)
								    || p.Model.Equals(ObviBexer.CG2Series)
								    || p.Model.Equals(ObviBexer.CZ4Series))
								{
									testPrint_menu.DropDownItems.Add("Factory test print for adjustment", null, new EventHandler(userSmallTP));
								}
								else if (!p.Model.Equals(ObviBexer.CL4NXSeries))
								{
									testPrint_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_UTPSmall, null, new EventHandler(userSmallTP));
								}
								
								// CL4NXSeries gets its own three factory prints (large,
								// configuration list and QR) in place of the set of a large user
								// print and small and large factory prints.
								if(p.Model.Equals(ObviBexer.CL4NXSeries))
								{
									testPrint_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.TreeFactoryDZ, null, new EventHandler(factoryLargeTP));
									testPrint_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.TreeConFListDZ, null, new EventHandler(factoryServiceTP));
									testPrint_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.TreeConfQRDZ, null, new EventHandler(factoryQRTP));
								}
								else
								{
									testPrint_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_UTPLarge, null, new EventHandler(userLargeTP));
									testPrint_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_FTPSmall, null, new EventHandler(factorySmallTP));
									testPrint_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_FTPLarge, null, new EventHandler(factoryLargeTP));
								}
								
								// The interface configuration print goes only to these five
								// models, and the memory card print below goes to every model
								// outside them and CW4Series. So CTSeries gets only the interface
								// print, CLSERIES only the memory card print, and CW4Series
								// neither.
								if (p.Model.Equals(ObviBexer.CTSeries)
								    || p.Model.Equals(ObviBexer.CG2Series)
								    || p.Model.Equals(ObviBexer.CG4Series)
								    || p.Model.Equals(ObviBexer.D5Series)
								    || p.Model.Equals(ObviBexer.CZ4Series))
								{
									testPrint_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_IFConfPrint, null, new EventHandler(InterfaceTP));
								}
								
								if (!p.Model.Equals(ObviBexer.CTSeries)
								    && !p.Model.Equals(ObviBexer.CG2Series)
								    && !p.Model.Equals(ObviBexer.CG4Series)
								    && !p.Model.Equals(ObviBexer.D5Series)
								    && !p.Model.Equals(ObviBexer.CZ4Series)
								    && !p.Model.Equals(ObviBexer.CW4Series))
								{
									testPrint_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_MemoryCardTestPrint, null, new EventHandler(MemoryCardStatusPrint));
								}
								// In this branch the submenu lands at index 1, right after Delete,
								// which is why its image is set there.
								i++;
								menu.Items.Add(testPrint_menu);
								menu.Items[1].ImageIndex = 5;
							}
							else if (p.Model.Equals(ObviBexer.MB200I) ||
							         p.Model.Equals(ObviBexer.MB400I) ||
							         p.Model.Equals(ObviBexer.MB410I))
							{
								// The MB200I, MB400I and MB410I share one two-entry submenu with
								// fixed English labels, added after Delete.
								ToolStripMenuItem test_menu = new ToolStripMenuItem(Resources.MultiLanguage.LanguageStrings.Main_TestPrint);
								test_menu.DropDownItems.Add("User Test Print", null, new EventHandler(MBUserTP));
								test_menu.DropDownItems.Add("Factory Test Print", null, new EventHandler(MBFacotryTP));
								menu.Items.Add(test_menu);
								menu.Items[1].ImageIndex = 5;
							}
							else
							{
								// Reached only by GLSeries: its submenu has the small and large
								// user prints, wired to the SimpleSmallTestPrint and
								// SimpleLargeTestPrint handlers.
								ToolStripMenuItem testPrint_menu = new ToolStripMenuItem(Resources.MultiLanguage.LanguageStrings.Main_TestPrint);
								testPrint_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_UTPSmall, null, new EventHandler(SimpleSmallTestPrint));
								testPrint_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_UTPLarge, null, new EventHandler(SimpleLargeTestPrint));
								i++;
								menu.Items.Add(testPrint_menu);
								menu.Items[1].ImageIndex = 5;
							}
							
							// The next four items are common to every non-TH2 model, in this
							// order: sending SBPL commands, saving the printer configuration,
							// applying it, and firmware download.
							menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_sendSBPLCommandsToolStripMenuItem, null, new EventHandler(sendSBPLCommandsToolStripMenuItem_Click));
							menu.Items[i].ImageIndex = 2;
							i++;
							menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_SavePrnCfg, null, new EventHandler(savePrinterConf));
							menu.Items[i].ImageIndex = 8;
							i++;
							menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_ApplyPrnCfg, null, new EventHandler(applyPrinterConf));
							menu.Items[i].ImageIndex = 6;
							i++;
							menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_firmwareDownloadToolStripMenuItem, null, new EventHandler(this.firmwareDownloadToolStripMenuItem_Click));
							menu.Items[i].ImageIndex = 4;
							i++;
							// Every LAN printer and every USB printer gets the status monitoring
							// item, and CL4NXSeries gets it on any interface. A CL4NXSeries on USB
							// reaches the third branch instead of the second, with the same
							// result. The label shows Disable when p.StatusMonitoring is on and
							// Enable when it is off, but every branch wires the same handler.
							if (p.InterfaceType.Equals("LAN INTERFACE"))
							{
								if (p.StatusMonitoring)
								{
									menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_DisableStatusMon, null, new EventHandler(enableStatusMonitoringToolStripMenuItem_Click));
								}
								else
								{
									menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_EnableStatusMon, null, new EventHandler(this.enableStatusMonitoringToolStripMenuItem_Click));
								}
								menu.Items[i].ImageIndex = 10;
								i++;
							}
							else if (p.InterfaceType.Equals("USB INTERFACE") && !p.Model.Equals(ObviBexer.CL4NXSeries))
							{
								if (p.StatusMonitoring)
								{
									menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_DisableStatusMon, null, new EventHandler(enableStatusMonitoringToolStripMenuItem_Click));
								}
								else
								{
									menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_EnableStatusMon, null, new EventHandler(enableStatusMonitoringToolStripMenuItem_Click));
								}
								menu.Items[i].ImageIndex = 10;
								i++;
							}
							else if (p.Model.Equals(ObviBexer.CL4NXSeries))
							{
								if (p.StatusMonitoring)
								{
									menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_DisableStatusMon, null, new EventHandler(enableStatusMonitoringToolStripMenuItem_Click));
								}
								else
								{
									menu.Items.Add(Resources.MultiLanguage.LanguageStrings.Main_EnableStatusMon, null, new EventHandler(enableStatusMonitoringToolStripMenuItem_Click));
								}
								menu.Items[i].ImageIndex = 10;
								i++;
							}
							
							// The remote status monitor runs only when it was on in the preferences at
							// start (Main creates _timer then), and only for LAN printers.
							if (p.InterfaceType.Equals("LAN INTERFACE") && _timer != null)
							{
								if (p.RemoteStatusMonitor)
								{
									// The lambda captures p, so the handler receives the printer
									// this menu was built for. This item passes false, to turn
									// monitoring off while it is on; the other item passes true.
									menu.Items.Add(Resources.MultiLanguage.LanguageStrings.DZDisableRemoteStatusMonitor, null, new EventHandler((s, e1) => RemoteStandardProtocol(s, e1, p, false)));
								}
								else
								{
									menu.Items.Add(Resources.MultiLanguage.LanguageStrings.DZEnableRemoteStatusMonitor, null, new EventHandler((s, e1) => RemoteStandardProtocol(s, e1, p, true)));
								}
								menu.Items[i].ImageIndex = 10;
								i++;
							}
							
							// GTSeries and S84Series choose between Status4 and Status5, and S84EX
							// and S86EX below add Status3. The entry whose text equals
							// p.StatusType starts checked; the comparison uses ToString, which on
							// a menu item returns its Text.
							if (p.Model.Equals(ObviBexer.GTSeries) || p.Model.Equals(ObviBexer.S84Series))
							{
								ToolStripMenuItem StatusProtocol_menu = new ToolStripMenuItem(Resources.MultiLanguage.LanguageStrings.Main_StatusProtocol);
								StatusProtocol_menu.DropDownItems.Add("Status4", null, new EventHandler(Status4TP));
								StatusProtocol_menu.DropDownItems.Add("Status5", null, new EventHandler(Status5TP));
								
								foreach(ToolStripMenuItem item in StatusProtocol_menu.DropDownItems)
								{
									item.CheckOnClick = true;
									
									if (p.StatusType == item.ToString())
									{
										item.Checked = true;
									}
								}
								menu.Items.Add(StatusProtocol_menu);
								i++;
								
								// The separator counts as an item, so i moves past it to keep
								// Restart_menu's image on the right index.
								menu.Items.Add("-");
								i++;
								
								// The restart submenu holds a plain restart and a restart to
								// factory defaults.
								ToolStripMenuItem Restart_menu = new ToolStripMenuItem(Resources.MultiLanguage.LanguageStrings.AssignIP_btnRestartPRN);
								Restart_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.AssignIP_btnRestartPRN, null, new EventHandler(RestartPrinter));
								Restart_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.MAIN_RESTART_FACTORY, null, new EventHandler(RestartDefaultPrinter));
								menu.Items.Add(Restart_menu);
								menu.Items[i].ImageIndex = 13;
								i++;
							}
							
							if(p.Model.Equals(ObviBexer.S84EXSeries) || p.Model.Equals(ObviBexer.S86EXSeries))
							{
								ToolStripMenuItem StatusProtocol_menu = new ToolStripMenuItem(Resources.MultiLanguage.LanguageStrings.Main_StatusProtocol);
								StatusProtocol_menu.DropDownItems.Add("Status3", null, new EventHandler(Status3TP));
								StatusProtocol_menu.DropDownItems.Add("Status4", null, new EventHandler(Status4TP));
								StatusProtocol_menu.DropDownItems.Add("Status5", null, new EventHandler(Status5TP));
								foreach(ToolStripMenuItem item in StatusProtocol_menu.DropDownItems)
								{
									item.CheckOnClick = true;
									
									if (p.StatusType == item.ToString())
									{
										item.Checked = true;
									}
								}
								menu.Items.Add(StatusProtocol_menu);
								i++;
								
								menu.Items.Add("-");
								i++;
								
								ToolStripMenuItem Restart_menu = new ToolStripMenuItem(Resources.MultiLanguage.LanguageStrings.AssignIP_btnRestartPRN);
								Restart_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.AssignIP_btnRestartPRN, null, new EventHandler(RestartPrinter));
								Restart_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.MAIN_RESTART_FACTORY, null, new EventHandler(RestartDefaultPrinter));
								menu.Items.Add(Restart_menu);
								menu.Items[i].ImageIndex = 13;
								i++;
							}
							
							// CL4NXSeries gets a restart submenu with only the plain restart and
							// no factory-default entry.
							if (p.Model.Equals(ObviBexer.CL4NXSeries))
							{
								ToolStripMenuItem Restart_menu = new ToolStripMenuItem(Resources.MultiLanguage.LanguageStrings.AssignIP_btnRestartPRN);
								Restart_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.AssignIP_btnRestartPRN, null, new EventHandler(RestartPrinter));
								menu.Items.Add(Restart_menu);
								menu.Items[i].ImageIndex = 13;
								i++;
							}
							
							menu.Items.Add("-");
							
							// CL4NXSeries gets a Standard/Non-Standard submenu, with both entries
							// wired to StandardProtocolSwitching2. Only the entry that matches
							// p.StandardProtocol is checked and has CheckOnClick on, and the loop
							// stops once it finds it. Example: with StandardProtocol true,
							// "Standard" is checked and "Non-Standard" stays unchecked with
							// CheckOnClick off.
							if (p.Model.Equals(ObviBexer.CL4NXSeries))
							{
								ToolStripMenuItem Protocol_menu = new ToolStripMenuItem("SBPL "+Resources.MultiLanguage.LanguageStrings.Cl4NXProtocolDZ);
								Protocol_menu.DropDownItems.Add("Standard", null, new EventHandler(StandardProtocolSwitching2));
								Protocol_menu.DropDownItems.Add("Non-Standard", null, new EventHandler(StandardProtocolSwitching2));
								foreach(ToolStripMenuItem item in Protocol_menu.DropDownItems)
								{
									item.CheckOnClick = false;
									item.Checked = false;
									
									if (p.StandardProtocol && "Standard" == item.ToString())
									{
										item.Checked = true;
										item.CheckOnClick = true;
										break;
									}
									else if (!p.StandardProtocol && "Non-Standard" == item.ToString())
									{
										item.Checked = true;
										item.CheckOnClick = true;
										break;
									}
								}
								menu.Items.Add(Protocol_menu);
								i++;
								
								// The submenu is usable only when the printer's Protocol string
								// contains "SBPL" or "AUTO"; otherwise it is shown but disabled.
								if (p.Protocol.Contains("SBPL") || p.Protocol.Contains("AUTO"))
								{
									Protocol_menu.Enabled = true;
								}
								else
								{
									Protocol_menu.Enabled = false;
								}
							}
							else
							{
								// Other models get a single item whose label is picked by
								// p.StandardProtocol. Its handler forwards to
								// DoStandardProtocolSwitching.
								string data = "";
								if (p.StandardProtocol)
								{
									data = Resources.MultiLanguage.LanguageStrings.SPNoStProtDZ;
								}
								else
								{
									data = Resources.MultiLanguage.LanguageStrings.SPAStandardProtocolDZ;
								}
								menu.Items.Add(data, null, new EventHandler(StandardProtocolSwitching));
							}
							menu.Items[i].ImageIndex = 14;
							i++;
							
							// CG2Series gets a separator, an interface mode submenu with three
							// modes, and then the restart submenu with both entries.
							if (p.Model.Equals(ObviBexer.CG2Series))
							{
								menu.Items.Add("-");
								i++;
								
								ToolStripMenuItem mode_menu = new ToolStripMenuItem(Resources.MultiLanguage.LanguageStrings.Main_InterfaceMode);
								mode_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_CG2USBWLAN, null, new EventHandler(USBMode));
								mode_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_CG2RSLAN, null, new EventHandler(LANSerialIEEEMode));
								mode_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_CGKeypad, null, new EventHandler(KeypadMode));
								menu.Items.Add(mode_menu);
								menu.Items[i].ImageIndex = 11;
								i++;
								
								ToolStripMenuItem Restart_menu = new ToolStripMenuItem(Resources.MultiLanguage.LanguageStrings.AssignIP_btnRestartPRN);
								Restart_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.AssignIP_btnRestartPRN, null, new EventHandler(RestartPrinter));
								Restart_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.MAIN_RESTART_FACTORY, null, new EventHandler(RestartDefaultPrinter));
								menu.Items.Add(Restart_menu);
								menu.Items[i].ImageIndex = 13;
								i++;
							}
							
							// GLSeries gets a Communication Protocol submenu only when it is on
							// LAN. All five of its entries call doCommProtocol.
							if (p.Model.Equals(ObviBexer.GLSeries)) 
							{
								if (p.InterfaceType.Equals("LAN INTERFACE"))
								{
									ToolStripMenuItem protocol_menu = new ToolStripMenuItem("Communication Protocol");
									if (p.Model.Equals(ObviBexer.GLSeries))
									{
										protocol_menu.DropDownItems.Add("Status 5", null, new EventHandler(doCommProtocol));
										protocol_menu.DropDownItems.Add("Status 4", null, new EventHandler(doCommProtocol));
										protocol_menu.DropDownItems.Add("Status 3", null, new EventHandler(doCommProtocol));
										protocol_menu.DropDownItems.Add("Status 2", null, new EventHandler(doCommProtocol));
										protocol_menu.DropDownItems.Add("Standard", null, new EventHandler(doCommProtocol));
									}
									menu.Items.Add(protocol_menu);
									menu.Items[i].ImageIndex = 14;
									i++;
								}
							}
							
							// CG4 and CZ4 follow the CG2 layout, but their mode submenu adds
							// scanner/keyboard and Auto, for five modes in all.
							if (p.Model.Equals(ObviBexer.CG4Series)
							    || p.Model.Equals(ObviBexer.CZ4Series))
							{
								menu.Items.Add("-");
								i++;
								
								ToolStripMenuItem mode_menu = new ToolStripMenuItem(Resources.MultiLanguage.LanguageStrings.Main_InterfaceMode);
								mode_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_CG4USB, null, new EventHandler(USBMode));
								mode_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_CG4RSLANIEEE, null, new EventHandler(LANSerialIEEEMode));
								mode_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_CGKeypad, null, new EventHandler(KeypadMode));
								mode_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.Main_CG4ScannerKeyboard, null, new EventHandler(ScannerKeyboardMode));
								mode_menu.DropDownItems.Add("Auto", null, new EventHandler(AutoMode));
								
								menu.Items.Add(mode_menu);
								menu.Items[i].ImageIndex = 11;
								i++;
								
								ToolStripMenuItem Restart_menu = new ToolStripMenuItem(Resources.MultiLanguage.LanguageStrings.AssignIP_btnRestartPRN);
								Restart_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.AssignIP_btnRestartPRN, null, new EventHandler(RestartPrinter));
								Restart_menu.DropDownItems.Add(Resources.MultiLanguage.LanguageStrings.MAIN_RESTART_FACTORY, null, new EventHandler(RestartDefaultPrinter));
								
								menu.Items.Add(Restart_menu);
								menu.Items[i].ImageIndex = 13;
								i++;
							}
							
							// CG2 and CT get an RFID mode item, which has no image.
							if (p.Model.Equals(ObviBexer.CG2Series)
							    || p.Model.Equals(ObviBexer.CTSeries))
							{
								menu.Items.Add("RFID Mode Setup", null, new EventHandler(SwitchRFIDAndNormalMode));
								i++;
							}
							
							// CL4NXSeries gets configuration dialogs for cloning, RFID,
							// application, notification and format download, none of them with an
							// image.
							if (p.Model.Equals(ObviBexer.CL4NXSeries))
							{
								menu.Items.Add(Resources.MultiLanguage.LanguageStrings.CloneConfDZ, null, new EventHandler(CloneCConf));
								i++;
								
								menu.Items.Add(Resources.MultiLanguage.LanguageStrings.TreeRFIDConfigDZ, null, new EventHandler(RFIDConf));
								i++;
								
								menu.Items.Add(Resources.MultiLanguage.LanguageStrings.TreeAppConfigurationDZ, null, new EventHandler(ApplicationConf));
								i++;
								
								menu.Items.Add(Resources.MultiLanguage.LanguageStrings.TreeNotificationConfigDZ, null, new EventHandler(WarningConf));
								i++;
								
								menu.Items.Add(Resources.MultiLanguage.LanguageStrings.FormatDownload_FormatDownloadTitle, null, new EventHandler(NXFormatDownloadConf));
								i++;
							}
							
							// The RTC configuration item is offered only to the models listed
							// here.
							if (p.Model.Equals(ObviBexer.CG4Series)
							    || p.Model.Equals(ObviBexer.CLSERIES)
							    ||p.Model.Equals(ObviBexer.GZSeries)
							    || p.Model.Equals(ObviBexer.CL6Series)
							    || p.Model.Equals(ObviBexer.DR308e)
							    || p.Model.Equals(ObviBexer.GLSeries)
							    || p.Model.Equals(ObviBexer.GTSeries)
							    || p.Model.Equals(ObviBexer.LMSeries)
							    || p.Model.Equals(ObviBexer.LTSeries)
							    || p.Model.Equals(ObviBexer.M10ESeries)
							    || p.Model.Equals(ObviBexer.M84PROSeries)
							    || p.Model.Equals(ObviBexer.M84xxSESeries)
							    || p.Model.Equals(ObviBexer.S84Series)
							    || p.Model.Equals(ObviBexer.CZ4Series)
							    || p.Model.Equals(ObviBexer.M59Series)
							    || p.Model.Equals(ObviBexer.CL4NXSeries)
							    || p.Model.Equals(ObviBexer.S84EXSeries)
							    || p.Model.Equals(ObviBexer.S86EXSeries))
							{
								menu.Items.Add(Resources.MultiLanguage.LanguageStrings.RTCConfiguration_MenuTitle, null, new EventHandler(RTCConf));
								i++;
							}
							
							// HTTP Server Access appears only for S84EX and S86EX printers
							// connected over LAN.
							if(p.Model.Equals(ObviBexer.S84EXSeries) || p.Model.Equals(ObviBexer.S86EXSeries))
							{
								if (p.InterfaceType.Equals("LAN INTERFACE"))
								{
									menu.Items.Add("HTTP Server Access", null, new EventHandler(HTTPServerAccessConf));
									i++;
								}
							}
							
							// LE8 and GZ get the DIP switch item, with image 17.
							if (p.Model.Equals(ObviBexer.LE8Series)
							    ||p.Model.Equals(ObviBexer.GZSeries))
							{
								menu.Items.Add("DIP Switch Setting", null, new EventHandler(DIPSwitchSetting));
								menu.Items[i].ImageIndex = 17;
								i++;
							}
					}
					// The finished menu becomes the node's own ContextMenuStrip. A TH2Series
					// printer reaches this point with only Delete.
					treeView.SelectedNode.ContextMenuStrip = menu;
					// The handlers wired above receive only sender and EventArgs, so the printer
					// the menu was built for is kept in currentSelectedPrinter.
					this.currentSelectedPrinter = p;
				}
			}
			
		}
		
		/// <summary>
		/// Handler for the single protocol item that models other than CL4NXSeries get.
		/// </summary>
		private void StandardProtocolSwitching(Object sender, System.EventArgs e)
		{
			DoStandardProtocolSwitching();
		}
		/// <summary>
		/// Rebuilds prinersToSendList from scratch, keeping each printer whose RemoteStatusMonitor
		/// is on. It scans the root's children and, for any child that is not a printer, that
		/// child's own children. Printers nested two or more folders deep are not reached.
		/// </summary>
		private void searchForRemotStatusMonitor()
		{
			prinersToSendList.Clear();
			
			// TreeNode.ToString returns "TreeNode: " followed by the node text. A match therefore
			// means the text begins with "(", and the node is taken as a printer; any other node
			// is treated as a folder.
			for (int i = 0; i < treeView.Nodes[0].Nodes.Count; i++)
			{
				ObviBexer p = new ObviBexer();
				if (treeView.Nodes[0].Nodes[i].ToString().Contains("TreeNode: ("))
				{
					// The Tag is read through mainTreeNode using the same indices that were used
					// on treeView.Nodes[0], so this relies on both having the same children in the
					// same order.
					p = (ObviBexer) mainTreeNode.Nodes[i].Tag;
					if (p.RemoteStatusMonitor)
					{
						prinersToSendList.Add(p);
					}
				}
				else
				{
					for (int j = 0; j < treeView.Nodes[0].Nodes[i].Nodes.Count; j++)
					{
						if (treeView.Nodes[0].Nodes[i].Nodes[j].ToString().Contains("TreeNode: ("))
						{
							p = (ObviBexer) mainTreeNode.Nodes[i].Nodes[j].Tag;
							
							if (p.RemoteStatusMonitor)
							{
								prinersToSendList.Add(p);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Handler for the remote monitor item. Enabling clears timerThickFirstTime and sets the
		/// timer to 5000 ms, so the first report follows within five seconds; the elapsed handler
		/// then sets the interval from the preferences. Disabling leaves the interval unchanged.
		/// The list is rebuilt at once so the next tick sees the change.
		/// </summary>
		private void RemoteStandardProtocol(Object sender, System.EventArgs e, ObviBexer p, bool enableOrDisable)
		{
			if (enableOrDisable)
			{
				this.timerThickFirstTime = false;
				_timer.Interval = 5000;
			}
			
			p.RemoteStatusMonitor = enableOrDisable;
			
			searchForRemotStatusMonitor();
		}
		/// <summary>
		/// Each tick rebuilds the list. When no printer has remote monitoring on, nothing else
		/// happens and the interval is left as it is.
		/// </summary>
		private void _timer_Elapsed(Object source, System.Timers.ElapsedEventArgs e)
		{
			searchForRemotStatusMonitor();
			if (prinersToSendList.Count > 0)
			{
				// While timerThickFirstTime is false, each tick that has printers to report resets
				// the interval from preferences.WebTiming, read as whole minutes. Example: "15"
				// gives 15*1000*60 = 900000 ms. "0", "301" (18060000 ms, over the 18000000 ms cap)
				// or any non-digit text falls back to 60000 ms.
				if (!timerThickFirstTime)
				{
					bool isNum = System.Text.RegularExpressions.Regex.IsMatch(preferences.WebTiming, @"^[0-9]+$");
					if (isNum && Convert.ToInt32(preferences.WebTiming) * 1000 * 60 <= 18000000 && Convert.ToInt32(preferences.WebTiming) > 0)
					{
						this._timer.Interval = (Convert.ToInt32(Main.preferences.WebTiming) * 1000 * 60);
					}
					else
					{
						this._timer.Interval = 60000;
					}
				}
				// Any failure is swallowed: a printer that does not answer, a missing field that
				// Convert.ToDecimal rejects, a short reply, or a web service error. Each printer
				// has its own try, so a failure on one printer does not stop reporting for the
				// printers after it on this tick.
				try
				{
					// One web service client, pointed at preferences.WebServiceIP, serves every
					// printer on this tick.
					obviBex.com.brireren.dev.AIOTWebService objClient = new obviBex.com.brireren.dev.AIOTWebService();
					
					objClient.Url = preferences.WebServiceIP;
					for (int i = 0; i < prinersToSendList.Count; i++)
					{
						try
						{
						string mac = "";
						string model = "";
						string ver = "";
						string count = "";
						string lifecount = "";
						
						// Each printer is sent two fixed SBPL commands. The first reply is parsed
						// as text lines; from the second reply only element 8 is passed on.
						byte[] sbplCommand = new byte[3] {0x12, 0x50, 0x43};
						byte[] sbplCommand2 = new byte[1] {0x05};
						
						string[] answerArray = CommonUtilities.GenericSendSBPL(prinersToSendList[i], sbplCommand, true, 3000);
						string[] answerArray2 = CommonUtilities.GenericSendSBPL(prinersToSendList[i], sbplCommand2, true, 3000);
						
						StringBuilder statusData = new StringBuilder();
						
						// Each answer element goes through Conversion.HexToInt and is cast to a
						// char. NUL characters become '.', and the resulting text is split into
						// lines on Environment.NewLine.
						for (int k = 0; k < answerArray.Length; k++)
						{
							string tempStr = "";
							tempStr += (char) Conversion.HexToInt(answerArray[k]);
							statusData.Append(tempStr.Replace('\0', '.'));
						}
						
						string[] theArrayThing = statusData.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
						
						bool fistOne = false;
						// Lines are matched by key, and the value is everything after the first
						// colon, untrimmed; for example "MODEL:XYZ" gives "XYZ". Only the first
						// "LAN MAC:" line is kept, while for the other keys a later matching line
						// overwrites an earlier one.
						for (int j = 0; j < theArrayThing.Length; j++)
						{
							if (!fistOne && theArrayThing[j].Contains("LAN MAC:"))
							{
								mac = theArrayThing[j].Substring(theArrayThing[j].IndexOf(':') + 1);
								fistOne = true;
							}
							
							if (theArrayThing[j].Contains("MODEL:"))
							{
								model = theArrayThing[j].Substring(theArrayThing[j].IndexOf(':') + 1);
							}
							
							if (theArrayThing[j].Contains("FW Ver:"))
							{
								ver = theArrayThing[j].Substring(theArrayThing[j].IndexOf(':') + 1);
							}
							
							if (theArrayThing[j].Contains("Head Count1:"))
							{
								count = theArrayThing[j].Substring(theArrayThing[j].IndexOf(':') + 1);
							}
							
							if (theArrayThing[j].Contains("Life Count:"))
							{
								lifecount = theArrayThing[j].Substring(theArrayThing[j].IndexOf(':') + 1);
							}
						}
						
						// Pauses 500 ms before each printer's web service call.
						System.Threading.Thread.Sleep(500);
						// mac, model and ver may be sent as empty strings when their lines are
						// missing; only count and lifecount must parse. The value returned by
						// InsertPrinterValues is not used.
						objClient.InsertPrinterValues(mac, model, ver, Convert.ToDecimal(count), Convert.ToDecimal(lifecount), prinersToSendList[i].IpAddr, answerArray2[8].ToString()).ToString();
						}
						catch (Exception) {}
					}
				}
				catch (Exception) {}
			}
		}
		#endregion
	}
}
