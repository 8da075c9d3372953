/*
 * Shows and edits the RFID settings of a CL4NX printer in a Windows Forms dialog. The constructor
 * builds the controls, replaces their captions with localized strings, binds each drop-down to a
 * key/caption dictionary and fills in default values. The Load event and the Refresh button then
 * read the printer's configuration through ConfigurationGetter and copy it into the controls.
 * Submit and Clear turn the control states into "NAME:value" lines, BuildCommands wraps them in a
 * length-prefixed IF/PA command, and SendCommand delivers it over the printer's LAN, serial,
 * parallel or USB interface. Several selections enable or disable dependent controls, so only
 * settings that apply are edited and sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using obviBex.Properties;
using System.Text;
using System.Threading;
using System.Reflection;

using log4net;

namespace obviBex.dialog
{
    /// <summary>
    /// Dialog tied to the single ObviBexer passed to the constructor; every read and every command
    /// in this class targets that printer.
    /// </summary>
    public class CL4NXRFIDConf : Form
    {
        /// <summary>
        /// Logger keyed on this class's type; used here only to record exceptions raised while
        /// fetching the configuration.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components = null;

        private Label label30;
        private TextBox textBox1;
        private Label label34;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Button button2;
        private Label label35;
        private TextBox textBox2;
        private Button button3;
        private Label label48;
        private Button btnRefresh;
        private TextBox textBox6;
        private TextBox textBox7;
        private Label label104;
        private Label label105;
        private Label label106;
        private Label label107;
        private Label label108;
        private GroupBox groupBox2;
        private RadioButton radioButton6;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private Label label203;
        private Panel panel5;
        private TextBox txtRFID_COUNT_TOTAL;
        private ComboBox cboLENGTH_OF_PULSE;
        private GroupBox groupBox18;
        private RadioButton rdoRFID_ERROR_SLASH_ENABLED;
        private RadioButton rdoRFID_ERROR_SLASH_DISABLED;
        private Label label242;
        private Label label241;
        private Label label240;
        private Label label238;
        private Label label236;
        private Label label237;
        private Label label234;
        private Label label235;
        private Label label233;
        private Label label232;
        private Label label223;
        private ComboBox cboRFID_ERROR_OUTPUT;
        private Label label222;
        private TextBox txtANTENNA_POWERREAD;
        private Label label221;
        private TextBox txtANTENNA_POWERWRITE;
        private Label label220;
        private TextBox txtRFID_TAG_OFFSET;
        private Label label219;
        private Label label218;
        private TextBox txtMAX_RETRY_LABEL;
        private ComboBox cboRFID_LABEL_DATA;
        private ComboBox cboRFID_PITCH;
        private Label label215;
        private Label label214;
        private Label label213;
        private TextBox txtREADER_VERSION;
        private Label label212;
        private TextBox txtREADER_MODEL;
        private Label label211;
        private Label label210;
        private Label label208;
        private TextBox txtRFID_COUNT_FAILURE;
        private Label label209;
        private TextBox txtRFID_COUNT_SUCCESS;
        private Label label206;
        private TextBox txtRFID_LIFE_COUNT_TOTAL;
        private Label label207;
        private TextBox txtRFID_LIFE_COUNT_FAILURE;
        private Label label205;
        private TextBox txtRFID_LIFE_COUNT_SUCCESS;
        private Label label204;
        private Button btnSetRFID;
        private Button btnCounterClear;
        private GroupBox groupBox19;
        private RadioButton rdoMCS_SERIALIZE_ENABLED;
        private RadioButton rdoMCS_SERIALIZE_DISABLED;
        private Label label224;
        private Label label227;
        private Label label226;
        private Label label225;
        private ComboBox cboMCS_PREFIX_DIGIT;
        private ComboBox cboTAG_CHIP_MAKER;
        private Label label231;
        private GroupBox grpBoxPreEncodingTag;
        private RadioButton rdoPREENCODED_TAG_ENABLED;
        private RadioButton rdoPREENCODED_TAG_DISABLED;
        private ComboBox cboASSIGN_PREFIX;
        private Label label230;
        private ComboBox cboINPUT_PREFIX;
        private Label label229;
        private Label label228;
        private ComboBox cboDATA_TO_RECORD;
        private GroupBox groupBox21;
        private RadioButton rdoLOG_RFID_DATA_ENABLED;
        private RadioButton rdoLOG_RFID_DATA_DISABLED;

        /// <summary>
        /// Printer chosen by the caller. Its Model decides whether loading happens,
        /// StandardProtocol decides whether command text is converted, and InterfaceType picks the
        /// transport.
        /// </summary>
        private ObviBexer printer;
        /// <summary>
        /// Result of the latest fetch in LoadCL4NX. It is set to null before each fetch, so a
        /// failed fetch leads to the error branch instead of showing an older result.
        /// </summary>
        private ConfigurationGetter config;

        // for iB configuration
        Dictionary<string, string> ibpairing = new Dictionary<string, string>();

        // iB dictionary
        readonly Dictionary<string, string> IBDictRFID_PITCH = new Dictionary<string, string>();
        /// <summary>
        /// Filled by LoadDropdownCL4NX with keys "0", "1", ... in insertion order and bound as
        /// combo box data sources. Because the rest of the form treats SelectedIndex as the printer
        /// code, each entry's position must equal its key.
        /// </summary>
        readonly Dictionary<string, string> IBDictRFID_LABEL_DATA = new Dictionary<string, string>();
        readonly Dictionary<string, string> IBDictRFID_VERIFY = new Dictionary<string, string>();
        readonly Dictionary<string, string> IBDictRFID_ERROR_SLASH = new Dictionary<string, string>();
        readonly Dictionary<string, string> IBDictRFID_ERROR_OUTPUT = new Dictionary<string, string>();
        readonly Dictionary<string, string> IBDictLENGTH_OF_PULSE = new Dictionary<string, string>();

        readonly Dictionary<string, string> IBDictMCS_SERIALIZE = new Dictionary<string, string>();
        /// <summary>
        /// Caption tables for the serialization drop-downs; their selections are sent only while
        /// MCS serialization is enabled.
        /// </summary>
        readonly Dictionary<string, string> IBDictTAG_CHIP_MAKER = new Dictionary<string, string>();
        readonly Dictionary<string, string> IBDictPREENCODED_TAG = new Dictionary<string, string>();
        readonly Dictionary<string, string> IBDictMCS_PREFIX_DIGIT = new Dictionary<string, string>();
        readonly Dictionary<string, string> IBDictASSIGN_PREFIX = new Dictionary<string, string>();
        readonly Dictionary<string, string> IBDictINPUT_PREFIX = new Dictionary<string, string>();
        readonly Dictionary<string, string> IBDictLOG_RFID_DATA = new Dictionary<string, string>();



        /// <summary>
        /// Keys 0 to 2 map to BOTH, EPC and TID; the selection is sent only while RFID data logging
        /// is enabled.
        /// </summary>
        readonly Dictionary<string, string> IBDictDATA_TO_RECORD = new Dictionary<string, string>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="selprinter"></param>
        public CL4NXRFIDConf(ObviBexer selprinter)
        {
            // Must run first, because every later step writes to the controls it creates.
            InitializeComponent();
            printer = selprinter;
            // Overwrites the designer captions with strings from the language resources.
            ChangeUILangauge();

            // The global RalmeVexVersion flag selects the window icon, replacing the one loaded
            // from resources in InitializeComponent.
            if (CommonUtilities.RalmeVexVersion)
            {
                Icon = Properties.Resources.okiIcon;
            }
            else
            {
                Icon = Properties.Resources.icon1;
            }

            // Must precede LoadDefaultCL4NX, whose SelectedIndex values refer to the bound lists,
            // for example index 3 of cboMCS_PREFIX_DIGIT is "3 bits". The dictionaries are filled
            // with Add, which throws on a key already present, so this runs once per instance.
            LoadDropdownCL4NX();
            // These defaults stay visible until the Load event reads the printer. They remain if
            // the printer model is unknown.
            LoadDefaultCL4NX();
        }

        /// <summary>
        /// Releases the designer components when disposing from code, then lets Form release its
        /// own resources.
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
        /// Creates and places the controls and wires the event handlers for Refresh, Submit, Clear,
        /// the retry-mode and error-output drop-downs, and the serialization and logging radio
        /// buttons. Content inside panel5 reaches y=723 while the panel is 412 pixels tall, so
        /// AutoScroll gives it a scrollbar. The combo boxes get four placeholder items that
        /// LoadDropdownCL4NX removes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CL4NXRFIDConf));
            this.label30 = new Label();
            this.textBox1 = new TextBox();
            this.label34 = new Label();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.button2 = new Button();
            this.label35 = new Label();
            this.textBox2 = new TextBox();
            this.button3 = new Button();
            this.label48 = new Label();
            this.btnRefresh = new Button();
            this.textBox6 = new TextBox();
            this.textBox7 = new TextBox();
            this.label104 = new Label();
            this.label105 = new Label();
            this.label106 = new Label();
            this.label107 = new Label();
            this.label108 = new Label();
            this.groupBox2 = new GroupBox();
            this.radioButton6 = new RadioButton();
            this.radioButton7 = new RadioButton();
            this.radioButton8 = new RadioButton();
            this.label203 = new Label();
            this.panel5 = new Panel();
            this.label229 = new Label();
            this.label228 = new Label();
            this.cboDATA_TO_RECORD = new ComboBox();
            this.groupBox21 = new GroupBox();
            this.rdoLOG_RFID_DATA_ENABLED = new RadioButton();
            this.rdoLOG_RFID_DATA_DISABLED = new RadioButton();
            this.groupBox19 = new GroupBox();
            this.rdoMCS_SERIALIZE_ENABLED = new RadioButton();
            this.rdoMCS_SERIALIZE_DISABLED = new RadioButton();
            this.label224 = new Label();
            this.label227 = new Label();
            this.label226 = new Label();
            this.label225 = new Label();
            this.cboMCS_PREFIX_DIGIT = new ComboBox();
            this.cboTAG_CHIP_MAKER = new ComboBox();
            this.label231 = new Label();
            this.grpBoxPreEncodingTag = new GroupBox();
            this.rdoPREENCODED_TAG_ENABLED = new RadioButton();
            this.rdoPREENCODED_TAG_DISABLED = new RadioButton();
            this.cboASSIGN_PREFIX = new ComboBox();
            this.label230 = new Label();
            this.cboINPUT_PREFIX = new ComboBox();
            this.btnCounterClear = new Button();
            this.txtRFID_COUNT_TOTAL = new TextBox();
            this.cboLENGTH_OF_PULSE = new ComboBox();
            this.groupBox18 = new GroupBox();
            this.rdoRFID_ERROR_SLASH_ENABLED = new RadioButton();
            this.rdoRFID_ERROR_SLASH_DISABLED = new RadioButton();
            this.label242 = new Label();
            this.label241 = new Label();
            this.label240 = new Label();
            this.label238 = new Label();
            this.label236 = new Label();
            this.label237 = new Label();
            this.label234 = new Label();
            this.label235 = new Label();
            this.label233 = new Label();
            this.label232 = new Label();
            this.label223 = new Label();
            this.cboRFID_ERROR_OUTPUT = new ComboBox();
            this.label222 = new Label();
            this.txtANTENNA_POWERREAD = new TextBox();
            this.label221 = new Label();
            this.txtANTENNA_POWERWRITE = new TextBox();
            this.label220 = new Label();
            this.txtRFID_TAG_OFFSET = new TextBox();
            this.label219 = new Label();
            this.label218 = new Label();
            this.txtMAX_RETRY_LABEL = new TextBox();
            this.cboRFID_LABEL_DATA = new ComboBox();
            this.cboRFID_PITCH = new ComboBox();
            this.label215 = new Label();
            this.label214 = new Label();
            this.label213 = new Label();
            this.txtREADER_VERSION = new TextBox();
            this.label212 = new Label();
            this.txtREADER_MODEL = new TextBox();
            this.label211 = new Label();
            this.label210 = new Label();
            this.label208 = new Label();
            this.txtRFID_COUNT_FAILURE = new TextBox();
            this.label209 = new Label();
            this.txtRFID_COUNT_SUCCESS = new TextBox();
            this.label206 = new Label();
            this.txtRFID_LIFE_COUNT_TOTAL = new TextBox();
            this.label207 = new Label();
            this.txtRFID_LIFE_COUNT_FAILURE = new TextBox();
            this.label205 = new Label();
            this.txtRFID_LIFE_COUNT_SUCCESS = new TextBox();
            this.label204 = new Label();
            this.btnSetRFID = new Button();
            this.groupBox2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.grpBoxPreEncodingTag.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.SuspendLayout();
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point(211, 52);
            this.label30.Name = "label30";
            this.label30.Size = new Size(103, 14);
            this.label30.TabIndex = 7;
            this.label30.Text = "(010-200) [1=50ns] ";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(152, 48);
            this.textBox1.MaxLength = 3;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(57, 20);
            this.textBox1.TabIndex = 6;
            // 
            // label34
            // 
            this.label34.Location = new Point(15, 54);
            this.label34.Name = "label34";
            this.label34.Size = new Size(134, 14);
            this.label34.TabIndex = 5;
            this.label34.Text = "Acknowledgement Length:";
            this.label34.TextAlign = ContentAlignment.MiddleRight;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(265, 15);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(111, 18);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Single-Item Buffer";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(150, 14);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(103, 18);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Multi-Item Buffer";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new Point(369, 79);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 25);
            this.button2.TabIndex = 2;
            this.button2.Text = "Set";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.Location = new Point(36, 18);
            this.label35.Name = "label35";
            this.label35.Size = new Size(115, 14);
            this.label35.TabIndex = 0;
            this.label35.Text = "Data Received Mode: ";
            this.label35.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(137, 6);
            this.textBox2.MaxLength = 15;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(97, 20);
            this.textBox2.TabIndex = 4;
            this.textBox2.Text = "192.168.1.1";
            this.textBox2.TextAlign = HorizontalAlignment.Right;
            // 
            // button3
            // 
            this.button3.Location = new Point(239, 4);
            this.button3.Name = "button3";
            this.button3.Size = new Size(52, 25);
            this.button3.TabIndex = 3;
            this.button3.Text = "Set";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new Point(2, 9);
            this.label48.Name = "label48";
            this.label48.Size = new Size(60, 14);
            this.label48.TabIndex = 0;
            this.label48.Text = "IP Address";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new Point(147, 449);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(75, 23);
            this.btnRefresh.TabIndex = 26;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // textBox6
            // 
            this.textBox6.Enabled = false;
            this.textBox6.Location = new Point(156, 53);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Size(147, 20);
            this.textBox6.TabIndex = 37;
            this.textBox6.Text = "0.0.0.0";
            // 
            // textBox7
            // 
            this.textBox7.Enabled = false;
            this.textBox7.Location = new Point(157, 83);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new Size(147, 20);
            this.textBox7.TabIndex = 38;
            this.textBox7.Text = "0.0.0.0";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new Point(15, 144);
            this.label104.Name = "label104";
            this.label104.Size = new Size(134, 13);
            this.label104.TabIndex = 40;
            this.label104.Text = " IPv6 DNS primary address";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new Point(52, 118);
            this.label105.Name = "label105";
            this.label105.Size = new Size(93, 13);
            this.label105.TabIndex = 39;
            this.label105.Text = "Ipv6 Subnet prefix";
            // 
            // label106
            // 
            this.label106.Location = new Point(26, 85);
            this.label106.Name = "label106";
            this.label106.Size = new Size(125, 16);
            this.label106.TabIndex = 36;
            this.label106.Text = "Ipv6 Default Router";
            this.label106.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label107
            // 
            this.label107.Location = new Point(34, 51);
            this.label107.Name = "label107";
            this.label107.Size = new Size(117, 20);
            this.label107.TabIndex = 35;
            this.label107.Text = " IPv6 address";
            this.label107.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label108
            // 
            this.label108.Location = new Point(31, 21);
            this.label108.Name = "label108";
            this.label108.Size = new Size(118, 24);
            this.label108.TabIndex = 33;
            this.label108.Text = "DHCPv4 setting";
            this.label108.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton6);
            this.groupBox2.Controls.Add(this.radioButton7);
            this.groupBox2.Controls.Add(this.radioButton8);
            this.groupBox2.Location = new Point(154, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(233, 35);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new Point(152, 11);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new Size(60, 17);
            this.radioButton6.TabIndex = 30;
            this.radioButton6.Text = "Disable";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Checked = true;
            this.radioButton7.Location = new Point(18, 9);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new Size(58, 17);
            this.radioButton7.TabIndex = 28;
            this.radioButton7.TabStop = true;
            this.radioButton7.Text = "Enable";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new Point(86, 9);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new Size(60, 17);
            this.radioButton8.TabIndex = 29;
            this.radioButton8.Text = "Disable";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // label203
            // 
            this.label203.AutoSize = true;
            this.label203.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label203.ForeColor = Color.Navy;
            this.label203.Location = new Point(4, 8);
            this.label203.Name = "label203";
            this.label203.Size = new Size(105, 19);
            this.label203.TabIndex = 44;
            this.label203.Text = "RFID Setting";
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.label229);
            this.panel5.Controls.Add(this.label228);
            this.panel5.Controls.Add(this.cboDATA_TO_RECORD);
            this.panel5.Controls.Add(this.groupBox21);
            this.panel5.Controls.Add(this.groupBox19);
            this.panel5.Controls.Add(this.label224);
            this.panel5.Controls.Add(this.label227);
            this.panel5.Controls.Add(this.label226);
            this.panel5.Controls.Add(this.label225);
            this.panel5.Controls.Add(this.cboMCS_PREFIX_DIGIT);
            this.panel5.Controls.Add(this.cboTAG_CHIP_MAKER);
            this.panel5.Controls.Add(this.label231);
            this.panel5.Controls.Add(this.grpBoxPreEncodingTag);
            this.panel5.Controls.Add(this.cboASSIGN_PREFIX);
            this.panel5.Controls.Add(this.label230);
            this.panel5.Controls.Add(this.cboINPUT_PREFIX);
            this.panel5.Controls.Add(this.btnCounterClear);
            this.panel5.Controls.Add(this.txtRFID_COUNT_TOTAL);
            this.panel5.Controls.Add(this.cboLENGTH_OF_PULSE);
            this.panel5.Controls.Add(this.groupBox18);
            this.panel5.Controls.Add(this.label242);
            this.panel5.Controls.Add(this.label241);
            this.panel5.Controls.Add(this.label240);
            this.panel5.Controls.Add(this.label238);
            this.panel5.Controls.Add(this.label236);
            this.panel5.Controls.Add(this.label237);
            this.panel5.Controls.Add(this.label234);
            this.panel5.Controls.Add(this.label235);
            this.panel5.Controls.Add(this.label233);
            this.panel5.Controls.Add(this.label232);
            this.panel5.Controls.Add(this.label223);
            this.panel5.Controls.Add(this.cboRFID_ERROR_OUTPUT);
            this.panel5.Controls.Add(this.label222);
            this.panel5.Controls.Add(this.txtANTENNA_POWERREAD);
            this.panel5.Controls.Add(this.label221);
            this.panel5.Controls.Add(this.txtANTENNA_POWERWRITE);
            this.panel5.Controls.Add(this.label220);
            this.panel5.Controls.Add(this.txtRFID_TAG_OFFSET);
            this.panel5.Controls.Add(this.label219);
            this.panel5.Controls.Add(this.label218);
            this.panel5.Controls.Add(this.txtMAX_RETRY_LABEL);
            this.panel5.Controls.Add(this.cboRFID_LABEL_DATA);
            this.panel5.Controls.Add(this.cboRFID_PITCH);
            this.panel5.Controls.Add(this.label215);
            this.panel5.Controls.Add(this.label214);
            this.panel5.Controls.Add(this.label213);
            this.panel5.Controls.Add(this.txtREADER_VERSION);
            this.panel5.Controls.Add(this.label212);
            this.panel5.Controls.Add(this.txtREADER_MODEL);
            this.panel5.Controls.Add(this.label211);
            this.panel5.Controls.Add(this.label210);
            this.panel5.Controls.Add(this.label208);
            this.panel5.Controls.Add(this.txtRFID_COUNT_FAILURE);
            this.panel5.Controls.Add(this.label209);
            this.panel5.Controls.Add(this.txtRFID_COUNT_SUCCESS);
            this.panel5.Controls.Add(this.label206);
            this.panel5.Controls.Add(this.txtRFID_LIFE_COUNT_TOTAL);
            this.panel5.Controls.Add(this.label207);
            this.panel5.Controls.Add(this.txtRFID_LIFE_COUNT_FAILURE);
            this.panel5.Controls.Add(this.label205);
            this.panel5.Controls.Add(this.txtRFID_LIFE_COUNT_SUCCESS);
            this.panel5.Controls.Add(this.label204);
            this.panel5.Location = new Point(7, 31);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(446, 412);
            this.panel5.TabIndex = 43;
            // 
            // label229
            // 
            this.label229.Location = new Point(0, 689);
            this.label229.Name = "label229";
            this.label229.Size = new Size(150, 23);
            this.label229.TabIndex = 158;
            this.label229.Text = "RFID data log record";
            this.label229.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label228
            // 
            this.label228.Location = new Point(0, 721);
            this.label228.Name = "label228";
            this.label228.Size = new Size(150, 23);
            this.label228.TabIndex = 159;
            this.label228.Text = "RFID record data type";
            this.label228.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cboDATA_TO_RECORD
            // 
            this.cboDATA_TO_RECORD.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDATA_TO_RECORD.FormattingEnabled = true;
            this.cboDATA_TO_RECORD.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboDATA_TO_RECORD.Location = new Point(160, 723);
            this.cboDATA_TO_RECORD.Name = "cboDATA_TO_RECORD";
            this.cboDATA_TO_RECORD.Size = new Size(149, 21);
            this.cboDATA_TO_RECORD.TabIndex = 160;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.rdoLOG_RFID_DATA_ENABLED);
            this.groupBox21.Controls.Add(this.rdoLOG_RFID_DATA_DISABLED);
            this.groupBox21.Location = new Point(160, 682);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new Size(194, 35);
            this.groupBox21.TabIndex = 161;
            this.groupBox21.TabStop = false;
            // 
            // rdoLOG_RFID_DATA_ENABLED
            // 
            this.rdoLOG_RFID_DATA_ENABLED.AutoSize = true;
            this.rdoLOG_RFID_DATA_ENABLED.Checked = true;
            this.rdoLOG_RFID_DATA_ENABLED.Location = new Point(13, 11);
            this.rdoLOG_RFID_DATA_ENABLED.Name = "rdoLOG_RFID_DATA_ENABLED";
            this.rdoLOG_RFID_DATA_ENABLED.Size = new Size(58, 17);
            this.rdoLOG_RFID_DATA_ENABLED.TabIndex = 28;
            this.rdoLOG_RFID_DATA_ENABLED.TabStop = true;
            this.rdoLOG_RFID_DATA_ENABLED.Text = "Enable";
            this.rdoLOG_RFID_DATA_ENABLED.UseVisualStyleBackColor = true;
            this.rdoLOG_RFID_DATA_ENABLED.CheckedChanged += new EventHandler(this.rdoLOG_RFID_DATA_ENABLED_CheckedChanged_1);
            // 
            // rdoLOG_RFID_DATA_DISABLED
            // 
            this.rdoLOG_RFID_DATA_DISABLED.AutoSize = true;
            this.rdoLOG_RFID_DATA_DISABLED.Location = new Point(86, 11);
            this.rdoLOG_RFID_DATA_DISABLED.Name = "rdoLOG_RFID_DATA_DISABLED";
            this.rdoLOG_RFID_DATA_DISABLED.Size = new Size(60, 17);
            this.rdoLOG_RFID_DATA_DISABLED.TabIndex = 29;
            this.rdoLOG_RFID_DATA_DISABLED.Text = "Disable";
            this.rdoLOG_RFID_DATA_DISABLED.UseVisualStyleBackColor = true;
            this.rdoLOG_RFID_DATA_DISABLED.CheckedChanged += new EventHandler(this.rdoLOG_RFID_DATA_DISABLED_CheckedChanged_1);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.rdoMCS_SERIALIZE_ENABLED);
            this.groupBox19.Controls.Add(this.rdoMCS_SERIALIZE_DISABLED);
            this.groupBox19.Location = new Point(161, 508);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new Size(197, 35);
            this.groupBox19.TabIndex = 157;
            this.groupBox19.TabStop = false;
            // 
            // rdoMCS_SERIALIZE_ENABLED
            // 
            this.rdoMCS_SERIALIZE_ENABLED.AutoSize = true;
            this.rdoMCS_SERIALIZE_ENABLED.Checked = true;
            this.rdoMCS_SERIALIZE_ENABLED.Location = new Point(13, 11);
            this.rdoMCS_SERIALIZE_ENABLED.Name = "rdoMCS_SERIALIZE_ENABLED";
            this.rdoMCS_SERIALIZE_ENABLED.Size = new Size(58, 17);
            this.rdoMCS_SERIALIZE_ENABLED.TabIndex = 28;
            this.rdoMCS_SERIALIZE_ENABLED.TabStop = true;
            this.rdoMCS_SERIALIZE_ENABLED.Text = "Enable";
            this.rdoMCS_SERIALIZE_ENABLED.UseVisualStyleBackColor = true;
            this.rdoMCS_SERIALIZE_ENABLED.CheckedChanged += new EventHandler(this.rdoMCS_SERIALIZE_ENABLED_CheckedChanged_1);
            // 
            // rdoMCS_SERIALIZE_DISABLED
            // 
            this.rdoMCS_SERIALIZE_DISABLED.AutoSize = true;
            this.rdoMCS_SERIALIZE_DISABLED.Location = new Point(86, 11);
            this.rdoMCS_SERIALIZE_DISABLED.Name = "rdoMCS_SERIALIZE_DISABLED";
            this.rdoMCS_SERIALIZE_DISABLED.Size = new Size(60, 17);
            this.rdoMCS_SERIALIZE_DISABLED.TabIndex = 29;
            this.rdoMCS_SERIALIZE_DISABLED.Text = "Disable";
            this.rdoMCS_SERIALIZE_DISABLED.UseVisualStyleBackColor = true;
            this.rdoMCS_SERIALIZE_DISABLED.CheckedChanged += new EventHandler(this.rdoMCS_SERIALIZE_DISABLED_CheckedChanged_1);
            // 
            // label224
            // 
            this.label224.Location = new Point(8, 514);
            this.label224.Name = "label224";
            this.label224.Size = new Size(142, 23);
            this.label224.TabIndex = 156;
            this.label224.Text = "MCS Serialization";
            this.label224.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label227
            // 
            this.label227.Location = new Point(8, 549);
            this.label227.Name = "label227";
            this.label227.Size = new Size(142, 23);
            this.label227.TabIndex = 146;
            this.label227.Text = "Tag chip manufacturers";
            this.label227.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label226
            // 
            this.label226.Location = new Point(14, 575);
            this.label226.Name = "label226";
            this.label226.Size = new Size(136, 23);
            this.label226.TabIndex = 148;
            this.label226.Text = "Pre-encoding tag";
            this.label226.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label225
            // 
            this.label225.Location = new Point(11, 608);
            this.label225.Name = "label225";
            this.label225.Size = new Size(139, 23);
            this.label225.TabIndex = 149;
            this.label225.Text = "MCS prefix digit";
            this.label225.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cboMCS_PREFIX_DIGIT
            // 
            this.cboMCS_PREFIX_DIGIT.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMCS_PREFIX_DIGIT.FormattingEnabled = true;
            this.cboMCS_PREFIX_DIGIT.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboMCS_PREFIX_DIGIT.Location = new Point(161, 610);
            this.cboMCS_PREFIX_DIGIT.Name = "cboMCS_PREFIX_DIGIT";
            this.cboMCS_PREFIX_DIGIT.Size = new Size(149, 21);
            this.cboMCS_PREFIX_DIGIT.TabIndex = 150;
            // 
            // cboTAG_CHIP_MAKER
            // 
            this.cboTAG_CHIP_MAKER.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTAG_CHIP_MAKER.FormattingEnabled = true;
            this.cboTAG_CHIP_MAKER.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboTAG_CHIP_MAKER.Location = new Point(161, 549);
            this.cboTAG_CHIP_MAKER.Name = "cboTAG_CHIP_MAKER";
            this.cboTAG_CHIP_MAKER.Size = new Size(149, 21);
            this.cboTAG_CHIP_MAKER.TabIndex = 147;
            // 
            // label231
            // 
            this.label231.Location = new Point(8, 635);
            this.label231.Name = "label231";
            this.label231.Size = new Size(142, 23);
            this.label231.TabIndex = 151;
            this.label231.Text = "Prefix insertion setting";
            this.label231.TextAlign = ContentAlignment.MiddleRight;
            // 
            // grpBoxPreEncodingTag
            // 
            this.grpBoxPreEncodingTag.Controls.Add(this.rdoPREENCODED_TAG_ENABLED);
            this.grpBoxPreEncodingTag.Controls.Add(this.rdoPREENCODED_TAG_DISABLED);
            this.grpBoxPreEncodingTag.Location = new Point(161, 570);
            this.grpBoxPreEncodingTag.Name = "grpBoxPreEncodingTag";
            this.grpBoxPreEncodingTag.Size = new Size(197, 35);
            this.grpBoxPreEncodingTag.TabIndex = 155;
            this.grpBoxPreEncodingTag.TabStop = false;
            // 
            // rdoPREENCODED_TAG_ENABLED
            // 
            this.rdoPREENCODED_TAG_ENABLED.AutoSize = true;
            this.rdoPREENCODED_TAG_ENABLED.Checked = true;
            this.rdoPREENCODED_TAG_ENABLED.Location = new Point(13, 11);
            this.rdoPREENCODED_TAG_ENABLED.Name = "rdoPREENCODED_TAG_ENABLED";
            this.rdoPREENCODED_TAG_ENABLED.Size = new Size(58, 17);
            this.rdoPREENCODED_TAG_ENABLED.TabIndex = 28;
            this.rdoPREENCODED_TAG_ENABLED.TabStop = true;
            this.rdoPREENCODED_TAG_ENABLED.Text = "Enable";
            this.rdoPREENCODED_TAG_ENABLED.UseVisualStyleBackColor = true;
            // 
            // rdoPREENCODED_TAG_DISABLED
            // 
            this.rdoPREENCODED_TAG_DISABLED.AutoSize = true;
            this.rdoPREENCODED_TAG_DISABLED.Location = new Point(86, 11);
            this.rdoPREENCODED_TAG_DISABLED.Name = "rdoPREENCODED_TAG_DISABLED";
            this.rdoPREENCODED_TAG_DISABLED.Size = new Size(60, 17);
            this.rdoPREENCODED_TAG_DISABLED.TabIndex = 29;
            this.rdoPREENCODED_TAG_DISABLED.Text = "Disable";
            this.rdoPREENCODED_TAG_DISABLED.UseVisualStyleBackColor = true;
            // 
            // cboASSIGN_PREFIX
            // 
            this.cboASSIGN_PREFIX.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboASSIGN_PREFIX.FormattingEnabled = true;
            this.cboASSIGN_PREFIX.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboASSIGN_PREFIX.Location = new Point(161, 635);
            this.cboASSIGN_PREFIX.Name = "cboASSIGN_PREFIX";
            this.cboASSIGN_PREFIX.Size = new Size(149, 21);
            this.cboASSIGN_PREFIX.TabIndex = 152;
            // 
            // label230
            // 
            this.label230.Location = new Point(5, 658);
            this.label230.Name = "label230";
            this.label230.Size = new Size(148, 23);
            this.label230.TabIndex = 153;
            this.label230.Text = "Prefix input data";
            this.label230.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cboINPUT_PREFIX
            // 
            this.cboINPUT_PREFIX.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboINPUT_PREFIX.FormattingEnabled = true;
            this.cboINPUT_PREFIX.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboINPUT_PREFIX.Location = new Point(161, 660);
            this.cboINPUT_PREFIX.Name = "cboINPUT_PREFIX";
            this.cboINPUT_PREFIX.Size = new Size(149, 21);
            this.cboINPUT_PREFIX.TabIndex = 154;
            // 
            // btnCounterClear
            // 
            this.btnCounterClear.Location = new Point(160, 166);
            this.btnCounterClear.Name = "btnCounterClear";
            this.btnCounterClear.Size = new Size(75, 23);
            this.btnCounterClear.TabIndex = 143;
            this.btnCounterClear.Text = "Clear";
            this.btnCounterClear.UseVisualStyleBackColor = true;
            this.btnCounterClear.Click += new EventHandler(this.btnCounterClear_Click);
            // 
            // txtRFID_COUNT_TOTAL
            // 
            this.txtRFID_COUNT_TOTAL.Location = new Point(160, 138);
            this.txtRFID_COUNT_TOTAL.MaxLength = 20;
            this.txtRFID_COUNT_TOTAL.Name = "txtRFID_COUNT_TOTAL";
            this.txtRFID_COUNT_TOTAL.ReadOnly = true;
            this.txtRFID_COUNT_TOTAL.Size = new Size(40, 20);
            this.txtRFID_COUNT_TOTAL.TabIndex = 81;
            // 
            // cboLENGTH_OF_PULSE
            // 
            this.cboLENGTH_OF_PULSE.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLENGTH_OF_PULSE.FormattingEnabled = true;
            this.cboLENGTH_OF_PULSE.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboLENGTH_OF_PULSE.Location = new Point(160, 482);
            this.cboLENGTH_OF_PULSE.Name = "cboLENGTH_OF_PULSE";
            this.cboLENGTH_OF_PULSE.Size = new Size(149, 21);
            this.cboLENGTH_OF_PULSE.TabIndex = 109;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.rdoRFID_ERROR_SLASH_ENABLED);
            this.groupBox18.Controls.Add(this.rdoRFID_ERROR_SLASH_DISABLED);
            this.groupBox18.Location = new Point(160, 330);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new Size(233, 35);
            this.groupBox18.TabIndex = 138;
            this.groupBox18.TabStop = false;
            // 
            // rdoRFID_ERROR_SLASH_ENABLED
            // 
            this.rdoRFID_ERROR_SLASH_ENABLED.AutoSize = true;
            this.rdoRFID_ERROR_SLASH_ENABLED.Checked = true;
            this.rdoRFID_ERROR_SLASH_ENABLED.Location = new Point(13, 11);
            this.rdoRFID_ERROR_SLASH_ENABLED.Name = "rdoRFID_ERROR_SLASH_ENABLED";
            this.rdoRFID_ERROR_SLASH_ENABLED.Size = new Size(58, 17);
            this.rdoRFID_ERROR_SLASH_ENABLED.TabIndex = 28;
            this.rdoRFID_ERROR_SLASH_ENABLED.TabStop = true;
            this.rdoRFID_ERROR_SLASH_ENABLED.Text = "Enable";
            this.rdoRFID_ERROR_SLASH_ENABLED.UseVisualStyleBackColor = true;
            // 
            // rdoRFID_ERROR_SLASH_DISABLED
            // 
            this.rdoRFID_ERROR_SLASH_DISABLED.AutoSize = true;
            this.rdoRFID_ERROR_SLASH_DISABLED.Location = new Point(86, 11);
            this.rdoRFID_ERROR_SLASH_DISABLED.Name = "rdoRFID_ERROR_SLASH_DISABLED";
            this.rdoRFID_ERROR_SLASH_DISABLED.Size = new Size(60, 17);
            this.rdoRFID_ERROR_SLASH_DISABLED.TabIndex = 29;
            this.rdoRFID_ERROR_SLASH_DISABLED.Text = "Disable";
            this.rdoRFID_ERROR_SLASH_DISABLED.UseVisualStyleBackColor = true;
            // 
            // label242
            // 
            this.label242.Font = new Font("Arial", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label242.Location = new Point(206, 430);
            this.label242.Name = "label242";
            this.label242.Size = new Size(149, 23);
            this.label242.TabIndex = 136;
            this.label242.Text = "0~24 (dBm)";
            // 
            // label241
            // 
            this.label241.Font = new Font("Arial", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label241.Location = new Point(206, 406);
            this.label241.Name = "label241";
            this.label241.Size = new Size(137, 23);
            this.label241.TabIndex = 135;
            this.label241.Text = "0~24 (dBm)";
            // 
            // label240
            // 
            this.label240.Font = new Font("Arial", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label240.Location = new Point(206, 375);
            this.label240.Name = "label240";
            this.label240.Size = new Size(73, 23);
            this.label240.TabIndex = 134;
            this.label240.Text = "0~240 (mm)";
            // 
            // label238
            // 
            this.label238.Font = new Font("Arial", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label238.Location = new Point(206, 304);
            this.label238.Name = "label238";
            this.label238.Size = new Size(55, 23);
            this.label238.TabIndex = 132;
            this.label238.Text = "0~9";
            // 
            // label236
            // 
            this.label236.Font = new Font("Arial", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label236.Location = new Point(206, 140);
            this.label236.Name = "label236";
            this.label236.Size = new Size(67, 23);
            this.label236.TabIndex = 131;
            this.label236.Text = "0~999999";
            // 
            // label237
            // 
            this.label237.Font = new Font("Arial", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label237.Location = new Point(206, 116);
            this.label237.Name = "label237";
            this.label237.Size = new Size(67, 23);
            this.label237.TabIndex = 130;
            this.label237.Text = "0~999999";
            // 
            // label234
            // 
            this.label234.Font = new Font("Arial", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label234.Location = new Point(206, 89);
            this.label234.Name = "label234";
            this.label234.Size = new Size(67, 23);
            this.label234.TabIndex = 129;
            this.label234.Text = "0~999999";
            // 
            // label235
            // 
            this.label235.Font = new Font("Arial", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label235.Location = new Point(206, 63);
            this.label235.Name = "label235";
            this.label235.Size = new Size(67, 23);
            this.label235.TabIndex = 128;
            this.label235.Text = "0~999999";
            // 
            // label233
            // 
            this.label233.Font = new Font("Arial", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label233.Location = new Point(206, 37);
            this.label233.Name = "label233";
            this.label233.Size = new Size(67, 23);
            this.label233.TabIndex = 127;
            this.label233.Text = "0~999999";
            // 
            // label232
            // 
            this.label232.Font = new Font("Arial", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label232.Location = new Point(204, 6);
            this.label232.Name = "label232";
            this.label232.Size = new Size(57, 23);
            this.label232.TabIndex = 126;
            this.label232.Text = "0~999999";
            this.label232.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label223
            // 
            this.label223.Location = new Point(2, 480);
            this.label223.Name = "label223";
            this.label223.Size = new Size(148, 23);
            this.label223.TabIndex = 108;
            this.label223.Text = "RFID Error pulse time";
            this.label223.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cboRFID_ERROR_OUTPUT
            // 
            this.cboRFID_ERROR_OUTPUT.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRFID_ERROR_OUTPUT.FormattingEnabled = true;
            this.cboRFID_ERROR_OUTPUT.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboRFID_ERROR_OUTPUT.Location = new Point(160, 456);
            this.cboRFID_ERROR_OUTPUT.Name = "cboRFID_ERROR_OUTPUT";
            this.cboRFID_ERROR_OUTPUT.Size = new Size(149, 21);
            this.cboRFID_ERROR_OUTPUT.TabIndex = 107;
            this.cboRFID_ERROR_OUTPUT.SelectedIndexChanged += new EventHandler(this.cboRFID_ERROR_OUTPUT_SelectedIndexChanged_1);
            // 
            // label222
            // 
            this.label222.Location = new Point(2, 456);
            this.label222.Name = "label222";
            this.label222.Size = new Size(148, 23);
            this.label222.TabIndex = 106;
            this.label222.Text = "RFID error output type";
            this.label222.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtANTENNA_POWERREAD
            // 
            this.txtANTENNA_POWERREAD.Location = new Point(160, 429);
            this.txtANTENNA_POWERREAD.MaxLength = 2;
            this.txtANTENNA_POWERREAD.Name = "txtANTENNA_POWERREAD";
            this.txtANTENNA_POWERREAD.Size = new Size(40, 20);
            this.txtANTENNA_POWERREAD.TabIndex = 105;
            // 
            // label221
            // 
            this.label221.Location = new Point(2, 425);
            this.label221.Name = "label221";
            this.label221.Size = new Size(148, 23);
            this.label221.TabIndex = 104;
            this.label221.Text = "Antenna output (READ)";
            this.label221.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtANTENNA_POWERWRITE
            // 
            this.txtANTENNA_POWERWRITE.Location = new Point(160, 404);
            this.txtANTENNA_POWERWRITE.MaxLength = 2;
            this.txtANTENNA_POWERWRITE.Name = "txtANTENNA_POWERWRITE";
            this.txtANTENNA_POWERWRITE.Size = new Size(40, 20);
            this.txtANTENNA_POWERWRITE.TabIndex = 103;
            // 
            // label220
            // 
            this.label220.Location = new Point(2, 400);
            this.label220.Name = "label220";
            this.label220.Size = new Size(148, 23);
            this.label220.TabIndex = 102;
            this.label220.Text = "Antenna output (WRITE)";
            this.label220.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtRFID_TAG_OFFSET
            // 
            this.txtRFID_TAG_OFFSET.Location = new Point(160, 371);
            this.txtRFID_TAG_OFFSET.MaxLength = 3;
            this.txtRFID_TAG_OFFSET.Name = "txtRFID_TAG_OFFSET";
            this.txtRFID_TAG_OFFSET.Size = new Size(40, 20);
            this.txtRFID_TAG_OFFSET.TabIndex = 101;
            // 
            // label219
            // 
            this.label219.Location = new Point(2, 367);
            this.label219.Name = "label219";
            this.label219.Size = new Size(148, 23);
            this.label219.TabIndex = 100;
            this.label219.Text = "RFID Offset of a tag";
            this.label219.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label218
            // 
            this.label218.Location = new Point(2, 340);
            this.label218.Name = "label218";
            this.label218.Size = new Size(148, 23);
            this.label218.TabIndex = 98;
            this.label218.Text = "RFID Error slanted line printing";
            this.label218.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtMAX_RETRY_LABEL
            // 
            this.txtMAX_RETRY_LABEL.Location = new Point(160, 304);
            this.txtMAX_RETRY_LABEL.MaxLength = 20;
            this.txtMAX_RETRY_LABEL.Name = "txtMAX_RETRY_LABEL";
            this.txtMAX_RETRY_LABEL.Size = new Size(40, 20);
            this.txtMAX_RETRY_LABEL.TabIndex = 93;
            // 
            // cboRFID_LABEL_DATA
            // 
            this.cboRFID_LABEL_DATA.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRFID_LABEL_DATA.FormattingEnabled = true;
            this.cboRFID_LABEL_DATA.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboRFID_LABEL_DATA.Location = new Point(160, 277);
            this.cboRFID_LABEL_DATA.Name = "cboRFID_LABEL_DATA";
            this.cboRFID_LABEL_DATA.Size = new Size(149, 21);
            this.cboRFID_LABEL_DATA.TabIndex = 92;
            this.cboRFID_LABEL_DATA.SelectedIndexChanged += new EventHandler(this.cboRFID_LABEL_DATA_SelectedIndexChanged);
            // 
            // cboRFID_PITCH
            // 
            this.cboRFID_PITCH.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRFID_PITCH.FormattingEnabled = true;
            this.cboRFID_PITCH.Items.AddRange(new object[] {
            "Authentication Level 1",
            "Authentication Level 2-1",
            "Authentication Level 2-2",
            "Authentication Level 3"});
            this.cboRFID_PITCH.Location = new Point(160, 251);
            this.cboRFID_PITCH.Name = "cboRFID_PITCH";
            this.cboRFID_PITCH.Size = new Size(149, 21);
            this.cboRFID_PITCH.TabIndex = 91;
            // 
            // label215
            // 
            this.label215.Location = new Point(2, 300);
            this.label215.Name = "label215";
            this.label215.Size = new Size(148, 23);
            this.label215.TabIndex = 90;
            this.label215.Text = "RFID Retry print";
            this.label215.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label214
            // 
            this.label214.Location = new Point(2, 275);
            this.label214.Name = "label214";
            this.label214.Size = new Size(148, 23);
            this.label214.TabIndex = 89;
            this.label214.Text = "RFID Retry mode";
            this.label214.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label213
            // 
            this.label213.Location = new Point(1, 248);
            this.label213.Name = "label213";
            this.label213.Size = new Size(148, 23);
            this.label213.TabIndex = 88;
            this.label213.Text = "Antenna Pitch";
            this.label213.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtREADER_VERSION
            // 
            this.txtREADER_VERSION.Location = new Point(160, 225);
            this.txtREADER_VERSION.MaxLength = 20;
            this.txtREADER_VERSION.Name = "txtREADER_VERSION";
            this.txtREADER_VERSION.ReadOnly = true;
            this.txtREADER_VERSION.Size = new Size(40, 20);
            this.txtREADER_VERSION.TabIndex = 87;
            // 
            // label212
            // 
            this.label212.Location = new Point(2, 223);
            this.label212.Name = "label212";
            this.label212.Size = new Size(148, 23);
            this.label212.TabIndex = 86;
            this.label212.Text = "Version of reader";
            this.label212.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtREADER_MODEL
            // 
            this.txtREADER_MODEL.Location = new Point(160, 199);
            this.txtREADER_MODEL.MaxLength = 20;
            this.txtREADER_MODEL.Name = "txtREADER_MODEL";
            this.txtREADER_MODEL.ReadOnly = true;
            this.txtREADER_MODEL.Size = new Size(40, 20);
            this.txtREADER_MODEL.TabIndex = 85;
            // 
            // label211
            // 
            this.label211.Location = new Point(2, 197);
            this.label211.Name = "label211";
            this.label211.Size = new Size(148, 23);
            this.label211.TabIndex = 84;
            this.label211.Text = "Model of reader";
            this.label211.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label210
            // 
            this.label210.Location = new Point(2, 165);
            this.label210.Name = "label210";
            this.label210.Size = new Size(148, 23);
            this.label210.TabIndex = 82;
            this.label210.Text = "Counter Clear";
            this.label210.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label208
            // 
            this.label208.Location = new Point(2, 136);
            this.label208.Name = "label208";
            this.label208.Size = new Size(148, 23);
            this.label208.TabIndex = 80;
            this.label208.Text = "RFID Print Count";
            this.label208.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtRFID_COUNT_FAILURE
            // 
            this.txtRFID_COUNT_FAILURE.Location = new Point(160, 112);
            this.txtRFID_COUNT_FAILURE.MaxLength = 20;
            this.txtRFID_COUNT_FAILURE.Name = "txtRFID_COUNT_FAILURE";
            this.txtRFID_COUNT_FAILURE.ReadOnly = true;
            this.txtRFID_COUNT_FAILURE.Size = new Size(40, 20);
            this.txtRFID_COUNT_FAILURE.TabIndex = 79;
            // 
            // label209
            // 
            this.label209.Location = new Point(2, 110);
            this.label209.Name = "label209";
            this.label209.Size = new Size(148, 23);
            this.label209.TabIndex = 78;
            this.label209.Text = "Failure Count";
            this.label209.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtRFID_COUNT_SUCCESS
            // 
            this.txtRFID_COUNT_SUCCESS.Location = new Point(160, 86);
            this.txtRFID_COUNT_SUCCESS.MaxLength = 20;
            this.txtRFID_COUNT_SUCCESS.Name = "txtRFID_COUNT_SUCCESS";
            this.txtRFID_COUNT_SUCCESS.ReadOnly = true;
            this.txtRFID_COUNT_SUCCESS.Size = new Size(40, 20);
            this.txtRFID_COUNT_SUCCESS.TabIndex = 77;
            // 
            // label206
            // 
            this.label206.Location = new Point(1, 84);
            this.label206.Name = "label206";
            this.label206.Size = new Size(148, 23);
            this.label206.TabIndex = 76;
            this.label206.Text = "Success Count";
            this.label206.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtRFID_LIFE_COUNT_TOTAL
            // 
            this.txtRFID_LIFE_COUNT_TOTAL.Location = new Point(160, 60);
            this.txtRFID_LIFE_COUNT_TOTAL.MaxLength = 20;
            this.txtRFID_LIFE_COUNT_TOTAL.Name = "txtRFID_LIFE_COUNT_TOTAL";
            this.txtRFID_LIFE_COUNT_TOTAL.ReadOnly = true;
            this.txtRFID_LIFE_COUNT_TOTAL.Size = new Size(40, 20);
            this.txtRFID_LIFE_COUNT_TOTAL.TabIndex = 75;
            // 
            // label207
            // 
            this.label207.Location = new Point(1, 58);
            this.label207.Name = "label207";
            this.label207.Size = new Size(148, 23);
            this.label207.TabIndex = 74;
            this.label207.Text = "Print Count of Life";
            this.label207.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtRFID_LIFE_COUNT_FAILURE
            // 
            this.txtRFID_LIFE_COUNT_FAILURE.Location = new Point(160, 34);
            this.txtRFID_LIFE_COUNT_FAILURE.MaxLength = 20;
            this.txtRFID_LIFE_COUNT_FAILURE.Name = "txtRFID_LIFE_COUNT_FAILURE";
            this.txtRFID_LIFE_COUNT_FAILURE.ReadOnly = true;
            this.txtRFID_LIFE_COUNT_FAILURE.Size = new Size(40, 20);
            this.txtRFID_LIFE_COUNT_FAILURE.TabIndex = 73;
            // 
            // label205
            // 
            this.label205.Location = new Point(1, 32);
            this.label205.Name = "label205";
            this.label205.Size = new Size(148, 23);
            this.label205.TabIndex = 72;
            this.label205.Text = "Failure Count of Life";
            this.label205.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtRFID_LIFE_COUNT_SUCCESS
            // 
            this.txtRFID_LIFE_COUNT_SUCCESS.Location = new Point(160, 8);
            this.txtRFID_LIFE_COUNT_SUCCESS.MaxLength = 20;
            this.txtRFID_LIFE_COUNT_SUCCESS.Name = "txtRFID_LIFE_COUNT_SUCCESS";
            this.txtRFID_LIFE_COUNT_SUCCESS.ReadOnly = true;
            this.txtRFID_LIFE_COUNT_SUCCESS.Size = new Size(40, 20);
            this.txtRFID_LIFE_COUNT_SUCCESS.TabIndex = 71;
            // 
            // label204
            // 
            this.label204.Location = new Point(1, 6);
            this.label204.Name = "label204";
            this.label204.Size = new Size(148, 23);
            this.label204.TabIndex = 68;
            this.label204.Text = "Success Count of Life";
            this.label204.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnSetRFID
            // 
            this.btnSetRFID.Location = new Point(231, 449);
            this.btnSetRFID.Name = "btnSetRFID";
            this.btnSetRFID.Size = new Size(75, 23);
            this.btnSetRFID.TabIndex = 4;
            this.btnSetRFID.Text = "Submit";
            this.btnSetRFID.UseVisualStyleBackColor = true;
            this.btnSetRFID.Click += new EventHandler(this.btnSetRFID_Click_1);
            // 
            // CL4NXRFIDConf
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(460, 475);
            this.Controls.Add(this.label203);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnSetRFID);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CL4NXRFIDConf";
            this.Text = "CL4NX RFID Configuration";
            this.Load += new EventHandler(this.CL4NXRFIDConf_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.grpBoxPreEncodingTag.ResumeLayout(false);
            this.grpBoxPreEncodingTag.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Puts neutral values into the fields before the printer is read: zero counters, an empty
        /// reader model and version, and mostly the first entry of each list. The antenna power
        /// boxes are not set, so they stay empty until a load succeeds.
        /// </summary>
        private void LoadDefaultCL4NX()
        {
            txtRFID_LIFE_COUNT_SUCCESS.Text = "0";
            txtRFID_LIFE_COUNT_FAILURE.Text = "0";
            txtRFID_LIFE_COUNT_TOTAL.Text = "0";
            txtRFID_COUNT_SUCCESS.Text = "0";
            txtRFID_COUNT_FAILURE.Text = "0";
            txtRFID_COUNT_TOTAL.Text = "0";
            txtREADER_MODEL.Text = "";
            txtREADER_VERSION.Text = "";
            cboRFID_PITCH.SelectedIndex = 0; //srandard
            cboRFID_LABEL_DATA.SelectedIndex = 0; //retry
            txtMAX_RETRY_LABEL.Text = "1";
            txtRFID_TAG_OFFSET.Text = "0";
            // Index 1 is LEVEL. When this changes the index,
            // cboRFID_ERROR_OUTPUT_SelectedIndexChanged_1 disables cboLENGTH_OF_PULSE, because a
            // pulse length applies only to PULSE.
            cboRFID_ERROR_OUTPUT.SelectedIndex = 1; //level
            cboLENGTH_OF_PULSE.SelectedIndex = 0; //100ms
            cboTAG_CHIP_MAKER.SelectedIndex = 0; //IMPNJ
            cboMCS_PREFIX_DIGIT.SelectedIndex = 3; // 3bits
            cboASSIGN_PREFIX.SelectedIndex = 0; //AUTO
            cboINPUT_PREFIX.SelectedIndex = 0; //"000

            // Index 0 is BOTH in the data-to-record table.
            cboDATA_TO_RECORD.SelectedIndex = 0;    //BOTH

            // Both radios of each pair are set explicitly. Within one group box, checking a button
            // also unchecks its partner.
            rdoRFID_ERROR_SLASH_ENABLED.Checked = true;
            rdoRFID_ERROR_SLASH_DISABLED.Checked = false;

            // The DISABLED assignment comes second, so its CheckedChanged handler, which turns the
            // MCS controls off, is the last one to run.
            rdoMCS_SERIALIZE_ENABLED.Checked = false;
            rdoMCS_SERIALIZE_DISABLED.Checked = true;

            rdoPREENCODED_TAG_ENABLED.Checked = false;
            rdoPREENCODED_TAG_DISABLED.Checked = true;

            // Same ordering as above, so cboDATA_TO_RECORD ends up disabled.
            rdoLOG_RFID_DATA_ENABLED.Checked = false;
            rdoLOG_RFID_DATA_DISABLED.Checked = true;
        }

        /// <summary>
        /// Replaces each combo box's placeholder items with a dictionary bound through a
        /// BindingSource, showing Value as the caption and using Key as the value. Submit sends
        /// SelectedIndex, not SelectedValue, so the keys must stay "0" to "n" in list order.
        /// </summary>
        private void LoadDropdownCL4NX()
        {

            // Removes the placeholder entries added in InitializeComponent before the binding.
            cboRFID_PITCH.Items.Clear();
            IBDictRFID_PITCH.Add("0", "STANDARD");
            IBDictRFID_PITCH.Add("1", "SMALL");

            cboRFID_PITCH.DataSource = new BindingSource(IBDictRFID_PITCH, null);
            cboRFID_PITCH.DisplayMember = "Value";
            cboRFID_PITCH.ValueMember = "Key";

            cboRFID_LABEL_DATA.Items.Clear();
            IBDictRFID_LABEL_DATA.Add("0", "RETRY");
            IBDictRFID_LABEL_DATA.Add("1", "RELEASE");

            cboRFID_LABEL_DATA.DataSource = new BindingSource(IBDictRFID_LABEL_DATA, null);
            cboRFID_LABEL_DATA.DisplayMember = "Value";
            cboRFID_LABEL_DATA.ValueMember = "Key";

            cboRFID_ERROR_OUTPUT.Items.Clear();
            IBDictRFID_ERROR_OUTPUT.Add("0", "PULSE");
            IBDictRFID_ERROR_OUTPUT.Add("1", "LEVEL");

            cboRFID_ERROR_OUTPUT.DataSource = new BindingSource(IBDictRFID_ERROR_OUTPUT, null);
            cboRFID_ERROR_OUTPUT.DisplayMember = "Value";
            cboRFID_ERROR_OUTPUT.ValueMember = "Key";

            cboLENGTH_OF_PULSE.Items.Clear();
            // Five pulse lengths, so a printer code above 4 has no entry to select.
            IBDictLENGTH_OF_PULSE.Add("0", "100ms");
            IBDictLENGTH_OF_PULSE.Add("1", "200ms");
            IBDictLENGTH_OF_PULSE.Add("2", "300ms");
            IBDictLENGTH_OF_PULSE.Add("3", "400ms");
            IBDictLENGTH_OF_PULSE.Add("4", "500ms");

            cboLENGTH_OF_PULSE.DataSource = new BindingSource(IBDictLENGTH_OF_PULSE, null);
            cboLENGTH_OF_PULSE.DisplayMember = "Value";
            cboLENGTH_OF_PULSE.ValueMember = "Key";

            cboTAG_CHIP_MAKER.Items.Clear();
            IBDictTAG_CHIP_MAKER.Add("0", "IMPNJ");
            IBDictTAG_CHIP_MAKER.Add("1", "ALIEN");
            IBDictTAG_CHIP_MAKER.Add("2", "NXP");

            cboTAG_CHIP_MAKER.DataSource = new BindingSource(IBDictTAG_CHIP_MAKER, null);
            cboTAG_CHIP_MAKER.DisplayMember = "Value";
            cboTAG_CHIP_MAKER.ValueMember = "Key";

            cboMCS_PREFIX_DIGIT.Items.Clear();
            IBDictMCS_PREFIX_DIGIT.Add("0", "NONE");
            IBDictMCS_PREFIX_DIGIT.Add("1", "1 bit");
            IBDictMCS_PREFIX_DIGIT.Add("2", "2 bits");
            IBDictMCS_PREFIX_DIGIT.Add("3", "3 bits");

            cboMCS_PREFIX_DIGIT.DataSource = new BindingSource(IBDictMCS_PREFIX_DIGIT, null);
            cboMCS_PREFIX_DIGIT.DisplayMember = "Value";
            cboMCS_PREFIX_DIGIT.ValueMember = "Key";

            cboASSIGN_PREFIX.Items.Clear();
            IBDictASSIGN_PREFIX.Add("0", "AUTO");
            IBDictASSIGN_PREFIX.Add("1", "MANUAL");

            cboASSIGN_PREFIX.DataSource = new BindingSource(IBDictASSIGN_PREFIX, null);
            cboASSIGN_PREFIX.DisplayMember = "Value";
            cboASSIGN_PREFIX.ValueMember = "Key";

            cboINPUT_PREFIX.Items.Clear();
            // Each caption is the three-digit binary form of its key, for example key "5" shows
            // "101".
            IBDictINPUT_PREFIX.Add("0", "000");
            IBDictINPUT_PREFIX.Add("1", "001");
            IBDictINPUT_PREFIX.Add("2", "010");
            IBDictINPUT_PREFIX.Add("3", "011");
            IBDictINPUT_PREFIX.Add("4", "100");
            IBDictINPUT_PREFIX.Add("5", "101");
            IBDictINPUT_PREFIX.Add("6", "110");
            IBDictINPUT_PREFIX.Add("7", "111");

            cboINPUT_PREFIX.DataSource = new BindingSource(IBDictINPUT_PREFIX, null);
            cboINPUT_PREFIX.DisplayMember = "Value";
            cboINPUT_PREFIX.ValueMember = "Key";

            cboDATA_TO_RECORD.Items.Clear();
            IBDictDATA_TO_RECORD.Add("0", "BOTH");
            IBDictDATA_TO_RECORD.Add("1", "EPC");
            IBDictDATA_TO_RECORD.Add("2", "TID");

            cboDATA_TO_RECORD.DataSource = new BindingSource(IBDictDATA_TO_RECORD, null);
            cboDATA_TO_RECORD.DisplayMember = "Value";
            cboDATA_TO_RECORD.ValueMember = "Key";

        }

        /// <summary>
        /// Reads the printer configuration and copies it into the controls. Returns true when the
        /// controls were filled. Returns false when the model is unknown, or when the fetch failed,
        /// in which case it also closes the dialog. Both callers ignore the result.
        /// </summary>
        private bool LoadCL4NX()
        {
            // For an unknown model nothing is fetched, the current field values stay, and no
            // message is shown.
            if (!printer.Model.Equals(ObviBexer.UNKNOWN))
            {
                try
                {
                    // Shows a wait cursor during the blocking fetch; the finally block restores it
                    // even when an exception is raised.
                    Cursor = Cursors.WaitCursor;
                    config = null;
                    /// calls config
                    config = new ConfigurationGetter(printer);
                    Thread.Sleep(300);
                }
                catch (System.Exception ex)
                {
                    // Exceptions are only logged. The null check below produces the message the
                    // user sees.
                    log.Debug("ConfigurationInfo - Exception : " + ex.Message);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }

                // Covers both a missing result object and a result with no parsed dictionary. When
                // reached from the Load event, the dialog closes before it is ever shown.
                if (config == null || config.ConfigDict == null)
                {
                    MessageBox.Show(Resources.MultiLanguage.LanguageStrings.ConfigurationInfo_GetPrnCfgErr, Resources.MultiLanguage.LanguageStrings.Main_Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Close();
                    return false;
                }

                // The cast requires the CL4NX dictionary type; any other ConfigDict type raises
                // InvalidCastException.
                var sDict = (CL4NXConfigDict)(config.ConfigDict);

                //GENERAL TAB
                //memory
                txtRFID_LIFE_COUNT_SUCCESS.Text = sDict.IF_RFID_LIFE_COUNT_SUCCESS;
                txtRFID_LIFE_COUNT_FAILURE.Text = sDict.IF_RFID_LIFE_COUNT_FAILURE;
                txtRFID_LIFE_COUNT_TOTAL.Text = sDict.IF_RFID_LIFE_COUNT_TOTAL;

                txtRFID_COUNT_SUCCESS.Text = sDict.IF_RFID_COUNT_SUCCESS;
                txtRFID_COUNT_FAILURE.Text = sDict.IF_RFID_COUNT_FAILURE;
                txtRFID_COUNT_TOTAL.Text = sDict.IF_RFID_COUNT_TOTAL;

                txtREADER_MODEL.Text = sDict.IF_READER_MODEL;
                txtREADER_VERSION.Text = sDict.IF_READER_VERSION;

                // Printer codes are used directly as list positions, for example an IF_RFID_PITCH
                // of "1" selects SMALL. Convert.ToInt32 returns 0 for null and throws
                // FormatException on non-numeric text, and a code past the end of the list makes
                // SelectedIndex throw; none of these is caught here.
                cboRFID_PITCH.SelectedIndex = Convert.ToInt32(sDict.IF_RFID_PITCH);
                cboRFID_LABEL_DATA.SelectedIndex = Convert.ToInt32(sDict.IF_RFID_LABEL_DATA);
                txtMAX_RETRY_LABEL.Text = sDict.IF_MAX_RETRY_LABEL;
                txtRFID_TAG_OFFSET.Text = sDict.IF_RFID_TAG_OFFSET;
                //combining the system with old firmware of cl4nx that has bigger range of digit before submitting new range of cl4nx
                //to be able to get the value of IF_ANTENNA_POWERWRITE and IF_ANTENNA_POWERREAD from printer and display correctly the printer value on production cl4nx.
                txtANTENNA_POWERWRITE.Text = sDict.IF_ANTENNA_POWERWRITE.Substring(0, 2);
                // With the two-character cut, a printer value of "240" shows as "24", and Submit
                // multiplies it by ten to send 240 again. A value shorter than two characters
                // makes Substring throw.
                txtANTENNA_POWERREAD.Text = sDict.IF_ANTENNA_POWERREAD.Substring(0, 2);
                cboRFID_ERROR_OUTPUT.SelectedIndex = Convert.ToInt32(sDict.IF_RFID_ERROR_OUTPUT);
                cboLENGTH_OF_PULSE.SelectedIndex = Convert.ToInt32(sDict.IF_LENGTH_OF_PULSE);
                cboTAG_CHIP_MAKER.SelectedIndex = Convert.ToInt32(sDict.IF_TAG_CHIP_MAKER);
                cboMCS_PREFIX_DIGIT.SelectedIndex = Convert.ToInt32(sDict.IF_MCS_PREFIX_DIGIT);
                cboASSIGN_PREFIX.SelectedIndex = Convert.ToInt32(sDict.IF_ASSIGN_PREFIX);
                cboINPUT_PREFIX.SelectedIndex = Convert.ToInt32(sDict.IF_INPUT_PREFIX);
                cboDATA_TO_RECORD.SelectedIndex = Convert.ToInt32(sDict.IF_DATA_TO_RECORD);

                // A value other than "1" or "0" leaves both radios unchecked. Submit then sends
                // "0" for that setting, because it tests only the ENABLED button.
                rdoRFID_ERROR_SLASH_ENABLED.Checked = sDict.IF_RFID_ERROR_SLASH == "1";
                rdoRFID_ERROR_SLASH_DISABLED.Checked = sDict.IF_RFID_ERROR_SLASH == "0";

                rdoMCS_SERIALIZE_ENABLED.Checked = sDict.IF_MCS_SERIALIZE == "1";
                rdoMCS_SERIALIZE_DISABLED.Checked = sDict.IF_MCS_SERIALIZE == "0";

                rdoPREENCODED_TAG_ENABLED.Checked = sDict.IF_PREENCODED_TAG == "1";
                rdoPREENCODED_TAG_DISABLED.Checked = sDict.IF_PREENCODED_TAG == "0";

                rdoLOG_RFID_DATA_ENABLED.Checked = sDict.IF_LOG_RFID_DATA == "1";
                rdoLOG_RFID_DATA_DISABLED.Checked = sDict.IF_LOG_RFID_DATA == "0";


                // Repeats the SelectedIndexChanged logic using the raw code, because that handler
                // fires only when the index actually changes, for example not when it was already
                // 0.
                if (sDict.IF_RFID_LABEL_DATA == "0")
                { txtMAX_RETRY_LABEL.Enabled = true; }
                else
                { txtMAX_RETRY_LABEL.Enabled = false; }

                if (sDict.IF_RFID_ERROR_OUTPUT == "0")
                { cboLENGTH_OF_PULSE.Enabled = true; }
                else
                { cboLENGTH_OF_PULSE.Enabled = false; }

                // Both serialization handlers run on any checked change of their button, in either
                // direction. This call sets the dependent controls from the final radio value
                // after all the assignments above.
                RFIDEnableMCSSERIALIZE(rdoMCS_SERIALIZE_ENABLED.Checked);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Fetches the printer's values once, when the dialog is first shown.
        /// </summary>
        private void CL4NXRFIDConf_Load(object sender, EventArgs e)
        {
            LoadCL4NX();
        }

        /// <summary>
        /// Sets the window title, button texts, radio captions and field labels from the language
        /// resources. Each label keeps the position next to its field that InitializeComponent gave
        /// it.
        /// </summary>
        private void ChangeUILangauge()
        {
            btnRefresh.Text = Resources.MultiLanguage.LanguageStrings.Main_Refresh;
            btnSetRFID.Text = Resources.MultiLanguage.LanguageStrings.ConfigurationInfo_Submit;
            Text = Resources.MultiLanguage.LanguageStrings.CL4NXRFIConfigDZ;
            label203.Text = Resources.MultiLanguage.LanguageStrings.CL4NXRFIDSettingDZ;
            btnCounterClear.Text = Resources.MultiLanguage.LanguageStrings.UCClearDZ;

            //Radiobutton//
            rdoRFID_ERROR_SLASH_ENABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
            rdoMCS_SERIALIZE_ENABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
            rdoPREENCODED_TAG_ENABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;
            rdoLOG_RFID_DATA_ENABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Enable;

            rdoRFID_ERROR_SLASH_DISABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
            rdoMCS_SERIALIZE_DISABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
            rdoPREENCODED_TAG_DISABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
            rdoLOG_RFID_DATA_DISABLED.Text = Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_Disable;
            //Radiobutton//

            //Durability Counter//
            label204.Text = Resources.MultiLanguage.LanguageStrings.CL4NXSuccCountOfLifeDZ;
            label205.Text = Resources.MultiLanguage.LanguageStrings.CL4NXFailCountOflifeDZ;
            label207.Text = Resources.MultiLanguage.LanguageStrings.CL4NXPrintCountOfLifeDZ;
            //Durability Counter//

            label206.Text = Resources.MultiLanguage.LanguageStrings.CL4NXSuccCountDZ;
            label209.Text = Resources.MultiLanguage.LanguageStrings.CL4NXFailCountDZ;
            label208.Text = Resources.MultiLanguage.LanguageStrings.CL4NXRFIDPRCount;

            label210.Text = Resources.MultiLanguage.LanguageStrings.CL4NXCounterClearDZ;
            label211.Text = Resources.MultiLanguage.LanguageStrings.CL4NXModelOfReaderDZ;
            label212.Text = Resources.MultiLanguage.LanguageStrings.CL4NXVersionOfReaderDZ;
            label213.Text = Resources.MultiLanguage.LanguageStrings.CL4NXAntPitchDZ;
            label214.Text = Resources.MultiLanguage.LanguageStrings.Cl4NXRFIDEntrModeSDZ;
            label215.Text = Resources.MultiLanguage.LanguageStrings.CL4NXRFIDRetryPrintDZ;
            label218.Text = Resources.MultiLanguage.LanguageStrings.CL4NXRFIDErrorSlantLineDZ;
            label219.Text = Resources.MultiLanguage.LanguageStrings.CL4NXRFIDOffsetofTagDZ;
            label220.Text = Resources.MultiLanguage.LanguageStrings.RFIDoptWriteDZ;
            label221.Text = Resources.MultiLanguage.LanguageStrings.RFIDoptReadDZ;
            label222.Text = Resources.MultiLanguage.LanguageStrings.CL4NXRFIDErrorOutDZ;
            label223.Text = Resources.MultiLanguage.LanguageStrings.CL4NXRFIDErrorPuleDZ;
            label227.Text = Resources.MultiLanguage.LanguageStrings.CL4NXTagChipmanufDZ;
            label226.Text = Resources.MultiLanguage.LanguageStrings.CL4NXPreEncTagDZ;
            label225.Text = Resources.MultiLanguage.LanguageStrings.CL4NXMCSDZ;
            label231.Text = Resources.MultiLanguage.LanguageStrings.CL4NXPrefInsertSettingsDZ;
            label230.Text = Resources.MultiLanguage.LanguageStrings.CL4NXPrefInputDataDZ;
            label229.Text = Resources.MultiLanguage.LanguageStrings.CL4NXRFIDDtLogRecordDZ;
            label228.Text = Resources.MultiLanguage.LanguageStrings.CL4NXRFIDDRecDtTypeDZ;
        }

        /// <summary>
        /// Common function send the command to the printer 
        /// </summary>
        /// <param name="data"></param>
        private void SendCommand(string data)
        {
            // Stays true unless sending raised an exception; only in that case is the success
            // message shown.
            bool defaultShow = true;
            try
            {
                // For printers that do not use the standard protocol,
                // CommonUtilities.SBPLNonStandConf rewrites the command text before it is sent.
                if (!printer.StandardProtocol)
                {
                    data = CommonUtilities.SBPLNonStandConf(data, printer);

                }
                // The transport is chosen by an exact InterfaceType string. For any other value no
                // branch runs and no exception occurs, so the "request sent" message still
                // appears.
                if (printer.InterfaceType == "LAN INTERFACE") { CommonUtilities.sendSBPL(printer, data, false); }
                else if (printer.InterfaceType == "SERIAL INTERFACE") { CommonUtilities.sendSerialSBPLCommand(printer, data, false); }
                else if (printer.InterfaceType == "PARALLEL INTERFACE") { CommonUtilities.sendLPTSBPL(printer, data, false); }
                else if (printer.InterfaceType == "USB INTERFACE") { CommonUtilities.sendUSBSBPL(printer, data, false); }
                
            }
            catch (Exception e)
            {
                // Any exception from conversion or sending is shown together with its message, and
                // the success box is suppressed.
                MessageBox.Show(Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_ErrorSettingPrinter + " : " + e.Message);
                defaultShow = false;
            }
            if (defaultShow)
            {
                MessageBox.Show(Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_ReqSent2Prn, Resources.MultiLanguage.LanguageStrings.Main_Information,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Re-reads the printer, replacing any edits that were not submitted.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadCL4NX();
        }

        /// <summary>
        /// Builds one IF command from the current controls and sends it. Drop-down choices are sent
        /// as SelectedIndex, which equals the dictionary key, and dependent settings are added only
        /// when their parent selection makes them apply. With STANDARD pitch and RETRY mode, the
        /// text begins "RFID_PITCH:0", "RFID_LABEL_DATA:0", "MAX_RETRY_LABEL:&lt;count&gt;".
        /// </summary>
        private void btnSetRFID_Click_1(object sender, EventArgs e)
        {
            String settingtmp = "";
            StringBuilder builder = new StringBuilder();

            // Each radio pair becomes "1" or "0"; "0" is also sent when neither button is checked.
            string strRFID_ERROR_SLASH = rdoRFID_ERROR_SLASH_ENABLED.Checked ? "1" : "0";
            string strMCS_SERIALIZE = rdoMCS_SERIALIZE_ENABLED.Checked ? "1" : "0";
            string strPREENCODED_TAG = rdoPREENCODED_TAG_ENABLED.Checked ? "1" : "0";
            string strLOG_RFID_DATA = rdoLOG_RFID_DATA_ENABLED.Checked ? "1" : "0";

            // Antenna power is entered in whole dBm (0~24 per the labels) and sent in tenths, e.g.
            // 24 becomes 240. Empty or non-numeric text shows an error and aborts the submit
            // before anything is sent.
            int valWRITE;
            int valREAD;
            // Only the numeric form is checked here, not the 0~24 range shown on the labels.
            // MaxLength 2 allows text such as "99", sent as 990, and TryParse accepts a sign, so
            // "-5" is sent as -50.
            if (!int.TryParse(txtANTENNA_POWERWRITE.Text, out valWRITE) || !int.TryParse(txtANTENNA_POWERREAD.Text, out valREAD))
            {
                MessageBox.Show(Resources.MultiLanguage.LanguageStrings.CTInterfaceConf_ErrorSettingPrinter, Resources.MultiLanguage.LanguageStrings.Main_Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            valWRITE *= 10;
            valREAD *= 10;

            // Each setting is a "NAME:value" line ending in Environment.NewLine, and the order of
            // these statements is the order sent.
            settingtmp = settingtmp + "RFID_PITCH:" + cboRFID_PITCH.SelectedIndex.ToString() + Environment.NewLine;
            settingtmp = settingtmp + "RFID_LABEL_DATA:" + cboRFID_LABEL_DATA.SelectedIndex.ToString() + Environment.NewLine;
            // The retry count is sent only in RETRY mode (index 0); RELEASE omits it, matching the
            // disabled text box.
            if (cboRFID_LABEL_DATA.SelectedIndex == 0)
            { settingtmp = settingtmp + "MAX_RETRY_LABEL:" + txtMAX_RETRY_LABEL.Text.ToString() + Environment.NewLine; }
            settingtmp = settingtmp + "RFID_ERROR_SLASH:" + strRFID_ERROR_SLASH + Environment.NewLine;
            // Sent exactly as typed, without the numeric check applied to antenna power.
            settingtmp = settingtmp + "RFID_TAG_OFFSET:" + txtRFID_TAG_OFFSET.Text.ToString() + Environment.NewLine;
            settingtmp = settingtmp + "ANTENNA_POWER(WRITE):" + valWRITE.ToString() + Environment.NewLine;
            settingtmp = settingtmp + "ANTENNA_POWER(READ):" + valREAD.ToString() + Environment.NewLine;
            settingtmp = settingtmp + "RFID_ERROR_OUTPUT:" + cboRFID_ERROR_OUTPUT.SelectedIndex.ToString() + Environment.NewLine;
            // The pulse length is sent only for PULSE output (index 0).
            if (cboRFID_ERROR_OUTPUT.SelectedIndex == 0)
            { settingtmp = settingtmp + "LENGTH_OF_PULSE:" + cboLENGTH_OF_PULSE.SelectedIndex.ToString() + Environment.NewLine; }
            settingtmp = settingtmp + "MCS_SERIALIZE:" + strMCS_SERIALIZE + Environment.NewLine;
            // The five MCS lines are sent only while serialization is enabled; otherwise only
            // "MCS_SERIALIZE:0" goes out.
            if (rdoMCS_SERIALIZE_ENABLED.Checked)
            {
                settingtmp = settingtmp + "TAG_CHIP_MAKER:" + cboTAG_CHIP_MAKER.SelectedIndex.ToString() + Environment.NewLine;
                settingtmp = settingtmp + "PRE-ENCODED_TAG:" + strPREENCODED_TAG + Environment.NewLine;
                settingtmp = settingtmp + "MCS_PREFIX_DIGIT:" + cboMCS_PREFIX_DIGIT.SelectedIndex.ToString() + Environment.NewLine;
                settingtmp = settingtmp + "ASSIGN_PREFIX:" + cboASSIGN_PREFIX.SelectedIndex.ToString() + Environment.NewLine;
                settingtmp = settingtmp + "INPUT_PREFIX:" + cboINPUT_PREFIX.SelectedIndex.ToString() + Environment.NewLine;
            }
            // The last line has no trailing newline. One is added before DATA_TO_RECORD only when
            // logging is enabled, so the text never ends in a newline.
            settingtmp = settingtmp + "LOG_RFID_DATA:" + strLOG_RFID_DATA;
            if (rdoLOG_RFID_DATA_ENABLED.Checked)
            {
                settingtmp = settingtmp + Environment.NewLine;
                settingtmp = settingtmp + "DATA_TO_RECORD:" + cboDATA_TO_RECORD.SelectedIndex.ToString();
            }

            // "IF" is the identifier BuildCommands puts in the inner header.
            builder.Append(BuildCommands(settingtmp, "IF"));
            if (!builder.Equals(""))
            {
                SendCommand(builder.ToString());
            }
        }

        /// <summary>
        /// Wraps the setting lines in two length-prefixed headers and returns the complete command.
        /// On Windows, where Environment.NewLine is CR LF, the settings "CLEAR_RFID_COUNT:1" (18
        /// bytes) give the inner header "IF,20," plus CR LF, a 26-byte block in total, and the
        /// result is the leading control character, "PA,26,", then that block.
        /// </summary>
        private string BuildCommands(String settingtmp, string identifier)
        {
            // Template whose placeholder is replaced with the byte count on the next line.
            String byteCountWithCR = identifier + ",{b}{/b}," + Environment.NewLine;

            // Counts the settings plus one newline in ASCII, which maps every character to exactly
            // one byte, so the count equals the character count. Only the settings themselves are
            // appended after the header.
            byteCountWithCR = byteCountWithCR.Replace("{b}{/b}", Encoding.ASCII.GetBytes(settingtmp + Environment.NewLine).Length.ToString());
            byteCountWithCR += settingtmp;

            // The outer header gives the byte length of the whole IF block, including the IF
            // header itself.
            String PA = '\x12' + "PA,{a}{/a},";
            PA = PA.Replace("{a}{/a}", Encoding.ASCII.GetBytes(byteCountWithCR).Length.ToString());
            PA += byteCountWithCR;

            return PA;
        }

        /// <summary>
        /// The retry count is editable only while RETRY (index 0) is selected, matching the rule
        /// LoadCL4NX and Submit apply.
        /// </summary>
        private void cboRFID_LABEL_DATA_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboRFID_LABEL_DATA.SelectedIndex == 0)
            { txtMAX_RETRY_LABEL.Enabled = true; }
            else
            { txtMAX_RETRY_LABEL.Enabled = false; }
        }
        /// <summary>
        /// A single switch for all serialization-dependent controls; disabling the group box
        /// disables both pre-encoded-tag radios with it.
        /// </summary>
        private void RFIDEnableMCSSERIALIZE(bool flag)
        {
            cboTAG_CHIP_MAKER.Enabled = flag;
            grpBoxPreEncodingTag.Enabled = flag;
            cboMCS_PREFIX_DIGIT.Enabled = flag;
            cboASSIGN_PREFIX.Enabled = flag;
            cboINPUT_PREFIX.Enabled = flag;
        }

        /// <summary>
        /// The pulse length applies only to PULSE output (index 0), so the box is disabled for
        /// LEVEL.
        /// </summary>
        private void cboRFID_ERROR_OUTPUT_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (cboRFID_ERROR_OUTPUT.SelectedIndex == 0)
            { cboLENGTH_OF_PULSE.Enabled = true; }
            else
            { cboLENGTH_OF_PULSE.Enabled = false; }
        }

        /// <summary>
        /// Runs when this button is checked or unchecked. The partner's handler below runs for the
        /// other button, and whichever event is raised last decides the final enabled state.
        /// </summary>
        private void rdoMCS_SERIALIZE_ENABLED_CheckedChanged_1(object sender, EventArgs e)
        {
            RFIDEnableMCSSERIALIZE(true);
        }
        private void rdoMCS_SERIALIZE_DISABLED_CheckedChanged_1(object sender, EventArgs e)
        {
            RFIDEnableMCSSERIALIZE(false);
        }

        /// <summary>
        /// Same pattern as the serialization handlers, applied to the data-to-record drop-down.
        /// </summary>
        private void rdoLOG_RFID_DATA_ENABLED_CheckedChanged_1(object sender, EventArgs e)
        {
            cboDATA_TO_RECORD.Enabled = true;
        }

        private void rdoLOG_RFID_DATA_DISABLED_CheckedChanged_1(object sender, EventArgs e)
        {
            cboDATA_TO_RECORD.Enabled = false;
        }

        /// <summary>
        /// Sends a single counter-clear setting. The displayed counters do not change until the
        /// dialog is refreshed.
        /// </summary>
        private void btnCounterClear_Click(object sender, EventArgs e)
        {
            String settingtmp = "";
            StringBuilder builder = new StringBuilder();

            // An 18-character setting, framed by BuildCommands as "IF,20," plus the settings
            // inside "PA,26,".
            settingtmp = "CLEAR_RFID_COUNT:1";

            builder.Append(BuildCommands(settingtmp, "IF"));
            if (!builder.Equals(""))
            {
                SendCommand(builder.ToString());
            }
        }
    }
}
