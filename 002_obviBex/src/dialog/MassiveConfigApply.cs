/*
 * A Windows Forms dialog that sends one printer configuration file to many printers at once. The
 * user picks a model and a file, and a scope radio button fills the printer list. Each selection
 * change calls initDisp, which asks the parent Main form for matching printers through its
 * m_SelTreeviewPrinter delegate. Each list row keeps its printer object in Tag and a status text
 * in its second column. Apply builds a PrinterProfile from the file and sends its command to every
 * selected printer, writing each printer's result into its row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using obviBex.Resources.MultiLanguage;
using obviBex.Utils;

namespace obviBex.dialog
{
    public class MassiveConfigApply : Form
    {
        /// <summary>
        /// Owner form whose m_SelTreeviewPrinter delegate supplies the printer lists. initDisp
        /// calls it through Invoke.
        /// </summary>
        private Main parent;
        /// <summary>
        /// Printer the dialog was opened for, or null. When null, initRadio disables the two
        /// folder-based scopes and selects "All Printers".
        /// </summary>
        private ObviBexer printer;
        private IContainer components;
        private GroupBox groupBox1;
        private Label label1;
        private GroupBox groupBoxConfigfile;
        private ComboBox modelCombo;
        private Button btnBrowse;
        private TextBox txtConfigFilename;
        private Label label3;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private RadioButton radioAllSubFolder;
        private RadioButton radioSameLevel;
        private RadioButton radioAll;
        private Label label2;
        private Button btnApply;
        private Button btnClose;
        private Button btnSelectAll;
        private ListView lvPrinters;
        private Button btnSelectNone;
        private PictureBox pictureBox;
        /// <summary>
        /// Model name read from the chosen file, or "" when no file was read or the read failed.
        /// btnApply_Click compares it with the selected model before sending.
        /// </summary>
        private string ConfigLoadedModel = "";

        public MassiveConfigApply(Main pparent, ObviBexer pprinter)
        {
            this.InitializeComponent();
            this.parent = pparent;
            this.printer = pprinter;
            // Two columns: printer name and status. The status column is SubItems[1], which
            // PopulatePrinters, clearStatusTexts and btnApply_Click all index.
            this.lvPrinters.Columns.Add(LanguageStrings.FontDownload_Printers, 200);
            this.lvPrinters.Columns.Add(LanguageStrings.FWDownload_Status, 500);
            if (CommonUtilities.OkiDataVersion)
            {
                this.ListOkiPrinters();
                this.Icon = obviBex.Properties.Resources.okiIcon;
            }
            else
            {
                this.Icon = obviBex.Properties.Resources.icon1;
            }
            // No file is chosen yet and the list is empty, so Apply starts disabled.
            this.btnApply.Enabled = this.isValid();
            this.ChangeUILangauge();
        }

        private void MassiveConfigApply_Load(object sender, EventArgs e)
        {
            // Replaces whatever model items the designer or ListOkiPrinters added with
            // ObviBexer.SupportedPrinters.
            this.modelCombo.Items.Clear();
            this.modelCombo.Items.AddRange(ObviBexer.SupportedPrinters);
            this.initRadio();
        }

        /// <summary>
        /// Setting SelectedIndex raises modelCombo_SelectedIndexChanged, and checking a radio
        /// raises its CheckedChanged handler. Both paths end in initDisp, so the list is filled
        /// here without a direct call.
        /// </summary>
        private void initRadio()
        {
            if (this.printer == null)
            {
                this.modelCombo.SelectedIndex = 0;
                this.radioAll.Checked = true;
                this.radioAllSubFolder.Enabled = false;
                this.radioSameLevel.Enabled = false;
            }
            else
            {
                // FindStringExact returns -1 when the printer's model is not in the list, and that
                // leaves nothing selected.
                this.modelCombo.SelectedIndex = this.modelCombo.FindStringExact(this.printer.Model);
                this.radioSameLevel.Checked = true;
            }
        }

        /// <summary>
        /// Maps the checked scope to the code passed to the parent's delegate with the model name:
        /// 1 for all printers, 2 for the current folder only (needs a printer), 3 for the current
        /// folder and subfolders. If no branch matches, the list keeps its previous rows.
        /// </summary>
        private void initDisp()
        {
            List<ObviBexer> list = null;
            if (this.modelCombo.SelectedItem == null)
            {
                return;
            }
            if (this.radioSameLevel.Checked && this.printer != null)
            {
                // Invoke runs the delegate on the parent's UI thread and returns its result, which
                // is cast to the printer list.
                list = (List<ObviBexer>)this.parent.Invoke(this.parent.m_SelTreeviewPrinter, new object[]
                {
                    this.modelCombo.SelectedItem.ToString(),
                    2
                });
            }
            else if (this.radioAll.Checked && this.modelCombo.SelectedIndex != -1)
            {
                list = (List<ObviBexer>)this.parent.Invoke(this.parent.m_SelTreeviewPrinter, new object[]
                {
                    this.modelCombo.SelectedItem.ToString(),
                    1
                });
            }
            else if (this.radioAllSubFolder.Checked && this.modelCombo.SelectedIndex != -1)
            {
                list = (List<ObviBexer>)this.parent.Invoke(this.parent.m_SelTreeviewPrinter, new object[]
                {
                    this.modelCombo.SelectedItem.ToString(),
                    3
                });
            }
            if (list != null)
            {
                this.PopulatePrinters(list);
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch. Earlier rows, selections and status texts are all
        /// dropped.
        /// </summary>
        private void PopulatePrinters(List<ObviBexer> plist)
        {
            this.lvPrinters.Items.Clear();
            foreach (ObviBexer current in plist)
            {
                ListViewItem listViewItem = this.lvPrinters.Items.Add(MassiveConfigApply.getPrinterDisplayName(current));
                // Adds an empty status cell so that SubItems[1] exists for every row.
                listViewItem.SubItems.Add("");
                // The last item is the row just added. Its Tag is what GetSelectedPrinters reads
                // back.
                this.lvPrinters.Items[this.lvPrinters.Items.Count - 1].Tag = current;
            }
        }

        /// <summary>
        /// Builds the row text from the printer name and its connection. For example, a parallel
        /// printer named Front on port 1 gives "Front ( Port: LPT1)". An interface type not listed
        /// here gives "". btnApply_Click finds rows again by this text, so two printers with the
        /// same text resolve to the first matching row.
        /// </summary>
        public static string getPrinterDisplayName(ObviBexer prn)
        {
            string result = "";
            if (prn.InterfaceType.Equals("LAN INTERFACE"))
            {
                result = prn.PsName + " ( IP: " + prn.IpAddr + ")";
            }
            else if (prn.InterfaceType.Equals("SERIAL INTERFACE"))
            {
                result = prn.PsName + " ( Port: " + prn.SerialCommSetting.PortName + ")";
            }
            else if (prn.InterfaceType.Equals("PARALLEL INTERFACE"))
            {
                result = prn.PsName + " ( Port: LPT" + prn.Port + ")";
            }
            else if (prn.InterfaceType.Equals("USB INTERFACE"))
            {
                result = prn.PsName + " ( USB Port: " + USBHelper.GetPortDisplay(prn.Port) + ")";
            }
            return result;
        }

        private void ListOkiPrinters()
        {
            this.modelCombo.Items.Clear();
            this.modelCombo.Items.Add("OKIT400 Series");
            this.modelCombo.Items.Add("OKIT410 Series");
            this.modelCombo.Items.Add("LE8xx Series");
        }

        private void modelCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.updatePicture();
            this.initDisp();
        }

        private void lvPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnApply.Enabled = this.isValid();
        }

        /// <summary>
        /// Expects a selected model. SelectedItem.ToString() is called without a null check.
        /// </summary>
        private void updatePicture()
        {
            string model = this.modelCombo.SelectedItem.ToString();
            this.pictureBox.Image = CommonUtilities.GetPrinterThumbImgbyModel(model);
        }

        /// <summary>
        /// Stores the chosen path even when the model cannot be read from it, so Apply can still
        /// become enabled.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = LanguageStrings.MassiveConfigApply_OpenPrnCfgFile;
            openFileDialog.InitialDirectory = "c:\\";
            openFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                if (fileName == null || fileName.Equals(""))
                {
                    MessageBox.Show(LanguageStrings.Main_InvalidFilename, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    this.txtConfigFilename.Text = openFileDialog.FileName;
                    this.groupBoxConfigfile.Text = LanguageStrings.MassiveConfigApply_SelCfgApply;
                    // Cleared before the read, so a failed parse leaves "" and the group header
                    // shows no model suffix.
                    this.ConfigLoadedModel = "";
                    if (File.Exists(openFileDialog.FileName))
                    {
                        try
                        {
                            this.ConfigLoadedModel = MassiveConfigApply.GetModelFromConfigFile(openFileDialog.FileName);
                            GroupBox configGroup = this.groupBoxConfigfile;
                            // The header text was just reset to the localized base on the line
                            // above, so only one "[model]" suffix is ever present.
                            configGroup.Text = configGroup.Text + " [" + this.ConfigLoadedModel + "]";
                        }
                        catch (XmlException ex)
                        {
                            MessageBox.Show(ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
            this.btnApply.Enabled = this.isValid();
        }

        /// <summary>
        /// Returns the value of the last attribute on the first element named "model", matched
        /// without regard to case. For example, &lt;Model name="CT Series"/&gt; gives "CT Series".
        /// If that element has no attributes, the reader stays on the element and the element's
        /// empty Value is returned. A file with no such element gives "". XmlException is not
        /// caught here. The reader is closed in the finally block and the exception reaches the
        /// caller.
        /// </summary>
        public static string GetModelFromConfigFile(string filename)
        {
            XmlTextReader xmlTextReader = new XmlTextReader(filename);
            // A null resolver keeps the reader from fetching external resources such as DTDs.
            xmlTextReader.XmlResolver = null;
            string result = "";
            try
            {
                while (xmlTextReader.Read())
                {
                    if (xmlTextReader.NodeType == XmlNodeType.Element && xmlTextReader.Name.ToLower() == "model")
                    {
                        // Each call moves to the next attribute. The loop stops on the last one,
                        // which is the one whose Value is read.
                        while (xmlTextReader.MoveToNextAttribute()) { }
                        result = xmlTextReader.Value;
                        break;
                    }
                }
            }
            finally
            {
                xmlTextReader.Close();
            }
            return result;
        }

        /// <summary>
        /// Apply needs at least one selected row and a chosen file. Whether the file exists is
        /// checked only when Apply is clicked.
        /// </summary>
        private bool isValid()
        {
            return this.lvPrinters.SelectedItems.Count > 0 && this.txtConfigFilename.Text.Length > 0;
        }

        private void radioAll_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing in this class disables the combo, so this only restores a state set
            // elsewhere.
            this.modelCombo.Enabled = true;
            this.initDisp();
        }

        private void radioSameLevel_CheckedChanged(object sender, EventArgs e)
        {
            this.initDisp();
        }

        private void radioAllSubFolder_CheckedChanged(object sender, EventArgs e)
        {
            this.initDisp();
        }

        /// <summary>
        /// Each Selected change raises lvPrinters_SelectedIndexChanged, which re-evaluates Apply.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem listViewItem in this.lvPrinters.Items)
            {
                listViewItem.Selected = true;
            }
        }

        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem listViewItem in this.lvPrinters.Items)
            {
                listViewItem.Selected = false;
            }
        }

        /// <summary>
        /// Asks for up to two confirmations. The first appears only when the file's model differs
        /// from the selected one, including when no model was read (""). A single PrinterProfile is
        /// built from the first selected printer and the file path, then reused for every printer.
        /// A send that throws shows its exception message as that row's status instead of stopping
        /// the loop.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (this.ConfigLoadedModel != this.modelCombo.SelectedItem.ToString() && DialogResult.Cancel == MessageBox.Show(LanguageStrings.MassiveConfigApply_ApplyQ1 + Environment.NewLine + LanguageStrings.MassiveConfigApply_ApplyQ2, LanguageStrings.MassiveConfigApply_ApplyQ3, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand))
            {
                return;
            }
            // Clears the previous run's results first, so every row shown afterwards belongs to
            // this run.
            this.clearStatusTexts();
            if (!File.Exists(this.txtConfigFilename.Text))
            {
                MessageBox.Show(LanguageStrings.MassiveConfigApply_CfgNotExist, LanguageStrings.MassiveConfigApply_FilenotFound, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            List<ObviBexer> selectedPrinters = this.GetSelectedPrinters();
            if (selectedPrinters.Count == 0)
            {
                return;
            }
            if (DialogResult.Yes != MessageBox.Show(LanguageStrings.MassiveConfigApply_ApplyAllQ1 + Environment.NewLine + LanguageStrings.MassiveConfigApply_ComfirmQ, LanguageStrings.MassiveConfigApply_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }
            PrinterProfile printerProfile = null;
            foreach (ObviBexer current in selectedPrinters)
            {
                if (printerProfile == null)
                {
                    printerProfile = new PrinterProfile(current, this.txtConfigFilename.Text);
                }
                string text = "";
                try
                {
                    text = CommonUtilities.setPGCommand(current, printerProfile.getCmd());
                }
                catch (Exception ex)
                {
                    text = ex.Message;
                }
                ListViewItem listViewItem = this.lvPrinters.FindItemWithText(MassiveConfigApply.getPrinterDisplayName(current));
                if (listViewItem != null)
                {
                    listViewItem.SubItems[1].Text = text;
                    // Matches "Success" and "success" alike. Every other result stays black, the
                    // colour clearStatusTexts set.
                    if (text.IndexOf("uccess") >= 0)
                    {
                        listViewItem.ForeColor = Color.Green;
                    }
                }
            }
            MessageBox.Show(LanguageStrings.MassiveConfigApply_OperationCompleted, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Deselecting every row also disables Apply through the selection event, so another
            // run needs a new selection.
            this.btnSelectNone_Click(null, null);
        }

        /// <summary>
        /// Rows keep their insertion order, so the first printer here decides the profile built in
        /// btnApply_Click.
        /// </summary>
        private List<ObviBexer> GetSelectedPrinters()
        {
            List<ObviBexer> list = new List<ObviBexer>();
            foreach (ListViewItem listViewItem in this.lvPrinters.SelectedItems)
            {
                list.Add((ObviBexer)listViewItem.Tag);
            }
            return list;
        }

        private void clearStatusTexts()
        {
            foreach (ListViewItem listViewItem in this.lvPrinters.Items)
            {
                listViewItem.SubItems[1].Text = "";
                listViewItem.ForeColor = Color.Black;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Overwrites the designer's English texts with localized strings. The constructor calls it
        /// after InitializeComponent, so these texts take effect.
        /// </summary>
        private void ChangeUILangauge()
        {
            this.Text = LanguageStrings.MassiveConfigApply_ApplyPrnConf;
            this.btnClose.Text = LanguageStrings.CTInterfaceConf_Close;
            this.btnApply.Text = LanguageStrings.MassiveConfigApply_Apply;
            this.groupBox3.Text = LanguageStrings.MassiveConfigApply_SelPrns;
            this.btnSelectNone.Text = LanguageStrings.MassiveConfigApply_SelNone;
            this.btnSelectAll.Text = LanguageStrings.MassiveConfigApply_SelAll;
            this.groupBox4.Text = LanguageStrings.MassiveConfigApply_Selby;
            this.radioAllSubFolder.Text = LanguageStrings.MassiveConfigApply_CurNSubFolders;
            this.radioSameLevel.Text = LanguageStrings.MassiveConfigApply_OnlyCurrentFolder;
            this.radioAll.Text = LanguageStrings.MassiveConfigApply_AllPrinters;
            this.label2.Text = LanguageStrings.MassiveConfigApply_PrnList;
            this.groupBoxConfigfile.Text = LanguageStrings.MassiveConfigApply_SelCfgApply;
            this.btnBrowse.Text = LanguageStrings.FWDownload_LM_Browse;
            this.label3.Text = LanguageStrings.MassiveConfigApply_Confgile;
            this.groupBox1.Text = LanguageStrings.MassiveConfigApply_SelModel;
            this.label1.Text = LanguageStrings.MassiveConfigApply_PrnModel;
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The model list and icon set here are replaced later,
        /// by MassiveConfigApply_Load and by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MassiveConfigApply));
            this.groupBox1 = new GroupBox();
            this.pictureBox = new PictureBox();
            this.modelCombo = new ComboBox();
            this.label1 = new Label();
            this.groupBoxConfigfile = new GroupBox();
            this.btnBrowse = new Button();
            this.txtConfigFilename = new TextBox();
            this.label3 = new Label();
            this.groupBox3 = new GroupBox();
            this.btnSelectNone = new Button();
            this.lvPrinters = new ListView();
            this.btnSelectAll = new Button();
            this.groupBox4 = new GroupBox();
            this.radioAllSubFolder = new RadioButton();
            this.radioSameLevel = new RadioButton();
            this.radioAll = new RadioButton();
            this.label2 = new Label();
            this.btnApply = new Button();
            this.btnClose = new Button();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox).BeginInit();
            this.groupBoxConfigfile.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();

            this.groupBox1.Controls.Add(this.pictureBox);
            this.groupBox1.Controls.Add(this.modelCombo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(568, 73);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select Model";

            this.pictureBox.Location = new Point(477, 8);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(76, 64);
            this.pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 5;
            this.pictureBox.TabStop = false;

            this.modelCombo.DropDownHeight = 133;
            this.modelCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.modelCombo.FormattingEnabled = true;
            this.modelCombo.IntegralHeight = false;
            this.modelCombo.Items.AddRange(new object[]
            {
                "CG2 Series",
                "CG4 Series",
                "CL Series",
                "CL6xx Series",
                "CT Series",
                "CZ4 Series",
                "DR308e",
                "GL Series",
                "GT Series",
                "HR2 Series",
                "LM Series",
                "MB200i",
                "MB400i",
                "M-10e",
                "M84Pro Series",
                "M84xxSe Series",
                "S84 Series",
                "TG3 Series"
            });
            this.modelCombo.Location = new Point(81, 31);
            this.modelCombo.Name = "modelCombo";
            this.modelCombo.Size = new Size(116, 21);
            this.modelCombo.TabIndex = 4;
            this.modelCombo.SelectedIndexChanged += new EventHandler(this.modelCombo_SelectedIndexChanged);

            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Printer Model";

            this.groupBoxConfigfile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxConfigfile.Controls.Add(this.btnBrowse);
            this.groupBoxConfigfile.Controls.Add(this.txtConfigFilename);
            this.groupBoxConfigfile.Controls.Add(this.label3);
            this.groupBoxConfigfile.Location = new Point(7, 81);
            this.groupBoxConfigfile.Name = "groupBoxConfigfile";
            this.groupBoxConfigfile.Size = new Size(568, 61);
            this.groupBoxConfigfile.TabIndex = 1;
            this.groupBoxConfigfile.TabStop = false;
            this.groupBoxConfigfile.Text = "Select Configuration File to apply";

            this.btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrowse.Location = new Point(487, 23);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(75, 23);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);

            this.txtConfigFilename.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtConfigFilename.Location = new Point(100, 25);
            this.txtConfigFilename.MinimumSize = new Size(378, 4);
            this.txtConfigFilename.Name = "txtConfigFilename";
            this.txtConfigFilename.ReadOnly = true;
            this.txtConfigFilename.Size = new Size(378, 20);
            this.txtConfigFilename.TabIndex = 4;

            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(5, 27);
            this.label3.Name = "label3";
            this.label3.Size = new Size(88, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Configuration File";

            this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.btnSelectNone);
            this.groupBox3.Controls.Add(this.lvPrinters);
            this.groupBox3.Controls.Add(this.btnSelectAll);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new Point(7, 145);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(568, 282);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Select Printers";

            this.btnSelectNone.Location = new Point(99, 176);
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new Size(75, 23);
            this.btnSelectNone.TabIndex = 18;
            this.btnSelectNone.Text = "Select None";
            this.btnSelectNone.UseVisualStyleBackColor = true;
            this.btnSelectNone.Click += new EventHandler(this.btnSelectNone_Click);

            this.lvPrinters.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvPrinters.FullRowSelect = true;
            this.lvPrinters.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvPrinters.HideSelection = false;
            this.lvPrinters.Location = new Point(180, 32);
            this.lvPrinters.Name = "lvPrinters";
            this.lvPrinters.Size = new Size(382, 244);
            this.lvPrinters.TabIndex = 17;
            this.lvPrinters.UseCompatibleStateImageBehavior = false;
            this.lvPrinters.View = View.Details;
            this.lvPrinters.SelectedIndexChanged += new EventHandler(this.lvPrinters_SelectedIndexChanged);

            this.btnSelectAll.Location = new Point(97, 147);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new Size(75, 23);
            this.btnSelectAll.TabIndex = 16;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);

            this.groupBox4.Controls.Add(this.radioAllSubFolder);
            this.groupBox4.Controls.Add(this.radioSameLevel);
            this.groupBox4.Controls.Add(this.radioAll);
            this.groupBox4.Location = new Point(8, 25);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(166, 92);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Select by";

            this.radioAllSubFolder.AutoSize = true;
            this.radioAllSubFolder.Location = new Point(6, 65);
            this.radioAllSubFolder.Name = "radioAllSubFolder";
            this.radioAllSubFolder.Size = new Size(153, 17);
            this.radioAllSubFolder.TabIndex = 2;
            this.radioAllSubFolder.TabStop = true;
            this.radioAllSubFolder.Text = "Current Folder + Subfolders";
            this.radioAllSubFolder.UseVisualStyleBackColor = true;
            this.radioAllSubFolder.CheckedChanged += new EventHandler(this.radioAllSubFolder_CheckedChanged);

            this.radioSameLevel.AutoSize = true;
            this.radioSameLevel.Location = new Point(6, 42);
            this.radioSameLevel.Name = "radioSameLevel";
            this.radioSameLevel.Size = new Size(115, 17);
            this.radioSameLevel.TabIndex = 1;
            this.radioSameLevel.TabStop = true;
            this.radioSameLevel.Text = "Only Current Folder";
            this.radioSameLevel.UseVisualStyleBackColor = true;
            this.radioSameLevel.CheckedChanged += new EventHandler(this.radioSameLevel_CheckedChanged);

            this.radioAll.AutoSize = true;
            this.radioAll.Location = new Point(6, 19);
            this.radioAll.Name = "radioAll";
            this.radioAll.Size = new Size(74, 17);
            this.radioAll.TabIndex = 0;
            this.radioAll.TabStop = true;
            this.radioAll.Text = "All Printers";
            this.radioAll.UseVisualStyleBackColor = true;
            this.radioAll.CheckedChanged += new EventHandler(this.radioAll_CheckedChanged);

            this.label2.AutoSize = true;
            this.label2.Location = new Point(180, 16);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Printer List";

            this.btnApply.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnApply.Location = new Point(214, 432);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(75, 23);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);

            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Location = new Point(295, 432);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(584, 464);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBoxConfigfile);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "MassiveConfigApply";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Applying Printer Configuration";
            this.Load += new EventHandler(this.MassiveConfigApply_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.pictureBox).EndInit();
            this.groupBoxConfigfile.ResumeLayout(false);
            this.groupBoxConfigfile.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
