/*
 * Runs a format-download sequence on a printer and builds one-off commands that store, delete or
 * print a registered format. DownloadFormat works from the state set by the constructor. It
 * switches the printer to download mode, optionally clears memory, sends the file's raw bytes,
 * registers them and then returns to normal mode, reporting each stage through parent.Invoke.
 * Every stage goes through SendDataWithReply, which chooses the transport from
 * printer.InterfaceType and returns the reply as a string array. The static SendFormat,
 * DeleteFormat and PrintFormat need no instance: they build byte sequences and either write them
 * to a file or send them without waiting for a reply.
 */
using log4net;
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using obviBex.dialog;
using obviBex.Utils;

namespace obviBex.Utils
{
    public class FormatDownloadCmd
    {
        /// <summary>
        /// Connection target for every stage; its InterfaceType string decides which transport
        /// SendDataWithReply uses.
        /// </summary>
        private ObviBexer printer;
        /// <summary>
        /// Path whose full contents SetDownloadFormat reads and sends unchanged as one block.
        /// </summary>
        private string filename;
        /// <summary>
        /// Receives status text through parent.Invoke with m_DelegateFormatDownloadStatus at every
        /// stage and at the end.
        /// </summary>
        private FormatDownload parent;
        /// <summary>
        /// When false, SetClearMemory sends nothing and reports success, so the sequence skips
        /// straight to the download.
        /// </summary>
        private bool clearMemory;
        /// <summary>
        /// The four mode commands share one frame: 0x02, 0x01, a short ASCII body, then 0x03. Only
        /// the body differs between them.
        /// </summary>
        private string fDownloadMode = string.Format("{0}{1}MD1{2}", (char)0x02, (char)0x01, (char)0x03);
        private string fClearMemoryMode = string.Format("{0}{1}MC0{2}", (char)0x02, (char)0x01, (char)0x03);
        private string fCompleteSaveMode = string.Format("{0}{1}SZ{2}", (char)0x02, (char)0x01, (char)0x03);
        private string fNormalMode = string.Format("{0}{1}MD0{2}", (char)0x02, (char)0x01, (char)0x03);

        public FormatDownloadCmd(FormatDownload parent, ObviBexer printer, string filename, bool clearMemory)
        {
            this.parent = parent;
            this.printer = printer;
            this.filename = filename;
            this.clearMemory = clearMemory;
        }
        /// <summary>
        /// Holder pairing a numeric format id with its text data; nothing in this class reads or
        /// writes it.
        /// </summary>
        public class FormatDownloadInfo
        {
            public int formatId;
            public string formatData;
        }

