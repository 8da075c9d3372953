/*
 * Wires the Tools menu, the recently-used tool links, profile switching and the system-tray
 * behaviour of the main form. Each tool-link menu item keeps an executable path in its Tag, and
 * ToolLinkitem_Click starts that path. Profile handling shares FlagLocalCurrentProfile across
 * CloseProfile, OpenProfile, OpenExternalProfile and ChangeProfileMenu: closing saves the tree
 * only when it is local, then clears it, and opening imports XML and refreshes the menu state.
 * Tray handlers keep _LastWndState so a hidden window comes back in its previous state, and
 * getPrinterAppMode builds a protocol label, querying the printer only under the status conditions
 * it checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using Salamander.Windows.Forms;
using obviBex.Utils;
using obviBex.Resources;
using obviBex.Resources.MultiLanguage;
using log4net;

namespace obviBex
{
    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// This method add tool menu linking to associate application on host PC.
        ///  The application must be installed on host.
        /// </summary>
        /// <param name="display">Name of tool in application menu</param>
        /// <param name="commandlist">Dictionary contains toolname and filename.</param>
        private void AddToolLinkMenu(string display, Dictionary<string, string> commandlist)
        {
            // FlagFirstToolLink is shared with the other overload, so only one separator goes
            // before the first tool link added by either method. It is added even when commandlist
            // turns out to be empty.
            if (FlagFirstToolLink)
            {
                toolsToolStripMenuItem.DropDownItems.Add("-");
                FlagFirstToolLink = false;
            }
            // An empty dictionary adds nothing beyond the separator.
            if (commandlist.Count <= 0)
                return;
            // Two or more entries become a submenu titled display. A single entry goes straight
            // into the Tools menu under its own key, and display is not used.
            if (commandlist.Count > 1)
            {
                ToolStripMenuItem dsi = new ToolStripMenuItem(display);
                foreach (KeyValuePair<String, String> pair in commandlist)
                {
                    // An entry is kept when its path is empty or names an existing file. Other
                    // entries are skipped, and the submenu is still added even if every entry was
                    // skipped.
                    if (String.IsNullOrEmpty(pair.Value) || File.Exists(pair.Value))
                    {
                        // The key becomes both text and Name, and the Tag carries the path that
                        // ToolLinkitem_Click reads back when the item is clicked.
                        ToolStripItem tempToolStripItem = dsi.DropDownItems.Add(pair.Key);
                        tempToolStripItem.Name = pair.Key;
                        tempToolStripItem.Tag = pair.Value;
                        tempToolStripItem.Click += new EventHandler(ToolLinkitem_Click);
                    }
                }
                toolsToolStripMenuItem.DropDownItems.Add(dsi);
            }
            else
            {
                // Here the path is not checked for existence. The loop with break just takes the
                // only entry, since a Dictionary cannot be indexed by position.
                foreach (KeyValuePair<String, String> pair in commandlist)
                {
                    ToolStripItem tsi = toolsToolStripMenuItem.DropDownItems.Add(pair.Key);
                    tsi.Name = pair.Key;
                    tsi.Tag = pair.Value;
                    tsi.Click += new EventHandler(ToolLinkitem_Click);
                    break;
                }
            }
        }

        /// <summary>
        /// This method add tool menu linking to associate application on host PC.
        ///  The application must be installed on host.
        /// </summary>
        /// <param name="display">Name of tool in application menu</param>
        /// <param name="command">command to execute application.</param>
        private void AddToolLinkMenu(string display, string command)
        {
            // This overload always adds exactly one item, using display as its text and Name and
            // command as its Tag, without checking the file.
            if (FlagFirstToolLink)
            {
                toolsToolStripMenuItem.DropDownItems.Add("-");
                FlagFirstToolLink = false;
            }
            ToolStripItem tsi = toolsToolStripMenuItem.DropDownItems.Add(display);
            tsi.Name = display;
            tsi.Tag = command;
            tsi.Click += new EventHandler(ToolLinkitem_Click);
        }

        /// <summary>
        /// Invoke application to execute on host PC.
        /// </summary>
        /// <param name="sender">Name of tool in application menu</param>
        /// <param name="e"></param>
        private void ToolLinkitem_Click(object sender, EventArgs e)
        {
            // These are declared before the try so the catch can log them even when the cast of
            // sender or Tag fails.
            String display = "";
            String command = "";
            try
            {
                ToolStripItem tsi = (ToolStripItem)sender;
                command = (String)tsi.Tag;
                display = tsi.Text;

                // Only FileName is set, so no arguments or working directory are passed to the
                // started process.
                Process p = new Process();
                p.StartInfo.FileName = command;
                p.Start();
            }
            catch (Exception)
            {
                // Any failure is only logged at Debug level and the user gets no message.
                log.Debug("Fail to start application link " + display + ":" + command);
            }
        }

        /// <summary>
        /// This method starts IP assignment.
        /// </summary>
        private void ts_IpAssignment_Click(object sender, EventArgs e)
        {
            doIpAssignment();
        }

        /// <summary>
        /// This method shows and hides toolbar on top left.
        /// </summary>     
        private void showToolbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag holds the toggle state: "SHOW" means this click shows the toolbar. The menu
            // text and Tag are then flipped to offer the opposite action next time.
            if (showToolbarToolStripMenuItem.Tag.ToString().ToUpper().Equals("SHOW"))
            {
                showToolbarToolStripMenuItem.Text = LanguageStrings.Main_HideToolbar;
                showToolbarToolStripMenuItem.Tag = "HIDE";
                toolStrip.Visible = true;
            }
            else
            {
                showToolbarToolStripMenuItem.Text = LanguageStrings.Main_ShowToolbar;
                showToolbarToolStripMenuItem.Tag = "SHOW";
                toolStrip.Visible = false;
            }
        }

        /// <summary>
        /// This method downloads format file to selected printer in the list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ts_formatdownload_Click(object sender, EventArgs e)
        {
            doFormatDownload();
        }

        /// <summary>
        /// This method shows format download dialog and call method to start the process.
        /// </summary>
        private void doFormatDownload()
        {
            // Format download is offered only for these five models. For any other selection a
            // warning is shown, unless the selected node is the globe or a folder, in which case
            // nothing happens.
            if (currentSelectedPrinter != null && (currentSelectedPrinter.Model.Equals(ObviBexer.DR308e)
                    || currentSelectedPrinter.Model.Equals(ObviBexer.TG3Series)
                    || currentSelectedPrinter.Model.Equals(ObviBexer.CG2Series)
                    || currentSelectedPrinter.Model.Equals(ObviBexer.CG4Series)
                    || currentSelectedPrinter.Model.Equals(ObviBexer.CZ4Series)))
            {
                // adding Format Download to Recently Used Tools group box
                preferences.addQueue("FormatDownload");
                // The recently-used group is rebuilt right after queueing so the new entry shows
                // immediately.
                loadRecentlyUsedTools(preferences.QueueList);

                // The dialog is modal, so it is disposed only after the user closes it.
                obviBex.dialog.FormatDownload fd = new obviBex.dialog.FormatDownload(currentSelectedPrinter);
                fd.StartPosition = FormStartPosition.CenterScreen;
                fd.ShowDialog();
                fd.Dispose();
                fd = null;
            }
            else
            {
                // Globe and folder nodes are group nodes, so selecting one produces no warning.
                if (currentSelectedNode.ImageIndex != Main.TREENODE_GLOBE_ICON
                    && currentSelectedNode.ImageIndex != Main.TREENODE_FOLDER_ICON)
                {
                    MessageBox.Show(LanguageStrings.Main_ForKeyPadPrinterOnly,
                            LanguageStrings.Main_Warning,
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// The five link labels differ only in their Tag, which holds a tool key string that
        /// showToolDialog dispatches on.
        /// </summary>
        private void function1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            showToolDialog(function1.Tag.ToString());
        }

        private void function2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            showToolDialog(function2.Tag.ToString());
        }

        private void function3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            showToolDialog(function3.Tag.ToString());
        }

        private void function4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            showToolDialog(function4.Tag.ToString());
        }

        private void function5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            showToolDialog(function5.Tag.ToString());
        }


        /// <summary>
        /// Maps tool keys, the same strings passed to preferences.addQueue such as "FormatDownload"
        /// and "SendPrinterDriver", to their actions. The comparison is case-sensitive and ordinal,
        /// and an unknown key does nothing.
        /// </summary>
        private void showToolDialog(String fstr)
        {
            if (fstr.Equals("GraphicsConversion"))
            {
                doGraphicsConversion();
            }
            else if (fstr.Equals("SendSBPLCommand"))
            {
                doSendSbplCommand();
            }
            else if (fstr.Equals("IpAssignment"))
            {
                doIpAssignment();
            }
            else if (fstr.Equals("GraphicsDownload"))
            {
                doGraphicsDownload();
            }
            else if (fstr.Equals("MassApply"))
            {
                doMassApply();
            }
            else if (fstr.Equals("FirmwareDownload"))
            {
                doFirmwareDownload();
            }
            else if (fstr.Equals("FontDownload"))
            {
                doFontDownload();
            }
            else if (fstr.Equals("FormatDownload"))
            {
                doFormatDownload();
            }
            else if (fstr.Equals("SendPrinterDriver"))
            {
                doSendPrinterDriver();
            }
        }

        //Tool Buton implementations----------------------------
        private void formatDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doFormatDownload();
        }


        private void savePrinterConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saving needs both a selected printer and a selected node that is neither the globe
            // nor a folder. Otherwise the user is asked to select a printer node.
            if (currentSelectedPrinter != null && currentSelectedNode.ImageIndex != Main.TREENODE_GLOBE_ICON
                    && currentSelectedNode.ImageIndex != Main.TREENODE_FOLDER_ICON)
            {
                doSavePrinterConf();
            }
            else
            {
                MessageBox.Show(LanguageStrings.Main_SelPrnNode,
                         LanguageStrings.Main_Information,
                         MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void applyPrinterConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Applying a configuration uses the same printer-node precondition as saving.
            if (currentSelectedPrinter != null && currentSelectedNode.ImageIndex != Main.TREENODE_GLOBE_ICON
                && currentSelectedNode.ImageIndex != Main.TREENODE_FOLDER_ICON)
            {
                doApplyPrinterConf();
            }
            else
            {
                MessageBox.Show(LanguageStrings.Main_SelPrnNode,
                         LanguageStrings.Main_Information,
                         MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void sendSBPLToPrinterDriverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doSendPrinterDriver();
        }
        private void doSendPrinterDriver()
        {
            // The tool is queued into the recently-used list, but unlike doFormatDownload the
            // recently-used group is not reloaded here.
            preferences.addQueue("SendPrinterDriver");
            obviBex.dialog.SendPrinterDriver sendPrinterDriver = new obviBex.dialog.SendPrinterDriver();
            sendPrinterDriver.StartPosition = FormStartPosition.CenterParent;
            sendPrinterDriver.ShowDialog();
        }

        private void sleep(int n)
        {
            // Thread.Sleep blocks the UI thread for n milliseconds, with the wait cursor shown for
            // that whole time.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            System.Threading.Thread.Sleep(n);
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        //Event
        private void taskPanel_Resize(object sender, EventArgs e)
        {
            //change the sender cause maybe there arises 'Sender is not a valid argument' error
            Control resizeel = (Control)sender;
            //resizing the buttons on the panel.
            foreach (Control c in resizeel.Controls)
            {
                // The type check is exact, so controls derived from Button are not centred. For
                // example, a panel 200 wide and a button 150 wide give x = 25. A button wider than
                // the panel is clamped to x = 1, and Y is left unchanged.
                if (c.GetType() == typeof(System.Windows.Forms.Button))
                {
                    c.Location = new Point(Math.Max(1, (resizeel.Width - c.Width) / 2), c.Location.Y);
                }
            }
        }

        /// <summary>
        /// Open status alerts setup.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusAlertsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ObviBexer tempPrinter = null;
            // A printer is used only when the selected node's Tag is exactly an ObviBexer.
            // Otherwise the dialog gets null, and currentSelectedPrinter is cleared to null as a
            // side effect.
            if (treeView.SelectedNode != null && treeView.SelectedNode.Tag != null
                && treeView.SelectedNode.Tag.GetType() == typeof(ObviBexer))
            {
                tempPrinter = (ObviBexer)treeView.SelectedNode.Tag;
            }
            currentSelectedPrinter = tempPrinter;
            obviBex.dialog.AlertSetup aletSetup = new obviBex.dialog.AlertSetup(this, tempPrinter);
            aletSetup.StartPosition = FormStartPosition.CenterScreen;
            aletSetup.ShowDialog();
        }

        /// <summary>
        /// Passing false disables the add, remove and discovery menu items and the four toolbar
        /// buttons, leaving the profile read-only from the UI.
        /// </summary>
        private void SetReadonlyMenu(bool canWrite)
        {
            //Tool Menu
            toolStripMenuItem2.Enabled = canWrite;
            addNewPrinterToolStripMenuItem.Enabled = canWrite;
            removePrinterToolStripMenuItem.Enabled = canWrite;
            autoDiscoverToolStripMenuItem.Enabled = canWrite;
            //Tool Bar
            addPrinterTS.Enabled = canWrite;
            searchPrinter.Enabled = canWrite;
            toolStripButton2.Enabled = canWrite;
            toolStripButton1.Enabled = canWrite;
        }

        private void ChangeProfileMenu(bool usingLocalProfile)
        {
            // The switch item's text always offers the other profile. With an external profile the
            // window title shows its name in brackets.
            if (usingLocalProfile)
            {
                useLocalProfileToolStripMenuItem.Text = LanguageStrings.SwToExtProfileDZ;
                this.Text = LanguageStrings.Main_Main;
            }
            else
            {
                useLocalProfileToolStripMenuItem.Text = "Switch to Local Profile";
                this.Text = LanguageStrings.Main_Main + " [" + preferences.ExternalProfileName + "]";
            }
            // The switch and close items need a valid external profile, and opening another one is
            // allowed only when none is valid.
            useLocalProfileToolStripMenuItem.Enabled = preferences.ValidExternalProfile;
            closeExternalProfileToolStripMenuItem.Enabled = preferences.ValidExternalProfile;
            useExtraToolStripMenuItem.Enabled = !preferences.ValidExternalProfile;
            // Write access follows the field rather than the argument, so editing is enabled only
            // while the local profile is loaded.
            SetReadonlyMenu(FlagLocalCurrentProfile);
        }

        private void useExtraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            try
            {
                openFileDialog.Title = LanguageStrings.OpenExtProfileDZ;
                openFileDialog.Filter = "XML Files (*.xml)|*.xml|All Files|";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The path is stored in preferences only if the file exists. Even when it does
                    // not, the current profile is closed and OpenExternalProfile falls back to the
                    // local one.
                    if (File.Exists(openFileDialog.FileName))
                    {
                        preferences.ExternalProfileName = openFileDialog.FileName;
                        Preferences.writePreferences(preferences);
                    }
                    // CloseProfile must run first, while the flag still describes the old profile,
                    // so that a local tree is saved before it is cleared.
                    CloseProfile();
                    OpenExternalProfile(openFileDialog.FileName);
                }
            }
            catch (Exception execpt)
            {
                MessageBox.Show(LanguageStrings.Main_ProfileImportFail + " " +
                                 LanguageStrings.Main_Error + ": " + execpt.Message);
            }
        }

        private void closeExternalProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When the local profile is already open, nothing is reopened. In every case the
            // external name is cleared and persisted before the menu is refreshed.
            if (!FlagLocalCurrentProfile)
            {
                CloseProfile();
                OpenProfile(LocalProfileName);
            }
            preferences.ExternalProfileName = "";
            Preferences.writePreferences(preferences); ;
            ChangeProfileMenu(FlagLocalCurrentProfile);
        }

        private void useLocalProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts as a toggle. From the local profile it switches to the stored external one if
            // that is valid, and from an external profile it goes back to the local one.
            if (FlagLocalCurrentProfile)
            {
                if (preferences.ValidExternalProfile)
                {
                    CloseProfile();
                    OpenExternalProfile(preferences.ExternalProfileName);
                }
            }
            else
            {
                CloseProfile();
                OpenProfile(LocalProfileName);
            }
        }

        /// <summary>
        /// Open the profile specified by its file name.
        /// </summary>
        /// <param name="FileName">Profile file name and full path</param>
        private bool OpenProfile(string FileName)
        {
            // A missing file returns false without touching the tree or the flag.
            if (!File.Exists(FileName))
            {
                return false;
            }

            try
            {
                treeView.Refresh();
                TreeViewImport.importFromXML(FileName, treeView, this);
                treeView.ExpandAll();
                // Local is decided by exact string equality with LocalProfileName, so a
                // differently spelled path to the same file counts as external.
                FlagLocalCurrentProfile = FileName == LocalProfileName;
                ChangeProfileMenu(FlagLocalCurrentProfile);
            }
            catch (Exception execpt)
            {
                log.Error("Fail to Load Profile", execpt);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens an external profile. When it cannot be read, the local profile is opened again,
        /// so an empty tree is never left flagged local and saved over it.
        /// </summary>
        private void OpenExternalProfile(string FileName)
        {
            // The flag is cleared before importing so a failed import is treated as external
            // content.
            FlagLocalCurrentProfile = false;
            if (!OpenProfile(FileName))
            {
                // Because the flag is still false here, CloseProfile removes whatever the failed
                // import left behind without saving it over the local profile.
                CloseProfile();
                FlagLocalCurrentProfile = true;
                OpenProfile(LocalProfileName);
            }
        }

        private void CloseProfile()
        {
            // Only the local profile is written back. External profiles are never saved by this
            // method.
            if (FlagLocalCurrentProfile)
            {
                saveNodes();
            }
            // Threads attached to the nodes are stopped before the nodes are removed. This needs a
            // root node to exist at Nodes[0].
            doKillThreadUnderNodes(treeView.Nodes[0]);//avoid memory leaks
            // Children are removed from last to first so indices stay valid while the collection
            // shrinks. The root node itself is kept.
            for (int i = treeView.Nodes[0].Nodes.Count - 1; i >= 0; i--) //delete all child
            {
                treeView.Nodes[0].Nodes[i].Remove();
            }
        }


        /// <summary>
        /// Open auto discovery setup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void autoDiscoverInterfaceSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            obviBex.dialog.AssignIP.AutoDiscoverySetup autoSetup = new obviBex.dialog.AssignIP.AutoDiscoverySetup();
            autoSetup.ShowDialog();
        }

        private void Main_Resize(object sender, EventArgs e)
        {
            int newWidth = 250;
            // The panel width is button1 width plus 75. For example, a button 150 wide gives 225.
            // With the panel's vertical scroll bar visible the distance is container width minus
            // 244 (17 for the bar), otherwise minus 227. So an 800-wide container gives 556 or
            // 573.
            newWidth = button1.Width + 75;

            // The state is recorded on every resize so tray restores can return the window to it.
            _LastWndState = this.WindowState;
            // The splitter is moved only while the form is live and visible and the container is
            // wider than the panel plus 20, which keeps the distance positive.
            if (!this.IsDisposed && this.Visible && this.splitContainer1.Width > (newWidth + 2 + 17 + 1))
            {
                if (collapsiblePanelBar1.VerticalScroll.Visible)
                {
                    splitContainer1.SplitterDistance = splitContainer1.Width - (newWidth + 2 + 17);
                }
                else
                {
                    splitContainer1.SplitterDistance = splitContainer1.Width - (newWidth + 2);
                }
            }
        }

        /// <summary>
        /// Show the app from system tray
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click cycles through three cases: a hidden window is shown in its saved
            // state, a minimized window is restored to Normal, and any other window is hidden to
            // the tray after its state is saved.
            if (!this.Visible)
            {
                this.Visible = true;
                this.WindowState = _LastWndState;
                this.Activate();
            }
            else
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                    this.Activate();
                }
                else
                {
                    this._LastWndState = this.WindowState;
                    this.Hide();
                }
            }
        }

        private void minimizeOnCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem cm = (ToolStripMenuItem)sender;
            // The setting is written and persisted only when the checked state actually differs
            // from the stored value.
            if (obviBex.Properties.Settings.Default.notify_MinimizeOnClose != cm.Checked)
            {
                obviBex.Properties.Settings.Default.notify_MinimizeOnClose = cm.Checked;
                obviBex.Properties.Settings.Default.Save();
            }
        }

        private void cms_Notify_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The check mark is refreshed from the stored setting each time the tray menu opens,
            // so it never shows a stale value.
            minimizeOnCloseToolStripMenuItem.Checked = obviBex.Properties.Settings.Default.notify_MinimizeOnClose;
        }

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This behaves like the tray double-click but never hides the window.
            if (!this.Visible)
            {
                this.Visible = true;
                this.WindowState = _LastWndState;
                this.Activate();
            }
            else if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
                this.Activate();
            }
        }

        private void hideToTrayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The state is saved before hiding so restoring returns to normal or maximized as it
            // was.
            _LastWndState = this.WindowState;
            this.Hide();
        }

        public String getPrinterAppMode(ObviBexer printer, StatusRequestDict status)
        {
            String appMode = "";
            // The cursor is reset first because the device query below runs only while the cursor
            // is Default.
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // Models other than CL4NX return plain "Std" or "Non-Std" straight away. For CL4NX the
            // label starts from the cached Protocol: "SBPL" with StandardProtocol true gives "SBPL
            // Std", any protocol containing "AUTO" gives "AUTO Std" or "AUTO Non-Std", and other
            // protocols pass through unchanged.
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                appMode = printer.Protocol;
                if (printer.Protocol.Equals("SBPL"))
                {
                    if (!printer.StandardProtocol)
                    {
                        appMode += " Non-Std";
                    }
                    else
                    {
                        appMode += " Std";
                    }
                }
                else if (printer.Protocol.Contains("AUTO"))
                {
                    if (!printer.StandardProtocol)
                    {
                        appMode = "AUTO" + " Non-Std";
                    }
                    else
                    {
                        appMode = "AUTO" + " Std";
                    }
                }
            }
            else
            {
                if (!printer.StandardProtocol)
                {
                    appMode = "Non-Std";
                }
                else
                {
                    appMode = "Std";
                }
                return appMode;
            }

            // Without status monitoring the cached label is returned and the printer is never
            // queried.
            if (!printer.StatusMonitoring)
            {
                return appMode;
            }

            // requeryTimes counts consecutive NOT_CONNECTED statuses, and any other status resets
            // it. The first not-connected call raises it to 1 and continues, while the second
            // raises it to 2 and returns the cached label, so at most one query is attempted per
            // outage.
            if (printer.Model.Equals(ObviBexer.CL4NXSeries)
                && status.Status.Contains(StatusRequestDict.NOT_CONNECTED))
            {
                ++requeryTimes;

                if (requeryTimes > 1)
                {
                    return appMode;
                }
            }
            else
            {
                requeryTimes = 0;
            }

            // A query happens only when previousStatus contains NOT_CONNECTED and the cursor is
            // Default. The wait cursor set next also keeps a re-entrant call from starting a
            // second query.
            if (printer.Model.Equals(ObviBexer.CL4NXSeries) && previousStatus.Contains(StatusRequestDict.NOT_CONNECTED)
                   && this.Cursor.Equals(System.Windows.Forms.Cursors.Default))
            {
                try
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    //app mode command
                    ConfigurationGetter cg = null;
                    {
                        cg = new ConfigurationGetter(printer);
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        if (cg != null && cg.ConfigDict != null)
                        {
                            // The configuration is cast to the CL4NX type. The printer's Protocol
                            // is overwritten with the reported mode, and standardness now comes
                            // from SB_STDCODE, where "1" means Non-Std, rather than from
                            // StandardProtocol.
                            CL4NXConfigDict cd = (CL4NXConfigDict)cg.ConfigDict;
                            appMode = cd.AppMode;
                            printer.Protocol = appMode;
                            if (appMode.Equals("SBPL"))
                            {
                                if (cd.SB_STDCODE.Equals("1"))
                                {
                                    appMode += " Non-Std";
                                }
                                else
                                {
                                    appMode += " Std";
                                }
                            }
                            else if (appMode.Contains("AUTO"))
                            {
                                // For AUTO the stored Protocol is AppModeAuto prepended to the
                                // mode, while the returned label is shortened to "AUTO Std" or
                                // "AUTO Non-Std".
                                printer.Protocol = cd.AppModeAuto + appMode;
                                if (cd.SB_STDCODE.Equals("1"))
                                {
                                    appMode = "AUTO" + " Non-Std";
                                }
                                else
                                {
                                    appMode = "AUTO" + " Std";
                                }
                            }
                        }
                    }
                }
                catch (Exception mflee) { log.Debug("getPrinterAppMode(ObviBexer printer , StatusRequestDict status) - Exception : " + mflee.Message); }
                finally { this.Cursor = System.Windows.Forms.Cursors.Default; }
            }
            // If the query failed, this is still the label built from the cached Protocol, since
            // the exception is only logged and the finally block restores the cursor.
            return appMode;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are disposed only on an explicit Dispose, not when called from a
            // finalizer, and base disposal always runs afterwards.
            if( disposing )
            {
				if (components != null) 
				{
					components.Dispose();
				}
            }
            base.Dispose( disposing );
        }
        #endregion
    }
}
