/*
 * Part of the main form that manages the printer tree and the per-printer tasks started from it.
 * startAutoDiscovery resets shared counters and launches four discovery threads. Each thread
 * passes its results to doAddPrinter under lock(this), which skips duplicates, makes names unique,
 * adds tree nodes through Invoke delegates on the UI thread and starts status threads. The last
 * thread to finish restores the cursor. The other methods act on the selected node or
 * currentSelectedPrinter: deleting printers, choosing a firmware download form by model and
 * interface, opening configuration, label and head dialogs while pausing the status thread, and
 * pushing a saved profile to every printer of the same model.
 */
namespace obviBex
{
    using log4net;
    using Salamander.Windows.Forms;
    using obviBex.dialog;
    using obviBex.dialog.FirmwareDownload;
    using obviBex.Resources.MultiLanguage;
    using obviBex.Utils;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Main : Form
    {
        /// <summary>
        /// Renames discovered printers from a text file of "MAC=name" lines and returns the same
        /// list it was given. The whole file is read before any renaming. Printers without a
        /// matching MAC keep their PsName. Any exception from reading or matching ends the loop and
        /// returns the list as it stands, so printers earlier in the list may already be renamed
        /// while later ones are not.
        /// </summary>
        private List<ObviBexer> ModifyPrinterName(List<ObviBexer> dPrinter, string filename)
        {
            List<string> customNamesDB = new List<string>();
            try
            {
                StreamReader fileWithCustomNameofPrinters = File.OpenText(filename);
                while (!fileWithCustomNameofPrinters.EndOfStream)
                {
                    customNamesDB.Add(fileWithCustomNameofPrinters.ReadLine());
                }
                fileWithCustomNameofPrinters.Close();
                // An empty file skips matching, and the list comes back unchanged.
                if (customNamesDB.Count > 0)
                {
                    for (int i = 0; i < dPrinter.Count; i++)
                    {
                        string customPrinterName;
                        customPrinterName = CheckForCustomName(dPrinter[i].MacAddr, customNamesDB);
                        if (!string.IsNullOrEmpty(customPrinterName))
                        {
                            // Only a non-empty result replaces the name, because
                            // CheckForCustomName returns "" when no line matches the MAC.
                            dPrinter[i].PsName = customPrinterName;
                        }

                    }
                }
            }
            catch (Exception e)
            {
                return dPrinter;
            }
            
            
            return dPrinter;
        }

        /// <summary>
        /// Finds the first line whose text before '=' equals the MAC exactly, using a
        /// case-sensitive comparison, and returns a name from it that CheckNameExist does not
        /// report as taken. Returns "" when no line matches. A matching line with no '=' makes
        /// index 1 throw, and the caller's catch handles that. Text after a second '=' is ignored.
        /// </summary>
        private string CheckForCustomName(string customPrinterMAC, List<string> allPrinterNames)
        {
            string storeCustomName = "";

            for (int i = 0; i < allPrinterNames.Count; i++)
            {
                string[] customNamesMAC = allPrinterNames[i].Split('=');

                if (customNamesMAC[0].Equals(customPrinterMAC))
                {
                    // A taken custom name gets a counter appended directly, with no separator. For
                    // example, if "Dock" and "Dock1" both exist, the loop tries "Dock1", then
                    // "Dock2", and returns "Dock2".
                    if (CheckNameExist(customNamesMAC[1]))
                    {
                        int counter = 1;
                        string temp = customNamesMAC[1] + counter;
                        bool nameExist = true;
                        while (nameExist)
                        {
                            if (CheckNameExist(temp))
                            {
                                counter += 1;
                                temp = customNamesMAC[1] + counter;
                            }
                            else
                            {
                                storeCustomName = temp;
                                nameExist = false;
                            }
                        }
                    }
                    else
                    {
                        storeCustomName = customNamesMAC[1];
                    }



                    // Stops at the first matching line, so later lines for the same MAC have no
                    // effect.
                    break;
                }
            }

            return storeCustomName;
        }

        /// <summary>
        /// Merges a batch of discovered printers into the tree and updates the running discovery
        /// total. The discovery threads call it inside lock(this), so batches never interleave. All
        /// tree changes go through Invoke, so this method can run on a worker thread.
        /// </summary>
        public void doAddPrinter(List<ObviBexer> dPrinter)
        {
            // The custom-name file sits in the data folder under the executable's path. When the
            // file is present, names are applied before duplicate and name checks, so a custom
            // name can still receive a " - n" suffix below.
            var staticPri = System.IO.Path.Combine(CommonUtilities.getExecutablePath() + @"\data\", "StaticPrinterName.txt");
            if (File.Exists(staticPri) && dPrinter.Count > 0)
            {
                dPrinter = ModifyPrinterName(dPrinter, staticPri);
            }

            int newTotal = 0;
            if ((dPrinter != null) && (dPrinter.Count > 0))
            {
                for (int i = 0; i < dPrinter.Count; i++)
                {
                    //Check for duplicate printers using macAddr/IP Address/USB Port
                    bool nodeFound = false;

                    // A non-null return means a tree node already represents this printer. That
                    // printer is then skipped entirely: it is not renamed, added, started or
                    // counted.
                    string duplicatePoint = CommonUtilities.isTreeNodeExist(dPrinter[i], mainTreeNode, false);
                    nodeFound = (duplicatePoint != null) ? true : false;



                    if (nodeFound == false)
                    {
                        // Repeats until the name is free. A name without a numeric part after its
                        // last '-' gets " - 1" appended. Otherwise the text after the dash is
                        // parsed and incremented. For example, "Printer" becomes "Printer - 1".
                        // Then " 1" after the dash parses as 1, so the next try is "Printer -" + "
                        // " + "2" = "Printer - 2".
                        while (CheckNameExist(dPrinter[i].PsName))
                        {
                            int pos = dPrinter[i].PsName.LastIndexOf('-');
                            int curNumber = 0;
                            if ((pos != -1) && Int32.TryParse(dPrinter[i].PsName.Substring(pos + 1), out curNumber))
                            {
                                dPrinter[i].PsName = dPrinter[i].PsName.Substring(0, pos + 1) + " " + (curNumber + 1).ToString();
                            }
                            else
                            {
                                dPrinter[i].PsName = dPrinter[i].PsName + " - 1";
                            }

                        }
                    }

                    if (nodeFound == false)
                    {
                        // The node is built on this thread and attached to the tree on the UI
                        // thread through the add-node delegate.
                        TreeNode node = addNewPrinterNode(dPrinter[i]);
                        Invoke(this.m_DelegateAddNode, new object[] { node });

                        // MB200I and MB400I on LAN or USB only get a one-time node update with a
                        // null status. On any other interface they get a status thread.
                        if ((dPrinter[i].Model.Equals(ObviBexer.MB200I)) || (dPrinter[i].Model.Equals(ObviBexer.MB400I)))
                        {
                            if (dPrinter[i].InterfaceType.Equals("LAN INTERFACE"))
                            {
                                StatusRequestDict status = null;
                                Invoke(this.m_DelegateUpdateTreeNode, new object[] { dPrinter[i], status });
                            }
                            else if (dPrinter[i].InterfaceType.Equals("USB INTERFACE"))
                            {
                                StatusRequestDict status = null;
                                Invoke(this.m_DelegateUpdateTreeNode, new object[] { dPrinter[i], status });
                            }
                            else
                            {
                                dPrinter[i].startThread(this);
                            }
                        }
                        else
                        {
                            // For other models, USB gets a one-time node update. LAN turns
                            // StatusMonitoring off before starting the thread. Every other
                            // interface starts the thread with its flag unchanged.
                            if (dPrinter[i].InterfaceType.Equals("USB INTERFACE"))
                            {
                                StatusRequestDict status = null;
                                Invoke(this.m_DelegateUpdateTreeNode, new object[] { dPrinter[i], status });
                            }
                            else if (dPrinter[i].InterfaceType.Equals("LAN INTERFACE"))
                            {
                                dPrinter[i].StatusMonitoring = false;
                                dPrinter[i].startThread(this);
                            }
                            else
                            {
                                dPrinter[i].startThread(this);
                            }
                        }
                        // Counts only printers actually added, so duplicates do not inflate the
                        // "new printers found" total.
                        newTotal++;
                    }


                }
            }


            // startAutoDiscovery sets the flag to -1. The first batch to arrive only records its
            // count and returns without updating the label. Each later batch adds its count and
            // shows the cumulative total. For example, batches of 2, 0 and 3 show "2 …" and then
            // "5 …".
            if (DiscoveryThreadFlag == -1)
            {
                DiscoveryThreadFlag = newTotal;
                return;
            }
            else
            {
                DiscoveryThreadFlag = DiscoveryThreadFlag + newTotal;
            }

            // The status text is the running total followed by the localized "new printer found"
            // string, and it is passed with true so the tree is expanded.
            string str = "" + DiscoveryThreadFlag + " " + LanguageStrings.Main_NewPrnFound;

            Invoke(this.m_DelegateExpandTreeView, new Object[] { true, str });
        }

        /// <summary>
        /// Builds, but does not attach, a tree node for a printer at folder level "0". The text is
        /// "(Model - code) PsName", where the code comes from getPrinterAppMode with a
        /// NOT_CONNECTED status. For example, this gives "(CL6 - X) Line A" if getPrinterAppMode
        /// returns "X". Tag holds the printer, and Name holds its PsName.
        /// </summary>
        internal TreeNode addNewPrinterNode(ObviBexer printer)
        {
            printer.FolderLevel = "0";
            TreeNode node = new TreeNode();
            StatusRequestDict status = new StatusRequestDict();
            status.Status = StatusRequestDict.NOT_CONNECTED;
            string mbcode = getPrinterAppMode(printer, status);
            node.Text = "(" + printer.Model + " - " + mbcode + ") " + printer.PsName;


            node.Tag = printer;
            node.Name = printer.PsName;
            // The state icon reflects the interface. An interface string matching none of the four
            // leaves StateImageIndex at its default.
            if (printer.InterfaceType.Equals("LAN INTERFACE"))
            {
                node.StateImageIndex = TREENODE_LAN_ICON;
            }
            else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
            {
                node.StateImageIndex = TREENODE_PARALLEL_ICON;
            }
            else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
            {
                node.StateImageIndex = TREENODE_SERIAL_ICON;
            }
            else if (printer.InterfaceType.Equals("USB INTERFACE"))
            {
                node.StateImageIndex = TREENODE_USB_ICON;
            }
            node.ImageIndex = TREENODE_PRINTER_ICON;
            node.SelectedImageIndex = TREENODE_PRINTER_ICON;

            // Sets the tooltip by model. Each branch checks one model constant or a pair of them,
            // and the first match wins.
            if ((printer.Model.Equals(ObviBexer.CLSERIES)) || (printer.Model.Equals(ObviBexer.CL6Series)))
            {
                node.ToolTipText = "CL Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.CL4NXSeries)))
            {
                node.ToolTipText = "CL4Nx Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.M59Series)))
            {
                node.ToolTipText = "M5900RVe Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.GZSeries)))
            {
                node.ToolTipText = "GZ Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.CG2Series)))
            {
                node.ToolTipText = "CG2 Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.CG4Series)))
            {
                node.ToolTipText = "CG4 Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.CZ4Series)))
            {
                node.ToolTipText = "CZ4 Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.HR2Series)))
            {
                node.ToolTipText = "HR2 Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.D5Series)))
            {
                node.ToolTipText = "D5 Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.GTSeries)))
            {
                node.ToolTipText = "GT Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.GLSeries)))
            {
                node.ToolTipText = "GL Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.CTSeries)))
            {
                node.ToolTipText = "CT Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.MB200I)) || (printer.Model.Equals(ObviBexer.MB400I)))
            {
                node.ToolTipText = "MB Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.LMSeries)))
            {
                node.ToolTipText = "LM Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.M10ESeries)))
            {
                node.ToolTipText = "M-10e Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.M84PROSeries)))
            {
                node.ToolTipText = "M84Pro Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.M84xxSESeries)))
            {
                node.ToolTipText = "M84xxSe Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.S84Series)))
            {
                node.ToolTipText = "S84 Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.S84EXSeries)))
            {
                node.ToolTipText = "S84ex Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.S86EXSeries)))
            {
                node.ToolTipText = "S86ex Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.DR308e)))
            {
                node.ToolTipText = "DR308e Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.OKIT400Series)) || (printer.Model.Equals(ObviBexer.OKIT410Series)))
            {
                node.ToolTipText = "OKIDATA Series Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.LTSeries)))
            {
                node.ToolTipText = "LT408 Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.LE8Series)))
            {
                node.ToolTipText = "LE8xx Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.TH2Series)))
            {
                node.ToolTipText = "TH2 Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.GY412)))
            {
                node.ToolTipText = "GY412 Printer";
            }
            else if ((printer.Model.Equals(ObviBexer.CL6PlusSeries)))
            {
                node.ToolTipText = "CL6Plus Printer";
            }
            else
            {
                // A model matching none of the branches gets a grey background and the localized
                // unknown-model tooltip.
                node.BackColor = Color.Gainsboro;
                node.ToolTipText = LanguageStrings.Main_UnknownModel;
                node.ImageIndex = TREENODE_PRINTER_ICON;
                node.SelectedImageIndex = TREENODE_PRINTER_ICON;
            }
            return node;
        }

        /// <summary>
        /// Checks whether a LAN printer with this IP address is already in the tree by building a
        /// temporary printer holding only the interface type and IP. When a match is found and
        /// msgBox is true, the text returned by the lookup is shown as an error.
        /// </summary>
        private bool isNodeFound(string ipAddress, bool msgBox)
        {
            bool nodeFound = false;

            string duplicatePoint = CommonUtilities.isTreeNodeExist(new ObviBexer() { InterfaceType = "LAN INTERFACE", IpAddr = ipAddress }, mainTreeNode);
            nodeFound = (duplicatePoint != null) ? true : false;

            if (nodeFound == true && msgBox == true)
            {
                MessageBox.Show(duplicatePoint, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return nodeFound;
        }

        /// <summary>
        /// Its parameters match the object array that doAddPrinter passes through
        /// m_DelegateExpandTreeView: expand or collapse the whole tree, then set the status label.
        /// </summary>
        private void expandTreeView(bool flag, string str)
        {
            if (flag) this.treeView.ExpandAll();
            else this.treeView.CollapseAll();
            this.statusLabel.Text = str;
        }

        /// <summary>
        /// Removes the selected printer after a Yes/No confirmation. With no selected node, or a
        /// tag that is not an ObviBexer, an exception is thrown here, and the catch logs it and
        /// shows the generic message.
        /// </summary>
        private void doDeletePrinter()
        {
            try
            {
                ObviBexer targetPrinter = (ObviBexer)this.treeView.SelectedNode.Tag;
                if (targetPrinter != null)
                {
                    string printerName = targetPrinter.PsName;
                    DialogResult result = MessageBox.Show(LanguageStrings.Main_RemovePrnQ1 + " (" + printerName + ") " + LanguageStrings.Main_RemovePrnQ2 + "?",
                        LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Removal also requires currentSelectedNodeIndex to be set (not -1), in
                    // addition to a Yes answer.
                    if ((result == DialogResult.Yes) && (currentSelectedNodeIndex != -1))
                    {
                        // The printer's thread is stopped before its node leaves the tree. The
                        // panels are then hidden and the selection cleared, so no view keeps
                        // showing the removed printer.
                        targetPrinter.stopThread();
                        this.treeView.SelectedNode.Remove();
                        this.infoPanel.Visible = false;
                        this.taskPanel.Visible = false;
                        this.toolPanel.Visible = false;
                        this.currentSelectedPrinter = null;
                    }
                }
            }
            catch (Exception e)
            {
                log.Error("Main(doDeletePrinter): " + e.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting,
                        LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Starts one discovery pass across four sources on separate threads. The counters must be
        /// reset here before any thread starts, because each thread's doAddPrinter and finally
        /// block read them.
        /// </summary>
        private void startAutoDiscovery()
        {
            this.Cursor = Cursors.WaitCursor;
            // -1 tells doAddPrinter that the next batch is the first of this pass.
            DiscoveryThreadFlag = -1;
            ExistingIPs = new List<string>();
            // Collects the IPs of printers already under the first root node. This requires the
            // tree to have at least one root node.
            CommonUtilities.GetIPsfrTreeNode(ref ExistingIPs, treeView.Nodes[0]);

            // Must equal the number of threads started below. Each thread decrements it once, and
            // the one that brings it to 0 restores the cursor.
            DiscoveryThreadDoneCnt = 4;

            Thread t1 = new Thread(new ThreadStart(doAutoDiscovery));
            // Each thread copies the caller's UI culture so that the localized LanguageStrings
            // messages it shows match the interface language.
            t1.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            t1.Start();

            Thread t2 = new Thread(new ThreadStart(doGLAutoDiscovery));
            t2.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            t2.Start();

            Thread t3 = new Thread(new ThreadStart(doUSBAutoDiscovery));
            t3.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            t3.Start();

            Thread t4 = new Thread(new ThreadStart(doTELRIVIAAutoDiscovery));
            t4.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;

            // The fourth thread starts only after the caller itself sleeps 3 seconds, so this
            // method blocks its own thread for that time.
            Thread.Sleep(3000);
            t4.Start();
        }

        /// <summary>
        /// Worker for the first discovery source. The pattern is the same in all four workers:
        /// fetch the list outside the lock, then add it under lock(this). Adding under the lock
        /// keeps name checks and the running total consistent across threads. Errors are logged and
        /// reported. The finally block always decrements the done counter, so the cursor is
        /// restored even after a failure.
        /// </summary>
        private void doAutoDiscovery()
        {
            try
            {
                List<ObviBexer> dPrinters = CommonUtilities.getDiscoverSilexPrinter();

                lock (this)
                {
                    doAddPrinter(dPrinters);
                }
            }
            catch (Exception e)
            {
                log.Error("Main(doAutoDiscovery): " + e.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting,
                        LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                lock (this)
                {
                    // The decrement and the zero test share the lock, so exactly one thread sees 0
                    // and resets the cursor through the UI-thread delegate.
                    DiscoveryThreadDoneCnt--;
                    if (DiscoveryThreadDoneCnt == 0)
                        Invoke(this.m_DelegateChangeCursor, new Object[] { Cursors.Default });
                }
            }
        }

        private void doGLAutoDiscovery()
        {
            try
            {
                List<ObviBexer> dPrinters = CommonUtilities.getDiscoverGLPrinter();

                lock (this)
                {
                    doAddPrinter(dPrinters);
                }
            }
            catch (Exception e)
            {
                log.Error("Main(doGLAutoDiscovery): " + e.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting,
                        LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                lock (this)
                {
                    DiscoveryThreadDoneCnt--;
                    if (DiscoveryThreadDoneCnt == 0)
                        Invoke(this.m_DelegateChangeCursor, new Object[] { Cursors.Default });
                }
            }
        }
        private void doUSBAutoDiscovery()
        {
            try
            {
                List<ObviBexer> dPrinters = CommonUtilities.getDiscoverUSBPrinters();

                lock (this)
                {
                    doAddPrinter(dPrinters);
                }
            }
            catch (Exception e)
            {
                log.Error("Main(doUSBAutoDiscovery): " + e.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting,
                        LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                lock (this)
                {
                    DiscoveryThreadDoneCnt--;
                    if (DiscoveryThreadDoneCnt == 0)
                        Invoke(this.m_DelegateChangeCursor, new Object[] { Cursors.Default });
                }
            }
        }
        void doTELRIVIAAutoDiscovery()
        {
            try
            {
                List<ObviBexer> dPrinters = CommonUtilities.getDiscoverObviBexer();
                lock (this)
                {
                    doAddPrinter(dPrinters);
                }
            }
            catch (Exception e)
            {
                log.Error("Main(doTELRIVIAAutoDiscovery): " + e.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting,
                        LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                lock (this)
                {
                    DiscoveryThreadDoneCnt--;
                    if (DiscoveryThreadDoneCnt == 0)
                        Invoke(this.m_DelegateChangeCursor, new Object[] { Cursors.Default });
                }
            }
        }

        /// <summary>
        /// Opens the manual firmware download dialog modally for the given printer, using the
        /// form's current fwDownload_mode.
        /// </summary>
        public void doManualDownload(ObviBexer printer)
        {
            FWDownloadManual fwManualDwn = new FWDownloadManual(printer, fwDownload_mode);
            fwManualDwn.StartPosition = FormStartPosition.CenterScreen;
            fwManualDwn.ShowDialog();
        }
        /// <summary>
        /// Throw Download FW
        /// </summary>
        private void doFirmwareDownload()
        {
            // Uses "as", so a tag that is not an ObviBexer gives null here instead of throwing.
            ObviBexer printer = (this.treeView.SelectedNode != null) ? this.treeView.SelectedNode.Tag as ObviBexer : null;
            // The tool is recorded as recently used, and the recent-tools list reloaded, before
            // the selection is validated, so this happens even when the download is refused below.
            preferences.addQueue("FirmwareDownload");
            loadRecentlyUsedTools(preferences.QueueList);

            // Requires a selected printer node rather than a folder or globe node, and a model
            // other than TH2. Anything else gets the "select a printer" warning.
            if (((this.treeView.SelectedNode != null) && (this.treeView.SelectedNode.ImageIndex != TREENODE_FOLDER_ICON) &&
                     this.treeView.SelectedNode.ImageIndex != TREENODE_GLOBE_ICON && !printer.Model.Equals(ObviBexer.TH2Series)))
            {
                ObviBexer printerInfo = (ObviBexer)this.treeView.SelectedNode.Tag;
                currentSelectedPrinter = printerInfo;

                FWDownloadBase fwForm = null;
                if ((printerInfo.Model.Equals(ObviBexer.MB200I)) || (printerInfo.Model.Equals(ObviBexer.MB400I)) || (printerInfo.Model.Equals(ObviBexer.MB410I)))
                {
                    // MB models are refused on LAN and USB with an information message. On any
                    // other interface they use their own download form.
                    if ((printerInfo.InterfaceType.Equals("LAN INTERFACE")) || (printerInfo.InterfaceType.Equals("USB INTERFACE")))
                        MessageBox.Show(LanguageStrings.Main_MBOnlyRS232,
                           LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                    {
                        MBFirmwareDownload mbFwDwn = null;
                        mbFwDwn = new MBFirmwareDownload(printerInfo, this);
                        mbFwDwn.StartPosition = FormStartPosition.CenterScreen;
                        mbFwDwn.ShowDialog();
                    }
                }
                else
                {
                    // GL on LAN or USB, CL4NX, S84EX and S86EX skip the mode question and go
                    // straight to the model form below.
                    if (!((printerInfo.Model == ObviBexer.GLSeries) && ((printerInfo.InterfaceType == "LAN INTERFACE") || (printerInfo.InterfaceType == "USB INTERFACE"))) &&
                            !printerInfo.Model.Equals(ObviBexer.CL4NXSeries) &&
                            !printerInfo.Model.Equals(ObviBexer.S84EXSeries) && !printerInfo.Model.Equals(ObviBexer.S86EXSeries)
                        )
                    {
                        FWDownlaodModeAsk modeSelection = new FWDownlaodModeAsk();
                        modeSelection.ShowDialog();
                        
                        int selectMode = modeSelection.BootDownloadModeState();
                        // Modes 1 and 4 open the boot download form, with 4 passing true, and
                        // return. Mode 3 returns without any download. Any other value continues
                        // to the model-specific form.
                        if (selectMode == 1 || selectMode == 4)
                        {
                            BootFWDownload bootMode = new BootFWDownload(this, printerInfo, 
                                                        selectMode == 4);
                            bootMode.StartPosition = FormStartPosition.CenterScreen;
                            bootMode.ShowDialog();
                            treeView.Focus();
                            return;
                        }
                        else if (selectMode == 3)
                        {
                            return;
                        }
                    }

                    // Chooses the download form by model, taking the first match. A model listed
                    // in none of these branches leaves fwForm null, so no dialog opens.
                    if (printerInfo.Model.Equals(ObviBexer.CTSeries))
                    { fwForm = new FWDownload_CT(this, printerInfo); }
                    else if (printerInfo.Model.Equals(ObviBexer.CW4Series))
                    { fwForm = new FWDownload(this, printerInfo); }
                    else if (printerInfo.Model.Equals(ObviBexer.LMSeries))
                    { fwForm = new FWDownload_LM(this, printerInfo); }
                    else if (printerInfo.Model.Equals(ObviBexer.GLSeries))
                    { fwForm = new FWDownload_GL(this, printerInfo); }
                    else if (printerInfo.Model.Equals(ObviBexer.CL6Series) ||
                        printerInfo.Model.Equals(ObviBexer.CLSERIES) ||
                        printerInfo.Model.Equals(ObviBexer.GZSeries) ||
                        printerInfo.Model.Equals(ObviBexer.GTSeries) ||
                        printerInfo.Model.Equals(ObviBexer.S84Series) ||
                        printerInfo.Model.Equals(ObviBexer.LTSeries) ||
                        printerInfo.Model.Equals(ObviBexer.DR308e) ||
                        printerInfo.Model.Equals(ObviBexer.M10ESeries) ||
                        printerInfo.Model.Equals(ObviBexer.M84PROSeries) ||
                        printerInfo.Model.Equals(ObviBexer.M84xxSESeries) ||
                        printerInfo.Model.Equals(ObviBexer.CG2Series) ||
                        printerInfo.Model.Equals(ObviBexer.CG4Series) ||
                        printerInfo.Model.Equals(ObviBexer.D5Series) ||
                        printerInfo.Model.Equals(ObviBexer.LE8Series) ||
                        printerInfo.Model.Equals(ObviBexer.TG3Series) ||
                        printerInfo.Model.Equals(ObviBexer.GY412) ||
                        printerInfo.Model.Equals(ObviBexer.CZ4Series) ||
                        printerInfo.Model.Equals(ObviBexer.HR2Series) ||
                        printerInfo.Model.Equals(ObviBexer.M59Series) ||
                        printerInfo.Model.Equals(ObviBexer.CL4NXSeries) ||
                        printerInfo.Model.Equals(ObviBexer.S84Series) ||
                        printerInfo.Model.Equals(ObviBexer.S84EXSeries) ||
                        printerInfo.Model.Equals(ObviBexer.S86EXSeries))
                    { fwForm = new FWDownload(this, printerInfo); }
                }

                if (fwForm != null)
                {
                    fwForm.StartPosition = FormStartPosition.CenterScreen;
                    fwForm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show(LanguageStrings.Main_SelPrn4FWDwn, LanguageStrings.Main_SelPrn4Dwn,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            treeView.Focus();
        }

        /// <summary>
        /// Opens a non-modal configuration window for the selected printer, keeping at most one per
        /// PsName in configForms. If one is already open under that name, nothing happens.
        /// </summary>
        private void getPrinterConfiguration()
        {
            ObviBexer printerInfo = currentSelectedPrinter;
            if (printerInfo == null)
            {
                return;
            }

            ConfigurationInfo confForm = null;
            if (!configForms.ContainsKey(printerInfo.PsName))
            {
                confForm = new ConfigurationInfo();

                // Stop thread if printer status got disabled before reading configuration
                if (checkPrinterToStartThread(printerInfo))
                {
                    printerInfo.stopThread();
                }
                bool stsInit = confForm.init(printerInfo, this);

                // Start thread if printer status got disabled before reading configuration
                if (checkPrinterToStartThread(printerInfo))
                {
                    printerInfo.startThread(this);
                }
                this.Cursor = Cursors.Default;
                if (stsInit == true)
                {
                    confForm.Closed += new EventHandler(configForm_Closed);
                    // The entry is keyed by PsName. configForm_Closed looks it up by the form's
                    // PrinterName, so the two must agree for the entry to be removed on close.
                    configForms.Add(printerInfo.PsName, confForm);
                    confForm.StartPosition = FormStartPosition.CenterParent;
                    confForm.Show();
                }
                else
                {
                    // On failed init the form is not registered, and CONFIGURATION_BUTTON is
                    // passed to the button-control delegate on the UI thread.
                    Invoke(this.m_DelegateControlButton, new Object[] { CONFIGURATION_BUTTON });
                }
            }
        }

        /// <summary>
        /// Frees the slot in configForms when a configuration window closes, so the same printer
        /// can open a new one. The form is disposed before its entry is removed.
        /// </summary>
        private void configForm_Closed(object sender, EventArgs e)
        {
            string psName = ((ConfigurationInfo)sender).PrinterName;
            if (configForms.ContainsKey(psName))
            {
                configForms[psName].Dispose();
                configForms[psName] = null;
                configForms.Remove(psName);
            }
        }

        /// <summary>
        /// Works like getPrinterConfiguration: it pauses and restarts the status thread around
        /// init. It differs in that it shows the label dialog modally and keeps no per-printer
        /// registry, replacing labelForm on each call.
        /// </summary>
        private void getLabelConfiguration()
        {
            ObviBexer printerInfo = currentSelectedPrinter;
            if (printerInfo == null)
            {
                return;
            }

            labelForm = new LabelInfo();

            // Stop thread if printer status got disabled before reading configuration
            if (checkPrinterToStartThread(printerInfo))
            {
                printerInfo.stopThread();
            }
            bool stsLabelInit = labelForm.init(printerInfo, this);

            // Start thread if printer status got disabled before reading configuration
            if (checkPrinterToStartThread(printerInfo))
            {
                printerInfo.startThread(this);
            }
            this.Cursor = Cursors.Default;
            if (stsLabelInit == true)
            {
                labelForm.StartPosition = FormStartPosition.CenterScreen;
                labelForm.ShowDialog();
            }
            else
            {
                // Failed init passes LABEL_CONFIG_BUTTON to the button-control delegate.
                Invoke(this.m_DelegateControlButton, new Object[] { LABEL_CONFIG_BUTTON });
            }
        }
        /// <summary>
        /// Get printer head info
        /// </summary>
        private void getPrinterHeadInfo()
        {
            // Reuses the existing printHeadForm instance, initialising it for the current printer.
            // On failure it passes PRINT_HEAD_BUTTON to the button-control delegate.
            ObviBexer printerInfo = currentSelectedPrinter;
            bool stsHeadInfo = printHeadForm.init(printerInfo, this);
            
            this.Cursor = Cursors.Default;
            if (stsHeadInfo == true)
            {
                printHeadForm.StartPosition = FormStartPosition.CenterScreen;
                printHeadForm.ShowDialog();
            }
            else
            {
                Invoke(this.m_DelegateControlButton, new Object[] { PRINT_HEAD_BUTTON });
            }
        }
        /// <summary>
        /// check printer to stop/start status thread
        /// </summary>
        /// <param name="printer">TELRIVIA printer</param>
        /// <returns>get check result</returns>
        private bool checkPrinterToStartThread(ObviBexer printer)
        {
            // MB200I, MB400I and MB410I always give false, so their threads are never paused
            // around configuration reads. For any other model the result is its StatusMonitoring
            // flag.
            bool result = false;
            if (!printer.Model.Equals(ObviBexer.MB200I) && !printer.Model.Equals(ObviBexer.MB400I) && !printer.Model.Equals(ObviBexer.MB410I))
                result = printer.StatusMonitoring;
            return result;
        }

        /// <summary>
        /// Applies an edited printer to the current node. The text here is "(Model) PsName",
        /// without the code that addNewPrinterNode includes. A background colour of Empty restores
        /// the default for known models. The tree is repainted before the info panel is refreshed.
        /// </summary>
        public void setEditedPrinter(ObviBexer printer)
        {
            currentSelectedNode.Tag = printer;
            currentSelectedNode.Text = "(" + printer.Model + ") " + printer.PsName;
            currentSelectedNode.Name = printer.PsName;
            currentSelectedNode.SelectedImageIndex = TREENODE_PRINTER_ICON;
            currentSelectedNode.ImageIndex = TREENODE_PRINTER_ICON;
            if (printer.Model == ObviBexer.UNKNOWN)
            {
                currentSelectedNode.BackColor = Color.Gainsboro;
            }
            else
            {
                currentSelectedNode.BackColor = Color.Empty;
            }
            treeView.Refresh();
            displayPrinterInfo(printer);
        }

        /// <summary>
        /// Loads an XML profile and sends its command through setPGCommand to every printer that
        /// SameModelInGroup returns for the current printer's model. This runs synchronously, so
        /// the wait cursor stays up until every send has returned.
        /// </summary>
        private void applyPrinterConfAllSameLevel(object sender, EventArgs e)
        {
            OpenFileDialog ofgDialog = new OpenFileDialog();

            ofgDialog.Title = LanguageStrings.Main_OpenProfile;
            ofgDialog.InitialDirectory = @"c:\";
            ofgDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            ofgDialog.FilterIndex = 1;
            ofgDialog.RestoreDirectory = true;

            if (ofgDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = ofgDialog.FileName;
                if ((filename == null) || (filename.Equals("")))
                {
                    MessageBox.Show(LanguageStrings.Main_InvalidFilename,
                        LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                this.Cursor = Cursors.WaitCursor;
                PrinterProfile profile = new PrinterProfile(currentSelectedPrinter, filename);
                List<ObviBexer> printers = SameModelInGroup(currentSelectedPrinter.Model);


                // Collects one "PsName : status" line per printer under a heading, and shows them
                // all in a single message box at the end.
                String statusMemo = LanguageStrings.Main_ApplySettingStatus + Environment.NewLine + Environment.NewLine;
                ObviBexer printer;
                for (int i = 0; i < printers.Count; i++)
                {
                    printer = printers[i];
                    String status = CommonUtilities.setPGCommand(printer, profile.getCmd());
                    statusMemo += printer.PsName + " : " + status + Environment.NewLine;
                }
                this.Cursor = Cursors.Default;

                MessageBox.Show(statusMemo, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region Image Button Event Routine

        private void editImgBtn_MouseHover(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void editImgBtn_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        #endregion

        //Test language function
        private void test()
        {
            // Looks up "File" in the resource set named "Japanese.resx" for the current culture,
            // and assigns it to the menu item keyed "File".
            CultureInfo ci = CultureInfo.CurrentCulture;
            Assembly assembly = Assembly.GetExecutingAssembly();
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("Japanese.resx", assembly);
            menuStrip.Items["File"].Text = rm.GetString("File", ci);
        }

        private void treeView_Leave(object sender, System.EventArgs e)
        {
            int i = 0;
            i++;
        }

        /// <summary>
        /// Opens the print command dialog modally for currentSelectedPrinter.
        /// </summary>
        public void sendPrintCommand(Object sender, EventArgs e)
        {
            PrintCommand printCommandForm = new PrintCommand(currentSelectedPrinter);
            printCommandForm.StartPosition = FormStartPosition.CenterParent;
            printCommandForm.ShowDialog();
        }

        /// <summary>
        /// Adds a tool-link menu entry for each installed program found. Each dictionary value is
        /// used as a folder, and the executables found in it are handed to AddToolLinkMenu with the
        /// entry's key.
        /// </summary>
        private void DynLoadToolLinks()
        {
            Dictionary<string, string> installedTELRIVIAPrograms = CommonUtilities.GetInstalledTELRIVIAPrograms();

            // The flag is set to true before any link is added in this pass.
            FlagFirstToolLink = true;
            foreach (KeyValuePair<string, string> entry in installedTELRIVIAPrograms)
            {
                Dictionary<string, string> exeInstalledPath = CommonUtilities.GetEXEinFolder(entry.Value);
                AddToolLinkMenu(entry.Key, exeInstalledPath);
            }
        }
    }
}
