/*
 * A dialog that finds printers on the network, lists them sorted by IP, and lets the user assign
 * an IP, reboot the network interface, restart the printer or add printers to the main window.
 * RefreshPrinters starts a Discovery whose callback, OnEndDiscovery, marshals the result onto the
 * UI thread. There OnEndDiscoveryTask stores the list in ActivePrnList and rebuilds the list view
 * in the same order, so a selected row index is also an index into ActivePrnList. timerRefresh
 * repeats discovery every Period seconds, and timer1 resets the status text three seconds after
 * each message. Which buttons are enabled depends on the selected printer's IF value.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

#endregion

namespace obviBex.dialog.AssignIP
{
    /// <summary>
    /// Control-character and framing constants; the numeric values are the ASCII codes their names
    /// denote, plus the letters A and Z.
    /// </summary>
    internal class TELRIVIAConstant_BAK
    {
        internal const char SOH = (char) 0x01;
        internal const char STX = (char) 0x02;
        internal const char ETX = (char) 0x03;
        internal const char EOT = (char) 0x04;
        internal const char ESC = (char) 0x1B;
        internal const char ENQ = (char) 0x05;
        internal const char NUL = (char) 0x00;
        internal const char START_TX = 'A';
        internal const char END_TX = 'Z';
        internal const char ACK = (char) 0x06;
        internal const char NAK = (char) 0x15;
    }

    public class AssignIP : Form
    {
        /// <summary>
        /// Printers from the last discovery, sorted by IP; row i of lvPrinters shows
        /// ActivePrnList[i].
        /// </summary>
        private List<IPConfig> ActivePrnList;
        private Main _main;
        /// <summary>
        /// When false, the Add button stays disabled and double-clicking a row adds nothing.
        /// </summary>
        private bool FlagCanAddPrn;

        /// <summary>
        /// Seconds between automatic refreshes; it is multiplied by 1000 for the timer interval, so
        /// 10 gives 10000 ms.
        /// </summary>
        private int Period = 10;
        /// <summary>
        /// Passed unchanged to Discovery.Start for every refresh.
        /// </summary>
        private int Duration = 500;
        /// <summary>
        /// While true, the next timerRefresh tick is swallowed. Because it starts true, the first
        /// automatic refresh comes two periods after load.
        /// </summary>
        private bool FirstTIme = true;

        public AssignIP(Main main, bool canAddPrn)
        {
            InitializeComponent();
            _main = main;
            lvPrinters.FullRowSelect = true;
            lvPrinters.View = View.Details;
            lvPrinters.LabelEdit = false;
            lvPrinters.MultiSelect = false;
            lvPrinters.HideSelection = false;
            lvPrinters.Columns.Add(LanguageStrings.Main_PrinterName, 100);
            lvPrinters.Columns.Add(LanguageStrings.Main_IPAddress, 100);
            lvPrinters.Columns.Add(LanguageStrings.Main_MacAddress, 120);
            lvPrinters.Columns.Add(LanguageStrings.AssignIP_Info, 120);
            lvPrinters.Columns.Add(LanguageStrings.FWDownload_Status, -2);
            toolStripStatusLabel1.Text = LanguageStrings.AssignIP_Ready;
            // timer1 clears the status label after 3000 ms; starting it here resets the initial
            // text as well.
            timer1.Interval = 3000;
            timer1.Start();
            // Action buttons stay off until a row is selected, because each of them acts on
            // ActivePrnList at the selected index.
            btnAssignIP.Enabled = false;
            btnRebootLAN.Enabled = false;
            btnRestartPRN.Enabled = false;
            btnAdd.Enabled = false;
            FlagCanAddPrn = canAddPrn;
            ChangeUILangauge();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Discovers once immediately, then starts the periodic refresh.
            RefreshPrinters();
            timerRefresh.Interval = Period*1000;
            timerRefresh.Start();
        }

        private void lvPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvPrinters.SelectedIndices.Count < 1)
                return;

            // Assign and Restart apply to any selection, while Add also depends on FlagCanAddPrn.
            btnAssignIP.Enabled = true;
            btnRestartPRN.Enabled = true;
            btnAdd.Enabled = FlagCanAddPrn;
            if (ActivePrnList[lvPrinters.SelectedIndices[0]].IF == "GL")
            {
                btnRebootLAN.Enabled = false;
            }
            else
            {
                btnRebootLAN.Enabled = true;
            }
            // This check runs after the GL one, so for TELRIVIA it overrides both that choice and
            // the enabling of btnRestartPRN above.
            if (ActivePrnList[lvPrinters.SelectedIndices[0]].IF == "TELRIVIA")
            {
                btnRestartPRN.Enabled = false;
                btnRebootLAN.Enabled = false;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Both the button and the timer are turned back on by OnEndDiscoveryTask when the
            // results arrive.
            btnRefresh.Enabled = false;
            timerRefresh.Stop();
            RefreshPrinters();
        }

        private void btnAssignIP_Click(object sender, EventArgs e)
        {
            if (lvPrinters.SelectedIndices.Count < 1)
                return;

            // The timer is stopped while the modal assign dialog is open, so no refresh rebuilds
            // the list during it.
            timerRefresh.Stop();
            DoAsssignIP(ActivePrnList[lvPrinters.SelectedIndices[0]]);
            timerRefresh.Start();
        }

        private void RefreshPrinters()
        {
            lock (this)
            {
                // The wait cursor is reset in OnEndDiscoveryTask once results arrive.
                Cursor = Cursors.WaitCursor;
                var disc = new Discovery(OnEndDiscovery);
                disc.Start(Duration);
            }
        }

        //IP address comparison method, it's also used to
        //sort the printer list by IP address 
        public int Ipcomp(IPConfig p1, IPConfig p2)
        {
            var part = p1.IP.Split('.');
            var part2 = p2.IP.Split('.');

            for (var i = 0; i < 4; i++)
            {
                if (part[i] != part2[i])
                {
                    return int.Parse(part[i]) - int.Parse(part2[i]);
                }
            }
            return 0;
        }

        /// <summary>
        ///     Default order by IP address printer list
        /// </summary>
        /// <param name="list">valid printer list</param>
        private void OnEndDiscoveryTask(List<IPConfig> list)
        {
            lock (lvPrinters)
            {
                ListViewItem item;
                list.Sort(Ipcomp);
                ActivePrnList = list;

                lvPrinters.BeginUpdate();
                // The selection is keyed by the MAC column (sub-item 2) so the same printer stays
                // selected after the rows are rebuilt, even if its position changes.
                string selectMAC = null;
                if (lvPrinters.SelectedIndices.Count > 0)
                {
                    selectMAC = lvPrinters.SelectedItems[0].SubItems[2].Text;
                }
                lvPrinters.Items.Clear();

                foreach (var config in list)
                {
                    item = lvPrinters.Items.Add(config.Name);
                    item.SubItems.Add(config.IP);
                    item.SubItems.Add(config.MAC);
                    item.SubItems.Add(config.Info);
                    item.SubItems.Add(config.Status);
                    // When nothing was selected, selectMAC is null and Equals returns false, so no
                    // row is selected.
                    if (config.MAC.Equals(selectMAC))
                    {
                        item.Selected = true;
                    }
                }
                lvPrinters.EndUpdate();
                lvPrinters.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

                SetStatusMessage(LanguageStrings.AssignIP_Found + " " + list.Count + " " +
                                 LanguageStrings.AssignIP_Printers);
                if (!btnRefresh.Enabled)
                    btnRefresh.Enabled = true;

                // The timer is only stopped here after a manual refresh. Restarting it with
                // FirstTIme set skips one tick, so the next automatic refresh comes two periods
                // later.
                if (!timerRefresh.Enabled)
                {
                    FirstTIme = true;
                    timerRefresh.Start();
                }
                Cursor = Cursors.Default;
            }
        }

        private void SetStatusMessage(string msg)
        {
            toolStripStatusLabel1.Text = msg;
            // Each message restarts the three-second countdown after which timer1_Tick restores
            // the Ready text.
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStripStatusLabel1.Text = LanguageStrings.FWDownloadBase_Ready;
        }

        private void OnEndDiscovery(List<IPConfig> list)
        {
            // Discovery reports back through this callback. Once the form has been closed there is
            // no window handle to invoke on, so the result is dropped.
            if (!IsDisposed)
            {
                // Here we invoke the non-blocking version of invoke.
                // BeginInvoke allows us to go off and do other things while the 
                // GUI thread is processing the work. That's optional, but 
                // allows for interesting things to be done here.
                BeginInvoke(new Del_VoidPrinters(OnEndDiscoveryTask), list);
            }
        }

        private void DoAsssignIP(IPConfig printer)
        {
            // Opens modally; the caller stops timerRefresh around this call.
            var uac = new UDPAssignIPCfg(printer);
            uac.ShowDialog();
        }

        private void btnDuration_Click(object sender, EventArgs e)
        {
            var ac = new AssignIPConfig(Duration, Period);
            if (ac.ShowDialog() == DialogResult.OK)
            {
                // A new Duration only takes effect at the next discovery. A new Period restarts
                // the timer, for example 30 becomes a 30000 ms interval.
                if (Duration != ac.Duration)
                {
                    Duration = ac.Duration;
                }
                if (Period != ac.Period)
                {
                    Period = ac.Period;
                    timerRefresh.Stop();
                    timerRefresh.Interval = ac.Period*1000;
                    timerRefresh.Start();
                }
            }
        }

        private void btnReboot_Click(object sender, EventArgs e)
        {
            if (lvPrinters.SelectedIndices.Count < 1)
                return;
            var ret = MessageBox.Show(LanguageStrings.AssignIP_rebootLAN, LanguageStrings.Main_Question,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret == DialogResult.Yes)
            {
                // Acts on the printer in ActivePrnList at the selected row's index.
                var uac = new UDPNetCfg(ActivePrnList[lvPrinters.SelectedIndices[0]]);
                uac.RebootSilexNetServer(true);
            }
        }

        private void btnRestartPRN_Click(object sender, EventArgs e)
        {
            if (lvPrinters.SelectedIndices.Count < 1)
                return;
            var ret = MessageBox.Show(LanguageStrings.AssignIP_RestartPrinter, LanguageStrings.Main_Question,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret == DialogResult.Yes)
            {
                var prn = ActivePrnList[lvPrinters.SelectedIndices[0]];
                var status = false;
                // GL printers use RebootGLPrinter; every other interface uses RebootSilexPrinter.
                // Either call's boolean result picks the message shown.
                if (prn.IF == "GL")
                {
                    var uac = new UDPNetCfg(prn);
                    status = uac.RebootGLPrinter();
                }
                else
                {
                    var uac = new UDPNetCfg(prn);
                    status = uac.RebootSilexPrinter();
                }
                if (status)
                    MessageBox.Show(LanguageStrings.AssignIP_CommandSent);
                else
                    MessageBox.Show(LanguageStrings.AssginIP_CommandFail);
            }
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // Swallows one tick after load or after a restart from OnEndDiscoveryTask; later ticks
            // trigger discovery.
            if (FirstTIme)
            {
                FirstTIme = false;
                return;
            }
            RefreshPrinters();
        }

        private void ChangeUILangauge()
        {
            Text = LanguageStrings.AssignIP_Title;
            btnRestartPRN.Text = LanguageStrings.AssignIP_btnRestartPRN;
            btnRebootLAN.Text = LanguageStrings.AssignIP_btnRebootLAN;
            btnSetup.Text = LanguageStrings.AssignIP_btnSetup;
            statusStrip1.Text = LanguageStrings.AssignIP_status;
            btnAssignIP.Text = LanguageStrings.AssignIP_Assign;
            btnRefresh.Text = LanguageStrings.AssignIP_Refresh;
            btnAdd.Text = LanguageStrings.FontDownload_Add;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (lvPrinters.SelectedIndices.Count == 0)
                return;
            Cursor = Cursors.WaitCursor;
            List<ObviBexer> prnList = new List<ObviBexer>();
            // With MultiSelect off, this loop adds at most one printer.
            for (int i = 0; i < lvPrinters.SelectedIndices.Count; i++)
            {
                ObviBexer asPrn = GetLvItemASPrn(lvPrinters.SelectedItems[i]);
                asPrn.ForceResolvePrinterModel = true;
                prnList.Add(asPrn);
            }

            _main.doAddPrinter(prnList);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds a printer entry from a list row: name, IP, and MAC with colons replaced by
        /// hyphens. The port is fixed at 9100 and the interface is always LAN.
        /// </summary>
        private ObviBexer GetLvItemASPrn(ListViewItem item)
        {
            ObviBexer asPrn = new ObviBexer();
            asPrn.PsName = item.SubItems[0].Text;
            asPrn.IpAddr = item.SubItems[1].Text;
            asPrn.MacAddr = item.SubItems[2].Text.Replace(':', '-');
            asPrn.Port = "9100";
            asPrn.PsType = ObviBexer.UNKNOWN;
            asPrn.Model = ObviBexer.UNKNOWN;
            asPrn.InterfaceType = "LAN INTERFACE";
            // The model is only guessed from names ending in "Series", checked in this order by
            // prefix, except CL4NX, which may appear anywhere in the name. If nothing matches,
            // both Model and PsType stay UNKNOWN.
            if (asPrn.PsName.EndsWith("Series"))
            {
                if (asPrn.PsName.StartsWith("CT"))
                {
                    asPrn.Model = ObviBexer.CTSeries;
                }
                else if (asPrn.PsName.StartsWith("CW4"))
                {
                    asPrn.Model = ObviBexer.CW4Series;
                }
                else if (asPrn.PsName.StartsWith("CG4"))
                {
                    asPrn.Model = ObviBexer.CG4Series;
                }
                else if (asPrn.PsName.StartsWith("CG2"))
                {
                    asPrn.Model = ObviBexer.CG2Series;
                }
                else if (asPrn.PsName.StartsWith("TH2"))
                {
                    asPrn.Model = ObviBexer.TH2Series;
                }
                else if (asPrn.PsName.StartsWith("CZ4"))
                {
                    asPrn.Model = ObviBexer.CZ4Series;
                }
                else if (asPrn.PsName.StartsWith("HR2"))
                {
                    asPrn.Model = ObviBexer.HR2Series;
                }
                else if (asPrn.PsName.Contains("CL4NX"))
                {
                    asPrn.Model = ObviBexer.CL4NXSeries;
                }
                asPrn.PsType = asPrn.Model;
            }
            // TH2 printers skip the firmware query and have version checks and status monitoring
            // turned off.
            if (asPrn.Model == ObviBexer.TH2Series)
            {
                asPrn.CheckFWVersion = false;
                asPrn.StatusMonitoring = false;
            }
            else
            {
                // Queries the printer at its IP on port 9100. A non-empty firmware version also
                // replaces the model guessed from the name; an empty one turns off version checks
                // and monitoring.
                var pr = CommonUtilities.getFirmwareVersion(asPrn.IpAddr, int.Parse(asPrn.Port));
                if (!string.IsNullOrEmpty(pr.FirmwareVersion))
                {
                    asPrn.FirmwareVersion = pr.FirmwareVersion;
                    asPrn.Model = pr.Model; //if command 'IV' return a different model, used it
                    asPrn.PsType = asPrn.Model;
                }
                else
                {
                    asPrn.CheckFWVersion = false;
                    asPrn.StatusMonitoring = false;
                }
            }

            return asPrn;
        }

        private void DisableBtns()
        {
            // Because HideSelection is off, a selection survives losing focus; the buttons are
            // only disabled when nothing is selected.
            if (lvPrinters.SelectedIndices.Count == 0)
            {
                btnAssignIP.Enabled = false;
                btnRestartPRN.Enabled = false;
                btnAdd.Enabled = false;
                btnRebootLAN.Enabled = false;
            }
        }

        private void lvPrinters_Leave(object sender, EventArgs e)
        {
            DisableBtns();
        }

        private void lvPrinters_DoubleClick(object sender, EventArgs e)
        {
            //this bug happens when we move the speed line, so we must check DoubleClick event happens or not,
            //http://en.csharp-online.net/Windows_Forms_Programming%E2%80%94ListViews_and_TreeViews
            ListViewHitTestInfo chkHit = lvPrinters.HitTest(lvPrinters.PointToClient(Control.MousePosition));
            // Uses the row under the cursor rather than the selection, so a double-click outside
            // any row adds nothing.
            if (FlagCanAddPrn && chkHit != null && chkHit.Item != null)
            {
                Cursor = Cursors.WaitCursor;
                List<ObviBexer> prnList = new List<ObviBexer>();
                ObviBexer asPrn = GetLvItemASPrn(chkHit.Item);
                asPrn.ForceResolvePrinterModel = true;
                prnList.Add(asPrn);
                _main.doAddPrinter(prnList);
                Cursor = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Note that the Setup button is wired to btnDuration_Click and the Reboot
        /// LAN button to btnReboot_Click.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AssignIP));
            this.lvPrinters = new System.Windows.Forms.ListView();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnAssignIP = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnRebootLAN = new System.Windows.Forms.Button();
            this.btnRestartPRN = new System.Windows.Forms.Button();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.btnAdd = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvPrinters
            // 
            this.lvPrinters.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                  | System.Windows.Forms.AnchorStyles.Left)
                                                 | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPrinters.Location = new System.Drawing.Point(12, 41);
            this.lvPrinters.Name = "lvPrinters";
            this.lvPrinters.Size = new System.Drawing.Size(482, 252);
            this.lvPrinters.TabIndex = 0;
            this.lvPrinters.UseCompatibleStateImageBehavior = false;
            this.lvPrinters.SelectedIndexChanged += new System.EventHandler(this.lvPrinters_SelectedIndexChanged);
            this.lvPrinters.DoubleClick += new System.EventHandler(this.lvPrinters_DoubleClick);
            this.lvPrinters.Leave += new System.EventHandler(this.lvPrinters_Leave);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(12, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnAssignIP
            // 
            this.btnAssignIP.Location = new System.Drawing.Point(93, 12);
            this.btnAssignIP.Name = "btnAssignIP";
            this.btnAssignIP.Size = new System.Drawing.Size(75, 23);
            this.btnAssignIP.TabIndex = 2;
            this.btnAssignIP.Text = "Assign IP";
            this.btnAssignIP.UseVisualStyleBackColor = true;
            this.btnAssignIP.Click += new System.EventHandler(this.btnAssignIP_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 296);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(506, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(109, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(439, 12);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(52, 23);
            this.btnSetup.TabIndex = 4;
            this.btnSetup.Text = "Setup";
            this.toolTip1.SetToolTip(this.btnSetup, "Setup Discovery Duration and Period");
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnDuration_Click);
            // 
            // btnRebootLAN
            // 
            this.btnRebootLAN.Location = new System.Drawing.Point(174, 12);
            this.btnRebootLAN.Name = "btnRebootLAN";
            this.btnRebootLAN.Size = new System.Drawing.Size(75, 23);
            this.btnRebootLAN.TabIndex = 5;
            this.btnRebootLAN.Text = "Reboot LAN";
            this.btnRebootLAN.UseVisualStyleBackColor = true;
            this.btnRebootLAN.Click += new System.EventHandler(this.btnReboot_Click);
            // 
            // btnRestartPRN
            // 
            this.btnRestartPRN.Location = new System.Drawing.Point(255, 12);
            this.btnRestartPRN.Name = "btnRestartPRN";
            this.btnRestartPRN.Size = new System.Drawing.Size(82, 23);
            this.btnRestartPRN.TabIndex = 6;
            this.btnRestartPRN.Text = "Restart Printer";
            this.btnRestartPRN.UseVisualStyleBackColor = true;
            this.btnRestartPRN.Click += new System.EventHandler(this.btnRestartPRN_Click);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(381, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(52, 23);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "Add";
            this.toolTip1.SetToolTip(this.btnAdd, "Add to Main Printer List");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // AssignIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 318);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRestartPRN);
            this.Controls.Add(this.btnRebootLAN);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnAssignIP);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lvPrinters);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssignIP";
            this.Text = "TELRIVIA Printer Network Setup";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private ListView lvPrinters;
        private Button btnRefresh;
        private Button btnAssignIP;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Short timer that restores the Ready status text.
        /// </summary>
        private Timer timer1;
        private Button btnSetup;
        private Button btnRebootLAN;
        private Button btnRestartPRN;
        /// <summary>
        /// Periodic discovery timer; its interval is Period * 1000 ms.
        /// </summary>
        private Timer timerRefresh;
        private Button btnAdd;
        private ToolTip toolTip1;
    }
}
