using System;
using System.Collections.Generic;
using System.Threading;

using log4net;

namespace obviBex.dialog.FirmwareDownload
{
    /// <summary>
    /// Base of the firmware download workers. A subclass puts its work in OnThreadRun and checks
    /// ExitThreadFlag between blocks; ThreadPoolThread runs it on its own thread and raises the
    /// flag (then aborts the thread) when the downloads are cancelled.
    /// </summary>
    public class ThreadHelperBase
    {
        private volatile bool exitThreadFlag = false;
        internal Thread WorkerThread;

        /// <summary>
        /// True once the pool has been told to stop this worker.
        /// </summary>
        protected bool ExitThreadFlag
        {
            get { return exitThreadFlag; }
        }

        internal void RaiseExitFlag()
        {
            exitThreadFlag = true;
        }

        public virtual void OnThreadRun()
        {
        }
    }

    /// <summary>
    /// Runs ThreadHelperBase workers, at most maxConcurrent at the same time; the others wait in
    /// order of AddPoolThread and start as running ones finish.
    /// </summary>
    public class ThreadPoolThread
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private int maxConcurrent;
        private List<ThreadHelperBase> waiting = new List<ThreadHelperBase>();
        private List<ThreadHelperBase> running = new List<ThreadHelperBase>();
        private object lockkey = new object();

        public ThreadPoolThread(int maxConcurrent)
        {
            this.maxConcurrent = Math.Max(maxConcurrent, 1);
        }

        /// <summary>
        /// Workers running or still waiting for a free place.
        /// </summary>
        public int RunningThreadCnt
        {
            get
            {
                lock (lockkey)
                {
                    return running.Count + waiting.Count;
                }
            }
        }

        public void AddPoolThread(ThreadHelperBase worker)
        {
            lock (lockkey)
            {
                waiting.Add(worker);
                StartWaiting();
            }
        }

        /// <summary>
        /// Drops the waiting workers, raises ExitThreadFlag on the running ones and aborts them,
        /// giving them two seconds in all to leave.
        /// </summary>
        public void KillAllThreads()
        {
            List<ThreadHelperBase> toKill;
            lock (lockkey)
            {
                waiting.Clear();
                toKill = new List<ThreadHelperBase>(running);
            }

            foreach (ThreadHelperBase worker in toKill)
            {
                worker.RaiseExitFlag();
                try
                {
                    worker.WorkerThread.Abort();
                }
                catch (Exception ex)
                {
                    log.Debug("Abort of download thread failed: " + ex.Message);
                }
            }
            DateTime deadline = DateTime.Now.AddSeconds(2);
            foreach (ThreadHelperBase worker in toKill)
            {
                int left = (int)(deadline - DateTime.Now).TotalMilliseconds;
                worker.WorkerThread.Join(Math.Max(left, 0));
            }
        }

        // Called with lockkey held.
        private void StartWaiting()
        {
            while (running.Count < maxConcurrent && waiting.Count > 0)
            {
                ThreadHelperBase worker = waiting[0];
                waiting.RemoveAt(0);
                running.Add(worker);

                worker.WorkerThread = new Thread(new ThreadStart(delegate { Run(worker); }));
                worker.WorkerThread.IsBackground = true;
                worker.WorkerThread.Start();
            }
        }

        private void Run(ThreadHelperBase worker)
        {
            try
            {
                worker.OnThreadRun();
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                log.Error("Download thread ended with an exception: " + ex);
            }
            finally
            {
                lock (lockkey)
                {
                    running.Remove(worker);
                    StartWaiting();
                }
            }
        }
    }
}
