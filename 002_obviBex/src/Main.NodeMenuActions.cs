/*
 * Implements the main window's tree-view and context-menu actions for the printer tree. Most
 * actions cast the selected node's Tag to a ObviBexer, then open a modal dialog centred on this
 * form, send a command or test print, or change a setting and call updateTreeNode to redraw the
 * node. The label-edit and drag-drop handlers keep folder names unique per level and keep each
 * printer's TreeFolder and FolderLevel matched to its node's place in the tree. Test prints choose
 * a command variant from the printer's Model and a transport from its InterfaceType string. Most
 * failures are caught per action, logged at debug level and shown in a message box.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using log4net;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex
{
	public partial class Main : Form
	{
		/// <summary>
		/// Turns the selected printer's standard-protocol flag on or off after a confirmation. Only
		/// the application-side setting changes; nothing is sent to the printer here. If the
		/// selected node's Tag is not a ObviBexer, the cast throws and the catch shows a generic
		/// error.
		/// </summary>
		private void DoStandardProtocolSwitching()
		{
			// The first prompt is used when leaving standard mode and the second when entering it.
			// Both are built before the try, so only the node lookup and the switch can reach the
			// catch.
			string text = LanguageStrings.MainThisWillChanheAIODZ + "\r\n" + LanguageStrings.MainChngOnlyOnAppSideDZ + "\r\n" + LanguageStrings.MainNonStandBeforeProcDZ + "\r\n" + LanguageStrings.MainWantToProceedDZ;
			string text2 = LanguageStrings.LongThisWillchngeStndrdDZ + " \r\n" + LanguageStrings.MainChngOnlyOnAppSideDZ + "\r\n" + LanguageStrings.MainMakeSureToStandardDZ + "\r\n" + LanguageStrings.MainWantToProceedDZ;
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				if (obviBexer.StandardProtocol)
				{
					DialogResult dialogResult = MessageBox.Show(text, LanguageStrings.SPNoStProtDZ, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if (dialogResult == DialogResult.Yes)
					{
						// The flag is cleared before the dialog opens, so the dialog is
						// constructed with a printer already in non-standard mode.
						obviBexer.StandardProtocol = false;
						new dialog.StandardProtocol(obviBexer)
						{
							StartPosition = FormStartPosition.CenterParent
						}.ShowDialog();
					}
				}
				else
				{
					DialogResult dialogResult2 = MessageBox.Show(text2, LanguageStrings.SPAStandardProtocolDZ, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if (dialogResult2 == DialogResult.Yes)
					{
						// Turning standard mode on also forces Protocol to "SBPL", whatever it
						// held before.
						obviBexer.StandardProtocol = true;
						obviBexer.Protocol = "SBPL";
					}
				}
				// This runs even when the user answers No, so the node is redrawn with its
				// unchanged values.
				updateTreeNode(obviBexer);
			}
			catch (Exception ex)
			{
				log.Debug(ex.Message);
				MessageBox.Show("There is an error occurred. Please try again.", LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The sender's ToString() text is used as the requested mode, so the menu item must render
		/// exactly as "Standard" or "Non-Standard"; the comparisons below are case-sensitive.
		/// </summary>
		private void StandardProtocolSwitching2(object sender, EventArgs e)
		{
			DoStandardProtocolSwitching2(sender.ToString());
		}

		private void DoStandardProtocolSwitching2(string str)
		{
			// No try here: a missing selection or a Tag that is not a ObviBexer throws out of the
			// menu handler.
			ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
			// Nothing happens when the printer is already in the requested mode. For example,
			// "Standard" with StandardProtocol already true returns before any prompt.
			if ((str.Equals("Standard") && obviBexer.StandardProtocol) || (str.Equals("Non-Standard") && !obviBexer.StandardProtocol))
			{
				return;
			}
			DialogResult dialogResult = MessageBox.Show(LanguageStrings.MainSwitchProtocolConfirm.Replace("<value>", str), "SBPL " + LanguageStrings.Cl4NXProtocolDZ, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if (dialogResult == DialogResult.Yes)
			{
				obviBexer.Protocol = "SBPL";
				// The code value defaults to "1" for non-standard and becomes "0" for "Standard".
				// The payload is therefore "STDCODE:1" or "STDCODE:0".
				string text = "1";
				obviBexer.StandardProtocol = false;
				if (str.Equals("Standard"))
				{
					text = "0";
					obviBexer.StandardProtocol = true;
				}
				string str2 = "";
				StringBuilder stringBuilder = new StringBuilder();
				str2 = str2 + "STDCODE:" + text.ToString();
				// Unlike DoStandardProtocolSwitching, this path builds a command with the "SB"
				// argument and sends it to the printer through SendCommand, as well as changing
				// the application-side flag.
				stringBuilder.Append(CommonUtilities.BuildCommands(str2, "SB"));
				if (!stringBuilder.Equals(""))
				{
					CommonUtilities.SendCommand(stringBuilder.ToString(), obviBexer);
				}
				// After the command is sent, switching to non-standard opens the protocol dialog.
				// Switching to standard instead offers a printer restart.
				if (str.Equals("Non-Standard"))
				{
					new dialog.StandardProtocol(obviBexer)
					{
						StartPosition = FormStartPosition.CenterParent
					}.ShowDialog();
				}
				else
				{
					DialogResult dialogResult2 = MessageBox.Show(LanguageStrings.FontDownload_ResetPrnQ, "SBPL " + LanguageStrings.Cl4NXProtocolDZ, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if (dialogResult2 == DialogResult.Yes)
					{
						// Status monitoring is switched off around the restart and back on after a
						// fixed 15000 ms Thread.Sleep. The sleep blocks the UI thread, so the
						// window does not respond for that time.
						obviBexer.StatusMonitoring = false;
						APICommand.ObviBexerNX obviBexerNX = new APICommand.ObviBexerNX(obviBexer);
						obviBexerNX.restartPrinterNX();
						base.Cursor = Cursors.WaitCursor;
						System.Threading.Thread.Sleep(15000);
						base.Cursor = Cursors.Default;
						obviBexer.StatusMonitoring = true;
					}
					else
					{
						// Without a restart, the user is only shown a message, and the printer
						// keeps its current mode until it is restarted some other way.
						MessageBox.Show(LanguageStrings.MainSwitchProtocol, "SBPL " + LanguageStrings.Cl4NXProtocolDZ, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
				}
				// Unlike the first switching method, the node is redrawn only when the change was
				// confirmed.
				updateTreeNode(obviBexer);
			}
		}

		private void DIPSwitchSetting(object sender, EventArgs e)
		{
			DoDIPSwitchSetting();
		}

		/// <summary>
		/// The catch covers both the cast of the selected node's Tag and any exception raised while
		/// the modal dialog runs. The other dialog launchers below follow the same pattern.
		/// </summary>
		private void DoDIPSwitchSetting()
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				new dialog.DSWPanel(obviBexer)
				{
					StartPosition = FormStartPosition.CenterParent
				}.ShowDialog();
			}
			catch (Exception ex)
			{
				log.Debug(ex.Message);
				MessageBox.Show(LanguageStrings.THenerrorDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void SwitchRFIDAndNormalMode(object sender, EventArgs e)
		{
			DoRFIDSwitchMode();
		}

		private void DoRFIDSwitchMode()
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				new dialog.RFIDConfiguration(obviBexer)
				{
					StartPosition = FormStartPosition.CenterParent
				}.ShowDialog();
			}
			catch (Exception ex)
			{
				log.Debug(ex.Message);
				MessageBox.Show(LanguageStrings.THenerrorDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void RTCConf(object sender, EventArgs e)
		{
			DoRTCConf();
		}

		private void DoRTCConf()
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				new dialog.RTCConfiguration(obviBexer)
				{
					StartPosition = FormStartPosition.CenterParent
				}.ShowDialog();
			}
			catch (Exception ex)
			{
				log.Debug(ex.Message);
				MessageBox.Show(LanguageStrings.THenerrorDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void HTTPServerAccessConf(object sender, EventArgs e)
		{
			DoHTTPServerAccessConf();
		}

		private void DoHTTPServerAccessConf()
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				System.Diagnostics.Process process = new System.Diagnostics.Process();
				process.StartInfo.UseShellExecute = true;
				process.StartInfo.FileName = "http://" + obviBexer.IpAddr;
				process.Start();
			}
			catch (Exception ex)
			{
				log.Debug(ex.Message);
				MessageBox.Show("There is an error occurred. Please try again.", LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void CloneCConf(object sender, EventArgs e)
		{
			DoCloneConf();
		}

		private void DoCloneConf()
		{
			try
			{
				ObviBexer parent = (ObviBexer)treeView.SelectedNode.Tag;
				// CloneConf is the only dialog here that receives both the printer and this form.
				new dialog.CloneConf(parent, this)
				{
					StartPosition = FormStartPosition.CenterParent
				}.ShowDialog();
			}
			catch (Exception ex)
			{
				log.Debug(ex.Message);
				MessageBox.Show("There is an error occurred. Please try again.", LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void WarningConf(object sender, EventArgs e)
		{
			DoWarningCConf();
		}

		private void DoWarningCConf()
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				new dialog.CL4NXWarningConf(obviBexer)
				{
					StartPosition = FormStartPosition.CenterParent
				}.ShowDialog();
			}
			catch (Exception ex)
			{
				log.Debug(ex.Message);
				MessageBox.Show(LanguageStrings.THenerrorDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void NXFormatDownloadConf(object sender, EventArgs e)
		{
			DoNXFormatDownloadConf();
		}

		private void DoNXFormatDownloadConf()
		{
			try
			{
				// The cast result is discarded but still evaluated, so a non-printer selection
				// throws and is reported before the dialog opens. The dialog itself receives only
				// this form.
				_ = (ObviBexer)treeView.SelectedNode.Tag;
				new dialog.NXFormatDownload(this)
				{
					StartPosition = FormStartPosition.CenterParent
				}.ShowDialog();
			}
			catch (Exception ex)
			{
				log.Debug(ex.Message);
				MessageBox.Show(LanguageStrings.THenerrorDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void ApplicationConf(object sender, EventArgs e)
		{
			DoApplicationConf();
		}

		private void DoApplicationConf()
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				new dialog.CL4NXApplicationsConf(obviBexer)
				{
					StartPosition = FormStartPosition.CenterParent
				}.ShowDialog();
			}
			catch (Exception ex)
			{
				log.Debug(ex.Message);
				MessageBox.Show(LanguageStrings.THenerrorDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void RFIDConf(object sender, EventArgs e)
		{
			DoRFIDConf();
		}

		private void DoRFIDConf()
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				new dialog.CL4NXRFIDConf(obviBexer)
				{
					StartPosition = FormStartPosition.CenterParent
				}.ShowDialog();
			}
			catch (Exception ex)
			{
				log.Debug(ex.Message);
				MessageBox.Show(LanguageStrings.THenerrorDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			int level = e.Node.Level;
			string text = e.Label;
			// A null Label means the user left the text unchanged. Level 0 is the root node, whose
			// edit is ignored.
			if (text == null || level == 0 || e.CancelEdit)
			{
				return;
			}
			ObviBexer obviBexer = (ObviBexer)e.Node.Tag;
			if (obviBexer != null)
			{
				// A blank label on a printer node falls back to the node's current text instead of
				// clearing the name.
				if (text.Trim().Equals(""))
				{
					text = e.Node.Text;
				}
				obviBexer.PsName = text;
				currentSelectedPrinter = obviBexer;
				e.Node.Tag = obviBexer;
				// Printer nodes display the model in parentheses before the name. For example,
				// Model "M" with name "Lab" gives "(M) Lab".
				e.Node.Text = "(" + obviBexer.Model + ") " + text;
				updateTreeNode(obviBexer);
				treeView.Refresh();
				return;
			}
			// Folder names are trimmed and rejected when empty or when they equal "root" or "main"
			// in any letter case.
			if (text.Trim().Equals("") || text.Trim().ToLower().Equals("root") || text.Trim().ToLower().Equals("main"))
			{
				MessageBox.Show(LanguageStrings.Main_InvalidFolder, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				e.CancelEdit = true;
			}
			else
			{
				// Uniqueness is checked from the root for a folder of this name at this node's
				// level, with the level passed as a string, e.g. "2".
				bool flag = TreeViewImport.findFolder(treeView.Nodes[0], text, "" + e.Node.Level);
				if (flag)
				{
					MessageBox.Show(LanguageStrings.Main_FolderExist, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					e.CancelEdit = true;
				}
				else
				{
					e.Node.Text = e.Label.Trim();
					// Text is set to the trimmed label and the edit is then cancelled, so the
					// TreeView does not overwrite Text with the untrimmed label after the event
					// returns.
					e.CancelEdit = true;
				}
			}
		}

		private void treeView_DragEnter(object sender, DragEventArgs e)
		{
			// Every drag over the tree is offered Move; the payload is checked only at drop time.
			e.Effect = DragDropEffects.Move;
		}

		private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// The dragged node itself is the drag data, which DragDrop retrieves under the
			// TreeNode type name.
			DoDragDrop(e.Item, DragDropEffects.Move);
		}

		private void treeView_DragDrop(object sender, DragEventArgs e)
		{
			string text = "";
			if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
			{
				// Drop coordinates arrive in screen space and must be converted to client space
				// before GetNodeAt can find the target node.
				Point point = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
				TreeNode nodeAt = ((TreeView)sender).GetNodeAt(point);
				if (nodeAt == null)
				{
					return;
				}
				// This text is captured after nodeAt moves up to the parent. So TreeFolder gets
				// the name of the folder the node is filed into.
				TreeNode treeNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
				if (nodeAt.ImageIndex != TREENODE_FOLDER_ICON && nodeAt.ImageIndex != TREENODE_GLOBE_ICON)
				{
					// Dropping onto a printer node files the dragged node into that printer's
					// parent folder.
					nodeAt = nodeAt.Parent;
				}
				text = nodeAt.Text;
				// Dropping into the folder the node already belongs to changes nothing.
				if (treeNode.Parent == nodeAt)
				{
					return;
				}
				// Only printer nodes move; a folder or the root node is left where it is.
				ObviBexer obviBexer = treeNode.Tag as ObviBexer;
				if (obviBexer == null)
				{
					return;
				}
				obviBexer.TreeFolder = text;
				// FolderLevel stores the target folder's level as a string, e.g. "1" for a folder
				// directly under the root.
				obviBexer.FolderLevel = "" + nodeAt.Level;
				// A clone is added to the target and the original node is then removed. Because of
				// this, the node in the tree after the drop is a different TreeNode object.
				nodeAt.Nodes.Add((TreeNode)treeNode.Clone());
				nodeAt.Expand();
				treeNode.Remove();
			}
		}

		private void treeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// Label editing is allowed only on the root and on nodes showing the folder or globe
			// icon, so printer nodes cannot be renamed in place.
			if (e.Node.Level != 0 && e.Node.ImageIndex != TREENODE_FOLDER_ICON && e.Node.ImageIndex != TREENODE_GLOBE_ICON)
			{
				e.CancelEdit = true;
			}
		}

		private void renameFolder(object sender, EventArgs e)
		{
			doRenameFolder();
		}

		private void doRenameFolder()
		{
			TreeNode selectedNode = treeView.SelectedNode;
			// BeginEdit raises BeforeLabelEdit, and AfterLabelEdit runs once the user finishes
			// editing.
			selectedNode.BeginEdit();
		}

		private void deleteFolder(object sender, EventArgs e)
		{
			doDeleteFolder();
		}

		private void doDeleteFolder()
		{
			TreeNode treeNode = treeView.SelectedNode;
			DialogResult dialogResult = MessageBox.Show(LanguageStrings.Main_ComfirmRemoveFolder, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				// stopThread is called on every printer beneath the folder, recursively, before
				// the folder's node is removed.
				doKillThreadUnderNodes(treeNode);
				treeNode.Remove();
			}
		}

		private void doKillThreadUnderNodes(TreeNode parentNode)
		{
			foreach (TreeNode node in parentNode.Nodes)
			{
				// Only folders that have children are recursed into. An empty folder falls through
				// to the Tag check, where a null Tag skips it.
				if (node.ImageIndex == TREENODE_FOLDER_ICON && node.Nodes.Count > 0)
				{
					doKillThreadUnderNodes(node);
					continue;
				}
				// A hard cast: a non-null Tag that is not a ObviBexer throws, and nothing in this
				// method catches it.
				ObviBexer obviBexer = (ObviBexer)node.Tag;
				if (obviBexer != null)
				{
					obviBexer.stopThread();
				}
			}
		}

		private void addFolder(object sender, EventArgs e)
		{
			TreeNode parentNode = treeView.SelectedNode;
			TreeNode[] children = new TreeNode[0];
			string text = "new folder";
			int num = 1;
			bool flag = true;
			// Candidate names are tried as "new folder1", "new folder2" and so on at the child
			// level. If the first two exist, "new folder3" is used. The search stops at num 500,
			// and that name is used even if it is taken.
			while (num < 500 && flag)
			{
				flag = TreeViewImport.findFolder(parentNode, text + num, "" + (parentNode.Level + 1));
				if (flag)
				{
					num++;
				}
			}
			TreeNode treeNode = new TreeNode(text + num, children);
			treeNode.ImageIndex = TREENODE_FOLDER_ICON;
			treeNode.SelectedImageIndex = TREENODE_FOLDER_ICON;
			parentNode.Nodes.Add(treeNode);
			parentNode.Expand();
		}

		private void addPrinterCall(object sender, EventArgs e)
		{
			addPrinterCall();
		}

		private void deletePrinter(object sender, EventArgs e)
		{
			doDeletePrinter();
		}

		private void mainExpandAll(object sender, EventArgs e)
		{
			mainTreeNode.ExpandAll();
		}

		private void refreshTreeView(object sender, EventArgs e)
		{
			treeView.Refresh();
		}

		private void userSmallTP(object sender, EventArgs e)
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				// The small user print passes 3 for the CT-style models and for the two OKIT
				// series, and 0 for every other model. The numbers are passed on unchanged.
				if (obviBexer.Model.Equals(ObviBexer.CTSeries) || obviBexer.Model.Equals(ObviBexer.CG2Series) || obviBexer.Model.Equals(ObviBexer.CG4Series) || obviBexer.Model.Equals(ObviBexer.D5Series) || obviBexer.Model.Equals(ObviBexer.CZ4Series))
				{
					CommonUtilities.sendTestPrintCT(3, obviBexer);
				}
				else if (obviBexer.Model.Equals(ObviBexer.OKIT400Series) || obviBexer.Model.Equals(ObviBexer.OKIT410Series))
				{
					CommonUtilities.sendTestPrint(3, obviBexer);
				}
				else
				{
					CommonUtilities.sendTestPrint(0, obviBexer);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void userLargeTP(object sender, EventArgs e)
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				// The large user print passes 2 for the CT-style models and the OKIT series, and 1
				// for the rest.
				if (obviBexer.Model.Equals(ObviBexer.CTSeries) || obviBexer.Model.Equals(ObviBexer.CG2Series) || obviBexer.Model.Equals(ObviBexer.CG4Series) || obviBexer.Model.Equals(ObviBexer.D5Series) || obviBexer.Model.Equals(ObviBexer.CZ4Series))
				{
					CommonUtilities.sendTestPrintCT(2, obviBexer);
				}
				else if (obviBexer.Model.Equals(ObviBexer.OKIT400Series) || obviBexer.Model.Equals(ObviBexer.OKIT410Series))
				{
					CommonUtilities.sendTestPrint(2, obviBexer);
				}
				else
				{
					CommonUtilities.sendTestPrint(1, obviBexer);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void factorySmallTP(object sender, EventArgs e)
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				// This group also includes CW4Series, which the other test-print groups leave out;
				// those models therefore get sendTestPrintCT here.
				if (obviBexer.Model.Equals(ObviBexer.CTSeries) || obviBexer.Model.Equals(ObviBexer.CG2Series) || obviBexer.Model.Equals(ObviBexer.CG4Series) || obviBexer.Model.Equals(ObviBexer.D5Series) || obviBexer.Model.Equals(ObviBexer.CZ4Series) || obviBexer.Model.Equals(ObviBexer.CW4Series))
				{
					CommonUtilities.sendTestPrintCT(1, obviBexer);
				}
				else if (obviBexer.Model.Equals(ObviBexer.OKIT400Series) || obviBexer.Model.Equals(ObviBexer.OKIT410Series))
				{
					CommonUtilities.sendTestPrint(1, obviBexer);
				}
				else
				{
					CommonUtilities.sendTestPrint(2, obviBexer);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void factoryLargeTP(object sender, EventArgs e)
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				if (obviBexer.Model.Equals(ObviBexer.CTSeries) || obviBexer.Model.Equals(ObviBexer.CG2Series) || obviBexer.Model.Equals(ObviBexer.CG4Series) || obviBexer.Model.Equals(ObviBexer.D5Series) || obviBexer.Model.Equals(ObviBexer.CZ4Series))
				{
					CommonUtilities.sendTestPrintCT(0, obviBexer);
				}
				else if (obviBexer.Model.Equals(ObviBexer.OKIT400Series) || obviBexer.Model.Equals(ObviBexer.OKIT410Series))
				{
					CommonUtilities.sendTestPrint(0, obviBexer);
				}
				else if (obviBexer.Model.Equals(ObviBexer.CL4NXSeries))
				{
					CommonUtilities.testPrintCL4NX(obviBexer, 3);
				}
				else
				{
					CommonUtilities.sendTestPrint(3, obviBexer);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void factoryQRTP(object sender, EventArgs e)
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				if (obviBexer.Model.Equals(ObviBexer.CL4NXSeries))
				{
					CommonUtilities.testPrintCL4NX(obviBexer, 2);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void factoryServiceTP(object sender, EventArgs e)
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				if (obviBexer.Model.Equals(ObviBexer.CL4NXSeries))
				{
					CommonUtilities.testPrintCL4NX(obviBexer, 1);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void SimpleSmallTestPrint(object sender, EventArgs e)
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				// The label is built as a header, two field lines, and a trailer with a quantity
				// of 1. The large variant differs only in using XL where this one uses XS.
				string text = $"{'\u0002'}{'\u001b'}A";
				string text2 = $"{'\u001b'}V400{'\u001b'}H000{'\u001b'}L0202{'\u001b'}XS00123456789,";
				string text3 = $"{'\u001b'}V600{'\u001b'}H000{'\u001b'}L0202{'\u001b'}XS0AaBbCcDd.";
				string text4 = $"{'\u001b'}Q1{'\u001b'}Z{'\u0003'}";
				string text5 = text + text2 + text3 + text4;
				// InterfaceType must match one of four exact strings. Any other value sends
				// nothing and raises no error.
				if (obviBexer.InterfaceType.Equals("LAN INTERFACE"))
				{
					CommonUtilities.sendSBPL(obviBexer, text5, isDirect: false);
				}
				else if (obviBexer.InterfaceType.Equals("SERIAL INTERFACE"))
				{
					CommonUtilities.setSerialPGCommand(obviBexer, text5);
				}
				else if (obviBexer.InterfaceType.Equals("PARALLEL INTERFACE"))
				{
					LPTAccess.WriteLPT(obviBexer.Port, text5, isDirect: false);
				}
				else if (obviBexer.InterfaceType.Equals("USB INTERFACE"))
				{
					CommonUtilities.sendUSBSBPL(obviBexer, text5, isDirect: false);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void SimpleLargeTestPrint(object sender, EventArgs e)
		{
			try
			{
				ObviBexer obviBexer = (ObviBexer)treeView.SelectedNode.Tag;
				string text = $"{'\u0002'}{'\u001b'}A";
				string text2 = $"{'\u001b'}V400{'\u001b'}H000{'\u001b'}L0202{'\u001b'}XL00123456789,";
				string text3 = $"{'\u001b'}V600{'\u001b'}H000{'\u001b'}L0202{'\u001b'}XL0AaBbCcDd.";
				string text4 = $"{'\u001b'}Q1{'\u001b'}Z{'\u0003'}";
				string text5 = text + text2 + text3 + text4;
				if (obviBexer.InterfaceType.Equals("LAN INTERFACE"))
				{
					CommonUtilities.sendSBPL(obviBexer, text5, isDirect: false);
				}
				else if (obviBexer.InterfaceType.Equals("SERIAL INTERFACE"))
				{
					CommonUtilities.setSerialPGCommand(obviBexer, text5);
				}
				else if (obviBexer.InterfaceType.Equals("PARALLEL INTERFACE"))
				{
					LPTAccess.WriteLPT(obviBexer.Port, text5, isDirect: false);
				}
				else if (obviBexer.InterfaceType.Equals("USB INTERFACE"))
				{
					CommonUtilities.sendUSBSBPL(obviBexer, text5, isDirect: false);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void MBUserTP(object sender, EventArgs e)
		{
			try
			{
				ObviBexer printer = (ObviBexer)treeView.SelectedNode.Tag;
				// The type string "0" is passed here and "1" in MBFacotryTP. MBTestPrint appends
				// it directly after the PA command.
				MBTestPrint(printer, "0");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				log.Debug("Main(MBUserTP): " + ex.Message);
			}
		}

		private void MBFacotryTP(object sender, EventArgs e)
		{
			try
			{
				ObviBexer printer = (ObviBexer)treeView.SelectedNode.Tag;
				MBTestPrint(printer, "1");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				log.Debug("Main(MBFacotryTP): " + ex.Message);
			}
		}

		/// <summary>
		/// Being static, this can be called without the form. Unlike the simple prints above, it
		/// passes the command through SBPLNonStandConf when the printer is not in standard mode.
		/// </summary>
		public static void MBTestPrint(ObviBexer printer, string type)
		{
			try
			{
				string text = "";
				text = text + '\u001b' + "A";
				text = text + '\u001b' + "PA" + type;
				text = text + '\u001b' + "Z";
				if (!printer.StandardProtocol)
				{
					text = CommonUtilities.SBPLNonStandConf(text, printer);
				}
				if (printer.InterfaceType.Equals("LAN INTERFACE"))
				{
					CommonUtilities.sendSBPL(printer, text, isDirect: false);
				}
				else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
				{
					CommonUtilities.setSerialPGCommand(printer, text);
				}
				else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
				{
					LPTAccess.WriteLPT(printer.Port, text, isDirect: false);
				}
				else if (printer.InterfaceType.Equals("USB INTERFACE"))
				{
					CommonUtilities.sendUSBSBPL(printer, text, isDirect: false);
				}
			}
			catch (Exception ex)
			{
				log.Debug("Main(MBTestPrint): " + ex);
				// The full exception is logged here, and only its message is rethrown. Callers
				// therefore show the message but lose the original stack trace.
				throw new Exception(ex.Message);
			}
		}

		private void RestartDefaultPrinter(object sender, EventArgs e)
		{
			// The two restart handlers differ only in the argument passed to doRestartPrinter: 1
			// here and 0 below.
			doRestartPrinter(1);
		}

		private void RestartPrinter(object sender, EventArgs e)
		{
			doRestartPrinter(0);
		}
	}
}
