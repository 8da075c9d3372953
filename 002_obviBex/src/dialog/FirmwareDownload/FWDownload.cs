/*
 * Drives a firmware download dialog for one selected printer model and any number of target
 * printers of that model. The constructor fits the file list columns, picture, window title,
 * instruction text and warning to the model. The user then builds an ordered file list through the
 * browse dialog and the up, down and remove buttons, and that list order is the order in which
 * files are handed on. doDownload checks that printers and files are chosen and calls
 * doAutoDownload. doAutoDownload confirms, stops earlier work in ThreadPoolList, may run a
 * FirmwareCheck dialog whose answer ends up in downFirmware, compares versions for some models,
 * and queues one SendFirmwareFile per printer beside a matching progress row.
 */
#region Using Directives

using obviBex.Resources.MultiLanguage;
using obviBex.Utils;
using obviBex.Utils.ListViewEmbeddedControls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

#endregion Using Directives
namespace obviBex.dialog.FirmwareDownload
{
    /// <summary>
    /// Takes from FWDownloadBase the selected printer, the parent form, the log, the printer list
    /// box, the progress rows and the start and exit buttons, and adds the file list and the
    /// model-specific download rules.
    /// </summary>
    public class FWDownload : FWDownloadBase
    {
        /// <summary>
        /// Parent folder of the last file picked in the browse dialog; each browse overwrites it.
        /// </summary>
        private DirectoryInfo directoryInfo = null;
        private long totalFile_length = 0;

        /// <summary>
        /// When true, doAutoDownload sets every printer's comparison result to "Same", so the
        /// version cut-off check never keeps a printer from being queued.
        /// </summary>
        public bool emulationFirmware = false;

        /// <summary>
        /// Pool that holds the SendFirmwareFile jobs, sized by
        /// FWDownloadBase.Max_concurrent_download. doAutoDownload kills its threads before queuing
        /// a new run, and onExit reads RunningThreadCnt to decide whether closing needs a prompt.
        /// It stays null if its creation throws, which onExit checks for.
        /// </summary>
        private ThreadPoolThread ThreadPoolList = null;
        /// <summary>
        /// Public so that code holding this form, such as the FirmwareCheck dialog it is passed to,
        /// can set it. doAutoDownload sets it to "OK" for models that skip that dialog, stops when
        /// it reads "Cancel", and passes it as the downloaded version to CompareFirmwareVersion.
        /// </summary>
        public string downFirmware = "";
        /// <summary>
        /// One dialog instance is reused for every browse; doBrowseDirectory resets its filter,
        /// file name and title before each showing.
        /// </summary>
        private OpenFileDialog dialog = new OpenFileDialog();

        #region Constructors

