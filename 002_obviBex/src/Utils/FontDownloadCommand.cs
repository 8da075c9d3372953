/*
 * Manages fonts on label printers: it lists stored fonts, sends TrueType and bitmap fonts to a
 * memory area or writes them to a file, deletes one font, and clears font memory. The listing and
 * download operations take a model-specific timeout, enter download mode, exchange framed
 * commands, return to online mode and report to the parent FontDownload through parent.Invoke.
 * Printer replies are arrays of hex-text tokens, usually read at the slot after the index
 * CommonUtilities.getSTX returns. DeleteSpecifiedFont repeats this sequence through static twins,
 * and CL4NX printers skip the mode switch and use DH, DF and DE commands. Init rewrites static
 * command strings that all instances share.
 */
namespace obviBex.Utils
{
    using obviBex.APICommand.FontCommands;
    using obviBex.Resources.MultiLanguage;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using obviBex.dialog;
    using System.Reflection;
    using log4net;
    using System.Windows.Forms;

    /// <summary>
    /// The instance state covers one printer, one memory type and the fonts of one request. The
    /// static members work on a printer passed in and share tempBR and the command strings with
    /// every instance.
    /// </summary>
    public class FontDownloadCommand
    {
        /// <summary>
        /// Holds a single font request. It is read by SendHeaderData(int, byte[]) and by the
        /// parameterless PopulateBitmapFontData, and only the two single-info constructors set it.
        /// </summary>
        private FontDownloadInfo fdInfo;
        /// <summary>
        /// Holds the font list that the download and file-writing paths walk in order. DownloadFont
        /// reports UnableToProceed when this is null or empty.
        /// </summary>
        private FontDownloadInfo[] fdInfos;
        /// <summary>
        /// When non-null, DownloadFont writes the command bytes to this path instead of talking to
        /// the printer, and it does not change the printer's mode.
        /// </summary>
        private string filename;
        /// <summary>
        /// Receives every result through Invoke, using its m_DelegateUpdateDownloadedListView,
        /// m_DelegateDownloadStatus or m_DelegateCheckLogoFontExist delegate.
        /// </summary>
        private FontDownload parent;
        /// <summary>
        /// Most instance methods read printer.Model or printer.InterfaceType, so they need this
        /// field set; the printer-name constructor leaves it null.
        /// </summary>
        private ObviBexer printer;
        /// <summary>
        /// Set to true by SendBitmapFontData or SendMBFontData when the header block gets a "42"
        /// reply at index 1. No code resets it, and DownloadFont reads it to choose the
        /// duplicate-ID message.
        /// </summary>
        private bool duplicate;
        private string printerName = "";
        private string cardType = "";
        /// <summary>
        /// SetDownloadMode saves the serial rate here before forcing 115200 for MB200I, MB400I and
        /// MB410I, and SetOnlineMode writes it back. The two must run in that order on the same
        /// instance, or the restore writes the empty initial value.
        /// </summary>
        private string tempBaudRate = "";
        /// <summary>
        /// The static counterpart of tempBaudRate, used by SetDownloadModeStatic and
        /// SetOnlineModeStatic. Being static, one saved rate is shared by every caller of the
        /// static delete path.
        /// </summary>
        private static string tempBR = "";
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// These texts are compared with FontDownloadInfo.styleCode in GetHeaderData, which uses
        /// them to pick header bytes 89 and 90 and, for Default, the recall-parameter layout.
        /// </summary>
        public static string STYLE_CODE_DEFAULT = "Default";
        public static string STYLE_CODE_STANDARD = "Standard";
        public static string STYLE_CODE_EXTENDED = "Extended";
        public static string STYLE_CODE_DOUBLE_BYTE = "Double Byte";
        public static byte[] ESC_DL_CMD = new byte[] { 0x1B, 0x41, 0x1B, 0x44, 0x4C, 0x1B, 0x5A };
        public static byte[] ESC_CLEAR_CMD = new byte[] { 0x04, 0x34, 0x1B, 0x41, 0x1B, 0x2A, 0x46, 0x1B, 0x5A, 0x02, 0x30, 0x03 };
        /// <summary>
        /// This array holds the same three bytes as the acquireFontCmd string.
        /// AcquireFontInformation sends the array form, while the other steps send the string form.
        /// </summary>
        public static byte[] ACQUIRE_FONT_CMD = new byte[] { 0x02, 0x30, 0x03 };
        public static byte[] START_CARTRIDGE_FONT_CMD = new byte[] { 0x04, 0x34 };
        public static byte[] START_EXTENDED_MEM_FONT_CMD = new byte[] { 0x04, 0x33 };
        public static byte[] START_FLASH_MEM_FONT_CMD = new byte[] { 0x04, 0x32 };
        /// <summary>
        /// Sent by both online-mode methods, which treat a reply whose token after STX is "30" as a
        /// successful return online.
        /// </summary>
        public static byte[] ONLINE_COMMAND = new byte[] { 0x1B, 0x41, 0x1B, 0x52, 0x53, 0x30, 0x1B, 0x5A };

        /// <summary>
        /// Sent with hasReply false before the memory-type query in both download-mode methods.
        /// Init may rewrite it, and because the field is static, the rewritten text is what every
        /// later instance and the static delete path send.
        /// </summary>
        public static string downloadModeCmd = (char)0x1B + "A" + (char)0x1B + "DL" + (char)0x1B + "Z";
        public static string restartCommand = (char)0x1B + "A" + (char)0x1B + "RS1" + (char)0x1B + "Z";
        public static string onlineCommnad = (char)0x1B + "A" + (char)0x1B + "RS0" + (char)0x1B + "Z";
        /// <summary>
        /// CG2, CG4 and CZ4 printers are switched with this variant instead of downloadModeCmd.
        /// </summary>
        public static string cgDownloadMode = (char)0x1B + "A" + (char)0x1B + "DL,1" + (char)0x1B + "Z";

        public static string startCartridgeFontDownload = (char)0x04 + "4";
        public static string startExtendedMemFontDownload = (char)0x04 + "3";
        public static string startFlashMemFontDownload = (char)0x04 + "2";

        /// <summary>
        /// Sent after a header or clear command is accepted, and again to poll for a final status;
        /// the shown callers count a "45" token after STX as success.
        /// </summary>
        public static string acquireFontCmd = (char)0x02 + "0" + (char)0x03;
        public static string notAcquireFontCmd = (char)0x02 + "1" + (char)0x03;

        /// <summary>
        /// ClearMemory builds the same text locally rather than reading this field.
        /// </summary>
        public static string clearAllFontsCmd = (char)0x1B + "A" + (char)0x1B + "*F" + (char)0x1B + "Z";

        /// <summary>
        /// Constructor for a caller that has only a printer name. It does not set the printer
        /// field, so Init skips the protocol conversion for this instance.
        /// </summary>
        public FontDownloadCommand(string filename, string printerName, string cardType, FontDownloadInfo fdInfo, FontDownload parent)
        {
            this.filename = filename;
            this.printerName = printerName;
            this.cardType = cardType;
            this.fdInfo = fdInfo;
            this.parent = parent;
            Init();
        }

        /// <summary>
        /// Builds a single-font instance bound to a connected printer. fdInfos stays null, so
        /// DownloadFont stops with UnableToProceed on an instance built this way.
        /// </summary>
        public FontDownloadCommand(string filename, ObviBexer printer, string cardType, FontDownloadInfo fdInfo, FontDownload parent)
        {
            this.filename = filename;
            this.printer = printer;
            this.cardType = cardType;
            this.fdInfo = fdInfo;
            this.parent = parent;
            Init();
        }

        /// <summary>
        /// Builds the list form that DownloadFont and the file writers need; fdInfo stays null
        /// here.
        /// </summary>
        public FontDownloadCommand(string filename, ObviBexer printer, string cardType, FontDownloadInfo[] fdInfos, FontDownload parent)
        {
            this.filename = filename;
            this.printer = printer;
            this.cardType = cardType;
            this.fdInfos = fdInfos;
            this.parent = parent;
            Init();
        }

        /// <summary>
        /// Builds an instance for listing, clearing and logo checks, which need neither font data
        /// nor an output file.
        /// </summary>
        public FontDownloadCommand(ObviBexer printer, string cardType, FontDownload parent)
        {
            this.printer = printer;
            this.cardType = cardType;
            this.parent = parent;
            // Init runs after printer is assigned because it reads printer.StandardProtocol.
            Init();
        }

        /// <summary>
        /// Init runs in every constructor and does nothing when printer is null. It converts the
        /// shared static download-mode strings for printers that
        /// do not use the standard protocol. Because the result is stored back into the static, the
        /// next instance converts the already converted text again.
        /// </summary>
        private void Init()
        {
            if (printer != null && !printer.StandardProtocol)
            {
                downloadModeCmd = CommonUtilities.SBPLNonStandConf(downloadModeCmd, printer);
                cgDownloadMode = CommonUtilities.SBPLNonStandConf(cgDownloadMode, printer);
            }
        }

        #region DisplayAllFont

        /// <summary>
        /// Display UI when user want to view all font in printer.
        /// </summary>
        public void DisplayAllFont()
        {
            // Every path below assigns obj and statusString, so the single Invoke at the end
            // always has values, with obj null on any failure.
            FontMemory obj;
            string statusString;
            try
            {
                // The timeout is computed once, including the extra 5000 ms for LAN, and the same
                // value is reused for every step of this operation.
                int timeout = GetIndividualTimeout();
                statusString = "";
                // When download mode cannot be set, no font query is sent, but SetOnlineMode still
                // runs below.
                if (SetDownloadMode(timeout))
                {
                    // fontCount starts at 1, which the CL4NX path keeps because it never counts
                    // fonts. Other models overwrite it with the result of CheckContainFonts, and
                    // that value, zero included, goes to FontMemory unchanged.
                    int fontCount = 1;
                    string[] response = null;

                    if (fontCount > 0)
                    {
                        if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                        {
                            // CL4NX lists its fonts through the DF command, using the first two
                            // characters of printer.Protocol as the app-mode field.
                            response = GetFontDF(0, "", printer, "", printer.Protocol.Substring(0, 2));
                        }
                        else
                        {
                            // CheckContainFonts sends its FG query, and any acquireFontCmd, before
                            // AcquireFontInformation starts reading the list, so the count reply
                            // is consumed first.
                            fontCount = CheckContainFonts(timeout);
                            response = AcquireFontInformation(timeout);
                        }

                        if (response != null)
                        {

                            // The FontMemory overload decides how the tokens are parsed. CL4NX
                            // passes no count, MB models and internal flash pass true plus the
                            // count, and other memory types pass only the count.
                            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                            {
                                obj = new FontMemory(cardType, response, true);
                                statusString = LanguageStrings.FontDownloadCommand_FontRetrievalSuccess;
                            }
                            else if (printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB410I))
                            {
                                obj = new FontMemory(cardType, response, true, fontCount);
                                statusString = LanguageStrings.FontDownloadCommand_FontRetrievalSuccess;
                            }
                            else if (cardType.Equals(FontMemory.INTERNAL_FLASH))
                            {
                                obj = new FontMemory(cardType, response, true, fontCount);
                                statusString = LanguageStrings.FontDownloadCommand_FontRetrievalSuccess;
                            }
                            else
                            {
                                obj = new FontMemory(cardType, response, fontCount);
                                statusString = LanguageStrings.FontDownloadCommand_FontRetrievalSuccess;
                            }
                        }
                        else
                        {
                            obj = null;
                            statusString = LanguageStrings.FontDownloadCommand_FontRetrievalError;
                        }
                    }
                    else
                    {
                        obj = null;
                        statusString = LanguageStrings.FontDownloadCommand_NoFontFount;
                    }

                }
                else
                {
                    obj = null;
                    statusString = LanguageStrings.FontDownloadCommand_UnableSetDownloadMod3;
                }
                // The online-mode text is appended after both success and failure, so the status
                // always carries the restart or online result.
                statusString += " " + SetOnlineMode(timeout);
            }
            catch (Exception e)
            {
                // An exception skips SetOnlineMode, so the message asks the user to restart the
                // printer and try again.
                log.Debug("FontDownloadCommand(DisplayAllFont): " + e.Message);
                obj = null;
                statusString = LanguageStrings.FontDownloadCommand_FontRetrievalError + " " + LanguageStrings.FontDownloadCommand_RestartPrinterTryAgain;
            }
            // The listener gets a null obj whenever retrieval failed and must accept it.
            parent.Invoke(parent.m_DelegateUpdateDownloadedListView, obj, statusString);
        }

        /// <summary>
        /// Check font in printer.
        /// </summary>
        /// <param name="timeout"></param>
        /// <returns></returns>
        private int CheckContainFonts(int timeout)
        {

            // The query is the byte 0x01 followed by the text FG.
            string cmd = (char)0x01 + "FG";

            // The first send uses the short overload, which gives LAN and USB a fixed 5000 ms and
            // sends serial traffic through SerialComm.
            string[] response = sendCmd(printer, cmd, true);

            // A reply that is just ["02"] is treated as incomplete. The query is resent with the
            // full timeout, and mergeResponse puts "02" back in front so getSTX can still find it;
            // for example, a second reply ["42","30"] becomes ["02","42","30"].
            if (response != null && response.Length == 1 && response[0].Equals("02"))
            {
                response = mergeResponse(sendCmd(printer, cmd, true, timeout));
            }

            if (response != null)
            {
                // getSTX gives the index of the frame start or -1, and the decision below reads
                // the token after that index.
                int pos = CommonUtilities.getSTX(response);
                if (pos != -1)
                {
                    // The bounds check stops a reply that ends at STX from being indexed past its
                    // end.
                    if ((pos + 1) < response.Length)
                    {
                        if (response[pos + 1].Equals("41"))
                        {
                            sendCmd(printer, acquireFontCmd, true, timeout); // clear garbage
                        }
                        else if (response[pos + 1].Equals("42"))
                        {
                            // A "42" token starts a count. FontConfig.getInput takes eight
                            // characters beginning two slots after STX with a trailing argument of
                            // 1, and Convert.ToInt32 parses the text as decimal; non-numeric text
                            // throws to the caller, which DisplayAllFont catches.
                            string count = FontConfig.getInput(response, (pos + 2), 8, 1);
                            return System.Convert.ToInt32(count);
                        }
                        else
                        {
                            sendCmd(printer, acquireFontCmd, true, timeout); // clear garbage
                        }
                    }
                }
            }

            // Zero is returned for no reply, no STX, a reply that ends at STX, and any code other
            // than "42".
            return 0;
        }

