/*
 * Builds SBPL byte and text commands that store, print, list and delete graphics and fonts in
 * printer memory, and sends them over the link named by the printer's InterfaceType (LAN, serial,
 * parallel or USB), or writes them to a file instead. Many builders collect bytes in a list and
 * pass ESC, STX and ETX through CommonUtilities.ChangeCharSBPLNonStd for the given printer,
 * framing the body with the ESC A ... ESC Z pair that ClearMemory spells out as text. Replies
 * arrive as arrays of two-digit hex byte strings; callers find STX with CommonUtilities.getSTX and
 * branch on the entry after it. Several flows are ordered exchanges, where a follow-up such as STX
 * '0' ETX is sent only after an expected reply. Timeouts are fixed constants or come from
 * GetIndividualTimeout.
 */
namespace obviBex.Utils
{
    using log4net;
    using obviBex.APICommand.FontCommands;
    using obviBex.dialog;
    using obviBex.Resources.MultiLanguage;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Threading;

    public class GraphicDownloadCmd
    {
        /// <summary>
        /// Logger used only to record, at Debug level, the exceptions that DisplayAllGraphics and
        /// the three sendCmd overloads swallow before returning null.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// STX, the character '0' and ETX as a string; ACQUIRE_FONT_CMD holds the same three values
        /// as bytes. ClearMemory and CheckContainFonts send the string form through the string
        /// sendCmd overload, and AcquireFontInformation sends the byte form. Neither form is passed
        /// through ChangeCharSBPLNonStd, unlike the copy that FDDeleteGraphic and SendGraphicFD
        /// build.
        /// </summary>
        public static string acquireFontCmd = (((char) 2) + "0" + ((char) 3));
        public static byte[] ACQUIRE_FONT_CMD = new byte[] { 2, 0x30, 3 };

