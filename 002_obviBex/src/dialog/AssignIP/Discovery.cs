using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using log4net;
using obviBex.Utils;

namespace obviBex.dialog.AssignIP
{
    /// <summary>
    /// Discovery for the IP assignment dialog: runs the GL, Silex and TELRIVIA finders side by
    /// side for the given duration on background threads, tags each result's IF ("GL", "Silex",
    /// "TELRIVIA"), drops repeated MACs and hands the list to the callback on a worker thread.
    /// </summary>
    internal class Discovery
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Del_VoidPrinters callback;

        public Discovery(Del_VoidPrinters callback)
        {
            this.callback = callback;
        }

        /// <summary>Starts the finders and returns at once.</summary>
        public void Start(int durationMs)
        {
            Thread t = new Thread(delegate() { Run(durationMs); });
            t.IsBackground = true;
            t.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            t.Start();
        }

        private void Run(int durationMs)
        {
            List<IPConfig> gl = new List<IPConfig>();
            List<IPConfig> silex = new List<IPConfig>();
            List<IPConfig> telrivia = new List<IPConfig>();

            Thread tGL = new Thread(delegate()
            {
                if (SATOGLFinder.Discover(durationMs) > 0)
                {
                    foreach (string[] prn in SATOGLFinder.ResultList)
                    {
                        IPConfig cfg = new IPConfig();
                        cfg.IP = prn[(int)eResultIdx.eIP];
                        cfg.Name = prn[(int)eResultIdx.eName].Trim(' ', '\0');
                        cfg.MAC = prn[(int)eResultIdx.eMAC].ToUpper();
                        cfg.Info = prn[(int)eResultIdx.eType].Trim(' ', '\0');
                        cfg.Status = prn[(int)eResultIdx.eStatus].Trim(' ', '\0');
                        cfg.IF = "GL";
                        gl.Add(cfg);
                    }
                }
            });
            Thread tSilex = new Thread(delegate()
            {
                if (SilexLanFinder.Discover(durationMs) > 0)
                    silex.AddRange(SilexLanFinder.Results);
            });
            Thread tTelrivia = new Thread(delegate()
            {
                if (TELRIVIALanFinder.Discover(durationMs) > 0)
                    telrivia.AddRange(TELRIVIALanFinder.Results);
            });
            Thread[] threads = { tGL, tSilex, tTelrivia };
            foreach (Thread t in threads)
            {
                t.IsBackground = true;
                t.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                t.Start();
            }
            foreach (Thread t in threads)
                t.Join();

            List<IPConfig> list = new List<IPConfig>();
            foreach (List<IPConfig> part in new List<IPConfig>[] { gl, silex, telrivia })
            {
                foreach (IPConfig cfg in part)
                {
                    cfg.IF = part == gl ? "GL" : (part == silex ? "Silex" : "TELRIVIA");
                    if (!list.Exists(delegate(IPConfig c) { return c.MAC == cfg.MAC; }))
                        list.Add(cfg);
                }
            }
            try
            {
                callback(list);
            }
            catch (Exception ex)
            {
                log.Error("Discovery callback: " + ex.Message);
            }
        }
    }
}
