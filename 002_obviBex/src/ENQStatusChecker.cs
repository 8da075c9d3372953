using System;
using System.Reflection;
using System.Threading;
using log4net;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex
{
    /// <summary>
    /// Body of a printer's status monitoring thread (ObviBexer.startThread). Every POLL_INTERVAL
    /// it asks the printer for its status through CommonUtilities.getENQStatusNewMethod (ENQ, or
    /// SNMP/UDP for print servers that answer those), posts a
    /// changed status to the tree (Main.m_DelegateUpdateTreeNode), and when the change is one the
    /// alert settings (AlertConfig) ask for, shows the alert popup (Main.m_ShowAlertPopup) and
    /// hands the alert to AlertDispatcher for the log file and e-mail.
    /// </summary>
    public class ENQStatusChecker
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const int POLL_INTERVAL = 5000;

        private Main main;
        private ObviBexer printer;
        private volatile bool runThread;
        private string lastStatus = null;

        /// <summary>runThread: the loop runs while it is true; KillThread clears it.</summary>
        public ENQStatusChecker(Main main, ObviBexer printer, bool runThread)
        {
            this.main = main;
            this.printer = printer;
            this.runThread = runThread;
        }

        public void KillThread()
        {
            runThread = false;
        }

        public void doPrinterENQPoll()
        {
            try
            {
                while (runThread)
                {
                    if (printer.StatusMonitoring)
                        pollOnce();
                    Thread.Sleep(POLL_INTERVAL);
                }
            }
            catch (ThreadInterruptedException)
            {
                // stopThread wakes the sleeping poller; runThread is already false then.
            }
            catch (InvalidOperationException ex)
            {
                // The main window is gone.
                log.Debug("Status thread of " + printer.PsName + " ends: " + ex.Message);
            }
        }

        private void pollOnce()
        {
            StatusRequestDict status = null;
            try
            {
                status = CommonUtilities.getENQStatusNewMethod(printer);
            }
            catch (Exception ex)
            {
                log.Debug("[" + printer.PsName + "] ENQ status failed: " + ex.Message);
            }
            if (status == null)
            {
                status = new StatusRequestDict();
                status.Status = StatusRequestDict.NOT_CONNECTED;
            }
            if (!runThread || status.Status == lastStatus)
                return;

            lastStatus = status.Status;
            main.BeginInvoke(main.m_DelegateUpdateTreeNode, printer, status);

            if (IsAlert(status.Status))
                raiseAlert(status.Status);
        }

        private void raiseAlert(string status)
        {
            AlertConfig cfg = AlertConfig.Alerts;
            string info = CommonUtilities.GetPrnWithPortName(printer);
            if (!cfg.DisablePopup)
                main.BeginInvoke(main.m_ShowAlertPopup, info, status);

            bool deliver = cfg.IsDeliveryPrinter(printer);
            bool doEmail = deliver && cfg.EnableEmail;
            bool doLog = deliver && cfg.EnableLog;
            if ((doEmail || doLog) && AlertDispatcher.GObject != null)
            {
                string text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + info + " : " + status + Environment.NewLine;
                AlertDispatcher.GObject.AddAlert(doEmail, doLog, text);
            }
        }

        /// <summary>
        /// Whether a status is worth an alert: the kinds the settings name (head open, head
        /// error, ribbon low, buffer low, connection error) when chosen, and any other error.
        /// </summary>
        private static bool IsAlert(string status)
        {
            AlertConfig cfg = AlertConfig.Alerts;
            if (Has(status, StatusRequestDict.NOT_CONNECTED) || Has(status, "Not Connected"))
                return cfg.AlertConnectionError;
            if (Has(status, LanguageStrings.STATUS_HEAD_OPEN))
                return cfg.AlertHeadOpen;
            if (Has(status, LanguageStrings.STATUS_HEAD_ERROR))
                return cfg.AlertHeadError;
            if (Has(status, LanguageStrings.STATUS_RIBBON_LABEL_NEAR_END) || Has(status, LanguageStrings.STATUS_RIBBON_END)
                || Has(status, LanguageStrings.STATUS_LABEL_NEAR_END))
                return cfg.AlertRibbonLow;
            if (Has(status, LanguageStrings.STATUS_BUFFER_NEAR_FULL) || Has(status, LanguageStrings.STATUS_BUFFER_OVERFLOW))
                return cfg.AlertBufferLow;
            return Has(status, LanguageStrings.ERROR_DETECTION) || Has(status, StatusRequestDict.ERROR) || Has(status, "Error");
        }

        private static bool Has(string status, string text)
        {
            return !string.IsNullOrEmpty(status) && !string.IsNullOrEmpty(text) && status.Contains(text);
        }
    }
}