        /// <summary>
        /// Builds the model-specific view. It sets up the progress list and leaves Start disabled
        /// until files are added. It adds a file-name column, a checkbox column for GZSeries only
        /// and a size column, and shows the DIP switch button only for LE8Series.
        /// </summary>
        public FWDownload(Main parent, ObviBexer selPrinter)
            : base(parent, selPrinter)
        {
            InitializeComponent();

            this.textBox1.BackColor = Color.White;


            //
            // Setting Delegates
            //


            //
            // Init ListView for View more information
            //

            InitProgressList();


            // Start stays disabled until AddFilesIntoList adds a file.
            this.btnStartDownload.Enabled = false;
            
            //
            // Set ListView for upper download file list
            //

            this.lvex_FileList.View = View.Details;
            this.lvex_FileList.Columns.Add(LanguageStrings.UCSFileNameDZ, 180);

            // The extra column exists only for GZSeries. AddChkboxItem embeds a checkbox in column
            // 1 for that model, and doAutoDownload reads those checkboxes back as per-file flags.
            if (selPrinter.Model == ObviBexer.GZSeries)
            {
                this.lvex_FileList.Columns.Add(LanguageStrings.FWFontDZ + "?", 45);
            }

            this.lvex_FileList.Columns.Add(LanguageStrings.GraphicsDownload_FileSize, 120);

            if (selPrinter.Model == ObviBexer.LE8Series)
            {
                this.btnDIPSwitch.Visible = true;
            }
            else
            {
                this.btnDIPSwitch.Visible = false;
            }


            // The pool and the model picture are set up inside one try block. If a resource name
            // is not found, GetManifestResourceStream returns null and Image.FromStream throws;
            // the failure is only logged and the form still opens with the designer's default
            // picture, model label and title. A model that matches none of the branches keeps
            // those defaults too.
            try
            {
                ThreadPoolList = new ThreadPoolThread(FWDownloadBase.Max_concurrent_download);

                Assembly assembly = Assembly.GetExecutingAssembly();


                // Each branch picks the embedded picture, the model label and the window title
                // suffix for one model. The checks run in order and the first match wins.
                if (selPrinter.Model.Equals(ObviBexer.CL6Series) || selPrinter.Model.Equals(ObviBexer.CLSERIES))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.cl408e.gif"));
                    this.lbModelName.Text = ObviBexer.CLSERIES;
                    Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (CL)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.CL4NXSeries))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.CL4NX.gif"));
                    this.lbModelName.Text = ObviBexer.CL4NXSeries;
                    Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (CL4NX)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.M59Series))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.M5900RVe.gif"));
                    this.lbModelName.Text = ObviBexer.M59Series;
                    Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (M5900RVe)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.GZSeries))
                {
                    picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.GZ4e.gif"));
                    lbModelName.Text = ObviBexer.GZSeries;
                    Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (GZ)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.CW4Series))
                {
                    picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.CW4.gif"));
                    lbModelName.Text = ObviBexer.GZSeries;
                    Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (CW4)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.GTSeries))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.GTPrinter.gif"));
                    this.lbModelName.Text = ObviBexer.GTSeries;
                    Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (GT)";
                    
                }
                else if (selPrinter.Model.Equals(ObviBexer.HR2Series))
                {
                    picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.HR2Printer.gif"));
                    lbModelName.Text = ObviBexer.HR2Series;
                    Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (HR2)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.DR308e))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.DR308e.gif"));
                    this.lbModelName.Text = ObviBexer.DR308e;
                    this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (DR308e)";
                    
                }
                else if (selPrinter.Model.Equals(ObviBexer.M10ESeries))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.M10e.gif"));
                    this.lbModelName.Text = ObviBexer.M10ESeries;
                    this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (M10e)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.M84PROSeries))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.M84PRO.gif"));
                    this.lbModelName.Text = ObviBexer.M84PROSeries;
                    this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (M84Pro)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.M84xxSESeries))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.M84xxSE.gif"));
                    this.lbModelName.Text = ObviBexer.M84xxSESeries;
                    this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (M84xxSE)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.CG2Series))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.CG2.gif"));
                    this.lbModelName.Text = ObviBexer.CG2Series;
                    this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (CG2)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.CG4Series))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.CG4.gif"));
                    this.lbModelName.Text = ObviBexer.CG4Series;
                    this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (CG4)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.CZ4Series))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.CZ4.gif"));
                    this.lbModelName.Text = ObviBexer.CZ4Series;
                    this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (CZ4)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.LTSeries))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.Lt408.gif"));
                    this.lbModelName.Text = ObviBexer.LTSeries;
                    this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (LT408)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.D5Series))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.D5xxi.gif"));
                    this.lbModelName.Text = ObviBexer.D5Series;
                    this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (D5)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.TG3Series))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.TG3.gif"));
                    this.lbModelName.Text = ObviBexer.TG3Series;
                
                    this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (TG3)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.GY412))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.GY412.gif"));
                    this.lbModelName.Text = ObviBexer.GY412;

                    this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (GY412)";

                }
                else if (selPrinter.Model.Equals(ObviBexer.S84EXSeries))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.S84ex.gif"));
                    this.lbModelName.Text = ObviBexer.S84EXSeries;

                    this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (S84-ex)";
                }
                else if (selPrinter.Model.Equals(ObviBexer.S86EXSeries))
                {
                    this.picboxPrinter.Image = Image.FromStream(assembly.GetManifestResourceStream("obviBex.Resources.images.printer.S86ex.gif"));
                    this.lbModelName.Text = ObviBexer.S86EXSeries;

                    this.Text = LanguageStrings.Main_firmwareDownloadToolStripMenuItem + " (S86-ex)";
                }

            }
            catch (Exception ex)
            {
                log.Error("Failed to load image : " + ex);
            }

            // The instruction text and warning text depend only on the model and are filled after
            // the picture block, so they appear even when loading the picture failed.
            this.textBox1.Text = getInstructionStr(selPrinter.Model);

            ChangeUILangauge(selPrinter.Model);
        }
        #endregion

        /// <summary>
        /// Shows the message it is given in an information box titled with the firmware-download
        /// menu text.
        /// </summary>
        public override void OnFinishAll(string message)
        {
            MessageBox.Show(message, LanguageStrings.Main_firmwareDownloadToolStripMenuItem, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Builds the multi-line instruction text. D5Series gets its own nine-line set. Every other
        /// model gets the CL set, with a different first line for M10ESeries and M84PROSeries.
        /// Lines that start with a space are indented sub-steps under the line above them.
        /// </summary>
        private string getInstructionStr(string model)
        {
            string str = "";
            if (model.Equals(ObviBexer.D5Series))
            {
                str = LanguageStrings.FWDownload_CT_Inst1 + Environment.NewLine;
                str += LanguageStrings.FWDownload_CT_Inst2 + Environment.NewLine;
                str += " " + LanguageStrings.FWDownload_CT_Inst3 + Environment.NewLine;
                str += LanguageStrings.FWDownload_CT_Inst4 + Environment.NewLine;
                str += " " + LanguageStrings.FWDownload_CT_Inst5 + Environment.NewLine;
                str += LanguageStrings.FWDownload_CT_Inst6 + Environment.NewLine;
                str += " " + LanguageStrings.FWDownload_CT_Inst7 + Environment.NewLine;
                str += LanguageStrings.FWDownload_CT_Inst8 + Environment.NewLine;
                str += " " + LanguageStrings.FWDownload_CT_Inst9 + Environment.NewLine;
            }
            else
            {
                //Bootloader Method
                if (model.Equals(ObviBexer.M10ESeries) || model.Equals(ObviBexer.M84PROSeries))
                {
                    str += LanguageStrings.FWDownload_CLInstruction1_1 + Environment.NewLine;
                }
                else
                {
                    str += LanguageStrings.FWDownload_CLInstruction1 + Environment.NewLine;
                }
                str += LanguageStrings.FWDownload_CLInstruction2 + Environment.NewLine;
                str += " " + LanguageStrings.FWDownload_CLInstruction3 + Environment.NewLine;                
                str += LanguageStrings.FWDownload_CLInstruction4 + Environment.NewLine;
                str += " " + LanguageStrings.FWDownload_CLInstruction5 + Environment.NewLine;
                // CL4NXSeries stops after the fifth instruction line. Every other non-D5 model
                // gets two more lines, with a blank line between them.
                if (!model.Equals(ObviBexer.CL4NXSeries))
                {
                    str += LanguageStrings.FWDownload_CLInstruction6 + Environment.NewLine + Environment.NewLine;
                    str += LanguageStrings.FWDownload_CLInstruction7;
                }
            }
            return str;
        }

        private bool supportAutoDownload(ObviBexer printer)
        {
            bool ret = false;

            if (printer != null)
            {
                if (printer.FirmwareVersion.StartsWith("05.00")
                    || printer.FirmwareVersion.StartsWith("05.G0")
                    || printer.FirmwareVersion.StartsWith("13")
                    || printer.FirmwareVersion.StartsWith("17")
                    || printer.FirmwareVersion.StartsWith("30")
                    )
                {
                    ret = true;
                }
            }
            return ret;
        }

        private void isDLSupported(ObviBexer printer)
        {
            string FWVersion = printer.FirmwareVersion;
        }


        private void btnBrowse_Click(object sender, EventArgs e)
        {
            doBrowseDirectory();
        }

        /// <summary>
        /// Shows the multi-select file picker, filtered first to the firmware extensions, and
        /// appends the chosen files to the list.
        /// </summary>
        private void doBrowseDirectory()
        {
            dialog.Filter = "TELRIVIA Firmware Files (*.rpu,*.prg,*.bin,*.pkg)|*.rpu;*.prg;*.bin;*.pkg|All File (*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.FileName = "";
            dialog.Multiselect = true;
            dialog.ShowReadOnly = true;
            dialog.Title = LanguageStrings.FWDownload_CT_SelFWFile2Dwn;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                List<string> files = new List<string>();

                foreach (string item in dialog.FileNames)
                {
                    // Skips a path already picked in this batch or already in the list. The list
                    // is keyed by full path (see AddChkboxItem), so the same file name in two
                    // folders gives two entries.
                    if (!files.Contains(item) && !lvex_FileList.Items.ContainsKey(item))
                    {
                        files.Add(item);
                    }
                    
                    //Get Parent Directroy
                    directoryInfo = Directory.GetParent(item);
                }
                AddFilesIntoList(files.ToArray());

                // GZSeries users get a reminder after each add, because the list order is the
                // order in which doAutoDownload passes the files on.
                if (selectedPrinter.Model == ObviBexer.GZSeries)
                {
                    MessageBox.Show(LanguageStrings.FDPlsMAkeSureDZ); //Please make sure the order of download files.
                }
            }
        }

        /// <summary>
        /// Adds each file that exists, with its size in whole kilobytes by integer division: 1536
        /// bytes shows as "1 KB" and 500 bytes as "0 KB". A path that no longer exists gets no row.
        /// </summary>
        private void AddFilesIntoList(string[] files)
        {
            foreach (string file in files)
            {
                if (File.Exists(file))
                {
                    FileInfo fileInfo = new FileInfo(file);
                    string size = string.Format("{0} KB", fileInfo.Length / 1024);

                    this.AddChkboxItem(file, size);
                }
                this.btnStartDownload.Enabled = true;
                this.btnUp.Enabled = true;
                this.btnDown.Enabled = true;
                this.btnRemove.Enabled = true;

            }
        }

        /// <summary>
        /// Adds one row keyed and labelled by the full path, so doAutoDownload can take both the
        /// file name and the folder from Text. Subitem 1 sits under column 1: it holds the size for
        /// CL4NXSeries and is blank otherwise, and for GZSeries a checkbox is placed over that
        /// blank cell. The size then goes into subitem 2, which has a column of its own only when
        /// the GZSeries checkbox column exists.
        /// </summary>
        private void AddChkboxItem(string name, string size)
        {
            //First column(show file name)
            lvex_FileList.Items.Add(name, name, 0);

            if (selectedPrinter.Model == ObviBexer.CL4NXSeries)
            {
                //Second column (file size)
                lvex_FileList.Items[lvex_FileList.Items.Count - 1].SubItems.Add(size);
            }
            else
            {
                // Other models do not show the size in this column
                lvex_FileList.Items[lvex_FileList.Items.Count - 1].SubItems.Add("");
            }
            //Second column (checkbox) for specify KI file
            if (selectedPrinter.Model == ObviBexer.GZSeries)
            {
                CheckBox cb = new CheckBox();
                cb.Checked = false; 
                
                // Embeds the checkbox in column 1 of the row just added; doAutoDownload and
                // btnRemove_Click look it up again by that same column index and the row's index.
                lvex_FileList.AddEmbeddedControl(cb, 1, (lvex_FileList.Items.Count - 1));
            }

            //Third column (file size)
            lvex_FileList.Items[lvex_FileList.Items.Count - 1].SubItems.Add(size);
        }

        private void displayFirmwareFiles_NOUSE(string path)
        {
            if ((path != null) && !path.Equals(""))
            {
                lvex_FileList.Items.Clear();

                totalFile_length = 0;

                string str = "*.rpu;*.mot;*.bin.*";

                string[] tempFileFilter = str.Split(';');

                ArrayList tempFileInfo = new ArrayList();

                directoryInfo = new DirectoryInfo(path);
                foreach (string fileFilter in tempFileFilter)
                {
                    tempFileInfo.AddRange(directoryInfo.GetFiles(fileFilter));
                }

                FileInfo[] fileInfo = (FileInfo[])tempFileInfo.ToArray(typeof(FileInfo)) as FileInfo[];

                if (fileInfo != null)
                {
                    for (int i = 0; i < fileInfo.Length; i++)
                    {
                        if (fileInfo[i].Name.ToLower().IndexOf("boot") == -1 && fileInfo[i].Name.ToLower().IndexOf("start.mot") == -1)
                        {
                            this.lvex_FileList.Items.Add(fileInfo[i].Name);
                            this.totalFile_length += fileInfo[i].Length;
                            this.btnStartDownload.Enabled = true;
                        }
                    }

                    //
                    // Check whether the firmware file is belong to the correct printer.
                    // 
                    this.checkFirmwareFiles(fileInfo);
                }
            }

        }

        private void checkFirmwareFiles(FileInfo[] files)
        {
            bool isFWFileValid = true;
            string printModel = this.lbModelName.Text;

            string correctFWStartTxt = "";
            if(printModel.Equals(ObviBexer.GTSeries)){
                correctFWStartTxt = "13.";
            }else if(printModel.Equals(ObviBexer.HR2Series)){
                correctFWStartTxt = "41.";
            }else if(printModel.Equals(ObviBexer.CL6Series)){
                correctFWStartTxt = "05.";
            }

            if(files != null){
                for (int i = 0; i < files.Length; i++)
                {
                    if(!files[i].Name.StartsWith(correctFWStartTxt)){
                        isFWFileValid = false;
                        break;
                    }
                }
            }
            if(!isFWFileValid){
                DialogResult result = MessageBox.Show(LanguageStrings.FWDownload_ModelNameNotmatch + Environment.NewLine + LanguageStrings.FontDownload_ClearCartQ3
                    , LanguageStrings.Main_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if(result == DialogResult.No){
                    //display again folder
                    doBrowseDirectory();
                }
            }
        }

        private string formatFileSize(long length)
        {
            string size = "" + length;

            if (length > 1024)
            {
                size = size.Substring(0, (size.Length - 3));

                if (size.Length > 3)
                {
                    size = size.Insert(1, ",");
                }

                size += " K";
            }
            size += "Bytes";

            return size;
        }

        private bool validatePrinters(List<ObviBexer> printerList)
        {
            bool ret = true;
            
            return ret;
        }

        /// <summary>
        /// Runs one download. It copies the file list into parallel lists of file names, folders
        /// and per-file flags, asks for confirmation, and decides whether the FirmwareCheck dialog
        /// is needed. Then, for each printer, it adds a progress row and either queues a
        /// SendFirmwareFile job or marks the row red. Index i ties together printerList[i],
        /// printers[i], the progress row and the job index, so rows are added in the same order as
        /// the loop.
        /// </summary>
        private void doAutoDownload(List<ObviBexer> printerList)
        {
            // Filled in step with printerList inside the loop; only entries the loop has reached
            // are set.
            ObviBexer[] printers = new ObviBexer[printerList.Count];

            if (!validatePrinters(printerList))
            {
                MessageBox.Show(LanguageStrings.FWDownload_AutoDwnMsgB1 + Environment.NewLine +
                    LanguageStrings.FWDownload_AutoDwnMsgB2 + Environment.NewLine +
                    LanguageStrings.FWDownload_AutoDwnMsg3, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            List<string> updateFiles = new List<string>();
            List<string> localFilepath = new List<string>();
            // item.Text is the full path, so the name list and the folder list line up index for
            // index with the list view, in display order.
            foreach (ListViewItem item in this.lvex_FileList.Items)
            {
                updateFiles.Add(Path.GetFileName(item.Text));
                localFilepath.Add(Path.GetDirectoryName(item.Text));
            }

            // One flag per file, in list order: for GZSeries it is the state of the checkbox in
            // column 1, for every other model it is false.
            List<bool> Istiff = new List<bool>();
            for (int j = 0; j < this.lvex_FileList.Items.Count; j++)
            {
                if (selectedPrinter.Model == ObviBexer.GZSeries)
                {
                    // Looks the checkbox up by column 1 and the row's index, which is where
                    // AddChkboxItem embedded it.
                    CheckBox cb = this.lvex_FileList.GetEmbeddedControl(1, this.lvex_FileList.Items[j].Index) as CheckBox;
                    if(cb !=null)
                        Istiff.Add(cb.Checked);
                }
                else
                {
                    Istiff.Add(false);
                }
            }
            
            DialogResult dialogResult = MessageBox.Show(LanguageStrings.FWDownload_LM_ConfirmDwn, LanguageStrings.Main_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Running threads are stopped only when the user confirms. A previous run is
            // ended once this dialog has been answered with Yes.
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                ThreadPoolList.KillAllThreads();

                // GZSeries and GY412, and also HR2Series, CL4NXSeries, S84EXSeries and
                // S86EXSeries, skip the FirmwareCheck dialog and continue as "OK". Every other
                // model shows that dialog modally with the file names and continues afterwards
                // unless downFirmware reads "Cancel".
                if (selectedPrinter.Model != ObviBexer.GZSeries && selectedPrinter.Model != ObviBexer.GY412)
                {
                    if (selectedPrinter.Model != ObviBexer.HR2Series 
                        && selectedPrinter.Model != ObviBexer.CL4NXSeries
                        && selectedPrinter.Model != ObviBexer.S84EXSeries
                        && selectedPrinter.Model != ObviBexer.S86EXSeries
                        )
                    {
                        FirmwareCheck firmwareCheck = new FirmwareCheck(this, selectedPrinter, updateFiles);
                        firmwareCheck.StartPosition = FormStartPosition.CenterScreen;
                        firmwareCheck.ShowDialog();
                    }
                    else
                    {
                        downFirmware = "OK";
                    }
                }
                else
                {
                    downFirmware = "OK";
                }

                // On "Cancel" the threads have already been killed, but the progress list is left
                // as it was and nothing new is queued.
                if (!downFirmware.Equals("Cancel"))
                {
                    //Clear list
                    ClearListView();

                    // Resets the shared per-run state in SendFirmwareFile for this number of
                    // printers before any job is created.
                    SendFirmwareFile.ResetThreadParam(printerList.Count);

                    // Creates the actual updating thread (for each individual printer)   
                    for (int i = 0; i < printerList.Count; i++)
                    {
                        // The row label adds the address for each interface: the IP for LAN, the
                        // port name for serial, an LPT number for parallel and the USBHelper
                        // display text for USB. InterfaceType is matched against exact strings.
                        if (printerList[i].InterfaceType.Equals("LAN INTERFACE"))
                        {
                            AddProgressBar(printerList[i].PsName + " ( IP: " + printerList[i].IpAddr + ")");
                        }
                        else if (printerList[i].InterfaceType.Equals("SERIAL INTERFACE"))
                        {
                            AddProgressBar(printerList[i].PsName + " ( Port: " + printerList[i].SerialCommSetting.PortName + ")");
                        }
                        else if (printerList[i].InterfaceType.Equals("PARALLEL INTERFACE"))
                        {
                            AddProgressBar(printerList[i].PsName + " ( Port: LPT" + printerList[i].Port + ")");
                        }
                        else if (printerList[i].InterfaceType.Equals("USB INTERFACE"))
                        {
                            AddProgressBar(printerList[i].PsName + " ( USB Port: " + USBHelper.GetPortDisplay(printerList[i].Port) + ")");
                        }

                        printers[i] = printerList[i];

                        string CompareStatus = "Same";
                        if (selectedPrinter.Model.Equals(ObviBexer.CL4NXSeries) || selectedPrinter.Model.Equals(ObviBexer.S84EXSeries) || selectedPrinter.Model.Equals(ObviBexer.S86EXSeries))
                        {
                            CompareStatus = "Same";
                        }
                        else
                        {
                            // Only CLSERIES, S84Series and M59Series compare the printer's current
                            // version with downFirmware. Other models in this branch keep "Same",
                            // and emulationFirmware resets any result back to "Same".
                            if (selectedPrinter.Model.Equals(ObviBexer.CLSERIES) || selectedPrinter.Model.Equals(ObviBexer.S84Series) || selectedPrinter.Model.Equals(ObviBexer.M59Series))
                            {
                                CompareStatus = this.CompareFirmwareVersion(printers[i].FirmwareVersion, downFirmware);
                            }
                            if (emulationFirmware)
                            {
                                CompareStatus = "Same";
                            }
                        }

                        // Any result other than "Same" means this printer is not queued: its row
                        // gets the conversion remark and turns red, and the remaining printers
                        // still go ahead.
                        if (CompareStatus.Equals("Same"))
                        {
                            // Creates the actual updating thread      
                            SendFirmwareFile SFFile = null;

                            // With several files, each file's own folder is passed. With a single
                            // file, the folder of that file is passed.
                            if (updateFiles.Count > 1)
                                SFFile = new SendFirmwareFile(printers[i], localFilepath, i, updateFiles, this, parent, Istiff);
                            else
                                SFFile = new SendFirmwareFile(printers[i], new DirectoryInfo(localFilepath[0]), i, updateFiles, this, parent, Istiff);
                            // Queues the job into ThreadPoolList, the same pool that
                            // KillAllThreads and onExit act on.
                            ThreadPoolList.AddPoolThread(SFFile);
                        }
                        else
                        {
                            SetProgressRemark(i, "Printer needs conversion file and uses Boot Download Mode to do it.");
                            SetProgressColor(i,System.Drawing.Color.Red);
                        }


                    }

                }
            }

        }

        private string CompareFirmwareVersion(string currentFirmarwe,string downloadFirmware)
        {
            //"05.00.xx.xx" format string split by '.' will have this format
            //========================================
            // d[0] = "05"
            // d[1] = "00"
            // d[2] = "xx"
            // d[3] = "xx"
            //
            string [] current = currentFirmarwe.Split('.');
            string [] download = downloadFirmware.Split('.');
            string [] cutOff = this.GetCutOffFirmwareVersion();


            if (ValidFirmware(current, download, cutOff))
            {
                int ccCurrentVersion = this.CheckCurrentAgainstCutOff(current, cutOff);
                int ccDownLoadVersion = this.CheckDownloadingAgainstCutOff(download, cutOff);

                // A result of 0 from either check means a non-numeric third or fourth part, and
                // the method falls through to the "different type" message.
                if (ccCurrentVersion != 0 && ccDownLoadVersion != 0)
                {
                    if (ccCurrentVersion == ccDownLoadVersion)
                    {
                        return "Same";
                    }
                    else if (ccCurrentVersion > ccDownLoadVersion)
                    {
                        return "You need the firmware file to convert from BIN to MOT.";
                    }
                    else if (ccCurrentVersion < ccDownLoadVersion)
                    {
                        return "You need the firmware file to convert from MOT to BIN.";
                    }


                }  
            return "Unable to compare as the firmware version is a different type.";
               
            }

             return "Unable to compare as the firmware version is a different type.";
        }

        private bool ValidFirmware(string [] currentFirmware, string[] downloadingFirmware, string [] cutOffFirmware)
        {

            if (currentFirmware.Length == 4 && downloadingFirmware.Length == 4 && cutOffFirmware.Length == 4)
            {

                if (currentFirmware[0].Equals(downloadingFirmware[0]) && downloadingFirmware[0].Equals(cutOffFirmware[0]))
                {
                    if (currentFirmware[1].Equals(downloadingFirmware[1]) && downloadingFirmware[1].Equals(cutOffFirmware[1]))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }


                }
                else
                {
                    return false;

                }
                
            }
            else
            {
                return false;
            }


        }

        private int CheckCurrentAgainstCutOff(string[] currentFirmware, string[] cutOffFirmware)
        {
            //return 
            //0 = error
            //1 bin format
            //2 MOT format

            int currentIn1, currentIn2, downloadIn1, downloadIn2;

            //current firmware
            if (int.TryParse(currentFirmware[2], out currentIn1) && int.TryParse(cutOffFirmware[2], out downloadIn1))
            {
                if (int.TryParse(currentFirmware[3], out currentIn2) && int.TryParse(cutOffFirmware[3], out downloadIn2))
                {

                    if (currentIn1 == downloadIn1)
                    {
                        if (currentIn2 >= downloadIn2)
                        {
                            return 2; //its a mot format
                        }
                        else
                            return 1; //its a bin format
                    }
                    else if (currentIn1 > downloadIn1)
                    {
                        return 2;
                    }
                    else
                    {
                        return 1;
                    }

                }

            }

            return 0;



        }

        private int CheckDownloadingAgainstCutOff(string[] downloadingFirmware, string[] cutOffFirmware)
        {
            //return 
            //0 = error
            //1 bin format
            //2 MOT format

            int currentIn1, currentIn2, downloadIn1, downloadIn2;

            //downloading firmware
            if (int.TryParse(downloadingFirmware[2], out currentIn1) && int.TryParse(cutOffFirmware[2], out downloadIn1))
            {
                if (int.TryParse(downloadingFirmware[3], out currentIn2) && int.TryParse(cutOffFirmware[3], out downloadIn2))
                {

                    if (currentIn1 == downloadIn1)
                    {
                        if (currentIn2 >= downloadIn2)
                        {
                            return 2; //its a mot format
                        }
                        else
                            return 1; //its a bin format
                    }
                    else if (currentIn1 > downloadIn1)
                    {
                        return 2;
                    }
                    else
                    {
                        return 1;
                    }

                }

            }

            return 0;

        }
        
        private string [] GetCutOffFirmwareVersion()
        {
            if (selectedPrinter.Model.Equals(ObviBexer.CLSERIES) || selectedPrinter.Model.Equals(ObviBexer.M59Series))
            {
                string cutOff = "05.00.09.00";
                return cutOff.Split('.');
            }

            string cutOff1 = "17.00.01.01";
            return cutOff1.Split('.');
        }

        private void doManualDownload(List<ObviBexer> printerList)
        {
            
            
        }

        /// <summary>
        /// Calls doAutoDownload directly, without the empty-printer and empty-file checks that
        /// doDownload makes first.
        /// </summary>
        public void doFWDownload(List<ObviBexer> printerlist)
        {
            doAutoDownload(printerlist);
        }

        /// <summary>
        /// Shows a status message and returns, without starting, when no printer is selected or the
        /// file list is empty; otherwise it passes the selected printers on.
        /// </summary>
        protected override void doDownload()
        {
            List<ObviBexer> printerList = GetSelectedPrinterList();

            if (printerList.Count < 1)
            {
                this.SetStatusText(LanguageStrings.FWDownload_LM_NoPrnSelected);
                return;
            }

            if (this.lvex_FileList.Items.Count == 0)
            {
                this.SetStatusText(LanguageStrings.FWDownload_LM_NoFWFileSelected);
                return;
            }

            this.doFWDownload(printerList);
			 
        }

        /// <summary>
        /// Only asks the user when threads are running. OK stops them and lets the form close.
        /// Cancel on the prompt cancels the close.
        /// </summary>
        protected override void onExit(FormClosingEventArgs e)
        {
            // Ask for user input, whether he wants to abort firmware download  
            if (this.ThreadPoolList != null && this.ThreadPoolList.RunningThreadCnt > 0)
            {
                if (DialogResult.OK == MessageBox.Show(LanguageStrings.FWDownload_LM_StillDownloading + LanguageStrings.FWDownload_LM_ConfirmAbort,
                                                    LanguageStrings.FWDownload_LM_AbortFWDwn,
                                                    MessageBoxButtons.OKCancel,
                                                    MessageBoxIcon.Warning))
                    this.ThreadPoolList.KillAllThreads();
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Removes the selected rows from the highest index down, so the lower indices stay valid
        /// while rows go. Afterwards the row now at the first removed index is selected: removing
        /// rows 1 and 3 from five selects the old row 2, now at index 1. If nothing is left at or
        /// after that index, the last row is selected; on an empty list the handler is called
        /// directly so the buttons are disabled.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (this.lvex_FileList.SelectedIndices.Count <= 0)
                return;

            // Convert the SelectedIndices's Collection to List for sorting purposes
            List<int> itemIndicies = new List<int>();
            foreach (int index in this.lvex_FileList.SelectedIndices)
                itemIndicies.Add(index);

            itemIndicies.Sort();

            // Remove the ListView Items backwards (e.g. so the array's indicies don't change between deletes)              
            for (int i = (itemIndicies.Count - 1); i >= 0; i--)
            {
                if (selectedPrinter.Model == ObviBexer.GZSeries)
                {
                    // For GZSeries, takes the checkbox from column 1 of a selected row and removes
                    // it from the list's embedded controls before the row itself is removed.
                    CheckBox cb = this.lvex_FileList.GetEmbeddedControl(1, this.lvex_FileList.SelectedItems[i].Index) as CheckBox;
                    this.lvex_FileList.RemoveEmbeddedControl(cb);
                }

                this.lvex_FileList.Items.RemoveAt(itemIndicies[i]);
                
            }

            // Set focus to the nearest leftover item
            if (itemIndicies[0] < this.lvex_FileList.Items.Count)
            {
                this.lvex_FileList.Items[itemIndicies[0]].Selected = true;
            }
            else if (this.lvex_FileList.Items.Count > 0)
            {
                this.lvex_FileList.Items[this.lvex_FileList.Items.Count - 1].Selected = true;
            }
            else
            {
                lvex_FileList_SelectedIndexChanged(lvex_FileList, null);
            }

            this.lvex_FileList.Focus();
        }

        /// <summary>
        /// Moves the selected block up by one by taking the row just above it and reinserting it at
        /// the highest selected index. With rows 2 and 3 selected, row 1 is removed, the selection
        /// shifts to 1 and 2, and the old row 1 lands at 3. With row 0 selected the index read
        /// would be -1; lvex_FileList_SelectedIndexChanged disables this button in that case.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // If nothing is selected, swapping makes no sense
            if (this.lvex_FileList.SelectedIndices.Count <= 0)
                return;

            // Convert the SelectedIndices's Collection to List for sorting purposes
            List<int> itemIndicies = new List<int>();
            foreach (int index in this.lvex_FileList.SelectedIndices)
                itemIndicies.Add(index);

            // Sort the List (e.g. so the array's indicies don't change between swaps)              
            itemIndicies.Sort();

            // Get the item that should receive the swap
            ListViewItem item = this.lvex_FileList.Items[itemIndicies[0] - 1];

            // Move the existing item down by one
            this.lvex_FileList.Items.Remove(item);

            this.lvex_FileList.Items.Insert(itemIndicies[itemIndicies.Count - 1], item);

            // Keep Focus
            this.lvex_FileList.Focus();

            // Ensure the buttons get adjusted if necessary 
            this.lvex_FileList_SelectedIndexChanged(lvex_FileList, null);
        }

        /// <summary>
        /// The mirror of btnUp_Click: the row just below the block is removed and reinserted at the
        /// lowest selected index. With rows 1 and 2 selected, the old row 3 moves to 1 and the
        /// selection ends up at 2 and 3. lvex_FileList_SelectedIndexChanged disables this button
        /// when the last row is selected, since the index read would be past the end.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // If nothing is selected, swapping makes no sense
            if (this.lvex_FileList.SelectedIndices.Count <= 0)
                return;

            // Convert the SelectedIndices's Collection to List for sorting purposes
            List<int> itemIndicies = new List<int>();
            foreach (int index in this.lvex_FileList.SelectedIndices)
                itemIndicies.Add(index);

            // Sort the List (e.g. so the array's indicies don't change between swaps)              
            itemIndicies.Sort();

            // Get the item that should receive the swap
            ListViewItem item = this.lvex_FileList.Items[itemIndicies[itemIndicies.Count - 1] + 1];

            // Move the receiving item up by one
            this.lvex_FileList.Items.Remove(item);

            this.lvex_FileList.Items.Insert(itemIndicies[0], item);

            // Keep Focus
            this.lvex_FileList.Focus();

            // Ensure the buttons get adjusted if necessary 
            this.lvex_FileList_SelectedIndexChanged(lvex_FileList, null);
        }

        /// <summary>
        /// Recomputes the three list buttons from the selection: with four rows and rows 0 and 1
        /// selected, Up is disabled while Down and Remove are enabled; with no selection all three
        /// stay disabled. The move and remove handlers call it directly with null event arguments,
        /// so it does not read e.
        /// </summary>
        private void lvex_FileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnRemove.Enabled = false;
            this.btnUp.Enabled = false;
            this.btnDown.Enabled = false;

            if (this.lvex_FileList.SelectedIndices.Count <= 0)
                return;

            // Build an Int Array of the selected items
            List<int> itemIndicies = new List<int>();
            foreach (int index in this.lvex_FileList.SelectedIndices)
                itemIndicies.Add(index);
            // After sorting, itemIndicies[0] is the lowest selected index and the last entry the
            // highest, and only these two are used below.
            itemIndicies.Sort();

            // Only enable the up button if the first (e.g. lowest index) item in the group isn't the first one in the entire list
            this.btnUp.Enabled = (itemIndicies[0] > 0);

            // Only enable the down button if the last (e.g. highest index) item in the group isn't the last one in the entire list
            this.btnDown.Enabled = (itemIndicies[itemIndicies.Count - 1] < (this.lvex_FileList.Items.Count - 1));

            this.btnRemove.Enabled = true;
        }

        /// <summary>
        /// Fills the model-dependent warning and the localized group box captions. CL4NXSeries gets
        /// a two-line bold 9-point warning in place of the general one.
        /// </summary>
        private void ChangeUILangauge(string model)
        {

            if (model == ObviBexer.CL4NXSeries)
            {
                this.textBox2.Text = LanguageStrings.FCPLSDoNotExitDZ + Environment.NewLine + "          " + LanguageStrings.FCisCompletedDZ;

                this.textBox2.Font = new Font(this.textBox2.Font.FontFamily.Name, 9, FontStyle.Bold);
            }
            else
            {
                this.textBox2.Text = LanguageStrings.FWDownload_DownloadWarning;
            }
            
            this.grpboxProgress.Text = LanguageStrings.FWDownload_LM_DWNProgress;
            this.groupBox3.Text = LanguageStrings.FWDownload_FWFileToDwn;
            this.grpInstruction.Text = LanguageStrings.FWDownload_LM_Instructions;
        }

        /// <summary>
        /// Acts only when the selected model is GZSeries. It needs at least one printer, warns when
        /// several are selected, and opens a modal DSWPanel with the whole list.
        /// </summary>
        private void btnDIPSwitch_Click(object sender, EventArgs e)
        {
            if (selectedPrinter.Model == ObviBexer.GZSeries)
            {
                List<ObviBexer> printerList = GetSelectedPrinterList();

                if (printerList.Count < 1)
                {
                    this.SetStatusText(LanguageStrings.FWDownload_LM_NoPrnSelected);
                    return;
                }

                if (printerList.Count > 1)
                {
                    MessageBox.Show(LanguageStrings.FDThisWillSendDZ); //This only send DipSwitch command to first printer
                }
                DSWPanel dsw = new DSWPanel(printerList);
                dsw.StartPosition = FormStartPosition.CenterParent;
                dsw.ShowDialog();
            }
        }

        private void FWDownload_Load(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private GroupBox groupBox3;
        private Button btnBrowse;
        private GroupBox grpInstruction;
        private TextBox textBox1;
        private GroupBox grpboxProgress;
        private Button btnDown;
        private Button btnRemove;
        private Button btnUp;
        private TextBox textBox2;
        private Button btnDIPSwitch;
        private ListViewEx lvex_FileList;

        /// <summary>
        /// Disposes the designer component container when disposing is true, then runs the base
        /// form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It moves the start, exit, printer list and multi-selection controls
        /// that come from the base form, places the instruction, file-list and progress groups, and
        /// wires the click and selection handlers. It then brings each control to the front with
        /// SetChildIndex in the order listed.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lvex_FileList = new obviBex.Utils.ListViewEmbeddedControls.ListViewEx();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.grpInstruction = new System.Windows.Forms.GroupBox();
            this.btnDIPSwitch = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.grpboxProgress = new System.Windows.Forms.GroupBox();
            this.lvExProgress = new obviBex.Utils.ListViewEmbeddedControls.ListViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.picboxPrinter)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.grpInstruction.SuspendLayout();
            this.grpboxProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartDownload
            // 
            this.btnStartDownload.Location = new System.Drawing.Point(323, 514);
            // 
            // listboxPrinters
            // 
            this.listboxPrinters.Location = new System.Drawing.Point(12, 108);
            this.listboxPrinters.Size = new System.Drawing.Size(196, 394);
            // 
            // lblMultiSelection
            // 
            this.lblMultiSelection.Location = new System.Drawing.Point(13, 512);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(419, 514);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.lvex_FileList);
            this.groupBox3.Controls.Add(this.btnDown);
            this.groupBox3.Controls.Add(this.btnRemove);
            this.groupBox3.Controls.Add(this.btnUp);
            this.groupBox3.Controls.Add(this.btnBrowse);
            this.groupBox3.Location = new System.Drawing.Point(215, 254);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(394, 104);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Firmware File to Download";
            // 
            // lvex_FileList
            // 
            this.lvex_FileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvex_FileList.Location = new System.Drawing.Point(6, 19);
            this.lvex_FileList.Margin = new System.Windows.Forms.Padding(2);
            this.lvex_FileList.Name = "lvex_FileList";
            this.lvex_FileList.ShowItemToolTips = true;
            this.lvex_FileList.Size = new System.Drawing.Size(351, 79);
            this.lvex_FileList.TabIndex = 16;
            this.lvex_FileList.UseCompatibleStateImageBehavior = false;
            this.lvex_FileList.SelectedIndexChanged += new System.EventHandler(this.lvex_FileList_SelectedIndexChanged);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Enabled = false;
            this.btnDown.Image = global::obviBex.Properties.Resources.down;
            this.btnDown.Location = new System.Drawing.Point(363, 56);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(24, 23);
            this.btnDown.TabIndex = 14;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.Enabled = false;
            this.btnRemove.Image = global::obviBex.Properties.Resources.delete;
            this.btnRemove.Location = new System.Drawing.Point(363, 79);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(24, 23);
            this.btnRemove.TabIndex = 13;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Enabled = false;
            this.btnUp.Image = global::obviBex.Properties.Resources.up;
            this.btnUp.Location = new System.Drawing.Point(363, 33);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(24, 23);
            this.btnUp.TabIndex = 12;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.ForeColor = System.Drawing.Color.Transparent;
            this.btnBrowse.Image = global::obviBex.Properties.Resources.@add;
            this.btnBrowse.Location = new System.Drawing.Point(363, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(24, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // grpInstruction
            // 
            this.grpInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpInstruction.BackColor = System.Drawing.Color.Transparent;
            this.grpInstruction.Controls.Add(this.btnDIPSwitch);
            this.grpInstruction.Controls.Add(this.textBox2);
            this.grpInstruction.Controls.Add(this.textBox1);
            this.grpInstruction.Location = new System.Drawing.Point(215, 7);
            this.grpInstruction.Name = "grpInstruction";
            this.grpInstruction.Size = new System.Drawing.Size(393, 241);
            this.grpInstruction.TabIndex = 13;
            this.grpInstruction.TabStop = false;
            this.grpInstruction.Text = "Instructions";
            // 
            // btnDIPSwitch
            // 
            this.btnDIPSwitch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDIPSwitch.Location = new System.Drawing.Point(270, 218);
            this.btnDIPSwitch.Name = "btnDIPSwitch";
            this.btnDIPSwitch.Size = new System.Drawing.Size(124, 23);
            this.btnDIPSwitch.TabIndex = 19;
            this.btnDIPSwitch.Text = "DIP Switch Setting";
            this.btnDIPSwitch.UseVisualStyleBackColor = true;
            this.btnDIPSwitch.Visible = false;
            this.btnDIPSwitch.Click += new System.EventHandler(this.btnDIPSwitch_Click);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.White;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.ForeColor = System.Drawing.Color.Red;
            this.textBox2.Location = new System.Drawing.Point(8, 204);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(376, 31);
            this.textBox2.TabIndex = 13;
            this.textBox2.Text = "*Note: Please make sure your firmware file is compatiable for Flash Download. If not, it may damage the printer.";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(8, 19);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(376, 179);
            this.textBox1.TabIndex = 11;
            // 
            // grpboxProgress
            // 
            this.grpboxProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpboxProgress.Controls.Add(this.lvExProgress);
            this.grpboxProgress.Location = new System.Drawing.Point(215, 363);
            this.grpboxProgress.Margin = new System.Windows.Forms.Padding(2);
            this.grpboxProgress.Name = "grpboxProgress";
            this.grpboxProgress.Padding = new System.Windows.Forms.Padding(2);
            this.grpboxProgress.Size = new System.Drawing.Size(394, 139);
            this.grpboxProgress.TabIndex = 18;
            this.grpboxProgress.TabStop = false;
            this.grpboxProgress.Text = "Download Progress";
            // 
            // lvExProgress
            // 
            this.lvExProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvExProgress.Location = new System.Drawing.Point(8, 17);
            this.lvExProgress.Margin = new System.Windows.Forms.Padding(2);
            this.lvExProgress.Name = "lvExProgress";
            this.lvExProgress.ShowItemToolTips = true;
            this.lvExProgress.Size = new System.Drawing.Size(379, 115);
            this.lvExProgress.TabIndex = 0;
            this.lvExProgress.UseCompatibleStateImageBehavior = false;
            // 
            // FWDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(616, 566);
            this.Controls.Add(this.grpboxProgress);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grpInstruction);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FWDownload";
            this.Load += new System.EventHandler(this.FWDownload_Load);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.btnStartDownload, 0);
            this.Controls.SetChildIndex(this.lblMultiSelection, 0);
            this.Controls.SetChildIndex(this.listboxPrinters, 0);
            this.Controls.SetChildIndex(this.picboxPrinter, 0);
            this.Controls.SetChildIndex(this.lbModelName, 0);
            this.Controls.SetChildIndex(this.grpInstruction, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.grpboxProgress, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picboxPrinter)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.grpInstruction.ResumeLayout(false);
            this.grpInstruction.PerformLayout();
            this.grpboxProgress.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

}
