using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using log4net;

namespace obviBex.Utils
{
    /// <summary>
    /// Status alert settings: where alerts go (log file, e-mail), which status changes raise
    /// one, and which printers deliver them. Kept in data\alerts.xml beside the preferences and
    /// edited by dialog.AlertSetup; AlertDispatcher and ENQStatusChecker read Alerts.
    /// </summary>
    [Serializable]
    public class AlertConfig
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static AlertConfig alerts;

        /// <summary>The settings in use, read from the file on first use.</summary>
        public static AlertConfig Alerts
        {
            get
            {
                if (alerts == null)
                    alerts = load();
                return alerts;
            }
            set { alerts = value; }
        }

        public static string AlertsFile
        {
            get { return Preferences.DataFolder + "\\alerts.xml"; }
        }

        // Delivery
        public bool EnableLog { get; set; }
        public string LogFile { get; set; }
        public bool EnableEmail { get; set; }
        public string SMTPServer { get; set; }
        public int port { get; set; }
        public string SendFrom { get; set; }
        public string Subject { get; set; }
        public bool UseAuthentication { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool UseSSL { get; set; }
        public List<string> SendTos { get; set; }

        // Status changes that raise an alert; other error states always do.
        public bool AlertHeadOpen { get; set; }
        public bool AlertHeadError { get; set; }
        public bool AlertRibbonLow { get; set; }
        public bool AlertBufferLow { get; set; }
        public bool AlertConnectionError { get; set; }
        public bool DisablePopup { get; set; }

        /// <summary>Names (PsName) of the printers whose alerts are logged and e-mailed.</summary>
        public List<string> DeliveryPrinters { get; set; }

        public AlertConfig()
        {
            LogFile = "";
            SMTPServer = "";
            port = 25;
            SendFrom = "";
            Subject = "Printer status alert";
            Username = "";
            Password = "";
            SendTos = new List<string>();
            AlertHeadOpen = true;
            AlertHeadError = true;
            AlertRibbonLow = true;
            AlertBufferLow = true;
            AlertConnectionError = true;
            DeliveryPrinters = new List<string>();
        }

        public bool IsDeliveryPrinter(ObviBexer printer)
        {
            return printer != null && DeliveryPrinters.Contains(printer.PsName);
        }

        /// <summary>A missing or unreadable file gives the defaults.</summary>
        private static AlertConfig load()
        {
            try
            {
                if (File.Exists(AlertsFile))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(AlertConfig));
                    using (FileStream fs = new FileStream(AlertsFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        return (AlertConfig)serializer.Deserialize(fs);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("AlertConfig load: " + ex.Message);
            }
            return new AlertConfig();
        }

        /// <summary>Makes config the one in use and writes it to the file.</summary>
        public static void save(AlertConfig config)
        {
            alerts = config;
            try
            {
                if (!Directory.Exists(Preferences.DataFolder))
                    Directory.CreateDirectory(Preferences.DataFolder);
                XmlSerializer serializer = new XmlSerializer(typeof(AlertConfig));
                using (FileStream fs = new FileStream(AlertsFile, FileMode.Create, FileAccess.Write))
                {
                    serializer.Serialize(fs, config);
                }
            }
            catch (Exception ex)
            {
                log.Error("AlertConfig save: " + ex.Message);
            }
        }
    }
}
