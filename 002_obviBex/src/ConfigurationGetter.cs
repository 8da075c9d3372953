using System;
using System.Text;
using System.Text.RegularExpressions;
using log4net;

namespace obviBex
{
    /// <summary>
    /// Reads a printer's configuration over its own interface (CommonUtilities.GenericSendSBPL)
    /// and keeps the decoder for its model in ConfigDict. Every reply is read as hex byte tokens
    /// and is framed STX (02) ... ETX (03).
    ///
    /// Command each model gets:
    /// * CL4NX: DC2 "PC". The reply is text: STX "&lt;len&gt;,KEY:VALUE" CRLF "KEY:VALUE" CRLF ...
    ///   ETX, where section keys are written ",IL,PORT1:9100" (see CL4NXConfigDict.getKeyValue).
    ///   Decoded by CL4NXConfigDict(reply, model).
    ///   ProcessPB_CY_forInfInfo then sends DC2 "PB". Its reply is text STX "PB,&lt;len&gt;" followed
    ///   by sections ",XX,&lt;len&gt;," CRLF "KEY:VALUE" CRLF ... (XX = IR, IB, IL, II, IU, IW, IE and
    ///   CY) and ETX. CL4NXConfigDict.ProcessPB_CY reads the interface sections; the CY section's
    ///   "REGION:&lt;code&gt;" line gives CY_WLANRegionCode.
    /// * Every other model: SOH "PG". The reply is STX, then one byte per token in the same
    ///   layout the model's PG command (ESC A ESC P G ... ESC Z) writes, then ETX. Decoded by
    ///   S84exConfigDict (S84EX, S86EX), CW4ConfigDict (CW4), GYConfigDict (GY412),
    ///   HR2ConfigDict (HR2) and S84ConfigDict (all others).
    /// </summary>
    class ConfigurationGetter
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public const string CL4NX_CONFIG_CMD = "\u0012PC";
        public const string CL4NX_INTERFACE_CMD = "\u0012PB";
        public const string PG_CONFIG_CMD = "\u0001PG";

        private ObviBexer printer;
        private ConfigDict configDict = null;
        private string[] reply = null;

        /// <summary>
        /// The configuration reply as read (hex byte tokens), or null.
        /// </summary>
        public string[] Reply
        {
            get { return reply; }
        }

        /// <summary>
        /// Null when the printer did not answer or the reply could not be decoded.
        /// </summary>
        public ConfigDict ConfigDict
        {
            get { return configDict; }
        }

        /// <summary>
        /// Reads the configuration at once (synchronously). Failures are logged and leave
        /// ConfigDict null, which the callers check.
        /// </summary>
        public ConfigurationGetter(ObviBexer printer)
        {
            this.printer = printer;
            try
            {
                if (printer.Model.Equals(ObviBexer.CL4NXSeries))
                {
                    reply = CommonUtilities.GenericSendSBPL(printer, CL4NX_CONFIG_CMD, true, 5000);
                    if (hasFrame(reply))
                    {
                        configDict = new CL4NXConfigDict(reply, printer.Model);
                    }
                }
                else
                {
                    reply = CommonUtilities.GenericSendSBPL(printer, PG_CONFIG_CMD, true, 5000);
                    if (hasFrame(reply))
                    {
                        configDict = createPGDict(reply, printer);
                    }
                }
            }
            catch (Exception e)
            {
                log.Debug("[" + printer.IpAddr + "] Failed to read the printer configuration : " + e);
                configDict = null;
            }
        }

        /// <summary>
        /// The decoder of the PG layout reply for the printer's model.
        /// </summary>
        internal static ConfigDict createPGDict(string[] reply, ObviBexer printer)
        {
            string model = printer.Model;
            if (model.Equals(ObviBexer.S84EXSeries) || model.Equals(ObviBexer.S86EXSeries))
            {
                return new S84exConfigDict(reply, printer);
            }
            if (model.Equals(ObviBexer.CW4Series))
            {
                return new CW4ConfigDict(reply, printer);
            }
            if (model.Equals(ObviBexer.GY412))
            {
                return new GYConfigDict(reply, printer);
            }
            if (model.Equals(ObviBexer.HR2Series))
            {
                return new HR2ConfigDict(reply, printer);
            }
            return new S84ConfigDict(reply, printer);
        }

        /// <summary>
        /// A reply counts only when it holds an STX followed later by an ETX.
        /// </summary>
        internal static bool hasFrame(string[] reply)
        {
            if (reply == null || reply.Length < 2)
            {
                return false;
            }
            int stx = CommonUtilities.getSTX(reply);
            return stx >= 0 && CommonUtilities.getETX(reply) > stx;
        }

        /// <summary>
        /// CL4NX only: reads the interface sections (DC2 "PB") into the CL4NXConfigDict, then sets
        /// CY_WLANRegionCode from the CY section and IW_INNER_VALUE from the inner method of the
        /// EAP mode in use. Does nothing when ConfigDict is not a CL4NXConfigDict.
        /// </summary>
        public void ProcessPB_CY_forInfInfo()
        {
            CL4NXConfigDict dict = configDict as CL4NXConfigDict;
            if (dict == null)
            {
                return;
            }

            string[] pb = CommonUtilities.GenericSendSBPL(printer, CL4NX_INTERFACE_CMD, true, 5000);
            if (hasFrame(pb))
            {
                dict.ProcessPB_CY(pb);

                string text = CommonUtilities.HexStringA2String(pb);
                Match m = Regex.Match(text, @",CY,\d+,[^,]*?REGION:(\w*)");
                if (m.Success)
                {
                    dict.CY_WLANRegionCode = m.Groups[1].Value;
                }
            }

            // The inner-method list shown depends on the EAP mode: 0 FAST, 1 and 2 PEAP, 4 TTLS.
            switch (dict.IW_EAPMODE)
            {
                case "0":
                    dict.IW_INNER_VALUE = dict.IW_INNER_FAST;
                    break;
                case "1":
                case "2":
                    dict.IW_INNER_VALUE = dict.IW_INNER_PEAP;
                    break;
                case "4":
                    dict.IW_INNER_VALUE = dict.IW_INNER_TTLS;
                    break;
                default:
                    dict.IW_INNER_VALUE = "0";
                    break;
            }
        }
    }
}
