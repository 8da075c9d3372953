/*
 * Menu and button handlers on the main form that send commands to the printer attached to the
 * selected tree node, or change its settings. Each handler reads the ObviBexer from the node's
 * Tag. It builds an escape-framed command string and sends it through the helper that matches the
 * printer's InterfaceType string: LAN, serial, parallel or USB. The restart handler pauses the
 * printer's background status thread while it confirms with the user, pings LAN printers, sends a
 * download command and then a follow-up command, and finally starts the thread again. Other
 * handlers toggle status monitoring, save or apply XML profiles through PrinterProfile, request a
 * test print and pick a status type from a menu.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using System.Management;
using System.Runtime.InteropServices;
using System.Timers;
using System.Diagnostics;
using Microsoft.Win32;
using obviBex.dialog;
using obviBex.Utils;
using log4net;
using MultiLanguage = obviBex.Resources.MultiLanguage;

namespace obviBex
{
    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Restarts the selected printer after one or two confirmation prompts; the flag value is
        /// written into the follow-up command, and a flag of 1 adds a second warning prompt. Any
        /// exception inside the try is shown in an error box.
        /// </summary>
        private void doRestartPrinter(int flag)
        {

            try
            {

                string warning = "";

                //save which printer current selected
                ObviBexer printer = (ObviBexer)treeView.SelectedNode.Tag;

                //stop thread of current printer
                if (checkPrinterToStartThread(printer))
                {
                    printer.stopThread();
                }

                if (printer.Model.Equals(ObviBexer.CG2Series) || printer.Model.Equals(ObviBexer.CG4Series) || printer.Model.Equals(ObviBexer.CZ4Series))
                {
                    warning = System.Environment.NewLine + System.Environment.NewLine + MultiLanguage.LanguageStrings.MAinSwithMessDZ;
                }

                // Starts from the firmware-download command constant and runs it through
                // SBPLNonStandConf for printers that are not on the standard protocol; cmdCodVer
                // below is sent without that conversion.
                String cmd = obviBex.dialog.FirmwareDownload.SendFirmwareFile.COMMAND_DL;
                
                // ESC A ... ESC Z frame with the flag placed after "RS"; for example, flag 1
                // yields ESC A ESC RS1 ESC Z.
                String cmdCodVer = (char)27 + "A" + (char)27 + "RS" + flag + (char)27 + "Z";

                if (!printer.StandardProtocol)
                {

                    cmd = CommonUtilities.SBPLNonStandConf(cmd, printer);
                }

                string message = "";
                // Interface types are matched as exact strings, so a printer whose InterfaceType
                // matches none of the four branches below gets no command sent.
                if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    message = System.Environment.NewLine + MultiLanguage.LanguageStrings.MAinlongerTha30SecsDZ;
                }

                System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(MultiLanguage.LanguageStrings.FontDownload_InstructionOnline + System.Environment.NewLine + MultiLanguage.LanguageStrings.MainAreYouSureToRestDZ + message + warning, MultiLanguage.LanguageStrings.Main_Question, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning);

                // res is overwritten by the second prompt, so choosing Cancel on either prompt
                // skips the restart; for any flag other than 1 only the first prompt decides.
                if (res == DialogResult.OK && flag == 1)
                {
                    message = "";

                    if (printer.InterfaceType.Equals("LAN INTERFACE"))
                    {
                        message = " " + MultiLanguage.LanguageStrings.MainPrintWillBEonUSBModeDZ;
                    }

                    res = System.Windows.Forms.MessageBox.Show(MultiLanguage.LanguageStrings.MainRestartWillResetDZ + message + System.Environment.NewLine + MultiLanguage.LanguageStrings.FontDownload_ClearCartQ3, MultiLanguage.LanguageStrings.Main_Warning, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning);

                }

                if (res == DialogResult.OK)
                {

                    // Only LAN printers are pinged, with a 120 ms timeout; for other interfaces
                    // reply stays null and passes the check below.
                    Ping pingSender = new Ping();
                    PingReply reply = null;

                    if (printer.InterfaceType.Equals("LAN INTERFACE"))
                    {
                        reply = pingSender.Send(printer.IpAddr, 120);
                    }

                    // Only DestinationUnreachable and TimedOut stop the restart; any other ping
                    // status still lets the commands go out.
                    if (reply == null || (reply.Status != IPStatus.DestinationUnreachable && reply.Status != IPStatus.TimedOut))
                    {

                        // Starts as failed; the only paths that set it to false are a successful
                        // NX restart and a successful LAN send of cmdCodVer.
                        bool printphaseFailed = true;

                        // CL4NX printers restart through the API object instead of raw commands;
                        // its boolean result is inverted into the failure flag, then the method
                        // waits 15 s.
                        if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                        {

                            obviBex.APICommand.ObviBexerNX ObvibexobjectNX = new obviBex.APICommand.ObviBexerNX(printer);
                            printphaseFailed = !ObvibexobjectNX.restartPrinterNX();
                            sleep(15000);

                        }
                        else
                        {

                            if (printer.InterfaceType.Equals("LAN INTERFACE"))
                            {
                                CommonUtilities.sendSBPL(printer, cmd, false);
                            }
                            else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                            {
                                CommonUtilities.setSerialPGCommand(printer, cmd);
                            }
                            else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                            {
                                LPTAccess.WriteLPT(printer.Port, cmd, false);
                            }
                            else if (printer.InterfaceType.Equals("USB INTERFACE"))
                            {
                                CommonUtilities.sendUSBSBPL(printer, cmd, false);
                            }



                            // Waits 8 s after the download command before the follow-up, and
                            // resets the flag so that only the LAN retry loop below can clear it.
                            sleep(8000);
                            printphaseFailed = true;
                            if (printer.InterfaceType.Equals("LAN INTERFACE"))
                            {
                                // LAN gets another 8 s and then up to five attempts at cmdCodVer,
                                // with a 4 s pause and a debug log after each failure. If all five
                                // fail, the waits add up to 8 + 8 + 5 × 4 = 36 s, and
                                // printphaseFailed stays true.
                                sleep(8000);
                                int value = 0;
                                while (printphaseFailed && value < 5)
                                {
                                    try
                                    {

                                        CommonUtilities.sendSBPL(printer, cmdCodVer, false);
                                        printphaseFailed = false;
                                    }
                                    catch (System.Exception ex)
                                    {
                                        value++;
                                        sleep(4000);
                                        log.Debug("Restart Printer Over LAN failed(" + value + ") :" + ex.Message);
                                    }
                                }

                            }
                            else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                            {
                                // Serial, parallel and USB send the follow-up once with no retry;
                                // an exception from these calls goes to the outer catch.
                                CommonUtilities.setSerialPGCommand(printer, cmdCodVer);
                            }
                            else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                            {
                                LPTAccess.WriteLPT(printer.Port, cmdCodVer, false);
                            }
                            else if (printer.InterfaceType.Equals("USB INTERFACE"))
                            {
                                CommonUtilities.sendUSBSBPL(printer, cmdCodVer, false);
                            }
                        }

                        string MessageBoxInfo = MultiLanguage.LanguageStrings.MainPrinterRestDZ;
                        // The failure text is shown only on LAN; on other interfaces, including a
                        // CL4NX whose API restart returned false, the success text is shown.
                        if (printphaseFailed && printer.InterfaceType.Equals("LAN INTERFACE"))
                        {
                            MessageBoxInfo = MultiLanguage.LanguageStrings.MainPrintHasFailedDZ;
                        }
                        System.Windows.Forms.MessageBox.Show(MessageBoxInfo, MultiLanguage.LanguageStrings.Main_Information, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(MultiLanguage.LanguageStrings.SendFileHelper_IPAddrUnreachable, MultiLanguage.LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }

                //re-start thread for current printer
                if (checkPrinterToStartThread(printer))
                {
                    printer.startThread(this);
                }

            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, MultiLanguage.LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends a memory card status print request built from three parts. The first is ESC A +
        /// ESC CC2 for CL, GZ and M59 series, or ESC CC1 for the rest. The second is ESC FP for the
        /// listed CG, CZ, HR and CL4NX series, or ESC BJS otherwise. The third is ESC Z. For
        /// example, a CL series printer gets ESC A ESC CC2 ESC BJS ESC Z.
        /// </summary>
        private void MemoryCardStatusPrint(System.Object sender, System.EventArgs e)
        {

            try
            {

                ObviBexer printer = (ObviBexer)treeView.SelectedNode.Tag;
                string cmd = "";
                if (printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.GZSeries) || printer.Model.Equals(ObviBexer.M59Series))
                {
                    cmd = (char)27 + "A" + (char)27 + "CC2";
                }
                else
                {
                    cmd = (char)27 + "A" + (char)27 + "CC1";
                }
                String preStr = (char)27 + "";

                String endStr = (char)27 + "Z";

                if (printer.Model.Equals(ObviBexer.CG2Series) || printer.Model.Equals(ObviBexer.CG4Series) || printer.Model.Equals(ObviBexer.CZ4Series) || printer.Model.Equals(ObviBexer.HR2Series) || printer.Model.Equals(ObviBexer.CL4NXSeries))
                {
                    preStr = preStr + "FP";
                }
                else
                {
                    preStr = preStr + "BJS";
                }

                // Unlike the restart command, this string is not passed through SBPLNonStandConf,
                // so it is the same for standard and non-standard protocol printers.
                String CmdString = cmd + preStr + endStr;



                if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    CommonUtilities.sendSBPL(printer, CmdString, false);
                }
                else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                {
                    CommonUtilities.setSerialPGCommand(printer, CmdString);
                }
                else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                {
                    LPTAccess.WriteLPT(printer.Port, CmdString, false);
                }
                else if (printer.InterfaceType.Equals("USB INTERFACE"))
                {
                   
                    CommonUtilities.sendUSBSBPL(printer, CmdString, false);
                }

            }
            catch (System.Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message, MultiLanguage.LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Flips StatusMonitoring for the selected printer and stops or starts its status thread to
        /// match; this handler has no try/catch.
        /// </summary>
        private void enableStatusMonitoringToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ObviBexer printer = (ObviBexer)treeView.SelectedNode.Tag;

            if (printer.StatusMonitoring)
            {
                printer.StatusMonitoring = false;
                printer.stopThread(this, printer);

                //show any change in TreeView
                StatusRequestDict resultDict = new StatusRequestDict();
                resultDict.Status = "";

                this.BeginInvoke(m_DelegateUpdateTreeNode, new object[] { printer, resultDict });
            }
            else
            {
                printer.StatusMonitoring = true;
                printer.startThread(this);
            }
        }

        private void savePrinterConf(System.Object sender, System.EventArgs e)
        {
            doSavePrinterConf();
        }

        /// <summary>
        /// The profile is built from currentSelectedPrinter before the dialog opens. writeToFile
        /// reports success as a bool, which picks the success box or the failure box that points to
        /// the log file.
        /// </summary>
        private void doSavePrinterConf()
        {
            PrinterProfile profile = new PrinterProfile(currentSelectedPrinter);



            SaveFileDialog dialog = new SaveFileDialog();

            dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.Title = MultiLanguage.LanguageStrings.Main_SaveCfgProfileAs;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                string filename = dialog.FileName;

                if ((filename != null) || filename.Equals(""))
                {

                    if (profile.writeToFile(filename))
                    {
                        System.Windows.Forms.MessageBox.Show(MultiLanguage.LanguageStrings.Main_ProfileSaveSuccess, MultiLanguage.LanguageStrings.Main_Information, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(MultiLanguage.LanguageStrings.Main_SaveProfFail + System.Environment.NewLine + MultiLanguage.LanguageStrings.Main_ChkLogFile, MultiLanguage.LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(MultiLanguage.LanguageStrings.Main_InvalidFilename, MultiLanguage.LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        private void applyPrinterConf(System.Object sender, System.EventArgs e)
        {
            doApplyPrinterConf();
        }

        /// <summary>
        /// Loads a profile from a chosen XML file and sends its command to currentSelectedPrinter.
        /// The printer's response string is shown to the user as returned.
        /// </summary>
        private void doApplyPrinterConf()
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Title = MultiLanguage.LanguageStrings.Main_OpenProfile;
            // RestoreDirectory is set as well, so the process's current directory is put back
            // after the dialog closes.
            dialog.InitialDirectory = @"c:\";
            dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                string filename = dialog.FileName;

                // An empty or null name returns early without building a profile or sending
                // anything.
                if ((filename == null) || filename.Equals(""))
                {
                    System.Windows.Forms.MessageBox.Show(MultiLanguage.LanguageStrings.Main_InvalidFilename, MultiLanguage.LanguageStrings.Main_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }

                PrinterProfile profile = new PrinterProfile(currentSelectedPrinter, filename);
                if (currentSelectedPrinter.Model.Equals(ObviBexer.MB200I) || currentSelectedPrinter.Model.Equals(ObviBexer.MB200I) || currentSelectedPrinter.Model.Equals(ObviBexer.MB200I))
                {
                    // For MB200I this replaces the form's currentSelectedPrinter field with the
                    // printer object held by the loaded profile, so later handlers that read the
                    // field see that object.
                    currentSelectedPrinter = profile.printer;
                }
                // setPGCommand sends the profile's command string to the printer and returns a
                // response string, which is shown unchanged in the information box below.
                String response = CommonUtilities.setPGCommand(currentSelectedPrinter, profile.getCmd());
                System.Windows.Forms.MessageBox.Show(response, MultiLanguage.LanguageStrings.Main_Information, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// Asks for a test print in the interface-check sub-mode on the selected printer.
        /// </summary>
        private void InterfaceTP(Object sender,
                        EventArgs e)
        {
            ObviBexer printer = (ObviBexer)treeView.SelectedNode.Tag;

            CommonUtilities.sendTestPrintCT(TestPrintSubMode.TEST_PRINT_INTERFACE_CHECK, printer);
        }

        /// <summary>
        /// When the clicked item becomes checked, clears the check on the sibling at index 1 of the
        /// parent menu and stores the item's text as the printer's StatusType. Unchecking an item
        /// changes nothing.
        /// </summary>
        private void Status3TP(Object sender, EventArgs e)
        {
            ObviBexer printer = (ObviBexer)treeView.SelectedNode.Tag;
            ToolStripMenuItem click = (ToolStripMenuItem)sender;
            // The parent item must be a ToolStripMenuItem with at least two drop-down items, or
            // the casts and index throw; there is no try/catch here.
            if (click.Checked)
            {
                ((ToolStripMenuItem)((ToolStripMenuItem)click.OwnerItem).DropDownItems[1]).Checked = false;
                printer.StatusType = click.ToString();
            }
        }

        /// <summary>
        /// Works the same way as Status3TP: a checked click clears the sibling at index 1 and
        /// stores the item's text as StatusType.
        /// </summary>
        private void Status4TP(Object sender, EventArgs e)
        {
            ObviBexer printer = (ObviBexer)treeView.SelectedNode.Tag;
            ToolStripMenuItem click = (ToolStripMenuItem)sender;
            if (click.Checked)
            {
                ((ToolStripMenuItem)((ToolStripMenuItem)click.OwnerItem).DropDownItems[1]).Checked = false;
                printer.StatusType = click.ToString();
            }
        }

        /// <summary>
        /// Clears the sibling at index 0 instead, then stores the clicked item's text as
        /// StatusType.
        /// </summary>
        private void Status5TP(Object sender, EventArgs e)
        {
            ObviBexer printer = (ObviBexer)treeView.SelectedNode.Tag;
            ToolStripMenuItem click = (ToolStripMenuItem)sender;
            if (click.Checked)
            {
                ((ToolStripMenuItem)((ToolStripMenuItem)click.OwnerItem).DropDownItems[0]).Checked = false;
                printer.StatusType = click.ToString();
            }
        }

    }
}