        /// <summary>
        /// Each stage runs only if the one before it succeeded, and any failure from download mode
        /// through registration ends in the "printer not responding" message. A failure of the
        /// final online-mode step still counts as success, but it sets restart so the user sees the
        /// two-part success-but-restart message.
        /// </summary>
        public void DownloadFormat()
        {
            bool success = true;
            bool restart = false;

            if (SetDownloadMode())
            {
                parent.Invoke(parent.m_DelegateFormatDownloadStatus, new object[] { obviBex.Resources.MultiLanguage.LanguageStrings.FormatDownloadCmd_DownloadMode });
                System.Threading.Thread.Sleep(1000);
                // The clearing-memory message is shown only when clearing was asked for.
                // SetClearMemory is still called either way, and it returns true when clearMemory
                // is false, so the "memory cleared" status appears in both cases.
                if (clearMemory)
                { 
                    parent.Invoke(parent.m_DelegateFormatDownloadStatus, new object[] { obviBex.Resources.MultiLanguage.LanguageStrings.FormatDownloadCmd_ClearingMemory });
                }
                if (SetClearMemory())
                {
                    parent.Invoke(parent.m_DelegateFormatDownloadStatus, new object[] { obviBex.Resources.MultiLanguage.LanguageStrings.FormatDownloadCmd_MemoryCleared });
                    System.Threading.Thread.Sleep(1000);
                    parent.Invoke(parent.m_DelegateFormatDownloadStatus, new object[] { obviBex.Resources.MultiLanguage.LanguageStrings.FormatDownloadCmd_DownloadingFormat });
                    System.Threading.Thread.Sleep(1000);
                    if (SetDownloadFormat())
                    {
                        parent.Invoke(parent.m_DelegateFormatDownloadStatus, new object[] { obviBex.Resources.MultiLanguage.LanguageStrings.FormatDownloadCmd_DownloadFormatComplete });
                        System.Threading.Thread.Sleep(1000);
                        parent.Invoke(parent.m_DelegateFormatDownloadStatus, new object[] { obviBex.Resources.MultiLanguage.LanguageStrings.FormatDownloadCmd_RegisteringFormat });
                        // Registration is the only stage that passes a non-zero timeout (10000) to
                        // SendDataWithReply.
                        if (SetRegisterFormat())
                        {
                            parent.Invoke(parent.m_DelegateFormatDownloadStatus, new object[] { obviBex.Resources.MultiLanguage.LanguageStrings.FormatDownloadCmd_RegisteringFormatComplete });
                            System.Threading.Thread.Sleep(500);
                            // Failing to return to normal mode does not clear success; it only
                            // selects the restart wording below.
                            if (!SetOnlineMode())
                            {
                                restart = true;
                            }
                        }
                        else
                        {
                            success = false;
                        }
                    }
                    else
                    {
                        success = false;
                    }
                }
                else
                {
                    success = false;
                }
            }
            else
            {
                success = false;
            }

            if (success)
            {
                if (restart)
                {
                    parent.Invoke(parent.m_DelegateFormatDownloadStatus, new object[] { obviBex.Resources.MultiLanguage.LanguageStrings.FormatDownloadCmd_SuccessButRestart1 + "\n" + obviBex.Resources.MultiLanguage.LanguageStrings.FormatDownloadCmd_SuccessButRestart2 });
                }
                else
                {
                    parent.Invoke(parent.m_DelegateFormatDownloadStatus, new object[] { obviBex.Resources.MultiLanguage.LanguageStrings.FormatDownloadCmd_Success });
                }
            }
            else
            {
                // Failure text joins two resource strings with a newline; the second comes from
                // the FontDownloadCommand resource group.
                parent.Invoke(parent.m_DelegateFormatDownloadStatus, new object[] { obviBex.Resources.MultiLanguage.LanguageStrings.FormatDownloadCmd_PrinterNotResponsing + "\n" + obviBex.Resources.MultiLanguage.LanguageStrings.FontDownloadCommand_RestartPrinterTryAgain });
            }
        }

        /// <summary>
        /// Succeeds only when a reply array came back and its fifth element (index 4) is the string
        /// "06". A null reply, such as for an unrecognised interface type, gives false.
        /// </summary>
        private bool SetDownloadMode()
        {
            bool rst = false;
            string[] buffer = SendDataWithReply(fDownloadMode, 0);
            if (buffer != null)
            {
                if (buffer[4].Equals("06"))
                {
                    rst = true;
                }
            }
            return rst;
        }

        private bool SetClearMemory()
        {
            bool rst = false;

            // With clearMemory false the clear command is never sent and the method reports
            // success without talking to the printer.
            if (clearMemory)
            {
                string[] buffer = SendDataWithReply(fClearMemoryMode, 0);
                if (buffer[4].Equals("06"))
                {
                    rst = true;
                }
            }
            else
            {
                rst = true;
            }

            return rst;
        }

        private bool SetDownloadFormat()
        {
            bool rst = false;

            // Uses the byte[] overload of SendDataWithReply, so the file's bytes go out as they
            // are, with no mode framing added around them.
            string[] buffer = SendDataWithReply(File.ReadAllBytes(filename), 0);
            if (buffer[4].Equals("06"))
            {
                rst = true;
            }

            return rst;
        }

        private bool SetRegisterFormat()
        {
            bool rst = false;

            string[] buffer = SendDataWithReply(fCompleteSaveMode, 10000);
            if (buffer[4].Equals("06"))
            {
                rst = true;
            }

            return rst;
        }

        /// <summary>
        /// Sends the MD0 frame, the counterpart of the MD1 frame SetDownloadMode sends at the
        /// start.
        /// </summary>
        private bool SetOnlineMode()
        {
            bool rst = false;

            string[] buffer = SendDataWithReply(fNormalMode, 0);
            if (buffer[4].Equals("06"))
            {
                rst = true;
            }

            return rst;
        }

