using System;
using System.Reflection;
using System.Text;
using log4net;

namespace obviBex.APICommand
{
    /// <summary>
    /// CL4NX wrapper: information, status protocol and restart, over whichever interface the
    /// printer is registered on (CommonUtilities.GenericSendSBPL).
    ///
    /// What it sends and reads:
    /// - getPrinterInfo: sends DC2 "PC" (0x12 0x50 0x43). The printer answers with its
    ///   information block: STX, text lines "KEY:VALUE" ended by CR LF, ETX. A key may carry a
    ///   prefix up to a comma ("1,MODEL:CL4NX 203dpi"). Read are MODEL (MODELNAME),
    ///   MAIN FW Ver (MAIN_FWVer) and Mem From (Mem_From: the internal flash memory, kept as sent,
    ///   "free/total" in bytes, for FreeMemoryDict). The same block holds LAN MAC, Head Count1,
    ///   Life Count for the remote status monitor.
    /// - getPrinterStatus: sends ENQ ENQ (0x05 0x05), the status request getENQStatus uses for
    ///   this model. A reply longer than 26 bytes means the printer answers in Status4, otherwise
    ///   (or without reply) Status5, the rule of CommonUtilities.GetStatusTypeByENQ.
    /// - restartPrinterNX: sends ESC "A" ESC "RS0" ESC "Z" and expects no reply.
    /// </summary>
    class ObviBexerNX
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private const int TIMEOUT = 3000;
        private const int STATUS4_MIN_LENGTH = 26;

        private ObviBexer printer;

        public string MODELNAME = "";
        public string MAIN_FWVer = "";
        public string Mem_From = "";
        public string Printer_status = "Status5";

        public ObviBexerNX(ObviBexer printer)
        {
            this.printer = printer;
        }

        /// <summary>
        /// Reads the information block into MODELNAME, MAIN_FWVer and Mem_From. Without a reply
        /// they stay ""; a send failure throws.
        /// </summary>
        public ObviBexerNX getPrinterInfo()
        {
            string[] reply = CommonUtilities.GenericSendSBPL(printer, CommandClass.DC2 + "PC", true, TIMEOUT);
            if (reply == null)
                return this;
            string text = CommonUtilities.HexStringA2String(reply);

            foreach (string line in text.Replace("\r", "").Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon < 0)
                    continue;
                string key = line.Substring(0, colon);
                key = key.Substring(key.LastIndexOf(',') + 1).Trim(' ', '\u0002');
                string value = line.Substring(colon + 1).Trim(' ', '\0', '\u0003');
                if (key == "MODEL")
                    MODELNAME = value;
                else if (key == "MAIN FW Ver")
                    MAIN_FWVer = value;
                else if (key == "Mem From")
                    Mem_From = value;
            }
            return this;
        }

        /// <summary>
        /// Sets Printer_status to the status protocol the printer answers in; stays "Status5"
        /// when the printer cannot be asked.
        /// </summary>
        public ObviBexerNX getPrinterStatus()
        {
            try
            {
                string[] reply = CommonUtilities.GenericSendSBPL(printer, CommandClass.ENQ + (char)0x05, true, TIMEOUT);
                if (reply != null && reply.Length > STATUS4_MIN_LENGTH)
                    Printer_status = "Status4";
            }
            catch (Exception ex)
            {
                log.Debug("[" + printer.PsName + "] CL4NX status type: " + ex.Message);
            }
            return this;
        }

        /// <summary>Returns false when the command could not be sent.</summary>
        public bool restartPrinterNX()
        {
            try
            {
                string cmd = CommandClass.ESC + "A" + CommandClass.ESC + "RS0" + CommandClass.ESC + "Z";
                CommonUtilities.GenericSendSBPL(printer, cmd, false, TIMEOUT);
                return true;
            }
            catch (Exception ex)
            {
                log.Debug("[" + printer.PsName + "] CL4NX restart failed: " + ex.Message);
                return false;
            }
        }
    }
}
