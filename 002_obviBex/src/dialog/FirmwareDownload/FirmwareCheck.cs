/*
 * Shows a printer's current firmware version next to a version taken from the names of firmware
 * files, then hands the result back to one of two owner dialogs. The constructors build and
 * localize the controls, store the owner, printer and path list, fill both version fields and show
 * an information message before the dialog appears. The downloading version comes from the first
 * file name whose leading characters form a four-part version, with a model-specific search as a
 * fallback. On OK, a BootFWDownload owner gets a message from comparing both versions with a
 * per-model cut-off, passed through its m_FirmwareChecking delegate. An FWDownload owner gets the
 * chosen version and emulation flag written into its fields, and Cancel reports "Cancel" to
 * whichever owner is set.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace obviBex.dialog.FirmwareDownload
{
    public class FirmwareCheck : System.Windows.Forms.Form
    {
        #region variables
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private Button butCancel;
        private Button butOk;
        private TextBox txtDownloadingFirmware;
        private TextBox txtCurrentFirmware;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Set only by the first constructor. Its null test in Init, butOk_Click and
        /// butCancel_Click chooses between the compare-and-invoke path and the FWDownload path.
        /// </summary>
        private BootFWDownload parent;
        /// <summary>
        /// Set only by the second constructor; used whenever parent is null.
        /// </summary>
        private FWDownload FWParent;
        /// <summary>
        /// Model picks the search pattern and the cut-off version; FirmwareVersion is read only
        /// when parent is set.
        /// </summary>
        private ObviBexer printer;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check is what keeps this
            // from throwing.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private CheckBox chkEmulation;
        private Label label3;
        #endregion

        #region Initialized Components
        /// <summary>
        /// Designer layout. uiLanguage later replaces most of these texts, but not butOk's "OK".
        /// ControlBox is false, so OK and Cancel are the only buttons that close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareCheck));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkEmulation = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.txtDownloadingFirmware = new System.Windows.Forms.TextBox();
            this.txtCurrentFirmware = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkEmulation);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.butCancel);
            this.groupBox1.Controls.Add(this.butOk);
            this.groupBox1.Controls.Add(this.txtDownloadingFirmware);
            this.groupBox1.Controls.Add(this.txtCurrentFirmware);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(358, 128);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Firmware Information";
            // 
            // chkEmulation
            // 
            this.chkEmulation.AutoSize = true;
            this.chkEmulation.Location = new System.Drawing.Point(186, 73);
            this.chkEmulation.Name = "chkEmulation";
            this.chkEmulation.Size = new System.Drawing.Size(44, 17);
            this.chkEmulation.TabIndex = 7;
            this.chkEmulation.Text = "Yes";
            this.chkEmulation.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Emulation Firmware:";
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(277, 99);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 5;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(196, 99);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 4;
            this.butOk.Text = "OK";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // txtDownloadingFirmware
            // 
            this.txtDownloadingFirmware.Location = new System.Drawing.Point(186, 47);
            this.txtDownloadingFirmware.Name = "txtDownloadingFirmware";
            this.txtDownloadingFirmware.Size = new System.Drawing.Size(166, 20);
            this.txtDownloadingFirmware.TabIndex = 3;
            // 
            // txtCurrentFirmware
            // 
            this.txtCurrentFirmware.Location = new System.Drawing.Point(186, 19);
            this.txtCurrentFirmware.Name = "txtCurrentFirmware";
            this.txtCurrentFirmware.Size = new System.Drawing.Size(166, 20);
            this.txtCurrentFirmware.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(155, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Downloading Firmware Version:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Current Printer Firmware:";
            // 
            // FirmwareCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(381, 152);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FirmwareCheck";
            this.Text = "Firmware Version";
            this.Load += new System.EventHandler(this.FirmwareCheck_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// list of firmware file paths
        /// </summary>
        private List<string> strs = new List<string>();
        #region Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public FirmwareCheck(BootFWDownload parent,ObviBexer printer , List<string> strs)
        {
            // Controls must exist before uiLanguage and Init touch them, and the fields must be
            // set before Init reads parent, printer and strs.
            InitializeComponent();
            this.parent = parent;
            this.printer = printer;
            this.strs = strs;
            uiLanguage();
            Init();
        }
        /// <summary>
        /// Second Constructor
        /// </summary>
        public FirmwareCheck(FWDownload parent, ObviBexer printer , List<string> strs)
        {
            InitializeComponent();
            this.FWParent = parent;
            this.printer = printer;
            this.strs = strs;
            uiLanguage();
            Init();
        }

        #endregion

        #region UILanguage
        /// <summary>
        /// language converter
        /// </summary>
        private void uiLanguage()
        {
            // Each label gets a trailing ":" added to its localized text.
            this.Text = Resources.MultiLanguage.LanguageStrings.Main_FirmwareVersion;

            this.chkEmulation.Text = Resources.MultiLanguage.LanguageStrings._Yes;
            this.butCancel.Text = Resources.MultiLanguage.LanguageStrings._Cancel;
            this.groupBox1.Text = Resources.MultiLanguage.LanguageStrings.FVFirmInformDZ;
            this.label1.Text = Resources.MultiLanguage.LanguageStrings.FVCurPrintFirmwareDZ + ":";
            this.label2.Text = Resources.MultiLanguage.LanguageStrings.FVDownlFirmwVersDZ + ":";
            this.label3.Text = Resources.MultiLanguage.LanguageStrings.FVEmulFirmwDZ + ":";
        }

        #endregion

        #region Methods
        /// <summary>
        /// The current version is read-only, but the downloading box stays editable, so a user can
        /// type a version when no file name yields one.
        /// </summary>
        private void Init()
        {
            txtCurrentFirmware.Enabled = false;

            if (parent != null)
            {
                // "N.A." is not empty, so the FWDownload path still passes the empty check in
                // butOk_Click. That path never compares versions.
                txtCurrentFirmware.Text = printer.FirmwareVersion;
            }
            else
            {
                txtCurrentFirmware.Text = "N.A.";
            }

            // The message box appears during construction, before the dialog itself is shown.
            CheckNewFirmwareVersion();
            MessageBox.Show(Resources.MultiLanguage.LanguageStrings.FCLongsentenceDZ, Resources.MultiLanguage.LanguageStrings.Main_FirmwareVersion, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// The first file that yields a version sets the text and ends the loop. If none does, the
        /// box stays empty and OK will refuse to proceed.
        /// </summary>
        private void CheckNewFirmwareVersion()
        {
            foreach (string str in strs)
            {
                // The last backslash-separated piece is the file name. Split always returns at
                // least one element, so a path without backslashes is used whole.
                string[] datax = str.Split(new Char[] { '\\' });
                if (datax.Length > 0)
                {
                    string lastword = datax[datax.Length - 1];
                    // Both prefixes are cut before either is tested, so file names shorter than
                    // 11 characters are skipped.
                    if (lastword.Length < 11)
                        continue;
                    string firstEightWords = lastword.Substring(0, 8);
                    string firstElevenWords = lastword.Substring(0, 11);

                    int resultx = 0;

                    if (int.TryParse(firstEightWords, out resultx))
                    {
                        string versionx = (("" + firstEightWords[0]) + firstEightWords[1]) + "." +
                                         firstEightWords[2] + firstEightWords[3] + "." +
                                         firstEightWords[4] + firstEightWords[5] + "." +
                                         firstEightWords[6] + firstEightWords[7];

                        txtDownloadingFirmware.Text = versionx;

                        break;
                    }
                    else
                    {
                        string[] firmwarex = firstElevenWords.Split(new Char[] { '.' });

                        if (firmwarex.Length == 4)
                        {
                            txtDownloadingFirmware.Text = (((firmwarex[0] + "." + firmwarex[1] + "." + firmwarex[2] + "." + firmwarex[3])));
                            break;
                        }

                        #region CL series, M59Series
                        else
                        {
                            // CL Series, M59Series
                            int indexx = 0;

                            // For any other model this break leaves the whole loop, not just this
                            // file, so later paths are not examined.
                            if (printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.M59Series))
                            {
                                indexx = lastword.IndexOf("05.00");
                            }
                            else if (printer.Model.Equals(ObviBexer.S84Series))
                            {
                                indexx = lastword.IndexOf("17");
                            }
                            else
                                break;

                            // A match at position 0 is not taken here, nor a match that leaves
                            // fewer than 11 characters in the name.
                            if (indexx > 0 && lastword.Length - indexx >= 11)
                            {
                                string firstEightWordsx = lastword.Substring(indexx, 8);
                                string firstElevenWordsx = lastword.Substring(indexx, 11);

                                resultx = 0;

                                // If neither test succeeds here, there is no break, and the loop
                                // moves on to the next path.
                                if (int.TryParse(firstEightWordsx, out resultx))
                                {
                                    string versionx = (("" + firstEightWordsx[0]) + firstEightWordsx[1]) + "." +
                                                     firstEightWordsx[2] + firstEightWordsx[3] + "." +
                                                     firstEightWordsx[4] + firstEightWordsx[5] + "." +
                                                     firstEightWordsx[6] + firstEightWordsx[7];

                                    txtDownloadingFirmware.Text = versionx;
                                    break;
                                }
                                else
                                {
                                    string[] firmwarexx = firstElevenWordsx.Split(new Char[] { '.' });

                                    if (firmwarexx.Length == 4)
                                    {
                                        txtDownloadingFirmware.Text = (((firmwarexx[0] + "." + firmwarexx[1] + "." + firmwarexx[2] + "." + firmwarexx[3])));
                                        break;
                                    }
                                }
                            }
                        }
                        #endregion CL series
                    }
                }
            }
        }
        #endregion
        #region Events

        /// <summary>
        /// Both fields must be non-empty; otherwise a message is shown and the dialog stays open.
        /// </summary>
        private void butOk_Click(object sender, EventArgs e)
        {
            if ((!string.IsNullOrEmpty(txtCurrentFirmware.Text)) &&
                (!string.IsNullOrEmpty(txtDownloadingFirmware.Text)))
            {
                if (parent != null)
                {
                    string downloadMssg = "";
                    try
                    {
                        // Any exception from the comparison is turned into the same text the
                        // comparison returns for mismatched formats.
                        downloadMssg = CompareFirmwareVersion();
                    }
                    catch (Exception)
                    {
                        downloadMssg = "Unable to compare as the firmware version is a different type.";
                    }

                    // Control.Invoke runs the owner's delegate on the owner's UI thread, with the
                    // result text as its only argument.
                    parent.Invoke(parent.m_FirmwareChecking, new object[] { downloadMssg });
                }
                else
                {
                    // The FWDownload owner gets the raw text and the checkbox state; chkEmulation
                    // affects only this path.
                    FWParent.downFirmware = txtDownloadingFirmware.Text;
                    FWParent.emulationFirmware = chkEmulation.Checked;
                }
                this.Close();
            }
            else
            {
                MessageBox.Show(Resources.MultiLanguage.LanguageStrings.FCPleaseKinlyFRMVerDZ, Resources.MultiLanguage.LanguageStrings.Main_IFConfPrint, MessageBoxButtons.OK, MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// return result
        /// </summary>
        private string CompareFirmwareVersion()
        {
            string[] currentFirmware = txtCurrentFirmware.Text.Split(new Char[] { '.' });
            string[] downloadingFirmware = txtDownloadingFirmware.Text.Split(new Char[] { '.' });
            string[] cutOffFirmware = GetCutOffFirmwareVersion();

            if (ValidFirmware(currentFirmware, downloadingFirmware, cutOffFirmware))
            {
                int checkCurrentResult = CheckCurrentAgainstCutOff(currentFirmware, cutOffFirmware);
                int checkDownloadingResult = CheckDownloadingAgainstCutOff(downloadingFirmware, cutOffFirmware);

                if (checkCurrentResult == 0 || checkDownloadingResult == 0)
                    return "Unable to compare as the firmware version is a different type.";
                else
                {
                    if (checkCurrentResult == checkDownloadingResult)
                        return "Same";
                    else if (checkCurrentResult > checkDownloadingResult)
                        return "You need the firmware file to convert from BIN to MOT.";
                    else if (checkCurrentResult < checkDownloadingResult)
                        return "You need the firmware file to convert from MOT to BIN.";
                    else
                        return "Unable to compare as the firmware version is a different type.";
                }
            }
            else
            {
                return "Unable to compare as the firmware version is a different type.";
            }
        }

        /// <summary>
        /// All three need exactly four parts, and their first two parts must match as strings, so
        /// "5" and "05" count as different.
        /// </summary>
        private bool ValidFirmware(string[] currentFirmware, string[] downloadingFirmware, string[] cutOffFirmware)
        {
            if (currentFirmware.Length == 4 &&
                downloadingFirmware.Length == 4 &&
                cutOffFirmware.Length == 4)
            {
                if (currentFirmware[0].Equals(downloadingFirmware[0]) && downloadingFirmware[0].Equals(cutOffFirmware[0]))
                {
                    if (currentFirmware[1].Equals(downloadingFirmware[1]) && downloadingFirmware[1].Equals(cutOffFirmware[1]))
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <returns>1: CB Format; 2: Japan Format, and 0: error</returns>
        private int CheckCurrentAgainstCutOff(string[] currentFirmware, string[] cutOffFirmware)
        {
            int firmwareUSBCABLEYear, firmwareCutOffYear, firmwareUSBCABLERelease, firmwareCutOffRelease;

            if (int.TryParse(currentFirmware[2], out firmwareUSBCABLEYear) &&
                int.TryParse(cutOffFirmware[2], out firmwareCutOffYear) &&
                int.TryParse(currentFirmware[3], out firmwareUSBCABLERelease) &&
                int.TryParse(cutOffFirmware[3], out firmwareCutOffRelease))
            {
                if (firmwareUSBCABLEYear == firmwareCutOffYear)
                {
                    if (firmwareUSBCABLERelease >= firmwareCutOffRelease)
                        return 2;
                    else
                        return 1;
                }
                else if (firmwareUSBCABLEYear > firmwareCutOffYear)
                    return 2;
                else
                    return 1;
            }
            else
                return 0;
        }

        /// <returns>1: CB Format; 2: Japan Format, and 0: error</returns>
        private int CheckDownloadingAgainstCutOff(string[] downloadingFirmware, string[] cutOffFirmware)
        {
            // Must apply the same rule as CheckCurrentAgainstCutOff; otherwise two identical
            // versions could fall into different classes and the comparison would report a
            // conversion between them.
            int firmwareDownloadingYear, firmwareCutOffYear, firmwareDownloadingRelease, firmwareCutOffRelease;

            if (int.TryParse(downloadingFirmware[2], out firmwareDownloadingYear) &&
                int.TryParse(cutOffFirmware[2], out firmwareCutOffYear) &&
                int.TryParse(downloadingFirmware[3], out firmwareDownloadingRelease) &&
                int.TryParse(cutOffFirmware[3], out firmwareCutOffRelease))
            {
                if (firmwareDownloadingYear == firmwareCutOffYear)
                {
                    if (firmwareDownloadingRelease >= firmwareCutOffRelease)
                        return 2;
                    else
                        return 1;
                }
                else if (firmwareDownloadingYear > firmwareCutOffYear)
                    return 2;
                else
                    return 1;
            }
            else
                return 0;
        }

        /// <summary>
        /// CL and M59 models get one cut-off. Every other model, S84 included, gets the other.
        /// </summary>
        private string[] GetCutOffFirmwareVersion()
        {
            // CL Series
            if (printer.Model.Equals(ObviBexer.CLSERIES) || printer.Model.Equals(ObviBexer.M59Series))
            {
                string firmwareCutOffVersion = "05.00.09.00";
                return firmwareCutOffVersion.Split(new Char[] { '.' });
            }
            else
            {
                string firmwareCutOffVersion = "17.00.01.01";
                return firmwareCutOffVersion.Split(new Char[] { '.' });
            }
        }

        /// <summary>
        /// The literal "Cancel" goes where a version or result would otherwise go, so owners have
        /// to tell it apart from those values.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            if (parent != null)
            {
                parent.Invoke(parent.m_FirmwareChecking, new object[] { "Cancel" });
            }
            else
            {
                FWParent.downFirmware = "Cancel";
            }
            this.Close();
        }

        /// <summary>
        /// All setup runs in the constructor before Load fires; this handler adds nothing.
        /// </summary>
        private void FirmwareCheck_Load(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