        /// <summary>
        /// Builds one command sequence: escape+'A', escape+"CC" plus one slot character,
        /// escape+"YS," plus a three-digit id and the raw pData, then escape+'Z'. Each escape byte
        /// is whatever CommonUtilities.ChangeCharSBPLNonStd returns for 0x1b and this printer. The
        /// method returns true whatever happens to the bytes.
        /// </summary>
        public static bool SendFormat(int slotIdx, int regid, string pData, ObviBexer printer, string filename)
        {
            System.Collections.ArrayList command = new System.Collections.ArrayList();
            command.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer));
            command.Add((byte)'A');
            command.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer));
            command.Add((byte)'C');
            command.Add((byte)'C');
            // Only the first character of the slot number is used, so slot 3 sends '3' and slot 12
            // sends '1'.
            command.Add((byte)string.Format("{0}", slotIdx).ToCharArray()[0]);
            command.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer));
            command.Add((byte)'Y');
            command.Add((byte)'S');
            command.Add((byte)',');
            // "D3" pads with zeros to at least three digits: 7 becomes "007". Here, unlike
            // DeleteFormat and PrintFormat, all digits are copied, so 1234 sends "1234".
            string regidString = regid.ToString("D3");
            foreach (char c in ((string)regidString))
            {
                command.Add((byte)c);
            }
            // Each char is cast straight to a byte, which keeps only its low eight bits, so
            // characters above 0xFF do not arrive unchanged.
            foreach (char c in ((string)pData))
            {
                command.Add((byte)c);
            }
            command.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer));
            command.Add((byte)'Z');

            // A non-null filename sends the bytes to that file instead of the printer. With no
            // filename and an InterfaceType that matches none of the four names, nothing is sent.
            if (filename != null)
            {
                System.IO.File.WriteAllBytes(filename, (byte[])command.ToArray(typeof(byte)));
            }
            else if (printer.InterfaceType == "LAN INTERFACE")
            {
                // The false argument sends without waiting for a reply, unlike the stages in
                // DownloadFormat.
                obviBex.CommonUtilities.sendSBPL(printer, (byte[])command.ToArray(typeof(byte)), false);
            }
            else if (printer.InterfaceType == "SERIAL INTERFACE")
            {
                obviBex.CommonUtilities.sendSerialSBPLCommand(printer, (byte[])command.ToArray(typeof(byte)), false);
            }
            else if (printer.InterfaceType == "PARALLEL INTERFACE")
            {
                obviBex.Utils.LPTAccess.WriteLPT(printer.Port, (byte[])command.ToArray(typeof(byte)), false);
            }
            else if (printer.InterfaceType == "USB INTERFACE")
            {
                obviBex.CommonUtilities.sendUSBSBPL(printer, (byte[])command.ToArray(typeof(byte)), false);
            }

            return true;
        }

        /// <summary>
        /// Same prefix as SendFormat, followed by escape+"*F" and an optional ",nnn" id suffix. It
        /// always sends to the printer, since it has no file option.
        /// </summary>
        public static bool DeleteFormat(int slotIdx, int regid, ObviBexer printer)
        {
            System.Collections.ArrayList command = new System.Collections.ArrayList();
            command.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer));
            command.Add((byte)'A');
            command.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer));
            command.Add((byte)'C');
            command.Add((byte)'C');
            command.Add((byte)string.Format("{0}", slotIdx).ToCharArray()[0]);
            command.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer));
            command.Add((byte)'*');
            command.Add((byte)'F');

            // A regid of -1 leaves out the id suffix entirely, so the command carries no format
            // number.
            if (regid != -1)
            {
                command.Add((byte)',');
                string regidString = regid.ToString("D3");
                // Only the first three characters of the padded id are taken: 42 gives "042", but
                // 1234 gives "123".
                command.Add((byte)regidString[0]);
                command.Add((byte)regidString[1]);
                command.Add((byte)regidString[2]);
            }
            command.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer));
            command.Add((byte)'Z');

            if (printer.InterfaceType == "LAN INTERFACE")
            {
                obviBex.CommonUtilities.sendSBPL(printer, (byte[])command.ToArray(typeof(byte)), false);
            }
            else if (printer.InterfaceType == "SERIAL INTERFACE")
            {
                obviBex.CommonUtilities.sendSerialSBPLCommand(printer, (byte[])command.ToArray(typeof(byte)), false);
            }
            else if (printer.InterfaceType == "PARALLEL INTERFACE")
            {
                obviBex.Utils.LPTAccess.WriteLPT(printer.Port, (byte[])command.ToArray(typeof(byte)), false);
            }
            else if (printer.InterfaceType == "USB INTERFACE")
            {
                obviBex.CommonUtilities.sendUSBSBPL(printer, (byte[])command.ToArray(typeof(byte)), false);
            }
            
            return true;
        }

        /// <summary>
        /// Builds escape+'A', escape+'V' plus the row taken from pos.Y, the slot and escape+"YR,"
        /// plus the id, then escape+"Q1" and escape+'Z'. pos.X is not used.
        /// </summary>
        public static bool PrintFormat(int slotIdx, int regid, ObviBexer printer, System.Drawing.Point pos, string filename)
        {
            System.Collections.ArrayList command = new System.Collections.ArrayList();
            command.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer));
            command.Add((byte)'A');
            command.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer));
            command.Add((byte)'V');
            // The row is written as plain decimal digits with no padding, so Y = 50 sends "50".
            string row = pos.Y.ToString();
            foreach (char c in row)
            {
                command.Add((byte)c);
            }
            command.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer));
            command.Add((byte)'C');
            command.Add((byte)'C');
            command.Add((byte)string.Format("{0}", slotIdx).ToCharArray()[0]);
            command.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer));
            command.Add((byte)'Y');
            command.Add((byte)'R');
            command.Add((byte)',');

            // Ids above 999 are clamped so the padded id stays three digits: 1500 is sent as
            // "999". Negative ids are not clamped.
            if (regid > 999)
            {
                regid = 999;
            }
            string regidString = regid.ToString("D3");
            foreach (char c in regidString)
            {
                command.Add((byte)c);
            }
            command.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer));
            command.Add((byte)'Q');
            command.Add((byte)'1');
            command.Add((byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer));
            command.Add((byte)'Z');

            if (filename != null)
            {
                System.IO.File.WriteAllBytes(filename, (byte[])command.ToArray(typeof(byte)));
            }
            else if (printer.InterfaceType == "LAN INTERFACE")
            {
                obviBex.CommonUtilities.sendSBPL(printer, (byte[])command.ToArray(typeof(byte)), false);
            }
            else if (printer.InterfaceType == "SERIAL INTERFACE")
            {
                obviBex.CommonUtilities.sendSerialSBPLCommand(printer, (byte[])command.ToArray(typeof(byte)), false);
            }
            else if (printer.InterfaceType == "PARALLEL INTERFACE")
            {
                obviBex.Utils.LPTAccess.WriteLPT(printer.Port, (byte[])command.ToArray(typeof(byte)), false);
            }
            else if (printer.InterfaceType == "USB INTERFACE")
            {
                obviBex.CommonUtilities.sendUSBSBPL(printer, (byte[])command.ToArray(typeof(byte)), false);
            }
            
            return true;
        }
        
        /// <summary>
        /// Sends a string command and waits for a reply, choosing the transport by an exact match
        /// on InterfaceType and passing timeout through unchanged. It returns null when the type
        /// matches none of the four names, and callers read index 4 of whatever array comes back.
        /// </summary>
        private string[] SendDataWithReply(string command, int timeout)
        {
            if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
            {
                string[] buffer = LPTAccess.WriteLPT(printer.Port, command, true, timeout);
                return buffer;
            }
            else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
            {
                string[] buffer = CommonUtilities.sendSerialSBPLCommand(printer, command, true, timeout);
                return buffer;
            }
            else if (printer.InterfaceType.Equals("LAN INTERFACE"))
            {
                string[] buffer = CommonUtilities.sendSBPL(printer, command, true, timeout);
                return buffer;
            }
            else if (printer.InterfaceType.Equals("USB INTERFACE"))
            {
                string[] buffer = CommonUtilities.sendUSBSBPL(printer, command, true, timeout);
                return buffer;
            }
            return null;
        }
        /// <summary>
        /// Same dispatch as the string overload, used for the raw file bytes that SetDownloadFormat
        /// sends.
        /// </summary>
        private string[] SendDataWithReply(byte[] command, int timeout)
        {

            if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
            {
                string[] buffer = LPTAccess.WriteLPT(printer.Port, command, true, timeout);
                return buffer;
            }
            else if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
            {
                string[] buffer = CommonUtilities.sendSerialSBPLCommand(printer, command, true, timeout);
                return buffer;
            }
            else if (printer.InterfaceType.Equals("LAN INTERFACE"))
            {
                string[] buffer = CommonUtilities.sendSBPL(printer, command, true, timeout);
                return buffer;
            }
            else if (printer.InterfaceType.Equals("USB INTERFACE"))
            {
                string[] buffer = CommonUtilities.sendUSBSBPL(printer, command, true, timeout);
                return buffer;
            }
            return null;
        }
    }
}
