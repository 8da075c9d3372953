/*
 * Builds the shared firmware-download dialog: a multi-select list of printers with the same model
 * and interface type as the chosen printer, Start and Exit buttons, and a status bar holding a
 * text label, a progress bar and a percent label. The two-argument constructor fills the list from
 * the parent's tree nodes. regPrinterList maps each display string back to its printer, which lets
 * GetSelectedPrinterList turn the list selection into printers. Start calls the virtual doDownload
 * and closing calls the virtual onExit, both empty here, so subclasses supply the actual work.
 * Status and progress updates are exposed as delegate fields, and the per-row progress delegates
 * exist only after a subclass that created lvExProgress calls InitProgressList.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections.Generic;
using obviBex.Resources.MultiLanguage;

using obviBex.Utils;
using log4net;


namespace obviBex.dialog.FirmwareDownload
{
    /// <summary>
    /// Base form for the firmware download dialogs.
    /// </summary>
    public class FWDownloadBase : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so one value is shared by every dialog instance; the setter stores whatever it
        /// is given.
        /// </summary>
        private static int max_concurrent_download = 25;
        /// <summary>
        /// The logger is named after FWDownloadBase even when subclasses log through it, because
        /// the type is resolved in this declaring class.
        /// </summary>
        protected static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static int Max_concurrent_download
        {
            get { return FWDownloadBase.max_concurrent_download; }
            set { FWDownloadBase.max_concurrent_download = value; }
        }
       
        /// <summary>
        /// Read by populateRegPrinter to get the printer tree nodes.
        /// </summary>
        protected Main parent;
        /// <summary>
        /// Its Model and InterfaceType decide which printers are listed, and its address or port
        /// decides which rows start selected.
        /// </summary>
        protected ObviBexer selectedPrinter;
        /// <summary>
        /// Keys are the exact strings shown in listboxPrinters. Only the two-argument constructor
        /// creates it; with the parameterless constructor it stays null.
        /// </summary>
        protected Dictionary<string, ObviBexer> regPrinterList;

        // Define the delegate signatures
        public delegate void DelegateString(string val);
        public delegate void DelegateInt(int val);
        public delegate void DelegateBool(bool val);


        // A delegates variable for each Command button + status delegates
        public DelegateString fSetStatusText;
        /// <summary>
        /// Each of these is bound in both constructors to the protected method of the same shape
        /// below, e.g. fSetStatusProgressBar to SetStatusProgressBar.
        /// </summary>
        public DelegateInt fSetStatusProgressBar;
        public DelegateBool fShowStatusProgressBar;
        public DelegateBool fEnableStartDownloadBtn;

        // Per-printer progress rows, for the forms that list the printers being downloaded to
        // in lvExProgress (name, bar, percent, remark). Workers call these through BeginInvoke.
        public DelegateIntInt fSetProgressBar;
        public DelegateIntColor fSetProgressColor;
        public DelegateVoid fClearListView;
        public DelegateIntString fSetProgressRemark;
        public DelegateString fOnFinishAll;
        protected obviBex.Utils.ListViewEmbeddedControls.ListViewEx lvExProgress;

        private System.ComponentModel.IContainer components;

        protected Button btnStartDownload;
        protected StatusStrip statusbar;
        protected Label lbModelName;
        protected ListBox listboxPrinters;
        protected PictureBox picboxPrinter;

        #region Constructors

        /// <summary>
        /// Sets no parent or printer and fills no list, so printer lookups have nothing to work
        /// with on a form built this way.
        /// </summary>
        public FWDownloadBase()
        {            
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // One of two embedded icons is chosen by a build flag; this replaces the icon that
            // InitializeComponent loaded from resources.
            if (CommonUtilities.RalmeVexVersion)
                this.Icon = obviBex.Properties.Resources.okiIcon;
            else
                this.Icon = obviBex.Properties.Resources.icon1;
      
            // Instantiate the delegates
            fSetStatusText = new DelegateString(SetStatusText);
            fSetStatusProgressBar = new DelegateInt(SetStatusProgressBar);
            fShowStatusProgressBar = new DelegateBool(ShowStatusProgressBar);
            fEnableStartDownloadBtn = new DelegateBool(EnableStartDownloadBtn);

            // Must follow InitializeComponent, because it writes to controls that
            // InitializeComponent creates.
            ChangeUILangauge();


        }

        public FWDownloadBase(Main parent, ObviBexer selPrinter)
        {            
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            if (CommonUtilities.RalmeVexVersion)
                this.Icon = obviBex.Properties.Resources.okiIcon;
            else
                this.Icon = obviBex.Properties.Resources.icon1;

            // Created before populateRegPrinter, which clears and fills it.
            regPrinterList = new Dictionary<string, ObviBexer>();
      
            // Instantiate the delegates
            fSetStatusText = new DelegateString(SetStatusText);
            fSetStatusProgressBar = new DelegateInt(SetStatusProgressBar);
            fShowStatusProgressBar = new DelegateBool(ShowStatusProgressBar);
            fEnableStartDownloadBtn = new DelegateBool(EnableStartDownloadBtn);

            this.parent = parent;
            selectedPrinter = selPrinter;
            // Runs after parent and selectedPrinter are assigned, since both are dereferenced
            // during population.
            this.populateRegPrinter();

            ChangeUILangauge();


        }

        #endregion

        #region Form controls event handlers

        private void btnStartDownload_Click(object sender, System.EventArgs e)
        {
            doDownload();
        }
        /// <summary>
        /// Empty here; the Start button does nothing until a subclass overrides this.
        /// </summary>
        protected virtual void doDownload(){}


        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
       
        #endregion
      

        #region Status bar, progress bar and textfield related methods

        protected void SetStatusText(string data)
        {
            this.statuslb1.Text = data;
        }
        protected void ShowStatusProgressBar(bool value)
        {
            // The bar and its percent label are always shown or hidden together.
            this.statusPgBar.Visible = value;
            this.statusPgBarText.Visible = value;
        }

        /// <summary>
        /// The ToolStripProgressBar keeps its default 0 to 100 range, and a value outside
        /// Minimum..Maximum makes the Value setter throw; for example, 42 sets the bar to 42 and
        /// the label to "42%".
        /// </summary>
        protected void SetStatusProgressBar(int value)
        {           
            
            this.statusPgBar.Value = value;
            
            this.statusPgBarText.Text = value.ToString() + "%";
        }

        protected void EnableStartDownloadBtn(bool value)
        {
            // Disabling Start also shows the wait cursor over the form; re-enabling restores the
            // default cursor.
            this.btnStartDownload.Enabled = value;

            if (value)
            {
                this.Cursor = Cursors.Default;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
            }
        }

        #endregion
        
        /// <summary>
        /// Works because the list items are the same strings used as regPrinterList keys; an empty
        /// selection yields an empty list.
        /// </summary>
        protected List<ObviBexer> GetSelectedPrinterList()
        {
            List<ObviBexer> selPrinterList = new List<ObviBexer>();
            ListBox.SelectedObjectCollection selObjCollection = this.listboxPrinters.SelectedItems;

            for (int i = 0; i < selObjCollection.Count; i++)
            {
                // The indexer throws KeyNotFoundException if an item's text is not a key, for
                // example an item added outside populateRegPrinter.
                selPrinterList.Add(this.regPrinterList[selObjCollection[i].ToString()]);
            }

            return selPrinterList;
        }

        #region Progress list (lvExProgress)

        /// <summary>
        /// Sets up the progress delegates and the four columns of lvExProgress, which the
        /// subclass has created.
        /// </summary>
        protected void InitProgressList()
        {
            // These are created here rather than in the constructors, so the fields stay null
            // until a subclass calls this.
            fSetProgressBar = new DelegateIntInt(SetProgressBar);
            fSetProgressColor = new DelegateIntColor(SetProgressColor);
            fClearListView = new DelegateVoid(ClearListView);
            fSetProgressRemark = new DelegateIntString(SetProgressRemark);
            fOnFinishAll = new DelegateString(OnFinishAll);

            // Details view is needed for columns to show; column indices 0 to 3 match the SubItems
            // indices used by SetProgressBar (2) and SetProgressRemark (3).
            lvExProgress.View = System.Windows.Forms.View.Details;
            lvExProgress.Columns.Add(LanguageStrings.ConfigurationInfo_Name, 180);
            lvExProgress.Columns.Add(LanguageStrings.FWDownload_LM_Progress, 120);
            lvExProgress.Columns.Add(" %", 40);
            lvExProgress.Columns.Add(LanguageStrings.FWDownload_Status, 500);
        }

        /// <summary>
        /// Virtual so subclasses can replace the default information box shown when all downloads
        /// end.
        /// </summary>
        public virtual void OnFinishAll(String message)
        {
            MessageBox.Show(message, LanguageStrings.FWDownload_LM_FWDWNENd,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Detaches the progress bar of every row, last row first, then clears the rows.
        /// </summary>
        public void ClearListView()
        {
            for (int i = this.lvExProgress.Items.Count - 1; i >= 0; i--)
            {
                // Column 1 is where AddProgressBar embedded each bar.
                ProgressBar bar = lvExProgress.GetEmbeddedControl(1, i) as ProgressBar;
                lvExProgress.RemoveEmbeddedControl(bar);
            }
            this.lvExProgress.Items.Clear();
        }

        /// <summary>
        /// Adds a row: name, an embedded progress bar in column 1, "0%" and an empty remark. Row i
        /// is the one the worker with index i reports to.
        /// </summary>
        protected void AddProgressBar(string name)
        {
            lvExProgress.Items.Add(name);
            // This empty subitem fills column 1 under the embedded bar, so that "0%" lands in
            // column 2 and the remark in column 3.
            lvExProgress.Items[lvExProgress.Items.Count - 1].SubItems.Add("");
            ProgressBar bar = new ProgressBar();
            bar.Value = 0;
            // The row index passed here is the new last row, which is what ties row i to worker i.
            lvExProgress.AddEmbeddedControl(bar, 1, lvExProgress.Items.Count - 1);

            lvExProgress.Items[lvExProgress.Items.Count - 1].SubItems.Add("0%");
            lvExProgress.Items[lvExProgress.Items.Count - 1].SubItems.Add("");
        }

        public void SetProgressBar(int idx, int value)
        {
            // idx must be a row added by AddProgressBar; otherwise the cast gives null. For
            // example, SetProgressBar(2, 75) sets the third row's bar to 75 and its column 2 text
            // to "75%".
            ProgressBar bar = lvExProgress.GetEmbeddedControl(1, idx) as ProgressBar;
            bar.Value = value;
            lvExProgress.Items[idx].SubItems[2].Text = value.ToString() + "%";
        }

        public void SetProgressColor(int idx, Color value)
        {
            // ForeColor applies to the whole row's text, not only the remark.
            lvExProgress.Items[idx].ForeColor = value;
        }

        /// <summary>
        /// The remark also goes into the row's tooltip, since long texts are cut at the column.
        /// </summary>
        public void SetProgressRemark(int idx, string value)
        {
            lvExProgress.Items[idx].SubItems[3].Text = value;
            lvExProgress.Items[idx].ToolTipText = value;
        }

        #endregion

        #region printer list util method
        /// <summary>
        /// Each listed name is PsName, trimmed twice, plus an interface suffix; for example, a
        /// serial printer "P1" on COM3 shows as "P1 ( Port: COM3)", and a parallel printer on port
        /// 1 shows as "P1 ( Port: LPT1)". Any other interface type gets no suffix.
        /// </summary>
        private void populateRegPrinter()
        {            
            ArrayList printerNodes = new ArrayList();
            printerNodes = parent.getMainTreeViewNodes();

            // When there are no nodes, the list and dictionary are left unchanged.
            if (printerNodes != null)
            {
                ObviBexer sPrint = null;

                string pName="";
                this.listboxPrinters.Items.Clear();
                this.regPrinterList.Clear();
                for (int iCtr = 0; iCtr < printerNodes.Count; iCtr++)
                {
                    sPrint = (ObviBexer)printerNodes[iCtr];
                    // Only printers whose Model and InterfaceType both equal the selected
                    // printer's are listed.
                    if (this.selectedPrinter.Model.Equals(sPrint.Model))
                    {
                        if (!this.selectedPrinter.InterfaceType.Equals(sPrint.InterfaceType))
                        {
                            continue;
                        }


                        pName = sPrint.PsName.Trim();
                        pName = CommonUtilities.trim(pName);


                        if (sPrint.InterfaceType.Equals("LAN INTERFACE"))
                            pName = pName + " ( IP: " + sPrint.IpAddr + ")";
                        else if (sPrint.InterfaceType.Equals("SERIAL INTERFACE"))                        
                            pName = pName + " ( Port: " + sPrint.SerialCommSetting.PortName + ")";                        
                        else if (sPrint.InterfaceType.Equals("PARALLEL INTERFACE"))
                            pName = pName + " ( Port: LPT" + sPrint.Port.ToString() + ")";
                        else if (sPrint.InterfaceType.Equals("USB INTERFACE"))
                            pName = pName + " ( USB Port: " + obviBex.Utils.USBHelper.GetPortDisplay(sPrint.Port) + ")";

                        // Display names must be unique, because Dictionary.Add throws
                        // ArgumentException on a duplicate key.
                        this.regPrinterList.Add(pName, sPrint);
                        this.listboxPrinters.Items.Add(pName);

                        // A row is selected when its address (LAN), serial port name (serial) or
                        // Port value (parallel and USB) equals the selected printer's.
                        if (sPrint.InterfaceType.Equals("LAN INTERFACE"))
                        {
                            if (this.selectedPrinter.IpAddr.Equals(sPrint.IpAddr))
                                this.listboxPrinters.SelectedIndex = this.listboxPrinters.Items.Count - 1;
                        }
                        else if (sPrint.InterfaceType.Equals("SERIAL INTERFACE"))
                        {
                            if (this.selectedPrinter.SerialCommSetting.PortName.Equals(sPrint.SerialCommSetting.PortName))
                                this.listboxPrinters.SelectedIndex = this.listboxPrinters.Items.Count - 1;
                        }
                        else if (sPrint.InterfaceType.Equals("PARALLEL INTERFACE"))
                        {
                            if (this.selectedPrinter.Port.Equals(sPrint.Port))
                                this.listboxPrinters.SelectedIndex = this.listboxPrinters.Items.Count - 1;
                        }
                        else if (sPrint.InterfaceType.Equals("USB INTERFACE"))
                        {
                            if (this.selectedPrinter.Port.Equals(sPrint.Port))
                                this.listboxPrinters.SelectedIndex = this.listboxPrinters.Items.Count - 1;
                        }
                    }
                }
            }
        }
        #endregion

        private void FWDownloadBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Subclasses receive the FormClosingEventArgs, so an override can set Cancel to keep
            // the dialog open.
            onExit(e);
            
        }
        protected virtual void onExit(FormClosingEventArgs e)
        {
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called with disposing true, not from the
            // finalizer path.
            if (disposing)
            {
                // InitializeComponent never assigns components, so it can be null here.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FWDownloadBase));
            this.btnExit = new System.Windows.Forms.Button();
            this.btnStartDownload = new System.Windows.Forms.Button();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.statuslb1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusPgBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusPgBarText = new System.Windows.Forms.ToolStripStatusLabel();
            this.listboxPrinters = new System.Windows.Forms.ListBox();
            this.picboxPrinter = new System.Windows.Forms.PictureBox();
            this.lbModelName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMultiSelection = new System.Windows.Forms.Label();
            this.statusbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxPrinter)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.Location = new System.Drawing.Point(419, 454);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 23);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnStartDownload
            // 
            this.btnStartDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStartDownload.Location = new System.Drawing.Point(323, 454);
            this.btnStartDownload.Name = "btnStartDownload";
            this.btnStartDownload.Size = new System.Drawing.Size(90, 23);
            this.btnStartDownload.TabIndex = 5;
            this.btnStartDownload.Text = "Start Download";
            this.btnStartDownload.UseVisualStyleBackColor = true;
            this.btnStartDownload.Click += new System.EventHandler(this.btnStartDownload_Click);
            // 
            // statusbar
            // 
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statuslb1,
            this.statusPgBar,
            this.statusPgBarText});
            this.statusbar.Location = new System.Drawing.Point(0, 483);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(625, 23);
            this.statusbar.TabIndex = 7;
            this.statusbar.Text = "statusStrip1";
            // 
            // statuslb1
            // 
            this.statuslb1.AutoSize = false;
            this.statuslb1.Name = "statuslb1";
            this.statuslb1.Size = new System.Drawing.Size(400, 18);
            this.statuslb1.Text = "Ready";
            this.statuslb1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusPgBar
            // 
            this.statusPgBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.statusPgBar.AutoSize = false;
            this.statusPgBar.Name = "statusPgBar";
            this.statusPgBar.Size = new System.Drawing.Size(188, 17);
            this.statusPgBar.Visible = false;
            // 
            // statusPgBarText
            // 
            this.statusPgBarText.Name = "statusPgBarText";
            this.statusPgBarText.Size = new System.Drawing.Size(24, 18);
            this.statusPgBarText.Text = "0%";
            this.statusPgBarText.Visible = false;
            // 
            // listboxPrinters
            // 
            this.listboxPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listboxPrinters.FormattingEnabled = true;
            this.listboxPrinters.Location = new System.Drawing.Point(12, 109);
            this.listboxPrinters.Name = "listboxPrinters";
            this.listboxPrinters.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listboxPrinters.Size = new System.Drawing.Size(196, 342);
            this.listboxPrinters.TabIndex = 8;
            // 
            // picboxPrinter
            // 
            this.picboxPrinter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picboxPrinter.Location = new System.Drawing.Point(120, 12);
            this.picboxPrinter.Name = "picboxPrinter";
            this.picboxPrinter.Size = new System.Drawing.Size(88, 77);
            this.picboxPrinter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picboxPrinter.TabIndex = 9;
            this.picboxPrinter.TabStop = false;
            // 
            // lbModelName
            // 
            this.lbModelName.AutoSize = true;
            this.lbModelName.Location = new System.Drawing.Point(12, 26);
            this.lbModelName.Name = "lbModelName";
            this.lbModelName.Size = new System.Drawing.Size(36, 13);
            this.lbModelName.TabIndex = 11;
            this.lbModelName.Text = "Model";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Select Printer";
            // 
            // lblMultiSelection
            // 
            this.lblMultiSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMultiSelection.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMultiSelection.Location = new System.Drawing.Point(13, 454);
            this.lblMultiSelection.Name = "lblMultiSelection";
            this.lblMultiSelection.Size = new System.Drawing.Size(195, 29);
            this.lblMultiSelection.TabIndex = 13;
            this.lblMultiSelection.Text = "Click and hold the mouse for multiple selection";
            // 
            // FWDownloadBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(625, 506);
            this.Controls.Add(this.lblMultiSelection);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbModelName);
            this.Controls.Add(this.picboxPrinter);
            this.Controls.Add(this.listboxPrinters);
            this.Controls.Add(this.statusbar);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnStartDownload);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FWDownloadBase";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware Download";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FWDownloadBase_FormClosing);
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxPrinter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private void ChangeUILangauge()
        {
            // Replaces the designer's English texts with localized strings; lbModelName and
            // picboxPrinter are left as they are.
            this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem;
            lblMultiSelection.Text = LanguageStrings.FWDownloadBase_ClickNHold;
            label1.Text = LanguageStrings.FontDownload_SelPrinter;
            btnExit.Text = LanguageStrings.Main_exitToolStripMenuItem1;
            btnStartDownload.Text = LanguageStrings.FWDownloadBase_StartDwn;
            statuslb1.Text = LanguageStrings.FWDownloadBase_Ready;
        }

        private Label label1;
        private ToolStripStatusLabel statuslb1;
        private ToolStripProgressBar statusPgBar;
        private ToolStripStatusLabel statusPgBarText;
        /// <summary>
        /// Unlike label1 and the status items, these two are protected, so subclasses can reach
        /// them directly.
        /// </summary>
        protected Label lblMultiSelection;
        protected Button btnExit;
    }
}