        private string[] AcquireFontInformation(int timeout)
        {
            // The first read uses the caller's timeout and the byte-array form of the acquire
            // command.
            string[] response = sendCmd(printer, ACQUIRE_FONT_CMD, true, timeout);
            // For these models a missing reply gets two more tries. Each try follows a 5 s pause,
            // and a final 5 s pause follows the last failure, so the method makes at most three
            // sends and sleeps 15 s in total.
            if (printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.GZSeries) || printer.Model.Equals(ObviBexer.CL6Series) || printer.Model.Equals(ObviBexer.M84PROSeries) || printer.Model.Equals(ObviBexer.M59Series))
            {
                if (response == null)
                {
                    System.Threading.Thread.Sleep(5000);
                    for (int i = 1; i < 3; i++)
                    {
                        response = sendCmd(printer, ACQUIRE_FONT_CMD, true, timeout);
                        if (response != null)
                        {
                            break;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(5000);
                        }
                    }
                }
            }
            else
            {
                // Other models keep reading with a 500 ms timeout and append each reply until a
                // read returns null, an empty array or a lone "15". When the first reply is null,
                // the loop never starts.
                string[] thatData = response;
                while (thatData != null)
                {
                    thatData = sendCmd(printer, ACQUIRE_FONT_CMD, true, 500);
                    if ((thatData == null) || (thatData.Length == 0) || ((thatData.Length == 1) && (thatData[0].Equals("15"))))
                        break;
                    // mergeResponse appends the new tokens after the earlier ones, keeping arrival
                    // order.
                    response = mergeResponse(response, thatData);
                }
            }

            // DR308e over LAN drops leading tokens and keeps the list from the first "02" found at
            // index 8 or later.
            if (printer.Model.Equals(ObviBexer.DR308e) && printer.InterfaceType.Equals("LAN INTERFACE"))
            {
                if ((response != null) && (response.Length > 1))
                {
                    int removeFirstIndex = 8;                                                                           // Start for index 8, we know the first font starts in at least 8 
                    int length = response.Length - 1;
                    for (int i = removeFirstIndex; i < response.Length; i++)
                    {
                        if (response[i].Equals("02"))
                        {
                            removeFirstIndex = i;
                            break;
                        }
                    }
                    // For example, with 20 tokens and the first "02" from index 8 at index 11, the
                    // new length is 19 - 11 + 1 = 9, and indices 11 to 19 are copied. When no "02"
                    // is found, copying starts at index 8.
                    string[] newResponse = new string[length - removeFirstIndex + 1];
                    for (int i = 0; i < newResponse.Length; i++)
                    {
                        newResponse[i] = response[removeFirstIndex];
                        removeFirstIndex++;
                    }
                    response = null;                                    // Clear memory
                    response = newResponse;
                }
            }

