/*
 * Handles the main window's toolbar and menu actions and keeps the right-hand panels in step with
 * the tree selection. The update check fetches a version string from the web, compares it with the
 * running version through System.Version, and if the web version is newer offers to open the
 * installer download in the shell. Printer buttons act on currentSelectedPrinter, which
 * treeView_AfterSelect sets when a printer node is chosen and clears for globe nodes. The
 * interface dialog stops the printer's background thread before it opens and restarts it
 * afterwards, each time only when checkPrinterToStartThread allows it.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.Resources;
using System.ServiceProcess;
using log4net;
using SolraTia;

namespace obviBex
{
    /// <summary>
    /// Summary description for Main.
    /// </summary>
    public partial class Main : System.Windows.Forms.Form
    {
        private void checkForUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string currentVersion = CommonUtilities.CurrentVersion;
            string url = "http://downloads.example/Uploads/Files/AIOT/aiot_ver.txt";

            // The wait cursor is reset in the finally block, so it is restored whether the check
            // succeeds, shows a dialog or throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Trim removes surrounding whitespace such as a trailing newline. An empty reply
                // goes to the error branch. Any exception from the request, or from CompareVersion
                // on a malformed version, lands in the catch and shows the same error.
                string webVersion = CommonUtilities.GetWebRequest(url).Trim();
                if (!string.IsNullOrEmpty(webVersion))
                {
                    string info;
                    // True only when the web version is strictly greater. An equal or older web
                    // version shows the "no new version" message.
                    if (CompareVersion(currentVersion, webVersion))
                    {
                        info = obviBex.Resources.MultiLanguage.LanguageStrings.CheckVersion_Available + System.Environment.NewLine + 
                               obviBex.Resources.MultiLanguage.LanguageStrings.CheckVersion_CurrentVersion + " : " + currentVersion + System.Environment.NewLine +
                               obviBex.Resources.MultiLanguage.LanguageStrings.CheckVersion_LatestVersion + "   : " + webVersion + System.Environment.NewLine +
                               obviBex.Resources.MultiLanguage.LanguageStrings.MainWantToDownSoftDZ;
                        if (DialogResult.Yes == MessageBox.Show(info, obviBex.Resources.MultiLanguage.LanguageStrings.CheckVersion_NewAvailable, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // The version string goes into the file name, so the download matches
                            // the version just reported as latest.
                            string filename = string.Format("http://downloads.example/Uploads/Files/AIOT/All In One Installer V{0}.zip", webVersion);
                            Process p = new Process();
                            // rundll32 with url.dll's FileProtocolHandler passes the address to
                            // the shell, which opens it with the system's default handler for that
                            // protocol.
                            p.StartInfo.FileName = "rundll32.exe";
                            p.StartInfo.Arguments = "url.dll,FileProtocolHandler " + filename;
                            p.StartInfo.UseShellExecute = true;
                            p.Start();
                        }
                    }
                    else
                    {
                        info = obviBex.Resources.MultiLanguage.LanguageStrings.Main_toolStripMenuItem5DZ;
                        MessageBox.Show(info, obviBex.Resources.MultiLanguage.LanguageStrings.CheckVersion_NoNew, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(obviBex.Resources.MultiLanguage.LanguageStrings.MainFailedToCheckWebDZ, obviBex.Resources.MultiLanguage.LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MessageBox.Show(obviBex.Resources.MultiLanguage.LanguageStrings.MainFailedToCheckWebDZ, obviBex.Resources.MultiLanguage.LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        //比較版本大小，例如：1.0.0.2 比 1.0.0.1 大 在最後一碼
        //比較版本大小，例如：1.4.0.1 比 1.3.9.9 大 在第二位碼
        //比較版本大小，例如：2.0.0.0 比 1.9.9.0 大 在第一位碼
        //當前版本 >= 網頁版本 false
        //當前版本 <  網頁版本 true
        private bool CheckUpdateNoUse(string currentVersion, string webVersion)
        {
            string[] currentV = currentVersion.Split(new char[] { '.' });
            string[] webV = webVersion.Split(new char[] { '.' });
            //先檢查，分割後 陣列的長度應該要是一樣的
            if (currentV.Length == webV.Length) //一樣的碼數
            {
                // 依次 四碼 三碼 二碼 一碼 來做 大小 比較
                for (int i = 0; i < currentV.Length; i++)
                {
                    int current = int.Parse(currentV[i]);
                    int web = int.Parse(webV[i]);

                    if (web > current) //表示 server 上的版本大
                        return true;//要更新
                    if (web < current)
                        return false;
                }
            }
            else throw new Exception();
            return false;
        }

        private bool CompareVersion(string currentVersion, string webVersion)
        {
            // System.Version needs two to four numeric components and throws otherwise. An
            // undefined component counts as -1, so web "1.2.0" against current "1.2" compares
            // build 0 > -1 and reports an update.
            System.Version current = new System.Version(currentVersion);
            System.Version web = new System.Version(webVersion);
            return (web > current);
        }

        private void searchPrinter_Click(object sender, System.EventArgs e)
        {
            startAutoDiscovery();
        }

        private void toolStripButton2_Click(object sender, System.EventArgs e)
        {
            // The dialog receives this form and runs modally until it is closed.
            obviBex.dialog.SearchByIPRange sbir = new obviBex.dialog.SearchByIPRange(this);
            sbir.ShowDialog();

        }

        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            // A folder-icon node deletes the folder. A node whose Tag is exactly of type ObviBexer
            // (checked with GetType equality, so not a subclass) deletes the printer. Any other
            // node does nothing.
            if (treeView.SelectedNode != null)
            {
                object selectedObject = treeView.SelectedNode.Tag;
                if (treeView.SelectedNode.ImageIndex == TREENODE_FOLDER_ICON)
                {
                    doDeleteFolder();
                }
                else if (selectedObject != null && selectedObject.GetType() == typeof(ObviBexer))
                {
                    doDeletePrinter();
                }
            }
        }

        private void toolStripButton8_Click(object sender, System.EventArgs e)
        {
            doFirmwareDownload();
        }

        private void toolStripButton7_Click(object sender, System.EventArgs e)
        {
            doGraphicsDownload();
        }

        private void editPrinterInformation(object sender, System.EventArgs e)
        {
            obviBex.dialog.EditPrinterInfo info = new obviBex.dialog.EditPrinterInfo();
            // The dialog gets this form and the current printer. Focus returns to the tree after
            // the modal dialog closes.
            info.setData(this, currentSelectedPrinter);
            info.ShowDialog();
            treeView.Focus();
        }

        // Printer Configuration
        private void printerConfButton_Click(object sender, EventArgs e)
        {
            getPrinterConfiguration();
        }

        private void labelConfButton_Click(object sender, System.EventArgs e)
        {
            getLabelConfiguration();
        }

        private void btnMBInterfaceConf_Click(System.Object sender, System.EventArgs e)
        {
            ObviBexer printer = this.currentSelectedPrinter;
            // The printer's thread is stopped while the configuration dialog runs and restarted
            // after it, using the same check both times.
            if (checkPrinterToStartThread(printer))
            {
                printer.stopThread();
            }
            // The printer model picks the dialog. The three MB models get MBInterfaceConfig with
            // this form as owner. The listed series and CL4NX get CTInterfaceConf. Every other
            // model gets UDPInterfaceCfg.
            if (printer.Model == ObviBexer.MB200I || printer.Model == ObviBexer.MB400I || printer.Model == ObviBexer.MB410I)
            {
                new obviBex.dialog.MBInterfaceConfig(printer, this)
                {
                    StartPosition = FormStartPosition.CenterParent
                }.ShowDialog();
            }
            else if (printer.Model == ObviBexer.CTSeries || printer.Model == ObviBexer.OKIT400Series || printer.Model == ObviBexer.OKIT410Series || printer.Model == ObviBexer.CG2Series || printer.Model == ObviBexer.CG4Series || printer.Model == ObviBexer.D5Series || printer.Model == ObviBexer.CL6PlusSeries || printer.Model == ObviBexer.CZ4Series || printer.Model == ObviBexer.S84EXSeries || printer.Model == ObviBexer.S86EXSeries)
            {
                new obviBex.dialog.CTInterfaceConf(printer)
                {
                    StartPosition = FormStartPosition.CenterParent
                }.ShowDialog();
            }
            else if (printer.Model == ObviBexer.CL4NXSeries)
            {
                new obviBex.dialog.CTInterfaceConf(printer)
                {
                    StartPosition = FormStartPosition.CenterParent
                }.ShowDialog();
            }
            else
            {
                new obviBex.dialog.UDPInterfaceCfg(printer)
                {
                    StartPosition = FormStartPosition.CenterParent
                }.ShowDialog();
                // Only the UDP branch redraws the printer info after its dialog closes.
                displayPrinterInfo(printer);
            }
            treeView.Focus();
            if (checkPrinterToStartThread(printer))
            {
                printer.startThread(this);
            }
        }

        /*
         * Printer Head Info
         */
        private void butPrinterHeadInfo_Click(object sender, EventArgs e)
        {
            // The wait cursor and the disabled button are not restored in this method.
            this.Cursor = Cursors.WaitCursor;
            butPrinterHeadInfo.Enabled = false;
            getPrinterHeadInfo();
            treeView.Focus();
        }

        private void RefreshTreeNodeInfo()
        {
            /* Refresh left tree selected icon */
            if (this.treeView.SelectedNode != null)
            {
                // The as cast gives null when the Tag is not an ObviBexer, and that null is passed
                // on to displayPrinterInfo.
                ObviBexer printer = this.treeView.SelectedNode.Tag as ObviBexer;
                displayPrinterInfo(printer);
            }
        }

        private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            treeView.SelectedNode = e.Node;
            // Any node that is neither a folder nor a globe is treated as a printer. The hard cast
            // throws if such a node's Tag is not an ObviBexer.
            if (treeView.SelectedNode != null && treeView.SelectedNode.ImageIndex != TREENODE_FOLDER_ICON && treeView.SelectedNode.ImageIndex != TREENODE_GLOBE_ICON)
            {
                ObviBexer printer = (ObviBexer)treeView.SelectedNode.Tag;
                currentSelectedPrinter = printer;
                folderPanel.Visible = false;
                collapsiblePanelBar1.Visible = true;
                displayPrinterInfo(printer);

                // open printer configuration button, if that page is opened, we cannot click (it is the same form)
                setPrinterConfigBtn(printer);
                // Returning here skips the panel clearing and the folder handling below.
                return;
            }
            else /* clear right panel */
            {
                this.infoPanel.Visible = false;
                this.taskPanel.Visible = false;
                this.toolPanel.Visible = false;
            }

            /* display folder info */
            if (treeView.SelectedNode.ImageIndex == TREENODE_FOLDER_ICON)
            {
                collapsiblePanelBar1.Visible = false;
                displayFolderInfo(treeView.SelectedNode.Text);
            }
            else
            {
                collapsiblePanelBar1.Visible = true;
                folderPanel.Visible = false;
                currentSelectedPrinter = null;
            }
        }

        private void setPrinterConfigBtn(ObviBexer p)
        {
            // configForms is keyed by the printer's PsName. The button stays disabled while a
            // configuration form is registered under that name, so each printer has at most one
            // open configuration form.
            this.printerConfButton.Enabled = !configForms.ContainsKey(p.PsName);
        }
    }
}
