using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using log4net;

namespace obviBex
{
    /// <summary>
    /// User preferences, kept in data\preferences.xml under the executable's folder.
    /// </summary>
    [Serializable]
    public class Preferences
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>Most recently used tools kept in QueueList.</summary>
        public const int MAX_QUEUE = 5;

        private int languageIndex = -1;
        private string externalProfileName = "";
        private Queue queueList = new Queue();
        private bool remoteStatusMonitor = false;
        private bool loadTreeView = true;
        private bool saveTreeView = true;
        private bool splashScreen = true;
        private bool logApplication = true;
        private string logFile = "";
        private string webTiming = "5";
        private string webServiceIP = Properties.Settings.Default.TELRIVIA_All_In_One_com_brireren_dev_AIOTWebService;
        private bool addUnknownPrinters = false;

        /// <summary>The data folder beside the executable.</summary>
        public static string DataFolder
        {
            get { return CommonUtilities.getExecutablePath() + "\\data"; }
        }

        public static string PreferencesFile
        {
            get { return DataFolder + "\\preferences.xml"; }
        }

        /// <summary>Index into Main.LangStrings; -1 means no language has been chosen yet.</summary>
        public int LanguageIndex
        {
            get { return languageIndex; }
            set { languageIndex = value; }
        }

        /// <summary>File name of the external profile, empty when none is used.</summary>
        public string ExternalProfileName
        {
            get { return externalProfileName; }
            set { externalProfileName = value == null ? "" : value; }
        }

        /// <summary>True when an external profile is set and its file exists.</summary>
        [XmlIgnore]
        public bool ValidExternalProfile
        {
            get { return !String.IsNullOrEmpty(externalProfileName) && File.Exists(externalProfileName); }
        }

        /// <summary>Recently used tools, oldest first, at most MAX_QUEUE entries.</summary>
        [XmlIgnore]
        public Queue QueueList
        {
            get { return queueList; }
        }

        /// <summary>QueueList as it is written to the file.</summary>
        [XmlArray("RecentTools"), XmlArrayItem("Tool")]
        public string[] RecentTools
        {
            get
            {
                string[] tools = new string[queueList.Count];
                int i = 0;
                foreach (object o in queueList)
                    tools[i++] = o.ToString();
                return tools;
            }
            set
            {
                queueList.Clear();
                if (value != null)
                {
                    foreach (string s in value)
                        addQueue(s);
                }
            }
        }

        public bool RemoteStatusMonitor
        {
            get { return remoteStatusMonitor; }
            set { remoteStatusMonitor = value; }
        }

        public bool LoadTreeView
        {
            get { return loadTreeView; }
            set { loadTreeView = value; }
        }

        public bool SaveTreeView
        {
            get { return saveTreeView; }
            set { saveTreeView = value; }
        }

        public bool SplashScreen
        {
            get { return splashScreen; }
            set { splashScreen = value; }
        }

        public bool LogApplication
        {
            get { return logApplication; }
            set { logApplication = value; }
        }

        /// <summary>Log file of the application; empty keeps the one of the .config file.</summary>
        public string LogFile
        {
            get { return logFile; }
            set { logFile = value == null ? "" : value; }
        }

        /// <summary>Remote status monitor period in minutes.</summary>
        public string WebTiming
        {
            get { return webTiming; }
            set { webTiming = value == null ? "" : value; }
        }

        /// <summary>Address (URL) of the remote status monitor web service; App.config's address until another is typed.</summary>
        public string WebServiceIP
        {
            get { return webServiceIP; }
            set { webServiceIP = value == null ? "" : value; }
        }

        public bool AddUnknownPrinters
        {
            get { return addUnknownPrinters; }
            set { addUnknownPrinters = value; }
        }

        /// <summary>
        /// Applies LogApplication (logging on or off) and LogFile to the configured log4net
        /// file appenders.
        /// </summary>
        public void applyLogSettings()
        {
            log4net.Repository.ILoggerRepository repository = LogManager.GetRepository();
            repository.Threshold = logApplication ? log4net.Core.Level.All : log4net.Core.Level.Off;
            if (String.IsNullOrEmpty(logFile))
                return;
            foreach (log4net.Appender.IAppender appender in repository.GetAppenders())
            {
                log4net.Appender.FileAppender fileAppender = appender as log4net.Appender.FileAppender;
                if (fileAppender != null && fileAppender.File != logFile)
                {
                    fileAppender.File = logFile;
                    fileAppender.ActivateOptions();
                }
            }
        }

        /// <summary>The file the log is written to, empty when logging goes to no file.</summary>
        public static string CurrentLogFile
        {
            get
            {
                foreach (log4net.Appender.IAppender appender in LogManager.GetRepository().GetAppenders())
                {
                    log4net.Appender.FileAppender fileAppender = appender as log4net.Appender.FileAppender;
                    if (fileAppender != null)
                        return fileAppender.File;
                }
                return "";
            }
        }

        /// <summary>
        /// Records a used tool. A tool already in the queue moves to the end; the oldest entry is
        /// dropped when more than MAX_QUEUE are kept.
        /// </summary>
        public void addQueue(string tool)
        {
            if (String.IsNullOrEmpty(tool))
                return;
            if (queueList.Contains(tool))
            {
                Queue q = new Queue();
                foreach (object o in queueList)
                {
                    if (!tool.Equals(o))
                        q.Enqueue(o);
                }
                queueList = q;
            }
            queueList.Enqueue(tool);
            while (queueList.Count > MAX_QUEUE)
                queueList.Dequeue();
        }

        /// <summary>
        /// Reads the preferences file. A missing or unreadable file gives the defaults.
        /// </summary>
        public static Preferences loadPreferences()
        {
            string file = PreferencesFile;
            if (File.Exists(file))
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Preferences));
                    using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        return (Preferences)serializer.Deserialize(fs);
                    }
                }
                catch (Exception ex)
                {
                    log.Error("loadPreferences: " + ex.Message);
                }
            }
            return new Preferences();
        }

        /// <summary>
        /// Writes the preferences file, creating the data folder when needed.
        /// </summary>
        public static void writePreferences(Preferences preferences)
        {
            try
            {
                string file = PreferencesFile;
                string directory = DataFolder;
                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);
                XmlSerializer serializer = new XmlSerializer(typeof(Preferences));
                using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
                {
                    serializer.Serialize(fs, preferences);
                }
            }
            catch (Exception ex)
            {
                log.Error("writePreferences: " + ex.Message);
            }
        }
    }
}
