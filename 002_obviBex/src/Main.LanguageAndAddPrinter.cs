/*
 * Main form code that finds printers of one model in the tree, sends protocol and interface-mode
 * commands to the selected printer, handles window closing and shutdown, relabels the UI after a
 * language change, and adds printers to the tree. Several methods share treeView, mainTreeNode and
 * currentSelectedNode. New printers are checked for duplicates, placed by addTreeNode next to
 * whatever node is selected, and then get a status read or a monitoring thread. On a language
 * switch the UI culture is set first, and the menu, button, tooltip and panel texts are then read
 * again from the resources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.AccessControl;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using log4net;
using obviBex.APICommand;
using obviBex.dialog;
using obviBex.Properties;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex
{
    public partial class Main : Form
    {
        #region SpecicalFolder

        /// <summary>
        /// Walks pnode's children depth first and collects the ObviBexer of each node whose Model
        /// equals model. For example, a folder holding printers X (model "M") and Y (model "N")
        /// returns [X] for "M". Globe-icon children are skipped together with their whole subtree.
        /// </summary>
        private List<ObviBexer> SubFolderPrinters(TreeNode pnode, String model)
        {
            List<ObviBexer> list = new List<ObviBexer>();

            foreach (TreeNode node in pnode.Nodes)
            {
                if (node.ImageIndex != TREENODE_GLOBE_ICON)
                {
                    if (node.ImageIndex == TREENODE_FOLDER_ICON)
                    {
                        // A nested folder's printers are added before the folder node's own Tag is
                        // checked, so the result follows depth-first order.
                        list.AddRange(SubFolderPrinters(node, model));
                    }

                    // A folder node's Tag is also checked, so a folder must have a null Tag or a
                    // ObviBexer in it, or this cast throws. The model comparison is ordinal and
                    // case-sensitive.
                    if (node.Tag != null && model.Equals(((ObviBexer)node.Tag).Model))
                    {
                        list.Add((ObviBexer)node.Tag);
                    }
                }
            }

            // Never null; when nothing matches, the list is empty.
            return list;
        }

        /// <summary>
        /// Searches the whole tree for printers of one model. A top-level globe or folder node is
        /// searched through SubFolderPrinters, and its own Tag is never compared. Unlike inside
        /// SubFolderPrinters, a top-level globe node is descended into here. Every other top-level
        /// node is compared directly and cast to ObviBexer.
        /// </summary>
        private List<ObviBexer> SameModelAll(String model)
        {
            List<ObviBexer> list = new List<ObviBexer>();

            foreach (TreeNode node in treeView.Nodes)
            {
                // Nested globe nodes below this point are still skipped, because SubFolderPrinters
                // ignores them.
                if (node.ImageIndex == TREENODE_GLOBE_ICON || node.ImageIndex == TREENODE_FOLDER_ICON)
                {
                    list.AddRange(SubFolderPrinters(node, model));
                }
                else if (node.Tag != null && model.Equals(((ObviBexer)node.Tag).Model))
                {
                    list.Add((ObviBexer)node.Tag);
                }
            }

            return list;
        }

        #endregion

        #region CommProtocol

        /// <summary>
        /// Picks a protocol level from the sender's ToString() text, builds a three-part command
        /// and sends it to the selected printer.
        /// </summary>
        private void doCommProtocol(object sender, EventArgs e)
        {
            // Any text not matched below keeps level 5. The comparisons are ordinal and
            // case-sensitive, so "status 4" also gives 5.
            int level = 5;
            if (sender.ToString().Equals("Status 4"))
            {
                level = 4;
            }
            else if (sender.ToString().Equals("Status 3"))
            {
                level = 3;
            }
            else if (sender.ToString().Equals("Status 2"))
            {
                level = 2;
            }
            else if (sender.ToString().Equals("Standard"))
            {
                level = 1;
            }

            // (char)27 is the escape character. For sender text "Status 3" the string is ESC "A",
            // ESC "PL3", ESC "Z", in that order.
            String data = ((char)27).ToString() + "A" +
                          ((char)27).ToString() + "PL" + level;
            data += ((char)27).ToString() + "Z";

            ObviBexer targetPrinter = getCurrentSelectedPrinter();

            try
            {
                CommonUtilities.sendSBPL(targetPrinter, data, false);
                // The message shows sender through its string conversion, which is the same text
                // that was matched above.
                MessageBox.Show("The Communication Protocol has been changed to " + sender, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ae)
            {
                // Any exception from the send is only shown to the user, and nothing is logged
                // here.
                MessageBox.Show(ae.Message, LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        #endregion

        // USB Mode
        private void USBMode(object sender, EventArgs e)
        {
            try
            {
                // Throws NullReferenceException when no node is selected and InvalidCastException
                // when the Tag holds something other than a ObviBexer; both end up in the catch
                // and are shown as a message box.
                ObviBexer thePrinter = (ObviBexer)treeView.SelectedNode.Tag;
                // A false return is reported as a failed request, and an exception is shown with
                // its own message. The other mode handlers below follow the same pattern.
                if (CommonUtilities.ChangeUSBMode(thePrinter))
                {
                    // On success, two texts are shown, joined by a period and a line break.
                    MessageBox.Show(LanguageStrings.CTInterfaceConf_ReqSent2Prn + "." + Environment.NewLine + LanguageStrings.Main_RestartPrinterManual, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(LanguageStrings.Main_RequestFail, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        // LAN/Serail/IEEE 1284 Mode
        private void LANSerialIEEEMode(object sender, EventArgs e)
        {
            try
            {
                // Same null and cast exceptions as in USBMode, caught below and shown as a message
                // box.
                ObviBexer thePrinter = (ObviBexer)treeView.SelectedNode.Tag;
                if (CommonUtilities.ChangeLANSerialIEEEMode(thePrinter))
                {
                    MessageBox.Show(LanguageStrings.CTInterfaceConf_ReqSent2Prn + "." + Environment.NewLine + LanguageStrings.Main_RestartPrinterManual, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(LanguageStrings.Main_RequestFail, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        // Keypad Mode
        private void KeypadMode(object sender, EventArgs e)
        {
            try
            {
                // The selected node's Tag must be an ObviBexer, or the cast throws into the catch.
                ObviBexer thePrinter = (ObviBexer)treeView.SelectedNode.Tag;
                if (CommonUtilities.ChangeKeypadMode(thePrinter))
                {
                    MessageBox.Show(LanguageStrings.CTInterfaceConf_ReqSent2Prn + "." + Environment.NewLine + LanguageStrings.Main_RestartPrinterManual, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(LanguageStrings.Main_RequestFail, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        // Scanner Keyboard Mode
        private void ScannerKeyboardMode(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the other mode handlers. Only the CommonUtilities call differs.
                ObviBexer thePrinter = (ObviBexer)treeView.SelectedNode.Tag;
                if (CommonUtilities.ChangeScannerKeyboardMode(thePrinter))
                {
                    MessageBox.Show(LanguageStrings.CTInterfaceConf_ReqSent2Prn + "." + Environment.NewLine + LanguageStrings.Main_RestartPrinterManual, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(LanguageStrings.Main_RequestFail, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        // Auto Mode
        private void AutoMode(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the other mode handlers. Only the CommonUtilities call differs.
                ObviBexer thePrinter = (ObviBexer)treeView.SelectedNode.Tag;
                if (CommonUtilities.ChangeAutoMode(thePrinter))
                {
                    MessageBox.Show(LanguageStrings.CTInterfaceConf_ReqSent2Prn + "." + Environment.NewLine + LanguageStrings.Main_RestartPrinterManual, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(LanguageStrings.Main_RequestFail, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Runs only while the form is Enabled. A disabled form closes with no confirmation and
        /// none of the shutdown steps below.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Enabled)
            {
                // minimize it?
                if (!_ExitByMenu && Settings.Default.notify_MinimizeOnClose)
                {
                    // Records the window state before hiding. Cancelling keeps the process and the
                    // form alive.
                    this._LastWndState = this.WindowState;
                    this.Hide();
                    e.Cancel = true;
                    return;
                }
                // prepare it for next time
                _ExitByMenu = false;
                // If the user answers No, e.Cancel keeps the form open. _ExitByMenu has already
                // been reset, so a later close from the window goes back to the hide path when the
                // setting is on.
                DialogResult result = MessageBox.Show(LanguageStrings.Main_CloseComfirm, LanguageStrings.Main_CloseComfirmC, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                // Shutdown order: stop the alert thread, save the tree when a local profile is
                // active, close child dialogs and abort workers, write preferences, stop printer
                // enquiry threads, offer to start the spooler, then abort the worker threads
                // again.
                if (result == DialogResult.Yes)
                {
                    //kill smtp thread
                    AlertDispatcher.GObject.KillThread();

                    // save local host tree
                    if (FlagLocalCurrentProfile)
                    {
                        saveNodes();
                    }
                    //close all the child, it is depend by parent
                    closeChildDialog();
                    Preferences.writePreferences(preferences);

                    ObviBexer thePrinter = null;
                    // Only direct children of mainTreeNode are visited, so printers placed inside
                    // folders are not reached by this loop. A child whose Tag is not an ObviBexer
                    // makes the cast throw.
                    for (int i = 0; i < mainTreeNode.Nodes.Count; i++)
                    {
                        thePrinter = (ObviBexer)mainTreeNode.Nodes[i].Tag;
                        if (thePrinter != null)
                        {
                            if (thePrinter.EnqThread != null)
                            {
                                thePrinter.stopThread();
                            }
                        }
                    }

                    // The user is asked only when TheAppFlag is set and the spooler is not
                    // running. Answering No leaves it stopped.
                    if (SpoolerHelper.TheAppFlag)
                    {
                        if (!SpoolerHelper.IsSpoolerRunning)
                        {
                            if (DialogResult.Yes == MessageBox.Show(LanguageStrings.Main_SpoolerStoped + Environment.NewLine + LanguageStrings.Main_StartAsk, LanguageStrings.Main_SpoolerStarting + "...", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                SpoolerHelper.StartSpooler();
                            }
                        }
                    }

                    // closeChildDialog aborted these threads already if they were alive. Here each
                    // one is aborted whenever it is non-null, without an IsAlive check.
                    if (labelConfThread != null)
                        labelConfThread.Abort();

                    if (configurationThread != null)
                        configurationThread.Abort();

                    if (printerHeadThread != null)
                        printerHeadThread.Abort();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Closes alertPopup first, then aborts each of the three worker threads, but only if the
        /// thread exists and is still alive. Thread.Abort raises ThreadAbortException inside the
        /// target thread.
        /// </summary>
        private void closeChildDialog()
        {
            alertPopup.Close();
            if (printerHeadThread != null && printerHeadThread.IsAlive)
            {
                printerHeadThread.Abort();
            }
            if (labelConfThread != null && labelConfThread.IsAlive)
            {
                labelConfThread.Abort();
            }
            if (configurationThread != null && configurationThread.IsAlive)
            {
                configurationThread.Abort();
            }
        }

        /// <summary>
        /// Does nothing unless preferences.SaveTreeView is set. Otherwise it writes the tree to
        /// &lt;executable folder&gt;\data\profile.xml.
        /// </summary>
        private void saveNodes()
        {
            if (preferences.SaveTreeView)
            {
                string path = CommonUtilities.getExecutablePath();
                String paren_directory = "data";
                string directory = path + @"\" + paren_directory;
                // The data folder is created on first save, so the export always has a directory
                // to write into.
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                string filepath = directory + @"\profile.xml";
                TreeViewExport.exportToXml(treeView, filepath);
            }
        }


        #region MultiLanguage

        /// <summary>
        /// Switches the UI culture of the calling thread only, then refreshes every localized text
        /// on this form. The culture name must be one CultureInfo accepts, or its constructor
        /// throws before anything changes.
        /// </summary>
        private void ChangeUILangauge(string culture)
        {
            // 设置当前UI文化。
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);

            // The resource manager is created once and then reused for later language changes.
            if (LangResources == null)
            {
                LangResources = new System.ComponentModel.ComponentResourceManager(typeof (Resources.MultiLanguage.LanguageStrings));
            }

            // Runs after the culture change, so GetString resolves keys in the new culture. It
            // also sets this.Text, which is set again below.
            Process_MenuItems(LangResources);


            // auto discovery interface setup
            autoDiscoverInterfaceSetupToolStripMenuItem.Text =
                Resources.MultiLanguage.LanguageStrings.ADSetupDZ;

            // update selected ndoe
            RefreshTreeNodeInfo();
            ChangeLangMisc();
            updateRecentlyTools();
            
            this.Text = Resources.MultiLanguage.LanguageStrings.Main_Main;
            function3.Text = Resources.MultiLanguage.LanguageStrings.Main_SendPrinterDriver;
            // update folder language
            folderPanel.UIChange();
        }

        // show all information of selected printer
        private void ChangeLangMisc()
        {
            // Reassigns panel titles, button captions, tooltips and several menu captions from
            // LanguageStrings. It must run after the culture switch to pick up the new language.
            toolPanel.TitleText = Resources.MultiLanguage.LanguageStrings.Main_RecentlyUsedTool;
            taskPanel.TitleText = Resources.MultiLanguage.LanguageStrings.Main_Configuration;

            // The leading spaces are part of the caption and differ per button: three, three, two
            // and one.
            button1.Text = "   " + Resources.MultiLanguage.LanguageStrings.Main_EditInfo;
            printerConfButton.Text = "   " + Resources.MultiLanguage.LanguageStrings.Main_PrnConfig;
            labelConfButton.Text = "  " + Resources.MultiLanguage.LanguageStrings.Main_LblCfg;
            btnMBInterfaceConf.Text = " " + Resources.MultiLanguage.LanguageStrings.Main_IfCfg;

            infoPanel.TitleText = Resources.MultiLanguage.LanguageStrings.Main_Information;

            // Any status text is cleared on every language change.
            statusLabel.Text = "";

            butPrinterHeadInfo.Text = Resources.MultiLanguage.LanguageStrings.Main_PrinterHeadInformation;

            toolStripButton3.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_saveToolStripMenuItem;
            toolStripButton4.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_toolStripMenuItem2;
            addPrinterTS.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_AddPrinter;
            searchPrinter.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_AutoDiscovery ;
            toolStripButton2.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_SearchPrinterByIP;
            toolStripButton1.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_Delete;
            toolStripButton8.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_firmwareDownloadToolStripMenuItem ;
            toolStripButton5.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_graphicsConversionToolStripMenuItem ;
            toolStripButton6.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_DownloadFont ;
            ts_GraphicDownload.ToolTipText = Resources.MultiLanguage.LanguageStrings.GraphicsDownload;

            ts_SendSBPLCommand.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_sendSBPLCommandsToolStripMenuItem;
            ts_massApply.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_massApplyConfiguratoinToolStripMenuItem;
            ts_IpAssignment.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_iPAssignmentToolToolStripMenuItem ;

            ts_formatdownload.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_FormatDownload; 
            ts_sendPrinterDriver.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_SendPrinterDriver; 

            formatDownloadToolStripMenuItem.Text = Resources.MultiLanguage.LanguageStrings.Main_FormatDownload ;
            // This caption is always set to the HideToolbar string, whatever the toolbar's current
            // visibility.
            showToolbarToolStripMenuItem.Text = Resources.MultiLanguage.LanguageStrings.Main_HideToolbar ;
            savePrinterConfigurationToolStripMenuItem.Text = Resources.MultiLanguage.LanguageStrings.Main_SavePrnCfg ;
            applyPrinterConfigurationToolStripMenuItem.Text = Resources.MultiLanguage.LanguageStrings.Main_ApplyPrnCfg ;
            sendSBPLToPrinterDriverToolStripMenuItem.Text = Resources.MultiLanguage.LanguageStrings.SendPrinterDriver_menu;

            tsStatusAlert.ToolTipText = Resources.MultiLanguage.LanguageStrings.tsStatusAlertDZ;
            tsUnitConvertor.ToolTipText = Resources.MultiLanguage.LanguageStrings.tsUnitConvertorDZ;

            tHDownloaderToolStripMenuItem.Text = LanguageStrings.MenThDownloaderDZ;
            unitConvertorToolToolStripMenuItem.Text = LanguageStrings.tsUnitConvertorDZ;
            statusAlertsToolStripMenuItem.Text = LanguageStrings.tsStatusAlertDZ;
            useExtraToolStripMenuItem.Text = Resources.MultiLanguage.LanguageStrings.OpenExtProfileDZ;
            closeExternalProfileToolStripMenuItem.Text = Resources.MultiLanguage.LanguageStrings.CloseExtProfileDZ;
            useLocalProfileToolStripMenuItem.Text = Resources.MultiLanguage.LanguageStrings.SwToExtProfileDZ;
        }

        // Unregistering\registering MessageBox 
        public static void ResetChangeLangMsgBox()
        {
            // Only unregisters MessageBoxManager. The caption values set by ChangeLangMsgBox are
            // left in place.
            MessageBoxManager.Unregister();
        }

        public static void ChangeLangMsgBox()
        {
            // All seven button captions are copied from the current culture's strings before the
            // Unregister/Register pair, and Register is called last.
            MessageBoxManager.OK = Resources.MultiLanguage.LanguageStrings._OK;
            MessageBoxManager.Cancel = Resources.MultiLanguage.LanguageStrings._Cancel;
            MessageBoxManager.Retry = Resources.MultiLanguage.LanguageStrings._Retry;
            MessageBoxManager.Ignore = Resources.MultiLanguage.LanguageStrings._Ignore;
            MessageBoxManager.Abort = Resources.MultiLanguage.LanguageStrings._Abort;
            MessageBoxManager.Yes = Resources.MultiLanguage.LanguageStrings._Yes;
            MessageBoxManager.No = Resources.MultiLanguage.LanguageStrings._No;
            MessageBoxManager.Unregister();
            MessageBoxManager.Register();
        }

        // extract sub-items of menu items
        public static void GetMenuStripChildItem(ToolStripItem item1, ref ArrayList items)
        {

            // Separators are dropped without being added. The exact type comparison also matters
            // for the recursive calls below.
            if (item1.GetType() == typeof(ToolStripSeparator))
            {
                return;
            }
            // Pre-order: a parent menu item is listed before its drop-down children.
            items.Add(item1);
            
            // Any non-separator item that is not a ToolStripMenuItem, such as a text box in a
            // menu, makes this cast throw.
            if (((ToolStripMenuItem)item1).HasDropDownItems)
            {
                foreach (ToolStripItem item2 in ((ToolStripMenuItem)item1).DropDownItems)
                {
                    // Separators in the drop-down are still filtered by the type check at the top
                    // of the recursive call.
                    if (item2.GetType() != System.Type.GetType("ToolStripSeparator"))
                    {
                        GetMenuStripChildItem(item2, ref items);
                    }
                }
            }
        }

        /// <summary>
        /// Flattens the whole menu tree and replaces each item's Text with the resource string
        /// keyed by the form's Name, an underscore and the item's Name. For example, form Name
        /// "Main" and item Name "fileMenu" give the key "Main_fileMenu". Items with a missing or
        /// empty string keep their current text.
        /// </summary>
        private void Process_MenuItems(ComponentResourceManager resources)
        {
            ArrayList items = new ArrayList();
            // The foreach casts every top-level item to ToolStripMenuItem, so any other item type
            // on menuStrip throws InvalidCastException.
            foreach (ToolStripMenuItem item1 in menuStrip.Items)
            {
                GetMenuStripChildItem(item1, ref items);
            }
            foreach (ToolStripItem item in items)
            {
                if (!String.IsNullOrEmpty(resources.GetString(this.Name + "_" + item.Name)))
                    item.Text = resources.GetString(this.Name + "_" + item.Name);
            }

            this.Text = Resources.MultiLanguage.LanguageStrings.Main_Main;
        }

        private void Process_ToolTip(ComponentResourceManager resources)
        {
            // Every tool strip item gets the keyed string. For a missing key,
            // ResourceManager.GetString returns null and the tooltip is cleared.
            foreach (ToolStripItem item in toolStrip.Items)
            {
                item.ToolTipText = resources.GetString(this.Name + "_" + item.Name);
            }

            // These ten buttons are then overwritten from LanguageStrings, the same values
            // ChangeLangMisc assigns.
            toolStripButton3.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_saveToolStripMenuItem;
            toolStripButton4.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_toolStripMenuItem2;
            addPrinterTS.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_AddPrinter;
            searchPrinter.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_AutoDiscovery;
            toolStripButton2.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_SearchPrinterByIP;
            toolStripButton1.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_Delete;
            toolStripButton8.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_firmwareDownloadToolStripMenuItem;
            toolStripButton5.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_graphicsConversionToolStripMenuItem;
            toolStripButton6.ToolTipText = Resources.MultiLanguage.LanguageStrings.Main_DownloadFont;
            ts_GraphicDownload.ToolTipText = Resources.MultiLanguage.LanguageStrings.GraphicsDownload;
        }

        /// <summary>
        /// Builds one line per menu item, in the form "key&lt;TAB&gt;text", using the same key
        /// scheme as Process_MenuItems. Ampersands are stripped and the result is put on the
        /// clipboard.
        /// </summary>
        private void Dev_ExtractItems()
        {
            ArrayList items = new ArrayList();
            foreach (ToolStripMenuItem item1 in menuStrip.Items)
            {
                GetMenuStripChildItem(item1, ref items);
            }
            string text = "";
            foreach (ToolStripItem item in items)
            {
                text += this.Name + "_" + item.Name + "\t" + item.Text + Environment.NewLine;
            }
            // Removes every ampersand, the WinForms mnemonic marker, so "&File" becomes "File".
            text = text.Replace("&", "");
            Clipboard.SetText(text);
        }

        /// <summary>
        /// Collects ctrl and all its descendants and emits a C# assignment line for each control
        /// with non-empty Text. Controls of the listed types are left out. For example, a label
        /// named lblTitle with Text "Title" gives: lblTitle.Text = "Title" ;
        /// </summary>
        public static void Dev_ExtractControlItems(Control ctrl)
        {
            ArrayList items = new ArrayList();
            GetControlChildItem(ctrl, ref items);

            string NameText = "";


            string code = "";

            foreach (Control item in items)
            {
                // These are exact type comparisons, so a subclass of TextBox or Panel, for
                // example, is not excluded.
                if (item.Text.Length != 0 && item.GetType() != typeof(TextBox)
                    && item.GetType() != typeof(ComboBox) && item.GetType() != typeof(PictureBox)
                    && item.GetType() != typeof(NumericUpDown) && item.GetType() != typeof(ListBox)
                    && item.GetType() != typeof(ListView) && item.GetType() != typeof(TreeView)
                    && item.GetType() != typeof(Panel))
                {
                    // A descendant whose Name equals the root control's Name is written as "this".
                    NameText += (ctrl.Name == item.Name ? "this" : item.Name) + ".Text = \"" + item.Text + "\" ;" + Environment.NewLine;
                    code += item.Name + ".Text =  Main.LangResources.GetString(\"" + ctrl.Name + "_" + item.Text + "\");" + Environment.NewLine;
                }
            }

            NameText += Environment.NewLine + Environment.NewLine + Environment.NewLine;
            string text = "";
            foreach (Control item in items)
            {
                if (item.Text.Length != 0)
                {
                    text += ctrl.Name + "_" + item.Name + "\t" + item.Text + Environment.NewLine;
                }
            }
            text = text.Replace("&", "");
            // Three blank lines are appended after the assignments, and only NameText is placed on
            // the clipboard.
            Clipboard.SetText(NameText);
        }

        public static void GetControlChildItem(Control item1, ref ArrayList items)
        {
            // Pre-order and inclusive: the starting control is the first entry, followed by each
            // child's subtree in Controls order.
            items.Add(item1);
            if (item1.HasChildren)
            {
                foreach (Control _itm in item1.Controls)
                {
                    GetControlChildItem(_itm, ref items);
                }
            }
        }

        #endregion

        #region Add Printer

        /// <summary>
        /// Opens the AddPrinter dialog modally at screen centre and passes this form to it.
        /// </summary>
        private void addPrinterCall()
        {
            try
            {
                AddPrinter addPrinter = new AddPrinter(this);
                addPrinter.StartPosition = FormStartPosition.CenterScreen;
                addPrinter.ShowDialog();
            }
            catch (Exception exp)
            {
                // Only the message is logged. The user sees a generic information box rather than
                // the exception text.
                log.Error("Main(addPrinterCall): " + exp.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region Add Printer Node

        /// <summary>
        /// Bulk add: every element must be an ObviBexer, or the cast throws partway through and
        /// leaves earlier printers added. Printers whose IpAddr is already found are skipped
        /// silently. Unlike addNewPrinter, there is no model rename, status read or thread start
        /// here.
        /// </summary>
        public void addNewPrinters(ArrayList list)
        {
            ObviBexer printer = null;
            int count = 0;
            for (int x = 0; x < list.Count; x++)
            {
                printer = (ObviBexer)list[x];
                if (!isNodeFound(printer.IpAddr,false))
                {
                    // Each printer is added to the tree before the next one is checked, so a
                    // lookup that searches the tree also sees earlier entries from the same list.
                    // All printers go under the same target chosen by addTreeNode.
                    TreeNode node = addNewPrinterNode(printer);

                    addTreeNode(node);
                    count++;
                }

            }

            // The count is prefixed to the message. For example, three new printers give "3"
            // followed by the NewPrintersAdded text, and zero gives "0".
            expandTreeView(true, "" + count + LanguageStrings.Main_NewPrintersAdded);
        }

        /// <summary>
        /// Adds one printer after a duplicate check, then reads its status or starts monitoring,
        /// depending on model and interface.
        /// </summary>
        public void addNewPrinter(ObviBexer printer)
        {
            // Under RalmeVexVersion CL-series printers are renamed LE8 before any duplicate check,
            // so later lookups see the renamed model.
            if (CommonUtilities.RalmeVexVersion)
            {
                if (printer.Model.Equals(ObviBexer.CLSERIES))
                {
                    printer.Model = ObviBexer.LE8Series;
                }
            }


            bool isFound = false;

            // Interface names are compared as exact, case-sensitive strings.
            if (printer.InterfaceType.Equals("LAN INTERFACE"))
            {
                isFound = isNodeFound(printer.IpAddr,true);
            }
            else
            {
                // A non-null return means an entry already exists. The returned text is shown as
                // the error and the printer is not added.
                String markup = CommonUtilities.isTreeNodeExist(printer, mainTreeNode);
                if (markup != null)
                {
                    isFound = true;
                    MessageBox.Show(markup, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (!isFound)
            {
                TreeNode node = addNewPrinterNode(printer);
                addTreeNode(node);

                expandTreeView(true, LanguageStrings.Main_1NewPrinterAdded);

                if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    // After the rename above, a CL-series printer is LE8Series under
                    // RalmeVexVersion and stays CLSERIES otherwise. Both are in this list, so it
                    // gets an ENQ status type either way.
                    if (printer.Model.Equals(ObviBexer.GTSeries) ||
                        printer.Model.Equals(ObviBexer.S84Series) ||
                        printer.Model.Equals(ObviBexer.GLSeries) ||
                        printer.Model.Equals(ObviBexer.CLSERIES) ||
                        printer.Model.Equals(ObviBexer.GZSeries) ||
                        printer.Model.Equals(ObviBexer.M10ESeries) ||
                        printer.Model.Equals(ObviBexer.M84PROSeries) ||
                        printer.Model.Equals(ObviBexer.M84xxSESeries) ||
                        printer.Model.Equals(ObviBexer.LTSeries) ||
                        printer.Model.Equals(ObviBexer.CG2Series) ||
                        printer.Model.Equals(ObviBexer.CG4Series) ||
                        printer.Model.Equals(ObviBexer.DR308e) ||
                        printer.Model.Equals(ObviBexer.LE8Series) ||
                        printer.Model.Equals(ObviBexer.TG3Series) ||
                        printer.Model.Equals(ObviBexer.CL6Series) ||
                        printer.Model.Equals(ObviBexer.CL6PlusSeries) ||
                        printer.Model.Equals(ObviBexer.GY412) ||
                        printer.Model.Equals(ObviBexer.CZ4Series) ||
                        printer.Model.Equals(ObviBexer.M59Series) ||
                        printer.Model.Equals(ObviBexer.S84EXSeries)  ||
                        printer.Model.Equals(ObviBexer.S86EXSeries))
                    {
                        // The status type is set after the node is already in the tree.
                        printer.StatusType = CommonUtilities.GetStatusTypeByENQ(printer);
                    }
                }

                // CL4NX models read status through a ObviBexerNX wrapper, and its result is copied
                // back onto the printer.
                if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                {
                    // This runs for CL4NX printers on any interface, because that model is not in
                    // the LAN list above.
                    ObviBexerNX thisPrinter = new ObviBexerNX(printer);

                    thisPrinter = thisPrinter.getPrinterStatus();
                    printer.StatusType = thisPrinter.Printer_status;
                }

                if (printer.Model.Equals(ObviBexer.MB200I) ||
                         printer.Model.Equals(ObviBexer.MB400I))
                {
                    if (printer.InterfaceType.Equals("LAN INTERFACE"))
                    {
                        // LAN and USB take the same path here, a status update with a null dict.
                        // Only other interfaces start a thread.
                        StatusRequestDict dict = null;
                        updateTreeNodeStatus(printer, dict);
                    }
                    else if (printer.InterfaceType.Equals("USB INTERFACE"))
                    {
                        StatusRequestDict dict = null;
                        updateTreeNodeStatus(printer, dict);
                    }

                    else
                    {
                        printer.startThread(this);
                    }
                }
                else if (!printer.Model.Equals(ObviBexer.TH2Series))
                {
                    if (printer.InterfaceType.Equals("USB INTERFACE"))
                    {
                        StatusRequestDict dict = null;
                        updateTreeNodeStatus(printer, dict);
                    }
                    else if (printer.InterfaceType.Equals("LAN INTERFACE"))
                    {
                        // Monitoring is switched off before the LAN thread starts.
                        printer.StatusMonitoring = false;
                        printer.startThread(this);
                    }
                    else
                    {
                        printer.startThread(this);
                    }
                }
                treeView.Refresh();
            }
        }

        /// <summary>
        /// Sets TreeFolder and FolderLevel to match where the node is put. The Tag must be a
        /// ObviBexer, and a selected non-folder node must have a parent, or this throws.
        /// </summary>
        private void addTreeNode(TreeNode node)
        {
            // currentSelectedNode == selected node if right click actions.
            if (currentSelectedNode != null)
            {
                // if the selected node is a folder then add to that folder as sub node.
                if (currentSelectedNode.ImageIndex == TREENODE_GLOBE_ICON || currentSelectedNode.ImageIndex == TREENODE_FOLDER_ICON)
                {
                    ((ObviBexer)node.Tag).TreeFolder = currentSelectedNode.Text;
                    // record current node level to printer.
                    ((ObviBexer)node.Tag).FolderLevel = "" + currentSelectedNode.Level;
                    // FolderLevel is the folder's TreeNode.Level as a string. For example, a
                    // folder one level below a top-level node has Level 1 and gives "1".
                    currentSelectedNode.Nodes.Add(node);
                }
                // if the selected item is not a folder then add node to its parent folder.
                else
                {
                    // set the node as the sub-node of the selected node's folder(if its not in the root);
                    ((ObviBexer)node.Tag).TreeFolder = currentSelectedNode.Parent.Text;
                    // record current node level to printer.
                    ((ObviBexer)node.Tag).FolderLevel = "" + currentSelectedNode.Parent.Level;
                    // The new node becomes a sibling of the selected printer node.
                    currentSelectedNode.Parent.Nodes.Add(node);
                }
            }
            // if no node is selected, then put that node as root item.
            else
            {
                ((ObviBexer)node.Tag).TreeFolder = "Root";
                ((ObviBexer)node.Tag).FolderLevel = Convert.ToString(0);
                // Without a selection, the node goes under mainTreeNode with folder "Root" and
                // level "0".
                mainTreeNode.Nodes.Add(node);
            }
        }

        public bool CheckNameExist(String name)
        {
            // Find matches on node Name, the key, not on Text. With true it searches every
            // descendant of mainTreeNode, but not other top-level nodes of treeView.
            TreeNode[] foundTreeNode = mainTreeNode.Nodes.Find(name, true);
            return foundTreeNode.Length > 0;
        }

        #endregion
    }
}
