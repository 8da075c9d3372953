/*
 * Holds the settings and live state of one printer entry shown in Main's tree, plus static tables
 * of printer model names. The static constructor builds SupportedPrinters, which is the sorted
 * model list with UNKNOWN last, and ModelByVersion, which maps version codes to those names.
 * FirmwareDownload, startThread and the stopThread overloads start and stop a background
 * ENQStatusChecker poll thread, which is handed this instance. They post tree-node updates to Main
 * through BeginInvoke. The remaining properties are plain accessors over the per-printer fields.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using log4net;
using obviBex.Utils;

namespace obviBex
{
    /**
     * Class to encapsulate the TELRIVIA Printer 
     */

    public class ObviBexer
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// These names are public static and not readonly. The static constructor copies their
        /// current values into SupportedPrinters and ModelByVersion, so reassigning one later does
        /// not change those tables.
        /// </summary>
        public static string CG2Series = "CG2 Series";
        public static string CG4Series = "CG4 Series";
        public static string CLSERIES = "CL Series";
        public static string CL6Series = "CL6xx Series";
        public static string CL6PlusSeries = "CL6Plus Series";
        public static string GTSeries = "GT Series";
        public static string GLSeries = "GL Series";
        public static string CTSeries = "CT Series";
        public static string MB200I = "MB200i";
        public static string MB400I = "MB400i";
        public static string LMSeries = "LM Series";
        public static string LTSeries = "LT408";
        public static string S84Series = "S84 Series";
        public static string M84PROSeries = "M84Pro Series";
        public static string M84xxSESeries = "M84xxSe Series";
        public static string M10ESeries = "M-10e";
        public static string DR308e = "DR308e";
        public static string TG3Series = "TG3 Series";
        public static string D5Series = "D5 Series";
        public static string TH2Series = "TH2 Series";
        public static string GY412 = "GY412";
        public static string GZSeries = "GZ Series";
        public static string UNKNOWN = "Unknown";
        public static string CZ4Series = "CZ4 Series";
        public static string HR2Series = "HR2 Series";
        public static string CW4Series = "CW4 Series";
        public static string MB410I = "MB410i";
        public static string CXSeries = "CX Series";
        public static string XLSeries = "XL Series";
        public static string OKIT400Series = "OKIT400 Series";
        public static string OKIT410Series = "OKIT410 Series";
        public static string LE8Series = "LE8xx Series";
        public static string M59Series = "M5900RVe Series";
        public static string CL4NXSeries = "CL4NX Series";
        public static string S84EXSeries = "S84-ex Series";
        public static string S86EXSeries = "S86-ex Series";

        /// <summary>
        /// Order here does not matter because the static constructor sorts it. Names such as
        /// CL6PlusSeries, MB410I, CXSeries, XLSeries, the OKIT and LE8 names, and UNKNOWN are
        /// defined above but not listed, so they do not appear before UNKNOWN in SupportedPrinters.
        /// </summary>
        static string[] _SupportedPrinters = { CG2Series, CG4Series, CLSERIES, CL6Series, GTSeries, GLSeries, CTSeries, MB200I, MB400I,
                                               LMSeries, LTSeries, S84Series, M84PROSeries, M84xxSESeries, M10ESeries, DR308e, TG3Series, D5Series, TH2Series, GY412, GZSeries, CZ4Series, HR2Series, CW4Series, M59Series, CL4NXSeries, S84EXSeries, S86EXSeries };

        /// <summary>
        /// Filled once by the static constructor. Replacing or editing this array affects every
        /// reader.
        /// </summary>
        public static string[] SupportedPrinters;

        // ME124788 - serial configuration
        private SerialCommSetting serialCommSetting;

        private string psName = "";
        private string psType = "";
        private string macAddr = "00:00:00:00:00:00";
        private string ipAddr = "";
        private string model = "";
        private string firmwareVersion = "";
        private string status = "";
        /// <summary>
        /// Kept as a string, like every other connection field here.
        /// </summary>
        private string port = "9100";
        /// <summary>
        /// startThread and FirmwareDownload compare this with case-sensitive Equals against "LAN
        /// INTERFACE" and "USB INTERFACE". Any other spelling counts as neither.
        /// </summary>
        private string interfaceType = "";
        private string treeFolder = "";
        private string folderLevel = "";

        public bool CheckFWVersion = true;
        public bool ForceResolvePrinterModel;

        // ME241427 - Add StandardProtocol
        private bool standardProtocol = true;   // default

        private string pcSTX = "{";
        private string pcETX = "}";
        private string pcESC = "^";
        private string pcENQ = "@";
        private string pcCAN = "!";
        private string pcNUL = "~";
        private string pcOff = "]";

        // ME241427 - Add Protocol
        private string protocol = "SBPL"; // default

        private string statusType = "Status5";   // default

        // ME312261 - LAN printer setting parameter
        private LANSettingHolder lanHolder = new LANSettingHolder();

        //Thread related added
        private Thread enqThread;
        /// <summary>
        /// Created and cleared together with enqThread. A non-null enqThread means a checker exists
        /// for stopThread to kill.
        /// </summary>
        private ENQStatusChecker enqCheck;
        /// <summary>
        /// Gates startThread. It is forced to false for TH2Series models by both startThread and
        /// the parameterless stopThread.
        /// </summary>
        private bool statusMonitoring;
        private bool remoteStatusMonitor;

        /// <summary>
        /// Starts signaled, so the first WaitOne passes at once and resets it. After that, each Set
        /// lets exactly one waiter through.
        /// </summary>
        public AutoResetEvent INFLock = new AutoResetEvent(true);    // ME148407 - INF Lock

        /**
        * Constructor
        */

        public ObviBexer() { }

        /// <summary>
        /// Tree image of a printer model; each value is its index in Main's treeImageList.
        /// </summary>
        public enum PrinterType
        {
            /// <summary>
            /// Values 16 to 18 have no name, so casting those numbers gives unnamed enum values.
            /// </summary>
            Printer = 0, TH2Any = 1, CL = 2, CT = 3, GT = 4, MB = 5, GL = 6, Folder = 7, LM = 8, S84 = 9,
            TH2DR = 10, TH2CT = 11, TH2M10E = 12, TH2M84SE = 13, TH2M84PRO = 14, TH2CG2 = 15,
            TH2CZ4 = 19, TH2HR2 = 20, TH2CW4 = 21, TH2CL4NX = 22, TH2S84EX = 23, TH2S86EX = 24
        }

        /// <summary>
        /// Connection image; each value is its index in Main's treeConnectionImageList
        /// (Main.TREENODE_LAN/PARALLEL/SERIAL/USB_ICON). UNAVAILABLE shows a blank image.
        /// </summary>
        public enum ConnectionTypes
        {
            LAN = 0, Parallel = 1, Serial = 2, USB = 3, UNAVAILABLE = 4
        }

        public static Dictionary<string, string> ModelByVersion;
        /// <summary>
        /// Runs once before first use of the type. An exception here, such as a duplicate key in
        /// Add, surfaces as a TypeInitializationException on every later access to ObviBexer.
        /// </summary>
        static ObviBexer()
        {
            List<string> list = new List<string>();
            list.AddRange(_SupportedPrinters);
            list.Sort();
            // Appended after the sort so that UNKNOWN always ends the list instead of sorting
            // among the models.
            list.Add(UNKNOWN);
            SupportedPrinters = list.ToArray();

            ModelByVersion = new Dictionary<string, string>();

            // Keys are matched as exact strings, so "05.00" and "5.00" differ. Several codes can
            // share one model: "1E", "26" and "33" all give LMSeries. Adding a key that is already
            // present throws.
            ModelByVersion.Add("32", CG2Series);
            ModelByVersion.Add("39", CG4Series);
            ModelByVersion.Add("05.00", CLSERIES);
            ModelByVersion.Add("1Y", CLSERIES);
            ModelByVersion.Add("52", CL6PlusSeries);
            ModelByVersion.Add("13", GTSeries);
            ModelByVersion.Add("28", GLSeries);
            ModelByVersion.Add("25", CTSeries);
            ModelByVersion.Add("16", MB200I);        // MB200i
            ModelByVersion.Add("27", MB400I);        // MB400i
            ModelByVersion.Add("1E", LMSeries);
            ModelByVersion.Add("26", LMSeries);
            ModelByVersion.Add("33", LMSeries);
            ModelByVersion.Add("18", LTSeries);
            ModelByVersion.Add("17", S84Series);
            ModelByVersion.Add("11", M84PROSeries);
            ModelByVersion.Add("05.A4", M84xxSESeries);
            ModelByVersion.Add("10", M10ESeries);
            ModelByVersion.Add("30", DR308e);        // DR308e
            ModelByVersion.Add("34", TG3Series);
            ModelByVersion.Add("15", D5Series);
            ModelByVersion.Add("42", GY412);
            ModelByVersion.Add("05.G0", GZSeries);
            ModelByVersion.Add("1YG", GZSeries);
            ModelByVersion.Add("60", CZ4Series);
            ModelByVersion.Add("1.0", CL4NXSeries);

        }

        /// <summary>
        /// With start true, it posts an initial status for the tree node and then starts polling.
        /// With start false, it stops polling and then marks the node as not connected for firmware
        /// download. Main must not be null in either case.
        /// </summary>
        public void FirmwareDownload(bool start, Main main)
        {
            if (main == null)
            {
                throw new Exception("FirmwareDownload function Main is null");
            }

            if (start)
            {
                StatusRequestDict dict = new StatusRequestDict();
                dict.Status = StatusRequestDict.NOT_CONNECTED;

                // Only LAN printers start with the NOT_CONNECTED text. For every other interface
                // the status shown is empty.
                if (!this.interfaceType.Equals("LAN INTERFACE"))
                {
                    dict.Status = "";
                }
                // BeginInvoke only queues the update on Main's thread, so the poll thread started
                // next may run before the tree node changes.
                main.BeginInvoke(main.m_DelegateUpdateTreeNode, this, dict);
                startThread(main);
            }
            else
            {
                // The poller is stopped before the final status is posted, so it does not
                // overwrite that status afterwards.
                stopThread();
                StatusRequestDict dict = new StatusRequestDict();
                dict.Status = StatusRequestDict.NOT_CONNECTED + ": Firmware Download";
                main.BeginInvoke(main.m_DelegateUpdateTreeNode, this, dict);
            }
        }
        /// <summary>
        /// Starts a poll thread only if none exists, the interface is LAN or USB, monitoring is on,
        /// and the model is not TH2Series. Calling it again while a thread exists does nothing.
        /// </summary>
        public void startThread(Main main)
        {
            if (null == this.EnqThread)
            {
                if (this.interfaceType.Equals("LAN INTERFACE") || (this.interfaceType.Equals("USB INTERFACE")) )
                {
                    if (statusMonitoring && !model.Equals(TH2Series))
                    {
                        enqCheck = new ENQStatusChecker(main, this, true);
                        this.enqThread = new System.Threading.Thread(new ThreadStart(enqCheck.doPrinterENQPoll));
                        enqThread.IsBackground = true;
                        // The UI culture is copied so that text the poller produces uses the same
                        // culture as the calling thread.
                        enqThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                        enqThread.Start();
                    }
                }
            }
            // Runs even when no thread was started, so a TH2Series printer leaves with monitoring
            // switched off.
            if (model.Equals(TH2Series))
            {
                statusMonitoring = false; ;
            }
        }

        /// <summary>
        /// Stops and forgets the poll thread without posting any tree update. It does nothing
        /// beyond the TH2Series check when no thread exists.
        /// </summary>
        public void stopThread()
        {
            if (model.Equals(TH2Series))
            {
                statusMonitoring = false; ;
            }
            if (null != this.enqThread)
            {
                // Interrupt is used only while the thread is sleeping or waiting; it raises
                // ThreadInterruptedException in that thread. A thread that is running is left to
                // KillThread.
                if (enqThread.ThreadState == ThreadState.WaitSleepJoin)
                {
                    enqThread.Interrupt();
                }

                enqCheck.KillThread();
                // Clearing both references lets a later startThread pass its null check and create
                // a fresh checker.
                enqCheck = null;
                enqThread = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Same shutdown as the parameterless overload, but it leaves statusMonitoring untouched.
        /// It posts a tree-node update for the given printer with a null dictionary.
        /// </summary>
        public void stopThread(Main main, ObviBexer printer)
        {
            if (null != this.enqThread)
            {
                if (enqThread.ThreadState == ThreadState.WaitSleepJoin)
                {
                    enqThread.Interrupt();
                }

                enqCheck.KillThread();
                StatusRequestDict dict = null;
                // Posted after KillThread, so the update is queued once the checker has been told
                // to stop.
                main.BeginInvoke(main.m_DelegateUpdateTreeNode, printer, dict);
                enqCheck = null;
                enqThread = null;
                GC.Collect();
            }
        }

        public string StatusType
        {
            get { return this.statusType; }
            set { this.statusType = value; }
        }
        public string TreeFolder
        {
            get { return this.treeFolder; }
            set { this.treeFolder = value; }
        }

        public string FolderLevel
        {
            get { return this.folderLevel; }
            set { this.folderLevel = value; }
        }

        public string Port
        {
            get { return this.port; }
            set { this.port = value; }
        }

        // ME124788 - serial configuration
        public SerialCommSetting SerialCommSetting
        {
            get { return this.serialCommSetting; }
            set { this.serialCommSetting = value; }
        }

        public string InterfaceType
        {
            get { return this.interfaceType; }
            set { this.interfaceType = value; }
        }

        public string PsName
        {
            get { return this.psName; }
            set { this.psName = value; }
        }

        public string PsType
        {
            get { return this.psType; }
            set { this.psType = value; }
        }

        public string FirmwareVersion
        {
            get { return this.firmwareVersion; }
            set { this.firmwareVersion = value; }
        }

        public string MacAddr
        {
            get { return this.macAddr; }
            set { this.macAddr = value; }
        }

        public string IpAddr
        {
            get { return this.ipAddr; }
            set { this.ipAddr = value; }
        }

        public string Model
        {
            get { return this.model; }
            set { this.model = value; }
        }

        /// <summary>
        /// The setter replaces only the thread reference and leaves enqCheck unchanged. startThread
        /// checks this property to decide whether a thread already exists.
        /// </summary>
        public Thread EnqThread
        {
            get { return this.enqThread; }
            set { this.enqThread = value; }
        }

        public string Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        public bool StatusMonitoring
        {
            get { return this.statusMonitoring; }
            set { this.statusMonitoring = value; }
        }

        public bool RemoteStatusMonitor
        {
            get { return this.remoteStatusMonitor; }
            set { this.remoteStatusMonitor = value; }
        }

        public bool StandardProtocol
        {
            get { return this.standardProtocol; }
            set { this.standardProtocol = value; }
        }

        public string Protocol
        {
            get { return this.protocol; }
            set { this.protocol = value; }
        }

        public string PCSTX
        {
            get { return this.pcSTX; }
            set { this.pcSTX = value; }
        }

        public string PCETX
        {
            get { return this.pcETX; }
            set { this.pcETX = value; }
        }

        public string PCESC
        {
            get { return this.pcESC; }
            set { this.pcESC = value; }
        }

        public string PCENQ
        {
            get { return this.pcENQ; }
            set { this.pcENQ = value; }
        }

        public string PCCAN
        {
            get { return this.pcCAN; }
            set { this.pcCAN = value; }
        }

        public string PCNUL
        {
            get { return this.pcNUL; }
            set { this.pcNUL = value; }
        }

        public string PCOff
        {
            get { return this.pcOff; }
            set { this.pcOff = value; }
        }

        // ME312261 - LAN printer setting parameter
        public LANSettingHolder LanHolder
        {
            get { return this.lanHolder; }
            set { this.lanHolder = value; }
        }
    }
}