            return response;
        }

        #endregion

        #region DownlaodFont

        /// <summary>
        /// Download the selected fonts.
        /// </summary>
        public void DownloadFont()
        {
            // flag and strMsg are set on every path, including the catch, and are then handed to
            // m_DelegateDownloadStatus.
            bool flag;
            string strMsg;
            try
            {
                int timeout = GetIndividualTimeout();

                // DownloadFont requires a non-empty fdInfos, which means an instance built with
                // the list constructor.
                if (this.fdInfos != null && this.fdInfos.Length > 0)
                {
                    // When a file path is given, fonts are written to disk and no mode change or
                    // online command is sent.
                    if (filename != null)
                    {
                        // MB models write only bitmap records, while other models write TrueType
                        // and bitmap records in list order.
                        if (printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB410I))
                        {
                            //writing font to file
                            if (WriteBitmapFontToFile())
                            {
                                flag = true;
                                strMsg = LanguageStrings.FontDownloadCommand_FileSaved;
                            }
                            else
                            {
                                flag = false;
                                strMsg = LanguageStrings.FontDownloadCommand_UnknowResult;
                            }
                        }
                        else
                        {
                            //writing font to file
                            if (WriteAllFontToFile())
                            {

                                flag = true;
                                strMsg = LanguageStrings.FontDownloadCommand_FileSaved;
                            }
                            else
                            {
                                flag = false;
                                strMsg = LanguageStrings.FontDownloadCommand_UnknowResult;
                            }
                        }
                    }
                    else
                    {
                        if (SetDownloadMode(timeout))
                        {
                            if (printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB410I))
                            {
                                // For MB models a failed send still reports flag true; only the
                                // message changes, to DuplicateFontID when a "42" reply set
                                // duplicate, or to UnknowResult otherwise.
                                if (SendMBFontData(timeout))
                                {
                                    flag = true;
                                    strMsg = LanguageStrings.FontDownloadCommand_FontDownloadSuccessful;
                                }
                                else
                                {
                                    flag = true;
                                    if (duplicate)
                                    {
                                        strMsg = LanguageStrings.FontDownloadCommand_DuplicateFontID;
                                    }
                                    else
                                    {
                                        strMsg = LanguageStrings.FontDownloadCommand_UnknowResult;
                                    }
                                }
                            }
                            else if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                            {
                                // Two result texts count as success: the plain success text, and
                                // the success text followed by a space and AcknowledgementFail.
                                // Any other text sets flag false and is shown as is.
                                string result = SendFontData(timeout);
                                if (result.Equals(LanguageStrings.FontDownloadCommand_FontDownloadSuccessful) ||
                                    result.Equals(LanguageStrings.FontDownloadCommand_FontDownloadSuccessful + " " + LanguageStrings.FontDownloadCommand_AcknowledgementFail))
                                {
                                    flag = true;
                                    strMsg = result;
                                }
                                else
                                {
                                    flag = false;
                                    strMsg = result;
                                }
                            }
                            else if (this.cardType.Equals(FontMemory.INTERNAL_FLASH) && !printer.Model.Equals(ObviBexer.CL4NXSeries))
                            {
                                // Bitmap entries go first through SendBitmapFontData, and this
                                // branch follows the same flag rule as the MB branch.
                                if (SendBitmapFontData(timeout))
                                {
                                    flag = true;
                                    strMsg = LanguageStrings.FontDownloadCommand_FontDownloadSuccessful;
                                }
                                else
                                {
                                    flag = true;
                                    if (duplicate)
                                    {
                                        strMsg = LanguageStrings.FontDownloadCommand_DuplicateFontID;
                                    }
                                    else
                                    {
                                        strMsg = LanguageStrings.FontDownloadCommand_UnknowResult;
                                    }
                                }

                                // S84 also sends the TrueType entries after the bitmaps, and that
                                // outcome replaces the flag and message from the bitmap step.
                                if (printer.Model.Equals(ObviBexer.S84Series))
                                {
                                    string result = SendFontData(timeout);
                                    if (result.Equals(LanguageStrings.FontDownloadCommand_FontDownloadSuccessful) ||
                                        result.Equals(LanguageStrings.FontDownloadCommand_FontDownloadSuccessful + " " + LanguageStrings.FontDownloadCommand_AcknowledgementFail))
                                    {
                                        flag = true;
                                        strMsg = result;
                                    }
                                    else
                                    {
                                        flag = false;
                                        strMsg = result;
                                    }
                                }
                            }
                            else
                            {
                                // Other memory types send only TrueType entries, because
                                // SendFontData skips bitmap entries.
                                string result = SendFontData(timeout);
                                if (result.Equals(LanguageStrings.FontDownloadCommand_FontDownloadSuccessful) ||
                                    result.Equals(LanguageStrings.FontDownloadCommand_FontDownloadSuccessful + " " + LanguageStrings.FontDownloadCommand_AcknowledgementFail))
                                {
                                    flag = true;
                                    strMsg = result;
                                }
                                else
                                {
                                    flag = false;
                                    strMsg = result;
                                }
                            }
                        }
                        else
                        {
                            flag = false;
                            strMsg = LanguageStrings.FontDownloadCommand_UnableSetDownloadMod3;
                        }
                        // The online-mode text is appended whether or not the download succeeded.
                        strMsg += " " + SetOnlineMode(timeout);
                    }
                }
                else
                {
                    flag = false;
                    strMsg = LanguageStrings.FontDownloadCommand_UnableToProceed;
                }
            }
            catch (Exception ex)
            {
                flag = false;
                // An exception skips SetOnlineMode, and the exception text is appended directly
                // after the UnknowResult text.
                strMsg = LanguageStrings.FontDownloadCommand_UnknowResult + ex.Message;
            }
            parent.Invoke(parent.m_DelegateDownloadStatus, flag, strMsg);
        }

        private string SendFontData(int timeout)
        {
            // This default is what the method returns when fdInfos holds no TrueType entry.
            string result = LanguageStrings.FontDownloadCommand_SendingFontDataError;
            #region TTF model selection
            string[] response = null;
            byte[] cmd = null;
            int tempPointer = 0;
            int pos = 0;
            try
            {
                for (int i = 0; i < fdInfos.Length; i++)
                {
                    // Only TrueType entries are sent here; bitmap entries fall through the loop
                    // untouched.
                    if (fdInfos[i].isTTF)
                    {
                        // The font file is opened at the font folder plus a backslash plus
                        // fontFile, and ReadFully reads it whole.
                        string curDir = FontUtil.getFontFolder();
                        StreamReader reader = new StreamReader(curDir + "\\" + fdInfos[i].fontFile);
                        byte[] bFontData = ReadFully(reader.BaseStream, 0);

                        // CL4NX sends each file with one DE command and stops at the first
                        // TrueType entry that does not succeed.
                        if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                        {
                            try
                            {
                                // The font name fills both the register-ID and file-name
                                // arguments, with type 1. SendFontDE cuts IDs longer than 255
                                // characters.
                                result = SendFontDE(bFontData, fdInfos[i].fontName, fdInfos[i].fontName, printer, "", 1, printer.Protocol.Substring(0, 2));
                            }
                            catch (Exception)
                            {
                                result = LanguageStrings.FontDownloadCommand_ErrorOcurred;
                            }

                            if (!result.Equals(LanguageStrings.FontDownloadCommand_FontDownloadSuccessful))
                                return result;
                            // continue skips the memory-type check between fonts, which only the
                            // framed path below performs.
                            continue;
                        }

                        // The header is sent before the body, and a null or empty result means the
                        // printer accepted it.
                        result = SendHeaderData(timeout, bFontData, fdInfos[i]);
                        if (string.IsNullOrEmpty(result))
                        {
                            // Any non-empty reply to this acquire counts as permission to send the
                            // body; its tokens are not inspected.
                            response = sendCmd(printer, acquireFontCmd, true);
                            if ((response != null) && (response.Length > 0))
                            {
                                // The body is framed as 0x02 + data + 0x03, so a 150000-byte font
                                // becomes a 150002-byte frame that goes out in one write.
                                cmd = new byte[2 + bFontData.Length];
                                pos = 0;
                                cmd[pos++] = 0x02;
                                for (int z = 0; z < bFontData.Length; z++)
                                {
                                    cmd[pos++] = bFontData[z];
                                }
                                cmd[pos++] = 0x03;

                                // Frames over 200000 bytes go out in 200000-byte slices. For
                                // 450000 bytes the sends cover 0 to 199999, 200000 to 399999, and
                                // then the 50000-byte remainder, when total drops to 0 and
                                // remindle becomes 50000. Only the last slice's reply is kept for
                                // the check below.
                                if (cmd.Length > 200000)
                                {
                                    byte[] newArr = cmd;

                                    byte[] arr = new byte[200000];
                                    int start = 0;
                                    int end = 200000;
                                    int total = cmd.Length - 200000;
                                    int remindle = 200000;
                                    for (int j = start; j < end; j++)
                                    {
                                        arr[j] = newArr[j];
                                    }

                                    response = sendCmd(printer, arr, true, timeout);

                                    while (total > 0)
                                    {
                                        // When total is exactly 200000, the else branch sends a
                                        // full 200000-byte final slice and ends the loop.
                                        if ((total - 200000) > 0)
                                        {
                                            start = start + 200000;
                                            end = end + 200000;
                                            total = total - 200000;
                                        }
                                        else
                                        {
                                            start = start + 200000;
                                            end = end + total;
                                            remindle = total;
                                            total = 0;
                                        }

                                        arr = new byte[remindle];
                                        int tmp = 0;
                                        for (int j = start; j < end; j++)
                                        {
                                            arr[tmp] = newArr[j];
                                            tmp++;
                                        }

                                        response = sendCmd(printer, arr, true, timeout);
                                    }
                                }
                                else
                                {
                                    response = sendCmd(printer, cmd, true, timeout);
                                }

                                // If the body gets no reply, the code waits 10 s and then polls
                                // acquireFontCmd up to ten times with a 1 s pause before each
                                // poll, adding at most 20 s.
                                if (response == null)
                                {
                                    System.Threading.Thread.Sleep(10000);
                                    for (int j = 0; j < 10; j++)
                                    {
                                        System.Threading.Thread.Sleep(1000);
                                        response = sendCmd(printer, acquireFontCmd, true);
                                        if (response != null)
                                            break;
                                    }
                                }
                                // tempPointer stays 0 for a null or empty reply. A getSTX result
                                // of -1 makes the check read token 0.
                                if (null != response && response.Length != 0) tempPointer = CommonUtilities.getSTX(response);

                                // A "45" token after STX counts as success.
                                if (response != null && response.Length != 0 && response[tempPointer + 1].Equals("45"))
                                {
                                    result = LanguageStrings.FontDownloadCommand_FontDownloadSuccessful;
                                    log.Debug(result);
                                }
                                else
                                {
                                    // No reply at all is still reported as success, with
                                    // AcknowledgementFail appended, and DownloadFont accepts that
                                    // as success. Any other code gives UnknowResult, and the loop
                                    // carries on to the next font.
                                    result = LanguageStrings.FontDownloadCommand_FontDownloadSuccessful;
                                    if (response == null || response.Length == 0)
                                    {
                                        result += " " + LanguageStrings.FontDownloadCommand_AcknowledgementFail;
                                        log.Debug(result);
                                    }
                                    else
                                    {
                                        result = LanguageStrings.FontDownloadCommand_UnknowResult;
                                        log.Debug(result + " Result : " + response[tempPointer + 1]);
                                    }
                                }
                            }
                            else
                            {
                                // An empty reply to the acquire command aborts the whole list with
                                // SendingFontDataError.
                                result = LanguageStrings.FontDownloadCommand_SendingFontDataError;
                                log.Debug(result);
                                break;
                            }
                        }
                        else
                        {
                            // A header failure stops the loop and returns the header's message,
                            // such as DuplicateFontInfo or MaxFont.
                            break;
                        }

                        // Between fonts, but not after the last one, the code pauses for the
                        // model's sleep time and re-sends the memory-type command, which must get
                        // "34" after STX or the loop stops with UnknowResult.
                        if (i < fdInfos.Length - 1)
                        {
                            System.Threading.Thread.Sleep(SetSleepTime());
                            int t = 0;
                            string[] resp = sendCmd(printer, GetCardType(), true, timeout);
                            if (resp != null)
                            {
                                t = CommonUtilities.getSTX(resp);
                            }
                            if ((resp == null) || (resp.Length < 1) || (!resp[t + 1].Equals("34")))
                            {
                                result = LanguageStrings.FontDownloadCommand_UnknowResult;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing font file or any other exception ends the loop with the exception text
                // appended.
                result = LanguageStrings.FontDownloadCommand_SendingFontDataError + " : " + ex.Message;
                log.Debug(result);
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Sends one TrueType buffer that has already been read, using the same framing and
        /// 200000-byte slicing as SendFontData but with no header step. When no reply arrives, it
        /// polls acquireFontCmd up to ten times back to back with no pause.
        /// </summary>
        private string SendFontData_NOUSE(int timeout, byte[] fontData)
        {
            string result;
            string[] response = null;
            byte[] cmd = null;
            int tempPointer = 0;
            int pos = 0;
            try
            {
                response = sendCmd(printer, acquireFontCmd, true);
                if ((response != null) && (response.Length > 0))
                {
                    cmd = new byte[2 + fontData.Length];
                    pos = 0;
                    cmd[pos++] = 0x02;
                    for (int z = 0; z < fontData.Length; z++)
                    {
                        cmd[pos++] = fontData[z];
                    }
                    cmd[pos++] = 0x03;

                    if (cmd.Length > 200000)
                    {
                        byte[] newArr = cmd;

                        byte[] arr = new byte[200000];
                        int start = 0;
                        int end = 200000;
                        int total = cmd.Length - 200000;
                        int remindle = 200000;
                        for (int j = start; j < end; j++)
                        {
                            arr[j] = newArr[j];
                        }

                        response = sendCmd(printer, arr, true, timeout);

                        while (total > 0)
                        {
                            if ((total - 200000) > 0)
                            {
                                start = start + 200000;
                                end = end + 200000;
                                total = total - 200000;
                            }
                            else
                            {
                                start = start + 200000;
                                end = end + total;
                                remindle = total;
                                total = 0;
                            }

                            arr = new byte[remindle];
                            int tmp = 0;
                            for (int j = start; j < end; j++)
                            {
                                arr[tmp] = newArr[j];
                                tmp++;
                            }

                            response = sendCmd(printer, arr, true, timeout);
                        }
                    }
                    else
                    {
                        response = sendCmd(printer, cmd, true, timeout);
                    }

                    // The ten polls run without any sleep, so they finish as fast as each send
                    // times out.
                    if (response == null)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            response = sendCmd(printer, acquireFontCmd, true);
                            if (response != null)
                                break;
                        }
                    }
                    if (null != response) tempPointer = CommonUtilities.getSTX(response);

                    if (response != null && response[tempPointer + 1].Equals("45"))
                    {
                        result = LanguageStrings.FontDownloadCommand_FontDownloadSuccessful;
                        log.Debug(result);
                    }
                    else
                    {
                        // As in SendFontData, a missing reply is reported as success with
                        // AcknowledgementFail appended.
                        result = LanguageStrings.FontDownloadCommand_FontDownloadSuccessful;
                        if (response == null)
                        {
                            result += " " + LanguageStrings.FontDownloadCommand_AcknowledgementFail;
                            log.Debug(result);
                        }
                        else
                        {
                            result = LanguageStrings.FontDownloadCommand_UnknowResult;
                            log.Debug(result + " Result : " + response[tempPointer + 1]);
                        }
                    }
                }
                else
                {
                    result = LanguageStrings.FontDownloadCommand_SendingFontDataError;
                    log.Debug(result);
                }
            }
            catch (Exception ex)
            {
                result = LanguageStrings.FontDownloadCommand_SendingFontDataError + " : " + ex.Message;
                log.Debug(result);
            }
            return result;
        }

        #region Send DH, DF and DE commands for CL4NX API
        /// <summary>
        /// Builds a DH command for the CL4NX API, sends it with a 2500 ms timeout, and returns true
        /// when any reply arrives. Otherwise it throws the generic "No reply" exception, which
        /// callers catch.
        /// </summary>
        public static bool DeleteFontDH(int slotIdx, string regid, ObviBexer printer, string filename, string appmode)
        {
            try
            {
                List<byte> result = new List<byte>();
                StringBuilder cmd = new StringBuilder();
                cmd.Append((char)0x12);

                cmd.Append("DH");
                cmd.Append(",");
                cmd.Append(appmode);
                cmd.Append(",");
                cmd.Append("1");
                cmd.Append(",");

                // An empty regid sends the flag "1" with no ID fields. Otherwise it sends "0", the
                // ID length and the ID, for example 0x12 then "DH,<mode>,1,0,5,LOGO1" for the ID
                // LOGO1.
                if (regid.Equals(""))
                {
                    cmd.Append("1");
                }
                else
                {
                    cmd.Append("0");
                }
                if (!regid.Equals(""))
                {
                    cmd.Append(",");
                    cmd.Append(regid.ToString().Length);
                    cmd.Append(",");

                    // IDs longer than 255 characters are cut to their first 255.
                    if (regid.ToString().Length > 255)
                        cmd.Append(regid.ToString().Substring(0, 255));
                    else
                        cmd.Append(regid);
                }

                string[] response = null;
                int timeout = 2500;
                // The text is converted to ASCII bytes before sending.
                response = CommonUtilities.GenericSendSBPL(printer, System.Text.Encoding.ASCII.GetBytes(cmd.ToString()), true, timeout);
                if (response == null || response.Length <= 0)
                {
                    throw new Exception("No Reply from Printer");
                }
                return true;
            }
            catch
            {
                // The catch also catches the "No Reply" exception thrown just above, so callers
                // always see the generic message.
                throw new Exception("Error: No reply from printer for command");
            }
        }

        /// <summary>
        /// Builds the DF listing command, sends it as text with a 5000 ms timeout, and returns the
        /// raw reply tokens, which may be null. Any exception is replaced by the generic "No reply"
        /// exception.
        /// </summary>
        public static string[] GetFontDF(int slotIdx, string regid, ObviBexer printer, string filename, string appmode)
        {
            try
            {
                string cmddf = "";
                cmddf = (char)0x12 + "";
                cmddf += "DF";
                cmddf += ",";
                cmddf += appmode;
                cmddf += ",";
                cmddf += "1";

                string[] response = null;
                int timeout = 5000;
                response = CommonUtilities.GenericSendSBPL(printer, cmddf, true, timeout);
                return response;
            }
            catch
            {
                throw new Exception("Error: No reply from printer for command");
            }
        }

        /// <summary>
        /// Builds a DE command for the CL4NX API with a text header followed by the raw font bytes.
        /// For an ID of Arial and a 1234-byte font, it sends 0x12, then
        /// "DE,&lt;mode&gt;,1,Arial,1234,", then the 1234 bytes unchanged.
        /// </summary>
        public static string SendFontDE(byte[] imgBytes, string regid, string filename, ObviBexer printer, string outputFilename, int type, string appmode)
        {
            try
            {
                List<byte> result = new List<byte>();
                StringBuilder cmd = new StringBuilder();
                cmd.Append((char)0x12);

                cmd.Append("DE");
                cmd.Append(",");
                cmd.Append(appmode);
                cmd.Append(",");
                cmd.Append(type.ToString());
                cmd.Append(",");
                if (regid.ToString().Length > 255)
                    cmd.Append(regid.ToString().Substring(0, 255));
                else
                    cmd.Append(regid);
                cmd.Append(",");
                cmd.Append(imgBytes.Length.ToString());
                cmd.Append(",");

                // The header becomes ASCII bytes, and the binary body is appended after it without
                // any encoding.
                result.AddRange(Encoding.ASCII.GetBytes(cmd.ToString()));
                result.AddRange(imgBytes);

                string[] response = null;
                // The base timeout of 5500 ms rises to 90000 ms for LAN bodies of 4000000 bytes or
                // more. The send adds 1000, giving 6500 ms or 91000 ms.
                int timeout = 5500;

                if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    if (imgBytes.Length >= 4000000)
                        timeout = 90000;
                }
                response = CommonUtilities.GenericSendSBPL(printer, result.ToArray(), true, timeout+1000);
                // A null reply is the only case that returns FailToGetResponse.
                if (response == null)
                {
                    return LanguageStrings.FontDownloadCommand_FailToGetResponse;
                }
                else
                {
                    // The first token decides the result: "06" is success, "31" is duplicate, "15"
                    // is an error, and any other token also counts as success. An empty array
                    // throws on index 0 and lands in the catch below.
                    if (response[0].ToString() == "06")//ack for font dl success
                    {
                        return LanguageStrings.FontDownloadCommand_FontDownloadSuccessful;
                    }
                    else if (response[0].ToString() == "31")
                    {
                        return "Error: " + LanguageStrings.FontDownloadCommand_DuplicateFontID;
                    }
                    else if (response[0].ToString() == "15")
                    {
                        return "Error: " + LanguageStrings.FontDownloadCommand_ErrorOcurred;
                    }
                    else
                    {
                        return LanguageStrings.FontDownloadCommand_FontDownloadSuccessful;
                    }
                }
            }
            catch
            {
                // Exceptions become an "Error: " text, which DownloadFont treats as failure
                // because it matches neither success text.
                return "Error: " + LanguageStrings.FontDownloadCommand_ErrorOcurred;
            }
        }

        #endregion

        private bool SendBitmapFontData(int timeout)
        {
            // result starts false, so a list with no bitmap entries returns false.
            bool result = false;
            int tempPointer = 0;
            try
            {
                for (int i = 0; i < fdInfos.Length; i++)
                {
                    // TrueType entries are skipped here; SendFontData handles them.
                    if (!(fdInfos[i]).isTTF)
                    {
                        // Block 0 is the header; blocks 1 and later are data frames, each with one
                        // leading and one trailing framing byte that the merge below strips.
                        byte[][] fontData = PopulateBitmapFontData(fdInfos[i]);

                        // CL4NX sends no bitmap traffic here and counts each bitmap entry as a
                        // success.
                        if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                        {
                            result = true;
                            continue;
                        }

                        string[] response = sendCmd(printer, fontData[0], true, timeout);
                        if (response != null)
                            tempPointer = CommonUtilities.getSTX(response);

                        // A "41" token after STX means the header was accepted.
                        if (response != null && response[tempPointer + 1].Equals("41"))
                        {
                            // These three bytes equal ACQUIRE_FONT_CMD. GL skips the
                            // acknowledgement and keeps the header's reply for the next test.
                            byte[] ackFontCmd = { 0x02, 0x30, 0x03 };
                            if (!printer.Model.Equals(ObviBexer.GLSeries))
                                response = sendCmd(printer, ackFontCmd, true, timeout);
                            if (response != null)
                                tempPointer = CommonUtilities.getSTX(response);

                            // The data goes out on a "4F" reply to the acknowledgement, and also
                            // for GL and for CT over LAN, whatever their reply.
                            if ((response != null && response[tempPointer + 1].Equals("4F")) || (printer.Model.Equals(ObviBexer.GLSeries) ||
                                (printer.Model.Equals(ObviBexer.CTSeries) && printer.InterfaceType == "LAN INTERFACE")))
                            {
                                // All data blocks are merged into one frame. For data blocks of 10
                                // and 6 bytes, len is 8 + 4 = 12, and cmd is 14 bytes: 0x02, the
                                // 12 inner bytes, and 0x03.
                                int len = 0;
                                for (int ctr = 1; ctr < fontData.Length; ctr++)
                                {
                                    len = len + fontData[ctr].Length - 2;
                                }

                                int idx = 1;
                                byte[] cmd = new byte[len + 2];
                                cmd[0] = 0x02;
                                cmd[cmd.Length - 1] = 0x03;
                                for (int j = 1; j < fontData.Length; j++)
                                {
                                    byte[] temp = fontData[j];
                                    for (int k = 1; k < temp.Length - 1; k++)
                                    {
                                        cmd[idx] = temp[k];
                                        idx++;
                                    }
                                }

                                // The code pauses 2 s after the header exchange before sending the
                                // merged data.
                                System.Threading.Thread.Sleep(2000);
                                response = sendCmd(printer, cmd, true, timeout);
                                int index = 1;
                                if (response != null)
                                    index = CommonUtilities.getSTX(response) + 1;

                                // index is the slot after STX, or 1 when there is no reply, and
                                // the length check keeps it in range.
                                if (response != null && (response.Length > index) && response[index].Equals("45"))
                                {
                                    result = true;
                                }
                                else
                                {
                                    // If the data reply is not "45", a second acknowledgement is
                                    // sent, and only its "45" saves the entry.
                                    response = sendCmd(printer, ackFontCmd, true, timeout);
                                    index = 1;
                                    if (response != null)
                                        index = CommonUtilities.getSTX(response) + 1;
                                    if (response != null && (response.Length > index) && response[index].Equals("45"))
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        result = false;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                result = false;
                                break;
                            }
                        }
                        else
                        {
                            // Any reply other than "41" stops the loop. It sets duplicate when
                            // token 1, a fixed index rather than one relative to STX, is "42".
                            if (response[1].Equals("42"))
                            {
                                duplicate = true;
                            }

                            result = false;
                            break;
                        }
                        // The model's sleep time is inserted between fonts, but not after the last
                        // one.
                        if (i < (fdInfos.Length - 1))
                        {
                            System.Threading.Thread.Sleep(SetSleepTime());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null reply being indexed, results in false.
                result = false;
                log.Debug("FontDownlaodCommand(SendBitmapFontData1): " + ex.Message);
            }
            return result;
        }

        private bool SendMBFontData(int timeout)
        {
            // result starts true, so an empty list reports success without sending anything.
            bool result = true;
            try
            {
                for (int i = 0; i < fdInfos.Length; i++)
                {
                    // Every entry, TrueType included, is converted into bitmap blocks for MB
                    // printers.
                    byte[][] fontData = PopulateBitmapFontData(fdInfos[i]);

                    // MB traffic always goes through SerialComm, whatever InterfaceType says.
                    string[] response = SerialComm.sendSerialCmd(printer, fontData[0], true);

                    // MB replies are read at fixed indexes, with index 1 holding the status code
                    // rather than a slot found from STX.
                    if (response[1].Equals("41"))
                    {
                        byte[] ackFontCmd = { 0x02, 0x30, 0x03 };
                        response = SerialComm.sendSerialCmd(printer, ackFontCmd, true);

                        if (response[1].Equals("4F"))
                        {
                            // Unlike SendBitmapFontData, each data block is sent as it is, and
                            // each one must get "06" at index 0.
                            for (int j = 1; j < fontData.Length; j++)
                            {
                                response = SerialComm.sendSerialCmd(printer, fontData[j], true);
                                if (!response[0].Equals("06"))
                                {
                                    result = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            result = false;
                            break;
                        }
                    }
                    else
                    {
                        if (response[1].Equals("42"))
                        {
                            duplicate = true;
                        }

                        result = false;
                        break;
                    }
                    if (i < fdInfos.Length - 1)            // no need to sleep after last font download
                    {
                        System.Threading.Thread.Sleep(SetSleepTime());
                    }
                }
            }
            catch (Exception e)
            {
                // A null reply throws when indexed, and that exception ends here as false.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Writes only the TrueType entries to filename. It returns true without writing when there
        /// are none, and false only when TrueType entries yielded no bytes; exceptions are not
        /// caught here.
        /// </summary>
        private bool WriteDownloadFontToFile()
        {
            bool result = true;
            bool isTTF = false;
            List<byte> results = new List<byte>();
            for (int i = 0; i < fdInfos.Length; i++)
            {
                if (fdInfos[i].isTTF)
                {
                    isTTF = true;
                    results.AddRange(GetTTFFontData(fdInfos[i]));
                }
            }

            if (results.ToArray().Length > 0)
            {
                File.WriteAllBytes(filename, results.ToArray());
                result = true;
            }
            else if (isTTF)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns one file record: the full command from PopulateFontData followed by a line
        /// break.
        /// </summary>
        private IEnumerable<byte> GetTTFFontData(FontDownloadInfo fdinfo)
        {
            List<byte> result = new List<byte>();
            // doanload font in TTF
            byte[] cmd = PopulateFontData(fdinfo.fontName, fdinfo.fontFile, fdinfo.styleCode, fdinfo.recallPara);
            result.AddRange(cmd);
            // The two hex pairs are parsed into the bytes 0x0D and 0x0A, which end the record.
            string cmdAppns = "0D,0A";
            string[] hexPairs = cmdAppns.Split(new Char[] { ',' });
            byte[] strBytes = new byte[hexPairs.Length];
            for (int j = 0; j < strBytes.Length; ++j)
            {
                strBytes[j] = 0x00;
                int intValue = int.Parse(hexPairs[j], System.Globalization.NumberStyles.HexNumber);
                strBytes[j] = System.Convert.ToByte(intValue);
            }
            result.AddRange(strBytes);
            return result;
        }

        /// <summary>
        /// Builds one record per entry in list order, TrueType or bitmap by isTTF, and writes them
        /// to filename with File.WriteAllBytes, replacing any existing file.
        /// </summary>
        private bool WriteAllFontToFile()
        {
            bool result = true;

            try
            {
                List<byte> results = new List<byte>();
                for (int i = 0; i < fdInfos.Length; i++)
                {
                    results.AddRange(fdInfos[i].isTTF ? GetTTFFontData(fdInfos[i]) : GetBMPFontData(fdInfos[i]));
                }

                // When no bytes are produced, nothing is written and the method returns false.
                if (results.ToArray().Length > 0)
                {
                    File.WriteAllBytes(filename, results.ToArray());
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception e)
            {
                result = false;
                log.Debug("FontDownloadCommand(WriteAllFontToFile): " + e.Message);
            }
            return result;
        }

        /// <summary>
        /// Writes only bitmap records. It returns true without writing when the list holds no
        /// bitmap entry, and false when bitmap entries yielded no bytes.
        /// </summary>
        private bool WriteBitmapFontToFile()
        {
            bool result = true;
            bool isBMP = false;
            try
            {
                List<byte> results = new List<byte>();
                for (int i = 0; i < fdInfos.Length; i++)
                {
                    if (!(fdInfos[i]).isTTF)
                    {
                        isBMP = true;
                        results.AddRange(GetBMPFontData(fdInfos[i]));
                    }
                }
                if (results.ToArray().Length > 0)
                {
                    File.WriteAllBytes(filename, results.ToArray());
                }
                else if (isBMP)
                {
                    result = false;
                }
            }
            catch (Exception e)
            {
                result = false;
                log.Debug("FontDownloadCommand(WriteBitmapFontToFile): " + e.Message);
            }
            return result;
        }

        /// <summary>
        /// Turns one entry into the byte stream of the live exchange: the whole header block, the
        /// acknowledgement bytes, and one merged data frame, followed by a line break.
        /// </summary>
        private IEnumerable<byte> GetBMPFontData(FontDownloadInfo fdinfo)
        {
            List<byte> result = new List<byte>();
            byte[][] cmd = PopulateBitmapFontData(fdinfo);
            // A null block set, for example from a non-integer recallPara, yields an empty record
            // with no line break.
            if (cmd != null)
            {
                // size counts every block less two bytes. The extra 2 + 2 + 3 covers the header's
                // own two bytes, the 0x02 and 0x03 of the data frame, and the three
                // acknowledgement bytes. For a 110-byte header and data blocks of 10 and 6 bytes,
                // size is 108 + 8 + 4 = 120, and the array is 127 bytes, filled exactly.
                int size = 0;
                for (int i = 0; i < cmd.Length; i++)
                {
                    size += cmd[i].Length - 2;
                }

                int currPos = 0;
                byte[] cmdAll = new byte[size + 2 + 2 + 3];
                byte[] header = cmd[0];
                for (int o = 0; o < header.Length; o++)
                {
                    cmdAll[currPos] = header[o];
                    currPos++;
                }
                // These three bytes equal acquireFontCmd, matching the acknowledgement that
                // SendBitmapFontData sends after the header.
                cmdAll[currPos] = System.Convert.ToByte((char)0x02);
                currPos++;
                cmdAll[currPos] = System.Convert.ToByte((char)0x30);
                currPos++;
                cmdAll[currPos] = System.Convert.ToByte((char)0x03);
                currPos++;
                cmdAll[currPos] = 0x02;
                currPos++;
                for (int j = 1; j < cmd.Length; j++)
                {
                    byte[] block = cmd[j];
                    for (int k = 1; k < block.Length - 1; k++)
                    {
                        cmdAll[currPos] = block[k];
                        currPos++;
                    }
                }
                // currPos now points at the last slot, so the closing byte fills the array
                // exactly.
                cmdAll[currPos] = 0x03;

                result.AddRange(cmdAll);
                string cmdAppns = "0D,0A";
                string[] hexPairs = cmdAppns.Split(new Char[] { ',' });
                byte[] strBytes = new byte[hexPairs.Length];
                for (int l = 0; l < strBytes.Length; ++l)
                {
                    strBytes[l] = 0x00;
                    int intValue = int.Parse(hexPairs[l], System.Globalization.NumberStyles.HexNumber);

                    strBytes[l] = System.Convert.ToByte(intValue);
                }
                result.AddRange(strBytes);
            }
            return result;
        }

        /// <summary>
        /// Returns false and writes nothing.
        /// </summary>
        private bool WriteMBFontToFile()
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Sends the 100-byte header for one TrueType entry and turns the reply into a message,
        /// with null meaning accepted.
        /// </summary>
        private string SendHeaderData(int timeout, byte[] fontData, FontDownloadInfo info)
        {
            string result = null;
            string[] response = null;

            // The header is built before the try block, so an empty recallPara throws to the
            // caller, whose own catch in SendFontData reports it.
            byte[] headerData = GetHeaderData(info.fontName, fontData.Length, info.styleCode, info.recallPara);
            byte[] settings = { 0x1b, 0x41, 0x1b, 0x46, 0x44 };
            byte[] etb_esc_z = { 0x1b, 0x5a };
            byte[] virtualData = null;

            int cmdPos = 0;
            int tempPointer = 0;
            try
            {
                // The packet is 5 prefix bytes, the 100-byte header and 2 closing bytes, 107 bytes
                // in all. It has the same front as ConstructFontCommand but no memory-type prefix
                // and no body.
                virtualData = new byte[settings.Length + etb_esc_z.Length + headerData.Length];
                for (int i = 0; i < settings.Length; i++)
                {
                    virtualData[cmdPos++] = settings[i];
                }

                for (int j = 0; j < headerData.Length; j++)
                {
                    virtualData[cmdPos++] = headerData[j];
                }

                for (int y = 0; y < etb_esc_z.Length; y++)
                {
                    virtualData[cmdPos++] = etb_esc_z[y];
                }

                response = sendCmd(printer, virtualData, true, timeout);
                if (response != null)
                {
                    tempPointer = CommonUtilities.getSTX(response);
                    // Reply codes after STX: "41" is accepted, "42" is a duplicate, "4E" is the
                    // maximum-font message, "53" cannot proceed, and anything else or no reply is
                    // FailToGetResponse.
                    if (response[tempPointer + 1].Equals("41"))
                    {
                        result = null;
                    }
                    else if (response[tempPointer + 1].Equals("42"))
                    {
                        result = LanguageStrings.FontDownloadCommand_DuplicateFontInfo;
                        log.Debug(result);
                    }
                    else if (response[tempPointer + 1].Equals("4E"))
                    {
                        result = LanguageStrings.FontDownloadCommand_MaxFont;
                        log.Debug(result);
                    }
                    else if (response[tempPointer + 1].Equals("53"))
                    {
                        result = LanguageStrings.FontDownloadCommand_UnableToProceed;
                        // The log shows token 1 of the raw reply rather than the token after STX.
                        log.Debug(result + " Return result : " + response[1]);
                    }
                    else
                    {
                        result = LanguageStrings.FontDownloadCommand_FailToGetResponse;
                        log.Debug(result);
                    }
                }
                else
                {
                    result = LanguageStrings.FontDownloadCommand_FailToGetResponse;
                    log.Debug(result);
                }
            }
            catch (Exception ex)
            {
                result = LanguageStrings.FontDownloadCommand_SendingHeaderDataError + " : " + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Same exchange as the overload above, but it reads the single fdInfo field. On an
        /// instance built with a list, fdInfo is null, and the header step throws before the try
        /// block.
        /// </summary>
        private string SendHeaderData(int timeout, byte[] fontData)
        {
            string result = null;
            string[] response = null;

            byte[] headerData = GetHeaderData(fdInfo.fontName, fontData.Length, fdInfo.styleCode, fdInfo.recallPara);
            byte[] settings = { 0x1b, 0x41, 0x1b, 0x46, 0x44 };
            byte[] etb_esc_z = { 0x1b, 0x5a };
            byte[] virtualData = null;

            int cmdPos = 0;
            int tempPointer = 0;
            try
            {
                virtualData = new byte[settings.Length + etb_esc_z.Length + headerData.Length];
                for (int i = 0; i < settings.Length; i++)
                {
                    virtualData[cmdPos++] = settings[i];
                }

                for (int j = 0; j < headerData.Length; j++)
                {
                    virtualData[cmdPos++] = headerData[j];
                }

                for (int y = 0; y < etb_esc_z.Length; y++)
                {
                    virtualData[cmdPos++] = etb_esc_z[y];
                }

                response = sendCmd(printer, virtualData, true, timeout);
                if (response != null)
                {
                    tempPointer = CommonUtilities.getSTX(response);
                    if (response[tempPointer + 1].Equals("41"))
                    {
                        result = null;
                    }
                    else if (response[tempPointer + 1].Equals("42"))
                    {
                        result = LanguageStrings.FontDownloadCommand_DuplicateFontInfo;
                        log.Debug(result);
                    }
                    else if (response[tempPointer + 1].Equals("4E"))
                    {
                        result = LanguageStrings.FontDownloadCommand_MaxFont;
                        log.Debug(result);
                    }
                    else if (response[tempPointer + 1].Equals("53"))
                    {
                        result = LanguageStrings.FontDownloadCommand_UnableToProceed;
                        log.Debug(result + " Return result : " + response[1]);
                    }
                    else
                    {
                        result = LanguageStrings.FontDownloadCommand_FailToGetResponse;
                        log.Debug(result);
                    }
                }
                else
                {
                    result = LanguageStrings.FontDownloadCommand_FailToGetResponse;
                    log.Debug(result);
                }
            }
            catch (Exception ex)
            {
                result = LanguageStrings.FontDownloadCommand_SendingHeaderDataError + " : " + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Builds a complete TrueType download command: the memory-type prefix from GetCardType,
        /// the header sized to the file, and the whole file body, in that order.
        /// </summary>
        private byte[] PopulateFontData(string fontName, string fontFile, string styleCode, string recallPara)
        {
            string curDir = FontUtil.getFontFolder();
            StreamReader reader = new StreamReader(curDir + "\\" + fontFile);
            byte[] fontData = ReadFully(reader.BaseStream, 0);
            byte[] cardType = GetCardType();
            byte[] headerData = GetHeaderData(fontName, fontData.Length, styleCode, recallPara);

            return ConstructFontCommand(cardType, headerData, fontData);
        }

        /// <summary>
        /// Builds bitmap blocks for the single fdInfo entry. A failure in parsing or generation
        /// returns null rather than throwing.
        /// </summary>
        private byte[][] PopulateBitmapFontData()
        {

            string fontFile = "";
            string fontName = "";
            string styleCode = "";
            int size = 0;
            int start = 0;
            int end = 0;
            int rp = 0;
            bool bold = false;
            bool italic = false;
            StreamReader reader = null;

            byte[][] cmdLen = null;

            try
            {
                fontFile = fdInfo.fontFile;
                start = fdInfo.start;
                end = fdInfo.end;
                // recallPara must be an integer string here; anything else throws, and the catch
                // returns null.
                rp = int.Parse(fdInfo.recallPara);
                fontName = fdInfo.fontName;
                styleCode = fdInfo.styleCode;
                size = fdInfo.size;
                bold = fdInfo.bold;
                italic = fdInfo.italic;
                // Glyph generation receives the chosen characters and the printer as well as the
                // style fields.
                cmdLen = MBTTF2BMP.GenerateTTFBMPSel(fontFile, size, bold, italic, start, end, rp, fontName, styleCode, fdInfo.seledUniChars, printer);

                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
            catch (Exception e)
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
            return cmdLen;
        }

        /// <summary>
        /// Same as the parameterless overload, but for the given entry; this is the form that the
        /// senders and file writers use.
        /// </summary>
        private byte[][] PopulateBitmapFontData(FontDownloadInfo downloadAll)
        {
            string fontFile = "";
            string fontName = "";
            string styleCode = "";
            int size = 0;
            int start = 0;
            int end = 0;
            int rp = 0;
            bool bold = false;
            bool italic = false;
            StreamReader reader = null;

            byte[][] cmdLen = null;

            try
            {
                fontFile = downloadAll.fontFile;
                start = downloadAll.start;
                end = downloadAll.end;
                // A non-integer recallPara makes this method return null, which GetBMPFontData
                // turns into an empty record.
                rp = int.Parse(downloadAll.recallPara);
                fontName = downloadAll.fontName;
                styleCode = downloadAll.styleCode;
                size = downloadAll.size;
                bold = downloadAll.bold;
                italic = downloadAll.italic;
                // Callers treat the first returned block as the header and the remaining blocks as
                // data frames.
                cmdLen = MBTTF2BMP.GenerateTTFBMPSel(fontFile, size, bold, italic, start, end, rp, fontName, styleCode, downloadAll.seledUniChars, printer);

                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
            catch (Exception e)
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
            return cmdLen;
        }

        /// <summary>
        /// Reads a stream to its end into an array of exactly the bytes read, doubling the buffer
        /// as needed; it does not close the stream. For a 40000-byte file, the buffer fills at
        /// 32768 bytes, one probe byte grows it to 65536, reading finishes, and the result is
        /// shrunk to 40000.
        /// </summary>
        public static byte[] ReadFully(Stream stream, int initialLength)
        {
            // If we've been passed an unhelpful initial length, just
            // use 32K. 
            if (initialLength < 1)
            {
                initialLength = 32768;
            }

            byte[] buffer = new byte[initialLength];
            int read = 0;
            int chunk;
            while ((chunk = stream.Read(buffer, read, buffer.Length - read)) > 0)
            {
                read += chunk;

                // If we've reached the end of our buffer, check to see if there's
                // any more information
                if (read == buffer.Length)
                {
                    int nextByte = stream.ReadByte();

                    // End of stream? If so, we're done
                    if (nextByte == -1)
                    {
                        // The buffer is exactly full at this point, so a 32768-byte stream comes
                        // back as the same array without any copy.
                        return buffer;
                    }

                    // Nope. Resize the buffer, put in the byte we've just
                    // read, and continue
                    byte[] newBuffer = new byte[buffer.Length * 2];
                    Array.Copy(buffer, newBuffer, buffer.Length);
                    // The probe byte goes at index read, which is the old length, so no byte is
                    // lost when the buffer grows.
                    newBuffer[read] = (byte)nextByte;
                    buffer = newBuffer;
                    read++;
                }
            }

            // Buffer is now too big. Shrink it.
            byte[] ret = new byte[read];
            Array.Copy(buffer, ret, read);
            return ret;
        }

        /// <summary>
        /// Builds the fixed 100-byte font header: recall parameter in bytes 0 and 1, memory byte 3,
        /// name in bytes 4 to 35, file size in bytes 68 to 71, recall byte 88, and style bytes 89
        /// and 90. Any slot not set stays zero.
        /// </summary>
        private byte[] GetHeaderData(string fontName, int fileSize, string styleCode, string recallPara)
        {
            byte[] headerData = new byte[100];
            for (int i = 0; i < headerData.Length; i++)
            {
                headerData[i] = 0x00;
            }

            // The Default style stores zero and then the first ASCII byte of recallPara, so "7"
            // gives 0x00 0x37.
            if (styleCode.Equals(STYLE_CODE_DEFAULT))
            {
                headerData[0] = 0x00;
                headerData[1] = StrToByteArray(recallPara)[0];
            }
            else if (printer.Model.Equals(ObviBexer.M84xxSESeries))
            {
                headerData[0] = 0x00;
                headerData[1] = StrToByteArray(recallPara)[0];
            }
            else
            {
                // The other styles take the first two characters of the text from
                // DataConversion.Conversion.IntToHex and store each one as an ASCII byte. A result
                // shorter than two characters would throw.
                int rp = (StrToByteArray(recallPara))[0];                                           // Extended recall parameter is split into 2 bytes
                string temp = DataConversion.Conversion.IntToHex(rp, 1);
                headerData[0] = StrToByteArray("" + temp[0])[0];
                headerData[1] = StrToByteArray("" + temp[1])[0];
            }
            // Byte 3 is 0x03 except for internal flash, which gets 0x02.
            headerData[3] = 0x03;
            if (cardType.Equals(FontMemory.INTERNAL_FLASH))
            {
                headerData[3] = 0x02;
            }

            // Bytes 4 to 35 hold up to 32 ASCII bytes of the name. Longer names are cut, shorter
            // ones are zero-padded, and non-ASCII characters arrive as '?'.
            byte[] fontNameData = StrToByteArray(fontName);
            int j = 0;
            for (int i = 4; i <= 35; i++)
            {
                if (j < fontNameData.Length)
                {
                    headerData[i] = fontNameData[j++];
                }
            }
            // BitConverter gives host byte order, and reading it backwards stores the size with
            // the most significant byte first on a little-endian machine. A size of 70000 becomes
            // 00 01 11 70.
            byte[] fileSizeData = BitConverter.GetBytes(fileSize);
            int fileSizeIdx = fileSizeData.Length - 1;
            for (int i = 68; i <= 71; i++)
            {
                if (fileSizeIdx != -1)
                {
                    headerData[i] = fileSizeData[fileSizeIdx--];
                }
            }
            // Byte 88 repeats the first byte of recallPara, so an empty recallPara throws here.
            headerData[88] = StrToByteArray(recallPara)[0];
            // A style that is not one of the four constants leaves bytes 89 and 90 zero, the same
            // as Default.
            if (styleCode.Equals(STYLE_CODE_STANDARD))
            {
                headerData[89] = 0x31;
                headerData[90] = 0x30;
            }
            else if (styleCode.Equals(STYLE_CODE_EXTENDED))
            {
                headerData[89] = 0x32;
                headerData[90] = 0x30;
            }
            else if (styleCode.Equals(STYLE_CODE_DOUBLE_BYTE))
            {
                headerData[89] = 0x30;
                headerData[90] = 0x30;
            }
            else if (styleCode.Equals(STYLE_CODE_DEFAULT))
            {
                headerData[89] = 0x00;
                headerData[90] = 0x00;
            }
            return headerData;
        }

        /// <summary>
        /// Lays out the command as: prefix, 5 bytes, header, 2 bytes, acknowledgement bytes, 0x02,
        /// body, 0x03. The 12 in the length covers the 5 + 6 + 1 fixed bytes, so a 2-byte prefix, a
        /// 100-byte header and a 5000-byte body give 5114 bytes.
        /// </summary>
        private byte[] ConstructFontCommand(byte[] interfaceData, byte[] headerData, byte[] fontData)
        {
            byte[] cmd = new byte[12 + interfaceData.Length + headerData.Length + fontData.Length];
            int cmdPos = 0;
            for (int i = 0; i < interfaceData.Length; i++)
            {
                cmd[cmdPos++] = interfaceData[i];
            }
            cmd[cmdPos++] = 0x1B;
            cmd[cmdPos++] = 0x41;
            cmd[cmdPos++] = 0x1B;
            cmd[cmdPos++] = 0x46;
            cmd[cmdPos++] = 0x44;
            for (int i = 0; i < headerData.Length; i++)
            {
                cmd[cmdPos++] = headerData[i];
            }
            cmd[cmdPos++] = 0x1B;
            cmd[cmdPos++] = 0x5A;
            cmd[cmdPos++] = 0x02;
            cmd[cmdPos++] = 0x30;
            cmd[cmdPos++] = 0x03;
            cmd[cmdPos++] = 0x02;
            for (int i = 0; i < fontData.Length; i++)
            {
                cmd[cmdPos++] = fontData[i];
            }
            cmd[cmdPos++] = 0x03;
            return cmd;
        }

        #endregion

        #region Delete specified font

        /// <summary>
        /// This method would execute in non-UI thread
        /// </summary>
        /// <param name="fontIDStatic"></param>
        public static bool DeleteSpecifiedFont(ObviBexer printerStatic, string fontIDStatic, string cardTypeStatic)
        {
            // The sequence is download mode, delete, then online mode, with any exception mapped
            // to false.
            bool result;
            try
            {
                // The static timeout table is used here, which adds no LAN allowance.
                int timeout = GetIndividualTimeoutStatic(printerStatic);
                if (printerStatic.Model.Equals(ObviBexer.CL4NXSeries))
                {
                    bool res = true;
                    // CL4NX deletes through DH with the font ID as register ID. It returns true or
                    // throws, and a throw ends in the catch below as false.
                    res = DeleteFontDH(0, fontIDStatic, printerStatic, fontIDStatic, printerStatic.Protocol.Substring(0, 2));
                    return res;
                }
                else if (SetDownloadModeStatic(printerStatic, cardTypeStatic, timeout))
                {
                    if (DeleteFont(printerStatic, fontIDStatic, timeout, cardTypeStatic))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    // The online-mode message is discarded. This step runs after both a successful
                    // and a failed delete, but not when download mode could not be set.
                    SetOnlineModeStatic(printerStatic, cardTypeStatic, timeout);
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception e)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Differs from GetIndividualTimeout: nothing is added for LAN, S84EX and S86EX get 5000 ms
        /// instead of 10000 ms, and LT shares the S84 value of 3000 ms.
        /// </summary>
        private static int GetIndividualTimeoutStatic(ObviBexer printerStatic)
        {
            int timeout;
            if (printerStatic.Model.Equals(ObviBexer.GLSeries))
            {
                timeout = 3000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.GTSeries))
            {
                timeout = 3000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.HR2Series))
            {
                timeout = 3000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.S84Series) || printerStatic.Model.Equals(ObviBexer.LTSeries))
            {
                timeout = 3000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.S84EXSeries) || printerStatic.Model.Equals(ObviBexer.S86EXSeries))
            {
                timeout = 5000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.CLSERIES) || printerStatic.Model.Equals(ObviBexer.GZSeries) || printerStatic.Model.Equals(ObviBexer.M59Series))
            {
                timeout = 10000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.MB200I) || printerStatic.Model.Equals(ObviBexer.MB400I) || printerStatic.Model.Equals(ObviBexer.MB410I))
            {
                timeout = 3000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.M10ESeries))
            {
                timeout = 3000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.M84xxSESeries))
            {
                timeout = 5000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.CG2Series) || printerStatic.Model.Equals(ObviBexer.CG4Series) || printerStatic.Model.Equals(ObviBexer.D5Series) || printerStatic.Model.Equals(ObviBexer.CZ4Series))
            {
                timeout = 5000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.TG3Series))
            {
                timeout = 5000;
            }
            else
            {
                timeout = 5000;
            }
            return timeout;
        }

        /// <summary>
        /// Unlike GetCardType, compact flash maps to the same bytes as internal flash,
        /// EXTENDED_MEMORY2 is recognised, and SD card and USB memory are not. An unmatched type
        /// leaves both bytes zero.
        /// </summary>
        private static byte[] GetCardTypestatic(string cardTypeStatic)
        {
            byte[] cmd = new byte[2];
            if (cardTypeStatic.Equals(FontMemory.CARTRIDGE_MEMORY))                     // Expansion ROM
            {
	            cmd[0] = 0x04;
	            cmd[1] = 0x34;
            }
            else if (cardTypeStatic.Equals(FontMemory.COMPACT_FLASH) || cardTypeStatic.Equals(FontMemory.INTERNAL_FLASH))             // Expansion RAM(FLASH)
            {
	            cmd[0] = 0x04;
	            cmd[1] = 0x32;
            }
            else if (cardTypeStatic.Equals(FontMemory.PCMCIA))                             // Expansion ROM (for CL6 only)
            {
	            cmd[0] = 0x04;
	            cmd[1] = 0x34;
            }
            else if (cardTypeStatic.Equals(FontMemory.EXTENDED_MEMORY))                    // Expansion SRAM
            {
	            cmd[0] = 0x04;
	            cmd[1] = 0x33;
            }
            else if (cardTypeStatic.Equals(FontMemory.EXTENDED_MEMORY2))                   // Expansion SRAM
            {
	            cmd[0] = 0x04;
	            cmd[1] = 0x33;
            }
            return cmd;
        }

        /// <summary>
        /// Static twin of SetDownloadMode. Most branches send the mode command without waiting for
        /// a reply, pause for SetSleepTimeStatic, query the memory type, and accept certain tokens
        /// after STX; the accepted tokens differ by model.
        /// </summary>
        private static bool SetDownloadModeStatic(ObviBexer printerStatic, string cardTypeStatic, int timeoutStatic)
        {
            bool result = false;
            int tempPointer = 0;
            if (printerStatic.Model.Equals(ObviBexer.CLSERIES) || printerStatic.Model.Equals(ObviBexer.GZSeries) || printerStatic.Model.Equals(ObviBexer.M59Series))
            {
	            sendCmd(printerStatic, downloadModeCmd, false, timeoutStatic);
	            System.Threading.Thread.Sleep(SetSleepTimeStatic(printerStatic));

	            string[] response = sendCmd(printerStatic, GetCardTypestatic(cardTypeStatic), true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                // CL, GZ and M59 accept "32", "33" or "34"; the separate first test sets the same
                // true result as the chain below.
                if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
		        {
		            result = true;
		        }
		        if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("33"))
		        {
		            result = true;
		        }
		        else if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("34"))
		        {
		            result = true;
		        }
            }
            else if (printerStatic.Model.Equals(ObviBexer.GTSeries))
            {
                sendCmd(printerStatic, downloadModeCmd, false, timeoutStatic);
                System.Threading.Thread.Sleep(SetSleepTimeStatic(printerStatic));

                string[] response = sendCmd(printerStatic, GetCardTypestatic(cardTypeStatic), true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (cardTypeStatic.Equals(FontMemory.INTERNAL_FLASH))
                {
                    if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
                    {
                        result = true;
                    }
                }
                else if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("34"))
                {
                    result = true;
                }
            }
            else if (printerStatic.Model.Equals(ObviBexer.HR2Series))
            {
                sendCmd(printerStatic, downloadModeCmd, false, timeoutStatic);
                System.Threading.Thread.Sleep(SetSleepTimeStatic(printerStatic));

                string[] response = sendCmd(printerStatic, GetCardTypestatic(cardTypeStatic), true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (cardTypeStatic.Equals(FontMemory.INTERNAL_FLASH))
                {
                    if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
                    {
                        result = true;
                    }
                }
                else if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("34"))
                {
                    result = true;
                }
            }
            else if (printerStatic.Model.Equals(ObviBexer.GLSeries))
            {
	            // GL sends no mode command and accepts only "34", for any memory type.
	            string[] response = sendCmd(printerStatic, GetCardTypestatic(cardTypeStatic), true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("34"))
	            {
	                result = true;
	            }
            }
            else if (printerStatic.Model.Equals(ObviBexer.CTSeries) || printerStatic.Model.Equals(ObviBexer.D5Series))
            {
	            string[] response = sendCmd(printerStatic, GetCardTypestatic(cardTypeStatic), true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                // CT and D5 succeed only for internal flash that answers "32".
                if (cardTypeStatic.Equals(FontMemory.INTERNAL_FLASH) && response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
	            {
	                result = true;
	            }
            }
            else if (printerStatic.Model.Equals(ObviBexer.CXSeries))
            {
                string[] response = sendCmd(printerStatic, GetCardTypestatic(cardTypeStatic), true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (cardTypeStatic.Equals(FontMemory.INTERNAL_FLASH) && response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
                {
                    result = true;
                }
            }
            else if (printerStatic.Model.Equals(ObviBexer.MB200I) || printerStatic.Model.Equals(ObviBexer.MB400I) || printerStatic.Model.Equals(ObviBexer.MB410I))
            {
                // MB sends nothing. It saves the current rate in the static tempBR and forces
                // 115200, which SetOnlineModeStatic later restores.
                tempBR = printerStatic.SerialCommSetting.BitPerSecond;
                printerStatic.SerialCommSetting.BitPerSecond = "115200";
                result = true;
            }
            else if (printerStatic.Model.Equals(ObviBexer.S84Series) || printerStatic.Model.Equals(ObviBexer.LTSeries) || printerStatic.Model.Equals(ObviBexer.TG3Series) || printerStatic.Model.Equals(ObviBexer.S84EXSeries) || printerStatic.Model.Equals(ObviBexer.S86EXSeries))
            {
	            sendCmd(printerStatic, downloadModeCmd, false, timeoutStatic);
	            System.Threading.Thread.Sleep(SetSleepTimeStatic(printerStatic));

	            string[] response = sendCmd(printerStatic, GetCardTypestatic(cardTypeStatic), true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 0 && (response[tempPointer + 1].Equals("33") || response[tempPointer + 1].Equals("32")))
	            {
	                result = true;
	            }
            }
            else if (printerStatic.Model.Equals(ObviBexer.DR308e))
            {
	            sendCmd(printerStatic, downloadModeCmd, false, timeoutStatic);
	            System.Threading.Thread.Sleep(SetSleepTimeStatic(printerStatic));

	            string[] response = sendCmd(printerStatic, GetCardTypestatic(cardTypeStatic), true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
	            {
	                result = true;
	            }
            }
            else if (printerStatic.Model.Equals(ObviBexer.M10ESeries))
            {
	            string[] response = sendCmd(printerStatic, GetCardTypestatic(cardTypeStatic), true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 0 && (response[tempPointer + 1].Equals("32") || response[tempPointer + 1].Equals("33")))
	            {
	                result = true;
	            }
            }
            else if (printerStatic.Model.Equals(ObviBexer.M84PROSeries))
            {
	            sendCmd(printerStatic, downloadModeCmd, false, timeoutStatic);
	            System.Threading.Thread.Sleep(SetSleepTimeStatic(printerStatic));

	            string[] response = sendCmd(printerStatic, GetCardTypestatic(cardTypeStatic), true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 0 && (response[tempPointer + 1].Equals("32") || response[tempPointer + 1].Equals("33")))
	            {
	                result = true;
	            }
            }
            else if (printerStatic.Model.Equals(ObviBexer.M84xxSESeries))
            {
	            sendCmd(printerStatic, downloadModeCmd, false, timeoutStatic);
	            System.Threading.Thread.Sleep(SetSleepTimeStatic(printerStatic));

	            string[] response = sendCmd(printerStatic, GetCardTypestatic(cardTypeStatic), true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
	            {
	                result = true;
	            }
            }
            else if (printerStatic.Model.Equals(ObviBexer.CG2Series) || printerStatic.Model.Equals(ObviBexer.CG4Series) || printerStatic.Model.Equals(ObviBexer.CZ4Series))
            {
	            // CG2, CG4 and CZ4 use cgDownloadMode and succeed only for internal flash.
	            sendCmd(printerStatic, cgDownloadMode, false, timeoutStatic);
	            System.Threading.Thread.Sleep(SetSleepTimeStatic(printerStatic));

	            string[] response = sendCmd(printerStatic, GetCardTypestatic(cardTypeStatic), true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (cardTypeStatic.Equals(FontMemory.INTERNAL_FLASH) && response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
	            {
	                result = true;
	            }

            }
            else
            {
                // Unlisted models, including CL6 and CL4NX, get false without any command being
                // sent.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Sends the delete command built from the prefix and the font ID, then confirms completion
        /// with an acknowledgement. The exact form and the status indexes depend on model and
        /// memory type.
        /// </summary>
        private static bool DeleteFont(ObviBexer printerStatic, string fontIdStatic, int timeoutStatic, string cardTypeStatic)
        {
            bool result;
            string cmd = (char)0x1B + "A" + (char)0x1B + "FC";
            if (printerStatic.Model.Equals(ObviBexer.MB200I) || printerStatic.Model.Equals(ObviBexer.MB400I) || printerStatic.Model.Equals(ObviBexer.MB410I))
            {
                // MB appends the ID directly, uses the short send overload, and reads status at
                // fixed index 1.
                cmd += fontIdStatic + (char)0x1B + "Z";
                string[] response = sendCmd(printerStatic, cmd, true);
                if (response != null && response[1].Equals("42"))
                {
                    // These three bytes equal ACQUIRE_FONT_CMD, and the confirmation is given 10
                    // s.
                    cmd = (char)0x02 + "0" + (char)0x03;
                    byte[] cmdByte = new byte[3];
                    for (int i = 0; i < cmd.Length; i++)
                    {
                        cmdByte[i] = System.Convert.ToByte(cmd[i]);
                    }
                    response = sendCmd(printerStatic, cmdByte, true, 10000);
                    if (response != null && response[1].Equals("45"))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            else if (cardTypeStatic.Equals(FontMemory.INTERNAL_FLASH))
            {
                // Internal flash also appends the ID directly but reads status relative to STX.
                cmd += fontIdStatic + (char)0x1B + "Z";
                int tempPointer = 0;
                string[] response = sendCmd(printerStatic, cmd, true);
                if (response != null)
                {
                    tempPointer = CommonUtilities.getSTX(response);
                }
                if (response != null && response[tempPointer + 1].Equals("42"))
                {
                    cmd = (char)0x02 + "0" + (char)0x03;
                    byte[] cmdByte = new byte[3];
                    for (int i = 0; i < cmd.Length; i++)
                    {
                        cmdByte[i] = System.Convert.ToByte(cmd[i]);
                    }
                    response = sendCmd(printerStatic, cmdByte, true, 3000);
                    if (response != null)
                    {
                        tempPointer = CommonUtilities.getSTX(response);
                    }
                    if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("45"))
                    {
                        result = true;
                    }
                    else
                    {
                        // If the first confirmation is not "45", a second one is sent after 2 s.
                        System.Threading.Thread.Sleep(2000);
                        response = sendCmd(printerStatic, acquireFontCmd, true, 3000);
                        if (response != null)
                        {
                            tempPointer = CommonUtilities.getSTX(response);
                        }
                        if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("45"))
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                        if (printerStatic.Model.Equals(ObviBexer.S84EXSeries) || printerStatic.Model.Equals(ObviBexer.S86EXSeries))
                        {
                            result = true; //Not supported by printer
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                // Other memory types put a NUL character before the ID.
                cmd += '\0' + fontIdStatic + (char)0x1B + "Z";
                int tempPointer = 0;
                string[] response = sendCmd(printerStatic, cmd, true, timeoutStatic);
                if (response != null)
                {
                    tempPointer = CommonUtilities.getSTX(response);
                }
                if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("42"))
                {
                    response = sendCmd(printerStatic, acquireFontCmd, true, timeoutStatic);
                    // A missing confirmation gets one retry, preceded by a 10 s wait for CL, GZ
                    // and M59.
                    if (response == null)
                    {
                        if (printerStatic.Model.Equals(ObviBexer.CLSERIES) || printerStatic.Model.Equals(ObviBexer.GZSeries) || printerStatic.Model.Equals(ObviBexer.M59Series))
                        {
                            System.Threading.Thread.Sleep(10000);
                        }
                        response = sendCmd(printerStatic, acquireFontCmd, true, timeoutStatic);
                    }
                    if (response != null)
                    {
                        tempPointer = CommonUtilities.getSTX(response);
                    }
                    if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("45"))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Static twin of SetOnlineMode, with different waits: CL, GZ and M59 pause 10 s and retry
        /// after 2 s, while the S84, TG3 and M84 branches use a fixed 5 s pause. The returned text
        /// starts with a line break when it reports a restart result.
        /// </summary>
        private static string SetOnlineModeStatic(ObviBexer printerStatic, string cardTypeStatic, int timeoutStatic)
        {
            string result = "";
            int tempPointer = 0;
            if (printerStatic.Model.Equals(ObviBexer.CLSERIES) || printerStatic.Model.Equals(ObviBexer.GZSeries) || printerStatic.Model.Equals(ObviBexer.M59Series))
            {
                System.Threading.Thread.Sleep(10000);

                string[] response = sendCmd(printerStatic, ONLINE_COMMAND, true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 1 && response[tempPointer + 1].Equals("30"))
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_PrinterHasRestarted;
                }
                else
                {
                    System.Threading.Thread.Sleep(2000);
                    response = sendCmd(printerStatic, ONLINE_COMMAND, true, timeoutStatic);
                    if (response != null)
                        tempPointer = CommonUtilities.getSTX(response);
                    if (response != null && response.Length > 1 && response[tempPointer + 1].Equals("30"))
                    {
                        result = "\r\n" + LanguageStrings.FontDownloadCommand_PrinterHasRestarted;
                    }
                    else
                    {
                        result = "\r\n" + LanguageStrings.FontDownloadCommand_rnRestartPrinter;
                    }
                }
            }
            else if (printerStatic.Model.Equals(ObviBexer.GTSeries) || printerStatic.Model.Equals(ObviBexer.DR308e) || printerStatic.Model.Equals(ObviBexer.HR2Series))
            {
                System.Threading.Thread.Sleep(5000);

                string[] response = sendCmd(printerStatic, ONLINE_COMMAND, true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 1 && response[tempPointer + 1].Equals("30"))
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_PrinterHasRestarted;
                }
                else
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_rnRestartPrinter;
                }
            }
            else if (printerStatic.Model.Equals(ObviBexer.GLSeries))
            {
                // GL sends the acknowledgement twice without reading replies and then asks the
                // user to restart.
                sendCmd(printerStatic, acquireFontCmd, false);
                sendCmd(printerStatic, acquireFontCmd, false);
                result = LanguageStrings.FWDownload_CT_PlsRestartPrn;
            }
            else if (printerStatic.Model.Equals(ObviBexer.CTSeries) || printerStatic.Model.Equals(ObviBexer.D5Series))
            {
                result = "\r\n" + LanguageStrings.FontDownloadCommand_rnRestartPrinter;
            }
            else if (printerStatic.Model.Equals(ObviBexer.CXSeries))
            {
                result = "\r\n" + LanguageStrings.FontDownloadCommand_rnRestartPrinter;
            }
            else if (printerStatic.Model.Equals(ObviBexer.MB200I) || printerStatic.Model.Equals(ObviBexer.MB400I) || printerStatic.Model.Equals(ObviBexer.MB410I))
            {
                // Restores the rate saved by SetDownloadModeStatic. Without that earlier call,
                // tempBR holds whatever the last static call left, or the empty initial value.
                printerStatic.SerialCommSetting.BitPerSecond = tempBR;
                result = "";
            }
            else if (printerStatic.Model.Equals(ObviBexer.S84Series) || printerStatic.Model.Equals(ObviBexer.TG3Series))
            {
                System.Threading.Thread.Sleep(5000);

                string[] response = sendCmd(printerStatic, ONLINE_COMMAND, true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 1 && response[tempPointer + 1].Equals("30"))
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_PrinterHasRestarted;
                }
                else
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_rnRestartPrinter;
                }
            }
            else if (printerStatic.Model.Equals(ObviBexer.M10ESeries))
            {
                result = "";
            }
            else if (printerStatic.Model.Equals(ObviBexer.M84xxSESeries) || printerStatic.Model.Equals(ObviBexer.M84PROSeries))
            {
                System.Threading.Thread.Sleep(5000);

                string[] response = sendCmd(printerStatic, ONLINE_COMMAND, true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 1 && response[tempPointer + 1].Equals("30"))
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_PrinterHasRestarted;
                }
                else
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_rnRestartPrinter;
                }
            }
            else if (printerStatic.Model.Equals(ObviBexer.CG2Series) || printerStatic.Model.Equals(ObviBexer.CG4Series) || printerStatic.Model.Equals(ObviBexer.CZ4Series))
            {
                System.Threading.Thread.Sleep(5000);

                string[] response = sendCmd(printerStatic, ONLINE_COMMAND, true, timeoutStatic);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 1 && response[tempPointer + 1].Equals("30"))
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_PrinterHasRestarted;
                }
                else
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_rnRestartPrinter;
                }

            }
            else
            {
                result = LanguageStrings.FWDownload_CT_PlsRestartPrn;
            }
            return result;
        }

        /// <summary>
        /// Pause used by the static path, with 5000 ms added on LAN. CG on LAN gets 5000 + 10000 +
        /// 5000 = 20000 ms, and CL on LAN gets 15000 ms.
        /// </summary>
        private static int SetSleepTimeStatic(ObviBexer printerStatic)
        {
            int result;
            if (printerStatic.Model.Equals(ObviBexer.GLSeries))
            {
                result = 3000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.GTSeries))
            {
                result = 3000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.HR2Series))
            {
                result = 3000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.S84Series))
            {
                result = 3000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.CLSERIES) || printerStatic.Model.Equals(ObviBexer.GZSeries) || printerStatic.Model.Equals(ObviBexer.M59Series))
            {
                result = 10000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.MB200I) || printerStatic.Model.Equals(ObviBexer.MB400I) || printerStatic.Model.Equals(ObviBexer.MB410I))
            {
                result = 3000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.M10ESeries))
            {
                result = 3000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.M84xxSESeries))
            {
                result = 5000;
            }
            else if (printerStatic.Model.Equals(ObviBexer.CG2Series) || printerStatic.Model.Equals(ObviBexer.CG4Series) || printerStatic.Model.Equals(ObviBexer.D5Series) || printerStatic.Model.Equals(ObviBexer.CZ4Series))
            {
                result = 5000;
                if (printerStatic.InterfaceType.Equals("LAN INTERFACE"))
                {
                    result += 10000;
                }
            }
            else if (printerStatic.Model.Equals(ObviBexer.TG3Series))
            {
                result = 5000;
            }
            else
            {
                result = 5000;
            }

            if (printerStatic.InterfaceType.Equals("LAN INTERFACE"))
            {
                result += 5000;
            }
            return result;
        }
        #endregion

        #region CheckLogoExist
        public void CheckLogoExist()
        {
            // obj stays null on every failure path, and LogoExisting then reports false.
            FontMemory obj;
            string statusString;
            try
            {
                int timeout = GetIndividualTimeout();
                string[] response = null;

                if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                {
                    // CL4NX sends DH with an empty ID, which carries the "1" flag, before listing
                    // with DF.
                    DeleteFontDH(0, "", printer, "", printer.Protocol.Substring(0, 2));
                    response = GetFontDF(0, "", printer, "", printer.Protocol.Substring(0, 2));
                    if (response == null)
                        statusString = LanguageStrings.FontDownloadCommand_FailToGetResponse;
                    else
                    {
                        // A second token of "0" is reported as no fonts found.
                        if (response[1].ToString() == "0")
                            statusString = LanguageStrings.FontDownloadCommand_NoFontFount;
                        else
                        {
                            if (response[0].ToString() == "31")
                            {
                                statusString = "Error: " + LanguageStrings.FontDownloadCommand_DuplicateFontID;
                            }
                            statusString = LanguageStrings.FontDownloadCommand_FontRetrievalSuccess;
                        }
                    }
                    // The FontMemory object is built from the DF reply on this path, including
                    // when the reply is null.
                    obj = new FontMemory(cardType, response, true);
                }
                else if (SetDownloadMode(timeout))
                {
                    // Other models count first and request the list only when the count is
                    // positive.
                    int fontCount=CheckContainFonts(timeout);
                    if (fontCount > 0)
                    {
                        response = AcquireFontInformation(timeout);
                        if (response != null)
                        {
                            if (printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB410I))
                            {
                                obj = new FontMemory(cardType, response, true, fontCount);
                                statusString = LanguageStrings.FontDownloadCommand_FontRetrievalSuccess;
                            }
                            else if (cardType.Equals(FontMemory.INTERNAL_FLASH))
                            {
                                obj = new FontMemory(cardType, response, true, fontCount);
                                statusString = LanguageStrings.FontDownloadCommand_FontRetrievalSuccess;
                            }
                            else
                            {
                                obj = new FontMemory(cardType, response, fontCount);
                                statusString = LanguageStrings.FontDownloadCommand_FontRetrievalSuccess;
                            }
                        }
                        else
                        {
                            obj = null;
                            statusString = LanguageStrings.FontDownloadCommand_FontRetrievalError;
                        }
                    }
                    else
                    {
                        obj = null;
                        statusString = LanguageStrings.FontDownloadCommand_NoFontFount;
                    }
                }
                else
                {
                    obj = null;
                    statusString = LanguageStrings.FontDownloadCommand_UnableSetDownloadMod3;
                }
            }
            catch (Exception e)
            {
                obj = null;
                statusString = LanguageStrings.FontDownloadCommand_FontRetrievalError;
            }

            // The logo flag, the memory object and the status text reach the parent in one call.
            parent.Invoke(parent.m_DelegateCheckLogoFontExist, LogoExisting(obj), obj, statusString);
        }

        /// <summary>
        /// Returns true when any FontConfig entry has a Type other than the two listed values, and
        /// false for a null memory or an empty list. The loop runs to the end, so entry order does
        /// not matter.
        /// </summary>
        private bool LogoExisting(FontMemory memory)
        {
            bool result = false;
            if (memory != null && memory.FontConfig.Length > 0)
            {
                foreach (FontConfig config in memory.FontConfig)
                {
                    if (!config.Type.Equals("\0\0") && !config.Type.Equals("\0\u0003"))
                    {
                        result = true;
                    }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }
        #endregion

        #region Clear memory

        /// <summary>
        /// Delete all fonts in printer.
        /// </summary>
        public void ClearAllFonts()
        {
            // No download-mode step runs here; ClearMemory sends its commands directly.
            bool flag;
            string statusString = "";
            try
            {
                int timeout = GetIndividualTimeout();
                if (ClearMemory(timeout))
                {
                    flag = true;
                    statusString = LanguageStrings.FontDownloadCommand_ClearFontSuccessful;
                }
                else
                {
                    flag = false;
                    statusString = LanguageStrings.FontDownloadCommand_ClearFontFail;
                }
                // CL, GZ and M59 get no online command; the message says the printer has
                // restarted.
                if (printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.GZSeries) || printer.Model.Equals(ObviBexer.M59Series))
                {
                    statusString += "\r\n" + LanguageStrings.FontDownloadCommand_PrinterHasRestarted;
                }
                else
                {
                    statusString += " " + SetOnlineMode(timeout);
                }
            }
            catch (Exception ex)
            {
                // After an exception the flag is false, and the status keeps whatever text was
                // built before the throw, possibly empty.
                flag = false;
            }
            parent.Invoke(parent.m_DelegateDownloadStatus, flag, statusString);
        }

        /// <summary>
        /// Deletes the memory.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        /// <returns></returns>
        private bool ClearMemory(int timeout)
        {
            // Sends the clear command and then an acknowledgement. It returns true when the
            // printer answers "42" to the clear and "45" to the acknowledgement, with per-model
            // retries and waits.
            bool result;
            // This builds the same text as clearAllFontsCmd.
            string cmd = (char)0x1B + "A" + (char)0x1B + "*F" + (char)0x1B + "Z";
            // MB reads both replies at fixed index 1 and gives the acknowledgement 10 s.
            if (printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB410I))
            {
                string[] response = sendCmd(printer, cmd, true, timeout);
                if (response != null && response.Length > 0 && response[1].Equals("42"))
                {
                    response = sendCmd(printer, acquireFontCmd, true, 10000);
                    if (response != null && response.Length > 0 && response[1].Equals("45"))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            else if (cardType.Equals(FontMemory.INTERNAL_FLASH)) // This cardType is Internal Flash for GT. 
            {
                int tempPointer = 0;
                System.Threading.Thread.Sleep(2000);                                          // Wait 2 seconds for the command to be inserted and the memory cleared, else the printer will fail to update the font list.
                string[] response = sendCmd(printer, cmd, true, timeout);
                if (response != null)
                {
                    tempPointer = CommonUtilities.getSTX(response);
                }
                else
                {
                    // A missing reply to the clear command gets one immediate resend.
                    response = sendCmd(printer, cmd, true, timeout);
                    if (response != null)
                    {
                        tempPointer = CommonUtilities.getSTX(response);
                    }
                }

                // M84PRO resends the clear command, at most twice more, when a reply arrives but
                // is not "42".
                if (printer.Model.Equals(ObviBexer.M84PROSeries))
                {
                    if (response != null && response.Length > 0 && !response[tempPointer + 1].Equals("42"))
                    {
                        response = sendCmd(printer, cmd, true, timeout);
                        if (response != null)
                        {
                            tempPointer = CommonUtilities.getSTX(response);
                        }
                        else
                        {
                            response = sendCmd(printer, cmd, true, timeout);
                            if (response != null)
                            {
                                tempPointer = CommonUtilities.getSTX(response);
                            }
                        }
                    }
                }

                if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("42"))
                {

                    // The first acknowledgement waits 10 s; if it does not return "45", one more
                    // is sent with the caller's timeout.
                    response = sendCmd(printer, acquireFontCmd, true, 10000);
                    if (response != null)
                    {
                        tempPointer = CommonUtilities.getSTX(response);
                    }
                    if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("45"))
                    {
                        result = true;
                    }
                    else
                    {
                        response = sendCmd(printer, acquireFontCmd, true, timeout);
                        if (response != null)
                        {
                            tempPointer = CommonUtilities.getSTX(response);
                        }
                        if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("45"))
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                int tempPointer = 0;
                // GL first checks the memory type and gives up unless it answers "32" or "34".
                if (printer.Model.Equals(ObviBexer.GLSeries))
                {
                    string[] response = sendCmd(printer, GetCardType(), true, timeout);
                    if (response != null && response.Length > 0)
                    {
                        tempPointer = CommonUtilities.getSTX(response);
                        if (!response[tempPointer + 1].Equals("32") && !response[tempPointer + 1].Equals("34"))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                // The same single resend on a null reply applies as in the internal-flash branch.
                string[] thatResponse = sendCmd(printer, cmd, true, timeout);
                if (thatResponse != null)
                {
                    tempPointer = CommonUtilities.getSTX(thatResponse);
                }
                else
                {
                    thatResponse = sendCmd(printer, cmd, true, timeout);
                    if (thatResponse != null)
                    {
                        tempPointer = CommonUtilities.getSTX(thatResponse);
                    }
                }

                if (printer.Model.Equals(ObviBexer.M84PROSeries))
                {
                    if (thatResponse != null && thatResponse.Length > 0 && !thatResponse[tempPointer + 1].Equals("42"))
                    {
                        thatResponse = sendCmd(printer, cmd, true, timeout);
                        if (thatResponse != null)
                        {
                            tempPointer = CommonUtilities.getSTX(thatResponse);
                        }
                        else
                        {
                            thatResponse = sendCmd(printer, cmd, true, timeout);
                            if (thatResponse != null)
                            {
                                tempPointer = CommonUtilities.getSTX(thatResponse);
                            }
                        }
                    }
                }

                if (thatResponse != null && thatResponse.Length > 0 && thatResponse[tempPointer + 1].Equals("42"))
                {
                    // CL, GZ and M59 wait 10 s, send the acknowledgement without reading a reply,
                    // and count the clear as done.
                    if (printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.GZSeries) || printer.Model.Equals(ObviBexer.M59Series))
                    {
                        System.Threading.Thread.Sleep(10000);
                        sendCmd(printer, acquireFontCmd, false, timeout);
                        result = true;
                    }
                    else
                    {
                        // Other models need "45" to the acknowledgement, with one resend when no
                        // reply arrives.
                        thatResponse = sendCmd(printer, acquireFontCmd, true, timeout);
                        if (thatResponse != null)
                        {
                            tempPointer = CommonUtilities.getSTX(thatResponse);
                        }
                        else
                        {
                            thatResponse = sendCmd(printer, acquireFontCmd, true, timeout);
                            if (thatResponse != null)
                            {
                                tempPointer = CommonUtilities.getSTX(thatResponse);
                            }
                        }

                        if (thatResponse != null && thatResponse.Length > 0 && thatResponse[tempPointer + 1].Equals("45"))
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }
        #endregion

        #region Set download and online mode

        /// <summary>
        /// Sets the download mode.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        /// <returns></returns>
        private bool SetDownloadMode(int timeout)
        {
            // Puts the printer into font download mode and confirms it through the memory-type
            // reply. Most branches send the mode command without waiting, pause for SetSleepTime,
            // query with GetCardType and test the token after STX.
            bool result = false;
            int tempPointer = 0;
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                // CL4NX needs no mode switch and sends nothing.
                return true;
            }
            else if (printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.GZSeries) || printer.Model.Equals(ObviBexer.CL6Series) || printer.Model.Equals(ObviBexer.M84xxSESeries) || printer.Model.Equals(ObviBexer.CW4Series) || printer.Model.Equals(ObviBexer.M59Series))
            {
                sendCmd(printer, downloadModeCmd, false, timeout);
                System.Threading.Thread.Sleep(SetSleepTime());
                string[] response = sendCmd(printer, GetCardType(), true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);
                // This group accepts "33", "34" or "32", whatever the memory type.
                if (response != null && response.Length > 0 && (response[tempPointer + 1].Equals("33") || response[tempPointer + 1].Equals("34") || response[tempPointer + 1].Equals("32")))
                {
                    result = true;
                }
            }
            else if (printer.Model.Equals(ObviBexer.GTSeries))
            {
                sendCmd(printer, downloadModeCmd, false, timeout);
                System.Threading.Thread.Sleep(SetSleepTime());

                string[] response = sendCmd(printer, GetCardType(), true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                // GT, and the HR2, GL and CT/D5 branches below, expect "32" for internal flash and
                // "34" for other memory types.
                if (cardType.Equals(FontMemory.INTERNAL_FLASH))
                {
                    if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
                    {
                        result = true;
                    }
                }
                else if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("34"))
                {
                    result = true;
                }
            }
            else if (printer.Model.Equals(ObviBexer.HR2Series))
            {
                sendCmd(printer, downloadModeCmd, false, timeout);
                System.Threading.Thread.Sleep(SetSleepTime());

                string[] response = sendCmd(printer, GetCardType(), true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (cardType.Equals(FontMemory.INTERNAL_FLASH))
                {
                    if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
                    {
                        result = true;
                    }
                }
                else if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("34"))
                {
                    result = true;
                }
            }
            else if (printer.Model.Equals(ObviBexer.GLSeries))
            {
                // GL, CT/D5, CX and M10E send no mode command and only query the memory type.
                string[] response = sendCmd(printer, GetCardType(), true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (cardType.Equals(FontMemory.INTERNAL_FLASH))
                {
                    if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
                    {
                        result = true;
                    }
                }
                else if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("34"))
                {
                    result = true;
                }
            }
            else if (printer.Model.Equals(ObviBexer.CTSeries) || printer.Model.Equals(ObviBexer.D5Series))
            {
                string[] response = sendCmd(printer, GetCardType(), true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (cardType.Equals(FontMemory.INTERNAL_FLASH))
                {
                    if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
                    {
                        result = true;
                    }
                }
                else if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("34"))
                {
                    result = true;
                }
            }
            else if (printer.Model.Equals(ObviBexer.CXSeries))
            {
                string[] response = sendCmd(printer, GetCardType(), true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (cardType.Equals(FontMemory.INTERNAL_FLASH) && response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
                {
                    result = true;
                }
            }
            else if (printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB410I))
            {
                // MB sends nothing; it saves the serial rate for SetOnlineMode and forces 115200.
                tempBaudRate = printer.SerialCommSetting.BitPerSecond;
                printer.SerialCommSetting.BitPerSecond = "115200";
                result = true;
            }
            else if (printer.Model.Equals(ObviBexer.S84Series) || printer.Model.Equals(ObviBexer.LTSeries) || printer.Model.Equals(ObviBexer.TG3Series) || printer.Model.Equals(ObviBexer.CL6PlusSeries) || printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
            {
                sendCmd(printer, downloadModeCmd, false, timeout);
                System.Threading.Thread.Sleep(SetSleepTime());

                string[] response = sendCmd(printer, GetCardType(), true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                // The S84 group accepts "33", "32", "34" or "36".
                if (response != null && response.Length > 0 && (response[tempPointer + 1].Equals("33") || response[tempPointer + 1].Equals("32") || response[tempPointer + 1].Equals("34") || response[tempPointer + 1].Equals("36")))
                {
                    result = true;
                }
            }
            else if (printer.Model.Equals(ObviBexer.DR308e))
            {
                sendCmd(printer, downloadModeCmd, false, timeout);
                System.Threading.Thread.Sleep(SetSleepTime());

                string[] response = sendCmd(printer, GetCardType(), true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
                {
                    result = true;
                }
            }
            else if (printer.Model.Equals(ObviBexer.M10ESeries))
            {
                string[] response = sendCmd(printer, GetCardType(), true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);
                if (response != null && response.Length > 0 && (response[tempPointer + 1].Equals("32") || response[tempPointer + 1].Equals("33")))
                {
                    result = true;
                }
            }
            else if (printer.Model.Equals(ObviBexer.M84PROSeries))
            {
                sendCmd(printer, downloadModeCmd, false, timeout);
                System.Threading.Thread.Sleep(SetSleepTime());

                string[] response = sendCmd(printer, GetCardType(), true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 0 && (response[tempPointer + 1].Equals("32") || response[tempPointer + 1].Equals("33")))
                {
                    result = true;
                }
            }
            else if (printer.Model.Equals(ObviBexer.M84xxSESeries))
            {
                sendCmd(printer, downloadModeCmd, false, timeout);
                System.Threading.Thread.Sleep(SetSleepTime());

                string[] response = sendCmd(printer, GetCardType(), true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
                {
                    result = true;
                }
            }
            else if (printer.Model.Equals(ObviBexer.CG2Series) || printer.Model.Equals(ObviBexer.CG4Series) || printer.Model.Equals(ObviBexer.CZ4Series))
            {
                // CG2, CG4 and CZ4 use cgDownloadMode and succeed only for internal flash.
                sendCmd(printer, cgDownloadMode, false, timeout);
                System.Threading.Thread.Sleep(SetSleepTime());

                string[] response = sendCmd(printer, GetCardType(), true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (cardType.Equals(FontMemory.INTERNAL_FLASH) && response != null && response.Length > 0 && response[tempPointer + 1].Equals("32"))
                {
                    result = true;
                }

            }
            else
            {
                // Unlisted models return false without sending anything.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Gets the individual timeout.
        /// </summary>
        /// <returns></returns>
        private int GetIndividualTimeout()
        {
            // Picks a reply timeout per model and adds 5000 ms on LAN, so S84EX over LAN gets
            // 15000 ms and GL over serial gets 3000 ms.
            int timeout;
            if (printer.Model.Equals(ObviBexer.GLSeries))
            {
                timeout = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.GTSeries))
            {
                timeout = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.HR2Series))
            {
                timeout = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.S84Series))
            {
                timeout = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
            {
                timeout = 10000;
            }
            else if (printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.GZSeries) || printer.Model.Equals(ObviBexer.M59Series))
            {
                timeout = 10000;
            }
            else if (printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB410I))
            {
                timeout = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.M10ESeries))
            {
                timeout = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.M84xxSESeries))
            {
                timeout = 5000;
            }
            else if (printer.Model.Equals(ObviBexer.CG2Series) || printer.Model.Equals(ObviBexer.CG4Series) || printer.Model.Equals(ObviBexer.D5Series) || printer.Model.Equals(ObviBexer.CZ4Series))
            {
                timeout = 5000;
            }
            else if (printer.Model.Equals(ObviBexer.TG3Series))
            {
                timeout = 5000;
            }
            else
            {
                timeout = 5000;
            }
            if (printer.InterfaceType.Equals("LAN INTERFACE"))
            {
                timeout += 5000;
            }
            return timeout;
        }

        private byte[] GetCardType()
        {
            // Two-byte memory-type prefix, used both as the download-mode query and as the first
            // bytes of TrueType commands. An unmatched type leaves both bytes zero.
            byte[] cmd = new byte[2];
            if (cardType.Equals(FontMemory.CARTRIDGE_MEMORY))                     // Expansion ROM
            {
                cmd[0] = 0x04;
                cmd[1] = 0x34;
            }
            else if (cardType.Equals(FontMemory.INTERNAL_FLASH))                  // Internal Flash
            {
                cmd[0] = 0x04;
                cmd[1] = 0x32;
            }
            else if (cardType.Equals(FontMemory.COMPACT_FLASH))                   // Expansion Compact RAM
            {
                cmd[0] = 0x04;
                cmd[1] = 0x36;
            }
            else if (cardType.Equals(FontMemory.PCMCIA))                          // Expansion Compact PCMCIA Card
            {
                cmd[0] = 0x04;
                cmd[1] = 0x34;
            }
            else if (cardType.Equals(FontMemory.EXTENDED_MEMORY))                 // Expansion SRAM
            {
                cmd[0] = 0x04;
                cmd[1] = 0x33;
            }
            else if (cardType.Equals(FontMemory.SD_CARD))                          // SD card
            {
                cmd[0] = 0x04;
                cmd[1] = 0x41;
            }
            else if (cardType.Equals(FontMemory.USB_MEMORY))                  // USB memory
            {
                cmd[0] = 0x04;
                cmd[1] = 0x42;
            }
            return cmd;
        }

        /// <summary>
        /// Sets the online mode.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        /// <returns></returns>
        private string SetOnlineMode(int timeout)
        {
            // Returns the printer to online mode and gives the text appended to the caller's
            // status message. Only some branches send a command; others just ask the user to
            // restart.
            string result;
            int tempPointer = 0;
            // CL4NX returns empty text, so the status gains only a trailing space.
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                result = "\r\n" + LanguageStrings.FontDownload_DwnFonts;
                return "";
            }
            else if (printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.GZSeries) || printer.Model.Equals(ObviBexer.M59Series))
            {
                // CL, GZ and M59 wait 5 s, send the online command, and retry once after another 5
                // s when the reply is not "30".
                System.Threading.Thread.Sleep(5000);

                string[] response = sendCmd(printer, ONLINE_COMMAND, true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 1 && response[tempPointer + 1].Equals("30"))
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_PrinterHasRestarted;
                }
                else
                {
                    System.Threading.Thread.Sleep(5000);
                    response = sendCmd(printer, ONLINE_COMMAND, true, timeout);
                    if (response != null)
                        tempPointer = CommonUtilities.getSTX(response);

                    if (response != null && response.Length > 1 && response[tempPointer + 1].Equals("30"))
                    {
                        result = "\r\n" + LanguageStrings.FontDownloadCommand_PrinterHasRestarted;
                    }
                    else
                    {
                        result = "\r\n" + LanguageStrings.FontDownloadCommand_rnRestartPrinter;
                    }
                }
            }
            else if (printer.Model.Equals(ObviBexer.GTSeries) || printer.Model.Equals(ObviBexer.DR308e) || printer.Model.Equals(ObviBexer.HR2Series))
            {
                System.Threading.Thread.Sleep(5000);

                string[] response = sendCmd(printer, ONLINE_COMMAND, true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 1 && response[tempPointer + 1].Equals("30"))
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_PrinterHasRestarted;
                }
                else
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_rnRestartPrinter;
                }
            }
            else if (printer.Model.Equals(ObviBexer.GLSeries))
            {
                // GL sends the acknowledgement twice without reading replies and then asks for a
                // restart.
                sendCmd(printer, acquireFontCmd, false);
                sendCmd(printer, acquireFontCmd, false);
                result = LanguageStrings.FWDownload_CT_PlsRestartPrn;
            }
            else if (printer.Model.Equals(ObviBexer.CTSeries) || printer.Model.Equals(ObviBexer.D5Series) || printer.Model.Equals(ObviBexer.CW4Series))
            {
                result = "\r\n" + LanguageStrings.FontDownloadCommand_rnRestartPrinter;
            }
            else if (printer.Model.Equals(ObviBexer.CXSeries))
            {
                result = "\r\n" + LanguageStrings.FontDownloadCommand_rnRestartPrinter;
            }
            else if (printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB410I))
            {
                // Restores the rate saved by SetDownloadMode on this instance, so the two calls
                // must pair up on the same object.
                printer.SerialCommSetting.BitPerSecond = tempBaudRate;
                result = "";
            }
            else if (printer.Model.Equals(ObviBexer.S84Series) || printer.Model.Equals(ObviBexer.M84PROSeries) || printer.Model.Equals(ObviBexer.TG3Series) || printer.Model.Equals(ObviBexer.CL6PlusSeries) || printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
            {
                // The S84 group waits for the model's SetSleepTime rather than a fixed 5 s.
                System.Threading.Thread.Sleep(SetSleepTime());

                string[] response = sendCmd(printer, ONLINE_COMMAND, true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 1 && response[tempPointer + 1].Equals("30"))
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_PrinterHasRestarted;
                }
                else
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_rnRestartPrinter;
                }
            }
            else if (printer.Model.Equals(ObviBexer.M10ESeries))
            {
                result = "";
            }
            else if (printer.Model.Equals(ObviBexer.M84xxSESeries))
            {
                System.Threading.Thread.Sleep(5000);

                string[] response = sendCmd(printer, ONLINE_COMMAND, true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);


                if (response != null && response.Length > 1 && response[tempPointer + 1].Equals("30"))
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_PrinterHasRestarted;
                }
                else
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_rnRestartPrinter;
                }
            }
            else if (printer.Model.Equals(ObviBexer.CG2Series) || printer.Model.Equals(ObviBexer.CG4Series) || printer.Model.Equals(ObviBexer.CZ4Series))
            {
                System.Threading.Thread.Sleep(5000);

                string[] response = sendCmd(printer, ONLINE_COMMAND, true, timeout);
                if (response != null)
                    tempPointer = CommonUtilities.getSTX(response);

                if (response != null && response.Length > 1 && response[tempPointer + 1].Equals("30"))
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_PrinterHasRestarted;
                }
                else
                {
                    result = "\r\n" + LanguageStrings.FontDownloadCommand_rnRestartPrinter;
                }

            }
            else
            {
                // Unlisted models get only the restart request, without any command being sent.
                result = LanguageStrings.FWDownload_CT_PlsRestartPrn;
            }
            return result;
        }

        private int SetSleepTime()
        {
            // Picks the pause after the mode command and between fonts. CG adds 2000 ms and, on
            // LAN, 10000 ms more before the common LAN 5000 ms, giving 22000 ms; HR2 on LAN waits
            // 35000 ms.
            int sleepTime;
            if (printer.Model.Equals(ObviBexer.GLSeries))
            {
                sleepTime = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.GTSeries))
            {
                sleepTime = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.HR2Series))
            {
                sleepTime = 30000;
            }
            else if (printer.Model.Equals(ObviBexer.S84Series))
            {
                sleepTime = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
            {
                sleepTime = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.GZSeries) || printer.Model.Equals(ObviBexer.M59Series))
            {
                sleepTime = 10000;
            }
            else if (printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB410I))
            {
                sleepTime = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.M10ESeries))
            {
                sleepTime = 3000;
            }
            else if (printer.Model.Equals(ObviBexer.M84xxSESeries))
            {
                sleepTime = 5000;
            }
            else if (printer.Model.Equals(ObviBexer.CG2Series) || printer.Model.Equals(ObviBexer.CG4Series) || printer.Model.Equals(ObviBexer.D5Series) || printer.Model.Equals(ObviBexer.CZ4Series))
            {
                sleepTime = 5000;
                sleepTime += 2000;
                if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    sleepTime += 10000;
                }
            }
            else if (printer.Model.Equals(ObviBexer.TG3Series))
            {
                sleepTime = 8000;
            }
            else
            {
                sleepTime = 5000;

            }

            if (printer.InterfaceType.Equals("LAN INTERFACE"))
            {
                sleepTime += 5000;
            }
            return sleepTime;
        }
        #endregion

        #region Send commands

        /// <summary>
        /// Routes the bytes by the exact InterfaceType text. An unrecognised interface or an
        /// exception returns null, so callers cannot tell no reply from a failed send.
        /// </summary>
        public static string[] sendCmd(ObviBexer printer, byte[] cmd, bool hasReply, int timeout)
        {
            try
            {
                if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                {
                    return CommonUtilities.sendSerialSBPLCommand(printer, cmd, hasReply, timeout);
                }
                else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                {
                    return CommonUtilities.sendLPTSBPL(printer, cmd, hasReply, timeout);
                }
                else if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    return CommonUtilities.sendSBPL(printer, cmd, hasReply, timeout);
                }
                else if (printer.InterfaceType.Equals("USB INTERFACE"))
                {
                    return CommonUtilities.sendUSBSBPL(printer, cmd, hasReply, timeout);
                }
            }
            catch (Exception e)
            {
                log.Debug("Failed in sending byte[] cmd:" + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Same routing for text commands, with the same null on an unknown interface or an
        /// exception.
        /// </summary>
        public static string[] sendCmd(ObviBexer printer, string cmd, bool hasReply, int timeout)
        {
            try
            {
                if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                {
                    return CommonUtilities.sendSerialSBPLCommand(printer, cmd, hasReply, timeout);
                }
                else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                {
                    return CommonUtilities.sendLPTSBPL(printer, cmd, hasReply, timeout);
                }
                else if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    return CommonUtilities.sendSBPL(printer, cmd, hasReply, timeout);
                }
                else if (printer.InterfaceType.Equals("USB INTERFACE"))
                {
                    return CommonUtilities.sendUSBSBPL(printer, cmd, hasReply, timeout);
                }
            }
            catch (Exception e)
            {
                log.Debug("Failed in sending byte[] cmd:" + e.Message);
            }
            return null;
        }

        /// <summary>
        /// The short form has no timeout parameter: serial goes through SerialComm, parallel uses
        /// the sender's default, and LAN and USB get a fixed 5000 ms with no LAN allowance.
        /// </summary>
        public static string[] sendCmd(ObviBexer printer, string cmd, bool hasReply)
        {
            try
            {
                if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                {
                    return SerialComm.sendSerialCmd(printer, cmd, hasReply);
                }
                else if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                {
                    return CommonUtilities.sendLPTSBPL(printer, cmd, hasReply);
                }
                else if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    return CommonUtilities.sendSBPL(printer, cmd, hasReply, 5000);
                }
                else if (printer.InterfaceType.Equals("USB INTERFACE"))
                {
                    return CommonUtilities.sendUSBSBPL(printer, cmd, hasReply, 5000);
                }
            }
            catch (Exception e)
            {
                log.Debug("Failed in the sending String cmd:" + e.Message);
            }
            return null;
        }
        #endregion

        #region Merge responses

        /// <summary>
        /// Joins two replies in order. A null first part returns the second, and a null second part
        /// returns the first, so ["02","41"] and ["45"] give ["02","41","45"].
        /// </summary>
        private static string[] mergeResponse(string[] data1, string[] data2)
        {
            string[] result = data1;
            if (data1 != null && data2 != null)
            {
                result = new string[data1.Length + data2.Length];
                for (int i = 0; i < data1.Length; i++)
                {
                    result[i] = data1[i];
                }
                int start = data1.Length;
                for (int i = 0; i < data2.Length; i++)
                {
                    result[start++] = data2[i];
                }
            }
            else if (data1 == null)
            {
                result = data2;
            }
            return result;
        }

        /// <summary>
        /// Returns the tokens with "02" put in front, for example ["42","30"] becomes
        /// ["02","42","30"]; a null input returns null.
        /// </summary>
        private static string[] mergeResponse(string[] data)
        {
            string[] result = null;
            if (data != null)
            {
                result = new string[(data.Length + 1)];
                result[0] = "02";
                int j = 0;
                for (int i = 1; i < result.Length; i++)
                {
                    result[i] = data[j++];
                }
            }
            return result;
        }
        #endregion

        #region Utilities methods

        /// <summary>
        /// Uses ASCII, so characters outside ASCII become '?'. An empty string gives an empty
        /// array, which callers that index [0] cannot take.
        /// </summary>
        public static byte[] StrToByteArray(string str)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }
        #endregion

        /// <summary>
        /// Describes one font to send. isTTF chooses between the TrueType file path and generated
        /// bitmap glyphs, and the other fields feed the header and the glyph generator.
        /// </summary>
        public class FontDownloadInfo
        {
            public string fontName;
            public string fontFile;
            public string styleCode;
            /// <summary>
            /// The first character goes into header bytes 1 and 88, and the bitmap path also parses
            /// the whole text as an integer, so it must be non-empty and numeric for bitmap fonts.
            /// </summary>
            public string recallPara;
            /// <summary>
            /// Passed unchanged to MBTTF2BMP.GenerateTTFBMPSel together with start and end.
            /// </summary>
            public SortedDictionary<int, List<Point>> seledUniChars;
            public int size;
            public bool bold;
            public bool italic;
            public int start;
            public int end;
            /// <summary>
            /// Entries with this set go to SendFontData and GetTTFFontData; the others go to the
            /// bitmap senders and GetBMPFontData, except on MB models, which convert every entry to
            /// bitmap.
            /// </summary>
            public bool isTTF;

            public FontDownloadInfo()
            {
            }
        }
    }
}
