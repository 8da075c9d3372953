/*
 * Builds the tree view's icon lists from embedded GIF resources, and composes node images that put
 * a printer model picture beside a connection-type picture. It also handles the main form's menu
 * and toolbar clicks: profile export and import as XML, adding and removing printers, expanding
 * and collapsing the tree, and opening tool dialogs. Most tool actions first check that the
 * selected node is a printer, by its image index or its Tag type. They then add the tool to the
 * preferences' recently-used queue, refresh that list and show a modal dialog. Several tools stop
 * the background threads of qualifying printers before their dialog and restart them once it
 * closes, which pauses those threads while the dialog is open.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using System.Resources;
using obviBex.Resources.MultiLanguage;
using System.Diagnostics;
using obviBex.Utils;
using obviBex.dialog;

namespace obviBex
{
    public partial class Main : Form
    {
        /// <summary>
        /// Fills two image lists from resources embedded in the executing assembly. treeImageList
        /// holds model, globe and folder icons; treeConnectionImageList holds connection-type
        /// icons. Images are appended in a fixed order, so each one's position is its index. Code
        /// in this file tells node kinds apart by comparing ImageIndex with the folder and globe
        /// constants, so inserting or reordering an Add call shifts every later index.
        /// </summary>
        private void addTreeImageList()
        {
            // A single failed resource load ends the whole block. The lists then keep only the
            // images added before the failure, and the error is logged rather than thrown.
            try
            {
                // Both lists are replaced with new instances, so calling this again discards any
                // images loaded earlier.
                treeImageList = new ImageList();
                treeConnectionImageList = new ImageList();

                // Loading images
                Assembly assembly = Assembly.GetExecutingAssembly();
                // Resource names take the form default namespace plus folder plus file name. They
                // must match the embedded name exactly, including case, as with "s84.GIF" below.
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.globe.gif")));//0

                // For Printers
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.gif")));//1
                // The same GIF can sit at more than one index. CL.gif is loaded at 2 and 18, and
                // CT.gif at 3 and 11, so nodes of different kinds can show the same picture.
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.CL.gif")));//2
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.CT.gif")));//3
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.GT.gif")));//4
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.MB.gif")));//5
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.gl.gif")));//6

                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.folder.gif")));//7

                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.LM.gif")));//8
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.s84.GIF")));//9

                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.DR.gif")));//10
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.CT.gif")));//11

                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.M10e.gif")));//12
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.M84SE.gif")));//13
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.M84PRO.gif")));//14
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.CG2.gif")));//15
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.CG4.gif")));//16
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.D5.gif")));//17
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.CL.gif")));//18
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.CZ4.gif")));//19
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.HR2.gif")));//20
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.CW4.gif")));//21
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.CL4NX.gif")));//22
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.s84ex.gif")));//23
                treeImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.s86ex.gif")));//24

                // For connection type
                treeConnectionImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.LAN.gif")));//0
                treeConnectionImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.Parallel.gif")));//1
                treeConnectionImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.Serial.gif")));//2
                treeConnectionImageList.Images.Add(Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.USB.gif")));//3
                // The connection icons get a 20x16 cell. treeImageList keeps the ImageList default
                // size.
                treeConnectionImageList.ImageSize = new Size(20, 16);
            }
            catch (System.Exception ex)
            {
                // Only the log records the failure; the tree then shows whatever images were
                // loaded.
                log.Error("Failed to load image for treeView : " + ex);
            }
        
        }

        /// <summary>
        /// This function will combine the printer model image and the connection type image and return it as a single image.
        /// </summary>
        /// <param name="printerModel">Printer Type defined in ObviBexer.cs</param>
        /// <param name="connectionType">Connection type defined in ObviBexer.cs</param>
        /// <returns>An image with the combined connection type model</returns>
        private Image CombineImage(int printerModel, int connectionType)
        {
            // An empty name marks an unknown model or connection type; the check after the two
            // switches treats that case specially.
            String imageName = "";
            String imageName2 = "";

            // Maps the printer type value to a resource file name. Several types share a file: CT
            // and TH2CT both give CT.gif.
            switch (printerModel)
            {
                case (int)ObviBexer.PrinterType.CL:
                    imageName = "CL.gif";
                    break;
                case (int)ObviBexer.PrinterType.CT:
                    imageName = "CT.gif";
                    break;
                case (int)ObviBexer.PrinterType.GT:
                    imageName = "GT.gif";
                    break;
                case (int)ObviBexer.PrinterType.MB:
                    imageName = "MB.gif";
                    break;
                case (int)ObviBexer.PrinterType.GL:
                    imageName = "gl.gif";
                    break;
                case (int)ObviBexer.PrinterType.LM:
                    imageName = "LM.gif";
                    break;
                case (int)ObviBexer.PrinterType.S84:
                    imageName = "s84.GIF";
                    break;
                case (int)ObviBexer.PrinterType.Printer:
                    imageName = "globe.gif";
                    break;
                case (int)ObviBexer.PrinterType.TH2Any:
                    imageName = "printer.gif";
                    break;
                case (int)ObviBexer.PrinterType.Folder:
                    imageName = "folder.gif";
                    break;

                //TH2 series

                case (int)ObviBexer.PrinterType.TH2DR:
                    imageName = "DR.gif";
                    break;
                case (int)ObviBexer.PrinterType.TH2CT:
                    imageName = "CT.gif";
                    break;
                case (int)ObviBexer.PrinterType.TH2M10E:
                    imageName = "M10e.gif";
                    break;
                case (int)ObviBexer.PrinterType.TH2M84SE:
                    imageName = "M84SE.gif";
                    break;
                case (int)ObviBexer.PrinterType.TH2M84PRO:
                    imageName = "M84PRO.gif";
                    break;
                case (int)ObviBexer.PrinterType.TH2CG2:
                    imageName = "CG2.gif";
                    break;
                case (int)ObviBexer.PrinterType.TH2CZ4:
                    imageName = "CZ4.gif";
                    break;
                case (int)ObviBexer.PrinterType.TH2HR2:
                    imageName = "HR2.gif";
                    break;
                case (int)ObviBexer.PrinterType.TH2CW4:
                    imageName = "CW4.gif";
                    break;
                case (int)ObviBexer.PrinterType.TH2CL4NX:
                    imageName = "CL4NX.gif";
                    break;
                case (int)ObviBexer.PrinterType.TH2S84EX:
                    imageName = "s84ex.gif";
                    break;
                case (int)ObviBexer.PrinterType.TH2S86EX:
                    imageName = "s86ex.gif";
                    break;
                // A value with no case leaves imageName empty, so no image is built and the method
                // returns null.
                default:
                    {
                        imageName = "";
                    }
                    break;
            }

            // Maps the connection type to the GIF that is drawn to the right of the model picture.
            // UNAVAILABLE uses blank.gif, which is not among the icons loaded into
            // treeConnectionImageList.
            switch (connectionType)
            {
                case (int)ObviBexer.ConnectionTypes.LAN:
                    imageName2 = "LAN.gif";
                    break;
                case (int)ObviBexer.ConnectionTypes.Parallel:
                    imageName2 = "Parallel.gif";
                    break;
                case (int)ObviBexer.ConnectionTypes.Serial:
                    imageName2 = "Serial.gif";
                    break;
                case (int)ObviBexer.ConnectionTypes.USB:
                    imageName2 = "USB.gif";
                    break;
                case (int)ObviBexer.ConnectionTypes.UNAVAILABLE:
                    imageName2 = "blank.gif";
                    break;
                default:
                    {
                        imageName2 = "";
                    }
                    break;
            }

            // Stays null unless both names are known and both images load.
            Bitmap bitmap = null;
            try
            {
                // Both images are read from the assembly again on every call; nothing is cached
                // between calls.
                Assembly assembly = Assembly.GetExecutingAssembly();
                // The result holds the two pictures side by side. Its width is the sum of both
                // widths and its height is that of the model image. For example, a 16x16 model
                // image and a 20x16 connection image give a 36x16 bitmap, with the connection
                // image drawn from x = 16. A connection image taller than the model image is cut
                // off at the bottom.
                if (!string.IsNullOrEmpty(imageName) && !string.IsNullOrEmpty(imageName2))
                {
                    Image image1 = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images." + imageName));
                    Image image2 = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images." + imageName2));
                    int width = image1.Width + image2.Width;
                    bitmap = new Bitmap(width, image1.Height);
                    Graphics g = Graphics.FromImage(bitmap);
                    g.DrawImage(image1, 0, 0);
                    g.DrawImage(image2, image1.Width, 0);
                }
                // Returns null if either switch fell through to its default case.
                return bitmap;
            }
            catch (Exception)
            {
                // An exception before the Bitmap is created yields null. An exception after it,
                // for example while drawing, returns the bitmap in whatever state it reached.
                return bitmap;
            }
        }

        #region Menu Implementation

        /// <summary>
        /// Creates a new folder in the treeview
        /// </summary>
        private void OnCreateFolderLinkClick()
        {
            // Reuses the event-handler-style method and passes null for both sender and event
            // arguments.
            addFolder(null, null);
        }

        /// <summary>
        /// Opens the rename folder dialog for renaming the current selected folder
        /// </summary>
        private void OnRenameFolderLinkClick()
        {
            renameFolder(null, null);
        }

        /// <summary>
        /// Deletes the current selected folder 
        /// </summary>
        private void OnDeleteFolderLinkClick()
        {
            deleteFolder(null, null);
        }

        /// <summary>
        /// Add a new printer to the treeview
        /// </summary>
        private void OnAddPrinterLinkClick()
        {
            // Calls the two-argument overload with nulls. The toolbar and menu handlers further
            // down use the parameterless addPrinterCall instead.
            addPrinterCall(null, null);
        }

        #endregion

        /// <summary>
        /// This function sets the date, after which the appplication will expire.
        /// </summary>
        /// <returns>A boolean value indicating if the application has reached the	expiration date or not.</returns>
        private bool timeBomb()
        {
            // Compares the local current time with a fixed cutoff. Once the cutoff has passed, it
            // shows the localized expired notice and returns true. Before the cutoff it returns
            // false and shows nothing.
            bool flag = false;
            DateTime dtNow = System.DateTime.Now;
            DateTime dtComp = new DateTime(2009, 12, 31);
            if (dtNow.CompareTo(dtComp) > 0)
            {
                MessageBox.Show(LanguageStrings.Main_SysExpired, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// This function is called when the Preferences class updates the user preference
        /// </summary>
        /// <param name="preferences">A reference to the Preferences object.</param>
        public void updatePreferences(Preferences preferences)
        {
            //Reassign with new preference
            Main.preferences = preferences;
        }

        /// <summary>
        /// This function is use for enabling Configuration,Label Configuration and 
        /// Printer Head Information. When any of them is clicked.
        /// After this these buttons becomes enabled.
        /// </summary>
        /// <param name="flag">Represents the button that needs to be enabled.</param>
        private void controlButton(int flag)
        {
            // Only the button that matches flag is enabled, and none is disabled here. A value
            // that matches none of the three constants changes nothing, but focus still returns to
            // the tree.
            if (flag == CONFIGURATION_BUTTON)
            {
                printerConfButton.Enabled = true;
            }
            else if (flag == LABEL_CONFIG_BUTTON)
            {
                labelConfButton.Enabled = true;
            }
            else if (flag == PRINT_HEAD_BUTTON)
            {
                butPrinterHeadInfo.Enabled = true;
            }
            // Focus goes back to the tree, so keyboard navigation of the tree continues after the
            // button state changes.
            treeView.Focus();
        }

        /// <summary>
        /// This function is used to change the application cursor
        /// </summary>
        /// <param name="cursor">The cursor to use.</param>
        private void changeCursor(Cursor cursor)
        {
            this.Cursor = cursor;
        }

        /// <summary>
        /// Writes the whole tree to an XML file the user picks. If the dialog is cancelled, nothing
        /// is written and no message is shown.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            try
            {
                saveFileDialog.Title = LanguageStrings.Main_saveToolStripMenuItem;
                saveFileDialog.Filter = "XML Files (*.xml)|*.xml|All Files|";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Any exception from the export goes to the catch below. There the user sees
                    // the localized failure text with the exception message, and no success box
                    // appears.
                    obviBex.Utils.TreeViewExport.exportToXml(treeView, saveFileDialog.FileName);
                    MessageBox.Show(LanguageStrings.Main_ProfExportOk + " " + saveFileDialog.FileName, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(LanguageStrings.Main_ExportProfFail
                + " " + LanguageStrings.Main_Error + ": "
                + ex.Message);
            }
        }

        /// <summary>
        /// Reads a profile from an XML file into treeView. The form itself is passed to the
        /// importer as well as the tree.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            try
            {
                openFileDialog.Title = LanguageStrings.Main_toolStripMenuItem2; //"Import Profile";
                openFileDialog.Filter = "XML Files (*.xml)|*.xml|All Files|";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The success box appears only if the import returns without throwing. Any
                    // exception ends in the failure message instead.
                    obviBex.Utils.TreeViewImport.importFromXML(openFileDialog.FileName, treeView, this);
                    MessageBox.Show(LanguageStrings.Main_ProfileImportSuccess, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(LanguageStrings.Main_ProfileImportFail
                + " " + LanguageStrings.Main_Error + ": "
                + ex.Message);
            }
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Set before Close, so the form's closing logic can tell that the exit came from the
            // menu.
            _ExitByMenu = true;
            this.Close();
        }

        private void addNewPrinterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addPrinterCall();
        }

        /// <summary>
        /// Only the selected node is checked. The comparison uses the exact runtime type, so a node
        /// whose Tag is a subclass of ObviBexer would not be deleted here.
        /// </summary>
        private void removePrinterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only nodes whose Tag is a ObviBexer are printers. Folders and the root are ignored
            // without any message.
            if (this.treeView.SelectedNode == null)
                return;
            Object nodeTag = this.treeView.SelectedNode.Tag;
            if (!(nodeTag == null))
                if (nodeTag.GetType() == typeof(ObviBexer))
                    doDeletePrinter();
        }

        private void expandToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            treeView.ExpandAll();
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tree needs a root node at index 0. After every node collapses, the root is
            // expanded again so its direct children stay visible.
            treeView.CollapseAll();
            treeView.Nodes[0].Expand();
        }

        private void addPrinterTS_Click(object sender, EventArgs e)
        {
            addPrinterCall();
        }
        
        /// <summary>
        /// Runs each time the Tools menu opens. Firmware download is enabled only when the selected
        /// node is neither a folder nor the globe, which is how this file recognises a printer
        /// node.
        /// </summary>
        private void toolsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            if (treeView.SelectedNode != null &&
                treeView.SelectedNode.ImageIndex != Main.TREENODE_FOLDER_ICON &&
                treeView.SelectedNode.ImageIndex != Main.TREENODE_GLOBE_ICON)
            {
                firmwareDownloadToolStripMenuItem.Enabled = true;
            }
            else
            {
                firmwareDownloadToolStripMenuItem.Enabled = false;
            }
        }

        private void autoDiscoverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            startAutoDiscovery();
        }

        private void firmwareDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doFirmwareDownload();
        }

        private void graphicsConversionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doGraphicsConversion();
        }

        /// <summary>
        /// Records the tool in the recently-used queue, then shows the graphics conversion dialog
        /// modally. While it is open, the threads of printers that pass checkPrinterToStartThread
        /// are stopped.
        /// </summary>
        private void doGraphicsConversion()
        {
            try
            {
                preferences.addQueue("GraphicsConversion");
                loadRecentlyUsedTools(preferences.QueueList);

                GraphicsConversion gc = new GraphicsConversion();
                gc.StartPosition = FormStartPosition.CenterParent;

                // close threads
                ObviBexer sPrinter;
                // One list is used for both the stop and restart loops. Each entry is cast to
                // ObviBexer, so a non-printer object in it throws and ends in the catch.
                ArrayList trees = getMainTreeViewNodes();
                for (int k = 0; k < trees.Count; k++)
                {
                    sPrinter = (ObviBexer)trees[k];
                    if (checkPrinterToStartThread(sPrinter))
                    {
                        sPrinter.stopThread();
                    }
                }

                // ShowDialog blocks until the dialog closes. The restart loop therefore runs only
                // after the user is done.
                gc.ShowDialog();

                // open threads
                for (int k = 0; k < trees.Count; k++)
                {
                    sPrinter = (ObviBexer)trees[k];
                    // checkPrinterToStartThread is asked again after the dialog. A printer that no
                    // longer qualifies stays stopped.
                    if (checkPrinterToStartThread(sPrinter))
                    {
                        sPrinter.startThread(this);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception at any step skips the remaining steps, including the restart loop.
                // Only the message text is logged, not the stack trace.
                log.Error("Main(doGraphicsConversion): " + ex.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void fontDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doFontDownload();
        }

        /// <summary>
        /// Opens the font download dialog for the selected printer. It does this only when the node
        /// is not a folder or globe, and the printer's model and interface are accepted.
        /// </summary>
        private void doFontDownload()
        {
            try
            {
                if (treeView.SelectedNode != null &&
                    treeView.SelectedNode.ImageIndex != Main.TREENODE_FOLDER_ICON &&
                    treeView.SelectedNode.ImageIndex != Main.TREENODE_GLOBE_ICON)
                {
                    // The image index check above is what makes this cast expected to succeed. A
                    // node with a printer icon but a different Tag type would throw here and reach
                    // the catch.
                    ObviBexer p = (ObviBexer)treeView.SelectedNode.Tag;

                    // For the three model groups listed here, the method does nothing and shows no
                    // message.
                    if (!p.Model.Equals(ObviBexer.TH2Series) && !p.Model.Equals(ObviBexer.GY412) && !p.Model.Equals(ObviBexer.CL6PlusSeries))
                    {
                        if (p.Model.Equals(ObviBexer.MB200I) || p.Model.Equals(ObviBexer.MB400I) || p.Model.Equals(ObviBexer.MB410I))
                        {
                            // For the three models in the check above, the download is allowed
                            // only over an interface reported as exactly "SERIAL INTERFACE". Any
                            // other value shows a notice and returns before the queue or any
                            // thread changes.
                            if (!p.InterfaceType.Equals("SERIAL INTERFACE"))
                            {
                                MessageBox.Show(LanguageStrings.Main_MBOnlyRS232, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }

                        preferences.addQueue("FontDownload");
                        loadRecentlyUsedTools(preferences.QueueList);

                        // The dialog receives currentSelectedPrinter, the form field, rather than
                        // p, which was read from the node's Tag above.
                        FontDownload fd = new FontDownload(this, this.currentSelectedPrinter);
                        fd.StartPosition = FormStartPosition.CenterParent;

                        // close threads
                        ObviBexer sPrinter;
                        ArrayList trees = getMainTreeViewNodes();
                        for (int k = 0; k < trees.Count; k++)
                        {
                            sPrinter = (ObviBexer)trees[k];
                            if (checkPrinterToStartThread(sPrinter))
                            {
                                sPrinter.stopThread();
                            }
                        }

                        // The other printers' threads stay stopped until this modal dialog closes.
                        // They are then restarted by the loop below.
                        fd.ShowDialog();

                        // open threads
                        for (int k = 0; k < trees.Count; k++)
                        {
                            sPrinter = (ObviBexer)trees[k];
                            if (checkPrinterToStartThread(sPrinter))
                            {
                                sPrinter.startThread(this);
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(LanguageStrings.FontDownload_SelectPrinterFirst, LanguageStrings.Main_SelPrn4Dwn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                log.Error("Main(doFontDownload): " + ex.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void graphicsDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doGraphicsDownload();
        }

        /// <summary>
        /// Follows the same selection check, model filter and interface rule as doFontDownload. It
        /// differs only in the queue entry and in the dialog, which is given just the form.
        /// </summary>
        private void doGraphicsDownload()
        {
            try
            {
                if (treeView.SelectedNode != null &&
                     treeView.SelectedNode.ImageIndex != Main.TREENODE_FOLDER_ICON &&
                     treeView.SelectedNode.ImageIndex != Main.TREENODE_GLOBE_ICON)
                {
                    ObviBexer p = (ObviBexer)treeView.SelectedNode.Tag;

                    if (!p.Model.Equals(ObviBexer.TH2Series) && !p.Model.Equals(ObviBexer.GY412) && !p.Model.Equals(ObviBexer.CL6PlusSeries))
                    {
                        if (p.Model.Equals(ObviBexer.MB200I) || p.Model.Equals(ObviBexer.MB400I) || p.Model.Equals(ObviBexer.MB410I))
                        {
                            if (!p.InterfaceType.Equals("SERIAL INTERFACE"))
                            {
                                MessageBox.Show(LanguageStrings.Main_MBOnlyRS232, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }

                        preferences.addQueue("GraphicsDownload");
                        loadRecentlyUsedTools(preferences.QueueList);

                        GraphicsDownload gd = new GraphicsDownload(this);
                        gd.StartPosition = FormStartPosition.CenterParent;

                        // close threads
                        ObviBexer sPrinter;
                        ArrayList trees = getMainTreeViewNodes();
                        for (int k = 0; k < trees.Count; k++)
                        {
                            sPrinter = (ObviBexer)trees[k];
                            if (checkPrinterToStartThread(sPrinter))
                            {
                                sPrinter.stopThread();
                            }
                        }

                        gd.ShowDialog();

                        // open threads
                        for (int k = 0; k < trees.Count; k++)
                        {
                            sPrinter = (ObviBexer)trees[k];
                            if (checkPrinterToStartThread(sPrinter))
                            {
                                sPrinter.startThread(this);
                            }
                        }
                    }
                }
                else
                {
                    // Shown only when no printer node is selected. Excluded models return silently
                    // and never reach this branch.
                    MessageBox.Show(LanguageStrings.FontDownload_SelectPrinterFirst, LanguageStrings.Main_SelPrn4Dwn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                log.Error("Main(doGraphicsDownload): " + ex.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void sendSBPLCommandsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doSendSbplCommand();
        }

        private void ts_SendSBPLCommand_Click(object sender, EventArgs e)
        {
            doSendSbplCommand();
        }

        /// <summary>
        /// Opens the command dialog for the selected printer node.
        /// </summary>
        private void doSendSbplCommand()
        {
            try
            {
                // The tool is queued before the selection is checked, so it appears in the
                // recently-used list even when no dialog opens. If no node is selected,
                // SelectedNode.Tag throws, and the catch shows the general error message.
                preferences.addQueue("SendSBPLCommand");
                loadRecentlyUsedTools(preferences.QueueList);

               // if node is not a folder or globe, then its a printer node
                if (treeView.SelectedNode.Tag != null)
                {
                    // Folder and root nodes carry a string Tag. Any other non-null Tag is cast to
                    // ObviBexer. A null Tag does nothing and shows no message.
                    if (!treeView.SelectedNode.Tag.GetType().Name.Equals("String"))
                    {
                        SBPLCommandDlgNew sbplDialog = new SBPLCommandDlgNew(this, (ObviBexer)treeView.SelectedNode.Tag);
                        sbplDialog.ShowDialog();

                        // give the focus back to the tree view
                        this.treeView.Focus();
                    }
                    else
                    {
                        MessageBox.Show(LanguageStrings.Main_SelPrnNode,LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            catch (Exception ex)
            {
                log.Error("Main(doSendSbplCommand): " + ex.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void massApplyConfiguratoinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doMassApply();
        }

        private void ts_massApply_Click(object sender, EventArgs e)
        {
            doMassApply();
        }

        /// <summary>
        /// Opens the mass configuration dialog. A printer is passed to it when one is selected;
        /// otherwise null is passed.
        /// </summary>
        private void doMassApply()
        {
            try
            {
                preferences.addQueue("MassApply");
                loadRecentlyUsedTools(preferences.QueueList);

                ObviBexer sPr = null;
                // The selection is classified only by image index, so a null SelectedNode throws
                // here and ends in the catch.
                if (treeView.SelectedNode.ImageIndex != Main.TREENODE_GLOBE_ICON && treeView.SelectedNode.ImageIndex != Main.TREENODE_FOLDER_ICON)
                {
                    sPr = (ObviBexer)treeView.SelectedNode.Tag;
                }
               
                // Unlike the download tools, this one does not stop or restart printer threads
                // around its dialog.
                MassiveConfigApply mgroup = new MassiveConfigApply(this, sPr);
                mgroup.ShowDialog();
            }
            catch (Exception ex)
            {
                log.Error("Main(doMassApply): " + ex.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void iPAssignmentToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doIpAssignment();
        }

        private void doIpAssignment()
        {
            try
            {
                preferences.addQueue("IpAssignment");
                loadRecentlyUsedTools(preferences.QueueList);
                // FlagLocalCurrentProfile is passed in with the form. The dialog is disposed
                // explicitly after it closes, because a form shown with ShowDialog is not disposed
                // when it closes.
                obviBex.dialog.AssignIP.AssignIP objIpAssignment = new obviBex.dialog.AssignIP.AssignIP(this, FlagLocalCurrentProfile);
                objIpAssignment.ShowDialog();
                objIpAssignment.Dispose();
                objIpAssignment = null;
            }
            catch (Exception ex)
            {
                log.Error("Main(doIpAssignment): " + ex.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void dataConversionToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doUnitConvertor();
        }

        /// <summary>
        /// This dialog has no try/catch and adds no recently-used entry, unlike the other tools, so
        /// any exception from it leaves this method.
        /// </summary>
        private void doUnitConvertor()
        {
            UnitConvertor unitCon = new UnitConvertor();
            unitCon.StartPosition = FormStartPosition.CenterParent;
            unitCon.ShowDialog();
        }

        /// <summary>
        /// Applies the same printer-node check as the download tools but has no model or interface
        /// filter. Failures are logged only at debug level and shown with their own error text.
        /// </summary>
        private void tHDownloaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeView.SelectedNode != null &&
                    treeView.SelectedNode.ImageIndex != Main.TREENODE_FOLDER_ICON &&
                    treeView.SelectedNode.ImageIndex != Main.TREENODE_GLOBE_ICON)
                {
                    ObviBexer p = (ObviBexer)treeView.SelectedNode.Tag;

                    THDownloader thd = new THDownloader(p, this);
                    thd.StartPosition = FormStartPosition.CenterParent;
                    thd.ShowDialog();
                }
                else
                {
                    MessageBox.Show(LanguageStrings.FontDownload_SelectPrinterFirst, LanguageStrings.Main_SelPrn4Dwn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                log.Debug(ex.Message);
                MessageBox.Show(LanguageStrings.THenerrorDZ,LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The language index from before the dialog is kept, so the UI language is rebuilt
                // only when the dialog actually changed it.
                int prevSelectedIndex = preferences.LanguageIndex;
                PreferencesDialog preferencesDialog = new PreferencesDialog(preferences, this);
                preferencesDialog.ShowDialog();

                // LangStrings is indexed by the stored LanguageIndex, so the index must be within
                // that array's bounds.
                if (prevSelectedIndex != preferences.LanguageIndex)
                    ChangeUILangauge(LangStrings[preferences.LanguageIndex]);

                // update radar monitoring thread
                getTreeNodes(this.mainTreeNode);
                // getTreeNodes fills treeArrayList from mainTreeNode just before the loop. Every
                // printer with StatusMonitoring set has its thread stopped and started again after
                // the preferences dialog closes. Printers without it are left alone, and
                // checkPrinterToStartThread is not consulted here.
                for (int k = 0; k < treeArrayList.Count; k++)
                {
                    ObviBexer p = (ObviBexer)(treeArrayList[k]);
                    if (p.StatusMonitoring)
                    {
                        p.stopThread();
                        p.startThread(this);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Main(preferencesToolStripMenuItem_Click): " + ex.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void aboutThisApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The splash screen is built with true and shown modally, centred on this form, as
                // the About box.
                SplashScreen abt = new SplashScreen(true);
                abt.StartPosition = FormStartPosition.CenterParent;
                abt.ShowDialog();
            }
            catch (Exception ex)
            {
                log.Error("Main(aboutThisApplicationToolStripMenuItem_Click): " + ex.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            try
            {
                // Opened with ShowDialog and no owner position set, so it uses the form's own
                // default start position.
                TechnicalSupport su = new TechnicalSupport();
                su.ShowDialog();
            }
            catch (Exception ex)
            {
                log.Error("Main(toolStripMenuItem4_Click): " + ex.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors while creating or showing the dialog are logged under this handler's name
                // and reported with the general message, as in the other handlers.
                FAQ faq = new FAQ();
                faq.ShowDialog();
            }
            catch (Exception ex)
            {
                log.Error("Main(toolStripMenuItem3_Click): " + ex.Message);
                MessageBox.Show(LanguageStrings.Main_ExceptionReporting, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
