using System;
using System.Reflection;
using System.ServiceProcess;
using log4net;

namespace obviBex.Utils
{
    /// <summary>
    /// Stops and starts the Windows print spooler ("Spooler" service), which must not hold the
    /// parallel port while firmware goes to an LPT printer. Where the service cannot be reached
    /// (no spooler, no rights, no service manager) the spooler counts as not running and nothing
    /// is stopped or started.
    /// </summary>
    class SpoolerHelper
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private const string SERVICE_NAME = "Spooler";
        private static readonly TimeSpan WAIT = TimeSpan.FromSeconds(30);

        /// <summary>True while a download has stopped the spooler and must start it again.</summary>
        public static bool Flag { get; set; }

        /// <summary>Whether the spooler was running when the application started.</summary>
        public static bool TheAppFlag { get; set; }

        public static bool IsSpoolerRunning
        {
            get
            {
                try
                {
                    using (ServiceController sc = new ServiceController(SERVICE_NAME))
                    {
                        return sc.Status == ServiceControllerStatus.Running;
                    }
                }
                catch (Exception ex)
                {
                    log.Debug("IsSpoolerRunning: " + ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Stops a running spooler and waits for it. Returns true only when this call stopped it.
        /// </summary>
        public static bool StopSpooler()
        {
            try
            {
                using (ServiceController sc = new ServiceController(SERVICE_NAME))
                {
                    if (sc.Status != ServiceControllerStatus.Running)
                        return false;
                    sc.Stop();
                    sc.WaitForStatus(ServiceControllerStatus.Stopped, WAIT);
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.Debug("StopSpooler: " + ex.Message);
                return false;
            }
        }

        public static void StartSpooler()
        {
            try
            {
                using (ServiceController sc = new ServiceController(SERVICE_NAME))
                {
                    if (sc.Status == ServiceControllerStatus.Running)
                        return;
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running, WAIT);
                }
            }
            catch (Exception ex)
            {
                log.Debug("StartSpooler: " + ex.Message);
            }
        }
    }
}
