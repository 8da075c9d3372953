/*
 * Queues alerts from any thread and handles them on one background thread, which writes each alert
 * to a log file, adds it to an e-mail batch, or both. AddAlert enqueues a job and signals a
 * ManualResetEvent, and the worker thread takes one job per pass until the queue is empty. E-mail
 * text is collected in a StringBuilder, and a one-shot timer sends the whole batch ten seconds
 * after its first message. InitThread creates the shared instance that GObject holds, and
 * KillThread ends the worker loop.
 */
using System.Collections;
using System.Text;
using System.Threading;
using System.IO;

namespace obviBex.Utils
{
    class AlertDispatcher
    {
        public static AlertDispatcher GObject;

        public static void InitThread()
        {
            GObject = new AlertDispatcher();
        }

        private Thread DispThread=null;

        private Queue workQue=null;
        private ManualResetEvent Dojob;
        /// <summary>
        /// Volatile so that a change from KillThread on another thread is seen by the worker loop
        /// on its next check.
        /// </summary>
        private volatile bool RunThreadFlag;

        /// <summary>
        /// Shared by the worker thread and the timer's thread, so every access to it takes its
        /// lock.
        /// </summary>
        private StringBuilder emailQue = null;
        private System.Timers.Timer timer=null;
        
        public AlertDispatcher()
        {
            DispThread = new Thread(DisPathcerThread);
            DispThread.Name = "Alert Dispatcher Thread";
            DispThread.IsBackground = true;
            workQue = new Queue();
            emailQue = new StringBuilder();
            timer = new System.Timers.Timer();
            // One-shot timer: it fires once for each Start, so each batch of e-mail is sent once.
            timer.AutoReset = false;
            timer.Stop();
            timer.Interval = 10000;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            
            Dojob = new ManualResetEvent(false);
            
            RunThreadFlag = true;
            DispThread.Start();
        }

        public void AddAlert(bool doEmail, bool doLogfile,string alertlog)
        {
            lock(workQue)
            {
                // Each job is an object array in the order e-mail flag, log flag, text, and the
                // worker casts it by those positions.
                workQue.Enqueue(new object[] { doEmail, doLogfile ,alertlog});
                RunThreadFlag = true;
                Dojob.Set();
            }
        }

        private void DisPathcerThread()
        {
            object job=null;
            int queCount=0;
            while (RunThreadFlag)
            {
                // Blocks while the event is reset. After KillThread the wait returns at once, and
                // the flag check below ends the thread.
                Dojob.WaitOne();
                if (!RunThreadFlag)
                    return;
                
                job = null;
                lock (workQue)
                {
                    job = workQue.Dequeue();
                    queCount = workQue.Count;
                    // The event is reset only when this dequeue emptied the queue, so alerts queued
                    // together keep the loop running one per pass. Reset and AddAlert's Set both
                    // run under the queue's lock, so a new alert's signal is never cleared.
                    if ( queCount == 0)
                        Dojob.Reset();
                }
                if (job == null)
                    return;

                object[] param = (object[])job;
                if ((bool)param[1])
                    LogAlert((string)param[2]);
                if ((bool)param[0])
                    Add2EmailQue((string)param[2]);
            }
        }

        private void Add2EmailQue(string msg)
        {
            lock (emailQue)
            {
                // The timer starts only when a message goes into an empty batch. Messages that
                // arrive within the next ten seconds join the same e-mail.
                if (emailQue.Length == 0)
                    timer.Start();
                emailQue.Append(msg);
            }
        }
        void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            string txt = "";
            lock (emailQue)
            {
                txt = emailQue.ToString();
                // The buffer is cleared under the same lock that reads it, so the next
                // Add2EmailQue sees an empty batch and starts the timer again.
                emailQue.Remove(0, emailQue.Length);
            }
            if (!string.IsNullOrEmpty(txt))
            {
                SendEmailAlert(txt);

            }
        }

        private void LogAlert(string txt)
        {
            string fileName = AlertConfig.Alerts.LogFile;
            // Alerts are logged only to a file that already exists, and otherwise they are
            // dropped.
            if (!File.Exists(fileName))
                return;
            StreamWriter objFile = File.AppendText(fileName);
            objFile.Write(txt);
            objFile.Flush();
            objFile.Close();
            objFile.Dispose();
        }
        private void SendEmailAlert(string txt)
        {
            CommonUtilities.SendEmail(AlertConfig.Alerts.SMTPServer, AlertConfig.Alerts.port, AlertConfig.Alerts.SendFrom,AlertConfig.Alerts.Subject,
                AlertConfig.Alerts.UseAuthentication, AlertConfig.Alerts.Username, AlertConfig.Alerts.Password, AlertConfig.Alerts.UseSSL, txt, AlertConfig.Alerts.SendTos.ToArray());
        }

        internal void KillThread()
        {
            RunThreadFlag = false;
            Dojob.Set();
        }
    }
}