        /// <summary>
        /// Sends imgBytes for immediate printing at pos in one STX ... ETX frame with no slot or
        /// stored ID. After ESC A it writes 0x56 with the Y digits, 0x48 with the X digits, then
        /// 0x47 0x50, the data length as five zero-padded digits, a comma, the raw data, ESC 0x51
        /// 0x31 and ESC Z, then ETX. Coordinates are plain decimal text with no padding, so pos
        /// (120, 45) gives the digit bytes 4,5 for Y and then 1,2,0 for X. There is no file output;
        /// the frame always goes to a link.
        /// </summary>
        public static bool PrintGraphicGP(byte[] imgBytes, ObviBexer printer, Point pos)
        {
            ArrayList arLst = new ArrayList();
            // Control characters go through CommonUtilities.ChangeCharSBPLNonStd with this
            // printer, so the STX, ESC and ETX bytes actually sent depend on that helper. Letters
            // and digits are added unchanged.
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 2, printer));
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 0x41);
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 0x56);
            string str = pos.Y.ToString();
            foreach (char ch in str)
            {
                arLst.Add((byte) ch);
            }
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 0x48);
            str = pos.X.ToString();
            foreach (char ch2 in str)
            {
                arLst.Add((byte) ch2);
            }
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 0x47);
            arLst.Add((byte) 80);
            // D5 pads the length to five digits, so 812 bytes become 00812. A payload of 100000
            // bytes or more produces six digits, which this list accepts without complaint.
            str = imgBytes.Length.ToString("D5");
            foreach (char ch3 in str)
            {
                arLst.Add((byte) ch3);
            }
            arLst.Add((byte) 0x2c);
            // Raw image data is copied byte for byte between the length field and the closing ESC,
            // so its size must match the five digits written above.
            for (int i = 0; i < imgBytes.Length; i++)
            {
                arLst.Add(imgBytes[i]);
            }
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 0x51);
            arLst.Add((byte) 0x31);
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 90);
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 3, printer));
            Encoding ascii = Encoding.ASCII;
            string str2 = ascii.GetString((byte[]) arLst.ToArray(typeof(byte)));
            // InterfaceType is compared as an exact string. An unrecognised value sends nothing
            // but still falls through to return true, so every path of this method returns true
            // and the result says nothing about delivery.
            if (printer.InterfaceType == "LAN INTERFACE")
            {
                CommonUtilities.sendSBPL(printer, (byte[]) arLst.ToArray(typeof(byte)), false);
                return true;
            }
            if (printer.InterfaceType == "SERIAL INTERFACE")
            {
                CommonUtilities.sendSerialSBPLCommand(printer, (byte[]) arLst.ToArray(typeof(byte)), false);
                return true;
            }
            if (printer.InterfaceType == "PARALLEL INTERFACE")
            {
                LPTAccess.WriteLPT(printer.Port, (byte[]) arLst.ToArray(typeof(byte)), false);
                return true;
            }
            if (printer.InterfaceType == "USB INTERFACE")
            {
                CommonUtilities.sendUSBSBPL(printer, (byte[]) arLst.ToArray(typeof(byte)), false);
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns true if any entry equals the plain decimal text of id. The comparison is exact,
        /// so "012" does not match 12, and an empty array gives false.
        /// </summary>
        private static bool ifIDExists(string[] ids, int id)
        {
            bool flag = false;
            foreach (string str in ids)
            {
                if (str == id.ToString())
                {
                    flag = true;
                    break;
                }
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Prints a graphic already stored in printer memory at pos, recalling it by type index and
        /// registration ID; with a filename the finished bytes go to that file instead of a link.
        /// typeidx 0, 1, 2 and 3 select the two-letter codes GR, GC, PY and RF, used both in the
        /// CL4NX caption text and in the recall command. Slot selection (ESC CC plus one slot
        /// digit) is emitted for every type except 3. Unlike PrintGraphicGP there is no STX/ETX
        /// frame, only ESC A ... ESC Z.
        /// </summary>
        public static bool PrintGraphic(int slotIdx, int regid, ObviBexer printer, Point pos, int typeidx, string filename, string graphicType)
        {
            ArrayList arLst = new ArrayList();
            // Every recall opens with ESC A, and on CL4NX the caption lines below sit inside the
            // same job as the graphic.
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 0x41);
            // CL4NX printers get two text lines above the graphic: one identifying it and one
            // showing the command that recalls it. Both are placed relative to pos.Y. With pos
            // (100, 200) the ID caption lands at vertical 174 and the command caption at 189, and
            // the graphic itself follows at 200. Each caption is introduced by ESC 0x58 0x53.
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                string rfSuffix = "";
                string shownId = "";
                switch (typeidx)
                {
                    case 0:
                        graphicType = "GR";
                        shownId = regid.ToString("D3");
                        break;

                    case 1:
                        graphicType = "GC";
                        shownId = regid.ToString("D3");
                        break;

                    case 2:
                        graphicType = "PY";
                        shownId = regid.ToString("D3");
                        break;

                    case 3:
                    {
                        graphicType = "RF";
                        // RF captions show two ID digits and carry the '0002,' plus byte 0x82 plus
                        // 'k' suffix that the RF recall command below also appends on CL4NX.
                        rfSuffix = "0002," + ((char) 0x82) + "k";
                        shownId = regid.ToString("D2");
                        break;
                    }
                }
                // For regid 5 and typeidx 0 the captions read 'Graphic ID5' and 'Print with
                // <Esc>CC1<Esc> GR005'. Each char is cast straight to a byte, so only its low
                // eight bits are sent.
                string idCaption = "Graphic ID" + regid.ToString() + "";
                string commandCaption = "Print with <Esc>CC1<Esc> " + graphicType + shownId + rfSuffix;
                arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
                arLst.Add((byte) 0x48);
                foreach (char ch in pos.X.ToString())
                {
                    arLst.Add((byte) ch);
                }
                arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
                arLst.Add((byte) 0x56);
                foreach (char ch in (pos.Y - 0x16).ToString())
                {
                    arLst.Add((byte) ch);
                }
                arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
                arLst.Add((byte) 0x48);
                foreach (char ch in pos.X.ToString())
                {
                    arLst.Add((byte) ch);
                }
                arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
                arLst.Add((byte) 0x56);
                foreach (char ch in (pos.Y - 0x1a).ToString())
                {
                    arLst.Add((byte) ch);
                }
                arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
                arLst.Add((byte) 0x58);
                arLst.Add((byte) 0x53);
                foreach (char ch in idCaption)
                {
                    arLst.Add((byte) ch);
                }
                arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
                arLst.Add((byte) 0x48);
                foreach (char ch in pos.X.ToString())
                {
                    arLst.Add((byte) ch);
                }
                arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
                arLst.Add((byte) 0x56);
                foreach (char ch in (pos.Y - 11).ToString())
                {
                    arLst.Add((byte) ch);
                }
                arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
                arLst.Add((byte) 0x58);
                arLst.Add((byte) 0x53);
                foreach (char ch in commandCaption)
                {
                    arLst.Add((byte) ch);
                }
                arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            }
            // Graphic position: horizontal digits follow 0x48 and vertical digits follow 0x56,
            // both as unpadded decimal text of pos.
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 0x48);
            foreach (char ch in pos.X.ToString())
            {
                arLst.Add((byte) ch);
            }
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 0x56);
            foreach (char ch in pos.Y.ToString())
            {
                arLst.Add((byte) ch);
            }
            // Slot selection is left out for type 3. For the other types only the first character
            // of slotIdx's text is sent, so slot 12 becomes '1'.
            if (typeidx != 3)
            {
                arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
                arLst.Add((byte) 0x43);
                arLst.Add((byte) 0x43);
                arLst.Add((byte) slotIdx.ToString()[0]);
            }
            // One ESC precedes the two-letter type code. A typeidx outside 0 to 3 leaves this ESC
            // with no code after it.
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            if (typeidx == 0)
            {
                arLst.Add((byte) 0x47);
                arLst.Add((byte) 0x52);
            }
            else if (typeidx == 1)
            {
                arLst.Add((byte) 0x47);
                arLst.Add((byte) 0x43);
            }
            else if (typeidx == 2)
            {
                arLst.Add((byte) 80);
                arLst.Add((byte) 0x59);
            }
            else if (typeidx == 3)
            {
                arLst.Add((byte) 0x52);
                arLst.Add((byte) 70);
            }
            // IDs are capped before formatting: anything above 999 is sent as 999, and RF IDs are
            // further capped at 99. For regid 7, GR on DR308e gives '7', RF gives '07', and every
            // other case gives '007'.
            if (regid > 0x3e7)
            {
                regid = 0x3e7;
            }
            string idDigits = "";
            if ((typeidx == 0) && (printer.Model == ObviBexer.DR308e))
            {
                idDigits = regid.ToString();
            }
            else if (typeidx == 3)
            {
                if (regid > 0x63)
                {
                    regid = 0x63;
                }
                idDigits = regid.ToString("D2");
            }
            else
            {
                idDigits = regid.ToString("D3");
            }
            foreach (char ch in idDigits)
            {
                arLst.Add((byte) ch);
            }
            // RF recall needs a four-digit field after the ID: '0002' on CL4NX and '0001'
            // elsewhere. A model-specific tail follows. S84EX, S86EX and CL4NX get a comma, byte
            // 0x82 and 'k'; CG2 and CG4 get only a comma; other models get nothing.
            if (typeidx == 3)
            {
                if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                {
                    arLst.Add((byte) 0x30);
                    arLst.Add((byte) 0x30);
                    arLst.Add((byte) 0x30);
                    arLst.Add((byte) 50);
                }
                else
                {
                    arLst.Add((byte) 0x30);
                    arLst.Add((byte) 0x30);
                    arLst.Add((byte) 0x30);
                    arLst.Add((byte) 0x31);
                }
                if (printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries) || printer.Model.Equals(ObviBexer.CL4NXSeries))
                {
                    arLst.Add((byte) 0x2c);
                    arLst.Add((byte) 130);
                    arLst.Add((byte) 0x6b);
                }
                else if (printer.Model.Equals(ObviBexer.CG2Series) || printer.Model.Equals(ObviBexer.CG4Series))
                {
                    arLst.Add((byte) 0x2c);
                }
            }
            // ESC 0x51 0x31 and then ESC Z close the job, the same closing pair PrintGraphicGP
            // uses.
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 0x51);
            arLst.Add((byte) 0x31);
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 90);
            // A non-null filename diverts the bytes to disk and nothing reaches the printer.
            // File.WriteAllBytes replaces an existing file.
            if (filename != null)
            {
                File.WriteAllBytes(filename, (byte[]) arLst.ToArray(typeof(byte)));
                return true;
            }
            // Each interface has its own send helper. All are called with hasReply false, so no
            // reply is read and true is returned straight after the send.
            if (printer.InterfaceType == "LAN INTERFACE")
            {
                CommonUtilities.sendSBPL(printer, (byte[]) arLst.ToArray(typeof(byte)), false);
                return true;
            }
            if (printer.InterfaceType == "SERIAL INTERFACE")
            {
                CommonUtilities.sendSerialSBPLCommand(printer, (byte[]) arLst.ToArray(typeof(byte)), false);
                return true;
            }
            if (printer.InterfaceType == "PARALLEL INTERFACE")
            {
                LPTAccess.WriteLPT(printer.Port, (byte[]) arLst.ToArray(typeof(byte)), false);
                return true;
            }
            if (printer.InterfaceType == "USB INTERFACE")
            {
                CommonUtilities.sendUSBSBPL(printer, (byte[]) arLst.ToArray(typeof(byte)), false);
                return true;
            }
            return true;
        }

        /// <summary>
        /// Deletes stored graphics in slotIdx with ESC * followed by a type byte: 0x47, 0x4D or
        /// 0x50 for typeidx 0, 1 and 2. Any other typeidx adds no type byte. With regid -1 the
        /// ',ddd' ID field is left out, which is how ClearGraphicMemory clears a whole type.
        /// Otherwise the ID is the first three characters of its D3 text, so 1234 is sent as 123.
        /// Every path returns true and no reply is awaited.
        /// </summary>
        public static bool DeleteGraphic(int slotIdx, int regid, ObviBexer printer, int typeidx)
        {
            ArrayList arLst = new ArrayList();
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 0x41);
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 0x43);
            arLst.Add((byte) 0x43);
            arLst.Add((byte) slotIdx.ToString()[0]);
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 0x2a);
            if (typeidx == 0)
            {
                arLst.Add((byte) 0x47);
            }
            else if (typeidx == 1)
            {
                arLst.Add((byte) 0x4d);
            }
            else if (typeidx == 2)
            {
                arLst.Add((byte) 80);
            }
            if (regid != -1)
            {
                arLst.Add((byte) 0x2c);
                string str = regid.ToString("D3");
                arLst.Add((byte) str[0]);
                arLst.Add((byte) str[1]);
                arLst.Add((byte) str[2]);
            }
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 90);
            if (printer.InterfaceType == "LAN INTERFACE")
            {
                CommonUtilities.sendSBPL(printer, (byte[]) arLst.ToArray(typeof(byte)), false);
                return true;
            }
            if (printer.InterfaceType == "SERIAL INTERFACE")
            {
                CommonUtilities.sendSerialSBPLCommand(printer, (byte[]) arLst.ToArray(typeof(byte)), false);
                return true;
            }
            if (printer.InterfaceType == "PARALLEL INTERFACE")
            {
                LPTAccess.WriteLPT(printer.Port, (byte[]) arLst.ToArray(typeof(byte)), false);
                return true;
            }
            if (printer.InterfaceType == "USB INTERFACE")
            {
                CommonUtilities.sendUSBSBPL(printer, (byte[]) arLst.ToArray(typeof(byte)), false);
                return true;
            }
            return true;
        }

        /// <summary>
        /// Deletes a stored logo file with the text command 0x12 'DH,appmode,0,flag' optionally
        /// followed by ',length,name', then waits for a reply. The name is the one SendGraphicDE
        /// stores under: sbpl00, the ID padded to two digits, then .DLF. Any non-empty reply counts
        /// as success. A null or empty reply, or any exception from a send helper, is replaced by
        /// one generic 'No reply' exception, so the original error text never reaches the caller.
        /// </summary>
        public static bool DeleteGraphicDH(int slotIdx, int regid, ObviBexer printer, string filename, string appmode)
        {
            try
            {
                new List<byte>();
                StringBuilder builder = new StringBuilder();
                builder.Append((char) 0x12);
                builder.Append("DH");
                builder.Append(",");
                builder.Append(appmode);
                builder.Append(",");
                builder.Append("0");
                builder.Append(",");
                // The flag is 1 when regid is 0, and in that case the name fields below are left
                // out. Any non-zero ID sends 0 and names one file; regid 5 yields
                // ',12,sbpl0005.DLF', with 12 being the name's length.
                if (regid == 0)
                {
                    builder.Append("1");
                }
                else
                {
                    builder.Append("0");
                }
                if (regid != 0)
                {
                    string pad = "";
                    if (regid.ToString().Length == 1)
                    {
                        pad = "0";
                    }
                    string str = "sbpl00" + pad + regid.ToString() + ".DLF";
                    builder.Append(",");
                    builder.Append(str.Length);
                    builder.Append(",");
                    builder.Append(str);
                }
                string[] strArray = null;
                if (printer.InterfaceType == "LAN INTERFACE")
                {
                    strArray = CommonUtilities.sendSBPL(printer, Encoding.ASCII.GetBytes(builder.ToString()), true);
                }
                else if (printer.InterfaceType == "SERIAL INTERFACE")
                {
                    strArray = CommonUtilities.sendSerialSBPLCommand(printer, Encoding.ASCII.GetBytes(builder.ToString()), true);
                }
                else if (printer.InterfaceType == "PARALLEL INTERFACE")
                {
                    strArray = LPTAccess.WriteLPT(printer.Port, Encoding.ASCII.GetBytes(builder.ToString()), true);
                }
                else if (printer.InterfaceType == "USB INTERFACE")
                {
                    strArray = CommonUtilities.sendUSBSBPL(printer, Encoding.ASCII.GetBytes(builder.ToString()), true);
                }
                // A null or empty reply, including the null left by an unrecognised InterfaceType,
                // is turned into an exception, which the catch below replaces with its own
                // message.
                if ((strArray == null) || (strArray.Length <= 0))
                {
                    throw new Exception("No Reply from Printer");
                }
                return true;
            }
            catch
            {
                throw new Exception("Error: No reply from printer for command");
            }
        }

        /// <summary>
        /// Deletes one stored item in two steps. It sends ESC A, ESC 0x46 0x43 with the ID as two
        /// digits, then ESC Z, and waits 4500 ms. If the entry after STX is 0x42, STX '0' ETX
        /// follows, and a reply of 0x45 to it means success. A first reply of 0x41 raises a 'does
        /// not exist' exception, and any other non-empty first reply returns false. A regid of 100
        /// or more is cut to its first two digits, so 123 is sent as 12.
        /// </summary>
        public static bool FDDeleteGraphic(int slotIdx, int regid, ObviBexer printer)
        {
            ArrayList arLst = new ArrayList();
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 0x41);
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 70);
            arLst.Add((byte) 0x43);
            arLst.Add((byte) regid.ToString("D2")[0]);
            arLst.Add((byte) regid.ToString("D2")[1]);
            arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer));
            arLst.Add((byte) 90);
            // 0x1194 is 4500 ms, and it is reused for the second step unless the model list below
            // raises it.
            int timeout = 0x1194;
            string[] reply = CommonUtilities.GenericSendSBPL(printer, (byte[]) arLst.ToArray(typeof(byte)), true, timeout);
            string byteAfterSTX = GetByteAfterSTX(reply);
            if ((byteAfterSTX != null) && (DataConversion.Conversion.HexToInt(byteAfterSTX) == 0x42))
            {
                arLst.Clear();
                arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 2, printer));
                arLst.Add((byte) 0x30);
                arLst.Add((byte) CommonUtilities.ChangeCharSBPLNonStd((char) 3, printer));
                // MB200I, MB400I, MB410I, CG2, CG4 and CZ4 get 11000 ms for the second reply.
                if(printer.Model == ObviBexer.MB200I || printer.Model == ObviBexer.MB400I || printer.Model == ObviBexer.MB410I ||
                    printer.Model == ObviBexer.CG2Series || printer.Model == ObviBexer.CG4Series || printer.Model == ObviBexer.CZ4Series)
                {
                    timeout = 11000;
                }
                reply = CommonUtilities.GenericSendSBPL(printer, (byte[]) arLst.ToArray(typeof(byte)), true, timeout);
                byteAfterSTX = GetByteAfterSTX(reply);
                if ((byteAfterSTX != null) && (DataConversion.Conversion.HexToInt(byteAfterSTX) == 0x45))
                {
                    return true;
                }
                // Here the second reply did not carry 0x45. A missing or empty reply and any other
                // answer are reported as two different exceptions.
                if ((reply == null) || (reply.Length <= 0))
                {
                    throw new Exception("No Reply from Printer");
                }
                throw new Exception("Printer is unable to delete the item with this ID " + regid.ToString());
            }
            if (reply.Length <= 0)
            {
                throw new Exception("No Reply from Printer");
            }
            // 0x41 after STX on the first step is reported as a missing ID. Any other first reply,
            // including one with no STX, returns false without throwing.
            if ((byteAfterSTX != null) && (DataConversion.Conversion.HexToInt(byteAfterSTX) == 0x41))
            {
                throw new Exception("ID " + regid.ToString() + " does not exist in the Printer");
            }
            return false;
        }

        /// <summary>
        /// Clears every graphic of one type in a slot by passing -1 as the ID, which makes
        /// DeleteGraphic leave out the ID field.
        /// </summary>
        public static bool ClearGraphicMemory(int slotIdx, ObviBexer printer, int typeidx)
        {
            return DeleteGraphic(slotIdx, -1, printer, typeidx);
        }

        /// <summary>
        /// Reads the font and logo directory of cardType and reports through parent's
        /// m_DelegateCheckExitingLogo, called with Invoke. CheckContainFonts must come first,
        /// because the listing is fetched only when it returns a count above 0. MB200I, MB400I,
        /// MB410I and internal flash use the FontMemory constructor that takes true and the count;
        /// other cards use the form without true. An exception inside the query ends as a null
        /// memory with the retrieval-error message, so a failure still reaches the callback.
        /// </summary>
        public static void CheckLogoExists(GraphicsDownload parent, ObviBexer printer, string cardType)
        {
            bool isCL = printer.Model.Equals(ObviBexer.CL4NXSeries);
            FontMemory memory;
            string message;
            try
            {
                // One per-model timeout serves both queries, so LAN printers get the extra 5000 ms
                // on each.
                int timeout = GetIndividualTimeout(printer);
                int fontCount = CheckContainFonts(printer, timeout);
                if (fontCount > 0)
                {
                    string[] fontInformation = AcquireFontInformation(printer, timeout);
                    if (fontInformation != null)
                    {
                        if ((printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I)) || printer.Model.Equals(ObviBexer.MB410I))
                        {
                            memory = new FontMemory(cardType, fontInformation, true, fontCount);
                            message = LanguageStrings.FontDownloadCommand_FontRetrievalSuccess;
                        }
                        else if (cardType.Equals(FontMemory.INTERNAL_FLASH))
                        {
                            memory = new FontMemory(cardType, fontInformation, true, fontCount);
                            message = LanguageStrings.FontDownloadCommand_FontRetrievalSuccess;
                        }
                        else
                        {
                            memory = new FontMemory(cardType, fontInformation, fontCount);
                            message = LanguageStrings.FontDownloadCommand_FontRetrievalSuccess;
                        }
                    }
                    else
                    {
                        memory = null;
                        message = LanguageStrings.FontDownloadCommand_FontRetrievalError;
                    }
                }
                else
                {
                    memory = null;
                    message = LanguageStrings.FontDownloadCommand_NoFontFount;
                }
            }
            catch (Exception)
            {
                memory = null;
                message = LanguageStrings.FontDownloadCommand_FontRetrievalError;
            }
            // The delegate receives three arguments in this order: the LogoExisting result, the
            // FontMemory (possibly null) and the message.
            parent.Invoke(parent.m_DelegateCheckExitingLogo, new object[] { LogoExisting(memory), memory, message });
        }

        /// <summary>
        /// True when memory holds at least one FontConfig whose Type is neither two NULs nor NUL
        /// followed by char 3. Null memory or an empty list gives false. The loop does not stop at
        /// the first match, but the result is the same.
        /// </summary>
        private static bool LogoExisting(FontMemory memory)
        {
            bool flag = false;
            if ((memory != null) && (memory.FontConfig.Length > 0))
            {
                foreach (FontConfig config in memory.FontConfig)
                {
                    if ((config.Type.Equals("\0\0") == false) && (config.Type.Equals("\0\x0003") == false))
                    {
                        flag = true;
                    }
                }
                return flag;
            }
            return false;
        }

        /// <summary>
        /// Erases the fonts of cardType through ClearMemory and reports a success flag and a
        /// localized message through parent's m_DelegateClearAll. If ClearMemory or the timeout
        /// lookup throws, the callback still receives false, but with an empty message, because
        /// only the normal paths set one.
        /// </summary>
        public static void ClearAllFonts(GraphicsDownload parent, ObviBexer printer, string cardType)
        {
            bool sucess;
            string rMessage = "";
            try
            {
                int timeout = GetIndividualTimeout(printer);
                if (ClearMemory(printer, cardType, timeout))
                {
                    sucess = true;
                    rMessage = LanguageStrings.FontDownloadCommand_ClearFontSuccessful;
                }
                else
                {
                    sucess = false;
                    rMessage = LanguageStrings.FontDownloadCommand_ClearFontFail;
                }
            }
            catch (Exception)
            {
                sucess = false;
            }
            parent.Invoke(parent.m_DelegateClearAll, new object[] { sucess, rMessage });
        }

        /// <summary>
        /// Sends ESC A ESC *F ESC Z to erase fonts and then STX '0' ETX. Success is the reply '42'
        /// after the erase and '45' after the follow-up. The three model paths below differ in how
        /// they locate that byte and how often they retry. On MB models index 1 is read directly,
        /// which assumes STX is the first entry; elsewhere getSTX finds it.
        /// </summary>
        private static bool ClearMemory(ObviBexer printer, string cardType, int timeout)
        {
            string cmd = "" + CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer) + "A" + CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer) + "*F" + CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer) + "Z";
            // MB200I, MB400I and MB410I: no STX search and no retry, and the follow-up waits a
            // fixed 10000 ms (0x2710).
            if ((printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I)) || printer.Model.Equals(ObviBexer.MB410I))
            {
                string[] data = sendCmd(printer, cmd, true, timeout);
                if (((data != null) && (data.Length > 0)) && data[1].Equals("42"))
                {
                    data = sendCmd(printer, acquireFontCmd, true, 0x2710);
                    if (((data != null) && (data.Length > 0)) && data[1].Equals("45"))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            // Internal flash: waits 2000 ms before erasing and repeats the erase once if the first
            // attempt got no reply. The follow-up is tried twice, first with 10000 ms and then
            // with the individual timeout.
            if (cardType.Equals(FontMemory.INTERNAL_FLASH))
            {
                int num = 0;
                Thread.Sleep(0x7d0);
                string[] strArray2 = sendCmd(printer, cmd, true, timeout);
                if (strArray2 != null)
                {
                    num = CommonUtilities.getSTX(strArray2);
                }
                else
                {
                    strArray2 = sendCmd(printer, cmd, true, timeout);
                    if (strArray2 != null)
                    {
                        num = CommonUtilities.getSTX(strArray2);
                    }
                }
                // The status is read one entry after the STX index. If no reply ever came,
                // strArray2 is null and the erase is reported as failed.
                if (((strArray2 != null) && (strArray2.Length > 0)) && strArray2[num + 1].Equals("42"))
                {
                    strArray2 = sendCmd(printer, acquireFontCmd, true, 0x2710);
                    if (strArray2 != null)
                    {
                        num = CommonUtilities.getSTX(strArray2);
                    }
                    if (((strArray2 != null) && (strArray2.Length > 0)) && strArray2[num + 1].Equals("45"))
                    {
                        return true;
                    }
                    strArray2 = sendCmd(printer, acquireFontCmd, true, timeout);
                    if (strArray2 != null)
                    {
                        num = CommonUtilities.getSTX(strArray2);
                    }
                    if (((strArray2 != null) && (strArray2.Length > 0)) && strArray2[num + 1].Equals("45"))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            int num2 = 0;
            string[] strArray3 = null;
            // GL series must first select the card with the two-byte code from GetCardType. The
            // reply after STX must be '32' or '34'; any other reply, or none at all, returns false
            // before the erase is sent.
            if (printer.Model.Equals(ObviBexer.GLSeries))
            {
                strArray3 = sendCmd(printer, GetCardType(cardType), true, timeout);
                if ((strArray3 != null) && (strArray3.Length > 0))
                {
                    num2 = CommonUtilities.getSTX(strArray3);
                    if (!strArray3[num2 + 1].Equals("32") && !strArray3[num2 + 1].Equals("34"))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            // The erase for all remaining models, run after the optional GL card selection.
            string[] strArray4 = sendCmd(printer, cmd, true, timeout);
            if (strArray4 != null)
            {
                num2 = CommonUtilities.getSTX(strArray4);
            }
            if (((strArray4 != null) && (strArray4.Length > 0)) && strArray4[num2 + 1].Equals("42"))
            {
                // CL, GZ and M59 series get a fixed 10000 ms pause, and the follow-up is sent
                // without reading a reply. They report success as soon as the erase returned '42'.
                if ((printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.GZSeries)) || printer.Model.Equals(ObviBexer.M59Series))
                {
                    Thread.Sleep(0x2710);
                    sendCmd(printer, acquireFontCmd, false, timeout);
                    return true;
                }
                strArray4 = sendCmd(printer, acquireFontCmd, true, timeout);
                if (strArray4 != null)
                {
                    num2 = CommonUtilities.getSTX(strArray4);
                }
                if (((strArray4 != null) && (strArray4.Length > 0)) && strArray4[num2 + 1].Equals("45"))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Maps a card name to EOT (byte 4) plus one digit byte, the same form SendSelectSlot
        /// sends. Cartridge and PCMCIA give 0x34, internal flash 50 (0x32), compact flash 0x36 and
        /// extended memory 0x33. A name matching none of them returns the buffer as created.
        /// </summary>
        private static byte[] GetCardType(string cardType)
        {
            byte[] buffer = new byte[2];
            if (cardType.Equals(FontMemory.CARTRIDGE_MEMORY))
            {
                buffer[0] = 4;
                buffer[1] = 0x34;
                return buffer;
            }
            if (cardType.Equals(FontMemory.INTERNAL_FLASH))
            {
                buffer[0] = 4;
                buffer[1] = 50;
                return buffer;
            }
            if (cardType.Equals(FontMemory.COMPACT_FLASH))
            {
                buffer[0] = 4;
                buffer[1] = 0x36;
                return buffer;
            }
            if (cardType.Equals(FontMemory.PCMCIA))
            {
                buffer[0] = 4;
                buffer[1] = 0x34;
                return buffer;
            }
            if (cardType.Equals(FontMemory.EXTENDED_MEMORY))
            {
                buffer[0] = 4;
                buffer[1] = 0x33;
            }
            return buffer;
        }

        /// <summary>
        /// Selects memory slot slotid with ESC A, ESC CC and one digit, then ESC Z, without waiting
        /// for a reply. Slots above 9 are refused with false before anything is sent, because the
        /// command holds a single digit. Send errors propagate to the caller.
        /// </summary>
        public static bool SendSelectCCx(ObviBexer printer, int slotid)
        {
            if (slotid > 9)
            {
                return false;
            }
            // D1 formats 0 to 9 as exactly one digit.
            string cmd = "" + CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer) + "A" + CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer) + "CC" + slotid.ToString("D1") + ((char) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer)) + "Z";
            try
            {
                CommonUtilities.GenericSendSBPL(printer, cmd, false);
            }
            catch
            {
                throw;
            }
            return true;
        }

        /// <summary>
        /// Switches the active storage with EOT and one digit: '2' for internal flash, '3' for
        /// extended memory, '6' for cartridge and '4' for any other name. Names are compared with
        /// ==, so only exact matches pick 2, 3 or 6. It succeeds only if the entry after STX echoes
        /// the digit in hex. CL4NX printers skip the exchange and always get true.
        /// </summary>
        public static bool SendSelectSlot(ObviBexer printer, string slotname)
        {
            if (printer.Model == ObviBexer.CL4NXSeries)
            {
                return true;
            }
            char ch = '4';
            if (slotname == FontMemory.INTERNAL_FLASH)
            {
                ch = '2';
            }
            else if (slotname == FontMemory.EXTENDED_MEMORY)
            {
                ch = '3';
            }
            else if (slotname == FontMemory.CARTRIDGE_MEMORY)
            {
                ch = '6';
            }
            string cmd = '\x0004' + ch.ToString();
            try
            {
                // 0x9c4 is 2500 ms. The digit's character code is printed as two uppercase hex
                // digits to match the reply format, so '2' (50) must come back as "32" and '6' as
                // "36".
                string[] strArray = CommonUtilities.GenericSendSBPL(printer, cmd, true, 0x9c4);
                int num = ch;
                if (TestByteAfterSTX(strArray, num.ToString("X2")))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same selection as the two-argument overload, except that a non-null, non-empty filename
        /// sends nothing and returns true.
        /// </summary>
        public static bool SendSelectSlot(ObviBexer printer, string slotname, string filename)
        {
            if (printer.Model == ObviBexer.CL4NXSeries)
            {
                return true;
            }
            char ch = '4';
            if (slotname == FontMemory.INTERNAL_FLASH)
            {
                ch = '2';
            }
            else if (slotname == FontMemory.EXTENDED_MEMORY)
            {
                ch = '3';
            }
            else if (slotname == FontMemory.CARTRIDGE_MEMORY)
            {
                ch = '6';
            }
            string text = '\x0004' + ch.ToString();
            try
            {
                if (string.IsNullOrEmpty(filename))
                {
                    string[] strArray = CommonUtilities.GenericSendSBPL(printer, text, true, 0x9c4);
                    int num = ch;
                    if (!TestByteAfterSTX(strArray, num.ToString("X2")))
                    {
                        return false;
                    }
                    return true;
                }
                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Compares the entry one place after STX with search.
        /// </summary>
        public static bool TestByteAfterSTX(string[] data, string search)
        {
            return TestByteAfterSTX(data, search, 1);
        }

        /// <summary>
        /// Replies need more than two entries and an STX that getSTX finds (-1 means none). stx
        /// plus offset must also lie inside the array. Matching is an exact, case-sensitive string
        /// compare, so search must use the reply's two-digit hex form, such as "45".
        /// </summary>
        public static bool TestByteAfterSTX(string[] data, string search, int offset)
        {
            if ((data != null) && (data.Length > 2))
            {
                int stx = CommonUtilities.getSTX(data);
                if ((stx != -1) && ((stx + offset) < data.Length))
                {
                    string str = data[stx + offset];
                    if (str == search)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the entry one place after STX, the value FDDeleteGraphic and SendGraphicFD pass
        /// to HexToInt.
        /// </summary>
        public static string GetByteAfterSTX(string[] data)
        {
            return GetByteAfterSTX(data, 1);
        }

        /// <summary>
        /// Returns null under the same conditions in which TestByteAfterSTX fails: a null or short
        /// reply, no STX, or an offset past the end.
        /// </summary>
        public static string GetByteAfterSTX(string[] data, int offset)
        {
            if ((data != null) && (data.Length > 2))
            {
                int stx = CommonUtilities.getSTX(data);
                if ((stx != -1) && ((stx + offset) < data.Length))
                {
                    return data[stx + offset];
                }
            }
            return null;
        }

        /// <summary>
        /// Stores an image as a named file with the text command 0x12 'DE,appmode,0,name,count,'
        /// followed by binary data, and returns a status text instead of throwing. The data is an
        /// 86-byte header, holding width, height and size high byte first, followed by imgBytes.
        /// count is that total, so a 1000-byte image is announced as 1086. With outputFilename the
        /// whole command is written to that file and an empty string is returned without contacting
        /// the printer.
        /// </summary>
        public static string SendGraphicDE(byte[] imgBytes, int regid, int width, int height, string filename, int size, ObviBexer printer, string outputFilename, string appmode)
        {
            FileStream stream = null;
            try
            {
                if (outputFilename != null)
                {
                    // File.Create truncates an existing file of that name.
                    stream = File.Create(outputFilename);
                }
                List<byte> list = new List<byte>();
                new StringBuilder();
                list.Add(0);
                list.Add(1);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(1);
                list.Add(0x4c);
                list.Add(0x6f);
                list.Add(0x67);
                list.Add(0x6f);
                list.Add(0x5f);
                list.Add(0x4e);
                list.Add(0x61);
                list.Add(0x6d);
                list.Add(0x65);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0x83);
                list.Add(0x8d);
                list.Add(0x83);
                list.Add(0x53);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0x31);
                list.Add(0x30);
                list.Add(0);
                list.Add(0);
                // Width and height take two bytes each, high byte first, so only their low 16 bits
                // survive; width 640 becomes 0x02 0x80.
                list.Add((byte) ((0xff & (width >> 8)) & 0xff));
                list.Add((byte) ((0xff & width) & 0xff));
                list.Add((byte) ((0xff & (height >> 8)) & 0xff));
                list.Add((byte) ((0xff & height) & 0xff));
                // size takes four bytes, high byte first, so 5000 becomes 0x00 0x00 0x13 0x88. The
                // same value is repeated further down.
                list.Add((byte) ((0xff & (size >> 0x18)) & 0xff));
                list.Add((byte) ((0xff & (size >> 0x10)) & 0xff));
                list.Add((byte) ((0xff & (size >> 8)) & 0xff));
                list.Add((byte) ((0xff & size) & 0xff));
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(1);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0x4c);
                list.Add((byte) ((0xff & (size >> 0x18)) & 0xff));
                list.Add((byte) ((0xff & (size >> 0x10)) & 0xff));
                list.Add((byte) ((0xff & (size >> 8)) & 0xff));
                list.Add((byte) ((0xff & size) & 0xff));
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add(0);
                list.Add((byte) ((0xff & (width >> 8)) & 0xff));
                list.Add((byte) ((0xff & width) & 0xff));
                list.Add(0);
                list.Add(0);
                list.Add((byte) ((0xff & (height >> 8)) & 0xff));
                list.Add((byte) ((0xff & height) & 0xff));
                // IDs below 10 get one padding zero, giving names such as sbpl0007.DLF; 42 gives
                // sbpl0042.DLF and 123 gives sbpl00123.DLF.
                string str = "";
                if (regid.ToString().Length == 1)
                {
                    str = "0";
                }
                list.AddRange(imgBytes);
                List<byte> command = new List<byte>();
                StringBuilder builder = new StringBuilder();
                builder.Append((char) 0x12);
                builder.Append("DE");
                builder.Append(",");
                builder.Append(appmode);
                builder.Append(",");
                builder.Append("0");
                builder.Append(",");
                builder.Append("sbpl00" + str + regid.ToString() + ".DLF");
                builder.Append(",");
                // The count covers the header plus imgBytes, not the text prefix in front of them.
                builder.Append(list.Count.ToString());
                builder.Append(",");
                command.AddRange(Encoding.ASCII.GetBytes(builder.ToString()));
                command.AddRange(list.ToArray());
                if (outputFilename != null)
                {
                    stream.Write(command.ToArray(), 0, command.ToArray().Length);
                    return "";
                }
                string[] strArray = null;
                int timeout = 0x9c4;
                // The reply is awaited for 3500 ms, the base 2500 plus 1000.
                strArray = CommonUtilities.GenericSendSBPL(printer, command.ToArray(), true, timeout + 0x3e8);
                if (strArray == null)
                {
                    return "Error: No reply from printer for command";
                }
                // Only the first reply entry is examined. '06' and any unlisted value read as
                // success, '31' as a duplicate ID and '15' as a failed download. An empty reply
                // array throws inside the try and is reported as no reply.
                if (strArray[0].ToString() == "06")
                {
                    return "Logo Download Successful";
                }
                if (strArray[0].ToString() == "31")
                {
                    return "Error: Duplicate ID";
                }
                if (strArray[0].ToString() == "15")
                {
                    return "Error: Error downloading the Logo";
                }
                return "Logo Download Successful";
            }
            catch
            {
                // Every exception, including a failed File.Create, becomes the no-reply message.
                // The stream is closed here, and the finally block then finds it null.
                if (stream != null)
                {
                    stream.Close();
                    stream = null;
                }
                return "Error: No reply from printer for command";
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream = null;
                }
            }
        }

        /// <summary>
        /// Downloads an image with the ESC FD protocol in up to three exchanges. First a 100-byte
        /// info block announces ID, name, dimensions and size; then STX '0' ETX asks whether the
        /// printer is ready; then the image itself goes out framed by STX and ETX. Each later step
        /// runs only if the previous reply allows it. With outputFilename all parts go to that file
        /// and no replies are read, so every step is taken. Refusals are thrown as exceptions, and
        /// true means the image block was sent.
        /// </summary>
        public static bool SendGraphicFD(byte[] imgBytes, int regid, int width, int height, string filename, int size, ObviBexer printer, string outputFilename)
        {
            List<byte> list = new List<byte>();
            StringBuilder builder = new StringBuilder();
            // regid goes in as two digits. An ID of 100 or more adds a character, so the block no
            // longer totals 100 bytes and the size check below throws.
            builder.Append(regid.ToString("D2"));
            builder.Append("" + '\0' + '\x0001');
            // filename is forced to exactly 32 characters, padded with NUL or cut, so 'star.bmp'
            // gets 24 NULs. Together with two ID digits, two marker bytes, the 12-byte 'Logo'
            // field and the 4-byte '10' field, the text part is 52 bytes.
            string str = filename;
            if (str.Length < 0x20)
            {
                str = str.PadRight(0x20, '\0');
            }
            else
            {
                str = str.Substring(0, 0x20);
            }
            builder.Append(str);
            str = "Logo";
            str = str.PadRight(12, '\0');
            builder.Append(str);
            str = "10";
            str = str.PadRight(4, '\0');
            builder.Append(str);
            list.AddRange(Encoding.ASCII.GetBytes(builder.ToString()));
            builder.Remove(0, builder.Length);
            // Binary fields follow, high byte first: width and height (4 bytes), size (4), eight
            // fixed bytes, a second size (4), eight fixed bytes, width and height again (4), then
            // four and twelve zeros. That brings the block to exactly 100 bytes.
            list.Add((byte) ((0xff & (width >> 8)) & 0xff));
            list.Add((byte) ((0xff & width) & 0xff));
            list.Add((byte) ((0xff & (height >> 8)) & 0xff));
            list.Add((byte) ((0xff & height) & 0xff));
            list.Add((byte) ((0xff & (size >> 0x18)) & 0xff));
            list.Add((byte) ((0xff & (size >> 0x10)) & 0xff));
            list.Add((byte) ((0xff & (size >> 8)) & 0xff));
            list.Add((byte) ((0xff & size) & 0xff));
            list.Add(0);
            list.Add(0);
            list.Add(0);
            list.Add(1);
            list.Add(0);
            list.Add(0);
            list.Add(0);
            list.Add(0);
            // Models other than MB200I, MB400I and MB410I announce the second size 10 bytes
            // larger, so 5000 becomes 5010; the first size field keeps the original value.
            if (!(printer.Model == ObviBexer.MB200I || printer.Model == ObviBexer.MB400I || printer.Model == ObviBexer.MB410I))
            {
                size += 10;
            }
            list.Add((byte) ((0xff & (size >> 0x18)) & 0xff));
            list.Add((byte) ((0xff & (size >> 0x10)) & 0xff));
            list.Add((byte) ((0xff & (size >> 8)) & 0xff));
            list.Add((byte) ((0xff & size) & 0xff));
            list.Add(0);
            list.Add(0);
            list.Add(0);
            list.Add(0);
            list.Add(0);
            list.Add(0);
            list.Add(1);
            list.Add(0x90);
            list.Add((byte) ((0xff & (width >> 8)) & 0xff));
            list.Add((byte) ((0xff & width) & 0xff));
            list.Add((byte) ((0xff & (height >> 8)) & 0xff));
            list.Add((byte) ((0xff & height) & 0xff));
            list.Add(0);
            list.Add(0);
            list.Add(0);
            list.Add(0);
            for (int i = 0; i < 12; i++)
            {
                list.Add(0);
            }
            // Guards the layout: any change to the fields above must keep the block at exactly 100
            // bytes, or every call throws here.
            if (list.Count != 100)
            {
                throw new Exception("Error Generating FD info command");
            }
            builder.Remove(0, builder.Length);
            // The command is ESC A, then ESC followed by 'FD', then the info block, then ESC Z.
            // The trailer is encoded separately because binary data sits between the two text
            // parts.
            builder.Append("" + ((char) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer)) + "A" + ((char) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer)) + "FD");
            List<byte> command = new List<byte>();
            command.AddRange(Encoding.ASCII.GetBytes(builder.ToString()));
            command.AddRange(list);
            builder.Remove(0, builder.Length);
            builder.Append("" + ((char) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer)) + "Z");
            command.AddRange(Encoding.ASCII.GetBytes(builder.ToString()));
            FileStream stream = null;
            try
            {
                try
                {
                    string[] strArray = null;
                    // The info block waits 2500 ms, or 4000 ms on MB200I, MB400I and MB410I. The
                    // image block later waits 1000 ms more.
                    int timeout = 0x9c4;
                    if (outputFilename != null)
                    {
                        stream = File.Create(outputFilename);
                    }
                    if (printer.Model == ObviBexer.MB200I || printer.Model == ObviBexer.MB400I || printer.Model == ObviBexer.MB410I)
                    {
                        timeout = 0xfa0;
                    }
                    // For file output, EOT '2' (the bytes SendSelectSlot sends for internal flash)
                    // is written ahead of the command, and strArray stays null.
                    if (outputFilename != null)
                    {
                        builder.Remove(0, builder.Length);
                        builder.Append('\x0004' + "2");
                        byte[] bytes = Encoding.ASCII.GetBytes(builder.ToString());
                        stream.Write(bytes, 0, bytes.Length);
                        stream.Write(command.ToArray(), 0, command.ToArray().Length);
                    }
                    else
                    {
                        strArray = CommonUtilities.GenericSendSBPL(printer, command.ToArray(), true, timeout);
                    }
                    // With file output strArray is null here, so byteAfterSTX is null and the null
                    // test below takes the first branch.
                    string byteAfterSTX = GetByteAfterSTX(strArray);
                    // A reply of 0x41 after STX, or no reply at all, moves on to the readiness
                    // query STX '0' ETX.
                    if ((strArray == null) || ((strArray != null) && (DataConversion.Conversion.HexToInt(byteAfterSTX) == 0x41)))
                    {
                        builder.Remove(0, builder.Length);
                        builder.Append('\x0002' + "0" + '\x0003');
                        strArray = null;
                        if (outputFilename == null)
                        {
                            strArray = CommonUtilities.GenericSendSBPL(printer, builder.ToString(), true, timeout);
                        }
                        byteAfterSTX = GetByteAfterSTX(strArray);
                        // The image is sent when the readiness query gets no reply, a 0x4F after
                        // STX, or a six-entry reply whose entry after STX is 0x41 and whose fifth
                        // entry is 0x4F.
                        if (((strArray == null) || ((strArray != null) && (DataConversion.Conversion.HexToInt(byteAfterSTX) == 0x4f))) || (((strArray != null) && (DataConversion.Conversion.HexToInt(byteAfterSTX) == 0x41)) && ((strArray.Length == 6) && (DataConversion.Conversion.HexToInt(strArray[4]) == 0x4f))))
                        {
                            // Image block layout: STX, four zeros, width high and low, two zeros,
                            // height high and low, the image bytes, then ETX. The block is
                            // therefore 12 bytes longer than imgBytes.
                            List<byte> imageBlock = new List<byte>();
                            imageBlock.Add(2);
                            imageBlock.Add(0);
                            imageBlock.Add(0);
                            imageBlock.Add(0);
                            imageBlock.Add(0);
                            imageBlock.Add((byte) ((0xff & (width >> 8)) & 0xff));
                            imageBlock.Add((byte) ((0xff & width) & 0xff));
                            imageBlock.Add(0);
                            imageBlock.Add(0);
                            imageBlock.Add((byte) ((0xff & (height >> 8)) & 0xff));
                            imageBlock.Add((byte) ((0xff & height) & 0xff));
                            imageBlock.AddRange(imgBytes);
                            imageBlock.Add(3);
                            if (outputFilename != null)
                            {
                                stream.Write(imageBlock.ToArray(), 0, imageBlock.ToArray().Length);
                            }
                            else if (printer.Model.Equals(ObviBexer.CG2Series))
                            {
                                CommonUtilities.GenericSendSBPL(printer, imageBlock.ToArray(), false);
                            }
                            else
                            {
                                strArray = CommonUtilities.GenericSendSBPL(printer, imageBlock.ToArray(), true, timeout + 0x3e8);
                            }
                            return true;
                        }
                        if (strArray == null)
                        {
                            throw new Exception("Error: No reply from printer for FD command");
                        }
                        throw new Exception("Error: Printer is not ready to receive FD Data");
                    }
                    if (strArray == null)
                    {
                        throw new Exception("Error: No reply from printer for FD command");
                    }
                    // 0x42 and 0x4E after STX are refusals of the info block, reported as a used
                    // ID and as a lack of storage.
                    if (DataConversion.Conversion.HexToInt(byteAfterSTX) == 0x42)
                    {
                        throw new Exception("Error: Font ID already used");
                    }
                    if (DataConversion.Conversion.HexToInt(byteAfterSTX) == 0x4e)
                    {
                        throw new Exception("Error: Not enough storage Area");
                    }
                }
                catch (Exception exception)
                {
                    // The stream is closed before rethrowing so the output file is released;
                    // finally closes it only if it is still open.
                    string message = exception.Message;
                    if (stream != null)
                    {
                        stream.Close();
                        stream = null;
                    }
                    throw;
                }
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream = null;
                }
            }
            // Reached when the first reply carries some other value after STX; no exception is
            // raised for it.
            return false;
        }

        /// <summary>
        /// Stores a PCX image through SendGraphicPCXBMP with the PCX type code.
        /// </summary>
        public static bool SendGraphicPCX(byte[] imgBytes, int slotIdx, int regid, ObviBexer printer, string filename)
        {
            return SendGraphicPCXBMP(imgBytes, slotIdx, regid, printer, true, filename);
        }

        /// <summary>
        /// Stores a BMP image through SendGraphicPCXBMP with the non-PCX type code.
        /// </summary>
        public static bool SendGraphicBMP(byte[] imgBytes, int slotIdx, int regid, ObviBexer printer, string filename)
        {
            return SendGraphicPCXBMP(imgBytes, slotIdx, regid, printer, false, filename);
        }

        /// <summary>
        /// Stores imgBytes in slotIdx under regid in one STX ... ETX frame. The frame holds ESC A,
        /// ESC CC and the slot digit, then ESC and a two-byte type (0x50 0x49 for PCX, 0x47 0x54
        /// otherwise), the ID as three digits, a comma, the data length as five digits, a comma,
        /// the data, and ESC Z. No reply is awaited, and every path returns true, even for an
        /// unknown interface.
        /// </summary>
        public static bool SendGraphicPCXBMP(byte[] imgBytes, int slotIdx, int regid, ObviBexer printer, bool isPCX, string filename)
        {
            // 23 (0x17) fixed bytes surround the data: STX, ESC A, ESC CC plus digit, ESC, two
            // type bytes, three ID digits, a comma, five length digits, a comma, ESC Z and ETX. An
            // image of 100000 bytes or more needs a sixth length digit that does not fit, and the
            // buffer write throws IndexOutOfRangeException before anything is sent.
            int length = 0x17 + imgBytes.Length;
            byte[] buffer = new byte[length];
            int index = 0;
            buffer[index++] = (byte) CommonUtilities.ChangeCharSBPLNonStd((char) 2, printer);
            buffer[index++] = (byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer);
            buffer[index++] = 0x41;
            buffer[index++] = (byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer);
            buffer[index++] = 0x43;
            buffer[index++] = 0x43;
            buffer[index++] = (byte) slotIdx.ToString()[0];
            buffer[index++] = (byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer);
            if (isPCX)
            {
                buffer[index++] = 0x50;
                buffer[index++] = 0x49;
            }
            else
            {
                buffer[index++] = 0x47;
                buffer[index++] = 0x54;
            }
            // regid is the first three characters of its D3 text, so 7 becomes 007 and 1234
            // becomes 123.
            string str = regid.ToString("D3");
            buffer[index++] = (byte) str[0];
            buffer[index++] = (byte) str[1];
            buffer[index++] = (byte) str[2];
            buffer[index++] = 0x2c;
            str = imgBytes.Length.ToString("D5");
            foreach (char ch in str)
            {
                buffer[index++] = (byte) ch;
            }
            buffer[index++] = 0x2c;
            for (int i = 0; i < imgBytes.Length; i++)
            {
                buffer[index++] = imgBytes[i];
            }
            buffer[index++] = (byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer);
            buffer[index++] = 90;
            buffer[index++] = (byte) CommonUtilities.ChangeCharSBPLNonStd((char) 3, printer);
            // A non-null filename writes the finished frame to disk and skips the printer.
            if (filename != null)
            {
                File.WriteAllBytes(filename, buffer);
                return true;
            }
            if (printer.InterfaceType == "LAN INTERFACE")
            {
                CommonUtilities.sendSBPL(printer, buffer, false);
                return true;
            }
            if (printer.InterfaceType == "SERIAL INTERFACE")
            {
                CommonUtilities.sendSerialSBPLCommand(printer, buffer, false);
                return true;
            }
            if (printer.InterfaceType == "PARALLEL INTERFACE")
            {
                LPTAccess.WriteLPT(printer.Port, buffer, false);
                return true;
            }
            if (printer.InterfaceType == "USB INTERFACE")
            {
                CommonUtilities.sendUSBSBPL(printer, buffer, false);
                return true;
            }
            return true;
        }

        /// <summary>
        /// Stores a graphic whose bytes already carry a 9-byte prefix, framed by STX ESC A ESC CC
        /// slot ... ESC Z ETX. Bytes 0 to 2 are dropped and bytes 3 to 8 follow ESC 0x47 0x49 0x42.
        /// Then come the three ID digits and the remaining bytes from index 9. imgBytes needs at
        /// least 9 bytes, or the copies throw.
        /// </summary>
        public static bool SendGraphics(byte[] imgBytes, int slotIdx, int regid, ObviBexer printer, string filename)
        {
            // The buffer size is imgBytes.Length + 14: 17 framing bytes, the 6 copied prefix bytes
            // and the Length - 9 trailing bytes. A 100-byte input gives a 114-byte buffer.
            int length = (0x17 + imgBytes.Length) - 9;
            byte[] buffer = new byte[length];
            int index = 0;
            buffer[index++] = (byte) CommonUtilities.ChangeCharSBPLNonStd((char) 2, printer);
            buffer[index++] = (byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer);
            buffer[index++] = 0x41;
            buffer[index++] = (byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer);
            buffer[index++] = 0x43;
            buffer[index++] = 0x43;
            buffer[index++] = (byte) slotIdx.ToString()[0];
            buffer[index++] = (byte) CommonUtilities.ChangeCharSBPLNonStd((char) 0x1b, printer);
            buffer[index++] = 0x47;
            buffer[index++] = 0x49;
            buffer[index++] = 0x42;

            // Prefix bytes 3 to 8 are copied unchanged ahead of the ID.
            for (int i = 3; i < 9; i++)
            {
                buffer[index++] = imgBytes[i];
            }
            string str = regid.ToString("D3");
            buffer[index++] = (byte) str[0];
            buffer[index++] = (byte) str[1];
            buffer[index++] = (byte) str[2];
            // Array.Copy carries everything from index 9 to the end, and index then points at the
            // closing ESC.
            Array.Copy(imgBytes, 9, buffer, index, imgBytes.Length - 9);
            index += imgBytes.Length - 9;
            buffer[index++] = (byte)CommonUtilities.ChangeCharSBPLNonStd((char)0x1b, printer);
            buffer[index++] = 90;
            buffer[index++] = (byte)CommonUtilities.ChangeCharSBPLNonStd((char)3, printer);
            if (filename != null)
            {
                File.WriteAllBytes(filename, buffer);
                return true;
            }
            if (printer.InterfaceType == "LAN INTERFACE")
            {
                CommonUtilities.sendSBPL(printer, buffer, false);
                return true;
            }
            if (printer.InterfaceType == "SERIAL INTERFACE")
            {
                CommonUtilities.sendSerialSBPLCommand(printer, buffer, false);
                return true;
            }
            if (printer.InterfaceType == "PARALLEL INTERFACE")
            {
                LPTAccess.WriteLPT(printer.Port, buffer, false);
                return true;
            }
            if (printer.InterfaceType == "USB INTERFACE")
            {
                CommonUtilities.sendUSBSBPL(printer, buffer, false);
                return true;
            }
            return true;
        }

        /// <summary>
        /// Lists what is stored on cardType and wraps it in a FontMemory. It returns null when no
        /// listing comes back, or when any step throws, in which case the exception is logged.
        /// CL4NX uses the text command 0x12 'DF,' plus the first two characters of printer.Protocol
        /// plus ',0', then sends 0x12 'PC'. Other models run CheckContainFonts followed by
        /// AcquireFontInformation. The FontMemory constructor is chosen as in CheckLogoExists,
        /// while CL4NX uses a form that takes no count.
        /// </summary>
        public static FontMemory DisplayAllGraphics(ObviBexer printer, string cardType)
        {
            FontMemory memory;
            try
            {
                int individualTimeout = GetIndividualTimeout(printer);
                string[] fontInformation = null;
                int fontCount = 1;
                if (fontCount > 0)
                {
                    if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                    {
                        string cmd = "";
                        cmd = "" + ((char) 0x12);
                        cmd = cmd + "DF";
                        cmd = cmd + ",";
                        cmd = cmd + printer.Protocol.Substring(0, 2);
                        cmd = cmd + ",";
                        cmd = cmd + "0";
                        // Both CL4NX exchanges wait 5000 ms, and only the DF reply is kept as the
                        // listing. A Protocol shorter than two characters makes Substring throw,
                        // which ends in the logged null result.
                        fontInformation = CommonUtilities.GenericSendSBPL(printer, cmd, true, 0x1388);
                        cmd = "" + ((char) 0x12);
                        cmd = cmd + "PC";
                        CommonUtilities.GenericSendSBPL(printer, cmd, true, 0x1388);
                    }
                    else
                    {
                        fontCount = CheckContainFonts(printer, individualTimeout);
                        fontInformation = AcquireFontInformation(printer, individualTimeout);
                    }
                    if (fontInformation != null)
                    {
                        if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                        {
                            return new FontMemory(cardType, fontInformation, true);
                        }
                        else if (printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I) || printer.Model.Equals(ObviBexer.MB410I))
                        {
                            return new FontMemory(cardType, fontInformation, true, fontCount);
                        }
                        else if (cardType.Equals(FontMemory.INTERNAL_FLASH))
                        {
                            return new FontMemory(cardType, fontInformation, true, fontCount);
                        }
                        else
                        {
                            return new FontMemory(cardType, fontInformation, fontCount);
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                log.Debug("GraphicDownloadCmd(DisplayAllGraphics): " + ex.Message);
                memory = null;
            }
            return memory;
        }

        /// <summary>
        /// Asks for the stored-font count with SOH 'FG' and returns it, or 0 when there is no
        /// usable reply. A reply made only of '02' (STX) is sent again, and mergeResponse puts '02'
        /// in front of the new reply to rebuild one frame. TG3 also retries once on a missing or
        /// empty reply, again prefixing '02', and once more on a lone STX. An entry of '42' after
        /// STX carries the count. '41' or any other value is followed by STX '0' ETX and gives 0.
        /// </summary>
        private static int CheckContainFonts(ObviBexer printer, int timeout)
        {
            string cmd = "" + ((char) 1) + "FG";
            string[] data = sendCmd(printer, cmd, true, timeout);
            if ((data != null) && ((data.Length == 1) && data[0].Equals("02")))
            {
                data = mergeResponse(sendCmd(printer, cmd, true, timeout));
            }
            if (printer.Model.Equals(ObviBexer.TG3Series))
            {
                if ((data == null) || (data.Length == 0))
                {
                    data = mergeResponse(sendCmd(printer, cmd, true, timeout));
                }
                if ((data != null) && ((data.Length == 1) && data[0].Equals("02")))
                {
                    data = mergeResponse(sendCmd(printer, cmd, true, timeout));
                }
            }
            if (data != null)
            {
                int stx = CommonUtilities.getSTX(data);
                if ((stx != -1) && ((stx + 1) < data.Length))
                {
                    if (data[stx + 1].Equals("41"))
                    {
                        sendCmd(printer, acquireFontCmd, true, timeout);
                    }
                    else if (data[stx + 1].Equals("42"))
                    {
                        // The count is read through FontConfig.getInput from the entries after the
                        // status. A non-numeric field makes Convert.ToInt32 throw, which
                        // CheckLogoExists and DisplayAllGraphics catch.
                        string input = FontConfig.getInput(data, (stx + 2), 8, 1);
                        return Convert.ToInt32(input);
                    }
                    else
                    {
                        sendCmd(printer, acquireFontCmd, true, timeout);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Collects the font listing by sending STX '0' ETX and, depending on the model, repeating
        /// it. CL, GZ, CL6 and M59 series get up to two more attempts only if the first got
        /// nothing. They pause 5000 ms before the first retry and after each failed one. Other
        /// models keep sending while replies arrive, appending each one, so a long listing arrives
        /// as several concatenated replies.
        /// </summary>
        private static string[] AcquireFontInformation(ObviBexer printer, int timeout)
        {
            string[] strArray2;
            // 0x2710 is 10000 ms. Later attempts use the caller's timeout or 500 ms.
            string[] sendData = sendCmd(printer, ACQUIRE_FONT_CMD, true, 0x2710);
            if ((printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.GZSeries)) || (printer.Model.Equals(ObviBexer.CL6Series) || printer.Model.Equals(ObviBexer.M59Series)))
            {
                string[] strArray = new string[1];
                strArray[0] = "a";
                if (sendData == null)
                {
                    Thread.Sleep(0x1388);
                    for (int i = 1; i < 3; i++)
                    {
                        sendData = sendCmd(printer, ACQUIRE_FONT_CMD, true, timeout);
                        if (sendData != null)
                        {
                            break;
                        }
                        Thread.Sleep(0x1388);
                    }
                }
            }
            else
            {
                strArray2 = sendData;
                // The loop runs only if the first attempt returned something. It stops on a
                // missing or empty reply or a single '15'.
                while (strArray2 != null)
                {
                    strArray2 = sendCmd(printer, ACQUIRE_FONT_CMD, true, 500);
                    if (((strArray2 == null) || (strArray2.Length == 0)) || ((strArray2.Length == 1) && strArray2[0].Equals("15")))
                    {
                        break;
                    }
                    sendData = mergeResponse(sendData, strArray2);
                }
            }
            // DR308e over LAN: the reply is trimmed to start at the first '02' found from index 8
            // onward, or at index 8 itself if none is found. For example, 20 entries with '02' at
            // index 10 become the 10 entries from 10 to 19.
            if (((printer.Model.Equals(ObviBexer.DR308e) && printer.InterfaceType.Equals("LAN INTERFACE")) && (sendData != null)) && (sendData.Length > 1))
            {
                int start = 8;
                int length = sendData.Length - 1;
                for (int j = start; j < sendData.Length; j++)
                {
                    if (sendData[j].Equals("02"))
                    {
                        start = j;
                        break;
                    }
                }
                string[] destinationArray = new string[(length - start) + 1];
                for (int k = 0; k < destinationArray.Length; k++)
                {
                    destinationArray[k] = sendData[start];
                    start++;
                }
                sendData = null;
                sendData = destinationArray;
            }
            return sendData;
        }

        /// <summary>
        /// Directory taken from TEMP, then from TMP if TEMP is empty, then the current directory if
        /// that is empty too.
        /// </summary>
        private static string TempDir
        {
            get
            {
                string environmentVariable = Environment.GetEnvironmentVariable("TEMP");
                if (environmentVariable.Length < 1)
                {
                    environmentVariable = Environment.GetEnvironmentVariable("TMP");
                }
                if (environmentVariable.Length < 1)
                {
                    environmentVariable = Environment.CurrentDirectory;
                }
                return environmentVariable;
            }
        }

        /// <summary>
        /// Fixed file name inside TempDir, joined with a backslash; DeleteTempFile removes it.
        /// </summary>
        private static string TempFile
        {
            get
            {
                return (TempDir + @"\satotmp.txt");
            }
        }

        /// <summary>
        /// Reads the first 128 bytes into a PCXHeader and returns true only for ID 10, Version 5
        /// and 1 bit per pixel. A file shorter than 128 bytes leaves the rest of the buffer zero
        /// before parsing.
        /// </summary>
        public static bool IsPCX1bppFile(string filename)
        {
            FileStream stream = File.OpenRead(filename);
            byte[] data = new byte[0x80];
            stream.Read(data, 0, 0x80);
            PCXHeader header = new PCXHeader();
            header.LoadFromBytes(data);
            return ((((header.ID == 10) && (header.Version == 5)) && (header.BitPerPixel == 1)) ? true : false);
        }

        private static void ConvertPreview(byte[] pixels, Bitmap bmp)
        {
            for (int i = 0; i < bmp.Height; i++)
            {
                for (int j = 0; j < bmp.Width; j++)
                {
                    Color color;
                    color = new Color();
                    color = Color.Black;
                    bmp.SetPixel(j, i, color);
                }
            }
        }

        /// <summary>
        /// Per-model reply timeout in milliseconds: 3000 for GL, GT, HR2, S84, S84EX, S86EX,
        /// MB200I, MB400I, MB410I and M10E; 10000 for CL, GZ and M59; 8000 for CG2, CG4 and CZ4;
        /// and 5000 for M84xxSE, TG3 and any other model. So a GL on USB waits 3000 ms.
        /// </summary>
        private static int GetIndividualTimeout(ObviBexer printer)
        {
            int timeout;
            if (printer.Model.Equals(ObviBexer.GLSeries))
            {
                timeout = 0xbb8;
            }
            else if (printer.Model.Equals(ObviBexer.GTSeries))
            {
                timeout = 0xbb8;
            }
            else if (printer.Model.Equals(ObviBexer.HR2Series))
            {
                timeout = 0xbb8;
            }
            else if (printer.Model.Equals(ObviBexer.S84Series) || printer.Model.Equals(ObviBexer.S84EXSeries) || printer.Model.Equals(ObviBexer.S86EXSeries))
            {
                timeout = 0xbb8;
            }
            else if (printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.GZSeries) || printer.Model.Equals(ObviBexer.M59Series))
            {
                timeout = 0x2710;
            }
            else if ((printer.Model.Equals(ObviBexer.MB200I) || printer.Model.Equals(ObviBexer.MB400I)) || printer.Model.Equals(ObviBexer.MB410I))
            {
                timeout = 0xbb8;
            }
            else if (printer.Model.Equals(ObviBexer.M10ESeries))
            {
                timeout = 0xbb8;
            }
            else if (printer.Model.Equals(ObviBexer.M84xxSESeries))
            {
                timeout = 0x1388;
            }
            else if (printer.Model.Equals(ObviBexer.CG2Series) || printer.Model.Equals(ObviBexer.CG4Series) || printer.Model.Equals(ObviBexer.CZ4Series))
            {
                timeout = 8000;
            }
            else if (printer.Model.Equals(ObviBexer.TG3Series))
            {
                timeout = 0x1388;
            }
            else
            {
                timeout = 0x1388;
            }
            // LAN adds 5000 ms to every model's value, so a CL series printer on LAN gets 15000.
            if (printer.InterfaceType.Equals("LAN INTERFACE"))
            {
                timeout += 0x1388;
            }
            return timeout;
        }

        /// <summary>
        /// Dispatches a raw command to the send helper for the printer's InterfaceType, passing
        /// hasReply and timeout through. Parallel goes through CommonUtilities.sendLPTSBPL here,
        /// not LPTAccess.WriteLPT as in the builders above. A caught exception, an unknown
        /// interface type and a helper returning null all come back as null, so callers cannot tell
        /// them apart.
        /// </summary>
        public static string[] sendCmd(ObviBexer printer, byte[] cmd, bool hasReply, int timeout)
        {
            try
            {
                if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                {
                    return CommonUtilities.sendSerialSBPLCommand(printer, cmd, hasReply, timeout);
                }
                if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                {
                    return CommonUtilities.sendLPTSBPL(printer, cmd, hasReply, timeout);
                }
                if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    return CommonUtilities.sendSBPL(printer, cmd, hasReply, timeout);
                }
                if (printer.InterfaceType.Equals("USB INTERFACE"))
                {
                    return CommonUtilities.sendUSBSBPL(printer, cmd, hasReply, timeout);
                }
            }
            catch (Exception exception)
            {
                log.Debug("Failed in sending byte[] cmd:" + exception.Message);
            }
            return null;
        }

        /// <summary>
        /// String counterpart of the byte overload, with the same dispatch and the same null result
        /// on failure.
        /// </summary>
        public static string[] sendCmd(ObviBexer printer, string cmd, bool hasReply, int timeout)
        {
            try
            {
                if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                {
                    return CommonUtilities.sendSerialSBPLCommand(printer, cmd, hasReply, timeout);
                }
                if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                {
                    return CommonUtilities.sendLPTSBPL(printer, cmd, hasReply, timeout);
                }
                if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    return CommonUtilities.sendSBPL(printer, cmd, hasReply, timeout);
                }
                if (printer.InterfaceType.Equals("USB INTERFACE"))
                {
                    return CommonUtilities.sendUSBSBPL(printer, cmd, hasReply, timeout);
                }
            }
            catch (Exception exception)
            {
                log.Debug("Failed in sending byte[] cmd:" + exception.Message);
            }
            return null;
        }

        /// <summary>
        /// Variant without a timeout argument. Serial goes through SerialComm.sendSerialCmd,
        /// parallel through sendLPTSBPL without a timeout, and LAN and USB use a fixed 5000 ms.
        /// </summary>
        public static string[] sendCmd(ObviBexer printer, string cmd, bool hasReply)
        {
            try
            {
                if (printer.InterfaceType.Equals("SERIAL INTERFACE"))
                {
                    return SerialComm.sendSerialCmd(printer, cmd, hasReply);
                }
                if (printer.InterfaceType.Equals("PARALLEL INTERFACE"))
                {
                    return CommonUtilities.sendLPTSBPL(printer, cmd, hasReply);
                }
                if (printer.InterfaceType.Equals("LAN INTERFACE"))
                {
                    return CommonUtilities.sendSBPL(printer, cmd, hasReply, 0x1388);
                }
                if (printer.InterfaceType.Equals("USB INTERFACE"))
                {
                    return CommonUtilities.sendUSBSBPL(printer, cmd, hasReply, 0x1388);
                }
            }
            catch (Exception exception)
            {
                log.Debug("Failed in the sending String cmd:" + exception.Message);
            }
            return null;
        }

        /// <summary>
        /// Concatenates two reply arrays into a new one, data1 first, so [02,42] and [30,31] give
        /// [02,42,30,31]. If either is null the other is returned as is, and two nulls give null.
        /// </summary>
        private static string[] mergeResponse(string[] data1, string[] data2)
        {
            string[] strArray = data1;
            if ((data1 != null) && (data2 != null))
            {
                strArray = new string[data1.Length + data2.Length];
                for (int i = 0; i < data1.Length; i++)
                {
                    strArray[i] = data1[i];
                }
                int index = data1.Length;
                for (int j = 0; j < data2.Length; j++)
                {
                    strArray[index++] = data2[j];
                }
            }
            else if (data1 == null)
            {
                strArray = data2;
            }
            return strArray;
        }

        /// <summary>
        /// Puts '02' in front of a reply so that a frame whose STX arrived as a separate reply can
        /// be parsed again: [42,30] becomes [02,42,30]. Null stays null.
        /// </summary>
        private static string[] mergeResponse(string[] data)
        {
            string[] strArray = null;
            if (data != null)
            {
                strArray = new string[data.Length + 1];
                strArray[0] = "02";
                int num = 0;
                for (int i = 1; i < strArray.Length; i++)
                {
                    strArray[i] = data[num++];
                }
            }
            return strArray;
        }

        /// <summary>
        /// Deletes TempFile. File.Delete does not throw when the file is absent.
        /// </summary>
        private static void DeleteTempFile()
        {
            File.Delete(TempFile);
        }

        private static string ConvertImage2Temp(string filename)
        {
            return TempFile;
        }

        /// <summary>
        /// Reads a PCX file as a 128-byte header plus encoded data and decodes the data with
        /// PCXHeader.LoadData. It returns a Bitmap sized from the header's PicSize and filled by
        /// ConvertPreview.
        /// </summary>
        private static Bitmap PCX2BMP(string filename)
        {
            long length = new FileInfo(filename).Length;
            FileStream stream = File.OpenRead(filename);
            byte[] data = new byte[0x80];
            stream.Read(data, 0, 0x80);
            PCXHeader header = new PCXHeader();
            header.LoadFromBytes(data);
            long dataLength = stream.Length - 0x80L;
            byte[] encodedData = new byte[dataLength];
            stream.Read(encodedData, 0, (int) dataLength);
            byte[] pixels = header.LoadData(encodedData);
            Bitmap bmp = new Bitmap(header.PicSize.Width, header.PicSize.Height);
            ConvertPreview(pixels, bmp);
            return bmp;
        }

        public class GraphicsDownloadInfo
        {
            public int imageId;
            public string imageFilename;
            public int ditherMode;
            public string imageType;
        }
    }
}
