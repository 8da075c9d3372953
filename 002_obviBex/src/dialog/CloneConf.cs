/*
 * The constructor builds the list from main.m_SelTreeviewPrinter. It keeps targets and list rows
 * in the same order, so a row index picks its printer. Apply builds one command string from the
 * source's profile and sends that same string to each ticked printer in turn on the UI thread.
 * Each result goes into the row's status column. A failure on one printer is logged and shown in
 * its row without stopping the rest.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog
{
    /// <summary>
    /// CL4NX "clone configuration": reads the source printer's configuration (PrinterProfile) and
    /// sends it (PrinterProfile.getCmd, CommonUtilities.setPGCommand) to the CL4NX printers ticked
    /// in the list, showing each printer's result. printer is the source.
    /// </summary>
    public class CloneConf : PrinterDialog
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private Main main;
        /// <summary>
        /// Parallel to lvPrinters.Items: targets[i] belongs to row i, and butApply_Click relies on
        /// this.
        /// </summary>
        private List<ObviBexer> targets = new List<ObviBexer>();
        private ListView lvPrinters;
        private Button butSelAll;
        private Button butSelNone;
        private Button butApply;

        public CloneConf(ObviBexer source, Main main)
            : base(source)
        {
            this.main = main;
            InitializeComponent();
            loadPrinters();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Controls.Add(new Label { Text = LanguageStrings.MassiveConfigApply_SelPrns, Location = new Point(10, 10), Size = new Size(500, 20) });
            lvPrinters = new ListView { Location = new Point(10, 32), Size = new Size(560, 260), View = View.Details, CheckBoxes = true, FullRowSelect = true };
            lvPrinters.Columns.Add(LanguageStrings.MassiveConfigApply_PrnList, 240);
            lvPrinters.Columns.Add(LanguageStrings.FWDownload_Status, 300);
            Controls.Add(lvPrinters);
            butSelAll = addButton(LanguageStrings.MassiveConfigApply_SelAll, 10, 302, 90, delegate { foreach (ListViewItem item in lvPrinters.Items) item.Checked = true; });
            butSelNone = addButton(LanguageStrings.MassiveConfigApply_SelNone, 106, 302, 90, delegate { foreach (ListViewItem item in lvPrinters.Items) item.Checked = false; });
            butApply = addButton(LanguageStrings.MassiveConfigApply_Apply, 414, 302, 75, butApply_Click);
            finish(LanguageStrings.CloneConfDZ, 580, 338);
            ResumeLayout(false);
        }

        /// <summary>
        /// Every CL4NX printer in the tree except the source.
        /// </summary>
        private void loadPrinters()
        {
            // A null result is treated as an empty list, which leaves the dialog with no rows.
            List<ObviBexer> all = main.m_SelTreeviewPrinter(ObviBexer.CL4NXSeries, 1) ?? new List<ObviBexer>();
            foreach (ObviBexer p in all)
            {
                // The source is skipped both by reference and by matching name and IP address, so
                // a second tree entry for the same printer is not offered as a target.
                if (p == printer || (p.PsName == printer.PsName && p.IpAddr == printer.IpAddr))
                {
                    continue;
                }
                targets.Add(p);
                ListViewItem item = new ListViewItem(p.PsName + " (" + p.IpAddr + ")");
                item.SubItems.Add("");
                lvPrinters.Items.Add(item);
            }
        }

        private void butApply_Click(object sender, EventArgs e)
        {
            if (lvPrinters.CheckedItems.Count == 0)
            {
                return;
            }
            if (MessageBox.Show(LanguageStrings.MassiveConfigApply_ApplyAllQ1 + Environment.NewLine + LanguageStrings.MassiveConfigApply_ComfirmQ, LanguageStrings.MassiveConfigApply_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                // The profile is read once, before any send. An empty command stops here with
                // nothing sent to any printer.
                string cmd = new PrinterProfile(printer).getCmd();
                if (cmd.Length == 0)
                {
                    MessageBox.Show(LanguageStrings.ConfigurationInfo_GetPrnCfgErr, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                for (int i = 0; i < lvPrinters.Items.Count; i++)
                {
                    ListViewItem item = lvPrinters.Items[i];
                    if (!item.Checked)
                    {
                        continue;
                    }
                    string status;
                    try
                    {
                        // Whatever setPGCommand returns becomes the row's status text.
                        status = CommonUtilities.setPGCommand(targets[i], cmd);
                    }
                    catch (Exception ex)
                    {
                        log.Debug("CloneConf - Exception : " + ex);
                        status = ex.Message;
                    }
                    item.SubItems[1].Text = status;
                    // Repaints the row at once; the loop keeps the UI thread busy until every
                    // ticked printer is done.
                    lvPrinters.Refresh();
                }
                MessageBox.Show(LanguageStrings.MassiveConfigApply_OperationCompleted, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Placed in finally so the cursor is also restored on the early return when the
                // command is empty.
                Cursor = Cursors.Default;
            }
        }
    }
}
