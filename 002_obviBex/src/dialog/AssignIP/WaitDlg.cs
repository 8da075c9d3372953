/*
 * Work starts only once the form is shown, so the caller's ShowDialog blocks until
 * RunWorkerCompleted nulls the worker and calls Close. That null value is the flag FormClosing
 * checks to tell a finished run from an early close. The Cancel button and any other close attempt
 * only request cancellation and disable the button, so the box goes away only after the work
 * routine returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog.AssignIP
{
    /// <summary>
    /// Modal wait box: runs the given work on a BackgroundWorker and closes itself when the work
    /// ends. Cancel asks the worker to stop (CancellationPending); the work sees it through the
    /// worker it is handed.
    /// </summary>
    public class WaitDlg : Form
    {
        /// <summary>
        /// The worker is passed by ref, but worker_DoWork passes a local copy, so reassigning it
        /// inside the work routine has no effect on the dialog.
        /// </summary>
        public delegate void delg2(ref BackgroundWorker bkw);

        private delg2 work;
        private BackgroundWorker worker;
        private Button btnCancel;

        public WaitDlg(delg2 work)
        {
            this.work = work;
            InitializeComponent();
            worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            Shown += new EventHandler(WaitDlg_Shown);
            FormClosing += new FormClosingEventHandler(WaitDlg_FormClosing);
        }

        private void WaitDlg_Shown(object sender, EventArgs e)
        {
            // Starting here, not in the constructor, means the completed handler's Close cannot
            // run before the form is on screen.
            worker.RunWorkerAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bkw = (BackgroundWorker)sender;
            // Runs on a background thread; if the work throws, the worker still raises
            // RunWorkerCompleted and the box closes.
            work(ref bkw);
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Clearing worker first lets the following Close pass through FormClosing instead of
            // being turned into another cancel request.
            worker = null;
            Close();
        }

        /// <summary>The box stays open until the work has ended; closing it first only cancels.</summary>
        private void WaitDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (worker != null)
            {
                worker.CancelAsync();
                btnCancel.Enabled = false;
                // Keeps the form open; worker_RunWorkerCompleted closes it once the work actually
                // returns.
                e.Cancel = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (worker != null)
            {
                worker.CancelAsync();
                btnCancel.Enabled = false;
            }
        }

        private void InitializeComponent()
        {
            Label lblWait = new Label();
            ProgressBar progress = new ProgressBar();
            btnCancel = new Button();
            SuspendLayout();
            lblWait.Location = new System.Drawing.Point(12, 12);
            lblWait.Size = new System.Drawing.Size(296, 40);
            lblWait.Text = LanguageStrings.WDProcPLSWaitDZ;
            progress.Location = new System.Drawing.Point(12, 56);
            progress.Size = new System.Drawing.Size(296, 18);
            progress.Style = ProgressBarStyle.Marquee;
            btnCancel.Location = new System.Drawing.Point(233, 84);
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.Text = LanguageStrings._Cancel;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            ClientSize = new System.Drawing.Size(320, 118);
            Controls.Add(lblWait);
            Controls.Add(progress);
            Controls.Add(btnCancel);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
